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
	// 销售处理: a retail sale and a sales order entered through their forms (pay mode, warehouse, customer and
	// product picked in the choosers, quantity typed into the grid, 保存), then found by the sales queries
	// and the Top10 lists, all opened through frmMain's menu handlers and driven through their own handlers.
	public class SalesJobTests : IDisposable
	{
		readonly Assist assist = new Assist();
		readonly frmMain main;

		public SalesJobTests()
		{
			TestDatabase.Fresh();
			assist.EmployeeId = "0001";
			assist.CompanyIsUseAccount = true;
			assist.CompanyAccountMonthDateToday = DateTime.Today;
			main = new frmMain(assist);
			main.Show();

			// 商品甲: 10 in stock worth 100 (cost price 10), wholesale price 12, retail price 15
			Products product = new Products();
			DataSet products = product.GetProducts("0000");
			DataRow p = products.Tables["StockSellStorage_Products"].NewRow();
			p["ProductId"] = "P001";
			p["CompanyId"] = "0000";
			p["ProductName"] = "商品甲";
			p["ProductBatchPrice"] = 12.0;
			p["ProductGroceryPrice"] = 15.0;
			p["ProductPrice"] = 10.0;
			p["ProductQuantity"] = 10;
			p["ProductSum"] = 100.0;
			p["ProductQuantityInputTotal"] = 10;
			p["ProductSumInputTotal"] = 100.0;
			p["OperationTime"] = DateTime.Now;
			products.Tables["StockSellStorage_Products"].Rows.Add(p);
			Assert.DoesNotContain("失败", product.UpdateProducts(products.GetChanges()));
			Directory.CreateDirectory("CrystalReport");
		}

		public void Dispose()
		{
			main.Dispose();
		}

		T Open<T>(string menuHandler) where T : Form
		{
			Modal.Invoke(main, menuHandler, main, EventArgs.Empty);
			Application.DoEvents();
			return main.MdiChildren.OfType<T>().Single();
		}

		// Opens a chooser through the form's button handler and double-clicks its first row.
		static void Choose(Form form, string handler)
		{
			Assert.Empty(Modal.Run(() => Modal.Invoke(form, handler, form, EventArgs.Empty), onForm: chooser =>
			{
				DataGrid dg = chooser.Controls.OfType<DataGrid>().Single();
				dg.CurrentCell = new DataGridCell(0, 0);
				Modal.Invoke(chooser, dg.Name + "_DoubleClick", dg, EventArgs.Empty);
			}));
		}

		// Clicks toolbar button index of form; returns the MessageBox texts.
		static List<string> Click(Form form, string toolBar, int index)
		{
			return Modal.Run(() => Modal.Click(form, Modal.Field<ToolBar>(form, toolBar), index, toolBar + "_ButtonClick"));
		}

		static DataRowView Row(Form form, string grid)
		{
			return ((DataView)Modal.Field<DataGrid>(form, grid).DataSource).Cast<DataRowView>().Single();
		}

		// Runs an S-layout query (button 0) with the report file present; returns the report it opened.
		static ReportDocument Report(Form form, string toolBar, string rpt)
		{
			File.WriteAllText("CrystalReport/" + rpt, "");
			ReportDocument report = null;
			Assert.Empty(Modal.Run(() => Modal.Click(form, Modal.Field<ToolBar>(form, toolBar), 0, toolBar + "_ButtonClick"),
				DialogResult.OK, f => report = (ReportDocument)Modal.Field<CrystalReportViewer>(f, "crvInput").ReportSource));
			Assert.Equal("CrystalReport/" + rpt, report.FileName);
			return report;
		}

		static DataRow Sale(string sellId)
		{
			return new Sells().GetSells(sellId, "", DateTime.Now, DateTime.Now, true, "-1", "0000").Tables[0].Rows.Cast<DataRow>().Single();
		}

		static DataRow Product()
		{
			return new Products().GetProducts("0000").Tables["StockSellStorage_Products"].Rows.Cast<DataRow>().Single();
		}

		// "account debit credit" of every voucher line
		static string[] Vouchers()
		{
			DataSet items = new AccountItems().GetAccountItems("", "-1", DateTime.Now, DateTime.Now, true, "0000");
			return items.Tables["view_AccountItems_Accounts"].Rows.Cast<DataRow>()
				.Select(r => r["AccountId"] + " " + r["AccountItemDebit"] + " " + r["AccountItemCredit"]).OrderBy(s => s).ToArray();
		}

		[Fact]
		public void RetailSaleIsSavedPaidAndShippedAndFoundByTheRetailQueries()
		{
			// 新增零售订单: 现金, 总仓库, 4 × 商品甲 at the retail price 15
			frmSellAddNewByGrocery form = Open<frmSellAddNewByGrocery>("menuItemSellGroceryAddNew_Click");
			string sellId = Modal.Field<TextBox>(form, "txtSellId").Text;
			Choose(form, "btnPayModeName_Click");
			Choose(form, "btnStoreHouseSearch_Click");
			Choose(form, "btnAddNewSellItem_Click");
			Modal.Field<DataGrid>(form, "dgSellItemAddNewByGrocery")[0, 3] = 4;
			Assert.Equal("60.00", Modal.Field<TextBox>(form, "txtSellSum").Text);
			Assert.DoesNotContain("失败", Click(form, "tbSellAddNewByGrocery", 1).Single());
			Assert.Equal("已保存", Modal.Field<Label>(form, "lblMark").Text);

			DataRow sale = Sale(sellId);
			Assert.Equal("0001", sale["CustomerId"]);
			Assert.True(Convert.ToBoolean(sale["SellIsPayment"]));
			Assert.True(Convert.ToBoolean(sale["SellIsStoreHouse"]));
			Assert.Equal("现金", sale["PayModeName"]);
			Assert.Equal("总仓库", sale["StoreHouseName"]);
			Assert.Equal(60.0, Convert.ToDouble(sale["SellSum"]));
			// 4 of 10 leave at the cost price 10
			Assert.Equal(6, Convert.ToInt32(Product()["ProductQuantity"]));
			Assert.Equal(60.0, Convert.ToDouble(Product()["ProductSum"]));
			DataRow movement = new ProductQuantitys().GetProductQuantitys("P001", "", DateTime.Now, DateTime.Now, true, "0000").Tables[0].Rows.Cast<DataRow>().Single();
			Assert.Equal("0001 4 零售", movement["StoreHouseId"] + " " + movement["ProductQuantityOutput"] + " " + movement["Remark"]);
			Assert.Equal(new[] { "101 60 0", "135 0 40", "501 0 60", "511 40 0" }, Vouchers());

			// 零售业务单据查询: the sale with its line
			frmSellAndSellItemQueryByGrocery browse = Open<frmSellAndSellItemQueryByGrocery>("menuItemSellGroceryQuery_Click");
			Assert.Empty(Click(browse, "tbSellAndSellItemQueryByGrocery", 0));
			Assert.Equal(sellId, Modal.Field<TextBox>(browse, "txtSellIdSearch").Text);
			Assert.Equal(4, Convert.ToInt32(Row(browse, "dgSellAndSellItemQueryByGrocery")["SellItemQuantity"]));

			// 零售业务明细查询: the line
			frmSellItemQueryDetailByGrocery detail = Open<frmSellItemQueryDetailByGrocery>("menuItemSellGroceryQueryDetail_Click");
			Assert.Empty(Click(detail, "tbSellItemQueryDetailByGrocery", 0));
			Assert.Equal(sellId, Row(detail, "dgSellItemQueryDetailByGrocery")["SellId"]);

			// 零售业务汇总查询 按商品: the report gets 4 of 商品甲 for 60
			frmSellItemQueryByGrocery total = Open<frmSellItemQueryByGrocery>("menuItemSellGroceryQueryTotal_Click");
			DataRow line = Report(total, "tbSellItemQueryByGrocery", "crtSellItemQueryByProductByGrocery.rpt")
				.DataSource.Tables["view_SellItems_Sells_Products_Customers"].Rows.Cast<DataRow>().Single();
			Assert.Equal("商品甲 4 60", line["ProductName"] + " " + line["SellItemQuantity"] + " " + line["SellItemSum"]);
		}

		[Fact]
		public void SalesOrderIsSavedWithVatAndFoundByTheSalesQueriesAndTop10()
		{
			// 客户乙 (the retail customer 0001 is not offered to sales orders)
			Customers customer = new Customers();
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
			frmSellAddNew form = Open<frmSellAddNew>("menuItemSellNew_Click");
			string sellId = Modal.Field<TextBox>(form, "txtSellId").Text;
			Choose(form, "btnCustomerSearch_Click");
			Choose(form, "btnStoreHouseSearch_Click");
			Choose(form, "btnAddNewSellItem_Click");
			DataGrid dg = Modal.Field<DataGrid>(form, "dgSellItemAddNew");
			dg[0, 3] = 4;
			dg[0, 6] = 117;
			Modal.Field<CheckBox>(form, "chkIsStoreHouse").Checked = true;
			Assert.DoesNotContain("失败", Click(form, "tbSellAddNew", 1).Single());
			Assert.Equal("已保存", Modal.Field<Label>(form, "lblMark").Text);

			DataRow sale = Sale(sellId);
			Assert.False(Convert.ToBoolean(sale["SellIsPayment"]));
			Assert.True(Convert.ToBoolean(sale["SellIsStoreHouse"]));
			Assert.Equal("客户乙", sale["CustomerName"]);
			Assert.Equal(117.0, Convert.ToDouble(sale["SellSum"]));
			Assert.Equal(6, Convert.ToInt32(Product()["ProductQuantity"]));
			// receivable 117 = sales 100 + output VAT 17; cost 40
			Assert.Equal(new[] { "122 117 0", "135 0 40", "22101002 0 17", "501 0 100", "511 40 0" }, Vouchers());

			// 销售订单查询, unpaid only
			frmSellQuery query = Open<frmSellQuery>("menuItemSellQuery_Click");
			Modal.Field<ComboBox>(query, "cboIsPayment").SelectedItem = "未收款";
			Assert.Empty(Click(query, "tbSellQuery", 0));
			Assert.Equal(sellId, Row(query, "dgSellQuery")["SellId"]);

			// 销售单据查询: the order, its state and its line
			frmSellAndSellItemQuery browse = Open<frmSellAndSellItemQuery>("menuItemSellItemQuery_Click");
			Assert.Empty(Click(browse, "tbSellAndSellItemQuery", 0));
			Assert.Equal(sellId, Modal.Field<TextBox>(browse, "txtSellIdSearch").Text);
			Assert.Equal("未收款 已出库", Modal.Field<Label>(browse, "lblIsPayment").Text + " " + Modal.Field<Label>(browse, "lblIsStoreHouse").Text);
			Assert.Equal(4, Convert.ToInt32(Row(browse, "dgSellAndSellItemQuery")["SellItemQuantity"]));

			// 销售明细查询
			frmSellItemQueryDetail detail = Open<frmSellItemQueryDetail>("menuItemSellGetPayCheckQueryDetail_Click");
			Assert.Empty(Click(detail, "tbSellItemQueryDetail", 0));
			Assert.Equal(sellId, Row(detail, "dgSellItemQueryDetail")["SellId"]);

			// 销售汇总查询 按客户
			frmSellItemQuery total = Open<frmSellItemQuery>("menuItemSellGetPayCheckQuery_Click");
			Modal.Field<ComboBox>(total, "cboChooseType").SelectedItem = "按客户";
			DataRow line = Report(total, "tbSellItemQuery", "crtSellItemQueryByCustomer.rpt")
				.DataSource.Tables["view_SellItems_Sells_Products_Customers"].Rows.Cast<DataRow>().Single();
			Assert.Equal("客户乙 商品甲 4 117", line["CustomerName"] + " " + line["ProductName"] + " " + line["SellItemQuantity"] + " " + line["SellItemSum"]);

			// 商品销售排行榜 and 客户销售排行榜
			frmSellProductTop10 productTop10 = Open<frmSellProductTop10>("menuItemSellProductTop10_Click");
			Assert.Empty(Click(productTop10, "tbSellProductTop10", 0));
			DataRowView top = Row(productTop10, "dgSellProductTop10");
			Assert.Equal("商品甲 4 117", top["ProductName"] + " " + top["SellItemQuantity"] + " " + top["SellItemSum"]);
			frmSellCustomerTop10 customerTop10 = Open<frmSellCustomerTop10>("menuItemSellCustomerTop10_Click");
			Assert.Empty(Click(customerTop10, "tbSellCustomerTop10", 0));
			top = Row(customerTop10, "dgSellCustomerTop10");
			Assert.Equal("客户乙 4 117", top["CustomerName"] + " " + top["SellQuantity"] + " " + top["SellSum"]);
		}
	}
}
