/*
 * Each test opens a sales form through a frmMain menu handler and fills it through its chooser
 * handlers and grid cells. It then saves twice: first with the database refusing the order row,
 * then allowed. After that it checks the stored sale, the stock, the movement row and the voucher
 * lines, and reopens the sale through the query, report and Top10 forms. The constructor builds a
 * fresh database and one Assist that the shown frmMain shares with every form it opens. Every test
 * depends on that setup running first, and Dispose closes frmMain afterwards.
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
	// 销售处理: a retail sale and a sales order entered through their forms (pay mode, warehouse, customer and
	// product picked in the choosers, quantity typed into the grid, 保存), then found by the sales queries
	// and the Top10 lists, all opened through frmMain's menu handlers and driven through their own handlers.
	public class SalesJobTests : IDisposable
	{
		/// <summary>
		/// frmMain keeps this same instance, so a change made after construction reaches forms
		/// opened later: the sales-order test sets CompanyTaxPercent to 17, and its new form then
		/// shows 17 in txtTaxPercent.
		/// </summary>
		readonly Assist assist = new Assist();
		readonly frmMain main;

		public SalesJobTests()
		{
			// This must run before anything else, so that the product and report files added below
			// land in an empty database.
			TestDatabase.Fresh();
			assist.EmployeeId = "0001";
			// Accounting is switched on and dated today, and each successful save in these tests
			// is expected to produce voucher lines.
			assist.CompanyIsUseAccount = true;
			assist.CompanyAccountMonthDateToday = DateTime.Today;
			main = new frmMain(assist);
			// frmMain is shown before any of its menu handlers is invoked through Modal.Open.
			main.Show();

			// 商品甲: 10 in stock worth 100 (cost price 10), wholesale price 12, retail price 15
			TestData.AddProduct("P001", "商品甲", 10, 10.0, 12.0, 15.0);
			// The summary queries load these two Crystal report files, and the tests assert their
			// paths under CrystalReport/.
			TestDatabase.AddReportFiles("crtSellItemQueryByProductByGrocery", "crtSellItemQueryByCustomer");
		}

		public void Dispose()
		{
			main.Dispose();
		}

		/// <summary>
		/// Reads the DataView bound to the named grid and returns its only row. Single throws when
		/// the query found no row or more than one, so every call also asserts exactly one match.
		/// </summary>
		static DataRowView Row(Form form, string grid)
		{
			return ((DataView)Modal.Field<DataGrid>(form, grid).DataSource).Cast<DataRowView>().Single();
		}

		[Fact]
		public void RetailSaleIsSavedPaidAndShippedAndFoundByTheRetailQueries()
		{
			// 新增零售订单: 现金, 总仓库, 4 × 商品甲 at the retail price 15
			TestData.AddProduct("P002", "商品乙", 10, 10.0, 12.0, 15.0);
			// The form fills txtSellId when it opens, and the same id is later used to find the
			// saved sale and to check the queries.
			frmSellAddNewByGrocery form = Modal.Open<frmSellAddNewByGrocery>(main, "menuItemSellGroceryAddNew_Click");
			string sellId = Modal.Field<TextBox>(form, "txtSellId").Text;
			// Choose picks chooser row 0 by default and returns any MessageBox texts; row 0 gives
			// 现金 here and 总仓库 on the next line, as the stored sale shows.
			Assert.Empty(Modal.Choose(form, "btnPayModeName_Click"));
			Assert.Empty(Modal.Choose(form, "btnStoreHouseSearch_Click"));
			Assert.Empty(Modal.Choose(form, "btnAddNewSellItem_Click"));
			DataGrid dg = Modal.Field<DataGrid>(form, "dgSellItemAddNewByGrocery");
			// Column 3 is the quantity: 4 × retail price 15 gives the 60.00 checked next.
			dg[0, 3] = 4;
			Assert.Equal("60.00", Modal.Field<TextBox>(form, "txtSellSum").Text);
			// 2 × 商品乙 added and deleted again
			Assert.Empty(Modal.Choose(form, "btnAddNewSellItem_Click", 1));
			dg[1, 3] = 2;
			// 60 + 2 × 15 = 90.
			Assert.Equal("90.00", Modal.Field<TextBox>(form, "txtSellSum").Text);
			// Selecting row 1 makes the delete handler remove the 商品乙 line, so the sum drops back
			// to 90 − 30 = 60.
			dg.CurrentCell = new DataGridCell(1, 0);
			Modal.Invoke(form, "btnDeleteSellItem_Click", form, EventArgs.Empty);
			Assert.Equal("60.00", Modal.Field<TextBox>(form, "txtSellSum").Text);
			// 13% picked, then the rate chooser closed without a pick keeps it; 0% picked again
			Assert.Empty(Modal.Choose(form, "btnTaxPercentSearch_Click", 1));
			Modal.Run(() => Modal.Invoke(form, "btnTaxPercentSearch_Click", form, EventArgs.Empty));
			Assert.Equal("13", Modal.Field<TextBox>(form, "txtTaxPercent").Text);
			// Row 0 sets the rate back to 0, and the saved SellSum stays 60.
			Assert.Empty(Modal.Choose(form, "btnTaxPercentSearch_Click", 0));
			// the order row refused on the first 保存: nothing is posted
			TestDatabase.Refuse("INSERT", "StockSellStorage_Sells");
			// Toolbar button 1 is 保存; its single MessageBox text reports the refused insert.
			Assert.Contains("失败", Modal.Click(form, "tbSellAddNewByGrocery", 1).Single());
			Assert.Empty(TestData.Vouchers());
			TestDatabase.Allow("INSERT", "StockSellStorage_Sells");
			// The same form is saved again once the insert is allowed.
			Assert.DoesNotContain("失败", Modal.Click(form, "tbSellAddNewByGrocery", 1).Single());
			Assert.Equal("已保存", Modal.Field<Label>(form, "lblMark").Text);

			DataRow sale = TestData.Sale(sellId);
			// No customer was chosen, and the retail sale is stored under customer 0001.
			Assert.Equal("0001", sale["CustomerId"]);
			// A retail sale is stored as both paid and shipped in one save, with no confirmation
			// step.
			Assert.True(Convert.ToBoolean(sale["SellIsPayment"]));
			Assert.True(Convert.ToBoolean(sale["SellIsStoreHouse"]));
			Assert.Equal("现金", sale["PayModeName"]);
			Assert.Equal("总仓库", sale["StoreHouseName"]);
			Assert.Equal(60.0, Convert.ToDouble(sale["SellSum"]));
			// 4 of 10 leave at the cost price 10
			Assert.Equal(6, Convert.ToInt32(TestData.Product("P001")["ProductQuantity"]));
			Assert.Equal(60.0, Convert.ToDouble(TestData.Product("P001")["ProductSum"]));
			DataRow movement = TestData.ProductMovement("P001");
			Assert.Equal("0001 4 零售", movement["StoreHouseId"] + " " + movement["ProductQuantityOutput"] + " " + movement["Remark"]);
			// Each string is account, debit and credit. 60 is posted once as a debit and once as a
			// credit, and the cost 4 × 10 = 40 forms a second debit/credit pair.
			Assert.Equal(new[] { "101 60 0", "135 0 40", "501 0 60", "511 40 0" }, TestData.Vouchers());

			// 零售业务单据查询: the sale with its line
			frmSellAndSellItemQueryByGrocery browse = Modal.Open<frmSellAndSellItemQueryByGrocery>(main, "menuItemSellGroceryQuery_Click");
			// Toolbar button 0 searches; an empty list means no MessageBox appeared.
			Assert.Empty(Modal.Click(browse, "tbSellAndSellItemQueryByGrocery", 0));
			Assert.Equal(sellId, Modal.Field<TextBox>(browse, "txtSellIdSearch").Text);
			Assert.Equal(4, Convert.ToInt32(Row(browse, "dgSellAndSellItemQueryByGrocery")["SellItemQuantity"]));

			// 零售业务明细查询: the line
			frmSellItemQueryDetailByGrocery detail = Modal.Open<frmSellItemQueryDetailByGrocery>(main, "menuItemSellGroceryQueryDetail_Click");
			Assert.Empty(Modal.Click(detail, "tbSellItemQueryDetailByGrocery", 0));
			Assert.Equal(sellId, Row(detail, "dgSellItemQueryDetailByGrocery")["SellId"]);

			// 零售业务汇总查询 按商品: the report gets 4 of 商品甲 for 60
			frmSellItemQueryByGrocery total = Modal.Open<frmSellItemQueryByGrocery>(main, "menuItemSellGroceryQueryTotal_Click");
			// Modal.Report presses the toolbar button and returns the ReportDocument it built;
			// with no grouping picked, the by-product report file is used.
			ReportDocument report = Modal.Report(total, "tbSellItemQueryByGrocery");
			Assert.Equal("CrystalReport/crtSellItemQueryByProductByGrocery.rpt", report.FileName);
			DataRow line = report.DataSource.Tables["view_SellItems_Sells_Products_Customers"].Rows.Cast<DataRow>().Single();
			Assert.Equal("商品甲 4 60", line["ProductName"] + " " + line["SellItemQuantity"] + " " + line["SellItemSum"]);
		}

		[Fact]
		public void SalesOrderIsSavedWithVatAndFoundByTheSalesQueriesAndTop10()
		{
			// 客户乙 (the retail customer 0001 is not offered to sales orders)
			Customers customer = new Customers();
			// The customer is added by appending a row to the loaded DataSet, and GetChanges
			// passes only that new row to UpdateCustomers.
			DataSet customers = customer.GetCustomers("0000");
			DataRow c = customers.Tables["StockSellStorage_Customers"].NewRow();
			c["CustomerId"] = "0002";
			c["CompanyId"] = "0000";
			c["CustomerName"] = "客户乙";
			c["CustomerStatus"] = true;
			c["OperationTime"] = DateTime.Now;
			customers.Tables["StockSellStorage_Customers"].Rows.Add(c);
			Assert.DoesNotContain("失败", customer.UpdateCustomers(customers.GetChanges()));

			// 新增销售订单 at 17% VAT: 客户乙, 总仓库, 4 × 商品甲 for 117, shipped, not paid
			assist.CompanyTaxPercent = 17;
			frmSellAddNew form = Modal.Open<frmSellAddNew>(main, "menuItemSellNew_Click");
			string sellId = Modal.Field<TextBox>(form, "txtSellId").Text;
			// Chooser row 0 is 客户乙, because customer 0001 is left out of this chooser.
			Assert.Empty(Modal.Choose(form, "btnCustomerSearch_Click"));
			Assert.Empty(Modal.Choose(form, "btnStoreHouseSearch_Click"));
			Assert.Empty(Modal.Choose(form, "btnAddNewSellItem_Click"));
			DataGrid dg = Modal.Field<DataGrid>(form, "dgSellItemAddNew");
			dg[0, 3] = 4;
			// Column 6 is the line amount, typed as 117 including VAT instead of being derived
			// from a price.
			dg[0, 6] = 117;
			// Only the shipped box is ticked, so the order is saved shipped but unpaid.
			Modal.Field<CheckBox>(form, "chkIsStoreHouse").Checked = true;
			// the rate chooser closed without a pick keeps 17%
			Modal.Run(() => Modal.Invoke(form, "btnTaxPercentSearch_Click", form, EventArgs.Empty));
			Assert.Equal("17", Modal.Field<TextBox>(form, "txtTaxPercent").Text);
			// the order row refused on the first 保存: nothing is posted
			TestDatabase.Refuse("INSERT", "StockSellStorage_Sells");
			Assert.Contains("失败", Modal.Click(form, "tbSellAddNew", 1).Single());
			Assert.Empty(TestData.Vouchers());
			TestDatabase.Allow("INSERT", "StockSellStorage_Sells");
			Assert.DoesNotContain("失败", Modal.Click(form, "tbSellAddNew", 1).Single());
			Assert.Equal("已保存", Modal.Field<Label>(form, "lblMark").Text);

			DataRow sale = TestData.Sale(sellId);
			Assert.False(Convert.ToBoolean(sale["SellIsPayment"]));
			Assert.True(Convert.ToBoolean(sale["SellIsStoreHouse"]));
			Assert.Equal("客户乙", sale["CustomerName"]);
			Assert.Equal(117.0, Convert.ToDouble(sale["SellSum"]));
			Assert.Equal(6, Convert.ToInt32(TestData.Product("P001")["ProductQuantity"]));
			// receivable 117 = sales 100 + output VAT 17; cost 40
			Assert.Equal(new[] { "122 117 0", "135 0 40", "22101002 0 17", "501 0 100", "511 40 0" }, TestData.Vouchers());

			// 销售订单查询, unpaid only
			frmSellQuery query = Modal.Open<frmSellQuery>(main, "menuItemSellQuery_Click");
			// With 未收款 selected, the search returns only unpaid orders, and Row asserts that it
			// finds exactly this one.
			Modal.Field<ComboBox>(query, "cboIsPayment").SelectedItem = "未收款";
			Assert.Empty(Modal.Click(query, "tbSellQuery", 0));
			Assert.Equal(sellId, Row(query, "dgSellQuery")["SellId"]);

			// 销售单据查询: the order, its state and its line
			frmSellAndSellItemQuery browse = Modal.Open<frmSellAndSellItemQuery>(main, "menuItemSellItemQuery_Click");
			Assert.Empty(Modal.Click(browse, "tbSellAndSellItemQuery", 0));
			Assert.Equal(sellId, Modal.Field<TextBox>(browse, "txtSellIdSearch").Text);
			Assert.Equal("未收款 已出库", Modal.Field<Label>(browse, "lblIsPayment").Text + " " + Modal.Field<Label>(browse, "lblIsStoreHouse").Text);
			Assert.Equal(4, Convert.ToInt32(Row(browse, "dgSellAndSellItemQuery")["SellItemQuantity"]));

			// 销售明细查询
			frmSellItemQueryDetail detail = Modal.Open<frmSellItemQueryDetail>(main, "menuItemSellGetPayCheckQueryDetail_Click");
			Assert.Empty(Modal.Click(detail, "tbSellItemQueryDetail", 0));
			Assert.Equal(sellId, Row(detail, "dgSellItemQueryDetail")["SellId"]);

			// 销售汇总查询 按客户
			frmSellItemQuery total = Modal.Open<frmSellItemQuery>(main, "menuItemSellGetPayCheckQuery_Click");
			// Picking 按客户 switches the summary to the per-customer report file.
			Modal.Field<ComboBox>(total, "cboChooseType").SelectedItem = "按客户";
			ReportDocument report = Modal.Report(total, "tbSellItemQuery");
			Assert.Equal("CrystalReport/crtSellItemQueryByCustomer.rpt", report.FileName);
			DataRow line = report.DataSource.Tables["view_SellItems_Sells_Products_Customers"].Rows.Cast<DataRow>().Single();
			Assert.Equal("客户乙 商品甲 4 117", line["CustomerName"] + " " + line["ProductName"] + " " + line["SellItemQuantity"] + " " + line["SellItemSum"]);

			// 商品销售排行榜 and 客户销售排行榜
			frmSellProductTop10 productTop10 = Modal.Open<frmSellProductTop10>(main, "menuItemSellProductTop10_Click");
			// Only one product and one customer have sales, so each Top10 grid holds exactly one
			// row for Row to return.
			Assert.Empty(Modal.Click(productTop10, "tbSellProductTop10", 0));
			DataRowView top = Row(productTop10, "dgSellProductTop10");
			Assert.Equal("商品甲 4 117", top["ProductName"] + " " + top["SellItemQuantity"] + " " + top["SellItemSum"]);
			frmSellCustomerTop10 customerTop10 = Modal.Open<frmSellCustomerTop10>(main, "menuItemSellCustomerTop10_Click");
			Assert.Empty(Modal.Click(customerTop10, "tbSellCustomerTop10", 0));
			top = Row(customerTop10, "dgSellCustomerTop10");
			Assert.Equal("客户乙 4 117", top["CustomerName"] + " " + top["SellQuantity"] + " " + top["SellSum"]);
		}
	}
}
