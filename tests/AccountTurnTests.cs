using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Bralatia.StockSellStorage.StockSellStorageBusiness;
using Bralatia.StockSellStorage.StockSellStorageClient;
using Xunit;

namespace StockSellStorageClient.Tests
{
	// Month-end (frmAccountMonthTurn), the history ledger (frmAccountItemAccountQueryHistory) and year-end
	// (frmAccountYearTurn), opened through frmMain's menu handlers and driven through their toolbar handlers.
	public class AccountTurnTests : IDisposable
	{
		readonly Assist assist = new Assist();
		readonly Accounts account = new Accounts();
		readonly frmMain main;

		public AccountTurnTests()
		{
			TestDatabase.Fresh();
			assist.EmployeeId = "0001";
			main = new frmMain(assist);
			main.Show();
		}

		// Opening debit 1000 on 现金 (as frmAccountInitial saves it), then an approved voucher on the 10th of
		// the month: debit 101 300, credit 501 300.
		void OpenMonthWithVoucher(DateTime month)
		{
			assist.CompanyAccountMonthDate = month;
			Assert.DoesNotContain("失败", new Companys().UpdateCompanyAccountMonthDate(month, "0000", "0001", DateTime.Now));
			DataSet accounts = account.GetAccounts("0000");
			DataRow cash = accounts.Tables[0].Select("AccountId = '101'")[0];
			cash["AccountBeginYearDebit"] = 1000;
			cash["AccountBeginDebit"] = 1000;
			Assert.DoesNotContain("失败", account.UpdateAccounts(accounts.GetChanges()));
			AccountItems item = new AccountItems();
			Assert.DoesNotContain("失败", item.InsertAccountItemByProc("00001", "0000", "P1", "101", 300, 0, true, month.AddDays(9), "0001", "0001", 0, "借", "销售", "0001", DateTime.Now));
			Assert.DoesNotContain("失败", item.InsertAccountItemByProc("00002", "0000", "P1", "501", 0, 300, true, month.AddDays(9), "0001", "0001", 0, "贷", "销售", "0001", DateTime.Now));
		}

		// Opens a form through frmMain's menu handler and clicks toolbar button 0 (转帐), answering every
		// MessageBox with Yes; returns the MessageBox texts.
		List<string> OpenAndTurn<T>(string menuHandler, string toolBar) where T : Form
		{
			return Modal.Click(Modal.Open<T>(main, menuHandler), toolBar, 0, DialogResult.Yes);
		}

		public void Dispose() { main.Dispose(); }

		DataRow Live(string id) { return account.GetAccountsBegin(id, "0000").Tables[0].Rows[0]; }

		[Fact]
		public void MonthEndSnapshotsTheMonthMovesItOnAndTheHistoryLedgerShowsIt()
		{
			DateTime month = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
			OpenMonthWithVoucher(month);

			List<string> texts = OpenAndTurn<frmAccountMonthTurn>("menuItemAccountManageCredenceMonthTurn_Click", "tbAccountMonthTurn");
			Assert.Equal(2, texts.Count);
			Assert.DoesNotContain("失败", texts[1]);

			// the month's snapshot: opening balance and the month's debit/credit
			DataRow snapshot = account.GetAccountsBeginHistory("101", month, "0000").Tables[0].Rows.Cast<DataRow>().Single();
			Assert.Equal(1000.0, snapshot["AccountBeginDebit"]);
			Assert.Equal(300.0, snapshot["AccountDebit"]);
			// next month opens with the closing balance and no movement
			Assert.Equal(1300.0, Live("101")["AccountBeginDebit"]);
			Assert.Equal(300.0, Live("501")["AccountBeginCredit"]);
			Assert.Equal(0.0, Live("101")["AccountDebit"]);
			Assert.Equal(month.AddMonths(1), assist.CompanyAccountMonthDate);
			// the session now books on the new month's first day at the time of day, not at 00:00
			Assert.Equal(month.AddMonths(1), assist.CompanyAccountMonthDateToday.Date);
			Assert.NotEqual(TimeSpan.Zero, assist.CompanyAccountMonthDateToday.TimeOfDay);
			Assert.Equal(month.AddMonths(1), new Companys().GetCompanys("0000").Tables[0].Rows[0]["CompanyAccountMonthDate"]);

			// the history ledger defaults to the closed month; choose 现金 in the chooser, then query
			frmAccountItemAccountQueryHistory ledger = Modal.Open<frmAccountItemAccountQueryHistory>(main, "menuItemAccountsCategoryHistory_Click");
			Modal.Choose(ledger, "btnAccountSearch_Click");
			Assert.Empty(Modal.Click(ledger, "tbAccountItemAccountQuery", 0));
			DataView rows = (DataView)Modal.Field<DataGrid>(ledger, "dgAccountItemAccountQuery").DataSource;
			Assert.Equal(new[] { "期初余额", "销售" }, TestData.Rows(rows, "Remark"));
			Assert.Equal(1300.0, rows[1]["AccountItemBalance"]);
		}

		[Fact]
		public void YearEndAfterClosedDecemberCopiesTheOpeningBalancesOfTheYear()
		{
			OpenMonthWithVoucher(new DateTime(DateTime.Today.Year - 1, 12, 1));
			OpenAndTurn<frmAccountMonthTurn>("menuItemAccountManageCredenceMonthTurn_Click", "tbAccountMonthTurn");

			List<string> texts = OpenAndTurn<frmAccountYearTurn>("menuItemAccountManageCredenceYearTurn_Click", "tbAccountYearTurn");
			Assert.DoesNotContain("失败", texts.Last());
			Assert.Equal(1300.0, Live("101")["AccountBeginYearDebit"]);
			Assert.Equal(300.0, Live("501")["AccountBeginYearCredit"]);
		}
	}
}
