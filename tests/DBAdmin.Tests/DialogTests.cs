using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DBAdmin_Oracle;
using Xunit;
using static DBAdmin.Tests.Ui;

namespace DBAdmin.Tests
{
	/// <summary>
	/// The admin dialogs of DBAdmin_Oracle (T-SQL). Their database jobs (attach, detach, backup, types,
	/// rights, object lists and scripts) need SQL Server; what runs here is the schedule chain of
	/// the backup dialog and the script dialog's DROP-only script file.
	/// </summary>
	public class DialogTests
	{
		[Fact]
		public void BackupSchedule_SetThroughBothDialogs_ReachesTheBackupDialog()
		{
			using (Form_Backup_Db backup = new Form_Backup_Db(TestEnv.Driver, null, TestEnv.Database, TestEnv.User))
			{
				Modal(() => Call(backup, "bt_Attemper_Set_Click"), form =>
				{
					if (form is Form_Backup_Db_Attemper)
					{
						Call(form, "bt_Attemper_Update_Click");
						Call(form, "bt_OK_Click");
					}
					else
					{
						Field<NumericUpDown>(form, "nud_Week").Value = 2;
						Field<ComboBox>(form, "cbb_Week_Day").SelectedItem = "星期三";
						Field<DateTimePicker>(form, "dtp_Time").Value = DateTime.Today.AddHours(8.5);
						Call(form, "bt_OK_Click");
					}
				});
				Assert.Equal("每 2 周在 星期三 发生，时间为 8:30:00 ", Field<TextBox>(backup, "tb_Attemper").Text);
			}
		}

		[Fact]
		public void CreateScript_DropOnlyToOneFile_WritesTheDropOfEachObject()
		{
			string file = Path.Combine(Path.GetTempPath(), "a-" + Guid.NewGuid().ToString("N") + ".sql");
			ArrayList list = new ArrayList();
			ListViewItem view = new ListViewItem("a_view");
			view.SubItems.Add("dbo");
			view.ImageIndex = 1;
			list.Add(view);
			using (IDbConnection connection = TestEnv.Connect())
			using (Form_Create_Script form = new Form_Create_Script("4", "4.1", list, TestEnv.Driver, connection, TestEnv.Database, TestEnv.User))
			{
				// The trigger box lists triggers from the catalogue like the other boxes (T-SQL, so MariaDB refuses it).
				Assert.Contains("sysobjects", Assert.ThrowsAny<Exception>(() => Field<CheckBox>(form, "cb_Trigger").Checked = true).Message);
				Field<CheckBox>(form, "cb_Create").Checked = false;
				// Mono's save dialog: type the path and press its accept button.
				Modal(() => Call(form, "bt_OK_Click"), dialog =>
				{
					AllControls(dialog).OfType<ComboBox>().First(box => box.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
					((Button)dialog.AcceptButton).PerformClick();
				});
			}
			try
			{
				string script = File.ReadAllText(file);
				Assert.Contains("OBJECTPROPERTY(id, 'IsView') = 1)", script);
				Assert.Contains("drop view a_view", script);
				Assert.DoesNotContain("CREATE", script);
			}
			finally
			{
				File.Delete(file);
			}
		}

		private static IEnumerable<Control> AllControls(Control parent)
		{
			foreach (Control child in parent.Controls)
			{
				yield return child;
				foreach (Control grandchild in AllControls(child))
					yield return grandchild;
			}
		}
	}
}
