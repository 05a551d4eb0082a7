/*
 * Handlers of the MySQL query window. The window has script pages, each with an editor and a
 * line-number strip. Scripts are read and saved as text in the system code page, and the usual
 * editing commands are offered. The current page can be run through SQL_Form_Init, with its result
 * sets shown as grid, text or file. A browser lists the tables, procedures, functions and triggers
 * of the current database, and lets them be edited, dropped or renamed. Each page's editor and
 * strip carry the names of rtb_SQL_Script and panel13, and Script(), ChangeLineNO and LineNo_Paint
 * find them by those names. The tool bars only PerformClick menu items, so each action has one
 * handler.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DBAdmin_Oracle;

namespace DBAdmin_MySQL
{
	public partial class SQL_Edit
	{
		private System.ComponentModel.Container components;
		private System.Windows.Forms.MainMenu mainMenu_SQL;
		private System.Windows.Forms.MenuItem mi_File;
		private System.Windows.Forms.MenuItem mi_File_New;
		private System.Windows.Forms.MenuItem mi_File_Open;
		private System.Windows.Forms.MenuItem mi_File_Open_Replace;
		private System.Windows.Forms.MenuItem mi_File_Open_New;
		private System.Windows.Forms.MenuItem mi_File_Save;
		private System.Windows.Forms.MenuItem mi_File_SaveAs;
		private System.Windows.Forms.MenuItem mi_File_SaveAll;
		private System.Windows.Forms.MenuItem mi_File_SaveAll_Alone;
		private System.Windows.Forms.MenuItem mi_File_SaveAll_Whole;
		private System.Windows.Forms.MenuItem mi_File_Seperate1;
		private System.Windows.Forms.MenuItem mi_File_Quit;
		private System.Windows.Forms.MenuItem mi_Edit;
		private System.Windows.Forms.MenuItem mi_Undo;
		private System.Windows.Forms.MenuItem mi_Redo;
		private System.Windows.Forms.MenuItem mi_Edit_Seperate1;
		private System.Windows.Forms.MenuItem mi_Cut;
		private System.Windows.Forms.MenuItem mi_Copy;
		private System.Windows.Forms.MenuItem mi_Paste;
		private System.Windows.Forms.MenuItem mi_SelectAll;
		private System.Windows.Forms.MenuItem mi_Clear;
		private System.Windows.Forms.MenuItem mi_Edit_Seperate2;
		private System.Windows.Forms.MenuItem mi_Upd_Obj;
		private System.Windows.Forms.MenuItem mi_Del_Obj;
		private System.Windows.Forms.MenuItem mi_Edit_Seperate3;
		private System.Windows.Forms.MenuItem mi_Find;
		private System.Windows.Forms.MenuItem mi_Replace;
		private System.Windows.Forms.MenuItem mi_Edit_Seperate4;
		private System.Windows.Forms.MenuItem mi_Edit_Templet;
		private System.Windows.Forms.MenuItem mi_Edit_Remark;
		private System.Windows.Forms.MenuItem mi_Edit_UnRemark;
		private System.Windows.Forms.MenuItem mi_Submit;
		private System.Windows.Forms.MenuItem mi_Analyze;
		private System.Windows.Forms.MenuItem mi_Commit;
		private System.Windows.Forms.MenuItem mi_Submit_Seperate1;
		private System.Windows.Forms.MenuItem mi_Submit_Grid;
		private System.Windows.Forms.MenuItem mi_Submit_Text;
		private System.Windows.Forms.MenuItem mi_Submit_File;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.ToolBar tb_Edit;
		private System.Windows.Forms.ToolBarButton tbb_Edit_First1;
		private System.Windows.Forms.ToolBarButton tbb_Edit_First2;
		private System.Windows.Forms.ToolBarButton tbb_Edit_New_Page;
		private System.Windows.Forms.ToolBarButton tbb_Edit_Open_File;
		private System.Windows.Forms.ToolBarButton tbb_Edit_SaveAll;
		private System.Windows.Forms.ContextMenu cm_SaveAll_Type;
		private System.Windows.Forms.MenuItem cm_SaveAll_Alone;
		private System.Windows.Forms.MenuItem cm_SaveAll_Whole;
		private System.Windows.Forms.ToolBarButton tbb_Edit_Open_Templete;
		private System.Windows.Forms.ToolBarButton tbb_Edit_Seperate1;
		private System.Windows.Forms.ToolBarButton tbb_Edit_Upd_Obj;
		private System.Windows.Forms.ToolBarButton tbb_Edit_Del_Obj;
		private System.Windows.Forms.ToolBarButton tbb_Edit_Seperate2;
		private System.Windows.Forms.ToolBarButton tbb_Edit_Result;
		private System.Windows.Forms.ContextMenu cm_Submit_Model;
		private System.Windows.Forms.MenuItem cm_Submit_Grid;
		private System.Windows.Forms.MenuItem cm_Submit_Text;
		private System.Windows.Forms.MenuItem cm_Submit_File;
		private System.Windows.Forms.ToolBarButton tbb_Edit_Analyze;
		private System.Windows.Forms.ToolBarButton tbb_Edit_Submit;
		private System.Windows.Forms.ToolBarButton tbb_Edit_Stop;
		private System.Windows.Forms.ToolBarButton tbb_Edit_Seperate3;
		private System.Windows.Forms.ToolBarButton tbb_Edit_Hide_Left;
		private System.Windows.Forms.ToolBarButton tbb_Edit_Hide_Bottom;
		private System.Windows.Forms.ImageList il_Edit;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.Panel panel8;
		private System.Windows.Forms.TabControl tc_Script;
		private System.Windows.Forms.TabPage tp_Script;
		private System.Windows.Forms.Panel panel12;
		private System.Windows.Forms.RichTextBox rtb_SQL_Script;
		private System.Windows.Forms.Panel panel13;
		private System.Windows.Forms.Panel panel11;
		private System.Windows.Forms.ToolBar tb_Script;
		private System.Windows.Forms.ToolBarButton tbb_Script_First1;
		private System.Windows.Forms.ToolBarButton tbb_Script_First2;
		private System.Windows.Forms.ToolBarButton tbb_Script_First3;
		private System.Windows.Forms.ToolBarButton tbb_Script_Open_File;
		private System.Windows.Forms.ToolBarButton tbb_Script_Save;
		private System.Windows.Forms.ToolBarButton tbb_Script_Seperate1;
		private System.Windows.Forms.ToolBarButton tbb_Script_Cut;
		private System.Windows.Forms.ToolBarButton tbb_Script_Copy;
		private System.Windows.Forms.ToolBarButton tbb_Script_Paste;
		private System.Windows.Forms.ToolBarButton tbb_Script_SelectAll;
		private System.Windows.Forms.ToolBarButton tbb_Script_Clear;
		private System.Windows.Forms.ToolBarButton tbb_Script_Seperate2;
		private System.Windows.Forms.ToolBarButton tbb_Script_Find;
		private System.Windows.Forms.ToolBarButton tbb_Script_Replace;
		private System.Windows.Forms.ToolBarButton tbb_Script_Seperate3;
		private System.Windows.Forms.ToolBarButton tbb_Script_Undo;
		private System.Windows.Forms.ToolBarButton tbb_Script_Redo;
		private System.Windows.Forms.ImageList il_Script;
		private System.Windows.Forms.Button bt_Page_Close;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.Panel panel7;
		private System.Windows.Forms.Button bt_ObjRefresh;
		private System.Windows.Forms.ComboBox cb_User;
		private System.Windows.Forms.ComboBox cb_DB;
		private System.Windows.Forms.Panel panel15;
		private System.Windows.Forms.TabControl tc_Object;
		private System.Windows.Forms.TabPage tp_Table;
		private System.Windows.Forms.TreeView tv_Table;
		private System.Windows.Forms.TabPage tp_Proc;
		private System.Windows.Forms.TreeView tv_Proc;
		private System.Windows.Forms.TabPage tp_Func;
		private System.Windows.Forms.TreeView tv_Func;
		private System.Windows.Forms.TabPage tp_Trigger;
		private System.Windows.Forms.TreeView tv_Trigger;
		private System.Windows.Forms.Splitter splitter2;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Panel panel9;
		private System.Windows.Forms.TabControl tc_SQL_Out;
		private System.Windows.Forms.TabPage tp_SQL_Msg;
		private System.Windows.Forms.RichTextBox rtb_SQL_Status;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Panel panel10;
		private System.Windows.Forms.Button bt_Msg_Close;
		private System.Windows.Forms.Button bt_Msg_Open;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.StatusBar sb_SQL_State;
		private System.Windows.Forms.StatusBarPanel sbp_Status;
		private System.Windows.Forms.StatusBarPanel sbp_Server;
		private System.Windows.Forms.StatusBarPanel sbp_Db;
		private System.Windows.Forms.StatusBarPanel sbp_User;
		private System.Windows.Forms.StatusBarPanel sbp_Row;
		private System.Windows.Forms.StatusBarPanel sbp_Col;
		private System.Windows.Forms.StatusBarPanel sbp_Count;
		private System.Windows.Forms.ContextMenu cm_Obj_Right_Click;
		private System.Windows.Forms.MenuItem mi_ObjRC_Edit;
		private System.Windows.Forms.MenuItem mi_ObjRC_Del;
		private System.Windows.Forms.MenuItem mi_ObjRC_Seperate1;
		private System.Windows.Forms.MenuItem mi_ObjRC_Refresh;
		private System.Windows.Forms.MenuItem mi_ObjRC_Rename;
		private System.Windows.Forms.MenuItem mi_ObjRC_Seperate2;
		private System.Windows.Forms.MenuItem mi_ObjRC_Help;
		private System.Windows.Forms.DataGrid dg_LineNo;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.ImageList il_EditableObj;
		private System.Windows.Forms.ContextMenu cm_Script_Right_Click;
		private System.Windows.Forms.MenuItem mi_ScriptRC_Cut;
		private System.Windows.Forms.MenuItem mi_ScriptRC_Copy;
		private System.Windows.Forms.MenuItem mi_ScriptRC_Paste;
		private System.Windows.Forms.MenuItem mi_ScriptRC_Seperate1;
		private System.Windows.Forms.MenuItem mi_ScriptRC_SelectAll;
		private System.Windows.Forms.MenuItem mi_ScriptRC_Clear;
		private System.Windows.Forms.TabPage tp_SQL_Grid;
		private System.Windows.Forms.DataGrid dg_SQL_Result;
		/// <summary>
		/// One connection serves every query of the window. database follows the picker through
		/// DB_Changed, and each forminit call is given it.
		/// </summary>
		private string driver;
		private System.Data.IDbConnection connection;
		private string server;
		private string database;
		private string user;
		private string password;
		private SQL_Form_Init forminit;
		/// <summary>
		/// Number of the last script page made; the first page (tp_Script) has Tag "0" and can't be closed.
		/// </summary>
		private int pageNo = 0;
		/// <summary>
		/// Height of the output pane before bt_Msg_Close folded it.
		/// </summary>
		private int msgHeight;
		/// <summary>
		/// The last searched text, offered again as the default by Find and Replace.
		/// </summary>
		private string findText = "";
		/// <summary>
		/// The MySQL object kind of each tab of tc_Object, in tab order.
		/// </summary>
		private static readonly string[] ObjTypes = { "TABLE", "PROCEDURE", "FUNCTION", "TRIGGER" };

		public SQL_Edit(string Driver, IDbConnection Connection, string Server, string Database, string User, string Password)
		{
			InitializeComponent();
			driver = Driver;
			connection = Connection;
			server = Server;
			database = Database;
			user = User;
			password = Password;
			forminit = new SQL_Form_Init();
			// Mono: a Fill-docked ToolBar taller than its 24-pixel panel resizes itself forever (and modal dialogs never return)
			tb_Edit.Dock = DockStyle.Top;
			tb_Script.Dock = DockStyle.Top;
			// This starts as the designed height, so 展开 works even before any fold has happened.
			msgHeight = panel5.Height;
			// This strip belongs to the first page. mi_File_New_Click wires its own strip for
			// every page it adds.
			panel13.Paint += new PaintEventHandler(LineNo_Paint);
			// 网格结果页, before the message page as in the query analyzer
			tp_SQL_Grid = new TabPage("网格");
			dg_SQL_Result = new DataGrid();
			dg_SQL_Result.Dock = DockStyle.Fill;
			dg_SQL_Result.ReadOnly = true;
			tp_SQL_Grid.Controls.Add(dg_SQL_Result);
			// The grid page goes first, yet the message page is chosen at start, so the window
			// opens on 消息.
			tc_SQL_Out.TabPages.Insert(0, tp_SQL_Grid);
			tc_SQL_Out.SelectedTab = tp_SQL_Msg;
		}

		#region 脚本页
		/// <summary>
		/// The editor of a script page (every page names its editor rtb_SQL_Script).
		/// </summary>
		private RichTextBox Script(TabPage page)
		{
			// The search covers nested panels. Because each page holds one control of that name,
			// the first match is the page's editor.
			return (RichTextBox)page.Controls.Find(rtb_SQL_Script.Name, true)[0];
		}

		private RichTextBox Script()
		{
			return Script(tc_Script.SelectedTab);
		}

		private void mi_File_New_Click(object sender, System.EventArgs e)
		{
			// pageNo only grows, so page numbers and Tags are never reused, and only tp_Script
			// keeps Tag "0".
			pageNo++;
			TabPage page = new TabPage(" New Page " + pageNo);
			page.Tag = pageNo.ToString();
			Panel panel = new Panel();
			panel.BorderStyle = panel12.BorderStyle;
			panel.Dock = DockStyle.Fill;
			RichTextBox rtb = new RichTextBox();
			// The new editor copies the first editor's name. Script() and LineNo_Paint look
			// editors up by that name.
			rtb.Name = rtb_SQL_Script.Name;
			rtb.AcceptsTab = true;
			rtb.BorderStyle = BorderStyle.None;
			rtb.Dock = DockStyle.Fill;
			rtb.Font = rtb_SQL_Script.Font;
			rtb.ForeColor = rtb_SQL_Script.ForeColor;
			rtb.WordWrap = false;
			rtb.MouseDown += new MouseEventHandler(rtb_SQL_Script_MouseDown);
			rtb.TextChanged += new EventHandler(ChangeLineNO);
			rtb.VScroll += new EventHandler(Script_Scroll);
			rtb.SelectionChanged += new EventHandler(rtb_SQL_Script_SelectionChanged);
			Panel lineNo = new Panel();
			// The strip copies panel13's name, so ChangeLineNO and Script_Scroll reach it through
			// the editor's Parent.Controls[name].
			lineNo.Name = panel13.Name;
			lineNo.BackColor = panel13.BackColor;
			lineNo.Dock = DockStyle.Left;
			lineNo.Width = panel13.Width;
			lineNo.Paint += new PaintEventHandler(LineNo_Paint);
			// The editor is added before the strip. WinForms docks the later-added control first,
			// so the strip takes its width on the left and the editor fills the rest.
			panel.Controls.Add(rtb);
			panel.Controls.Add(lineNo);
			page.Controls.Add(panel);
			tc_Script.TabPages.Add(page);
			tc_Script.SelectedTab = page;
		}

		private void tc_Script_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// the page tool bar and its close button move to the chosen page
			tc_Script.SelectedTab.Controls.Add(panel11);
			// Only the first page, Tag "0", shows no close button.
			bt_Page_Close.Enabled = tc_Script.SelectedTab.Tag.ToString() != "0";
			bt_Page_Close.Visible = bt_Page_Close.Enabled;
			// The status bar shows the byte count, line and column of whichever page has just been
			// chosen.
			ChangeLineNO(sender, e);
			rtb_SQL_Script_SelectionChanged(sender, e);
		}

		private void bt_Page_Close_Click(object sender, System.EventArgs e)
		{
			TabPage page = tc_Script.SelectedTab;
			if(page.Tag.ToString() != "0")
			{
				// Pages are only ever appended after tp_Script, so a page that may be closed has
				// index 1 or more. Selecting the page before it first moves panel11 away, so
				// disposing the closed page does not dispose the shared tool bar.
				tc_Script.SelectedIndex = tc_Script.SelectedIndex - 1;
				tc_Script.TabPages.Remove(page);
				page.Dispose();
			}
		}

		private void OpenScript(bool newPage)
		{
			OpenFileDialog f_dlg = new OpenFileDialog();
			f_dlg.Filter = "sql files (*.sql)|*.sql|txt files (*.txt)|*.txt|All files (*.*)|*.*";
			if(f_dlg.ShowDialog(this) == DialogResult.OK)
			{
				// PerformClick adds and selects a new page, so the Script() calls below write into
				// it.
				if(newPage)
					mi_File_New.PerformClick();
				// The file name goes into the editor's Tag, and SaveScript later saves to that
				// name without asking.
				Script().Text = File.ReadAllText(f_dlg.FileName, Encoding.Default);
				Script().Tag = f_dlg.FileName;
				tc_Script.SelectedTab.Text = " " + Path.GetFileName(f_dlg.FileName);
			}
		}

		/// <summary>
		/// Asks for a file to save to; null when cancelled.
		/// </summary>
		private string SaveName(string ext)
		{
			SaveFileDialog f_dlg = new SaveFileDialog();
			f_dlg.OverwritePrompt = true;
			f_dlg.DefaultExt = ext;
			f_dlg.Filter = ext + " files (*." + ext + ")|*." + ext + "|All files (*.*)|*.*";
			return f_dlg.ShowDialog(this) == DialogResult.OK ? f_dlg.FileName : null;
		}

		/// <summary>
		/// Saves a page to its file; a page without one (or Save As) asks for the file first.
		/// Scripts are read and written as text in the system code page: Mono's RichTextBox.SaveFile turns Chinese into '?'.
		/// </summary>
		private void SaveScript(RichTextBox rtb, bool saveAs)
		{
			if(saveAs || rtb.Tag == null)
			{
				string file = SaveName("sql");
				if(file == null)
					return;
				rtb.Tag = file;
				// The tab page is two levels up, because each editor sits in a panel on its page.
				rtb.Parent.Parent.Text = " " + Path.GetFileName(file);
			}
			File.WriteAllText(rtb.Tag.ToString(), rtb.Text, Encoding.Default);
		}

		private void mi_File_Open_Replace_Click(object sender, System.EventArgs e)
		{
			OpenScript(false);
		}

		private void mi_File_Open_New_Click(object sender, System.EventArgs e)
		{
			OpenScript(true);
		}

		private void mi_File_Save_Click(object sender, System.EventArgs e)
		{
			SaveScript(Script(), false);
		}

		private void mi_File_SaveAs_Click(object sender, System.EventArgs e)
		{
			SaveScript(Script(), true);
		}

		private void mi_File_SaveAll_Alone_Click(object sender, System.EventArgs e)
		{
			// Each page without a file asks for one. Cancelling skips only that page.
			foreach(TabPage page in tc_Script.TabPages)
				SaveScript(Script(page), false);
		}

		private void mi_File_SaveAll_Whole_Click(object sender, System.EventArgs e)
		{
			// All pages are written to one chosen file in tab order, each followed by "\n". The
			// pages keep their own file names.
			string file = SaveName("sql");
			if(file == null)
				return;
			StringBuilder text = new StringBuilder();
			foreach(TabPage page in tc_Script.TabPages)
				text.Append(Script(page).Text + "\n");
			File.WriteAllText(file, text.ToString(), Encoding.Default);
		}

		private void mi_File_Quit_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
		#endregion

		#region 编辑
		private void mi_Undo_Click(object sender, System.EventArgs e)
		{
			Script().Undo();
		}

		private void mi_Redo_Click(object sender, System.EventArgs e)
		{
			Script().Redo();
		}

		private void mi_Cut_Click(object sender, System.EventArgs e)
		{
			Script().Cut();
		}

		private void mi_Copy_Click(object sender, System.EventArgs e)
		{
			Script().Copy();
		}

		private void mi_Paste_Click(object sender, System.EventArgs e)
		{
			Script().Paste();
		}

		private void mi_SelectAll_Click(object sender, System.EventArgs e)
		{
			Script().SelectAll();
			// Focus makes the selection visible after a menu or tool bar click.
			Script().Focus();
		}

		private void mi_Clear_Click(object sender, System.EventArgs e)
		{
			Script().Clear();
		}

		/// <summary>
		/// A one-line input box; null when cancelled.
		/// </summary>
		private string InputText(string caption, string text)
		{
			// A small dialog built in code. Because its buttons carry DialogResult values,
			// ShowDialog returns as soon as either one is clicked.
			Form form = new Form();
			TextBox tb_Text = new TextBox();
			Button bt_OK = new Button();
			Button bt_Cancel = new Button();
			form.Text = caption;
			form.FormBorderStyle = FormBorderStyle.FixedDialog;
			form.StartPosition = FormStartPosition.CenterParent;
			form.MaximizeBox = false;
			form.MinimizeBox = false;
			form.ShowInTaskbar = false;
			form.ClientSize = new Size(300, 64);
			tb_Text.SetBounds(8, 8, 284, 21);
			tb_Text.Text = text;
			bt_OK.SetBounds(136, 36, 75, 23);
			bt_OK.Text = "确定";
			bt_OK.DialogResult = DialogResult.OK;
			bt_Cancel.SetBounds(217, 36, 75, 23);
			bt_Cancel.Text = "取消";
			bt_Cancel.DialogResult = DialogResult.Cancel;
			form.Controls.AddRange(new Control[] { tb_Text, bt_OK, bt_Cancel });
			form.AcceptButton = bt_OK;
			form.CancelButton = bt_Cancel;
			return form.ShowDialog(this) == DialogResult.OK ? tb_Text.Text : null;
		}

		/// <summary>
		/// Finds and selects the next match after the selection.
		/// </summary>
		private void mi_Find_Click(object sender, System.EventArgs e)
		{
			string text = InputText("查找", findText);
			if(text == null || text == "")
				return;
			findText = text;
			RichTextBox rtb = Script();
			// The search starts after the current selection, so repeated finds move forward. It
			// does not wrap: past the last match, Find returns -1 and the message is shown.
			int found = rtb.Find(text, rtb.SelectionStart + rtb.SelectionLength, RichTextBoxFinds.None);
			if(found < 0)
				MessageBox.Show(this, "找不到 \"" + text + "\"。", "查找", MessageBoxButtons.OK, MessageBoxIcon.Information);
			else
			{
				rtb.Select(found, text.Length);
				rtb.Focus();
			}
		}

		private void mi_Replace_Click(object sender, System.EventArgs e)
		{
			string text = InputText("替换: 查找内容", findText);
			if(text == null || text == "")
				return;
			findText = text;
			string with = InputText("替换为", "");
			// This replaces every case-sensitive occurrence in the whole page, whatever the
			// selection. A cancelled second box replaces nothing.
			if(with != null)
				Script().Text = Script().Text.Replace(text, with);
		}

		/// <summary>
		/// 注释: puts "-- " before every line of the selection.
		/// </summary>
		private void mi_Edit_Remark_Click(object sender, System.EventArgs e)
		{
			RichTextBox rtb = Script();
			string[] lines = rtb.Lines;
			int last = rtb.GetLineFromCharIndex(rtb.SelectionStart + rtb.SelectionLength);
			// Stopping at lines.Length skips a last line number that has no entry in Lines.
			for(int i = rtb.GetLineFromCharIndex(rtb.SelectionStart); i <= last && i < lines.Length; i++)
				lines[i] = "-- " + lines[i];
			rtb.Lines = lines;
		}

		private void rtb_SQL_Script_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// The menu is attached on the first right click, so later right clicks on this editor
			// open it.
			if(e.Button == MouseButtons.Right)
				((RichTextBox)sender).ContextMenu = cm_Script_Right_Click;
		}

		/// <summary>
		/// Shows the page's byte count and repaints its line numbers.
		/// </summary>
		private void ChangeLineNO(object sender, System.EventArgs e)
		{
			RichTextBox rtb = Script();
			// The count is in bytes of the system code page, so a non-ASCII character may count as
			// more than one.
			sbp_Count.Text = Encoding.Default.GetByteCount(rtb.Text).ToString();
			// The strip is found among the editor's siblings and repainted so its numbers follow
			// the text.
			rtb.Parent.Controls[panel13.Name].Invalidate();
		}

		private void Script_Scroll(object sender, System.EventArgs e)
		{
			((Control)sender).Parent.Controls[panel13.Name].Invalidate();
		}

		/// <summary>
		/// Draws the numbers of the editor's visible lines in the grey strip left of it.
		/// </summary>
		private void LineNo_Paint(object sender, PaintEventArgs e)
		{
			Control lineNo = (Control)sender;
			RichTextBox rtb = (RichTextBox)lineNo.Parent.Controls[rtb_SQL_Script.Name];
			// Drawing starts at the line under the editor's top-left point, which is the first
			// visible line. Math.Max keeps "1" drawn for an empty editor. The loop stops once a
			// line lies below the strip's height.
			for(int line = rtb.GetLineFromCharIndex(rtb.GetCharIndexFromPosition(new Point(0, 0))); line < Math.Max(rtb.Lines.Length, 1); line++)
			{
				// The y position is measured in the editor's coordinates. The strip and the editor
				// fill the same panel's height, so the numbers line up with their lines.
				int y = rtb.GetPositionFromCharIndex(rtb.GetFirstCharIndexFromLine(line)).Y;
				if(y > lineNo.Height)
					break;
				e.Graphics.DrawString((line + 1).ToString(), rtb.Font, Brushes.Gray, 0, y);
			}
		}

		private void rtb_SQL_Script_SelectionChanged(object sender, System.EventArgs e)
		{
			RichTextBox rtb = Script();
			int line = rtb.GetLineFromCharIndex(rtb.SelectionStart);
			sbp_Row.Text = "行 " + (line + 1);
			// The column is the caret's offset from its line start plus 1. For example, a caret at
			// index 12 on a line starting at 10 shows 列 3.
			sbp_Col.Text = "列 " + (rtb.SelectionStart - rtb.GetFirstCharIndexFromLine(line) + 1);
		}

		private void tb_Script_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// Each script tool bar button runs the menu item of the same action.
			if(e.Button == tbb_Script_Open_File)
				mi_File_Open_Replace.PerformClick();
			else if(e.Button == tbb_Script_Save)
				mi_File_Save.PerformClick();
			else if(e.Button == tbb_Script_Cut)
				mi_Cut.PerformClick();
			else if(e.Button == tbb_Script_Copy)
				mi_Copy.PerformClick();
			else if(e.Button == tbb_Script_Paste)
				mi_Paste.PerformClick();
			else if(e.Button == tbb_Script_SelectAll)
				mi_SelectAll.PerformClick();
			else if(e.Button == tbb_Script_Clear)
				mi_Clear.PerformClick();
			else if(e.Button == tbb_Script_Find)
				mi_Find.PerformClick();
			else if(e.Button == tbb_Script_Replace)
				mi_Replace.PerformClick();
			else if(e.Button == tbb_Script_Undo)
				mi_Undo.PerformClick();
			else if(e.Button == tbb_Script_Redo)
				mi_Redo.PerformClick();
		}
		#endregion

		#region 执行
		private void Message(string text, Color color)
		{
			// Moving the selection to the end before setting SelectionColor gives the appended
			// text that color and leaves earlier messages unchanged.
			rtb_SQL_Status.SelectionStart = rtb_SQL_Status.TextLength;
			rtb_SQL_Status.SelectionColor = color;
			rtb_SQL_Status.AppendText(text + "\n");
		}

		/// <summary>
		/// The result sets as text: column names, a rule, the rows tab separated.
		/// </summary>
		private static string ResultText(DataSet ds)
		{
			StringBuilder text = new StringBuilder();
			foreach(DataTable table in ds.Tables)
			{
				string head = "", rule = "";
				foreach(DataColumn column in table.Columns)
				{
					head += column.ColumnName + "\t";
					// Each rule is as many dashes as its column name is long, so "id" gets "--".
					rule += new string('-', column.ColumnName.Length) + "\t";
				}
				text.Append(head + "\n" + rule + "\n");
				foreach(DataRow row in table.Rows)
					text.Append(string.Join("\t", row.ItemArray) + "\n");
				text.Append("\n");
			}
			return text.ToString();
		}

		/// <summary>
		/// Runs the page batch by batch (GO lines, see Sql_Batch_Exec_Return) and shows the result
		/// sets as grid, text or file as chosen, and the row counts or the error in 消息.
		/// </summary>
		private void mi_Commit_Click(object sender, System.EventArgs e)
		{
			string file = null;
			// In file mode the file is asked for before anything runs. Cancelling leaves the
			// script unrun and the old output in place.
			if(mi_Submit_File.Checked && (file = SaveName("rpt")) == null)
				return;
			rtb_SQL_Status.Clear();
			// Old results are cleared first, so a failed run shows only its own error.
			dg_SQL_Result.DataSource = null;
			sbp_Status.Text = "正在执行查询...";
			Cursor.Current = Cursors.WaitCursor;
			try
			{
				// The empty mode is passed, not "COMMIT".
				DataSet ds = forminit.Sql_Batch_Exec_Return(driver, connection, database, user, Script().Text, "");
				// A single table is bound by its name, so the grid shows its rows at once. Several
				// tables are bound with "", so the grid lists them to pick from.
				if(mi_Submit_Grid.Checked)
					dg_SQL_Result.SetDataBinding(ds, ds.Tables.Count == 1 ? ds.Tables[0].TableName : "");
				else if(mi_Submit_Text.Checked)
					Message(ResultText(ds), Color.Black);
				else
					File.WriteAllText(file, ResultText(ds), Encoding.Default);
				// One row-count line is written per result set. A script of statements that return
				// no rows yields no tables and gets only the success line.
				foreach(DataTable table in ds.Tables)
					Message("(所影响的行数为 " + table.Rows.Count + " 行)", rtb_SQL_Status.ForeColor);
				if(ds.Tables.Count == 0)
					Message("命令已成功完成。", rtb_SQL_Status.ForeColor);
				// The grid page is brought forward only when grid mode produced something to show.
				// Otherwise the message page is shown.
				tc_SQL_Out.SelectedTab = mi_Submit_Grid.Checked && ds.Tables.Count > 0 ? tp_SQL_Grid : tp_SQL_Msg;
				sbp_Status.Text = "查询成功完成";
			}
			catch(Exception ex)
			{
				Message(ex.Message, Color.Red);
				tc_SQL_Out.SelectedTab = tp_SQL_Msg;
				sbp_Status.Text = "查询已完成，但有错误";
			}
			// Every exception is caught above, so the cursor is restored on both paths.
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// 分析语法: MySQL has no parse-only run, but PREPARE parses a statement without running it.
		/// </summary>
		private void mi_Analyze_Click(object sender, System.EventArgs e)
		{
			rtb_SQL_Status.Clear();
			try
			{
				IDbCommand command = connection.CreateCommand();
				// The script is passed as a ? parameter into a user variable. Its quotes and
				// backslashes then need no escaping.
				command.CommandText = "set @mysql_analyze = ?";
				IDbDataParameter parameter = command.CreateParameter();
				parameter.Value = Script().Text;
				command.Parameters.Add(parameter);
				// This command does not go through forminit, so the connection is opened here.
				if(connection.State != ConnectionState.Open)
					connection.Open();
				command.ExecuteNonQuery();
				// PREPARE parses the text held in @mysql_analyze without running it. A syntax
				// error throws into the catch. PREPARE takes a single statement, so a script of
				// several statements is reported as an error.
				forminit.Sql_Exec(driver, connection, database, user, "prepare mysql_analyze from @mysql_analyze");
				// This frees the prepared statement. It is skipped when PREPARE has already
				// thrown.
				forminit.Sql_Exec(driver, connection, database, user, "deallocate prepare mysql_analyze");
				Message("命令已成功完成。", rtb_SQL_Status.ForeColor);
			}
			catch(Exception ex)
			{
				Message(ex.Message, Color.Red);
			}
			tc_SQL_Out.SelectedTab = tp_SQL_Msg;
		}

		/// <summary>
		/// Checks one of the mode items in both the menu and the tool bar's drop-down (0 grid, 1 text, 2 file).
		/// </summary>
		private void SubmitMode(int mode)
		{
			MenuItem[] items = { mi_Submit_Grid, mi_Submit_Text, mi_Submit_File, cm_Submit_Grid, cm_Submit_Text, cm_Submit_File };
			// The menu items and the drop-down items share one order, so i % 3 maps both to the
			// same mode. Mode 1 checks mi_Submit_Text (1) and cm_Submit_Text (4) and unchecks the
			// other four.
			for(int i = 0; i < items.Length; i++)
				items[i].Checked = i % 3 == mode;
		}

		private void mi_Submit_Grid_Click(object sender, System.EventArgs e)
		{
			SubmitMode(0);
		}

		private void mi_Submit_Text_Click(object sender, System.EventArgs e)
		{
			SubmitMode(1);
		}

		private void mi_Submit_File_Click(object sender, System.EventArgs e)
		{
			SubmitMode(2);
		}

		private void tb_Edit_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// The 结果 button opens the mode drop-down just below itself. Every other button runs a
			// menu item or toggles a pane.
			if(e.Button == tbb_Edit_New_Page)
				mi_File_New.PerformClick();
			else if(e.Button == tbb_Edit_Open_File)
				mi_File_Open_New.PerformClick();
			else if(e.Button == tbb_Edit_SaveAll)
				mi_File_SaveAll_Alone.PerformClick();
			else if(e.Button == tbb_Edit_Open_Templete)
				mi_Edit_Templet.PerformClick();
			else if(e.Button == tbb_Edit_Upd_Obj)
				mi_Upd_Obj.PerformClick();
			else if(e.Button == tbb_Edit_Del_Obj)
				mi_Del_Obj.PerformClick();
			else if(e.Button == tbb_Edit_Result)
				cm_Submit_Model.Show(tb_Edit, new Point(e.Button.Rectangle.Left, e.Button.Rectangle.Bottom));
			else if(e.Button == tbb_Edit_Analyze)
				mi_Analyze.PerformClick();
			else if(e.Button == tbb_Edit_Submit || e.Button == tbb_Edit_Stop)
				mi_Commit.PerformClick();
			else if(e.Button == tbb_Edit_Hide_Left)
			{
				// A pane and its splitter are hidden or shown together.
				panel7.Visible = !panel7.Visible;
				splitter1.Visible = panel7.Visible;
			}
			else if(e.Button == tbb_Edit_Hide_Bottom)
			{
				panel5.Visible = !panel5.Visible;
				splitter2.Visible = panel5.Visible;
			}
		}

		private void bt_Msg_Close_Click(object sender, System.EventArgs e)
		{
			// Only a height greater than the folded one is remembered, so folding twice does not
			// overwrite the height that 展开 restores.
			if(panel5.Height > panel4.Height)
				msgHeight = panel5.Height;
			// The output pane folds to panel4's height.
			panel5.Height = panel4.Height;
		}

		private void bt_Msg_Open_Click(object sender, System.EventArgs e)
		{
			panel5.Height = msgHeight;
		}
		#endregion

		#region 对象浏览
		private static string Quote(string name)
		{
			// Any backtick inside the name is doubled, so a`b becomes `a``b`.
			return "`" + name.Replace("`", "``") + "`";
		}

		private TreeView ObjTree()
		{
			// Each object tab holds its tree as its first control.
			return (TreeView)tc_Object.SelectedTab.Controls[0];
		}

		private void SQL_Script_Load(object sender, System.EventArgs e)
		{
			sbp_Server.Text = server;
			sbp_Db.Text = database;
			sbp_User.Text = user;
			// Setting the picker's value runs its change handler. For cb_DB that is DB_Changed,
			// which issues USE and lists the objects.
			FillList(cb_User, "select distinct user from mysql.user order by user", user);
			FillList(cb_DB, "show databases", database);
			ChangeLineNO(sender, e);
			rtb_SQL_Script_SelectionChanged(sender, e);
		}

		/// <summary>
		/// Fills a picker from the first column of a query and selects value (its change handler loads the objects).
		/// </summary>
		private void FillList(ComboBox cb, string sql, string value)
		{
			try
			{
				foreach(DataRow row in forminit.Sql_Select(driver, connection, database, user, sql).Rows)
					cb.Items.Add(row[0].ToString());
				// FindStringExact gives -1 when the value is not in the list, which leaves the
				// picker empty.
				cb.SelectedIndex = cb.FindStringExact(value);
			}
			catch(Exception ex)
			{
				Message(ex.Message, Color.Red);
			}
		}

		/// <summary>
		/// Lists the objects of the chosen tab in the current database. MySQL objects have no owner:
		/// routines and triggers are those whose definer is the chosen user, tables are all listed.
		/// </summary>
		private void ShowObjects()
		{
			// The selected tab index picks the object kind, which relies on ObjTypes following the
			// tab order.
			string type = ObjTypes[tc_Object.SelectedIndex];
			// Tables select '' as their second column, so the definer test below keeps every
			// table. type comes only from ObjTypes, never from typed input.
			string sql = type == "TABLE" ? "select table_name, '' from information_schema.tables where table_schema = database() and table_type = 'BASE TABLE' order by 1"
				: type == "TRIGGER" ? "select trigger_name, definer from information_schema.triggers where trigger_schema = database() order by 1"
				: "select routine_name, definer from information_schema.routines where routine_schema = database() and routine_type = '" + type + "' order by 1";
			TreeView tree = ObjTree();
			tree.Nodes.Clear();
			try
			{
				foreach(DataRow row in forminit.Sql_Select(driver, connection, database, user, sql).Rows)
				{
					// A definer has the form user@host. Matching the prefix "user@" keeps
					// "root@localhost" for root but drops "rootx@localhost". An empty picker keeps
					// everything.
					if(cb_User.Text == "" || row[1].ToString() == "" || row[1].ToString().StartsWith(cb_User.Text + "@"))
						tree.Nodes.Add(row[0].ToString());
				}
			}
			catch(Exception ex)
			{
				Message(ex.Message, Color.Red);
			}
		}

		private void DB_Changed(object sender, System.EventArgs e)
		{
			try
			{
				// The USE statement changes the shared connection. database and the status bar
				// change only if it succeeds.
				forminit.Sql_Exec(driver, connection, database, user, "use " + Quote(cb_DB.Text));
				database = cb_DB.Text;
				sbp_Db.Text = database;
			}
			catch(Exception ex)
			{
				Message(ex.Message, Color.Red);
			}
			// The objects are listed even after a failed USE, from whichever database the
			// connection is still on.
			ShowObjects();
		}

		private void User_Change(object sender, System.EventArgs e)
		{
			ShowObjects();
		}

		private void bt_ObjRefresh_Click(object sender, System.EventArgs e)
		{
			ShowObjects();
		}

		private void mi_ObjRC_Refresh_Click(object sender, System.EventArgs e)
		{
			ShowObjects();
		}

		private void tc_Object_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			ShowObjects();
		}

		private void ObjTree_DoubleClick(object sender, System.EventArgs e)
		{
			// The object's name replaces the selection at the caret of the current page.
			if(((TreeView)sender).SelectedNode != null)
				Script().SelectedText = ((TreeView)sender).SelectedNode.Text;
		}

		private void tv_Obj_Tree_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			TreeView tree = (TreeView)sender;
			TreeNode node = tree.GetNodeAt(e.X, e.Y);
			// A right click on a node selects it first, so the menu acts on that node. Anywhere
			// else the menu is removed.
			if(e.Button == MouseButtons.Right && node != null)
			{
				tree.SelectedNode = node;
				tree.ContextMenu = cm_Obj_Right_Click;
			}
			else
				tree.ContextMenu = null;
		}

		/// <summary>
		/// 编辑: the object's CREATE statement in a new page; a routine or trigger is dropped
		/// first (batch before a GO line), as MySQL can't alter its body.
		/// </summary>
		private void mi_Upd_Obj_Click(object sender, System.EventArgs e)
		{
			TreeNode node = ObjTree().SelectedNode;
			if(node == null)
				return;
			string type = ObjTypes[tc_Object.SelectedIndex];
			try
			{
				DataTable dt = forminit.Sql_Select(driver, connection, database, user, "show create " + type + " " + Quote(node.Text));
				// SHOW CREATE TABLE returns the statement in its second column. For procedures,
				// functions and triggers it is the third, after the name and sql_mode.
				string script = dt.Rows[0][type == "TABLE" ? 1 : 2].ToString();
				mi_File_New.PerformClick();
				// For a procedure p the page becomes "drop procedure if exists `p`\nGO\n" followed
				// by its CREATE text, so running the page replaces the procedure.
				Script().Text = (type == "TABLE" ? "" : "drop " + type.ToLower() + " if exists " + Quote(node.Text) + "\nGO\n") + script;
				tc_Script.SelectedTab.Text = " " + node.Text;
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message.ToString(), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void mi_Del_Obj_Click(object sender, System.EventArgs e)
		{
			TreeNode node = ObjTree().SelectedNode;
			if(node == null)
				return;
			if(DialogResult.OK == MessageBox.Show("确定要删除吗？", "", MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
			{
				try
				{
					// The statement reads, for example, "drop TABLE `t`", built from the kind of
					// the selected tab.
					forminit.Sql_Exec(driver, connection, database, user, "drop " + ObjTypes[tc_Object.SelectedIndex] + " " + Quote(node.Text));
					// The node is removed only after the drop succeeds.
					node.Remove();
				}
				catch(Exception ex)
				{
					MessageBox.Show(ex.Message.ToString(), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		private void mi_ObjRC_Edit_Click(object sender, System.EventArgs e)
		{
			mi_Upd_Obj.PerformClick();
		}

		private void mi_ObjRC_Del_Click(object sender, System.EventArgs e)
		{
			mi_Del_Obj.PerformClick();
		}

		private void mi_ObjRC_Rename_Click(object sender, System.EventArgs e)
		{
			TreeNode node = ObjTree().SelectedNode;
			if(node != null && !node.IsEditing)
				node.BeginEdit();
		}

		/// <summary>
		/// MySQL renames tables only (RENAME TABLE); routines and triggers keep their names.
		/// </summary>
		private void tv_Obj_Tree_BeforeLabelEdit(object sender, System.Windows.Forms.NodeLabelEditEventArgs e)
		{
			e.CancelEdit = sender != tv_Table;
		}

		private void tv_Obj_Tree_AfterLabelEdit(object sender, System.Windows.Forms.NodeLabelEditEventArgs e)
		{
			// Label is null when the edit is cancelled. An unchanged name needs no statement.
			if(e.Label == null || e.Label == e.Node.Text)
				return;
			if(sender != tv_Table)
				e.CancelEdit = true;
			else if(e.Label.Trim().Length == 0)
			{
				e.CancelEdit = true;
				MessageBox.Show(this, "对象名称不能为空！", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			else
			{
				try
				{
					// On success CancelEdit stays false, so the tree keeps the new label.
					forminit.Sql_Exec(driver, connection, database, user, "rename table " + Quote(e.Node.Text) + " to " + Quote(e.Label));
				}
				catch(Exception ex)
				{
					e.CancelEdit = true;
					MessageBox.Show(ex.Message.ToString(), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}
		#endregion
	}
}
