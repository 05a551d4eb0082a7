/*
 * Lets the user choose database objects by type, builds drop and create scripts for them, and
 * shows, copies or saves the result as one file or as one file per object. Checking a type box
 * asks SQL_Form_Init for that type's objects and fills both the available and the chosen list; the
 * arrow buttons then copy items into the chosen list or remove them from it. Each list item
 * carries its object type in its image index. The preview and OK handlers map that index to drop
 * keywords, OBJECTPROPERTY names and type code strings. The driver, connection, database and user
 * given to the constructor are kept in fields and passed unchanged to every query.
 */
namespace DBAdmin_Oracle
{
	#region Using

	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.IO;

	#endregion

	/// <summary>
	/// Summary description for Form_Create_Script.
	/// </summary>
	public class Form_Create_Script : System.Windows.Forms.Form
	{
		
		#region 声明

		private System.Windows.Forms.Button bt_OK;
		private System.Windows.Forms.Button bt_Cancel;
		private System.Windows.Forms.Button bt_Help;
		private System.Windows.Forms.TabPage tp_Normal;
		private System.Windows.Forms.TabPage tp_Option;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.CheckBox cb_Table;
		private System.Windows.Forms.CheckBox cb_View;
		private System.Windows.Forms.CheckBox cb_Proc;
		private System.Windows.Forms.CheckBox cb_Type;
		private System.Windows.Forms.CheckBox cb_Rull;
		private System.Windows.Forms.CheckBox cb_Default;
		private System.Windows.Forms.CheckBox cb_Func;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button bt_Sel_One;
		private System.Windows.Forms.Button bt_Del_All;
		private System.Windows.Forms.Button bt_Del_One;
		private System.Windows.Forms.Button bt_Sel_All;
		/// <summary>
		/// Objects offered for scripting. Column 0 holds the name and the first subitem the owner,
		/// as in the chosen list.
		/// </summary>
		private System.Windows.Forms.ListView lv_Optional;
		private System.Windows.Forms.ColumnHeader lvch_Name;
		private System.Windows.Forms.ColumnHeader lvch_Owner;
		/// <summary>
		/// Objects that will be scripted. The preview, single-file save and per-object save all
		/// read only this list, in its current order.
		/// </summary>
		private System.Windows.Forms.ListView lv_Selected;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		/// <summary>
		/// Shared by both lists. An item's image index both picks its icon and tells the script
		/// builders which kind of object it is.
		/// </summary>
		private System.Windows.Forms.ImageList il_Obj_Image;
		/// <summary>
		/// Designer container that owns the image list. Dispose releases it.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Created once in the constructor. Every object list, table script and other object script
		/// is fetched through it.
		/// </summary>
		private SQL_Form_Init forminit;
		/// <summary>
		/// Connection context handed to every forminit call. It is not changed after the
		/// constructor.
		/// </summary>
		private string driver;
		private System.Data.IDbConnection connection;
		private string database;
		/// <summary>
		/// Paired with rb_More_File in groupBox2. bt_OK_Click reads which of the two is checked to
		/// choose between one combined file and a file per object.
		/// </summary>
		private System.Windows.Forms.RadioButton rb_One_File;
		private System.Windows.Forms.RadioButton rb_More_File;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.RichTextBox rtb_Sample;
		private System.Windows.Forms.Label label4;
		/// <summary>
		/// These two flags decide which statement kinds are generated, and both are read again on
		/// every preview and save.
		/// </summary>
		private System.Windows.Forms.CheckBox cb_Create;
		private System.Windows.Forms.CheckBox cb_Drop;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.TabPage tp_Preview;
		private System.Windows.Forms.RichTextBox rtb_Preview;
		private System.Windows.Forms.Button bt_Copy;
		private System.Windows.Forms.Button bt_SaveAs;
		private System.Windows.Forms.TabControl tc_Create_Script;
		private System.Windows.Forms.CheckBox cb_Trigger;
		private System.Windows.Forms.PictureBox pb_Table;
		private System.Windows.Forms.PictureBox pb_View;
		private System.Windows.Forms.PictureBox pb_Proc;
		private System.Windows.Forms.PictureBox pb_Func;
		private System.Windows.Forms.PictureBox pb_Trigger;
		private System.Windows.Forms.PictureBox pb_Type;
		private System.Windows.Forms.PictureBox pb_Rull;
		private System.Windows.Forms.PictureBox pb_Default;
		/// <summary>
		/// Passed to each forminit call together with driver and connection.
		/// </summary>
		private string user;

		#endregion
		
		/// <summary>
		/// pobjtype and objtype are string codes that decide how the lists are first filled. list
		/// must hold ListViewItems, which are used only for codes that match no branch.
		/// </summary>
		public Form_Create_Script(string pobjtype, 
			string objtype, 
			ArrayList list, 
			string driver, 
			System.Data.IDbConnection connection,
			string database, string user)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// blank placeholder images: the art is missing
			for(int i = 0; i < 8; i++)
				il_Obj_Image.Images.Add(new Bitmap(16, 16));

			// forminit and the four context fields must be set before any type box is checked
			// below, because checking a box fires cb_ObjList_CheckedChanged, which passes them to
			// forminit at once.
			forminit = new SQL_Form_Init();
			this.driver = driver;
			this.connection = connection;
			this.database = database;
			this.user = user;

			// Setting Checked fires the option handlers. Create is set first, so the sample shows
			// create only and is then replaced with drop plus create.
			cb_Create.Checked = true;
			cb_Drop.Checked = true;

