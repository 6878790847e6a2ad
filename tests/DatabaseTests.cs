/*
 * Drives the business classes directly, without forms, against a fresh database for each test. The
 * tests cover saving through a DataSet, login and password change, a purchase, sale and transfer
 * cycle with its stock figures, expenses, taxes, vouchers with ledger history, and the log. Every
 * test body runs inside Quiet, so a MessageBox from a failing query becomes a test failure instead
 * of a hang. AddRow fills in the bookkeeping columns that the forms set on new rows.
 */
using System;
using System.Data;
using System.Globalization;
using System.Threading;
using Bralatia.StockSellStorage.StockSellStorageBusiness;
using Xunit;

namespace StockSellStorageClient.Tests
{
	// The Jet stand-in (stubs/OleDb.cs) over the shipped script, through the business classes as the forms call them.
	public class DatabaseTests
	{
		private readonly Assist assist = new Assist();
		/// <summary>
		/// Yesterday to tomorrow, so anything saved during the test falls inside the range whatever
		/// the time of day.
		/// </summary>
		private readonly DateTime from = DateTime.Today.AddDays(-1), to = DateTime.Today.AddDays(1);

		public DatabaseTests()
		{
			TestDatabase.Fresh();
		}

		[Fact]
		public void AreasSavedThroughCommandBuilder()
		{
			Quiet(() =>
			{
				Areas area = new Areas();
				DataSet areas = area.GetAreas("0000");
				DataTable table = areas.Tables["StockSellStorage_Areas"];
				Assert.Equal(typeof(DateTime), table.Columns["OperationTime"].DataType);
				DataRow dr = table.NewRow();
				dr["AreaId"] = "A1";
				dr["CompanyId"] = "0000";
				dr["AreaName"] = "华东";
				dr["Operator"] = "0001";
				dr["OperationTime"] = DateTime.Now;
				table.Rows.Add(dr);
				Assert.Equal("插入成功，已插入1行。", area.UpdateAreas(areas.GetChanges()));
				// AcceptChanges after each save makes the next GetChanges hold only the new edit;
				// otherwise the insert would be sent again.
				areas.AcceptChanges();

				// edited again in the same DataSet after AcceptChanges, as the form keeps it
				dr["AreaName"] = "华南";
				Assert.Equal("更新成功，已更新1行。", area.UpdateAreas(areas.GetChanges()));
				areas.AcceptChanges();
				Assert.Equal("华南", area.GetAreas("0000").Tables[0].Rows[0]["AreaName"]);

				// the key is (AreaId, CompanyId) and compares like Jet, without regard to case
				DataSet again = area.GetAreas("0000");
				DataRow twin = again.Tables[0].NewRow();
				twin["AreaId"] = "a1";
				twin["CompanyId"] = "0000";
				again.Tables[0].Rows.Add(twin);
				// "a1" collides with the stored "A1" when case is ignored, so this insert must be
				// refused.
				Assert.Contains("失败", area.UpdateAreas(again.GetChanges()));

				// dr still belongs to the accepted areas DataSet. Delete therefore marks it
				// deleted, and GetChanges carries only that deletion.
				dr.Delete();
				Assert.Equal("删除成功，已删除1行。", area.UpdateAreas(areas.GetChanges()));
				Assert.Empty(area.GetAreas("0000").Tables[0].Rows);
			});
		}

		[Fact]
		public void LoginAndPasswordChange()
		{
			Quiet(() =>
			{
				Employees employee = new Employees();
				Assert.Single(employee.GetEmployeeByIdPassword("0000", "0001", "123456").Tables["StockSellStorage_Employees"].Rows);
				Assert.Empty(employee.GetEmployeeByIdPassword("0000", "0001", "wrong").Tables["StockSellStorage_Employees"].Rows);

				DataRow row = employee.GetEmployeeInitial("0000", "0001").Tables[0].Rows[0];
				// SetPowers reads the powers from the login row, and every power is on for
				// employee 0001. The password change must fail with the wrong old password and
				// succeed with the right one.
				assist.SetPowers(row);
				Assert.All(assist.Powers, Assert.True);
				Assert.Equal(new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1), row["CompanyAccountMonthDate"]);

				Assert.Contains("失败", employee.UpdateEmployeePassword("0000", "0001", "wrong", "abc", "0001", DateTime.Now));
				Assert.DoesNotContain("失败", employee.UpdateEmployeePassword("0000", "0001", "123456", "abc", "0001", DateTime.Now));
				Assert.Single(employee.GetEmployeeByIdPassword("0000", "0001", "abc").Tables[0].Rows);
			});
		}

