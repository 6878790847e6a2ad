/*
 * Each test works against a fresh database that holds two warehouses, 0001 总仓库 and 0002 分仓库, and
 * two products with an alarm quantity of 20. The constructor receives each product's stock into
 * 总仓库 through a quantity movement. Movement writes such movements directly through
 * ProductQuantitys. NewSlip fills an unsaved transfer form, Transfer also saves it, and Stock
 * reads 商品甲's quantity in one warehouse. The tests check the stock that results in each warehouse
 * and the transfer lines, then drive the transfer queries, the stock and alarm reports, and the
 * movement detail and total forms through their toolbar buttons and choosers.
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
	// 仓储管理: 调库单录入 and its three queries, 商品库存报表, 库存预警报表 and 商品出入库明细/汇总查询, opened through
	// frmMain's menu handlers and driven through their own toolbar and chooser handlers.
	public class StorageJobTests : IDisposable
	{
		readonly Assist assist = new Assist();
		readonly frmMain main;

		public StorageJobTests()
		{
			TestDatabase.Fresh();
			assist.EmployeeId = "0001";
			// The account month date is set to the first day of the current month.
			assist.CompanyAccountMonthDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
			main = new frmMain(assist);
			main.Show();

			// a second warehouse in use, 0002 分仓库
			StoreHouses storeHouse = new StoreHouses();
			DataSet storeHouses = storeHouse.GetStoreHouses("0000");
			DataRow h = storeHouses.Tables["StockSellStorage_StoreHouses"].NewRow();
			h["StoreHouseId"] = "0002";
			h["CompanyId"] = "0000";
			h["StoreHouseName"] = "分仓库";
			h["StoreHouseStatus"] = true;
			h["Remark"] = "";
			h["Operator"] = "0001";
			h["OperationTime"] = DateTime.Now;
			storeHouses.Tables["StockSellStorage_StoreHouses"].Rows.Add(h);
			// GetChanges passes only the newly added warehouse row.
			Assert.DoesNotContain("失败", storeHouse.UpdateStoreHouses(storeHouses.GetChanges()));

			// 商品甲: 10 (alarm below 20), 商品乙: 50 (alarm below 20), both received into 总仓库
			TestData.AddProduct("P001", "商品甲", 10, alarmQuantity: 20);
			// This receipt gives 总仓库 its 10 of 商品甲, which Stock("0001") reports before any
			// transfer.
			Movement("P001", "0001", 10, 0);
			TestData.AddProduct("P002", "商品乙", 50, alarmQuantity: 20);
			Movement("P002", "0001", 50, 0);
			TestDatabase.AddReportFiles("crtStoreHouseMoveItemQueryByCheck", "crtStoreHouseMoveItemQueryByTotalStoreHouse", "crtProductQuantityQuery",
				"crtProductQuantityQueryCheck", "crtProductQuantityQueryAlarm", "crtProductQuantityQueryDetail");
		}

		public void Dispose()
		{
			main.Dispose();
		}

		void Movement(string productId, string storeHouseId, int input, int output)
		{
			// The movement id is 0000 followed by Assist's date-based key; the remark is empty and
			// the operator is 0001.
			Assert.DoesNotContain("失败", new ProductQuantitys().InsertProductQuantity("0000" + assist.GetPrimaryKeyByDate(), "0000", productId, storeHouseId, input, output, "", "0001", DateTime.Now));
		}

		// 调库单录入, not saved: 4 of 商品甲 (product chooser row 0) from 总仓库 (warehouse chooser row 0) to the
		// warehouse of chooser row inputRow.
		frmProductExchangeStoreHouse NewSlip(int inputRow)
		{
			frmProductExchangeStoreHouse form = Modal.Open<frmProductExchangeStoreHouse>(main, "menuItemStoreMoveInput_Click");
			Assert.Empty(Modal.Choose(form, "btnStoreHouseOutputSearch_Click", 0));
			Assert.Empty(Modal.Choose(form, "btnStoreHouseInputSearch_Click", inputRow));
			Assert.Empty(Modal.Choose(form, "btnAddProductDetail_Click", 0));
			// Column 3 is the quantity of grid row 0.
			Modal.Field<DataGrid>(form, "dgProductExchangeStoreHouse")[0, 3] = 4;
			return form;
		}

		// 调库单录入: 4 of 商品甲 from 总仓库 to 分仓库 (row 1), saved; returns the slip number.
		string Transfer()
		{
			frmProductExchangeStoreHouse form = NewSlip(1);
			List<string> texts = Modal.Click(form, "tbProductExchangeStoreHouse", 1);
			Assert.DoesNotContain("失败", texts.Single());
			// After a successful save, the 保存 button is disabled, so the same slip cannot be saved
			// again from this form.
			Assert.False(Modal.Field<ToolBar>(form, "tbProductExchangeStoreHouse").Buttons[1].Enabled);
			string slip = Modal.Field<TextBox>(form, "txtStoreHouseMoveId").Text;
			Modal.Click(form, "tbProductExchangeStoreHouse", 4);
			return slip;
		}

		static int Stock(string storeHouseId)
		{
			DataTable table = new Products().GetProductsByStoreHouse("0000", storeHouseId).Tables["StockSellStorage_Products"];
			// Filtering on P001 and summing means that a warehouse with no row for it gives 0, and
			// any repeated rows add up, so a product stored twice would show up as too much stock.
			return table.Rows.Cast<DataRow>().Where(r => (string)r["ProductId"] == "P001").Sum(r => Convert.ToInt32(r["ProductQuantity"]));
		}

		[Fact]
		public void TransferMovesTheStockFromOneWarehouseToTheOther()
		{
			string slip = Transfer();

			// 10 − 4 = 6 stay in 总仓库, and 0 + 4 = 4 arrive in 分仓库.
			Assert.Equal(6, Stock("0001"));
			Assert.Equal(4, Stock("0002"));
			DataTable items = new StoreHouseMoveItems().GetStoreHouseMoveItemsByDetail("P001", "", DateTime.Now, DateTime.Now, true, "0000").Tables[0];
			// One saved slip yields two lines: 4 in to 分仓库 and 4 out from 总仓库.
			Assert.Equal(new[] { slip + " 分仓库 4 0", slip + " 总仓库 0 4" },
				TestData.Rows(items, "StoreHouseMoveId", "StoreHouseName", "StoreHouseMoveItemQuantityInput", "StoreHouseMoveItemQuantityOutput"));
			// the company-wide stock of 商品甲 stays 10
			Assert.Equal(10, Convert.ToInt32(TestData.Product("P001")["ProductQuantity"]));
		}

		[Fact]
		public void TransferSavedAgainAfterARefusedProductStoresEachProductOnce()
		{
			frmProductExchangeStoreHouse form = NewSlip(1);
			DataGrid dg = Modal.Field<DataGrid>(form, "dgProductExchangeStoreHouse");
			// 5 × 商品乙 added, deleted and added again
			Assert.Empty(Modal.Choose(form, "btnAddProductDetail_Click", 1));
			// The slip total becomes 4 + 5 = 9.
			dg[1, 3] = 5;
			Assert.Equal("9", Modal.Field<TextBox>(form, "txtQuantity").Text);
			dg.CurrentCell = new DataGridCell(1, 0);
			// With row 1 selected, the delete handler removes 商品乙 and the total returns to 4.
			Modal.Invoke(form, "btnDeleteProductDetail_Click", form, EventArgs.Empty);
			Assert.Equal("4", Modal.Field<TextBox>(form, "txtQuantity").Text);
			Assert.Empty(Modal.Choose(form, "btnAddProductDetail_Click", 1));
			dg[1, 3] = 5;

			// 商品乙 refused on the first 保存; the second stores it, and 商品甲 only once
			TestDatabase.Refuse("INSERT", "StockSellStorage_ProductQuantitys", "NEW.ProductId = 'P002'");
			TestDatabase.Refuse("INSERT", "StockSellStorage_StoreHouseMoveItems", "NEW.ProductId = 'P002'");
			Assert.Contains("失败", Modal.Click(form, "tbProductExchangeStoreHouse", 1).Single());
			TestDatabase.Allow("INSERT", "StockSellStorage_ProductQuantitys");
			TestDatabase.Allow("INSERT", "StockSellStorage_StoreHouseMoveItems");
			Assert.DoesNotContain("失败", Modal.Click(form, "tbProductExchangeStoreHouse", 1).Single());
			// Had 商品甲 been stored on both saves, these would read 10 − 8 = 2 and 8 instead of 6
			// and 4.
			Assert.Equal(6, Stock("0001"));
			Assert.Equal(4, Stock("0002"));
		}

		[Fact]
		public void TransferWithinOneWarehouseOrWithoutQuantityIsRefused()
		{
			// Row 0 in both choosers puts 总仓库 on both sides of the slip.
			frmProductExchangeStoreHouse form = NewSlip(0);
			DataGrid dg = Modal.Field<DataGrid>(form, "dgProductExchangeStoreHouse");
			Assert.Equal(new[] { "调入仓库与调出仓库不能为同一个仓库！" }, Modal.Click(form, "tbProductExchangeStoreHouse", 1));

			// Picking 分仓库 as the target clears the same-warehouse check, so the next refusal comes
			// from the zero quantity.
			Assert.Empty(Modal.Choose(form, "btnStoreHouseInputSearch_Click", 1));
			dg[0, 3] = 0;
			Assert.Equal(new[] { "\"商品甲\"数量不能为0！" }, Modal.Click(form, "tbProductExchangeStoreHouse", 1));
			// Neither refused save moved any stock: 10 and 0 as before.
			Assert.Equal(10, Stock("0001"));
			Assert.Equal(0, Stock("0002"));
		}

		[Fact]
		public void TransferIsFoundByTheSlipDetailAndSummaryQueries()
		{
			string slip = Transfer();

			// 调库单单据查询: by slip number, today
			frmStoreHouseMoveItemQueryByCheck byCheck = Modal.Open<frmStoreHouseMoveItemQueryByCheck>(main, "menuItemStoreMoveQueryByCheck_Click");
			Modal.Field<TextBox>(byCheck, "txtStoreHouseMoveIdSearch").Text = slip;
			// Unticking the date box limits the search to the default dates, which include today's
			// slip.
			Modal.Field<CheckBox>(byCheck, "chkDateIgnore").Checked = false;
			Assert.Empty(Modal.Click(byCheck, "tbStoreHouseMoveItemQueryByCheck", 0));
			Assert.Equal(slip, Modal.Field<TextBox>(byCheck, "txtStoreHouseMoveId").Text);
			Assert.Equal("4", Modal.Field<TextBox>(byCheck, "txtInputQuantity").Text);
			Assert.Equal("4", Modal.Field<TextBox>(byCheck, "txtOutputQuantity").Text);
			// The slip's two lines, one per warehouse.
			Assert.Equal(2, Modal.Field<DataView>(byCheck, "dv").Count);
			// Toolbar button 6 prints the slip; its ReportHeader is the company name followed by
			// 调库单.
			ReportDocument report = Modal.Report(byCheck, "tbStoreHouseMoveItemQueryByCheck", 6);
			Assert.Equal("CrystalReport/crtStoreHouseMoveItemQueryByCheck.rpt", report.FileName);
			Assert.Equal("示例科技有限公司调库单", report.GetParameterValue("ReportHeader"));
			Modal.Click(byCheck, "tbStoreHouseMoveItemQueryByCheck", 7);

			// 调库单明细查询: 商品甲 into 分仓库
			frmStoreHouseMoveItemQueryByDetail byDetail = Modal.Open<frmStoreHouseMoveItemQueryByDetail>(main, "menuItemStoreMoveQueryByDetail_Click");
			Assert.Empty(Modal.Choose(byDetail, "btnProductSearch_Click", 0));
			// Warehouse chooser row 1 is 分仓库, so only the incoming line matches.
			Assert.Empty(Modal.Choose(byDetail, "btnStoreHouseSearch_Click", 1));
			Assert.Empty(Modal.Click(byDetail, "tbStoreHouseMoveItemQueryByDetail", 0));
			Assert.Equal(new[] { "P001 分仓库 4 0" }, TestData.Rows((DataView)Modal.Field<DataGrid>(byDetail, "dgStoreHouseMoveItemQueryByDetail").DataSource,
				"ProductId", "StoreHouseName", "StoreHouseMoveItemQuantityInput", "StoreHouseMoveItemQuantityOutput"));
			Modal.Click(byDetail, "tbStoreHouseMoveItemQueryByDetail", 7);

			// 调库单汇总查询 按仓库: the report totals each warehouse
			frmStoreHouseMoveItemQueryByTotal byTotal = Modal.Open<frmStoreHouseMoveItemQueryByTotal>(main, "menuItemStoreMoveQueryByTotal_Click");
			Modal.Field<ComboBox>(byTotal, "cboChooseType").SelectedItem = "按仓库";
			report = Modal.Report(byTotal, "tbStoreHouseMoveItemQueryByTotal", 0);
			Assert.Equal("CrystalReport/crtStoreHouseMoveItemQueryByTotalStoreHouse.rpt", report.FileName);
			// The per-warehouse report keeps the two sides apart: 总仓库 shows 4 out, 分仓库 shows 4 in.
			Assert.Equal(new[] { "0001 总仓库 P001 0 4", "0002 分仓库 P001 4 0" }, TestData.Rows(report.DataSource.Tables["view_StoreHouseMoveItems_StoreHouses_Products"],
				"StoreHouseId", "StoreHouseName", "ProductId", "StoreHouseMoveItemQuantityInput", "StoreHouseMoveItemQuantityOutput"));
		}

		[Fact]
		public void StockReportOfAWarehouseCountsItsMovementsAndPrintsStockTakeAndReport()
		{
			// 总仓库 now holds 10 − 3 = 7 of 商品甲. The 5 received into 分仓库 must not appear in the 总仓库
			// report.
			Movement("P001", "0001", 0, 3);
			Movement("P001", "0002", 5, 0);

			frmProductQuantityQuery form = Modal.Open<frmProductQuantityQuery>(main, "menuItemStoreCount_Click");
			Assert.Empty(Modal.Choose(form, "btnStoreHouseNameSearch_Click", 0));
			Assert.Empty(Modal.Click(form, "tbProductQuantityQuery", 0));
			Assert.Equal(new[] { "P001 商品甲 7", "P002 商品乙 50" },
				TestData.Rows((DataView)Modal.Field<DataGrid>(form, "dgProductQuantityQuery").DataSource, "ProductId", "ProductName", "ProductQuantity"));

			// Button 6 gives the stock-take sheet and button 7 the stock report; both headers name
			// the chosen warehouse.
			ReportDocument report = Modal.Report(form, "tbProductQuantityQuery", 6);
			Assert.Equal("CrystalReport/crtProductQuantityQueryCheck.rpt", report.FileName);
			Assert.Equal("示例科技有限公司总仓库盘点表", report.GetParameterValue("ReportHeader"));
			report = Modal.Report(form, "tbProductQuantityQuery", 7);
			Assert.Equal("CrystalReport/crtProductQuantityQuery.rpt", report.FileName);
			Assert.Equal("示例科技有限公司总仓库商品库存报表", report.GetParameterValue("ReportHeader"));
			Assert.Equal(2, report.DataSource.Tables["StockSellStorage_Products"].Rows.Count);
		}

		[Fact]
		public void AlarmReportListsOnlyProductsBelowTheirAlarmQuantity()
		{
			frmProductQuantityQueryAlarm form = Modal.Open<frmProductQuantityQueryAlarm>(main, "menuItemStoreAlarm_Click");
			// The grid is filled as soon as the form opens, with no search, and lists only 商品甲
			// because 10 < 20 while 50 ≥ 20.
			Assert.Equal(new[] { "P001 10" }, TestData.Rows((DataView)Modal.Field<DataGrid>(form, "dgProductQuantityQueryAlarm").DataSource, "ProductId", "ProductQuantity"));
			ReportDocument report = Modal.Report(form, "tbProductQuantityQueryAlarm", 4);
			Assert.Equal("CrystalReport/crtProductQuantityQueryAlarm.rpt", report.FileName);
			Assert.Equal("示例科技有限公司库存预警报表", report.GetParameterValue("ReportHeader"));
		}

		[Fact]
		public void MovementDetailAndTotalSumTodaysInputsAndOutputs()
		{
			// Today's output of 4 from 总仓库 is added to the receipt of 10 made in the constructor.
			Movement("P001", "0001", 0, 4);

			// 明细: 商品甲 today, every warehouse
			frmProductQuantityQueryDetail detail = Modal.Open<frmProductQuantityQueryDetail>(main, "menuItemStoreProductItemCount_Click");
			Assert.Empty(Modal.Choose(detail, "btnProductSearch_Click", 0));
			Modal.Field<CheckBox>(detail, "chkDateIgnore").Checked = false;
			Assert.Empty(Modal.Click(detail, "tbProductQuantityQueryDetail", 0));
			Assert.Equal(2, Modal.Field<DataView>(detail, "dv").Count);
			// Both movements of 商品甲 happened today, giving inputs 10 and outputs 4.
			Assert.Equal("10", Modal.Field<TextBox>(detail, "txtInput").Text);
			Assert.Equal("4", Modal.Field<TextBox>(detail, "txtOutput").Text);
			ReportDocument report = Modal.Report(detail, "tbProductQuantityQueryDetail", 6);
			Assert.Equal("CrystalReport/crtProductQuantityQueryDetail.rpt", report.FileName);
			Modal.Click(detail, "tbProductQuantityQueryDetail", 7);

			// 汇总: every product
			frmProductQuantityQueryTotal total = Modal.Open<frmProductQuantityQueryTotal>(main, "menuItemStoreProductItemTotalCount_Click");
			Assert.Empty(Modal.Click(total, "tbProductQuantityQueryTotal", 0));
			// The total form needs no chooser and lists every product; its input total is 10 + 50
			// = 60.
			Assert.Equal(new[] { "P001 商品甲 10 4", "P002 商品乙 50 0" }, TestData.Rows((DataView)Modal.Field<DataGrid>(total, "dgProductQuantityQueryTotal").DataSource,
				"ProductId", "ProductName", "ProductQuantityInput", "ProductQuantityOutput"));
			Assert.Equal("60", Modal.Field<TextBox>(total, "txtInput").Text);
			Assert.Equal("4", Modal.Field<TextBox>(total, "txtOutput").Text);
		}
	}
}
