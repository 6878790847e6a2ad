/*
 * Drives the client's start-up path against a fresh database by calling the forms' own private
 * handlers. It covers the login form, the booking-date form that login opens, the initial
 * accounting month form, the main window's power-dependent menu and a sweep of every main menu
 * item. All tests use company 0000, employee 0001 and password 123456. LoggedIn() is the shared
 * setup that the frmMain tests build from.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Bralatia.StockSellStorage.StockSellStorageBusiness;
using Bralatia.StockSellStorage.StockSellStorageClient;
using Mono.Data.Sqlite;
using Xunit;

namespace StockSellStorageClient.Tests
{
	public class StartTests
	{
		/// <summary>
		/// First day of the current month; the fresh database's accounting month should equal it,
		/// and the booking-date test picks its dates relative to it.
		/// </summary>
		static readonly DateTime ThisMonth = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);

		// Logs in through frmLogin's own OK handler; returns the messages shown.
		static List<string> Login(frmLogin form, string password)
		{
			Modal.Field<TextBox>(form, "txtCompanyId").Text = "0000";
			Modal.Field<TextBox>(form, "txtEmployeeId").Text = "0001";
			Modal.Field<TextBox>(form, "txtEmployeePassword").Text = password;
			// Calls the private btnOk_Click by name, so the OK button's code runs; a successful
			// login yields an empty list.
			return Modal.Run(delegate { Modal.Invoke(form, "btnOk_Click", form, EventArgs.Empty); });
		}

		static Assist LoggedIn()
		{
			using (frmLogin form = new frmLogin())
			{
				form.Show();
				Assert.Empty(Login(form, "123456"));
				// A successful login opens frmAccountMonthDateInitial, which is disposed here so
				// it does not linger; ToList copies OpenForms first because disposing changes it.
				foreach (Form open in Application.OpenForms.OfType<frmAccountMonthDateInitial>().ToList()) open.Dispose();
				// The returned Assist is still used after the using block disposes the form.
				return Modal.Field<Assist>(form, "assist");
			}
		}

		[Fact]
		public void LoginRefusesAWrongPasswordAndFillsAssistFromTheRows()
		{
			TestDatabase.Fresh();
			using (frmLogin form = new frmLogin())
			{
				form.Show();
				// A wrong password gives exactly one message and leaves the login form visible for
				// another try.
				Assert.Contains("密码错误", Login(form, "654321").Single());
				Assert.True(form.Visible);
				Assert.Empty(Login(form, "123456"));
				Assert.False(form.Visible);
				Assist assist = Modal.Field<Assist>(form, "assist");
				Assert.Equal("张三", assist.EmployeeName);
				Assert.All(assist.Powers, Assert.True);
				Assert.Equal(ThisMonth, assist.CompanyAccountMonthDate);
				Assert.True(assist.CompanyIsUseAccount);
				Assert.Equal("示例科技有限公司", assist.CompanyReportHeader);
				frmAccountMonthDateInitial next = Application.OpenForms.OfType<frmAccountMonthDateInitial>().Single();
				next.Dispose();
			}
		}

		[Fact]
		public void BookingDateOutsideTheAccountingMonthIsRefusedAndInsideOpensTheMainWindow()
		{
			TestDatabase.Fresh();
			Assist assist = new Assist();
			assist.CompanyId = "0000";
			assist.EmployeeId = "0001";
			assist.CompanyAccountMonthDate = ThisMonth;
			using (frmAccountMonthDateInitial form = new frmAccountMonthDateInitial(assist))
			{
				form.Show();
				DateTimePicker date = Modal.Field<DateTimePicker>(form, "dtpAccountMonthDate");
				// A date in next month is past the accounting month: one refusal message and no
				// main window.
				date.Value = ThisMonth.AddMonths(1);
				Assert.Contains("记帐日期不能晚于", Modal.Run(delegate { Modal.Invoke(form, "btnOk_Click", form, EventArgs.Empty); }).Single());
				Assert.Empty(Application.OpenForms.OfType<frmMain>());

				// A date inside the month is accepted: the main window opens, the date becomes
				// CompanyAccountMonthDateToday and an entry log row is written.
				date.Value = ThisMonth.AddDays(1);
				Assert.Empty(Modal.Run(delegate { Modal.Invoke(form, "btnOk_Click", form, EventArgs.Empty); }));
				frmMain main = Application.OpenForms.OfType<frmMain>().Single();
				main.Dispose();
				Assert.Equal(ThisMonth.AddDays(1), assist.CompanyAccountMonthDateToday);
				DataTable logs = new Logs().GetLogs(ThisMonth, ThisMonth.AddMonths(1), true, "0000").Tables[0];
				Assert.Contains(logs.Rows.Cast<DataRow>(), row => row["Remark"].ToString().StartsWith("进入"));
			}
		}

		[Fact]
		public void InitialAccountingMonthTakesOnlyADateInsideTheChosenMonth()
		{
			TestDatabase.Fresh();
			Assist assist = LoggedIn();
			using (frmMain main = new frmMain(assist))
			{
				main.Show();
				frmAccountMonthInitial form = new frmAccountMonthInitial(main, assist);
				form.Show();
				Modal.Field<ComboBox>(form, "cboAccountYear").Text = "2025";
				Modal.Field<ComboBox>(form, "cboAccountMonth").Text = "03";
				DateTimePicker date = Modal.Field<DateTimePicker>(form, "dtpAccountMonthDate");
				date.Value = new DateTime(2025, 4, 2);
				// With month 2025/03, the date 2 April is refused by toolbar button 0, and the
				// Assist keeps its old month.
				Assert.Contains("不能晚于", Modal.Click(form, "tbAccountMonthInitial", 0).Single());
				Assert.Equal(ThisMonth, assist.CompanyAccountMonthDate);

				date.Value = new DateTime(2025, 3, 15);
				Modal.Click(form, "tbAccountMonthInitial", 0);
				// Picking 15 March stores 1 March, the chosen month's first day, in both the
				// Assist and the company row.
				Assert.Equal(new DateTime(2025, 3, 1), assist.CompanyAccountMonthDate);
				Assert.Equal(new DateTime(2025, 3, 1), new Companys().GetCompanys("0000").Tables[0].Rows[0]["CompanyAccountMonthDate"]);
				form.Dispose();
			}
		}

		[Fact]
		public void MainWindowDisablesTheMenuItemOfAMissingPower()
		{
			string dir = TestDatabase.Fresh();
			using (SqliteConnection connection = new SqliteConnection("Data Source=" + Path.Combine(dir, "Data", "StockSellStorage.mdb")))
			{
				connection.Open();
				// Takes the EmployeeInput power from every role before login, so the Assist loaded
				// at login lacks it.
				new SqliteCommand("UPDATE StockSellStorage_Roles SET EmployeeInput = 0", connection).ExecuteNonQuery();
			}
			using (frmMain main = new frmMain(LoggedIn()))
			{
				main.Show();
				Assert.False(Modal.Field<MenuItem>(main, "menuItemInformationSetEmployeeInput").Enabled);
				Assert.True(Modal.Field<MenuItem>(main, "menuItemInformationSetEmployeeQuery").Enabled);
			}
		}

		[Fact]
		public void EveryMenuItemOpensItsScreen()
		{
			TestDatabase.Fresh();
			string[] outside = { "menuItemSystemTools", "menuItemHelpTVOupdate", "menuItemHelpContactUs", "menuItemHelpRegister", "menuItemHelp", "menumenuItemInformationSetExit" };
			using (frmMain main = new frmMain(LoggedIn()))
			{
				main.Show();
				Application.DoEvents();
				List<string> failed = new List<string>();
				// Walks every private MenuItem field of frmMain by reflection, so new items are
				// swept without a list to maintain.
				foreach (FieldInfo field in typeof(frmMain).GetFields(BindingFlags.NonPublic | BindingFlags.Instance).Where(f => f.FieldType == typeof(MenuItem)))
				{
					MenuItem item = (MenuItem)field.GetValue(main);
					// Only leaves of the main menu are clicked: parents, separators, hidden items
					// and context-menu items are skipped.
					if (item.MenuItems.Count > 0 || item.Text == "-" || !item.Visible || item.GetContextMenu() != null) continue;
					if (outside.Any(name => field.Name == name || field.Name.StartsWith("menuItemSystemTools"))) continue;
					List<Form> before = Application.OpenForms.Cast<Form>().ToList();
					List<Form> dialogs = new List<Form>();
					List<string> texts = new List<string>();
					// Modal dialogs are answered OK and collected through dialogs.Add; an
					// exception is recorded, not thrown, so the final report lists every bad item.
					try { texts = Modal.Run(delegate { item.PerformClick(); Application.DoEvents(); }, DialogResult.OK, dialogs.Add); }
					catch (Exception e) { failed.Add(field.Name + ": " + e.GetBaseException().Message); }
					List<Form> opened = Application.OpenForms.Cast<Form>().Except(before).Concat(dialogs).ToList();
					// An item fails when nothing new opened or a message contains 错误.
					if (opened.Count == 0 || texts.Any(text => text.Contains("错误"))) failed.Add(field.Name + " " + string.Join(" ", texts));
					Modal.Run(delegate { foreach (Form form in opened) { form.Close(); form.Dispose(); } }, DialogResult.No);
					// An open screen disables the top menu (the About test shows this), so it is
					// enabled again before the next item.
					ClientAssist.EnableMenu(main);
				}
				Assert.True(failed.Count == 0, string.Join("\n", failed));
			}
		}
	}
}