		[Fact]
		public void PurchaseSaleTransferThenClearBusiness()
		{
			Quiet(() =>
			{
				// the client's culture must not change how the #date# literals are read
				CultureInfo culture = Thread.CurrentThread.CurrentCulture;
				Thread.CurrentThread.CurrentCulture = new CultureInfo("zh-CN");
				try
				{
					Products product = new Products();
					DataSet products = product.GetProducts("0000");
					DataRow p = products.Tables["StockSellStorage_Products"].NewRow();
					p["ProductId"] = "P1";
					p["CompanyId"] = "0000";
					p["ProductName"] = "螺丝";
					products.Tables["StockSellStorage_Products"].Rows.Add(p);
					Assert.DoesNotContain("失败", product.UpdateProducts(products));

					// as frmStockAddNew.UpdateStocks: 10 pieces for 117.00, stocked in and paid
					Stocks stock = new Stocks();
					DataSet stocks = stock.GetNewStock("0000");
					string stockId = "0000" + assist.GetPrimaryKeyByDate();
					AddRow(stocks.Tables["StockSellStorage_StockItems"], "StockItemId", "0000" + assist.GetPrimaryKeyByDate(), "StockId", stockId,
						"ProductId", "P1", "ProductName", "螺丝", "StockItemQuantity", 10, "ProductPrice", 11.7, "StockItemSum", 117.0);
					AddRow(stocks.Tables["StockSellStorage_Stocks"], "StockId", stockId, "ProviderId", "", "PayModeId", "0001", "StoreHouseId", "0001",
						"StockIsStoreHouse", true, "StockStoreHouseTime", DateTime.Now, "StockIsPayment", true, "StockPaymentTime", DateTime.Now,
						"StockQuantity", 10, "StockSum", 117.0);
					ProductQuantitys productQuantity = new ProductQuantitys();
					// The returned strings of all the purchase steps are joined so one failure
					// check covers them. For 10 pieces at 117.0, CaluProductPrices gives a
					// ProductPrice of 11.7, which equals 117 / 10.
					string ret = stock.UpdateStocks(stocks.GetChanges()) + new StockItems().InsertStockItems(stocks)
						+ product.UpdateProductsQuantityByStocks(stocks)
						+ productQuantity.InsertProductQuantity("0000" + assist.GetPrimaryKeyByDate(), "0000", "P1", "0001", 10, 0, "进货", "0001", DateTime.Now)
						+ product.CaluProductPrices("0000");
					Assert.DoesNotContain("失败", ret);
					// The grouped query returns the totals 10 and 117. The third query starts at
					// tomorrow, after today's purchase, and so finds nothing.
					DataRow bought = stock.GetStocksByChoose("", "", "", "", "true", "true", from, to, false, "0000", "按供货商").Tables[0].Rows[0];
					Assert.Equal(10L, bought["StockItemQuantity"]);
					Assert.Equal(117.0, bought["StockItemSum"]);
					Assert.Single(stock.GetStocksByChoose(stockId, "", "", "", "-1", "-1", from, to, false, "0000", "").Tables[0].Rows);
					Assert.Empty(stock.GetStocksByChoose("", "", "", "", "-1", "-1", to, to.AddDays(1), false, "0000", "").Tables[0].Rows);
					Assert.Equal(11.7, product.GetProducts("0000").Tables["StockSellStorage_Products"].Rows[0]["ProductPrice"]);

					// as frmSellAddNew.UpdateSells: 4 pieces for 60.00 to the retail customer, at cost 46.80
					Sells sell = new Sells();
					DataSet sells = sell.GetNewSell("0000");
					string sellId = "0000" + assist.GetPrimaryKeyByDate();
					AddRow(sells.Tables["StockSellStorage_SellItems"], "SellItemId", "0000" + assist.GetPrimaryKeyByDate(), "SellId", sellId,
						"ProductId", "P1", "SellItemQuantity", 4, "SellItemSum", 60.0, "ProductCostCurrent", 46.8);
					AddRow(sells.Tables["StockSellStorage_Sells"], "SellId", sellId, "CustomerId", "0001", "PayModeId", "0001", "StoreHouseId", "0001",
						"SellIsStoreHouse", true, "SellStoreHouseTime", DateTime.Now, "SellIsPayment", true, "SellPaymentTime", DateTime.Now,
						"SellQuantity", 4, "SellSum", 60.0);
					ret = sell.UpdateSells(sells.GetChanges()) + new SellItems().InsertSellItems(sells) + product.UpdateProductsQuantityBySells(sells)
						+ productQuantity.InsertProductQuantity("0000" + assist.GetPrimaryKeyByDate(), "0000", "P1", "0001", 0, 4, "销售", "0001", DateTime.Now);
					Assert.DoesNotContain("失败", ret);
					DataRow sold = sell.GetSellsByChoose("", "0001", "", "", "-1", "-1", from, to, false, "0000", "按客户").Tables[0].Rows[0];
					Assert.Equal(60.0, sold["SellItemSum"]);
					DataRow left = product.GetProducts("0000").Tables["StockSellStorage_Products"].Rows[0];
					Assert.Equal(6, left["ProductQuantity"]);
					// Selling 4 of 10 leaves 6. ProductSum is 6 × 11.7 = 70.2, the same as 117 −
					// 46.8, and it is compared to 6 decimal places because the double may not be
					// exact.
					Assert.Equal(70.2, Convert.ToDouble(left["ProductSum"]), 6);

					// as frmProductExchangeStoreHouse: 2 pieces from warehouse 0001 to 0002
					StoreHouseMoveItems move = new StoreHouseMoveItems();
					string moveId = "0000" + assist.GetPrimaryKeyByDate();
					// A transfer is two quantity rows and two move rows sharing moveId. Warehouse
					// 0001 drops from 6 to 4 and warehouse 0002 gets 2.
					ret = productQuantity.InsertProductQuantity("0000" + assist.GetPrimaryKeyByDate(), "0000", "P1", "0002", 2, 0, "调入", "0001", DateTime.Now)
						+ productQuantity.InsertProductQuantity("0000" + assist.GetPrimaryKeyByDate(), "0000", "P1", "0001", 0, 2, "调出", "0001", DateTime.Now)
						+ move.InsertStoreHouseMoveItem("0000" + assist.GetPrimaryKeyByDate(), "0000", "P1", "0002", moveId, 2, 0, "调入", "0001", DateTime.Now)
						+ move.InsertStoreHouseMoveItem("0000" + assist.GetPrimaryKeyByDate(), "0000", "P1", "0001", moveId, 0, 2, "调出", "0001", DateTime.Now);
					Assert.DoesNotContain("失败", ret);
					Assert.Equal(2, move.GetStoreHouseMoveItemsByCheck(moveId, from, to, false, "0000").Tables[0].Rows.Count);
					Assert.Equal(4, product.GetProductsByStoreHouse("0000", "0001").Tables["StockSellStorage_Products"].Rows[0]["ProductQuantity"]);
					Assert.Equal(2, product.GetProductsByStoreHouse("0000", "0002").Tables["StockSellStorage_Products"].Rows[0]["ProductQuantity"]);

					// After ClearBusiness the stock query finds no rows and the product quantity
					// is back to 0.
					Assert.DoesNotContain("失败", new Others().ClearBusiness("0000"));
					Assert.Empty(stock.GetStocksByChoose("", "", "", "", "-1", "-1", from, to, true, "0000", "").Tables[0].Rows);
					Assert.Equal(0, product.GetProducts("0000").Tables["StockSellStorage_Products"].Rows[0]["ProductQuantity"]);
				}
				finally
				{
					Thread.CurrentThread.CurrentCulture = culture;
				}
			});
		}

