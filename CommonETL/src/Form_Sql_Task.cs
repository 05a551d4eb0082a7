using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace CommonETL
{
	/// <summary>
	/// SQL任务设置: the data source page of Form_Set_Source plus a page for the script, kept in
	/// the unit as &lt;source rid name/&gt; and &lt;sql script/&gt;.
	/// </summary>
	public class Form_Sql_Task : Form_Set_Source
	{
		private Shape shape;
		private TabPage tp_Sql = new TabPage();
		private RichTextBox rtb_Sql = new RichTextBox();
		private XmlNode sql;

		public Form_Sql_Task(Shape shape) : base(shape)
		{
			this.shape = shape;
			this.tp_Sql.Text = "SQL语句";
			this.rtb_Sql.Dock = DockStyle.Fill;
			this.rtb_Sql.Font = new Font("Lucida Console", 9F, FontStyle.Regular, GraphicsUnit.Point, ((System.Byte)(134)));
			this.tp_Sql.Controls.Add(this.rtb_Sql);
			this.Text = "SQL任务设置";
			foreach (XmlNode node in shape.Xmldefine)
			{
				if (node.LocalName == "sql")
				{
					this.sql = node;
					this.rtb_Sql.Text = node.Attributes["script"].Value;
				}
			}
			// Runs after Form_Set_Source's handlers, which leave only the source page and set the source.
			this.Load += new EventHandler(Form_Sql_Task_Load);
			this.bt_OK.Click += new EventHandler(bt_OK_Click);
		}

		/// <summary>
		/// Form_Set_Source's Load reads a rid from every entry of the unit, which the script entry
		/// has not: it is out of the unit while the source page loads, and back in afterwards.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			shape.Xmldefine.Remove(this.sql);
			base.OnLoad(e);
			if (this.sql != null)
				shape.Xmldefine.Add(this.sql);
		}

		private void Form_Sql_Task_Load(object sender, EventArgs e)
		{
			this.tc_Import_Export.TabPages.Add(tp_Sql);
		}

		private void bt_OK_Click(object sender, EventArgs e)
		{
			if (this.DialogResult == DialogResult.None)
				return;
			XmlElement sql = new XmlDocument().CreateElement("sql");
			sql.SetAttribute("script", this.rtb_Sql.Text);
			shape.Xmldefine.Add(sql);
		}
	}
}
