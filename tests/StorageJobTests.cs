using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Bralatia.StockSellStorage.StockSellStorageBusiness;
using Bralatia.StockSellStorage.StockSellStorageClient;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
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
			Assert.DoesNotContain("失败", storeHouse.UpdateStoreHouses(storeHouses.GetChanges()));

			// 商品甲: 10 (alarm below 20), 商品乙: 50 (alarm below 20), both received into 总仓库
			Products product = new Products();
			DataSet products = product.GetProducts("0000");
			foreach (object[] v in new[] { new object[] { "P001", "商品甲", 10 }, new object[] { "P002", "商品乙", 50 } })
			{
				DataRow p = products.Tables["StockSellStorage_Products"].NewRow();
				p["ProductId"] = v[0];
				p["CompanyId"] = "0000";
				p["ProductName"] = v[1];
				p["ProductQuantity"] = v[2];
				p["ProductAlarmQuantity"] = 20;
				p["OperationTime"] = DateTime.Now;
				products.Tables["StockSellStorage_Products"].Rows.Add(p);
				Movement((string)v[0], "0001", (int)v[2], 0);
			}
			Assert.DoesNotContain("失败", product.UpdateProducts(products.GetChanges()));

			Directory.CreateDirectory("CrystalReport");
			foreach (string name in new[] { "crtStoreHouseMoveItemQueryByCheck", "crtStoreHouseMoveItemQueryByTotalStoreHouse", "crtProductQuantityQuery",
				"crtProductQuantityQueryCheck", "crtProductQuantityQueryAlarm", "crtProductQuantityQueryDetail" })
				File.WriteAllText("CrystalReport/" + name + ".rpt", "");
		}

		public void Dispose()
		{
			main.Dispose();
		}

		void Movement(string productId, string storeHouseId, int input, int output)
		{
			Assert.DoesNotContain("失败", new ProductQuantitys().InsertProductQuantity("0000" + assist.GetPrimaryKeyByDate(), "0000", productId, storeHouseId, input, output, "", "0001", DateTime.Now));
		}

		T Open<T>(string menuHandler) where T : Form
		{
			Modal.Invoke(main, menuHandler, main, EventArgs.Empty);
			Application.DoEvents();
			return main.MdiChildren.OfType<T>().Single();
		}

		// Opens a chooser through the form's own button handler and double-clicks its row number row.
		static List<string> Choose(Form form, string handler, int row)
		{
			return Modal.Run(() => Modal.Invoke(form, handler, form, EventArgs.Empty), onForm: chooser =>
			{
				DataGrid dg = chooser.Controls.OfType<DataGrid>().Single();
				dg.CurrentCell = new DataGridCell(row, 0);
				Modal.Invoke(chooser, dg.Name + "_DoubleClick", dg, EventArgs.Empty);
			});
		}

		// Clicks toolbar button index, which must open a report and nothing else; returns the report.
		static ReportDocument Report(Form form, string toolBar, int index)
		{
			ReportDocument report = null;
			Assert.Empty(Modal.Run(() => Modal.Click(form, Modal.Field<ToolBar>(form, toolBar), index, toolBar + "_ButtonClick"),
				DialogResult.OK, f => report = (ReportDocument)Modal.Field<CrystalReportViewer>(f, "crvInput").ReportSource));
			return report;
		}

		static List<string> Click(Form form, string toolBar, int index)
		{
			return Modal.Run(() => Modal.Click(form, Modal.Field<ToolBar>(form, toolBar), index, toolBar + "_ButtonClick"));
		}

		static string[] Rows(DataView view, params string[] columns)
		{
			return view.Cast<DataRowView>().Select(r => string.Join(" ", columns.Select(c => r[c].ToString()))).ToArray();
		}

		static string[] Rows(DataTable table, params string[] columns)
		{
			return Rows(table.DefaultView, columns);
		}

		// 调库单录入: 4 of 商品甲 from 总仓库 (chooser row 0) to 分仓库 (row 1), saved; returns the slip number.
		string Transfer()
		{
			frmProductExchangeStoreHouse form = Open<frmProductExchangeStoreHouse>("menuItemStoreMoveInput_Click");
			Assert.Empty(Choose(form, "btnStoreHouseOutputSearch_Click", 0));
			Assert.Empty(Choose(form, "btnStoreHouseInputSearch_Click", 1));
			Assert.Empty(Choose(form, "btnAddProductDetail_Click", 0));
			DataGrid dg = Modal.Field<DataGrid>(form, "dgProductExchangeStoreHouse");
			dg[0, 3] = 4;
			List<string> texts = Click(form, "tbProductExchangeStoreHouse", 1);
			Assert.DoesNotContain("失败", texts.Single());
			Assert.False(Modal.Field<ToolBar>(form, "tbProductExchangeStoreHouse").Buttons[1].Enabled);
			string slip = Modal.Field<TextBox>(form, "txtStoreHouseMoveId").Text;
			Click(form, "tbProductExchangeStoreHouse", 4);
			return slip;
		}

		static int Stock(string storeHouseId)
		{
			DataTable table = new Products().GetProductsByStoreHouse("0000", storeHouseId).Tables["StockSellStorage_Products"];
			return table.Rows.Cast<DataRow>().Where(r => (string)r["ProductId"] == "P001").Sum(r => Convert.ToInt32(r["ProductQuantity"]));
		}

		[Fact]
		public void TransferMovesTheStockFromOneWarehouseToTheOther()
		{
			string slip = Transfer();

			Assert.Equal(6, Stock("0001"));
			Assert.Equal(4, Stock("0002"));
			DataTable items = new StoreHouseMoveItems().GetStoreHouseMoveItemsByDetail("P001", "", DateTime.Now, DateTime.Now, true, "0000").Tables[0];
			Assert.Equal(new[] { slip + " 分仓库 4 0", slip + " 总仓库 0 4" },
				Rows(items, "StoreHouseMoveId", "StoreHouseName", "StoreHouseMoveItemQuantityInput", "StoreHouseMoveItemQuantityOutput"));
			// the company-wide stock of 商品甲 stays 10
			DataRow product = new Products().GetProducts("0000").Tables["StockSellStorage_Products"].Rows.Cast<DataRow>().Single(r => (string)r["ProductId"] == "P001");
			Assert.Equal(10, Convert.ToInt32(product["ProductQuantity"]));
		}

		[Fact]
		public void TransferWithinOneWarehouseOrWithoutQuantityIsRefused()
		{
			frmProductExchangeStoreHouse form = Open<frmProductExchangeStoreHouse>("menuItemStoreMoveInput_Click");
			Assert.Empty(Choose(form, "btnStoreHouseOutputSearch_Click", 0));
			Assert.Empty(Choose(form, "btnStoreHouseInputSearch_Click", 0));
			Assert.Empty(Choose(form, "btnAddProductDetail_Click", 0));
			DataGrid dg = Modal.Field<DataGrid>(form, "dgProductExchangeStoreHouse");
			dg[0, 3] = 4;
			Assert.Equal(new[] { "调入仓库与调出仓库不能为同一个仓库！" }, Click(form, "tbProductExchangeStoreHouse", 1));

			Assert.Empty(Choose(form, "btnStoreHouseInputSearch_Click", 1));
			dg[0, 3] = 0;
			Assert.Equal(new[] { "\"商品甲\"数量不能为0！" }, Click(form, "tbProductExchangeStoreHouse", 1));
			Assert.Equal(10, Stock("0001"));
			Assert.Equal(0, Stock("0002"));
		}

		[Fact]
		public void TransferIsFoundByTheSlipDetailAndSummaryQueries()
		{
			string slip = Transfer();

			// 调库单单据查询: by slip number, today
			frmStoreHouseMoveItemQueryByCheck byCheck = Open<frmStoreHouseMoveItemQueryByCheck>("menuItemStoreMoveQueryByCheck_Click");
			Modal.Field<TextBox>(byCheck, "txtStoreHouseMoveIdSearch").Text = slip;
			Modal.Field<CheckBox>(byCheck, "chkDateIgnore").Checked = false;
			Assert.Empty(Click(byCheck, "tbStoreHouseMoveItemQueryByCheck", 0));
			Assert.Equal(slip, Modal.Field<TextBox>(byCheck, "txtStoreHouseMoveId").Text);
			Assert.Equal("4", Modal.Field<TextBox>(byCheck, "txtInputQuantity").Text);
			Assert.Equal("4", Modal.Field<TextBox>(byCheck, "txtOutputQuantity").Text);
			Assert.Equal(2, Modal.Field<DataView>(byCheck, "dv").Count);
			ReportDocument report = Report(byCheck, "tbStoreHouseMoveItemQueryByCheck", 6);
			Assert.Equal("CrystalReport/crtStoreHouseMoveItemQueryByCheck.rpt", report.FileName);
			Assert.Equal("示例科技有限公司调库单", report.GetParameterValue("ReportHeader"));
			Click(byCheck, "tbStoreHouseMoveItemQueryByCheck", 7);

			// 调库单明细查询: 商品甲 into 分仓库
			frmStoreHouseMoveItemQueryByDetail byDetail = Open<frmStoreHouseMoveItemQueryByDetail>("menuItemStoreMoveQueryByDetail_Click");
			Assert.Empty(Choose(byDetail, "btnProductSearch_Click", 0));
			Assert.Empty(Choose(byDetail, "btnStoreHouseSearch_Click", 1));
			Assert.Empty(Click(byDetail, "tbStoreHouseMoveItemQueryByDetail", 0));
			Assert.Equal(new[] { "P001 分仓库 4 0" }, Rows((DataView)Modal.Field<DataGrid>(byDetail, "dgStoreHouseMoveItemQueryByDetail").DataSource,
				"ProductId", "StoreHouseName", "StoreHouseMoveItemQuantityInput", "StoreHouseMoveItemQuantityOutput"));
			Click(byDetail, "tbStoreHouseMoveItemQueryByDetail", 7);

			// 调库单汇总查询 按仓库: the report totals each warehouse
			frmStoreHouseMoveItemQueryByTotal byTotal = Open<frmStoreHouseMoveItemQueryByTotal>("menuItemStoreMoveQueryByTotal_Click");
			Modal.Field<ComboBox>(byTotal, "cboChooseType").SelectedItem = "按仓库";
			report = Report(byTotal, "tbStoreHouseMoveItemQueryByTotal", 0);
			Assert.Equal("CrystalReport/crtStoreHouseMoveItemQueryByTotalStoreHouse.rpt", report.FileName);
			Assert.Equal(new[] { "0001 总仓库 P001 0 4", "0002 分仓库 P001 4 0" }, Rows(report.DataSource.Tables["view_StoreHouseMoveItems_StoreHouses_Products"],
				"StoreHouseId", "StoreHouseName", "ProductId", "StoreHouseMoveItemQuantityInput", "StoreHouseMoveItemQuantityOutput"));
		}

		[Fact]
		public void StockReportOfAWarehouseCountsItsMovementsAndPrintsStockTakeAndReport()
		{
			Movement("P001", "0001", 0, 3);
			Movement("P001", "0002", 5, 0);

			frmProductQuantityQuery form = Open<frmProductQuantityQuery>("menuItemStoreCount_Click");
			Assert.Empty(Choose(form, "btnStoreHouseNameSearch_Click", 0));
			Assert.Empty(Click(form, "tbProductQuantityQuery", 0));
			Assert.Equal(new[] { "P001 商品甲 7", "P002 商品乙 50" },
				Rows((DataView)Modal.Field<DataGrid>(form, "dgProductQuantityQuery").DataSource, "ProductId", "ProductName", "ProductQuantity"));

			ReportDocument report = Report(form, "tbProductQuantityQuery", 6);
			Assert.Equal("CrystalReport/crtProductQuantityQuery.rpt", report.FileName);
			Assert.Equal("示例科技有限公司总仓库盘点表", report.GetParameterValue("ReportHeader"));
			report = Report(form, "tbProductQuantityQuery", 7);
			Assert.Equal("CrystalReport/crtProductQuantityQueryCheck.rpt", report.FileName);
			Assert.Equal("示例科技有限公司总仓库商品库存报表", report.GetParameterValue("ReportHeader"));
			Assert.Equal(2, report.DataSource.Tables["StockSellStorage_Products"].Rows.Count);
		}

		[Fact]
		public void AlarmReportListsOnlyProductsBelowTheirAlarmQuantity()
		{
			frmProductQuantityQueryAlarm form = Open<frmProductQuantityQueryAlarm>("menuItemStoreAlarm_Click");
			Assert.Equal(new[] { "P001 10" }, Rows((DataView)Modal.Field<DataGrid>(form, "dgProductQuantityQueryAlarm").DataSource, "ProductId", "ProductQuantity"));
			ReportDocument report = Report(form, "tbProductQuantityQueryAlarm", 4);
			Assert.Equal("CrystalReport/crtProductQuantityQueryAlarm.rpt", report.FileName);
			Assert.Equal("示例科技有限公司库存预警报表", report.GetParameterValue("ReportHeader"));
		}

		[Fact]
		public void MovementDetailAndTotalSumTodaysInputsAndOutputs()
		{
			Movement("P001", "0001", 0, 4);

			// 明细: 商品甲 today, every warehouse
			frmProductQuantityQueryDetail detail = Open<frmProductQuantityQueryDetail>("menuItemStoreProductItemCount_Click");
			Assert.Empty(Choose(detail, "btnProductSearch_Click", 0));
			Modal.Field<CheckBox>(detail, "chkDateIgnore").Checked = false;
			Assert.Empty(Click(detail, "tbProductQuantityQueryDetail", 0));
			Assert.Equal(2, Modal.Field<DataView>(detail, "dv").Count);
			Assert.Equal("10", Modal.Field<TextBox>(detail, "txtInput").Text);
			Assert.Equal("4", Modal.Field<TextBox>(detail, "txtOutput").Text);
			ReportDocument report = Report(detail, "tbProductQuantityQueryDetail", 6);
			Assert.Equal("CrystalReport/crtProductQuantityQueryDetail.rpt", report.FileName);
			Click(detail, "tbProductQuantityQueryDetail", 7);

			// 汇总: every product
			frmProductQuantityQueryTotal total = Open<frmProductQuantityQueryTotal>("menuItemStoreProductItemTotalCount_Click");
			Assert.Empty(Click(total, "tbProductQuantityQueryTotal", 0));
			Assert.Equal(new[] { "P001 商品甲 10 4", "P002 商品乙 50 0" }, Rows((DataView)Modal.Field<DataGrid>(total, "dgProductQuantityQueryTotal").DataSource,
				"ProductId", "ProductName", "ProductQuantityInput", "ProductQuantityOutput"));
			Assert.Equal("60", Modal.Field<TextBox>(total, "txtInput").Text);
			Assert.Equal("4", Modal.Field<TextBox>(total, "txtOutput").Text);
		}
	}
}
