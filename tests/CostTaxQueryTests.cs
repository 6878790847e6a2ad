/*
 * Checks two query forms against data written through the business classes. An expense inserted
 * the way the input form inserts one must reach the expense report, and the voucher summary must
 * total only approved entries, per account and with account names. Each test starts from a fresh
 * database and a new frmMain whose session has employee 0001 and the current month.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Bralatia.StockSellStorage.StockSellStorageBusiness;
using Bralatia.StockSellStorage.StockSellStorageClient;
using CrystalDecisions.CrystalReports.Engine;
using Xunit;

namespace StockSellStorageClient.Tests
{
	// 费用查询 (frmCostItemQuery) and 记帐凭证汇总查询 (frmAccountItemQueryTotal), opened through frmMain's menu
	// handlers and driven through their toolbar handlers.
	public class CostTaxQueryTests : IDisposable
	{
		readonly Assist assist = new Assist();
		readonly frmMain main;

		public CostTaxQueryTests()
		{
			TestDatabase.Fresh();
			assist.EmployeeId = "0001";
			assist.CompanyAccountMonthDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
			main = new frmMain(assist);
			main.Show();
		}

		public void Dispose()
		{
			main.Dispose();
		}

		[Fact]
		public void ExpenseSavedTodayIsFoundByTheExpenseQueryAndPrinted()
		{
			// an expense of 42.5 saved as frmCostItemInput saves one
			CostItems costItem = new CostItems();
			DataSet costItems = costItem.GetNewCostItem("0000");
			DataRow row = costItems.Tables["view_CostItems_CostModes"].NewRow();
			// The key is the company id followed by Assist.GetPrimaryKeyByDate, the same pattern
			// these tests use for every new key.
			row["CostItemId"] = "0000" + assist.GetPrimaryKeyByDate();
			row["CompanyId"] = "0000";
			row["CostModeId"] = "0001";
			row["CostItemSum"] = 42.5;
			row["Remark"] = "";
			row["Operator"] = "0001";
			row["OperationTime"] = DateTime.Now;
			costItems.Tables["view_CostItems_CostModes"].Rows.Add(row);
			Assert.DoesNotContain("失败", costItem.InsertCostItems(costItems, "view_CostItems_CostModes"));
			// Puts the detail report file in place so the query can open it and hand it to the
			// viewer.
			TestDatabase.AddReportFiles("crtCostItemQueryByDetail");

			// 明细, from today to today: the query opens the report with the expense
			frmCostItemQuery form = Modal.Open<frmCostItemQuery>(main, "menuItemCostQuery_Click");
			Modal.Field<CheckBox>(form, "chkDateIgnore").Checked = false;
			// Modal.Report clicks the query toolbar and returns the report document that was
			// built. The test checks its file, its header parameter and the single expense row
			// with sum 42.5.
			ReportDocument report = Modal.Report(form, "tbCostItemQuery");
			Assert.Equal("CrystalReport/crtCostItemQueryByDetail.rpt", report.FileName);
			Assert.Equal("示例科技有限公司费用明细列表", report.GetParameterValue("ReportHeader"));
			Assert.Equal(42.5, report.DataSource.Tables["view_CostItems_CostModes"].Rows.Cast<DataRow>().Single()["CostItemSum"]);
		}

		[Fact]
		public void VoucherSummaryTotalsTheMonthsApprovedEntriesPerAccountWithNames()
		{
			AccountItems item = new AccountItems();
			Assert.DoesNotContain("失败", item.InsertAccountItemByProc("00001", "0000", "P1", "101", 300, 0, true, DateTime.Today, "0001", "0001", 0, "借", "销售", "0001", DateTime.Now));
			Assert.DoesNotContain("失败", item.InsertAccountItemByProc("00002", "0000", "P1", "501", 0, 300, true, DateTime.Today, "0001", "0001", 0, "贷", "销售", "0001", DateTime.Now));
			// not approved: left out
			Assert.DoesNotContain("失败", item.InsertAccountItemByProc("00003", "0000", "P2", "101", 50, 0, false, DateTime.Today, "0001", "", 0, "借", "销售", "0001", DateTime.Now));

			frmAccountItemQueryTotal form = Modal.Open<frmAccountItemQueryTotal>(main, "menuItemAccountManageCredenceTotalQuery_Click");
			Assert.Empty(Modal.Click(form, "tbAccountItemQueryTotal", 0));
			DataTable totals = (DataTable)Modal.Field<DataGrid>(form, "dgAccountItemQueryTotal").DataSource;
			Assert.Equal(new[] { "101 现金 300 0", "501 商品销售收入 0 300" },
				TestData.Rows(totals, "AccountId", "AccountName", "AccountItemDebit", "AccountItemCredit"));
		}
	}
}
