// TODO(skeleton, DesignPanel helper): mouse handling
using System;
using System.Windows.Forms;
namespace CommonETL
{
	public partial class DesignPanel
	{
		private void DesignPanel_MouseDown(object sender, MouseEventArgs e) { }
		private void DesignPanel_MouseMove(object sender, MouseEventArgs e) { }
	}
}