			// Codes 0 and 1 return with no object type checked, leaving both lists empty.
			if(objtype == "0")
				return;                     //整个数据库
			else if(objtype == "1")
				return;                     //系统对象
			else if(objtype == "2")
			{
				// Setting Checked fires cb_ObjList_CheckedChanged on boxes whose handler is wired,
				// so their objects load as the form is built.
				cb_Table.Checked = true;
				// Each of these assignments runs a separate query, so code 2 loads every object
				// type before the dialog is shown.
				cb_View.Checked = true;
				cb_Proc.Checked = true;
				cb_Func.Checked = true;
				cb_Trigger.Checked = true;
				cb_Type.Checked = true;
				cb_Rull.Checked = true;
				cb_Default.Checked = true;
			}
			else if(objtype == "3")
			{
				cb_Table.Checked = true;           //所有表
			}
			else if(objtype == "4")
			{
				cb_View.Checked = true;           //所有视图
			}
			else if(objtype == "11")
			{
				cb_Proc.Checked = true;           //所有存储过程
			}
			else if(objtype == "12")
			{
				cb_Func.Checked = true;           //所有自定义函数
			}
			else if(objtype == "13")
			{
				cb_Trigger.Checked = true;           //所有触发器
			}
			else if(objtype == "12")
			{
				cb_Type.Checked = true;           //所有自定义数据类型
			}
			else if(objtype == "10")
			{
				cb_Rull.Checked = true;           //所有规则
			}
			else if(objtype == "11")
			{
				cb_Default.Checked = true;           //所有默认值
			}
			else if((pobjtype != "14") && (pobjtype != "15"))
			{
				// Any other code adds the caller's items directly to the selected list, unless
				// pobjtype is 14 or 15 (users, roles).
				foreach(ListViewItem v_item in list)
				{
					// The caller's items are added as they are, not copied. Their ImageIndex must
					// follow the same 0 to 7 type scheme, or the preview and save switches will
					// not recognise them.
					lv_Selected.Items.Add(v_item);
				}
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Components are released only on an explicit dispose, not from the finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// The base call runs whether or not disposing is true, so the form's own resources are
			// always handed to the base class.
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Form_Create_Script));
			this.tc_Create_Script = new System.Windows.Forms.TabControl();
			this.tp_Normal = new System.Windows.Forms.TabPage();
			this.lv_Selected = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.il_Obj_Image = new System.Windows.Forms.ImageList(this.components);
			this.bt_Del_All = new System.Windows.Forms.Button();
			this.bt_Del_One = new System.Windows.Forms.Button();
			this.bt_Sel_All = new System.Windows.Forms.Button();
			this.bt_Sel_One = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.lv_Optional = new System.Windows.Forms.ListView();
			this.lvch_Name = new System.Windows.Forms.ColumnHeader();
			this.lvch_Owner = new System.Windows.Forms.ColumnHeader();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.pb_Default = new System.Windows.Forms.PictureBox();
			this.pb_Rull = new System.Windows.Forms.PictureBox();
			this.pb_Type = new System.Windows.Forms.PictureBox();
			this.pb_Trigger = new System.Windows.Forms.PictureBox();
			this.pb_Func = new System.Windows.Forms.PictureBox();
			this.pb_Proc = new System.Windows.Forms.PictureBox();
			this.pb_View = new System.Windows.Forms.PictureBox();
			this.pb_Table = new System.Windows.Forms.PictureBox();
			this.cb_Trigger = new System.Windows.Forms.CheckBox();
			this.cb_Func = new System.Windows.Forms.CheckBox();
			this.cb_Default = new System.Windows.Forms.CheckBox();
			this.cb_Rull = new System.Windows.Forms.CheckBox();
			this.cb_Type = new System.Windows.Forms.CheckBox();
			this.cb_Proc = new System.Windows.Forms.CheckBox();
			this.cb_Table = new System.Windows.Forms.CheckBox();
			this.cb_View = new System.Windows.Forms.CheckBox();
			this.label1 = new System.Windows.Forms.Label();
			this.tp_Option = new System.Windows.Forms.TabPage();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.rb_One_File = new System.Windows.Forms.RadioButton();
			this.rb_More_File = new System.Windows.Forms.RadioButton();
			this.label4 = new System.Windows.Forms.Label();
			this.rtb_Sample = new System.Windows.Forms.RichTextBox();
			this.cb_Drop = new System.Windows.Forms.CheckBox();
			this.cb_Create = new System.Windows.Forms.CheckBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.tp_Preview = new System.Windows.Forms.TabPage();
			this.bt_SaveAs = new System.Windows.Forms.Button();
			this.bt_Copy = new System.Windows.Forms.Button();
			this.rtb_Preview = new System.Windows.Forms.RichTextBox();
			this.bt_OK = new System.Windows.Forms.Button();
			this.bt_Cancel = new System.Windows.Forms.Button();
			this.bt_Help = new System.Windows.Forms.Button();
			this.tc_Create_Script.SuspendLayout();
			this.tp_Normal.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.tp_Option.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.tp_Preview.SuspendLayout();
			this.SuspendLayout();			
			// 
			// tc_Create_Script
			// 
			this.tc_Create_Script.Controls.AddRange(new System.Windows.Forms.Control[] {
																							this.tp_Normal,
																							this.tp_Option,
																							this.tp_Preview});
			this.tc_Create_Script.Location = new System.Drawing.Point(8, 8);
			this.tc_Create_Script.Name = "tc_Create_Script";
			this.tc_Create_Script.SelectedIndex = 0;
			this.tc_Create_Script.Size = new System.Drawing.Size(520, 384);
			this.tc_Create_Script.TabIndex = 0;
			this.tc_Create_Script.SelectedIndexChanged += new System.EventHandler(this.tc_Create_Script_SelectedIndexChanged);
			// 
			// tp_Normal
			// 
			this.tp_Normal.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.lv_Selected,
																					this.bt_Del_All,
																					this.bt_Del_One,
																					this.bt_Sel_All,
																					this.bt_Sel_One,
																					this.label3,
																					this.label2,
																					this.lv_Optional,
																					this.groupBox1,
																					this.label1});
			this.tp_Normal.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.tp_Normal.Location = new System.Drawing.Point(4, 21);
			this.tp_Normal.Name = "tp_Normal";
			this.tp_Normal.Size = new System.Drawing.Size(512, 359);
			this.tp_Normal.TabIndex = 0;
			this.tp_Normal.Text = " 常规";
			// 
			// lv_Selected
			// 
			this.lv_Selected.Alignment = System.Windows.Forms.ListViewAlignment.SnapToGrid;
			this.lv_Selected.AllowColumnReorder = true;
			this.lv_Selected.BackColor = System.Drawing.SystemColors.Window;
			this.lv_Selected.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						  this.columnHeader1,
																						  this.columnHeader2});
			this.lv_Selected.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.lv_Selected.FullRowSelect = true;
			this.lv_Selected.GridLines = true;
			this.lv_Selected.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lv_Selected.Location = new System.Drawing.Point(280, 184);
			this.lv_Selected.Name = "lv_Selected";
			this.lv_Selected.Size = new System.Drawing.Size(224, 168);
			this.lv_Selected.SmallImageList = this.il_Obj_Image;
			this.lv_Selected.TabIndex = 11;
			this.lv_Selected.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "对象名";
			this.columnHeader1.Width = 158;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "所有者";
			this.columnHeader2.Width = 86;
			// 
			// il_Obj_Image
			// 
			this.il_Obj_Image.ImageSize = new System.Drawing.Size(16, 16);
			this.il_Obj_Image.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il_Obj_Image.ImageStream")));
			this.il_Obj_Image.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// bt_Del_All
			// 
			this.bt_Del_All.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.bt_Del_All.Font = new System.Drawing.Font("Verdana", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.bt_Del_All.Location = new System.Drawing.Point(240, 296);
			this.bt_Del_All.Name = "bt_Del_All";
			this.bt_Del_All.Size = new System.Drawing.Size(28, 20);
			this.bt_Del_All.TabIndex = 10;
			this.bt_Del_All.Text = "<<";
			this.bt_Del_All.Click += new System.EventHandler(this.bt_Del_All_Click);
			// 
			// bt_Del_One
			// 
			this.bt_Del_One.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.bt_Del_One.Location = new System.Drawing.Point(240, 264);
			this.bt_Del_One.Name = "bt_Del_One";
			this.bt_Del_One.Size = new System.Drawing.Size(28, 20);
			this.bt_Del_One.TabIndex = 9;
			this.bt_Del_One.Text = "<";
			this.bt_Del_One.Click += new System.EventHandler(this.bt_Del_One_Click);
			// 
			// bt_Sel_All
			// 
			this.bt_Sel_All.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.bt_Sel_All.Font = new System.Drawing.Font("Verdana", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.bt_Sel_All.Location = new System.Drawing.Point(240, 232);
			this.bt_Sel_All.Name = "bt_Sel_All";
			this.bt_Sel_All.Size = new System.Drawing.Size(28, 20);
			this.bt_Sel_All.TabIndex = 8;
			this.bt_Sel_All.Text = ">>";
			this.bt_Sel_All.Click += new System.EventHandler(this.bt_Sel_All_Click);
			// 
			// bt_Sel_One
			// 
			this.bt_Sel_One.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.bt_Sel_One.Location = new System.Drawing.Point(240, 200);
			this.bt_Sel_One.Name = "bt_Sel_One";
			this.bt_Sel_One.Size = new System.Drawing.Size(28, 20);
			this.bt_Sel_One.TabIndex = 7;
			this.bt_Sel_One.Text = ">";
			this.bt_Sel_One.Click += new System.EventHandler(this.bt_Sel_One_Click);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(288, 160);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(120, 16);
			this.label3.TabIndex = 5;
			this.label3.Text = "要生成代码的对象：";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(16, 160);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(120, 16);
			this.label2.TabIndex = 4;
			this.label2.Text = "可以选择的对象：";
			// 
			// lv_Optional
			// 
			this.lv_Optional.Alignment = System.Windows.Forms.ListViewAlignment.SnapToGrid;
			this.lv_Optional.AllowColumnReorder = true;
			this.lv_Optional.BackColor = System.Drawing.SystemColors.Window;
			this.lv_Optional.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						  this.lvch_Name,
																						  this.lvch_Owner});
			this.lv_Optional.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.lv_Optional.FullRowSelect = true;
			this.lv_Optional.GridLines = true;
			this.lv_Optional.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lv_Optional.Location = new System.Drawing.Point(8, 184);
			this.lv_Optional.Name = "lv_Optional";
			this.lv_Optional.Size = new System.Drawing.Size(224, 168);
			this.lv_Optional.SmallImageList = this.il_Obj_Image;
			this.lv_Optional.TabIndex = 3;
			this.lv_Optional.View = System.Windows.Forms.View.Details;
			// 
			// lvch_Name
			// 
			this.lvch_Name.Text = "对象名";
			this.lvch_Name.Width = 160;
			// 
			// lvch_Owner
			// 
			this.lvch_Owner.Text = "所有者";
			this.lvch_Owner.Width = 80;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.pb_Default,
																					this.pb_Rull,
																					this.pb_Type,
																					this.pb_Trigger,
																					this.pb_Func,
																					this.pb_Proc,
																					this.pb_View,
																					this.pb_Table,
																					this.cb_Trigger,
																					this.cb_Func,
																					this.cb_Default,
																					this.cb_Rull,
																					this.cb_Type,
																					this.cb_Proc,
																					this.cb_Table,
																					this.cb_View});
			this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox1.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox1.Location = new System.Drawing.Point(8, 32);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(496, 120);
			this.groupBox1.TabIndex = 2;
			this.groupBox1.TabStop = false;
			// 
			// pb_Default
			// 
			this.pb_Default.Image = ((System.Drawing.Image)(resources.GetObject("pb_Default.Image")));
			this.pb_Default.Location = new System.Drawing.Point(264, 92);
			this.pb_Default.Name = "pb_Default";
			this.pb_Default.Size = new System.Drawing.Size(16, 16);
			this.pb_Default.TabIndex = 17;
			this.pb_Default.TabStop = false;
			// 
			// pb_Rull
			// 
			this.pb_Rull.Image = ((System.Drawing.Image)(resources.GetObject("pb_Rull.Image")));
			this.pb_Rull.Location = new System.Drawing.Point(264, 68);
			this.pb_Rull.Name = "pb_Rull";
			this.pb_Rull.Size = new System.Drawing.Size(16, 16);
			this.pb_Rull.TabIndex = 16;
			this.pb_Rull.TabStop = false;
			// 
			// pb_Type
			// 
			this.pb_Type.Image = ((System.Drawing.Image)(resources.GetObject("pb_Type.Image")));
			this.pb_Type.Location = new System.Drawing.Point(264, 44);
			this.pb_Type.Name = "pb_Type";
			this.pb_Type.Size = new System.Drawing.Size(16, 16);
			this.pb_Type.TabIndex = 15;
			this.pb_Type.TabStop = false;
			// 
			// pb_Trigger
			// 
			this.pb_Trigger.Image = ((System.Drawing.Image)(resources.GetObject("pb_Trigger.Image")));
			this.pb_Trigger.Location = new System.Drawing.Point(264, 20);
			this.pb_Trigger.Name = "pb_Trigger";
			this.pb_Trigger.Size = new System.Drawing.Size(16, 16);
			this.pb_Trigger.TabIndex = 14;
			this.pb_Trigger.TabStop = false;
			// 
			// pb_Func
			// 
			this.pb_Func.Image = ((System.Drawing.Image)(resources.GetObject("pb_Func.Image")));
			this.pb_Func.Location = new System.Drawing.Point(32, 92);
			this.pb_Func.Name = "pb_Func";
			this.pb_Func.Size = new System.Drawing.Size(16, 16);
			this.pb_Func.TabIndex = 13;
			this.pb_Func.TabStop = false;
			// 
			// pb_Proc
			// 
			this.pb_Proc.Image = ((System.Drawing.Image)(resources.GetObject("pb_Proc.Image")));
			this.pb_Proc.Location = new System.Drawing.Point(32, 68);
			this.pb_Proc.Name = "pb_Proc";
			this.pb_Proc.Size = new System.Drawing.Size(16, 16);
			this.pb_Proc.TabIndex = 12;
			this.pb_Proc.TabStop = false;
			// 
			// pb_View
			// 
			this.pb_View.Image = ((System.Drawing.Image)(resources.GetObject("pb_View.Image")));
			this.pb_View.Location = new System.Drawing.Point(32, 44);
			this.pb_View.Name = "pb_View";
			this.pb_View.Size = new System.Drawing.Size(16, 16);
			this.pb_View.TabIndex = 11;
			this.pb_View.TabStop = false;
			// 
			// pb_Table
			// 
			this.pb_Table.BackColor = System.Drawing.SystemColors.Control;
			this.pb_Table.Image = ((System.Drawing.Image)(resources.GetObject("pb_Table.Image")));
			this.pb_Table.Location = new System.Drawing.Point(32, 20);
			this.pb_Table.Name = "pb_Table";
			this.pb_Table.Size = new System.Drawing.Size(16, 16);
			this.pb_Table.TabIndex = 10;
			this.pb_Table.TabStop = false;
			// 
			// cb_Trigger
			// 
			this.cb_Trigger.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cb_Trigger.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cb_Trigger.Location = new System.Drawing.Point(304, 16);
			this.cb_Trigger.Name = "cb_Trigger";
			this.cb_Trigger.Size = new System.Drawing.Size(128, 24);
			this.cb_Trigger.TabIndex = 9;
			this.cb_Trigger.Text = "选择全部触发器";
			this.cb_Trigger.CheckedChanged += new System.EventHandler(this.cb_ObjList_CheckedChanged);
			// 
			// cb_Func
			// 
			this.cb_Func.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cb_Func.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cb_Func.Location = new System.Drawing.Point(72, 88);
			this.cb_Func.Name = "cb_Func";
			this.cb_Func.Size = new System.Drawing.Size(144, 24);
			this.cb_Func.TabIndex = 8;
			this.cb_Func.Text = "选择全部自定义函数";
			this.cb_Func.CheckedChanged += new System.EventHandler(this.cb_ObjList_CheckedChanged);
			// 
			// cb_Default
			// 
			this.cb_Default.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cb_Default.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cb_Default.Location = new System.Drawing.Point(304, 88);
			this.cb_Default.Name = "cb_Default";
			this.cb_Default.Size = new System.Drawing.Size(128, 24);
			this.cb_Default.TabIndex = 7;
			this.cb_Default.Text = "选择全部默认值";
			this.cb_Default.CheckedChanged += new System.EventHandler(this.cb_ObjList_CheckedChanged);
			// 
			// cb_Rull
			// 
			this.cb_Rull.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cb_Rull.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cb_Rull.Location = new System.Drawing.Point(304, 64);
			this.cb_Rull.Name = "cb_Rull";
			this.cb_Rull.Size = new System.Drawing.Size(112, 24);
			this.cb_Rull.TabIndex = 6;
			this.cb_Rull.Text = "选择全部规则";
			this.cb_Rull.CheckedChanged += new System.EventHandler(this.cb_ObjList_CheckedChanged);
			// 
			// cb_Type
			// 
			this.cb_Type.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cb_Type.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cb_Type.Location = new System.Drawing.Point(304, 40);
			this.cb_Type.Name = "cb_Type";
			this.cb_Type.Size = new System.Drawing.Size(168, 24);
			this.cb_Type.TabIndex = 5;
			this.cb_Type.Text = "选择全部自定义数据类型";
			this.cb_Type.CheckedChanged += new System.EventHandler(this.cb_ObjList_CheckedChanged);
			// 
			// cb_Proc
			// 
			this.cb_Proc.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cb_Proc.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cb_Proc.Location = new System.Drawing.Point(72, 64);
			this.cb_Proc.Name = "cb_Proc";
			this.cb_Proc.Size = new System.Drawing.Size(136, 24);
			this.cb_Proc.TabIndex = 4;
			this.cb_Proc.Text = "选择全部存储过程";
			this.cb_Proc.CheckedChanged += new System.EventHandler(this.cb_ObjList_CheckedChanged);
			// 
			// cb_Table
			// 
			this.cb_Table.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cb_Table.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cb_Table.Location = new System.Drawing.Point(72, 16);
			this.cb_Table.Name = "cb_Table";
			this.cb_Table.TabIndex = 0;
			this.cb_Table.Text = "选择全部表";
			this.cb_Table.CheckedChanged += new System.EventHandler(this.cb_ObjList_CheckedChanged);
			// 
			// cb_View
			// 
			this.cb_View.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cb_View.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cb_View.Location = new System.Drawing.Point(72, 40);
			this.cb_View.Name = "cb_View";
			this.cb_View.TabIndex = 3;
			this.cb_View.Text = "选择全部视图";
			this.cb_View.CheckedChanged += new System.EventHandler(this.cb_ObjList_CheckedChanged);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 12);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(128, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "要生成代码的对象：";
			// 
			// tp_Option
			// 
			this.tp_Option.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.groupBox2,
																					this.label4,
																					this.rtb_Sample,
																					this.cb_Drop,
																					this.cb_Create,
																					this.groupBox3});
			this.tp_Option.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.tp_Option.Location = new System.Drawing.Point(4, 21);
			this.tp_Option.Name = "tp_Option";
			this.tp_Option.Size = new System.Drawing.Size(512, 359);
			this.tp_Option.TabIndex = 1;
			this.tp_Option.Text = " 选项";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.rb_One_File,
																					this.rb_More_File});
			this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox2.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox2.Location = new System.Drawing.Point(8, 8);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(496, 48);
			this.groupBox2.TabIndex = 6;
			this.groupBox2.TabStop = false;
			// 
			// rb_One_File
			// 
			this.rb_One_File.Checked = true;
			this.rb_One_File.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rb_One_File.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.rb_One_File.Location = new System.Drawing.Point(48, 16);
			this.rb_One_File.Name = "rb_One_File";
			this.rb_One_File.Size = new System.Drawing.Size(128, 24);
			this.rb_One_File.TabIndex = 0;
			this.rb_One_File.TabStop = true;
			this.rb_One_File.Text = "生成一个代码文件";
			// 
			// rb_More_File
			// 
			this.rb_More_File.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rb_More_File.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.rb_More_File.Location = new System.Drawing.Point(272, 16);
			this.rb_More_File.Name = "rb_More_File";
			this.rb_More_File.Size = new System.Drawing.Size(200, 24);
			this.rb_More_File.TabIndex = 1;
			this.rb_More_File.Text = "为每个对象生成一个代码文件";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(16, 120);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(100, 16);
			this.label4.TabIndex = 5;
			this.label4.Text = "脚本模版：";
			// 
			// rtb_Sample
			// 
			this.rtb_Sample.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.rtb_Sample.Location = new System.Drawing.Point(8, 144);
			this.rtb_Sample.Name = "rtb_Sample";
			this.rtb_Sample.ReadOnly = true;
			this.rtb_Sample.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedBoth;
			this.rtb_Sample.ShowSelectionMargin = true;
			this.rtb_Sample.Size = new System.Drawing.Size(496, 208);
			this.rtb_Sample.TabIndex = 4;
			this.rtb_Sample.Text = "DROP   TABLE   SampleTable\nGO\n\nCREATE   TABLE   SampleTable\n(COLUMN1   DATATYPE,\n .\n ." +
				"\n .\nCOLUMNn   DATATYPE)\nGO";
			this.rtb_Sample.WordWrap = false;
			// 
			// cb_Drop
			// 
			this.cb_Drop.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cb_Drop.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cb_Drop.Location = new System.Drawing.Point(280, 80);
			this.cb_Drop.Name = "cb_Drop";
			this.cb_Drop.Size = new System.Drawing.Size(200, 24);
			this.cb_Drop.TabIndex = 2;
			this.cb_Drop.Text = "为每个对象生成 DROP 命令";
			this.cb_Drop.CheckedChanged += new System.EventHandler(this.cb_Drop_CheckedChanged);
			// 
			// cb_Create
			// 
			this.cb_Create.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cb_Create.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cb_Create.Location = new System.Drawing.Point(56, 80);
			this.cb_Create.Name = "cb_Create";
			this.cb_Create.Size = new System.Drawing.Size(200, 24);
			this.cb_Create.TabIndex = 1;
			this.cb_Create.Text = "为每个对象生成 CREATE 命令";
			this.cb_Create.CheckedChanged += new System.EventHandler(this.cb_Create_CheckedChanged);
			// 
			// groupBox3
			// 
			this.groupBox3.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox3.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox3.Location = new System.Drawing.Point(8, 64);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(496, 48);
			this.groupBox3.TabIndex = 3;
			this.groupBox3.TabStop = false;
			// 
			// tp_Preview
			// 
			this.tp_Preview.Controls.AddRange(new System.Windows.Forms.Control[] {
																					 this.bt_SaveAs,
																					 this.bt_Copy,
																					 this.rtb_Preview});
			this.tp_Preview.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.tp_Preview.Location = new System.Drawing.Point(4, 21);
			this.tp_Preview.Name = "tp_Preview";
			this.tp_Preview.Size = new System.Drawing.Size(512, 359);
			this.tp_Preview.TabIndex = 2;
			this.tp_Preview.Text = " 预览";
			// 
			// bt_SaveAs
			// 
			this.bt_SaveAs.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bt_SaveAs.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bt_SaveAs.Location = new System.Drawing.Point(96, 332);
			this.bt_SaveAs.Name = "bt_SaveAs";
			this.bt_SaveAs.Size = new System.Drawing.Size(64, 22);
			this.bt_SaveAs.TabIndex = 2;
			this.bt_SaveAs.Text = "另存为···";
			this.bt_SaveAs.Click += new System.EventHandler(this.bt_SaveAs_Click);
			// 
			// bt_Copy
			// 
			this.bt_Copy.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bt_Copy.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bt_Copy.Location = new System.Drawing.Point(24, 332);
			this.bt_Copy.Name = "bt_Copy";
			this.bt_Copy.Size = new System.Drawing.Size(56, 22);
			this.bt_Copy.TabIndex = 1;
			this.bt_Copy.Text = "复 制";
			this.bt_Copy.Click += new System.EventHandler(this.bt_Copy_Click);
			// 
			// rtb_Preview
			// 
			this.rtb_Preview.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.rtb_Preview.Location = new System.Drawing.Point(6, 6);
			this.rtb_Preview.Name = "rtb_Preview";
			this.rtb_Preview.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedBoth;
			this.rtb_Preview.Size = new System.Drawing.Size(500, 318);
			this.rtb_Preview.TabIndex = 0;
			this.rtb_Preview.Text = "";
			this.rtb_Preview.WordWrap = false;
			// 
			// bt_OK
			// 
			this.bt_OK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bt_OK.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bt_OK.Location = new System.Drawing.Point(320, 400);
			this.bt_OK.Name = "bt_OK";
			this.bt_OK.Size = new System.Drawing.Size(64, 22);
			this.bt_OK.TabIndex = 1;
			this.bt_OK.Text = "确 定";
			this.bt_OK.Click += new System.EventHandler(this.bt_OK_Click);
			// 
			// bt_Cancel
			// 
			this.bt_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bt_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bt_Cancel.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bt_Cancel.Location = new System.Drawing.Point(392, 400);
			this.bt_Cancel.Name = "bt_Cancel";
			this.bt_Cancel.Size = new System.Drawing.Size(64, 22);
			this.bt_Cancel.TabIndex = 2;
			this.bt_Cancel.Text = "取 消";
			// 
			// bt_Help
			// 
			this.bt_Help.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bt_Help.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bt_Help.Location = new System.Drawing.Point(464, 400);
			this.bt_Help.Name = "bt_Help";
			this.bt_Help.Size = new System.Drawing.Size(64, 22);
			this.bt_Help.TabIndex = 3;
			this.bt_Help.Text = "帮 助";
			// 
			// Form_Create_Script
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.CancelButton = this.bt_Cancel;
			this.ClientSize = new System.Drawing.Size(536, 429);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.bt_Help,
																		  this.bt_Cancel,
																		  this.bt_OK,
																		  this.tc_Create_Script});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form_Create_Script";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "生成代码文件";
			this.tc_Create_Script.ResumeLayout(false);
			this.tp_Normal.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.tp_Option.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.tp_Preview.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		
		#region 自定义方法

		/// <summary>
		/// 处理checkBox的CheckedChanged事件
		/// </summary>
		private void cb_ObjList_CheckedChanged(object sender, System.EventArgs e)
		{
			// Both lists are rebuilt for one type per event. imageIndex selects which items to
			// remove and is stamped on every new item.
			int imageIndex = 0;
			string objType = "";
			// Starts as an empty table, so the add loops below run zero times when no branch
			// assigns a result.
			System.Data.DataTable dt = new System.Data.DataTable();
			ListViewItem item;

			if((CheckBox)sender == cb_Table)
			{
				// The image index doubles as the object type key: 0 table, 1 view, 2 procedure, 3
				// function, 4 trigger, 5 type, 6 rule, 7 default. The switches in preview and save
				// read it back, so the image list order and these cases must stay in step.
				imageIndex = 0;
				objType = "'U'";
				// The type codes are sent quoted, exactly as they appear here. The preview and
				// save handlers build the same strings from the image index.
				dt = forminit.ShowObjList(driver, connection, objType, user);
			}
			else if((CheckBox)sender == cb_View)
			{
				imageIndex = 1;
				objType = "'V'";
				dt = forminit.ShowObjList(driver, connection, objType, user);
			}
			else if((CheckBox)sender == cb_Proc)
			{
				imageIndex = 2;
				// Several type codes are passed as one quoted, comma-separated string.
				objType = "'P','RF','X'";
				// One box covers three codes, so all matching objects get image index 2 and are
				// scripted as one kind.
				dt = forminit.ShowObjList(driver, connection, objType, user);
			}
			else if((CheckBox)sender == cb_Func)
			{
				imageIndex = 3;
				objType = "'FN','IF','TF'";
				dt = forminit.ShowObjList(driver, connection, objType, user);
			}
			else if((CheckBox)sender == cb_Trigger)
			{
				imageIndex = 4;
				objType = "'TR'";
				dt = forminit.ShowObjList(driver, connection, objType, user);
			}
			else if((CheckBox)sender == cb_Type)
			{
				imageIndex = 5;
				// User types come from a separate query and have no code string.
				dt = forminit.UserType(driver, connection, user, "UserType");
			}
			else if((CheckBox)sender == cb_Rull)
			{
				imageIndex = 6;
				objType = "'R'";
				dt = forminit.ShowObjList(driver, connection, objType, user);
			}
			else if((CheckBox)sender == cb_Default)
			{
				imageIndex = 7;
				objType = "'D'";
				dt = forminit.ShowObjList(driver, connection, objType, user);
			}

			// Checking a box first removes every item of that type from both lists and then
			// reloads them. Checking it again therefore never duplicates items, and unchecking
			// removes that type from both lists.
			if(((CheckBox)sender).Checked == true)
			{				
				foreach(ListViewItem v_item in lv_Optional.Items)
				{
					if(v_item.ImageIndex == imageIndex)
					{
						lv_Optional.Items.Remove(v_item);
					}
				}

				// All matching rows go into the available list. The same rows are then added to
				// the chosen list as well, so checking a type both offers and selects every object
				// of it.
				for(int i=0; i<dt.Rows.Count; i++)
				{
					// Only rows whose third column equals 用户 are listed. Column 0 is the object
					// name and column 1 is the owner.
					if(dt.Rows[i][2].ToString() == "用户")
					{
						item = new ListViewItem();
						item.ImageIndex = imageIndex;
						item.Text = dt.Rows[i][0].ToString();
						item.SubItems.Add(dt.Rows[i][1].ToString());
						lv_Optional.Items.Add(item);
					}
				}

				foreach(ListViewItem v_item in lv_Selected.Items)
				{
					if(v_item.ImageIndex == imageIndex)
					{
						lv_Selected.Items.Remove(v_item);
					}
				}

				for(int i=0; i<dt.Rows.Count; i++)
				{
					if(dt.Rows[i][2].ToString() == "用户")
					{
						// A second set of items is built for the chosen list. The items already
						// added to lv_Optional cannot be reused, since an item can sit in only one
						// ListView.
						item = new ListViewItem();
						item.ImageIndex = imageIndex;
						item.Text = dt.Rows[i][0].ToString();
						item.SubItems.Add(dt.Rows[i][1].ToString());
						lv_Selected.Items.Add(item);
					}
				}
			}
			else
			{
				// Unchecking does no query work that matters. It only strips this image index from
				// both lists, including items the user added by hand.
				foreach(ListViewItem v_item in lv_Optional.Items)
				{
					if(v_item.ImageIndex == imageIndex)
					{
						lv_Optional.Items.Remove(v_item);
					}
				}

				foreach(ListViewItem v_item in lv_Selected.Items)
				{
					if(v_item.ImageIndex == imageIndex)
					{
						lv_Selected.Items.Remove(v_item);
					}
				}
			}
		}

		/// <summary>
		/// Copies each highlighted available item into the chosen list, skipping any that are
		/// already there.
		/// </summary>
		private void bt_Sel_One_Click(object sender, System.EventArgs e)
		{
			int selOntThisOne;
			ListViewItem item;

			foreach(ListViewItem v_item in lv_Optional.SelectedItems)
			{
				// The match counter is reset for every highlighted item, so one match blocks only
				// that item.
				selOntThisOne = 0;

				foreach(ListViewItem item_ in lv_Selected.Items)
				{					
					// An item counts as already chosen when both type and name match. The owner is
					// not compared.
					if(v_item.ImageIndex == item_.ImageIndex & v_item.Text == item_.Text)
					{
						selOntThisOne ++;
					}
				}
				if(selOntThisOne == 0)
				{
					// A new item is built rather than the selected one moved, because a
					// ListViewItem can belong to only one ListView at a time.
					item = new ListViewItem();
					item.ImageIndex = v_item.ImageIndex;
					item.Text = v_item.Text;
					// SubItems[1] is the owner column, because SubItems[0] is the item's own text.
					// The copy therefore keeps name, owner and type.
					item.SubItems.Add(v_item.SubItems[1]);
					lv_Selected.Items.Add(item);
				}
			}
		}

		/// <summary>
		/// Replaces the chosen list with a copy of every available item, highlighted or not.
		/// </summary>
		private void bt_Sel_All_Click(object sender, System.EventArgs e)
		{
			ListViewItem item;

			// The selected list is emptied first, so "select all" mirrors the available list
			// exactly.
			foreach(ListViewItem v_item in lv_Selected.Items)
			{				
				lv_Selected.Items.Remove(v_item);
			}

			// Items chosen earlier by other means, for example through the constructor's list, are
			// gone after this loop unless they also appear in the available list.
			foreach(ListViewItem v_item in lv_Optional.Items)
			{
				item = new ListViewItem();
				item.ImageIndex = v_item.ImageIndex;
				item.Text = v_item.Text;
				item.SubItems.Add(v_item.SubItems[1]);
				lv_Selected.Items.Add(item);
			}
		}

		/// <summary>
		/// Removes only the highlighted chosen items. The available list is untouched, so they can
		/// be picked again.
		/// </summary>
		private void bt_Del_One_Click(object sender, System.EventArgs e)
		{
			foreach(ListViewItem v_item in lv_Selected.SelectedItems)
			{
				lv_Selected.Items.Remove(v_item);
			}
		}

		private void bt_Del_All_Click(object sender, System.EventArgs e)
		{
			// Only the chosen list is emptied. Type boxes stay checked and the available list
			// keeps its items.
			lv_Selected.Items.Clear();
		}

		/// <summary>
		/// This handler and cb_Drop_CheckedChanged render the same four samples from the two flags,
		/// and both boxes unchecked gives an empty sample. A change to one must be copied to the
		/// other.
		/// </summary>
		private void cb_Create_CheckedChanged(object sender, System.EventArgs e)
		{
			if(cb_Create.Checked == true)
			{
				if(cb_Drop.Checked == true)
				{
					// The sample is fixed text about one placeholder table. It shows the statement
					// layout and does not depend on the objects selected.
					rtb_Sample.Text = "if exists (select * from dbo.sysobjects \r" + 
						"\t\t\t where id = object_id('SampleTable') \r" + 
						"\t\t\t   and OBJECTPROPERTY(id, 'IsUserTable') = 1) \r" + 
						"DROP   TABLE   SampleTable\r" + 
						"GO\r" + 
						"\r" + 
						"CREATE   TABLE   SampleTable\r" + 
						"(COLUMN1   DATATYPE,\r" + 
						"(COLUMN2   DATATYPE,\r" + 
						".\r" + 
						"COLUMNn   DATATYPE)\r" + 
						"GO\r";
				}
				else
				{
					rtb_Sample.Text = "CREATE   TABLE   SampleTable\r" + 
						"(COLUMN1   DATATYPE,\r" + 
						"(COLUMN2   DATATYPE,\r" + 
						".\r" + 
						"COLUMNn   DATATYPE)\r" + 
						"GO\r";
				}
			}
			else if(cb_Create.Checked == false)
			{
				if(cb_Drop.Checked == true)
				{
					rtb_Sample.Text = "if exists (select * from dbo.sysobjects \r" + 
						"\t\t\t where id = object_id('SampleTable') \r" + 
						"\t\t\t   and OBJECTPROPERTY(id, 'IsUserTable') = 1) \r" + 
						"DROP   TABLE   SampleTable\r" + 
						"GO\r";
				}
				else
				{
					// With neither option checked, nothing will be generated, and the sample shows
					// that by being empty.
					rtb_Sample.Text = "";
				}
			}			
		}

		/// <summary>
		/// Same four outcomes as cb_Create_CheckedChanged, with the outer test on cb_Drop.
		/// Whichever box changes, the sample always reflects both current flags.
		/// </summary>
		private void cb_Drop_CheckedChanged(object sender, System.EventArgs e)
		{
			if(cb_Drop.Checked == true)
			{
				if(cb_Create.Checked == true)
				{
					rtb_Sample.Text = "if exists (select * from dbo.sysobjects \r" + 
						"\t\t\t where id = object_id('SampleTable') \r" + 
						"\t\t\t   and OBJECTPROPERTY(id, 'IsUserTable') = 1) \r" + 
						"DROP   TABLE   SampleTable\r" + 
						"GO\r" + 
						"\r" + 
						"CREATE   TABLE   SampleTable\r" + 
						"(COLUMN1   DATATYPE,\r" + 
						"(COLUMN2   DATATYPE,\r" + 
						".\r" + 
						"COLUMNn   DATATYPE)\r" + 
						"GO\r";
				}
				else
				{
					rtb_Sample.Text = "if exists (select * from dbo.sysobjects \r" + 
						"\t\t\t where id = object_id('SampleTable') \r" + 
						"\t\t\t   and OBJECTPROPERTY(id, 'IsUserTable') = 1) \r" + 
						"DROP   TABLE   SampleTable\r" + 
						"GO\r";
				}
			}
			else if(cb_Drop.Checked == false)
			{
				if(cb_Create.Checked == true)
				{
					rtb_Sample.Text = "CREATE   TABLE   SampleTable\r" + 
						"(COLUMN1   DATATYPE,\r" + 
						"(COLUMN2   DATATYPE,\r" + 
						".\r" + 
						"COLUMNn   DATATYPE)\r" + 
						"GO\r";
				}
				else
				{
					rtb_Sample.Text = "";
				}
			}
		}

		private void tc_Create_Script_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The script is rebuilt each time the Preview tab is selected, so it always matches
			// the current selection and options.
			if(tc_Create_Script.SelectedTab == tp_Preview)
			{
				// The wait cursor is set back to Default only after the preview text is assigned
				// at the end of this branch.
				Cursor.Current = Cursors.WaitCursor;
				rtb_Preview.Text = "";
				// The refresh lets the emptied preview paint before the slow script generation
				// starts.
				this.tc_Create_Script.Refresh();

				string objScript = "";

				// These three values are declared outside the loops and carry over between items.
				// An image index outside 0 to 7 hits the default case and reuses whatever the
				// previous item set.
				string objType = "";
				string sysComponent = "";
				string name = "";

				// Every drop statement is emitted before any create statement. Dropping them all
				// first lets the creates that follow run against a clean database.
				if(cb_Drop.Checked == true)
				{
					foreach(ListViewItem item in lv_Selected.Items)
					{					
						// Example: a view item has index 1. It yields objType "view" and
						// sysComponent "IsView", so the block checks OBJECTPROPERTY(id, 'IsView')
						// = 1 before "drop view" and the name.
						switch (item.ImageIndex.ToString())
						{	
							case "0":
								objType = "table";
								sysComponent = "IsUserTable";
								break;
							case "1":
								objType = "view";
								sysComponent = "IsView";
								break;
							case "2":
								objType = "procedure";
								sysComponent = "IsProcedure";
								break;
							case "3":
								objType = "function";
								sysComponent = "IsFunction";
								break;
							case "4":
								objType = "trigger";
								sysComponent = "IsTrigger";
								break;
							case "5":
								objType = "type";
								sysComponent = "IsUserType";
								break;
							case "6":
								objType = "rule";
								sysComponent = "IsRule";
								break;
							case "7":
								objType = "Default";
								sysComponent = "IsDefault";
								break;
							default:
								break;
						}									
						// The name is taken from the item text. The owner subitem does not appear
						// in the drop statement.
						name = item.Text;
						// Lines are joined with "\r" alone, as in the sample text. Each block ends
						// with GO and a blank line.
						objScript = objScript + "if exists (select * from dbo.sysobjects " + "\r" + 
							"\t\t\t where id = object_id('" + name + "') " + "\r" + 
							"\t\t\t   and OBJECTPROPERTY(id, '" + sysComponent + "') = 1) " + "\r" + "drop " + objType + " " + name + "\r" + "GO " + "\r" + "\r";
					}
				}

				if(cb_Create.Checked == true)
				{
					// Create scripts follow in the same list order, one forminit call per item. A
					// long selection therefore means one database round trip per object.
					foreach(ListViewItem item in lv_Selected.Items)
					{					
						switch (item.ImageIndex.ToString())
						{	
							case "0":
								objType = "'U'";
								break;
							case "1":
								objType = "'V'";
								break;
							case "2":
								// Procedures and functions pass the same multi-code strings used
								// when their lists were loaded, so the lookup matches the objects
								// that were listed.
								objType = "'P','RF','X'";
								break;
							case "3":
								objType = "'FN','IF','TF'";
								break;
							case "4":
								objType = "'TR'";
								break;
							case "5":
								objType = "'TYPE'";
								break;
							case "6":
								objType = "'R'";
								break;
							case "7":
								objType = "'D'";
								break;
							default:
								break;
						}							

						// Tables take their script from TableScript. Every other type goes through
						// EditableObjScript with its quoted type codes, and user types use 'TYPE'.
						if(objType == "'U'")
						{							
							objScript = objScript + forminit.TableScript(driver, connection, item.Text, user);
						}
						else
						{							
							// Only this call receives database. TableScript is given the table
							// name and user without it.
							objScript = objScript + forminit.EditableObjScript(driver, connection, database, user, objType, item.Text);
						}
					}
				}
				// The whole script is assigned in one step, after every piece has been built.
				rtb_Preview.Text = objScript;

				Cursor.Current = Cursors.Default;
			}
		}

		private void bt_Copy_Click(object sender, System.EventArgs e)
		{
			// 复制预览框中的全部文本
			rtb_Preview.SelectAll();
			// Copy takes only the current selection, which is why the whole preview text is
			// selected first. The text stays selected afterwards.
			rtb_Preview.Copy();
		}

		/// <summary>
		/// Saves whatever the preview box currently holds. The preview is not rebuilt first, so
		/// edits typed into it are saved too.
		/// </summary>
		private void bt_SaveAs_Click(object sender, System.EventArgs e)
		{
			SaveAs(rtb_Preview);
		}


		/// <summary>
		/// 从指定的RichTextBox控件保存数据到文件
		/// </summary>
		private void SaveAs(RichTextBox rtb)
		{
			// Writes the given box's text to a file the user picks. Cancelling the dialog writes
			// nothing.
			SaveFileDialog f_dlg = new SaveFileDialog();
			// The overwrite prompt asks before an existing file is replaced. The file is then
			// truncated, so no tail of a longer old script remains.
			f_dlg.OverwritePrompt = true;
			f_dlg.DefaultExt = "sql";
			f_dlg.Filter = "sql files (*.sql)|*.sql|txt files (*.txt)|*.txt|All files (*.*)|*.*";
			// FilterIndex counts from 1, so 1 picks the sql filter and DefaultExt adds .sql when
			// the user types no extension.
			f_dlg.FilterIndex = 1;
			// Pre-fills the name box with a wildcard pattern for the user to replace.
			f_dlg.FileName = "*.sql";

			if(f_dlg.ShowDialog(this) == DialogResult.OK)
			{
				FileStream m_stream = null;
				try
				{
					// The existence check is needed because FileMode.Truncate throws when the file
					// is missing. New files go through FileMode.Create instead.
					if(File.Exists(f_dlg.FileName))
					{
						m_stream = new FileStream(f_dlg.FileName, FileMode.Truncate);//如果文件存在则打开，否则创建新文件
					}
					else
					{
						m_stream = new FileStream(f_dlg.FileName, FileMode.Create);//如果文件存在则打开，否则创建新文件
					}

					// PlainText writes the bare script without RTF markup.
					rtb.SaveFile(m_stream, RichTextBoxStreamType.PlainText);  //保存指定的RichTextBox控件中数据。
				}
				finally
				{
					// The stream is closed even when saving throws. The exception still reaches
					// the caller.
					if(m_stream != null)
					{
						m_stream.Flush();
						m_stream.Close();
					}
				}
			}
		}

		/// <summary>
		/// Checks that something is chosen, then builds the script again from the current options
		/// and saves it in the mode picked on the options tab.
		/// </summary>
		private void bt_OK_Click(object sender, System.EventArgs e)
		{
			// With nothing selected, the user is sent back to the first tab and the dialog stays
			// open.
			if(lv_Selected.Items.Count == 0)
			{
				tc_Create_Script.SelectedTab = tp_Normal;
				MessageBox.Show("您没有选择任何对象！", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			else
			{
				// The single-file branch repeats the preview's two passes: every drop block first,
				// then every create script, in list order.
				if(rb_One_File.Checked == true)
				{
					string objScript = "";
					string objType = "";
					string sysComponent = "";
					string name = "";

					if(cb_Drop.Checked == true)
					{
						foreach(ListViewItem item in lv_Selected.Items)
						{					
							switch (item.ImageIndex.ToString())
							{	
								case "0":
									objType = "table";
									sysComponent = "IsUserTable";
									break;
								case "1":
									objType = "view";
									sysComponent = "IsView";
									break;
								case "2":
									objType = "procedure";
									// The drop keywords here and their OBJECTPROPERTY names must
									// match the preview switch, or saved files would differ from
									// what the preview showed.
									sysComponent = "IsProcedure";
									break;
								case "3":
									objType = "function";
									sysComponent = "IsFunction";
									break;
								case "4":
									objType = "trigger";
									sysComponent = "IsTrigger";
									break;
								case "5":
									objType = "type";
									sysComponent = "IsUserType";
									break;
								case "6":
									objType = "rule";
									sysComponent = "IsRule";
									break;
								case "7":
									objType = "Default";
									sysComponent = "IsDefault";
									break;
								default:
									break;
							}									
							name = item.Text;
							// Each drop block has the same shape as in the preview, for example
							// "drop procedure" and the name, guarded by IsProcedure.
							objScript = objScript + "if exists (select * from dbo.sysobjects " + "\r" + 
								"\t\t\t where id = object_id('" + name + "') " + "\r" + 
								"\t\t\t   and OBJECTPROPERTY(id, '" + sysComponent + "') = 1) " + "\r" + "drop " + objType + " " + name + "\r" + "GO " + "\r" + "\r";
						}
					}

					if(cb_Create.Checked == true)
					{
						foreach(ListViewItem item in lv_Selected.Items)
						{					
							switch (item.ImageIndex.ToString())
							{	
								case "0":
									objType = "'U'";
									break;
								case "1":
									objType = "'V'";
									break;
								case "2":
									objType = "'P','RF','X'";
									break;
								case "3":
									objType = "'FN','IF','TF'";
									break;
								case "4":
									objType = "'TR'";
									break;
								case "5":
									objType = "'TYPE'";
									break;
								case "6":
									objType = "'R'";
									break;
								case "7":
									objType = "'D'";
									break;
								default:
									break;
							}							

							// As in the preview, only image index 0 goes through TableScript. All
							// other types go through EditableObjScript with their quoted codes.
							if(objType == "'U'")
							{
								objScript = objScript + forminit.TableScript(driver, connection, item.Text, user);
							}
							else
							{
								objScript = objScript + forminit.EditableObjScript(driver, connection, database, user, objType, item.Text);
							}
						}
					}
					// The one-file script is written into the preview box before saving, so it
					// replaces whatever the preview showed.
					rtb_Preview.Text = objScript;

					// SaveAs writes from the preview box, which now holds this freshly built
					// script.
					SaveAs(rtb_Preview);
				}
				else if(rb_More_File.Checked == true)
				{
					// In per-object mode each chosen object gets its own file in the folder the
					// user picks. Cancelling the folder dialog writes no files.
					FolderBrowserDialog dlg = new FolderBrowserDialog();
					dlg.Description = "选择保存文件的目录：";

					if(dlg.ShowDialog(this) == DialogResult.OK)
					{
						// This hidden RichTextBox is reused for every object. It holds one
						// object's script at a time, so the preview box is left alone.
						RichTextBox savingfile = new RichTextBox();
						// Adding the box to Controls makes the form its parent, so it is disposed
						// along with the form.
						Controls.Add(savingfile);
						savingfile.Visible = false;

						string objScript = "";
						string objType = "";
						string sysComponent = "";
						string name = "";

						foreach(ListViewItem v_item in lv_Selected.Items)
						{
							// All four values are reset for each object, so a file holds only that
							// object's drop and create statements.
							objScript = "";
							objType = "";
							sysComponent = "";
							name = "";

							// Inside one file the drop block comes before that object's create
							// script, whereas the combined file groups every drop ahead of every
							// create.
							if(cb_Drop.Checked == true)
							{					
								// name is set only when drops are wanted. The file name is built
								// from the item text and owner, so it does not depend on this
								// value.
								name = v_item.Text;
								switch (v_item.ImageIndex.ToString())
								{	
									case "0":
										objType = "table";
										sysComponent = "IsUserTable";
										break;
									case "1":
										objType = "view";
										sysComponent = "IsView";
										break;
									case "2":
										objType = "procedure";
										sysComponent = "IsProcedure";
										break;
									case "3":
										objType = "function";
										sysComponent = "IsFunction";
										break;
									case "4":
										objType = "trigger";
										sysComponent = "IsTrigger";
										break;
									case "5":
										objType = "type";
										sysComponent = "IsUserType";
										break;
									case "6":
										objType = "rule";
										sysComponent = "IsRule";
										break;
									case "7":
										objType = "Default";
										sysComponent = "IsDefault";
										break;
									default:
										break;
								}

								objScript = objScript + "if exists (select * from dbo.sysobjects " + "\r" + 
									"\t\t\t where id = object_id('" + name + "') " + "\r" + 
									"\t\t\t   and OBJECTPROPERTY(id, '" + sysComponent + "') = 1) " + "\r" + "drop " + objType + " " + name + "\r" + "GO " + "\r" + "\r";
							}

							if(cb_Create.Checked == true)
							{
								// A fresh switch is needed because the drop branch may have left
								// objType as a keyword such as "table" rather than a quoted code.
								switch (v_item.ImageIndex.ToString())
								{	
									case "0":
										objType = "'U'";
										break;
									case "1":
										objType = "'V'";
										break;
									case "2":
										objType = "'P','RF','X'";
										break;
									case "3":
										objType = "'FN','IF','TF'";
										break;
									case "4":
										objType = "'TR'";
										break;
									case "5":
										objType = "'TYPE'";
										break;
									case "6":
										objType = "'R'";
										break;
									case "7":
										objType = "'D'";
										break;
									default:
										break;
								}							

								if(objType == "'U'")
								{
									objScript = objScript + forminit.TableScript(driver, connection, v_item.Text, user);
								}
								else
								{
									objScript = objScript + forminit.EditableObjScript(driver, connection, database, user, objType, v_item.Text);
								}
							}
							// The hidden box's text is what SaveFile writes, so it must be set
							// before the stream is opened.
							savingfile.Text = objScript;

							FileStream m_stream = null;
							try
							{
								// Each object goes to its own file, folder\owner.name.sql, for
								// example C:\out\dbo.Orders.sql. Two selected objects with the
								// same owner and name write the same path, and the later one
								// replaces the earlier.
								if(File.Exists(dlg.SelectedPath + @"\" + v_item.SubItems[1].Text + "." + v_item.Text + ".sql"))
								{
									m_stream = new FileStream(dlg.SelectedPath + @"\" + v_item.SubItems[1].Text + "." + v_item.Text + ".sql", FileMode.Truncate);//如果文件存在则打开，否则创建新文件
								}
								else
								{
									m_stream = new FileStream(dlg.SelectedPath + @"\" + v_item.SubItems[1].Text + "." + v_item.Text + ".sql", FileMode.Create);//如果文件存在则打开，否则创建新文件
								}
								// PlainText keeps RTF markup out of each .sql file, the same as in
								// the single-file save.
								savingfile.SaveFile(m_stream, RichTextBoxStreamType.PlainText);  //保存指定的RichTextBox控件中数据。		
							}
							finally
							{
								if(m_stream != null)
								{
									m_stream.Flush();
									m_stream.Close();
								}
							}
						}
					}
				}
				// The dialog closes after either save mode, even when the file or folder dialog
				// was cancelled.
				this.Close();
			}
		}
		
		#endregion
	}
}
