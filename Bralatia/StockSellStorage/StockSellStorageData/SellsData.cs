/*
 * Builds Jet SQL text for sales reports and sale-entry data, runs it through the inherited
 * GetDataSet, and updates sales through UpdateDataSet and stored procedures. Every query is
 * limited to one company, and caller text passes through EscapeSql before it is put inside single
 * quotes. The filter arguments share conventions: an empty id string skips that filter, "-1" skips
 * a flag filter, and iIgnoreDate drops the date range. Methods that return several tables call
 * GetDataSet once and then hand the same DataSet back to the three-argument GetDataSet for each
 * further table. They return null as soon as any step yields null.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Globalization;
using Bralatia.StockSellStorage.StockSellStorageSuper;

namespace Bralatia.StockSellStorage.StockSellStorageData
{
	/// <summary>
	/// 销售单数据类。
	/// </summary>
	public class SellsData : SuperData
	{
		/// <summary>
		/// 缺省构造函数。
		/// </summary>
		public SellsData()
		{
		}
		/// <summary>
		/// 构造函数。
		/// </summary>
		public SellsData(string iConnectionString)
			: base(iConnectionString)
		{
		}
		/// <summary>
		/// 得到日期区段内按客户的汇总列表。
		/// </summary>
		public DataSet GetSellsByCustomerTop10(string iIsPayment, DateTime iStartDate1, DateTime iStartDate2, bool iIgnoreDate, string iCompanyId)
		{
			//得到sql
			string sql = "SELECT CustomerId, CustomerName, SUM(SellQuantity) AS SellQuantity, SUM(SellSum) AS SellSum FROM view_Sells_Customers_PayModes_StoreHouses WHERE CompanyId ='" + EscapeSql(iCompanyId) + "'";
			// "-1" means either state. Any other value goes through ToSqlBoolean, so "true",
			// "False" or "1" are accepted and anything else throws before a query runs.
			if (iIsPayment != "-1")
				sql = sql + " AND SellIsPayment =" + ToSqlBoolean(iIsPayment);
			// Between includes both bounds, so a sale stamped exactly at iStartDate2 is counted.
			if (!iIgnoreDate)
			{
				// Jet date literals go between # marks, written month-first with the invariant
				// culture, the order Jet parses.
				sql = sql + " AND (OperationTime Between #" + JetDate(iStartDate1);
				sql = sql + "# And #" + JetDate(iStartDate2) + "#)";
			}
			// The result has one row per customer with summed quantity and amount. There is no
			// ORDER BY, so row order is left to the database.
			sql += " GROUP BY CustomerId, CustomerName";
			string tableName = "view_Sells_Customers_PayModes_StoreHouses";
			//查询返回
			DataSet dataSet = this.GetDataSet(sql, tableName);
			return dataSet;
		}
		/// <summary>
		/// 得到销售产品汇总。
		/// </summary>
		public DataSet GetSellsByProductTop10(string iIsPayment, string iIsStoreHouse, DateTime iStartDate1, DateTime iStartDate2, bool iIgnoreDate, string iCompanyId)
		{
			//得到sql
			string sql = "SELECT ProductId, ProductName, SUM(SellItemQuantity) AS SellItemQuantity, SUM(SellItemSum) AS SellItemSum FROM view_SellItems_Sells_Products_Customers WHERE StockSellStorage_SellItems.CompanyId ='" + EscapeSql(iCompanyId) + "'";
			// The result is line-item totals per product. The company filter names the column
			// qualified by StockSellStorage_SellItems, and the date filter the one qualified by
			// StockSellStorage_Sells.
			if (iIsPayment != "-1")
				sql = sql + " AND SellIsPayment =" + ToSqlBoolean(iIsPayment);
			// SellIsStoreHouse follows the same "-1" rule as SellIsPayment.
			if (iIsStoreHouse != "-1")
				sql = sql + " AND SellIsStoreHouse =" + ToSqlBoolean(iIsStoreHouse);
			if (!iIgnoreDate)
			{
				sql = sql + " AND (StockSellStorage_Sells.OperationTime Between #" + JetDate(iStartDate1);
				sql = sql + "# And #" + JetDate(iStartDate2) + "#)";
			}
			// Grouping by id and name gives one row per product, and the rows are sorted by
			// product id.
			sql = sql + " GROUP BY ProductId, ProductName";
			sql = sql + " ORDER BY ProductId ";
			string tableName = "view_SellItems_Sells_Products_Customers";
			//查询返回
			DataSet dataSet = this.GetDataSet(sql, tableName);
			return dataSet;
		}
		/// <summary>
		/// 得到产品汇总。
		/// </summary>
		public DataSet GetSellsByProduct(string iSellId, string iCustomerId, string iPayModeId, string iStoreHouseId, string iIsPayment, string iIsStoreHouse, DateTime iStartDate1, DateTime iStartDate2, bool iIgnoreDate, string iCompanyId)
		{
			//得到sql
			string sql = "SELECT ProductId, ProductName, SUM(SellItemQuantity) AS SellItemQuantity, SUM(SellItemSum) AS SellItemSum FROM view_SellItems_Sells_Products_Customers WHERE StockSellStorage_SellItems.CompanyId ='" + EscapeSql(iCompanyId) + "'";
			// An id filter is skipped only for the exact empty string. A null id still adds the
			// condition, and because EscapeSql(null) adds no text, it matches rows whose column
			// equals ''.
			if (iSellId != "")
				sql = sql + " AND SellId ='" + EscapeSql(iSellId) + "'";
			if (iCustomerId != "")
				sql = sql + " AND CustomerId ='" + EscapeSql(iCustomerId) + "'";
			if (iPayModeId != "")
				sql = sql + " AND PayModeId ='" + EscapeSql(iPayModeId) + "'";
			if (iStoreHouseId != "")
				sql = sql + " AND StoreHouseId ='" + EscapeSql(iStoreHouseId) + "'";
			if (iIsPayment != "-1")
				sql = sql + " AND SellIsPayment =" + ToSqlBoolean(iIsPayment);
			if (iIsStoreHouse != "-1")
				sql = sql + " AND SellIsStoreHouse =" + ToSqlBoolean(iIsStoreHouse);
			if (!iIgnoreDate)
			{
				sql = sql + " AND (StockSellStorage_Sells.OperationTime Between #" + JetDate(iStartDate1);
				sql = sql + "# And #" + JetDate(iStartDate2) + "#)";
			}
			// The grouping matches GetSellsByProductTop10, but the rows are narrowed by the id
			// filters above.
			sql = sql + " GROUP BY ProductId, ProductName";
			sql = sql + " ORDER BY ProductId ";
			string tableName = "view_SellItems_Sells_Products_Customers";
			//查询返回
			DataSet dataSet = this.GetDataSet(sql, tableName);
			return dataSet;
		}
		/// <summary>
		/// 得到客户汇总。
		/// </summary>
		public DataSet GetSellsByCustomer(string iSellId, string iCustomerId, string iPayModeId, string iStoreHouseId, string iIsPayment, string iIsStoreHouse, DateTime iStartDate1, DateTime iStartDate2, bool iIgnoreDate, string iCompanyId)
		{
			//得到sql
			string sql = "SELECT StockSellStorage_Sells.CustomerId, CustomerName, ProductId, ProductName, SUM(SellItemQuantity) AS SellItemQuantity, SUM(SellItemSum) AS SellItemSum FROM view_SellItems_Sells_Products_Customers WHERE StockSellStorage_SellItems.CompanyId ='" + EscapeSql(iCompanyId) + "'";
			// The filters match GetSellsByProduct, but the totals are split per customer and
			// product, so one customer gives one row for each product bought.
			if (iSellId != "")
				sql = sql + " AND SellId ='" + EscapeSql(iSellId) + "'";
			if (iCustomerId != "")
				sql = sql + " AND CustomerId ='" + EscapeSql(iCustomerId) + "'";
			if (iPayModeId != "")
				sql = sql + " AND PayModeId ='" + EscapeSql(iPayModeId) + "'";
			if (iStoreHouseId != "")
				sql = sql + " AND StoreHouseId ='" + EscapeSql(iStoreHouseId) + "'";
			if (iIsPayment != "-1")
				sql = sql + " AND SellIsPayment =" + ToSqlBoolean(iIsPayment);
			if (iIsStoreHouse != "-1")
				sql = sql + " AND SellIsStoreHouse =" + ToSqlBoolean(iIsStoreHouse);
			if (!iIgnoreDate)
			{
				sql = sql + " AND (StockSellStorage_Sells.OperationTime Between #" + JetDate(iStartDate1);
				sql = sql + "# And #" + JetDate(iStartDate2) + "#)";
			}
			// CustomerId is qualified with StockSellStorage_Sells in the select, group and order
			// clauses.
			sql = sql + " GROUP BY StockSellStorage_Sells.CustomerId, CustomerName, ProductId, ProductName";
			sql = sql + " ORDER BY StockSellStorage_Sells.CustomerId ";
			string tableName = "view_SellItems_Sells_Products_Customers";
			//查询返回
			DataSet dataSet = this.GetDataSet(sql, tableName);
			return dataSet;
		}
		/// <summary>
		/// 得到销售单详细项汇总。
		/// </summary>
		public DataSet GetSellsBySell(string iSellId, string iCustomerId, string iPayModeId, string iStoreHouseId, string iIsPayment, string iIsStoreHouse, DateTime iStartDate1, DateTime iStartDate2, bool iIgnoreDate, string iCompanyId)
		{
			//得到sql
			string sql = "SELECT * FROM view_SellItems_Sells_Products_Customers WHERE StockSellStorage_SellItems.CompanyId ='" + EscapeSql(iCompanyId) + "'";
			// The result is ungrouped line-item rows with every column of the view, under the same
			// filter set as the summaries.
			if (iSellId != "")
				sql = sql + " AND SellId ='" + EscapeSql(iSellId) + "'";
			if (iCustomerId != "")
				sql = sql + " AND CustomerId ='" + EscapeSql(iCustomerId) + "'";
			if (iPayModeId != "")
				sql = sql + " AND PayModeId ='" + EscapeSql(iPayModeId) + "'";
			if (iStoreHouseId != "")
				sql = sql + " AND StoreHouseId ='" + EscapeSql(iStoreHouseId) + "'";
			if (iIsPayment != "-1")
				sql = sql + " AND SellIsPayment =" + ToSqlBoolean(iIsPayment);
			if (iIsStoreHouse != "-1")
				sql = sql + " AND SellIsStoreHouse =" + ToSqlBoolean(iIsStoreHouse);
			if (!iIgnoreDate)
			{
				sql = sql + " AND (StockSellStorage_Sells.OperationTime Between #" + JetDate(iStartDate1);
				sql = sql + "# And #" + JetDate(iStartDate2) + "#)";
			}
			// Rows are sorted by sale id, so the items of one sale are adjacent.
			sql = sql + " ORDER BY StockSellStorage_SellItems.SellId ";
			string tableName = "view_SellItems_Sells_Products_Customers";
			//查询返回
			DataSet dataSet = this.GetDataSet(sql, tableName);
			return dataSet;
		}
		/// <summary>
		/// 取得一个空的销售单数据集。
		/// </summary>
		public DataSet GetNewSell(string iCompanyId)
		{
			//得到表数据。
			string sql = "SELECT * FROM StockSellStorage_Sells WHERE '1'='0' ";
			// '1'='0' is always false, so this query yields no rows from StockSellStorage_Sells.
			// The StockSellStorage_SellItems query below uses the same condition.
			sql = sql + " ORDER BY SellId ";
			string tableName = "StockSellStorage_Sells";
			//查询返回
			DataSet dataSet = this.GetDataSet(sql, tableName);
			// A null from any GetDataSet call ends the method with null, and later tables are not
			// loaded.
			if (dataSet == null)
				return null;
			//得到表数据。
			string sql2 = "SELECT * FROM StockSellStorage_SellItems WHERE '1'='0' ";
			sql2 = sql2 + " ORDER BY SellItemId ";
			string tableName2 = "StockSellStorage_SellItems";
			// The three-argument GetDataSet receives the DataSet built so far, and its result
			// replaces dataSet for the next step.
			dataSet = this.GetDataSet(sql2, tableName2, dataSet);
			if (dataSet == null)
				return null;
			//得到表数据。
			string sql3 = "SELECT CustomerId, CompanyId, CustomerName FROM StockSellStorage_Customers WHERE CompanyId ='" + EscapeSql(iCompanyId) + "'";
			// The customer list leaves out CustomerId '0001' and customers whose CustomerStatus is
			// false.
			sql3 = sql3 + " AND CustomerId <> '0001' AND CustomerStatus = true ORDER BY CustomerId ";
			string tableName3 = "StockSellStorage_Customers";
			dataSet = this.GetDataSet(sql3, tableName3, dataSet);
			if (dataSet == null)
				return null;
			//得到表数据。
			string sql4 = "SELECT StoreHouseId, CompanyId, StoreHouseName FROM StockSellStorage_StoreHouses WHERE CompanyId ='" + EscapeSql(iCompanyId) + "'";
			// Only storehouses with StoreHouseStatus true are loaded.
			sql4 = sql4 + " AND StoreHouseStatus = true ORDER BY StoreHouseId ";
			string tableName4 = "StockSellStorage_StoreHouses";
			dataSet = this.GetDataSet(sql4, tableName4, dataSet);
			if (dataSet == null)
				return null;
			//得到表数据。
			string sql5 = "SELECT * FROM view_Products_Areas_ProductCategorys_UnitTypes_WeightTypes WHERE CompanyId ='" + EscapeSql(iCompanyId) + "'";
			sql5 = sql5 + " ORDER BY ProductId ";
			// The product view's query is given the table name StockSellStorage_Products rather
			// than the view's own name.
			string tableName5 = "StockSellStorage_Products";
			dataSet = this.GetDataSet(sql5, tableName5, dataSet);
			if (dataSet == null)
				return null;
			//得到表数据。
			string sql6 = "SELECT PayModeId, CompanyId, PayModeName FROM StockSellStorage_PayModes WHERE CompanyId ='" + EscapeSql(iCompanyId) + "'";
			// Pay modes are filtered by company only, with no status condition, unlike customers
			// and storehouses.
			sql6 = sql6 + " ORDER BY PayModeId ";
			string tableName6 = "StockSellStorage_PayModes";
			dataSet = this.GetDataSet(sql6, tableName6, dataSet);
			return dataSet;
		}
		/// <summary>
		/// 得到销售单明细项和销售单。
		/// </summary>
		public DataSet GetSells(string iSellId, string iCustomerId, DateTime iStartDate1, DateTime iStartDate2, bool iIgnoreDate, string iIsPayment, string iCompanyId)
		{
			//得到sql
			string sql = "SELECT * FROM view_Sells_Customers_PayModes_StoreHouses WHERE CompanyId ='" + EscapeSql(iCompanyId) + "'";
			// sql reads sale headers from the view. sql2 selects only SellId from the base table
			// under the same filters, so it can serve as the IN subquery that picks the matching
			// line items.
			string sql2 = "SELECT SellId FROM StockSellStorage_Sells WHERE CompanyId ='" + EscapeSql(iCompanyId) + "'";
			// Each filter below is appended to both queries in step. If one query had a filter the
			// other lacked, headers and items could cover different sales.
			if (iSellId != "")
			{
				sql = sql + " AND SellId ='" + EscapeSql(iSellId) + "'";
				sql2 = sql2 + " AND SellId ='" + EscapeSql(iSellId) + "'";
			}
			if (iCustomerId != "")
			{
				sql = sql + " AND CustomerId ='" + EscapeSql(iCustomerId) + "'";
				sql2 = sql2 + " AND CustomerId ='" + EscapeSql(iCustomerId) + "'";
			}
			if (!iIgnoreDate)
			{
				sql = sql + " AND (OperationTime Between #" + JetDate(iStartDate1);
				sql = sql + "# And #" + JetDate(iStartDate2) + "#)";
				sql2 = sql2 + " AND (OperationTime Between #" + JetDate(iStartDate1);
				sql2 = sql2 + "# And #" + JetDate(iStartDate2) + "#)";
			}
			if (iIsPayment != "-1")
			{
				sql = sql + " AND SellIsPayment =" + ToSqlBoolean(iIsPayment);
				sql2 = sql2 + " AND SellIsPayment =" + ToSqlBoolean(iIsPayment);
			}
			sql = sql + " ORDER BY SellId ";
			sql2 = sql2 + " ORDER BY SellId ";
			string tableName = "view_Sells_Customers_PayModes_StoreHouses";
			//查询返回
			DataSet dataSet = this.GetDataSet(sql, tableName);
			if (dataSet == null)
				return null;
			//得到sql
			string sql3 = "SELECT * FROM view_SellItems_Products WHERE CompanyId ='" + EscapeSql(iCompanyId) + "'";
			// Line items from view_SellItems_Products are limited to the sales chosen by sql2. For
			// example, with iCustomerId "C1" only items of C1's sales in the date range are
			// returned.
			sql3 = sql3 + " AND SellId IN (" + sql2 + ")";
			sql3 = sql3 + " ORDER BY SellId ";
			string tableName3 = "view_SellItems_Products";
			//查询返回
			dataSet = this.GetDataSet(sql3, tableName3, dataSet);
			if (dataSet == null)
				return null;
			//得到表数据。
			string sql2a = "SELECT PayModeId, CompanyId, PayModeName FROM StockSellStorage_PayModes WHERE CompanyId ='" + EscapeSql(iCompanyId) + "'";
			sql2a = sql2a + " ORDER BY PayModeId ";
			string tableName2a = "StockSellStorage_PayModes";
			dataSet = this.GetDataSet(sql2a, tableName2a, dataSet);
			return dataSet;
		}
		/// <summary>
		/// 得到库房明细项和销售单。
		/// </summary>
		public DataSet GetSellsByStoreHouse(string iSellId, string iCustomerId, DateTime iStartDate1, DateTime iStartDate2, bool iIgnoreDate, string iIsStoreHouse, string iCompanyId)
		{
			//得到sql
			string sql = "SELECT * FROM view_Sells_Customers_PayModes_StoreHouses WHERE CompanyId ='" + EscapeSql(iCompanyId) + "'";
			// This mirrors the seven-argument GetSells, but it filters on SellIsStoreHouse instead
			// of SellIsPayment. It ends with the active storehouses instead of pay modes.
			string sql2 = "SELECT SellId FROM StockSellStorage_Sells WHERE CompanyId ='" + EscapeSql(iCompanyId) + "'";
			if (iSellId != "")
			{
				sql = sql + " AND SellId ='" + EscapeSql(iSellId) + "'";
				sql2 = sql2 + " AND SellId ='" + EscapeSql(iSellId) + "'";
			}
			if (iCustomerId != "")
			{
				sql = sql + " AND CustomerId ='" + EscapeSql(iCustomerId) + "'";
				sql2 = sql2 + " AND CustomerId ='" + EscapeSql(iCustomerId) + "'";
			}
			if (!iIgnoreDate)
			{
				sql = sql + " AND (OperationTime Between #" + JetDate(iStartDate1);
				sql = sql + "# And #" + JetDate(iStartDate2) + "#)";
				sql2 = sql2 + " AND (OperationTime Between #" + JetDate(iStartDate1);
				sql2 = sql2 + "# And #" + JetDate(iStartDate2) + "#)";
			}
			if (iIsStoreHouse != "-1")
			{
				sql = sql + " AND SellIsStoreHouse =" + ToSqlBoolean(iIsStoreHouse);
				sql2 = sql2 + " AND SellIsStoreHouse =" + ToSqlBoolean(iIsStoreHouse);
			}
			sql = sql + " ORDER BY SellId ";
			sql2 = sql2 + " ORDER BY SellId ";
			string tableName = "view_Sells_Customers_PayModes_StoreHouses";
			//查询返回
			DataSet dataSet = this.GetDataSet(sql, tableName);
			if (dataSet == null)
				return null;
			//得到sql
			string sql3 = "SELECT * FROM view_SellItems_Products WHERE CompanyId ='" + EscapeSql(iCompanyId) + "'";
			// As in GetSells, the items are restricted to the SellIds that sql2 selects with the
			// same filters as the headers.
			sql3 = sql3 + " AND SellId IN (" + sql2 + ")";
			sql3 = sql3 + " ORDER BY SellId ";
			string tableName3 = "view_SellItems_Products";
			//查询返回
			dataSet = this.GetDataSet(sql3, tableName3, dataSet);
			if (dataSet == null)
				return null;
			//得到表数据。
			string sql2a = "SELECT StoreHouseId, CompanyId, StoreHouseName FROM StockSellStorage_StoreHouses WHERE CompanyId ='" + EscapeSql(iCompanyId) + "'";
			sql2a = sql2a + " AND StoreHouseStatus = true ORDER BY StoreHouseId ";
			string tableName2a = "StockSellStorage_StoreHouses";
			dataSet = this.GetDataSet(sql2a, tableName2a, dataSet);
			return dataSet;
		}

		/// <summary>
		/// 得到销售单列表。
		/// </summary>
		public DataSet GetSells(string iSellId, string iCustomerId, string iPayModeId, string iStoreHouseId, string iIsPayment, string iIsStoreHouse, DateTime iStartDate1, DateTime iStartDate2, bool iIgnoreDate, string iCompanyId)
		{
			//得到sql
			string sql = "SELECT * FROM view_Sells_Customers_PayModes_StoreHouses WHERE CompanyId ='" + EscapeSql(iCompanyId) + "'";
			// This is the header-only variant with the full filter set. No line items or lookup
			// tables are loaded.
			if (iSellId != "")
				sql = sql + " AND SellId ='" + EscapeSql(iSellId) + "'";
			if (iCustomerId != "")
				sql = sql + " AND CustomerId ='" + EscapeSql(iCustomerId) + "'";
			if (iPayModeId != "")
				sql = sql + " AND PayModeId ='" + EscapeSql(iPayModeId) + "'";
			if (iStoreHouseId != "")
				sql = sql + " AND StoreHouseId ='" + EscapeSql(iStoreHouseId) + "'";
			if (iIsPayment != "-1")
				sql = sql + " AND SellIsPayment =" + ToSqlBoolean(iIsPayment);
			if (iIsStoreHouse != "-1")
				sql = sql + " AND SellIsStoreHouse =" + ToSqlBoolean(iIsStoreHouse);
			if (!iIgnoreDate)
			{
				sql = sql + " AND (OperationTime Between #" + JetDate(iStartDate1);
				sql = sql + "# And #" + JetDate(iStartDate2) + "#)";
			}
			sql = sql + " ORDER BY SellId ";
			string tableName = "view_Sells_Customers_PayModes_StoreHouses";
			//查询返回
			DataSet dataSet = this.GetDataSet(sql, tableName);
			return dataSet;
		}
		/// <summary>
		/// 得到销售单明细项和销售单。
		/// </summary>
		public DataSet GetSellsAndSellItems(string iSellId, string iCustomerId, string iPayModeId, string iStoreHouseId, string iIsPayment, string iIsStoreHouse, DateTime iStartDate1, DateTime iStartDate2, bool iIgnoreDate, string iCompanyId)
		{
			//得到sql
			string sql = "SELECT * FROM view_Sells_Customers_PayModes_StoreHouses WHERE CompanyId ='" + EscapeSql(iCompanyId) + "'";
			// All four id filters, both flags and the date range go into both queries. Then
			// headers and their line items are loaded without any lookup table.
			string sql2 = "SELECT SellId FROM StockSellStorage_Sells WHERE CompanyId ='" + EscapeSql(iCompanyId) + "'";
			if (iSellId != "")
			{
				sql = sql + " AND SellId ='" + EscapeSql(iSellId) + "'";
				sql2 = sql2 + " AND SellId ='" + EscapeSql(iSellId) + "'";
			}
			if (iCustomerId != "")
			{
				sql = sql + " AND CustomerId ='" + EscapeSql(iCustomerId) + "'";
				sql2 = sql2 + " AND CustomerId ='" + EscapeSql(iCustomerId) + "'";
			}
			if (iPayModeId != "")
			{
				sql = sql + " AND PayModeId ='" + EscapeSql(iPayModeId) + "'";
				sql2 = sql2 + " AND PayModeId ='" + EscapeSql(iPayModeId) + "'";
			}
			if (iStoreHouseId != "")
			{
				sql = sql + " AND StoreHouseId ='" + EscapeSql(iStoreHouseId) + "'";
				sql2 = sql2 + " AND StoreHouseId ='" + EscapeSql(iStoreHouseId) + "'";
			}
			if (iIsPayment != "-1")
			{
				sql = sql + " AND SellIsPayment =" + ToSqlBoolean(iIsPayment);
				sql2 = sql2 + " AND SellIsPayment =" + ToSqlBoolean(iIsPayment);
			}
			if (iIsStoreHouse != "-1")
			{
				sql = sql + " AND SellIsStoreHouse =" + ToSqlBoolean(iIsStoreHouse);
				sql2 = sql2 + " AND SellIsStoreHouse =" + ToSqlBoolean(iIsStoreHouse);
			}
			if (!iIgnoreDate)
			{
				sql = sql + " AND (OperationTime Between #" + JetDate(iStartDate1);
				sql = sql + "# And #" + JetDate(iStartDate2) + "#)";
				sql2 = sql2 + " AND (OperationTime Between #" + JetDate(iStartDate1);
				sql2 = sql2 + "# And #" + JetDate(iStartDate2) + "#)";
			}
			sql = sql + " ORDER BY SellId ";
			sql2 = sql2 + " ORDER BY SellId ";
			string tableName = "view_Sells_Customers_PayModes_StoreHouses";
			//查询返回
			DataSet dataSet = this.GetDataSet(sql, tableName);
			if (dataSet == null)
				return null;
			//得到sql
			string sql3 = "SELECT * FROM view_SellItems_Products WHERE CompanyId ='" + EscapeSql(iCompanyId) + "'";
			sql3 = sql3 + " AND SellId IN (" + sql2 + ")";
			sql3 = sql3 + " ORDER BY SellId ";
			string tableName3 = "view_SellItems_Products";
			//查询返回
			dataSet = this.GetDataSet(sql3, tableName3, dataSet);
			return dataSet;
		}
		/// <summary>
		/// 更新销售单。
		/// </summary>
		public string UpdateSells(DataSet iDataSet)
		{
			//得到sql
			string sql = "SELECT * FROM StockSellStorage_Sells ";
			// The unfiltered SELECT and the table name go with the caller's DataSet to
			// UpdateDataSet, and its string result is returned unchanged.
			string tableName = "StockSellStorage_Sells";
			//查询返回
			return this.UpdateDataSet(iDataSet, sql, tableName);
		}
		/// <summary>
		/// 更新销售单。
		/// </summary>
		public string UpdateIsPayment(string iSellId, string iCompanyId, DateTime iSellPaymentTime, string iPayModeId)
		{
			// OleDb binds parameters by position, so the order SellId, CompanyId, SellPaymentTime,
			// PayModeId must match the parameters of sp_Sells_UpdateIsPayment.
			OleDbParameter[] lParms ={
				new OleDbParameter("SellId", OleDbType.VarChar, 20),
				new OleDbParameter("CompanyId", OleDbType.VarChar, 4),
				new OleDbParameter("SellPaymentTime", OleDbType.Date),
				new OleDbParameter("PayModeId", OleDbType.VarChar, 16)
			};
			//设置参数。
			lParms[0].Value = iSellId;
			lParms[1].Value = iCompanyId;
			lParms[2].Value = iSellPaymentTime;
			lParms[3].Value = iPayModeId;
			//调用过程。
			return this.RunProcedure("sp_Sells_UpdateIsPayment", lParms);
		}
		/// <summary>
		/// 更新销售单。
		/// </summary>
		public string UpdateIsStoreHouse(string iSellId, string iCompanyId, DateTime iSellStoreHouseTime, string iStoreHouseId)
		{
			// The positional order must likewise match sp_Sells_UpdateIsStoreHouse: SellId,
			// CompanyId, SellStoreHouseTime, StoreHouseId.
			OleDbParameter[] lParms ={
				new OleDbParameter("SellId", OleDbType.VarChar, 20),
				new OleDbParameter("CompanyId", OleDbType.VarChar, 4),
				new OleDbParameter("SellStoreHouseTime", OleDbType.Date),
				new OleDbParameter("StoreHouseId", OleDbType.VarChar, 16)
			};
			//设置参数。
			lParms[0].Value = iSellId;
			lParms[1].Value = iCompanyId;
			lParms[2].Value = iSellStoreHouseTime;
			lParms[3].Value = iStoreHouseId;
			//调用过程。
			return this.RunProcedure("sp_Sells_UpdateIsStoreHouse", lParms);
		}
		/// <summary>
		/// 转义SQL字符串中的单引号。
		/// </summary>
		private static string EscapeSql(string iValue)
		{
			// A null value comes back as null. Concatenated into SQL text it adds nothing, so the
			// surrounding quotes enclose an empty string.
			if (iValue == null)
				return null;
			// Doubling each quote keeps it inside the literal. For example, "A'B" becomes "A''B"
			// and is written as 'A''B'.
			return iValue.Replace("'", "''");
		}
		/// <summary>
		/// 将标志字符串转换为SQL布尔或数值字面量。
		/// </summary>
		private static string ToSqlBoolean(string iValue)
		{
			bool lBool;
			// bool.TryParse ignores case and surrounding whitespace, so "True" and " false " both
			// map to the keywords true and false.
			if (bool.TryParse(iValue, out lBool))
				return lBool ? "true" : "false";
			// Otherwise the value must be an integer, so "1" stays "1" and "0" stays "0". Text
			// such as "yes", or null, makes int.Parse throw, so no query is built.
			return int.Parse(iValue, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
		}
	}
}
