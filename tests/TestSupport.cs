using System;
using System.Data;
using System.IO;
using System.Linq;
using Bralatia.StockSellStorage.StockSellStorageBusiness;
using Mono.Data.Sqlite;
using Xunit;

namespace StockSellStorageClient.Tests
{
	/// <summary>
	/// A fresh database made from the shipped script Data/StockSellStorage.sql (copied beside the test assembly).
	/// </summary>
	public static class TestDatabase
	{
		/// <summary>
		/// Makes a new folder holding Config/StockSellStorage.Config, Data/StockSellStorage.mdb (fresh from the
		/// script) and Data/Backup/, makes it the current directory (ModuleConfig reads Config/... from there)
		/// and returns it.
		/// </summary>
		public static string Fresh()
		{
			string baseDir = AppDomain.CurrentDomain.BaseDirectory;
			string dir = Path.Combine(Path.GetTempPath(), "sss-test-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Path.Combine(dir, "Config"));
			Directory.CreateDirectory(Path.Combine(dir, "Data", "Backup"));
			File.Copy(Path.Combine(baseDir, "Config", "StockSellStorage.Config"), Path.Combine(dir, "Config", "StockSellStorage.Config"));
			using (SqliteConnection connection = new SqliteConnection("Data Source=" + Path.Combine(dir, "Data", "StockSellStorage.mdb")))
			{
				connection.Open();
				using (SqliteCommand command = new SqliteCommand(File.ReadAllText(Path.Combine(baseDir, "Data", "StockSellStorage.sql")), connection))
				{
					command.ExecuteNonQuery();
				}
			}
			Directory.SetCurrentDirectory(dir);
			return dir;
		}

		/// <summary>
		/// Makes the database refuse each action ("INSERT" or "UPDATE") on table for the rows that match when, as a
		/// failing server would, until Allow.
		/// </summary>
		public static void Refuse(string action, string table, string when = "1")
		{
			Execute("CREATE TRIGGER refuse_" + action + "_" + table + " BEFORE " + action + " ON " + table + " WHEN " + when + " BEGIN SELECT RAISE(ABORT, 'refused'); END");
		}

		public static void Allow(string action, string table)
		{
			Execute("DROP TRIGGER refuse_" + action + "_" + table);
		}

		static void Execute(string sql)
		{
			using (SqliteConnection connection = new SqliteConnection("Data Source=Data/StockSellStorage.mdb"))
			{
				connection.Open();
				new SqliteCommand(sql, connection).ExecuteNonQuery();
			}
		}

		/// <summary>Writes empty CrystalReport/name.rpt files in the current directory, so that printing finds them.</summary>
		public static void AddReportFiles(params string[] names)
		{
			Directory.CreateDirectory("CrystalReport");
			foreach (string name in names)
				File.WriteAllText("CrystalReport/" + name + ".rpt", "");
		}
	}

	/// <summary>Rows of company 0000 written and read through the business classes.</summary>
	public static class TestData
	{
		/// <summary>
		/// Saves a product as frmProductInput saves a new row (every amount 0), holding quantity at price (all of it
		/// counted as received) and the given sale prices and alarm quantity.
		/// </summary>
		public static void AddProduct(string id, string name, int quantity = 0, double price = 0, double batchPrice = 0, double groceryPrice = 0, int alarmQuantity = 0)
		{
			Products product = new Products();
			DataSet products = product.GetProducts("0000");
			DataRow row = products.Tables["StockSellStorage_Products"].NewRow();
			row["ProductId"] = id;
			row["CompanyId"] = "0000";
			row["ProductName"] = name;
			row["ProductQualityDate"] = 0;
			row["ProductWeight"] = 0;
			row["ProductBatchPrice"] = batchPrice;
			row["ProductGroceryPrice"] = groceryPrice;
			row["ProductPrice"] = price;
			row["ProductQuantity"] = quantity;
			row["ProductSum"] = quantity * price;
			row["ProductAlarmQuantity"] = alarmQuantity;
			row["ProductQuantityInputTotal"] = quantity;
			row["ProductSumInputTotal"] = quantity * price;
			row["Operator"] = "0001";
			row["OperationTime"] = DateTime.Now;
			products.Tables["StockSellStorage_Products"].Rows.Add(row);
			Assert.DoesNotContain("失败", product.UpdateProducts(products.GetChanges()));
		}

		public static DataRow Product(string id)
		{
			return new Products().GetProducts("0000").Tables["StockSellStorage_Products"].Rows.Cast<DataRow>().Single(r => (string)r["ProductId"] == id);
		}

		/// <summary>The one stock movement of the product today.</summary>
		public static DataRow ProductMovement(string productId)
		{
			return new ProductQuantitys().GetProductQuantitys(productId, "", DateTime.Now, DateTime.Now, true, "0000").Tables[0].Rows.Cast<DataRow>().Single();
		}

		public static DataRow Sale(string sellId)
		{
			return new Sells().GetSells(sellId, "", DateTime.Now, DateTime.Now, true, "-1", "0000").Tables[0].Rows.Cast<DataRow>().Single();
		}

		/// <summary>"account debit credit" followed by moreColumns of every voucher line dated today, sorted.</summary>
		public static string[] Vouchers(params string[] moreColumns)
		{
			DataSet items = new AccountItems().GetAccountItems("", "-1", DateTime.Now, DateTime.Now, true, "0000");
			return Rows(items.Tables["view_AccountItems_Accounts"], new[] { "AccountId", "AccountItemDebit", "AccountItemCredit" }.Concat(moreColumns).ToArray())
				.OrderBy(s => s).ToArray();
		}

		/// <summary>The given columns of each row, joined by spaces.</summary>
		public static string[] Rows(DataView view, params string[] columns)
		{
			return view.Cast<DataRowView>().Select(r => string.Join(" ", columns.Select(c => r[c].ToString()))).ToArray();
		}

		public static string[] Rows(DataTable table, params string[] columns)
		{
			return Rows(table.DefaultView, columns);
		}
	}
}
