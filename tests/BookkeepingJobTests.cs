/*
 * Drives frmMain's bookkeeping screens as a user would. Each test opens a screen through a menu
 * handler, fills it through its choosers and grid cells, presses toolbar buttons, and checks the
 * message texts, the stored rows and the voucher lines. xUnit builds a new instance for every
 * test, so the constructor's fresh database, Assist and shown frmMain belong to one test only, and
 * Dispose releases them. The entry tests first refuse a save with TestDatabase.Refuse and then
 * allow it, so each one shows that a failed save posts nothing and the retry posts once.
 */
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
	// 费用录入, 税金录入, 记帐凭证录入/审核/查询 and the financial reports (current month and, after a month-end,
	// the closed month), opened through frmMain's menu handlers and driven through their own handlers.
	public class BookkeepingJobTests : IDisposable
	{
		/// <summary>
		/// Shared with frmMain, and also used by PostWithdrawal to build date-based voucher keys.
		/// </summary>
		readonly Assist assist = new Assist();
		/// <summary>
		/// Writes voucher lines directly, without the entry screen, so the query and report tests
		/// start from known lines.
		/// </summary>
		readonly AccountItems accountItem = new AccountItems();
		readonly frmMain main;

		public BookkeepingJobTests()
		{
			// Runs first, so no row from an earlier test reaches the forms built below.
			TestDatabase.Fresh();
			assist.EmployeeId = "0001";
			// The account month starts on the first of the current month and today is the
			// operating date, so vouchers dated DateTime.Now fall in the open month that the "Now"
			// reports read.
			assist.CompanyAccountMonthDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
			assist.CompanyAccountMonthDateToday = DateTime.Today;
			main = new frmMain(assist);
			// Shown before any menu handler runs, since the screens open as its MDI children; the
			// ledger test finds its form in main.MdiChildren.
			main.Show();
		}

		public void Dispose() { main.Dispose(); }

		// "account debit credit remark approved" of every voucher line
		static string[] Vouchers()
		{
			// An empty result means no voucher line exists at all, which EnterAndSave asserts
			// after the refused save.
			return TestData.Vouchers("Remark", "AccountItemIsCheck");
		}

		// Adds a detail line through the chooser, types its amount (grid column 3) and picks the pay mode row;
		// then saves (toolbar 1) and returns the MessageBox texts. The first 保存 is refused by the database
		// (table, the lines' table): it must post no voucher.
		List<string> EnterAndSave(Form form, string name, string addHandler, double sum, int payMode, string costType, string table)
		{
			// The name argument selects the controls, so "CostItemInput" gives grid
			// dgCostItemInput and toolbar tbCostItemInput; an empty result means the chooser
			// returned its row 0 without a message box.
			Assert.Empty(Modal.Choose(form, addHandler, 0));
			Modal.Field<DataGrid>(form, "dg" + name)[0, 3] = sum;
			// payMode is the chooser row, and it decides the credited account: in the tests below,
			// row 0 gives 101 用现金支付 and row 1 gives 102 用银行存款支付.
			Assert.Empty(Modal.Choose(form, "btnPayModeSearch_Click", payMode));
			Modal.Field<ComboBox>(form, "cboCostType").SelectedItem = costType;
			// The refused save must give exactly one message containing 失败 and leave the voucher
			// table empty, so a failed item insert posts no half entry.
			TestDatabase.Refuse("INSERT", table);
			Assert.Contains("失败", Modal.Click(form, "tb" + name, 1).Single());
			Assert.Empty(Vouchers());
			TestDatabase.Allow("INSERT", table);
			// The second 保存 runs with the same screen contents; callers check that its single
			// message has no 失败.
			return Modal.Click(form, "tb" + name, 1);
		}

		[Fact]
		public void ExpenseEntrySavesTheExpenseAndPostsItToTheChosenAccounts()
		{
			// This 办公费 mode must be row 0 of the btnAddCostModeDetail_Click chooser, because the
			// stored cost row is later compared with it.
			DataSet modes = new CostModes().GetCostModes("0000");
			modes.Tables[0].Rows.Add("0001", "0000", "办公费", "", "0001", DateTime.Now);
			Assert.DoesNotContain("失败", new CostModes().UpdateCostModes(modes));

			// Enters 42.5 paid in cash (pay mode row 0) as 管理费用: expense account 551 is debited
			// and cash 101 credited with the same 42.5, and both lines are already approved.
			List<string> texts = EnterAndSave(Modal.Open<Form>(main, "menuItemCostInput_Click"), "CostItemInput", "btnAddCostModeDetail_Click", 42.5, 0, "管理费用", "StockSellStorage_CostItems");
			Assert.DoesNotContain("失败", texts.Single());
			DataRow cost = new CostItems().GetCostItems(DateTime.Now, DateTime.Now, true, "0000", "明细").Tables[0].Rows.Cast<DataRow>().Single();
			Assert.Equal("办公费", cost["CostModeName"]);
			Assert.Equal(42.5, cost["CostItemSum"]);
			Assert.Equal(new[] { "101 0 42.5 用现金支付 True", "551 42.5 0 管理费用 True" }, Vouchers());
		}

		[Fact]
		public void TaxEntrySavesTheTaxAndPostsItToTheChosenAccounts()
		{
			// No tax mode is added, so chooser row 0 is the seed's 增值税; pay mode row 1 credits
			// bank 102 with 170, and 22101003, the account of the chosen cost type, is debited.
			List<string> texts = EnterAndSave(Modal.Open<Form>(main, "menuItemTaxInput_Click"), "TaxItemInput", "btnAddTaxModeDetail_Click", 170, 1, "应交税金-应交增值税-已交税金", "StockSellStorage_TaxItems");
			Assert.DoesNotContain("失败", texts.Single());
			DataRow tax = new TaxItems().GetTaxItems(DateTime.Now, DateTime.Now, true, "0000", "明细").Tables[0].Rows.Cast<DataRow>().Single();
			Assert.Equal("增值税", tax["TaxModeName"]);
			Assert.Equal(170.0, tax["TaxItemSum"]);
			Assert.Equal(new[] { "102 0 170 用银行存款支付 True", "22101003 170 0 应交税金-应交增值税-已交税金 True" }, Vouchers());
		}

		[Fact]
		public void VoucherEnteredWithChosenAccountsAndSummaryWaitsForApprovalUntilApproved()
		{
			// Added so that row 0 of the btnAddAccountItemRemark_Click chooser is 提取现金.
			DataSet summarys = new AccountSummarys().GetAccountSummarys("0000");
			summarys.Tables[0].Rows.Add("0001", "0000", "提取现金", "0001", DateTime.Now);
			Assert.DoesNotContain("失败", new AccountSummarys().UpdateAccountSummarys(summarys));

			// 101 现金 (chooser row 0) debit 300 with the summary, 102 银行存款 (row 1) credit 300
			Form entry = Modal.Open<Form>(main, "menuItemAccountManageCredenceInput_Click");
			DataGrid dg = Modal.Field<DataGrid>(entry, "dgAccountItemAddNew");
			Assert.Empty(Modal.Choose(entry, "btnAddNewAccountItem_Click", 0));
			Assert.Empty(Modal.Choose(entry, "btnAddAccountItemRemark_Click", 0));
			// Column 4 takes the debit and column 5 the credit, so rows 0 and 1 balance at 300.
			dg[0, 4] = 300.0;
			Assert.Empty(Modal.Choose(entry, "btnAddNewAccountItem_Click", 1));
			dg[1, 5] = 300.0;
			// the 102 line refused on the first 保存; the second stores it, and the 101 line only once
			TestDatabase.Refuse("INSERT", "StockSellStorage_AccountItems", "NEW.AccountId = '102'");
			Assert.Contains("失败", Modal.Click(entry, "tbAccountItemAddNew", 1).Single());
			TestDatabase.Allow("INSERT", "StockSellStorage_AccountItems");
			Assert.DoesNotContain("失败", Modal.Click(entry, "tbAccountItemAddNew", 1).Single());
			// The 102 line has an empty summary (hence the two spaces) because only row 0 got one,
			// and neither line is approved yet.
			Assert.Equal(new[] { "101 300 0 提取现金 False", "102 0 300  False" }, Vouchers());
			// Kept to check that the approval screen opens on the same voucher.
			string voucherId = Modal.Field<TextBox>(entry, "txtStockSellId").Text;
			Modal.Click(entry, "tbAccountItemAddNew", 4);

			// the approval screen shows the voucher; 确认 approves both lines
			Form check = Modal.Open<Form>(main, "menuItemAccountManageCredenceCheck_Click");
			Assert.Equal(voucherId, Modal.Field<TextBox>(check, "txtStockSellId").Text);
			Assert.Equal("300.00", Modal.Field<TextBox>(check, "txtDebit").Text);
			// Toolbar 4 on the approval screen asks for confirmation first, so texts[0] is the
			// question and texts[1] the result.
			List<string> texts = Modal.Click(check, "tbAccountItemCheckUpdate", 4);
			Assert.Equal("你真的要审核这张凭证吗？", texts[0]);
			Assert.DoesNotContain("失败", texts[1]);
			Assert.Equal(new[] { "101 300 0 提取现金 True", "102 0 300  True" }, Vouchers());
			Assert.Equal("已审核", Modal.Field<Label>(check, "lblMark").Text);
		}

		[Fact]
		public void VoucherWhoseCentsBalanceIsSaved()
		{
			// debit 0.1 + 0.2 against credit 0.3
			Form entry = Modal.Open<Form>(main, "menuItemAccountManageCredenceInput_Click");
			DataGrid dg = Modal.Field<DataGrid>(entry, "dgAccountItemAddNew");
			// Each add appends one line, taken from chooser rows 0, 1 and 2 in turn.
			for (int row = 0; row < 3; row++)
				Assert.Empty(Modal.Choose(entry, "btnAddNewAccountItem_Click", row));
			dg[0, 4] = 0.1;
			dg[1, 4] = 0.2;
			dg[2, 5] = 0.3;
			// The save is expected to succeed even though 0.1 + 0.2 in doubles is
			// 0.30000000000000004, not 0.3; the debit and credit differ only far below a cent.
			Assert.DoesNotContain("失败", Modal.Click(entry, "tbAccountItemAddNew", 1).Single());
			Assert.Equal(3, Vouchers().Length);
		}

		// An approved voucher dated now: debit 101 300 提取现金, credit 102 300; and an unapproved 101 debit 50.
		void PostWithdrawal()
		{
			// The first two lines share one voucher id and are approved. The third uses "1" + id,
			// so it forms a separate unapproved voucher of 50, which the approved-only queries and
			// reports leave out.
			string id = "0000" + assist.GetPrimaryKeyByDate();
			Assert.DoesNotContain("失败", accountItem.InsertAccountItemByProc(id + "1", "0000", id, "101", 300, 0, true, DateTime.Now, "0001", "0001", 0, "借", "提取现金", "0001", DateTime.Now));
			Assert.DoesNotContain("失败", accountItem.InsertAccountItemByProc(id + "2", "0000", id, "102", 0, 300, true, DateTime.Now, "0001", "0001", 0, "贷", "提取现金", "0001", DateTime.Now));
			Assert.DoesNotContain("失败", accountItem.InsertAccountItemByProc(id + "3", "0000", "1" + id, "101", 50, 0, false, DateTime.Now, "0001", "", 0, "借", "未审", "0001", DateTime.Now));
		}

		[Fact]
		public void VoucherQueryForApprovedVouchersShowsTheApprovedOneWithItsLines()
		{
			PostWithdrawal();
			Form form = Modal.Open<Form>(main, "menuItemAccountManageCredenceDetailQuery_Click");
			// Restricts the query to approved vouchers, so the unapproved 50 voucher is not shown.
			Modal.Field<ComboBox>(form, "cboIsCheck").SelectedItem = "已审核";
			Assert.Empty(Modal.Click(form, "tbAccountItemQuery", 0));
			Assert.Equal("已审核", Modal.Field<Label>(form, "lblMark").Text);
			Assert.Equal("300.00", Modal.Field<TextBox>(form, "txtCredit").Text);
			DataView lines = (DataView)Modal.Field<DataGrid>(form, "dgAccountItemQuery").DataSource;
			// Sorted so that the assertion does not depend on the grid's row order.
			Assert.Equal(new[] { "101 300", "102 0" }, TestData.Rows(lines, "AccountId", "AccountItemDebit").OrderBy(s => s));
		}

		// Opens a report through frmMain's menu, picks chooser row 0 if it has an account chooser, searches
		// (toolbar 0), closes it (toolbar 7) and returns what its grid showed.
		DataView Report(string menuHandler, string name, bool chooseAccount)
		{
			// The name argument picks the controls, so "AccountItemCashQuery" gives toolbar
			// tbAccountItemCashQuery and grid dgAccountItemCashQuery.
			Form form = Modal.Open<Form>(main, menuHandler);
			if (chooseAccount) Assert.Empty(Modal.Choose(form, "btnAccountSearch_Click", 0));
			Assert.Empty(Modal.Click(form, "tb" + name, 0));
			// The DataView is taken before toolbar 7 closes the form, and callers still read it
			// afterwards.
			DataView rows = (DataView)Modal.Field<DataGrid>(form, "dg" + name).DataSource;
			Modal.Click(form, "tb" + name, 7);
			return rows;
		}

		static string[] Journal(DataView rows)
		{
			// Mark and balance are joined with no space, so a debit balance of 300 reads "借300"
			// and a zero balance reads "平0".
			return rows.Cast<DataRowView>().Select(r => r["Remark"] + " " + r["AccountItemDebit"] + " " + r["AccountItemCredit"]
				+ " " + r["AccountItemMark"] + r["AccountItemBalance"]).ToArray();
		}

		static string[] Moved(DataView rows)
		{
			// Drops every account whose debit and credit add up to 0, leaving only the accounts
			// the vouchers moved.
			return rows.Cast<DataRowView>().Where(r => Convert.ToDouble(r["AccountDebit"]) + Convert.ToDouble(r["AccountCredit"]) != 0)
				.Select(r => r["AccountId"] + " " + r["AccountDebit"] + " " + r["AccountCredit"]).ToArray();
		}

		/// <summary>
		/// The opening-balance line, then the approved 300 withdrawal; the unapproved 50 debit to
		/// 101 does not appear.
		/// </summary>
		static readonly string[] CashLines = { "期初余额 0 0 平0", "提取现金 300 0 借300" };

		// when = "Now" (current month) or "History" (the month before the current one)
		void AssertReportsShowTheWithdrawal(string when)
		{
			// The when argument completes the handler name, so "Now" gives
			// menuItemAccountsCashNow_Click.
			Assert.Equal(CashLines, Journal(Report("menuItemAccountsCash" + when + "_Click", "AccountItemCashQuery", false)));
			// the bank chooser lists 102 and its sub-accounts only
			Assert.Equal(new[] { "期初余额 0 0 平0", "提取现金 0 300 贷300" }, Journal(Report("menuItemAccountsBank" + when + "_Click", "AccountItemSavingQuery", true)));
			Assert.Equal(new[] { "101 300 0", "102 0 300" }, Moved(Report("menuItemAccountsList" + when + "_Click", "AccountGatherQuery", false)));
			Assert.Equal(new[] { "101 300 0", "102 0 300" }, Moved(Report("menuItemAccountsCount" + when + "_Click", "AccountTotalQuery", false)));
		}

		[Fact]
		public void ReportsOfTheMonthShowTheApprovedVoucherOnly()
		{
			PostWithdrawal();
			AssertReportsShowTheWithdrawal("Now");
			// With chooser row 0 (account 101), the category journal matches the cash journal.
			Assert.Equal(CashLines, Journal(Report("menuItemAccountsCategoryNow_Click", "AccountItemAccountQuery", true)));
		}

		// 财务报表 › 总分类帐 › 总帐: the company's accounts with their debit and credit totals, paged and printed.
		[Fact]
		public void LedgerOpensFromItsMenuItemAndListsPagesAndPrintsTheAccounts()
		{
			// Sets the totals on the account rows directly, so the ledger shows a 300 debit on 101
			// and a 120 credit on 102 without any voucher.
			DataSet accounts = new Accounts().GetAccounts("0000");
			accounts.Tables[0].Select("AccountId = '101'")[0]["AccountDebit"] = 300.0;
			accounts.Tables[0].Select("AccountId = '102'")[0]["AccountCredit"] = 120.0;
			Assert.DoesNotContain("失败", new Accounts().UpdateAccounts(accounts));
			TestDatabase.AddReportFiles("crtAccountQuery");

			// Clicks the menu by position along the path named above instead of calling the
			// handler; DoEvents lets the child form open before it is looked up.
			main.Menu.MenuItems[6].MenuItems[4].MenuItems[2].PerformClick();
			Application.DoEvents();
			Form form = main.MdiChildren.OfType<frmAccountQuery>().Single();
			Assert.Empty(Modal.Click(form, "tbAccountQuery", 0));
			DataView rows = (DataView)Modal.Field<DataGrid>(form, "dgAccountQuery").DataSource;
			Assert.Equal(new[] { "101 现金 资产 300 0", "102 银行存款 资产 0 120" },
				TestData.Rows(rows, "AccountId", "AccountName", "AccountTypeName", "AccountDebit", "AccountCredit").Take(2));
			Assert.Equal("300.00", Modal.Field<TextBox>(form, "txtDebit").Text);
			Assert.Equal("120.00", Modal.Field<TextBox>(form, "txtCredit").Text);
			// Toolbar 5 moves to the last account, so the navigation text reads "第n/n个科目" with n
			// the row count.
			Modal.Click(form, "tbAccountQuery", 5);
			Assert.Equal("第" + rows.Count + "/" + rows.Count + "个科目", Modal.Field<TextBox>(form, "txtNavigation").Text);
			// The printed report's data holds every row the grid showed.
			Assert.Equal(rows.Count, Modal.Report(form, "tbAccountQuery", 6).DataSource.Tables[0].Rows.Count);
		}

		[Fact]
		public void HistoryReportsShowTheClosedMonthsApprovedVoucher()
		{
			PostWithdrawal();
			Form turn = Modal.Open<Form>(main, "menuItemAccountManageCredenceMonthTurn_Click");
			// The month-end turn is answered Yes at its confirmation, and its last message is the
			// result.
			Assert.DoesNotContain("失败", Modal.Click(turn, "tbAccountMonthTurn", 0, DialogResult.Yes).Last());
			Modal.Click(turn, "tbAccountMonthTurn", 1);
			// After the turn, the History reports must show the same lines for the closed month as
			// the Now reports did.
			AssertReportsShowTheWithdrawal("History");
		}
	}
}