		[Fact]
		public void ExpenseTaxVoucherLedgerHistoryThenClearAccount()
		{
			Quiet(() =>
			{
				Assert.DoesNotContain("失败", new CostItems().InsertCostItem("C1", "0000", "0001", 12.5, "", "0001", DateTime.Now));
				Assert.Equal(12.5, new CostItems().GetCostItems(from, to, false, "0000", "汇总").Tables[0].Rows[0]["CostItemSum"]);
				Assert.DoesNotContain("失败", new TaxItems().InsertTaxItem("T1", "0000", "0001", 17.0, "", "0001", DateTime.Now));
				Assert.Single(new TaxItems().GetTaxItems(from, to, false, "0000", "").Tables[0].Rows);

				// opening balance of cash 100 (as frmAccountInitial saves it), then a voucher inserted, approved, read in the ledger
				Accounts account = new Accounts();
				DataSet accounts = account.GetAccounts("0000");
				// Only the current opening balance of 100 is set here, with no year-opening
				// figure.
				accounts.Tables["StockSellStorage_Accounts"].Select("AccountId = '101'")[0]["AccountBeginDebit"] = 100.0;
				Assert.DoesNotContain("失败", account.UpdateAccounts(accounts.GetChanges()));
				AccountItems accountItem = new AccountItems();
				string voucher = "0000" + assist.GetPrimaryKeyByDate();
				string ret = accountItem.InsertAccountItemByProc("0000" + assist.GetPrimaryKeyByDate(), "0000", voucher, "101", 50, 0, false, DateTime.Today, "0001", "", 0, "借", "收款", "0001", DateTime.Now)
					+ accountItem.InsertAccountItemByProc("0000" + assist.GetPrimaryKeyByDate(), "0000", voucher, "501", 0, 50, false, DateTime.Today, "0001", "", 0, "贷", "收款", "0001", DateTime.Now);
				Assert.DoesNotContain("失败", ret);
				// GetAccountItems returns null while the voucher is unapproved. Once UpdateIsCheck
				// approves it, the ledger row shows 100 + 50 = 150, followed by the 期初余额 row.
				Assert.Null(accountItem.GetAccountItems("101", from, to, "0000"));
				Assert.DoesNotContain("失败", accountItem.UpdateIsCheck(voucher, "0000", "0001", "0001", DateTime.Now));
				DataTable ledger = accountItem.GetAccountItems("101", from, to, "0000").Tables["view_AccountItems_Accounts"];
				Assert.Equal("现金", ledger.Rows[0]["AccountName"]);
				Assert.Equal(150.0, ledger.Rows[0]["AccountItemBalance"]);
				Assert.Equal("期初余额", ledger.Rows[1]["Remark"]);

				// month-end snapshot and the history ledger that starts from it
				DateTime month = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
				// InsertAccountsHistory snapshots the month, and the history keeps the opening
				// 100. ClearAccount then removes the entries and sets the live opening balance
				// back to 0.
				Assert.DoesNotContain("失败", account.InsertAccountsHistory(month, "0001", DateTime.Now, "0000"));
				Assert.Equal(100.0, account.GetAccountsBeginHistory("101", month, "0000").Tables[0].Rows[0]["AccountBeginDebit"]);
				Assert.NotNull(accountItem.GetAccountItemsHistory("101", month, to, "0000"));

				Assert.DoesNotContain("失败", new Others().ClearAccount("0000"));
				Assert.Null(accountItem.GetAccountItems("101", from, to, "0000"));
				Assert.Equal(0.0, account.GetAccountsBegin("101", "0000").Tables[0].Rows[0]["AccountBeginDebit"]);
			});
		}

