/*
 * Makes RichTextBox's protected OnVScroll and OnHScroll public, letting outside code raise the
 * VScroll and HScroll events.
 */
using System;

namespace CommonLib
{
	/// <summary>
	/// Summary description for newRichTextBox.
	/// </summary>
	public class newRichTextBox:System.Windows.Forms.RichTextBox
	{
		public newRichTextBox()
		{
		
		}
		public void  newRichTextVScrolled(EventArgs e)
		{
			this.OnVScroll(e);
		}
		public void newRichTextHScrolled(EventArgs e)
		{
			this.OnHScroll(e);
		}
	}
}
