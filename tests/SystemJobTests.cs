/*
 * Tests the system jobs reached from the main window's menu: password change, local and
 * chosen-path backup and restore, the log query, About and leaving the program. xUnit builds one
 * instance per test, so each test gets its own fresh database folder as current directory and a
 * shown frmMain whose Assist holds only employee 0001. Run and Choose drive a toolbar button and
 * its file dialog, Log and Remarks write and read company 0000's log, and Answer replies to
 * message boxes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Bralatia.StockSellStorage.StockSellStorageBusiness;
using Bralatia.StockSellStorage.StockSellStorageClient;
using Xunit;

namespace StockSellStorageClient.Tests
{
	// 系统设置 (更改密码, 本地/异地备份与恢复, 操作日志), 关于, the background context menu and 退出系统,
	// each opened through frmMain's menu handlers and driven through the forms' own handlers.
	public class SystemJobTests : IDisposable
	{
		readonly Assist assist = new Assist();
		readonly frmMain main;
		readonly string dir;

		public SystemJobTests()
		{
			dir = TestDatabase.Fresh();
			assist.EmployeeId = "0001";
			main = new frmMain(assist);
			main.Show();
		}

		public void Dispose() { main.Dispose(); }

		// Clicks toolbar button 0 of a backup/restore form, answers its question with OK and hands its file
		// dialog to Choose(path); returns the MessageBox texts.
		static List<string> Run(Form form, string toolBar, string path = null)
		{
			return Modal.Click(form, toolBar, 0, onForm: dialog => Choose(dialog, path));
		}

		// Mono shows a FileDialog as a modal form: type the name and press its 保存/打开 button.
		static void Choose(Form dialog, string path)
		{
			// Reaches Mono's private FileDialog members by reflection; if one is renamed,
			// reflection returns null and the call throws.
			FileDialog owner = (FileDialog)dialog.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
			((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner)).Text = path;
			typeof(FileDialog).GetMethod("OnClickOpenSaveButton", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, new object[] { null, EventArgs.Empty });
		}

		static void Log(string remark, DateTime? time = null)
		{
			// The key is 0001 plus GetPrimaryKeyByDate(), and the time defaults to now.
			Assert.DoesNotContain("失败", new Logs().InsertLog("0001" + new Assist().GetPrimaryKeyByDate(), "0000", remark, "0001", time ?? DateTime.Now));
		}

		static List<string> Remarks()
		{
			// Reads only today's rows, so an entry with an earlier date is not among them.
			return new Logs().GetLogs(DateTime.Today, DateTime.Today, true, "0000").Tables[0].Rows.Cast<DataRow>().Select(row => row["Remark"].ToString()).ToList();
		}

		// Answers the MessageBoxes in turn (the last answer for any further ones); returns their texts.
		static List<string> Answer(Action action, params DialogResult[] answers)
		{
			List<string> texts = new List<string>();
			// A Forms timer ticks on the UI thread while the action's modal loop pumps messages,
			// so it can answer boxes the action opens.
			Timer timer = new Timer();
			timer.Interval = 50;
			timer.Tick += delegate
			{
				// ToList copies the open forms because setting DialogResult closes the box.
				foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
				{
					texts.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
					// The nth box gets the nth answer, later ones the last: with OK, Cancel the
					// third box gets index Min(3, 2) - 1 = 1, Cancel.
					form.DialogResult = answers[Math.Min(texts.Count, answers.Length) - 1];
				}
			};
			timer.Start();
			// Stopped even if the action throws, so the timer cannot answer boxes after Answer
			// returns.
			try { action(); }
			finally { timer.Stop(); timer.Dispose(); }
			return texts;
		}

		[Fact]
		public void PasswordChangeRefusesAWrongOldPasswordAndTheNewOneLogsIn()
		{
			frmEmployeePassword form = Modal.Open<frmEmployeePassword>(main, "menuItemSystemPassword_Click");
			Func<string, List<string>> ok = old =>
			{
				Modal.Field<TextBox>(form, "txtOldEmployeePassword").Text = old;
				Modal.Field<TextBox>(form, "txtNewEmployeePassword").Text = "654321";
				Modal.Field<TextBox>(form, "txtConfirmEmployeePassword").Text = "654321";
				return Modal.Run(() => Modal.Invoke(form, "btnOk_Click", form, EventArgs.Empty));
			};
			// A wrong old password gives one failure message and keeps the form; the right one
			// closes it, and only the new password then matches.
			Assert.Contains("失败", ok("111111").Single());
			Assert.True(form.Visible);
			Assert.DoesNotContain("失败", ok("123456").Single());
			Assert.True(form.IsDisposed);
			Employees employees = new Employees();
			Assert.Equal(1, employees.GetEmployeeByIdPassword("0000", "0001", "654321").Tables[0].Rows.Count);
			Assert.Equal(0, employees.GetEmployeeByIdPassword("0000", "0001", "123456").Tables[0].Rows.Count);
		}

		[Fact]
		public void LocalRestoreBringsBackTheLocalBackup()
		{
			// A row logged after the backup is gone after the restore, showing the backed-up
			// database came back.
			Assert.Equal("备份数据完毕", Run(Modal.Open<frmBackupLocal>(main, "menuItemSystemBackupLocal_Click"), "tbBackupLocal").Last());
			Log("备份之后");
			Assert.Contains("备份之后", Remarks());

			Assert.Equal("恢复数据完毕", Run(Modal.Open<frmLoadLocal>(main, "menuItemSystemLoadLocal_Click"), "tbLoadLocal").Last());
			Assert.DoesNotContain("备份之后", Remarks());
			Log("恢复之后");
			Assert.Contains("恢复之后", Remarks());
		}

		[Fact]
		public void RestoreFromAChosenFileBringsBackTheBackupMadeThere()
		{
			string elsewhere = Path.Combine(dir, "Elsewhere");
			Directory.CreateDirectory(elsewhere);
			// The chosen name Copy.mdb is not kept: the backup lands as StockSellStorage.mdb in
			// the chosen folder.
			Assert.Equal("备份数据完毕", Run(Modal.Open<frmBackupPath>(main, "menuItemSystemBackupOther_Click"), "tbBackupPath", Path.Combine(elsewhere, "Copy.mdb")).Last());
			Assert.True(File.Exists(Path.Combine(elsewhere, "StockSellStorage.mdb")));
			Log("备份之后");
			File.Copy(Path.Combine(elsewhere, "StockSellStorage.mdb"), Path.Combine(elsewhere, "Other.mdb"));

			frmLoadPath form = Modal.Open<frmLoadPath>(main, "menuItemSystemLoadOther_Click");
			// The same content under another name is refused and the data stay untouched; the
			// proper name restores.
			Assert.Contains("必须是", Run(form, "tbLoadPath", Path.Combine(elsewhere, "Other.mdb")).Last());
			Assert.Contains("备份之后", Remarks());
			Assert.Contains("完毕", Run(form, "tbLoadPath", Path.Combine(elsewhere, "StockSellStorage.mdb")).Last());
			Assert.DoesNotContain("备份之后", Remarks());
			// The file dialogs must leave the current directory alone, since relative Data and
			// Config paths depend on it.
			Assert.Equal(dir, Directory.GetCurrentDirectory());
		}

		[Fact]
		public void LogQueryShowsTheEntriesAndClearEmptiesTheLog()
		{
			Log("进入进销存管理系统");
			frmLogQuery form = Modal.Open<frmLogQuery>(main, "menuItemSystemLog_Click");
			Assert.Empty(Modal.Click(form, "tbLogQuery", 0));
			DataView rows = (DataView)Modal.Field<DataGrid>(form, "dgLogQuery").DataSource;
			Assert.Equal("进入进销存管理系统", rows.Cast<DataRowView>().Single()["Remark"]);

			// Button 2 clears the log, and the DataView held earlier is emptied as well.
			Assert.DoesNotContain("失败", Modal.Click(form, "tbLogQuery", 2).Last());
			Assert.Empty(Remarks());
			Assert.Empty(rows);
		}

		// 5 March picked in a day-first culture (05/03/2026) still finds the entry of 5 March
		[Fact]
		public void LogQueryByDateFindsTheDayPickedInADayFirstCulture()
		{
			// Dated 10:00, so a query for that single day must include the time of day.
			Log("三月五日", new DateTime(2026, 3, 5, 10, 0, 0));
			frmLogQuery form = Modal.Open<frmLogQuery>(main, "menuItemSystemLog_Click");
			Modal.Field<CheckBox>(form, "chkDateIgnore").Checked = false;
			Modal.Field<DateTimePicker>(form, "dtpStartDate1").Value = new DateTime(2026, 3, 5);
			Modal.Field<DateTimePicker>(form, "dtpStartDate2").Value = new DateTime(2026, 3, 5);
			CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
			// Switched only around the query click and restored in finally, so the thread keeps
			// its culture afterwards.
			System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("en-GB");
			try { Assert.Empty(Modal.Click(form, "tbLogQuery", 0)); }
			finally { System.Threading.Thread.CurrentThread.CurrentCulture = culture; }
			DataView rows = (DataView)Modal.Field<DataGrid>(form, "dgLogQuery").DataSource;
			Assert.Equal("三月五日", rows.Cast<DataRowView>().Single()["Remark"]);
		}

		[Fact]
		public void AboutOpensAndItsOkButtonGivesBackTheMenu()
		{
			frmAbout form = Modal.Open<frmAbout>(main, "menuItemHelpAbout_Click");
			Assert.True(form.Visible);
			// The first top-level menu stays disabled while About is open; OK disposes the form
			// and enables it again.
			Assert.False(main.Menu.MenuItems[0].Enabled);
			Modal.Invoke(form, "btnOk_Click", form, EventArgs.Empty);
			Assert.True(form.IsDisposed);
			Assert.True(main.Menu.MenuItems[0].Enabled);
		}

		[Theory]
		[InlineData(true)]
		[InlineData(false)]
		public void ExitAsksOnceSavesTheChosenBackgroundAndLogsTheLeaving(bool byMenu)
		{
			// The handler stores a path relative to the current directory, as asserted below, so
			// the image must be in the test folder.
			Directory.CreateDirectory(Path.Combine(dir, "Images"));
			File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Images", "清风.太空(800_600).jpg"), Path.Combine(dir, "Images", "清风.太空(800_600).jpg"));
			Modal.Invoke(main, "menuItem9_Click", main, EventArgs.Empty);
			Assert.Equal("Images/清风.太空(800_600).jpg", assist.BackgroundImageUrl);

			// 退出系统, or closing the window; a second question gets 取消 (under Mono each further OK asks again)
			Action exit = () => Modal.Invoke(main, "menumenuItemInformationSetExit_Click", main, EventArgs.Empty);
			if (!byMenu) exit = main.Close;
			// Exactly one question may appear; afterwards the window is disposed, one leaving row
			// is logged and the background is saved to the employee row.
			List<string> texts = Answer(exit, DialogResult.OK, DialogResult.Cancel);
			Application.DoEvents(); // takes the quit message Application.Exit posts
			Assert.Equal(new[] { "你是否真的要退出本系统？" }, texts);
			Assert.True(main.IsDisposed);
			Assert.Equal(1, Remarks().Count(remark => remark.StartsWith("离开")));
			Assert.Equal(assist.BackgroundImageUrl, new Employees().GetEmployeeByIdPassword("0000", "0001", "123456").Tables[0].Rows[0]["EmployeeBackground"]);
		}
	}
}
