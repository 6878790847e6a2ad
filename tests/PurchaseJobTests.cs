/*
 * Runs the purchase screens against a fresh database in which provider G001 and product P001 are
 * already saved. Each test opens a screen through frmMain's menu handler, drives its toolbar,
 * choosers and grid, then reads the stored order, stock, movement and voucher lines back through
 * the business classes. AddOrder writes the orders that the payment, goods-in, query and Top10
 * tests need straight through Stocks and StockItems, unpaid and not received, so those screens
 * have something to find. Where a save is first refused with TestDatabase.Refuse, the test checks
 * that nothing was posted before it allows the save and repeats it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Bralatia.StockSellStorage.StockSellStorageBusiness;
using Bralatia.StockSellStorage.StockSellStorageClient;
using CrystalDecisions.CrystalReports.Engine;
using Xunit;

namespace StockSellStorageClient.Tests
{
	// 进货处理: new order (frmStockAddNew), payment and goods-in confirmation, the purchase queries and the
	// two Top10 lists, each opened through frmMain's menu handler and driven through its own handlers.
	public class PurchaseJobTests : IDisposable
	{
		/// <summary>
		/// Shared with frmMain; AddOrder also takes its date-based keys from it.
		/// </summary>
		readonly Assist assist = new Assist();
		readonly frmMain main;

		public PurchaseJobTests()
		{
			TestDatabase.Fresh();
			assist.EmployeeId = "0001";
			// The voucher assertions below rest on account use being on and on this 17% rate,
			// which txtTaxPercent also shows.
			assist.CompanyIsUseAccount = true;
			assist.CompanyTaxPercent = 17;
			assist.CompanyAccountMonthDateToday = DateTime.Today;
			main = new frmMain(assist);
			main.Show();
			// Saved after frmMain is shown and before any screen opens, so every chooser and query
			// has G001 and P001.
			AddProvider("G001", "供货商甲");
			TestData.AddProduct("P001", "商品甲");
		}

		public void Dispose()
		{
			main.Dispose();
		}

		// as frmProviderInput saves a new row
		static void AddProvider(string id, string name)
		{
			Providers provider = new Providers();
			// Loading the company's table gives the new row its schema; GetChanges then sends only
			// that added row.
			DataSet providers = provider.GetProviders("0000");
			DataRow row = providers.Tables["StockSellStorage_Providers"].NewRow();
			row["ProviderId"] = id;
			row["CompanyId"] = "0000";
			row["ProviderName"] = name;
			row["ProviderStatus"] = true;
			row["ProviderStartDate"] = DateTime.Today;
			row["ProviderEndDate"] = DateTime.Today.AddYears(1);
			row["Operator"] = "0001";
			row["OperationTime"] = DateTime.Now;
			providers.Tables["StockSellStorage_Providers"].Rows.Add(row);
			Assert.DoesNotContain("失败", provider.UpdateProviders(providers.GetChanges()));
		}

		// An order neither paid nor received, saved as frmStockAddNew saves one; returns its id.
		string AddOrder(string providerId, string productId, int quantity, double sum)
		{
			Stocks stock = new Stocks();
			// The new-order tables come back empty but typed, ready for one line and one head row.
			DataSet stocks = stock.GetNewStock("0000");
			string stockId = "0000" + assist.GetPrimaryKeyByDate();
			DataRow item = stocks.Tables["StockSellStorage_StockItems"].NewRow();
			item["StockItemId"] = "0000" + assist.GetPrimaryKeyByDate();
			// The line is joined to its order only through StockId.
			item["StockId"] = stockId;
			item["CompanyId"] = "0000";
			item["ProductId"] = productId;
			item["StockItemQuantity"] = quantity;
			item["StockItemSum"] = sum;
			item["Remark"] = "";
			item["Operator"] = "0001";
			item["OperationTime"] = DateTime.Now;
			stocks.Tables["StockSellStorage_StockItems"].Rows.Add(item);
			DataRow head = stocks.Tables["StockSellStorage_Stocks"].NewRow();
			head["StockId"] = stockId;
			head["CompanyId"] = "0000";
			head["ProviderId"] = providerId;
			// An empty pay mode and storehouse, with both flags false, leave the order for the
			// payment and goods-in screens to complete.
			head["PayModeId"] = "";
			head["StoreHouseId"] = "";
			head["StockIsStoreHouse"] = false;
			head["StockStoreHouseTime"] = DateTime.Now;
			head["StockIsPayment"] = false;
			head["StockPaymentTime"] = DateTime.Now;
			head["StockQuantity"] = quantity;
			head["StockSum"] = sum;
			// 急用 is the remark that the document query later reads through its remark dialog.
			head["Remark"] = "急用";
			head["Operator"] = "0001";
			head["OperationTime"] = DateTime.Now;
			stocks.Tables["StockSellStorage_Stocks"].Rows.Add(head);
			// The two results are joined so that one assertion covers both saves; the line insert
			// runs even when the head update has already failed.
			Assert.DoesNotContain("失败", stock.UpdateStocks(stocks.GetChanges()) + new StockItems().InsertStockItems(stocks));
			return stockId;
		}

		static DataRow Order(string stockId)
		{
			// Single fails unless exactly one order of company 0000 has this id.
			return new Stocks().GetStocks(stockId, "", "", "", "-1", "-1", DateTime.Now, DateTime.Now, true, "0000").Tables[0].Rows.Cast<DataRow>().Single();
		}

		[Fact]
		public void NewOrderPaidAndReceivedSavesItsLinesStockAndVouchers()
		{
			// A second product gives the chooser a row 1 for the line that is added and deleted
			// below.
			TestData.AddProduct("P002", "商品乙");
			frmStockAddNew form = Modal.Open<frmStockAddNew>(main, "menuItemStockNew_Click");
			string stockId = Modal.Field<TextBox>(form, "txtStockId").Text;
			Modal.Choose(form, "btnProviderSearch_Click");
			Modal.Field<CheckBox>(form, "chkIsPayMode").Checked = true;
			Modal.Choose(form, "btnPayModeName_Click");
			Modal.Field<CheckBox>(form, "chkIsStoreHouse").Checked = true;
			Modal.Choose(form, "btnStoreHouseSearch_Click");
			Modal.Choose(form, "btnAddNewStockItem_Click");
			DataGrid dg = Modal.Field<DataGrid>(form, "dgStockItemAddNew");
			// Column 3 holds the quantity and column 5 the sum: 10 for 117.
			dg[0, 3] = 10;
			dg[0, 5] = 117.0;
			// 5 × 商品乙 for 50 added and deleted again
			Modal.Choose(form, "btnAddNewStockItem_Click", 1);
			dg[1, 3] = 5;
			dg[1, 5] = 50.0;
			// The cursor goes to row 1 first, so the delete removes the 商品乙 line and the total
			// stays 117.00.
			dg.CurrentCell = new DataGridCell(1, 0);
			Modal.Invoke(form, "btnDeleteStockItem_Click", form, EventArgs.Empty);
			// the rate chooser closed without a pick keeps 17%
			Modal.Run(() => Modal.Invoke(form, "btnTaxPercentSearch_Click", form, EventArgs.Empty));
			Assert.Equal("17", Modal.Field<TextBox>(form, "txtTaxPercent").Text);
			// The remark dialog gets its text and is closed through btnOk_Click inside the
			// callback, while it is still open.
			Modal.Run(() => Modal.Invoke(form, "btnAddStockRemark_Click", form, EventArgs.Empty), onForm: remark =>
			{
				Modal.Field<TextBox>(remark, "txtRemark").Text = "急用";
				Modal.Invoke(remark, "btnOk_Click", remark, EventArgs.Empty);
			});
			Assert.Equal("117.00", Modal.Field<TextBox>(form, "txtStockSum").Text);

			// the order row refused on the first 保存: nothing is posted
			TestDatabase.Refuse("INSERT", "StockSellStorage_Stocks");
			// The single message must contain 失败, and the voucher table must still be empty.
			Assert.Contains("失败", Modal.Click(form, "tbStockAddNew", 1).Single());
			Assert.Empty(TestData.Vouchers());
			TestDatabase.Allow("INSERT", "StockSellStorage_Stocks");
			List<string> texts = Modal.Click(form, "tbStockAddNew", 1);
			Assert.DoesNotContain("失败", texts.Single());
			// Only the second 保存 succeeds, and it marks the screen 已保存.
			Assert.Equal("已保存", Modal.Field<Label>(form, "lblMark").Text);

			DataRow order = Order(stockId);
			// The names come from the first row of each chooser, 现金 and 总仓库, plus the provider
			// saved in the constructor.
			Assert.Equal(new object[] { "供货商甲", "现金", "总仓库", 10, 117.0, "急用" },
				new[] { order["ProviderName"], order["PayModeName"], order["StoreHouseName"], Convert.ToInt32(order["StockQuantity"]), order["StockSum"], order["Remark"] });
			Assert.True(Convert.ToBoolean(order["StockIsPayment"]) && Convert.ToBoolean(order["StockIsStoreHouse"]));
			DataRow line = new StockItems().GetStockItemsByProduct("P001", DateTime.Now, DateTime.Now, true, "0000").Tables[0].Rows.Cast<DataRow>().Single();
			Assert.Equal(stockId, line["StockId"]);
			Assert.Equal(10, Convert.ToInt32(line["StockItemQuantity"]));
			// 10 received worth 117: average price 11.7, one movement into 总仓库
			DataRow product = TestData.Product("P001");
			Assert.Equal(10, Convert.ToInt32(product["ProductQuantity"]));
			Assert.Equal(117.0, Convert.ToDouble(product["ProductSum"]));
			// Compared to 6 places because 117 / 10 is computed in double.
			Assert.Equal(11.7, Convert.ToDouble(product["ProductPrice"]), 6);
			DataRow movement = TestData.ProductMovement("P001");
			Assert.Equal("0001", movement["StoreHouseId"]);
			Assert.Equal(10, Convert.ToInt32(movement["ProductQuantityInput"]));
			// 117 with 17% input VAT inside, paid in cash
			Assert.Equal(new[] { "101 0 117", "135 100 0", "22101001 17 0" }, TestData.Vouchers());
		}

		[Fact]
		public void PaymentMarksTheOrderPaidAndSettlesThePayable()
		{
			// Unpaid and not received, so the payment screen's search (toolbar 0) has it to show.
			string stockId = AddOrder("G001", "P001", 10, 117.0);
			frmStockPaymentUpdate form = Modal.Open<frmStockPaymentUpdate>(main, "menuItemStockPayCheck_Click");
			Assert.Empty(Modal.Click(form, "tbStockPaymentUpdate", 0));
			Modal.Choose(form, "btnPayModeNameSearch_Click");
			// refused by the database first: no voucher is posted
			TestDatabase.Refuse("UPDATE", "StockSellStorage_Stocks");
			// Index 1 because the confirmation question comes first; with the update refused,
			// nothing is posted.
			Assert.Contains("失败", Modal.Click(form, "tbStockPaymentUpdate", 6)[1]);
			Assert.Empty(TestData.Vouchers());
			TestDatabase.Allow("UPDATE", "StockSellStorage_Stocks");
			List<string> texts = Modal.Click(form, "tbStockPaymentUpdate", 6);
			Assert.Equal("你真的要确认付款吗？", texts[0]);
			Assert.DoesNotContain("失败", texts[1]);

			DataRow order = Order(stockId);
			Assert.True(Convert.ToBoolean(order["StockIsPayment"]));
			Assert.Equal("现金", order["PayModeName"]);
			Assert.False(Convert.ToBoolean(order["StockIsStoreHouse"]));
			// Paying credits cash 101 and debits 204 with 117, while the order stays not received.
			Assert.Equal(new[] { "101 0 117", "204 117 0" }, TestData.Vouchers());
		}

		[Fact]
		public void GoodsInRaisesTheStockWritesAMovementAndPostsTheGoods()
		{
			// The same unpaid, not received order as in the payment test, here taken into stock.
			string stockId = AddOrder("G001", "P001", 10, 117.0);
			frmStockStoreHouseUpdate form = Modal.Open<frmStockStoreHouseUpdate>(main, "menuItemStockStoreCheck_Click");
			Assert.Empty(Modal.Click(form, "tbStockStoreHouseUpdate", 0));
			Modal.Choose(form, "btnStoreHouseSearch_Click");
			// refused by the database first: no stock, movement or voucher is posted
			TestDatabase.Refuse("UPDATE", "StockSellStorage_Stocks");
			Assert.Contains("失败", Modal.Click(form, "tbStockStoreHouseUpdate", 6)[1]);
			// A refused update leaves the product's quantity at 0 as well as posting no voucher.
			Assert.Equal(0, Convert.ToInt32(TestData.Product("P001")["ProductQuantity"]));
			Assert.Empty(TestData.Vouchers());
			TestDatabase.Allow("UPDATE", "StockSellStorage_Stocks");
			List<string> texts = Modal.Click(form, "tbStockStoreHouseUpdate", 6);
			Assert.Equal("你真的要确认商品入库吗？", texts[0]);
			Assert.DoesNotContain("失败", texts[1]);

			DataRow order = Order(stockId);
			Assert.True(Convert.ToBoolean(order["StockIsStoreHouse"]));
			Assert.Equal("总仓库", order["StoreHouseName"]);
			Assert.False(Convert.ToBoolean(order["StockIsPayment"]));
			DataRow product = TestData.Product("P001");
			Assert.Equal(10, Convert.ToInt32(product["ProductQuantity"]));
			Assert.Equal(117.0, Convert.ToDouble(product["ProductSum"]));
			DataRow movement = TestData.ProductMovement("P001");
			Assert.Equal("0001", movement["StoreHouseId"]);
			Assert.Equal(10, Convert.ToInt32(movement["ProductQuantityInput"]));
			// Receiving debits 135 and credits 131 with the full 117, with no VAT split, while the
			// order stays unpaid.
			Assert.Equal(new[] { "131 0 117", "135 117 0" }, TestData.Vouchers());
		}

		[Fact]
		public void PurchaseQueriesFindTheOrder()
		{
			// A second order for P001 (4 for 50), so the id query must pick one order and the
			// detail query must total both: 4 + 10 = 14 and 50 + 117 = 167.00.
			AddOrder("G001", "P001", 4, 50.0);
			string stockId = AddOrder("G001", "P001", 10, 117.0);

			// 进货订单查询: by order number, from today to today
			frmStockQuery query = Modal.Open<frmStockQuery>(main, "menuItemStockQuery_Click");
			Modal.Field<TextBox>(query, "txtStockId").Text = stockId;
			// Unchecked, so the date range is applied as well as the order number.
			Modal.Field<CheckBox>(query, "chkDateIgnore").Checked = false;
			Assert.Empty(Modal.Click(query, "tbStockQuery", 0));
			DataView found = (DataView)Modal.Field<DataGrid>(query, "dgStockQuery").DataSource;
			Assert.Equal(stockId, found.Cast<DataRowView>().Single()["StockId"]);
			// Each screen is disposed before the next one opens.
			query.Dispose();

			// 进货单据查询: the order with its line and its remark (frmRemark, read-only)
			frmStockAndStockItemQuery document = Modal.Open<frmStockAndStockItemQuery>(main, "menuItemStockItemQuery_Click");
			Modal.Field<TextBox>(document, "txtStockId").Text = stockId;
			Assert.Empty(Modal.Click(document, "tbStockAndStockItemQuery", 0));
			Assert.Equal("供货商甲", Modal.Field<TextBox>(document, "txtProviderNameSearch").Text);
			DataView lines = (DataView)Modal.Field<DataGrid>(document, "dgStockAndStockItemQuery").DataSource;
			Assert.Equal(10, Convert.ToInt32(lines.Cast<DataRowView>().Single()["StockItemQuantity"]));
			string remark = null;
			// The dialog's text is read inside the callback, while it is still open.
			Modal.Run(() => Modal.Invoke(document, "btnShowStockRemark_Click", document, EventArgs.Empty),
				onForm: f => remark = Modal.Field<TextBox>(f, "txtRemark").Text);
			Assert.Equal("急用", remark);
			document.Dispose();

			// 进货明细查询: the product picked through frmProductChoose, both lines totalled
			frmStockItemQueryDetail detail = Modal.Open<frmStockItemQueryDetail>(main, "menuItemStockPayCheckDetail_Click");
			Modal.Choose(detail, "btnProductCategoryNameSex_Click");
			Assert.Equal("商品甲", Modal.Field<TextBox>(detail, "txtProductName").Text);
			Assert.Empty(Modal.Click(detail, "tbStockItemQueryDetail", 0));
			Assert.Equal("14", Modal.Field<TextBox>(detail, "txtStockQuantity").Text);
			Assert.Equal("167.00", Modal.Field<TextBox>(detail, "txtStockSum").Text);
			detail.Dispose();

			// 进货汇总查询 按订单: opens the report with the order's line
			TestDatabase.AddReportFiles("crtStockItemQueryByStock");
			frmStockItemQuery summary = Modal.Open<frmStockItemQuery>(main, "menuItemStockPayCheckQuery_Click");
			Modal.Field<TextBox>(summary, "txtStockId").Text = stockId;
			Modal.Field<ComboBox>(summary, "cboChooseType").SelectedItem = "按订单";
			ReportDocument report = Modal.Report(summary, "tbStockItemQuery");
			Assert.Equal("示例科技有限公司进货订单按订单汇总列表", report.GetParameterValue("ReportHeader"));
			// Single holds only because the report data has just the chosen order's line, not the
			// 4-for-50 order.
			DataRow reported = report.DataSource.Tables["view_StockItems_Stocks_Products_Providers"].Rows.Cast<DataRow>().Single();
			Assert.Equal(new object[] { "商品甲", "供货商甲", 117.0 }, new[] { reported["ProductName"], reported["ProviderName"], reported["StockItemSum"] });
			summary.Dispose();
		}

		[Fact]
		public void Top10ListsRankByPurchaseSum()
		{
			// P001 gets 10 for 117 and 2 for 23.4, together 12 for 140.4; P002 gets 3 for 300, so
			// ranking by sum puts P002 first despite its smaller quantity.
			AddProvider("G002", "供货商乙");
			TestData.AddProduct("P002", "商品乙");
			AddOrder("G001", "P001", 10, 117.0);
			AddOrder("G002", "P002", 3, 300.0);
			AddOrder("G001", "P001", 2, 23.4);

			frmStockProductTop10 products = Modal.Open<frmStockProductTop10>(main, "menuItemStockProductTop10_Click");
			Assert.Empty(Modal.Click(products, "tbStockProductTop10", 0));
			DataView byProduct = (DataView)Modal.Field<DataGrid>(products, "dgStockProductTop10").DataSource;
			// Sums are rounded to 2 places because 117 + 23.4 in double need not print as 140.4.
			Assert.Equal(new[] { "商品乙 3 300", "商品甲 12 140.4" },
				byProduct.Cast<DataRowView>().Select(r => r["ProductName"] + " " + r["StockItemQuantity"] + " " + Math.Round(Convert.ToDouble(r["StockItemSum"]), 2)));
			products.Dispose();

			frmStockProviderTop10 providers = Modal.Open<frmStockProviderTop10>(main, "menuItemStockProviderTop10_Click");
			Assert.Empty(Modal.Click(providers, "tbStockProviderTop10", 0));
			DataView byProvider = (DataView)Modal.Field<DataGrid>(providers, "dgStockProviderTop10").DataSource;
			// Providers rank the same way because each provider here sells one product: 供货商乙 at
			// 300, then 供货商甲 at 140.4.
			Assert.Equal(new[] { "供货商乙 3 300", "供货商甲 12 140.4" },
				byProvider.Cast<DataRowView>().Select(r => r["ProviderName"] + " " + r["StockQuantity"] + " " + Math.Round(Convert.ToDouble(r["StockSum"]), 2)));
			providers.Dispose();
		}
	}
}