		[Fact]
		public void LogWrittenQueriedCleared()
		{
			Quiet(() =>
			{
				Logs log = new Logs();
				Assert.DoesNotContain("失败", log.InsertLog("0001" + assist.GetPrimaryKeyByDate(), "0000", "进入系统", "0001", DateTime.Now));
				Assert.Single(log.GetLogs(from, to, false, "0000").Tables[0].Rows);
				// DeleteLogs empties the company's log, which the overload without dates then
				// confirms.
				Assert.DoesNotContain("失败", log.DeleteLogs("0000"));
				Assert.Empty(log.GetLogs("0000").Tables[0].Rows);
			});
		}

		// A query that fails shows a MessageBox (SuperData): answered here, so the test fails instead of waiting.
		private static void Quiet(Action test)
		{
			// Modal.Run returns the texts of any MessageBoxes shown while the action runs, and
			// there must be none.
			Assert.Empty(Modal.Run(test));
		}

		// A new row as the forms make it: CompanyId, Remark, Operator and OperationTime, then the given columns.
		private static void AddRow(DataTable table, params object[] values)
		{
			// values are name and value pairs: each even index names a column and the next entry
			// is its value, as in "ProductId", "P1". The row is added to the table only after
			// every column is set.
			DataRow dr = table.NewRow();
			dr["CompanyId"] = "0000";
			dr["Remark"] = "";
			dr["Operator"] = "0001";
			dr["OperationTime"] = DateTime.Now;
			for (int i = 0; i < values.Length; i += 2)
				dr[(string)values[i]] = values[i + 1];
			table.Rows.Add(dr);
		}
	}
}
