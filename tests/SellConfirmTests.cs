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
	// 销售收款确认 and 商品出仓确认: a sale saved unpaid and unshipped (as frmSellAddNew saves one) is found,
	// given a pay mode / warehouse through the choosers and confirmed, all through the forms' own handlers.
	public class SellConfirmTests : IDisposable
	{
		readonly Assist assist = new Assist();
		readonly frmMain main;
		readonly string sellId;

		public SellConfirmTests()
		{
			TestDatabase.Fresh();
			assist.EmployeeId = "0001";
			assist.CompanyIsUseAccount = true;
			assist.CompanyAccountMonthDateToday = DateTime.Today;
			main = new frmMain(assist);
			main.Show();

			// 商品甲: 10 in stock worth 100 (average price 10)
			TestData.AddProduct("P001", "商品甲", 10, 10.0);

			// 4 of them sold to 零售客户 for 60, neither paid nor shipped
			Sells sell = new Sells();
			DataSet sells = sell.GetNewSell("0000");
			sellId = "0000" + assist.GetPrimaryKeyByDate();
			DataRow item = sells.Tables["StockSellStorage_SellItems"].NewRow();
			item["SellItemId"] = "0000" + assist.GetPrimaryKeyByDate();
			item["SellId"] = sellId;
			item["CompanyId"] = "0000";
			item["ProductId"] = "P001";
			item["SellItemQuantity"] = 4;
			item["SellItemSum"] = 60.0;
			item["Remark"] = "";
			item["Operator"] = "0001";
			item["OperationTime"] = DateTime.Now;
			sells.Tables["StockSellStorage_SellItems"].Rows.Add(item);
			DataRow head = sells.Tables["StockSellStorage_Sells"].NewRow();
			head["SellId"] = sellId;
			head["CompanyId"] = "0000";
			head["CustomerId"] = "0001";
			head["PayModeId"] = "";
			head["StoreHouseId"] = "";
			head["SellIsStoreHouse"] = false;
			head["SellStoreHouseTime"] = DateTime.Now;
			head["SellIsPayment"] = false;
			head["SellPaymentTime"] = DateTime.Now;
			head["SellQuantity"] = 4;
			head["SellSum"] = 60.0;
			head["Remark"] = "";
			head["Operator"] = "0001";
			head["OperationTime"] = DateTime.Now;
			sells.Tables["StockSellStorage_Sells"].Rows.Add(head);
			Assert.DoesNotContain("失败", sell.UpdateSells(sells.GetChanges()) + new SellItems().InsertSellItems(sells));
		}

		public void Dispose()
		{
			main.Dispose();
		}

		// Opens the form from frmMain's menu, searches (toolbar 0), picks the first row in the chooser
		// that chooserHandler opens, and confirms (toolbar 6, answering OK); returns the MessageBox texts.
		// The first confirmation is refused by the database: it must post nothing.
		List<string> Confirm<T>(string menuHandler, string toolBar, string chooserHandler) where T : Form
		{
			T form = Modal.Open<T>(main, menuHandler);
			Assert.Empty(Modal.Click(form, toolBar, 0));
			Modal.Choose(form, chooserHandler);
			TestDatabase.Refuse("UPDATE", "StockSellStorage_Sells");
			Assert.Contains("失败", Modal.Click(form, toolBar, 6)[1]);
			Assert.Empty(TestData.Vouchers());
			TestDatabase.Allow("UPDATE", "StockSellStorage_Sells");
			return Modal.Click(form, toolBar, 6);
		}

		[Fact]
		public void PaymentMarksTheSalePaidAndSettlesTheReceivable()
		{
			List<string> texts = Confirm<frmSellPaymentUpdate>("menuItemSellGetPayCheck_Click", "tbSellPaymentUpdate", "btnPayModeNameSearch_Click");
			Assert.Equal(new[] { "你真的要确认收款吗？" }, texts.Take(1));
			Assert.DoesNotContain("失败", texts[1]);

			DataRow sale = TestData.Sale(sellId);
			Assert.True(Convert.ToBoolean(sale["SellIsPayment"]));
			Assert.Equal("现金", sale["PayModeName"]);
			Assert.False(Convert.ToBoolean(sale["SellIsStoreHouse"]));
			Assert.Equal(new[] { "101 60 0", "122 0 60" }, TestData.Vouchers());
		}

		[Fact]
		public void ShippingTakesTheGoodsOutOfStockAndPostsTheirCost()
		{
			List<string> texts = Confirm<frmSellStoreHouseUpdate>("menuItemSellOutStoreCheck_Click", "tbSellStoreHouseUpdate", "btnStoreHouseSearch_Click");
			Assert.Equal(new[] { "你真的要确认商品出库吗？" }, texts.Take(1));
			Assert.DoesNotContain("失败", texts[1]);

			DataRow sale = TestData.Sale(sellId);
			Assert.True(Convert.ToBoolean(sale["SellIsStoreHouse"]));
			Assert.Equal("总仓库", sale["StoreHouseName"]);
			Assert.False(Convert.ToBoolean(sale["SellIsPayment"]));
			// 4 of 10 leave at the average price 10
			DataRow product = TestData.Product("P001");
			Assert.Equal(6, Convert.ToInt32(product["ProductQuantity"]));
			Assert.Equal(60.0, Convert.ToDouble(product["ProductSum"]));
			DataRow movement = TestData.ProductMovement("P001");
			Assert.Equal("0001", movement["StoreHouseId"]);
			Assert.Equal(0, Convert.ToInt32(movement["ProductQuantityInput"]));
			Assert.Equal(4, Convert.ToInt32(movement["ProductQuantityOutput"]));
			Assert.Equal(new[] { "135 0 40", "511 40 0" }, TestData.Vouchers());
		}
	}
}
