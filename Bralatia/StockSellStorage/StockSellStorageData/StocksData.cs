/*
 * Reads and updates stock documents (StockSellStorage_Stocks) and their item lines for one company
 * by building SQL text and handing it to the inherited GetDataSet, UpdateDataSet and RunProcedure
 * helpers. Most queries start from a CompanyId filter and then add optional filters. An empty id
 * string or the flag value "-1" skips that filter, and iIgnoreDate skips the OperationTime range.
 * Text values pass through SqlText and flag values through SqlFlag before they are spliced in.
 * Methods that return several tables chain GetDataSet calls into one DataSet and return null once
 * a call yields null, while the flag updates go through stored procedures with positional
 * parameters.
 */
using System;
using System.Data;
using System.Data.OleDb;

namespace Bralatia.StockSellStorage.StockSellStorageData
{
	/// <summary>
	/// 数据访问类:进货数据管理
	/// </summary>
	public class StocksData:Bralatia.StockSellStorage.StockSellStorageSuper.SuperData
	{
		public StocksData()
		{
		}

		/// <summary>
		/// Passes the connection string to SuperData; the parameterless constructor above relies on
		/// SuperData's own parameterless constructor, which C# calls implicitly.
		/// </summary>
		public StocksData(string iConnectionString):base(iConnectionString)
		{
		}

		/// <summary>
		/// Doubles each single quote so the value can sit inside a '...' literal, e.g. a'b becomes
		/// a''b. Null comes back as null, and concatenating it adds nothing to the SQL.
		/// </summary>
		private static string SqlText(string iValue)
		{
			if(iValue == null){return iValue;}
			return iValue.Replace("'", "''");
		}

		/// <summary>
		/// Keeps only letters, digits and hyphens, because flag values are spliced in without
		/// quotes; e.g. "1" passes unchanged and " 0;" becomes "0". Null comes back as null.
		/// </summary>
		private static string SqlFlag(string iValue)
		{
			if(iValue == null){return iValue;}
			System.Text.StringBuilder vBuilder = new System.Text.StringBuilder();
			foreach(char vChar in iValue)
			{
				if(char.IsLetterOrDigit(vChar) || vChar == '-') vBuilder.Append(vChar);
			}
			return vBuilder.ToString();
		}

		/// <summary>
		/// Builds a DataSet for entering a new stock document. The '1'='0' conditions are never
		/// true, so the first two tables come back with columns but no rows. The next four tables
		/// hold the company's providers, storehouses, products and pay modes as pick lists.
		/// Providers and storehouses are limited to rows whose status is true; products and pay
		/// modes are not filtered by status.
		/// </summary>
		public DataSet GetNewStock(string iCompanyId)
		{
			string vSql = "SELECT * FROM StockSellStorage_Stocks WHERE '1'='0' " ;
			vSql += " ORDER BY StockId ";            
			string vTable = "StockSellStorage_Stocks";
			DataSet vDs = GetDataSet(vSql, vTable);
			// A null DataSet from any step ends the method with null, so later tables are only
			// added onto a set that exists.
			if(vDs == null){return vDs;}

			vSql = "SELECT * FROM StockSellStorage_StockItems WHERE '1'='0' " ;
			vSql += " ORDER BY StockItemId ";			
			vTable = "StockSellStorage_StockItems";
			// This overload receives the set built so far, and its result replaces vDs, so each
			// later table lands in the same DataSet under the name held in vTable.
			vDs = GetDataSet(vSql, vTable, vDs);
			if(vDs == null){return vDs;}

			// Pick lists are filtered by CompanyId, so another company's providers never appear in
			// the set.
			vSql = "SELECT ProviderId, CompanyId, ProviderName FROM StockSellStorage_Providers WHERE CompanyId ='" + SqlText(iCompanyId) + "'";
			vSql += " AND ProviderStatus = true ORDER BY ProviderId ";			
			vTable = "StockSellStorage_Providers";
			vDs = GetDataSet(vSql, vTable, vDs);
			if(vDs == null){return vDs;}

			vSql = "SELECT StoreHouseId, CompanyId, StoreHouseName FROM StockSellStorage_StoreHouses WHERE CompanyId ='" + SqlText(iCompanyId) + "'";
			vSql += " AND StoreHouseStatus = true ORDER BY StoreHouseId ";			
			vTable = "StockSellStorage_StoreHouses";
			vDs = GetDataSet(vSql, vTable, vDs);
			if(vDs == null){return vDs;}

			vSql = "SELECT ProductId, CompanyId, ProductName FROM StockSellStorage_Products WHERE CompanyId ='" + SqlText(iCompanyId) + "'";
			vSql += " ORDER BY ProductId ";			
			vTable = "StockSellStorage_Products";
			vDs = GetDataSet(vSql, vTable, vDs);
			if(vDs == null){return vDs;}

			vSql = "SELECT PayModeId, CompanyId, PayModeName FROM StockSellStorage_PayModes WHERE CompanyId ='" + SqlText(iCompanyId) + "'";
			vSql += " ORDER BY PayModeId ";			
			vTable = "StockSellStorage_PayModes";
			vDs = GetDataSet(vSql, vTable, vDs);

			return vDs;
		}

		/// <summary>
		/// Groups the matching stock headers by provider and sums StockQuantity and StockSum for
		/// each group. An iIsPayment of "-1" leaves the payment state unfiltered.
		/// </summary>
		public DataSet GetStocksByProviderTop10(string iIsPayment, DateTime iStartDate1, DateTime iStartDate2, bool iIgnoreDate, string iCompanyId)
		{
			string vSql = "SELECT ProviderId, ProviderName, SUM(StockQuantity) AS StockQuantity, SUM(StockSum) AS StockSum FROM view_Stocks_Providers_PayModes_StoreHouses WHERE CompanyId ='" + SqlText(iCompanyId) + "'";			
			// The flag is compared without quotes, which is why SqlFlag reduces it to letters,
			// digits and hyphens rather than escaping quotes.
			if(iIsPayment != "-1") vSql = vSql + " AND StockIsPayment =" + SqlFlag(iIsPayment);
			if(!iIgnoreDate)
			{
				// Dates are written as #...# literals month-first with the invariant culture, the
				// order the database reads. Only the date part is kept, so times on the end date count only if
				// they are at midnight.
				vSql = vSql + " AND (OperationTime Between #" + JetDate(iStartDate1);
				vSql = vSql + "# And #" + JetDate(iStartDate2) + "#)";
			}
			vSql += " GROUP BY ProviderId, ProviderName";			
			string vTable = "view_Stocks_Providers_PayModes_StoreHouses";			
			return GetDataSet(vSql, vTable);		
		}

		/// <summary>
		/// Sums item quantity and amount per product from the item view, with optional payment
		/// flag, storehouse flag and date range. CompanyId and OperationTime carry table prefixes
		/// in this view's queries, so edits must keep them.
		/// </summary>
		public DataSet GetStocksByProductTop10(string iIsPayment, string iIsStoreHouse, DateTime iStartDate1, DateTime iStartDate2, bool iIgnoreDate, string iCompanyId)
		{
			string vSql = "SELECT ProductId, ProductName, SUM(StockItemQuantity) AS StockItemQuantity, SUM(StockItemSum) AS StockItemSum FROM view_StockItems_Stocks_Products_Providers WHERE StockSellStorage_StockItems.CompanyId ='" + SqlText(iCompanyId) + "'";			
			if(iIsPayment != "-1") vSql = vSql + " AND StockIsPayment =" + SqlFlag(iIsPayment);
			if(iIsStoreHouse != "-1") vSql = vSql + " AND StockIsStoreHouse =" + SqlFlag(iIsStoreHouse);
			if(!iIgnoreDate)
			{
				vSql = vSql + " AND (StockSellStorage_Stocks.OperationTime Between #" + JetDate(iStartDate1);
				vSql = vSql + "# And #" + JetDate(iStartDate2) + "#)";
			}
			vSql += " GROUP BY ProductId, ProductName";          
			string vTable = "view_StockItems_Stocks_Products_Providers";			
			return GetDataSet(vSql, vTable);		
		}

		/// <summary>
		/// Gives the same product totals as GetStocksByProductTop10, adds optional stock, provider,
		/// pay mode and storehouse id filters, and sorts by ProductId. Each id filter is added only
		/// when its string is not empty. A null id still passes that check and becomes an =''
		/// comparison, because SqlText returns null.
		/// </summary>
		public DataSet GetStocksByProduct(string iStockId, string iProviderId, string iPayModeId, string iStoreHouseId, string iIsPayment, string iIsStoreHouse, DateTime iStartDate1, DateTime iStartDate2, bool iIgnoreDate, string iCompanyId)
		{
			string vSql = "SELECT ProductId, ProductName, SUM(StockItemQuantity) AS StockItemQuantity, SUM(StockItemSum) AS StockItemSum FROM view_StockItems_Stocks_Products_Providers WHERE StockSellStorage_StockItems.CompanyId ='" + SqlText(iCompanyId) + "'";
			if(iStockId != "") vSql = vSql + " AND StockId ='" + SqlText(iStockId) + "'";
			if(iProviderId != "") vSql = vSql + " AND ProviderId ='" + SqlText(iProviderId) + "'";
			if(iPayModeId != "") vSql = vSql + " AND PayModeId ='" + SqlText(iPayModeId) + "'";
			if(iStoreHouseId != "") vSql = vSql + " AND StoreHouseId ='" + SqlText(iStoreHouseId) + "'";
			if(iIsPayment != "-1") vSql = vSql + " AND StockIsPayment =" + SqlFlag(iIsPayment);
			if(iIsStoreHouse != "-1") vSql = vSql + " AND StockIsStoreHouse =" + SqlFlag(iIsStoreHouse);
			if(!iIgnoreDate)
			{
				vSql = vSql + " AND (StockSellStorage_Stocks.OperationTime Between #" + JetDate(iStartDate1);
				vSql = vSql + "# And #" + JetDate(iStartDate2) + "#)";
			}
			// GROUP BY must list every non-aggregated selected column, so ProductId and
			// ProductName both appear.
			vSql += " GROUP BY ProductId, ProductName";
			vSql += " ORDER BY ProductId ";
			string vTable = "view_StockItems_Stocks_Products_Providers";			
			return GetDataSet(vSql, vTable);		
		}

		/// <summary>
		/// Selects StockSellStorage_Stocks.ProviderId with its prefix, and groups and sorts by that
		/// same expression, so one row comes out per provider and product pair. Example: two lines
		/// of product P1 from provider A give one row with their quantities and sums added.
		/// </summary>
		public DataSet GetStocksByProvider(string iStockId, string iProviderId, string iPayModeId, string iStoreHouseId, string iIsPayment, string iIsStoreHouse, DateTime iStartDate1, DateTime iStartDate2, bool iIgnoreDate, string iCompanyId)
		{
			string vSql = "SELECT StockSellStorage_Stocks.ProviderId, ProviderName, ProductId, ProductName, SUM(StockItemQuantity) AS StockItemQuantity, SUM(StockItemSum) AS StockItemSum FROM view_StockItems_Stocks_Products_Providers WHERE StockSellStorage_StockItems.CompanyId ='" + SqlText(iCompanyId) + "'";
			if(iStockId != "") vSql = vSql + " AND StockId ='" + SqlText(iStockId) + "'";
			if(iProviderId != "") vSql = vSql + " AND ProviderId ='" + SqlText(iProviderId) + "'";
			if(iPayModeId != "") vSql = vSql + " AND PayModeId ='" + SqlText(iPayModeId) + "'";
			if(iStoreHouseId != "") vSql = vSql + " AND StoreHouseId ='" + SqlText(iStoreHouseId) + "'";
			if(iIsPayment != "-1") vSql = vSql + " AND StockIsPayment =" + SqlFlag(iIsPayment);
			if(iIsStoreHouse != "-1") vSql = vSql + " AND StockIsStoreHouse =" + SqlFlag(iIsStoreHouse);
			if(!iIgnoreDate)
			{
				vSql = vSql + " AND (StockSellStorage_Stocks.OperationTime Between #" + JetDate(iStartDate1);
				vSql = vSql + "# And #" + JetDate(iStartDate2) + "#)";
			}
			vSql += " GROUP BY StockSellStorage_Stocks.ProviderId, ProviderName, ProductId, ProductName";
			vSql += " ORDER BY StockSellStorage_Stocks.ProviderId ";
			string vTable = "view_StockItems_Stocks_Products_Providers";			
			return GetDataSet(vSql, vTable);		
		}

		/// <summary>
		/// Returns the item view rows unaggregated, with the same filters as GetStocksByProduct.
		/// Rows are sorted by the items' StockId so the lines of one stock document sit together.
		/// </summary>
		public DataSet GetStocksByStock(string iStockId, string iProviderId, string iPayModeId, string iStoreHouseId, string iIsPayment, string iIsStoreHouse, DateTime iStartDate1, DateTime iStartDate2, bool iIgnoreDate, string iCompanyId)
		{
			string vSql = "SELECT * FROM view_StockItems_Stocks_Products_Providers WHERE StockSellStorage_StockItems.CompanyId ='" + SqlText(iCompanyId) + "'";
			if(iStockId != "") vSql = vSql + " AND StockId ='" + SqlText(iStockId) + "'";
			if(iProviderId != "") vSql = vSql + " AND ProviderId ='" + SqlText(iProviderId) + "'";
			if(iPayModeId != "") vSql = vSql + " AND PayModeId ='" + SqlText(iPayModeId) + "'";
			if(iStoreHouseId != "") vSql = vSql + " AND StoreHouseId ='" + SqlText(iStoreHouseId) + "'";
			if(iIsPayment != "-1") vSql = vSql + " AND StockIsPayment =" + SqlFlag(iIsPayment);
			if(iIsStoreHouse != "-1") vSql = vSql + " AND StockIsStoreHouse =" + SqlFlag(iIsStoreHouse);
			if(!iIgnoreDate)
			{
				vSql = vSql + " AND (StockSellStorage_Stocks.OperationTime Between #" + JetDate(iStartDate1);
				vSql = vSql + "# And #" + JetDate(iStartDate2) + "#)";
			}
			vSql += " ORDER BY StockSellStorage_StockItems.StockId "; 
			string vTable = "view_StockItems_Stocks_Products_Providers";			
			return GetDataSet(vSql, vTable);		
		}

		/// <summary>
		/// Header-level counterpart of GetStocksByStock: one row per matching stock document from
		/// the header view, where column names are used without table prefixes.
		/// </summary>
		public DataSet GetStocks(string iStockId, string iProviderId, string iPayModeId, string iStoreHouseId, string iIsPayment, string iIsStoreHouse, DateTime iStartDate1, DateTime iStartDate2, bool iIgnoreDate, string iCompanyId)
		{
			string vSql = "SELECT * FROM view_Stocks_Providers_PayModes_StoreHouses WHERE CompanyId ='" + SqlText(iCompanyId) + "'";
			if(iStockId != "") vSql = vSql + " AND StockId ='" + SqlText(iStockId) + "'";
			if(iProviderId != "") vSql = vSql + " AND ProviderId ='" + SqlText(iProviderId) + "'";
			if(iPayModeId != "") vSql = vSql + " AND PayModeId ='" + SqlText(iPayModeId) + "'";
			if(iStoreHouseId != "") vSql = vSql + " AND StoreHouseId ='" + SqlText(iStoreHouseId) + "'";
			if(iIsPayment != "-1") vSql = vSql + " AND StockIsPayment =" + SqlFlag(iIsPayment);
			if(iIsStoreHouse != "-1") vSql = vSql + " AND StockIsStoreHouse =" + SqlFlag(iIsStoreHouse);
			if(!iIgnoreDate)
			{
				vSql = vSql + " AND (OperationTime Between #" + JetDate(iStartDate1);
				vSql = vSql + "# And #" + JetDate(iStartDate2) + "#)";
			}
			vSql += " ORDER BY StockId ";			
			string vTable = "view_Stocks_Providers_PayModes_StoreHouses";						
			return GetDataSet(vSql, vTable);
		}															

		/// <summary>
		/// Loads the matching headers and their item lines into one DataSet. vSql filters the
		/// header view, and vSql1 repeats every filter against StockSellStorage_Stocks to select
		/// only StockId. vSql1 then becomes the IN subquery for the items, so items are fetched for
		/// exactly the stock ids the same filters pick. A filter added to one string must be added
		/// to the other, or the two tables stop matching.
		/// </summary>
		public DataSet GetStocksAndStockItems(string iStockId, string iProviderId, string iPayModeId, string iStoreHouseId, string iIsPayment, string iIsStoreHouse, DateTime iStartDate1, DateTime iStartDate2, bool iIgnoreDate, string iCompanyId)
		{
			string vSql = "SELECT * FROM view_Stocks_Providers_PayModes_StoreHouses WHERE CompanyId ='" + SqlText(iCompanyId) + "'";
			string vSql1 = "SELECT StockId FROM StockSellStorage_Stocks WHERE CompanyId ='" + SqlText(iCompanyId) + "'";

			if(iStockId != "")
			{
				vSql = vSql + " AND StockId ='" + SqlText(iStockId) + "'";
				vSql1 = vSql1 + " AND StockId ='" + SqlText(iStockId) + "'";			
			}
			if(iProviderId != "")
			{
				vSql = vSql + " AND ProviderId ='" + SqlText(iProviderId) + "'";
				vSql1 = vSql1 + " AND ProviderId ='" + SqlText(iProviderId) + "'";	
			}
			if(iPayModeId != "")
			{
				vSql = vSql + " AND PayModeId ='" + SqlText(iPayModeId) + "'";
				vSql1 = vSql1 + " AND PayModeId ='" + SqlText(iPayModeId) + "'";	
			}
			if(iStoreHouseId != "")
			{
				vSql = vSql + " AND StoreHouseId ='" + SqlText(iStoreHouseId) + "'";
				vSql1 = vSql1 + " AND StoreHouseId ='" + SqlText(iStoreHouseId) + "'";	
			}
			if(iIsPayment != "-1") 
			{
				vSql = vSql + " AND StockIsPayment =" + SqlFlag(iIsPayment);
				vSql1 = vSql1 + " AND StockIsPayment =" + SqlFlag(iIsPayment);	
			}
			if(iIsStoreHouse != "-1") 
			{
				vSql = vSql + " AND StockIsStoreHouse =" + SqlFlag(iIsStoreHouse);
				vSql1 = vSql1 + " AND StockIsStoreHouse =" + SqlFlag(iIsStoreHouse);	
			}
			if(!iIgnoreDate)
			{
				vSql = vSql + " AND (OperationTime Between #" + JetDate(iStartDate1);
				vSql = vSql + "# And #" + JetDate(iStartDate2) + "#)";

				vSql1 = vSql1 + " AND (OperationTime Between #" + JetDate(iStartDate1);
				vSql1 = vSql1 + "# And #" + JetDate(iStartDate2) + "#)";
			}

			vSql += " ORDER BY StockId ";			
			vSql1 += " ORDER BY StockId ";

			string vTable = "view_Stocks_Providers_PayModes_StoreHouses";						
			DataSet vDs = GetDataSet(vSql, vTable);
			if(vDs == null){return vDs;}

			// Item lines come from view_StockItems_Products by StockId membership rather than by a
			// join with the header view.
			vSql = "SELECT * FROM view_StockItems_Products WHERE CompanyId ='" + SqlText(iCompanyId) + "'";
			vSql = vSql + " AND StockId IN (" + vSql1 + ")" ;
			vSql += " ORDER BY StockId ";

			vTable = "view_StockItems_Products";						
			vDs = GetDataSet(vSql, vTable, vDs);
			return vDs;
		}														

		/// <summary>
		/// Filters only by stock id, provider, date range and payment flag. It adds headers and
		/// their items the same way as GetStocksAndStockItems, then appends the company's pay modes
		/// as a third table.
		/// </summary>
		public DataSet GetStocks(string iStockId, string iProviderId, DateTime iStartDate1, DateTime iStartDate2, bool iIgnoreDate, string iIsPayment, string iCompanyId)
		{
			string vSql = "SELECT * FROM view_Stocks_Providers_PayModes_StoreHouses WHERE CompanyId ='" + SqlText(iCompanyId) + "'";
			string vSql1 = "SELECT StockId FROM StockSellStorage_Stocks WHERE CompanyId ='" + SqlText(iCompanyId) + "'";
			if(iStockId != "")
			{
				vSql = vSql + " AND StockId ='" + SqlText(iStockId) + "'";
				vSql1 = vSql1 + " AND StockId ='" + SqlText(iStockId) + "'";
			}
			if(iProviderId != "")
			{
				vSql = vSql + " AND ProviderId ='" + SqlText(iProviderId) + "'";
				vSql1 = vSql1 + " AND ProviderId ='" + SqlText(iProviderId) + "'";
			}
			if(!iIgnoreDate)
			{
				vSql = vSql + " AND (OperationTime Between #" + JetDate(iStartDate1);
				vSql = vSql + "# And #" + JetDate(iStartDate2) + "#)";
				vSql1 = vSql1 + " AND (OperationTime Between #" + JetDate(iStartDate1);
				vSql1 = vSql1 + "# And #" + JetDate(iStartDate2) + "#)";
			}
			if(iIsPayment != "-1") 
			{
				vSql = vSql + " AND StockIsPayment =" + SqlFlag(iIsPayment);
				vSql1 = vSql1 + " AND StockIsPayment =" + SqlFlag(iIsPayment);	
			}
			vSql += " ORDER BY StockId ";
			vSql1 += " ORDER BY StockId ";
			string vTable = "view_Stocks_Providers_PayModes_StoreHouses";			
			DataSet vDs = GetDataSet(vSql, vTable);
			if(vDs == null){return vDs;}

			vSql = "SELECT * FROM view_StockItems_Products WHERE CompanyId ='" + SqlText(iCompanyId) + "'";
			vSql = vSql + " AND StockId IN (" + vSql1 + ")" ;
			vSql += " ORDER BY StockId ";
			vTable = "view_StockItems_Products";			
			vDs = GetDataSet(vSql, vTable, vDs);
			if(vDs == null){return vDs;}

			vSql = "SELECT PayModeId, CompanyId, PayModeName FROM StockSellStorage_PayModes WHERE CompanyId ='" + SqlText(iCompanyId) + "'";
			vSql += " ORDER BY PayModeId ";			
			vTable = "StockSellStorage_PayModes";
			vDs = GetDataSet(vSql, vTable, vDs);
			return vDs;
		}

		/// <summary>
		/// Mirrors the seven-argument GetStocks with the storehouse flag in place of the payment
		/// flag. Instead of pay modes, it appends the company's storehouses whose StoreHouseStatus
		/// is true.
		/// </summary>
		public DataSet GetStocksByStoreHouse(string iStockId, string iProviderId, DateTime iStartDate1, DateTime iStartDate2, bool iIgnoreDate, string iIsStoreHouse, string iCompanyId)
		{
			string vSql = "SELECT * FROM view_Stocks_Providers_PayModes_StoreHouses WHERE CompanyId ='" + SqlText(iCompanyId) + "'";
			string vSql1 = "SELECT StockId FROM StockSellStorage_Stocks WHERE CompanyId ='" + SqlText(iCompanyId) + "'";
			if(iStockId != "")
			{
				vSql = vSql + " AND StockId ='" + SqlText(iStockId) + "'";
				vSql1 = vSql1 + " AND StockId ='" + SqlText(iStockId) + "'";
			}
			if(iProviderId != "")
			{
				vSql = vSql + " AND ProviderId ='" + SqlText(iProviderId) + "'";
				vSql1 = vSql1 + " AND ProviderId ='" + SqlText(iProviderId) + "'";
			}
			if(!iIgnoreDate)
			{
				vSql = vSql + " AND (OperationTime Between #" + JetDate(iStartDate1);
				vSql = vSql + "# And #" + JetDate(iStartDate2) + "#)";
				vSql1 = vSql1 + " AND (OperationTime Between #" + JetDate(iStartDate1);
				vSql1 = vSql1 + "# And #" + JetDate(iStartDate2) + "#)";
			}
			if(iIsStoreHouse != "-1") 
			{
				vSql = vSql + " AND StockIsStoreHouse =" + SqlFlag(iIsStoreHouse);
				vSql1 = vSql1 + " AND StockIsStoreHouse =" + SqlFlag(iIsStoreHouse);	
			}
			vSql += " ORDER BY StockId ";
			vSql1 += " ORDER BY StockId ";
			string vTable = "view_Stocks_Providers_PayModes_StoreHouses";			
			DataSet vDs = GetDataSet(vSql, vTable);
			if(vDs == null){return vDs;}

			vSql = "SELECT * FROM view_StockItems_Products WHERE CompanyId ='" + SqlText(iCompanyId) + "'";
			vSql = vSql + " AND StockId IN (" + vSql1 + ")" ;
			vSql += " ORDER BY StockId ";
			vTable = "view_StockItems_Products";			
			vDs = GetDataSet(vSql, vTable, vDs);
			if(vDs == null){return vDs;}

			vSql = "SELECT StoreHouseId, CompanyId, StoreHouseName FROM StockSellStorage_StoreHouses WHERE CompanyId ='" + SqlText(iCompanyId) + "'";
			vSql += " AND StoreHouseStatus = true ORDER BY StoreHouseId ";			
			vTable = "StockSellStorage_StoreHouses";
			vDs = GetDataSet(vSql, vTable, vDs);
			return vDs;
		}
		
		/// <summary>
		/// Hands the caller's DataSet to UpdateDataSet together with an unfiltered SELECT of
		/// StockSellStorage_Stocks and that table's name. Whatever string UpdateDataSet returns is
		/// passed back unchanged.
		/// </summary>
		public string UpdateStocks(DataSet iDataSet)             
		{
			string vSql = "SELECT * FROM StockSellStorage_Stocks ";			
			string vTable = "StockSellStorage_Stocks";
			return UpdateDataSet(iDataSet, vSql, vTable);                                
		}

		/// <summary>
		/// Calls the stored procedure sp_Stocks_UpdateIsPayment with four input values. OLE DB
		/// binds parameters by position, so the array order StockId, CompanyId, StockPaymentTime,
		/// PayModeId must match the procedure's parameter order, and the names only serve the
		/// reader. The text values are declared with sizes 20, 4 and 16.
		/// </summary>
		public string UpdateIsPayment(string iStockId, string iCompanyId, DateTime iStockPaymentTime, string iPayModeId)
		{
			OleDbParameter[] vOleDbParameter =
				{ new OleDbParameter("StockId", OleDbType.VarChar, 20),									
				 new OleDbParameter("CompanyId", OleDbType.VarChar, 4),		
				 new OleDbParameter("StockPaymentTime", OleDbType.Date),	
				 new OleDbParameter("PayModeId", OleDbType.VarChar, 16)	};									 
			vOleDbParameter[0].Value = iStockId;
			vOleDbParameter[1].Value = iCompanyId;
			vOleDbParameter[2].Value = iStockPaymentTime;
			vOleDbParameter[3].Value = iPayModeId;
			string vRunProcedure = "sp_Stocks_UpdateIsPayment";			                                
			return RunProcedure(vRunProcedure, vOleDbParameter);
		}

		/// <summary>
		/// Same pattern as UpdateIsPayment for sp_Stocks_UpdateIsStoreHouse, with the storehouse
		/// time and StoreHouseId in the last two positions.
		/// </summary>
		public string UpdateIsStoreHouse(string iStockId, string iCompanyId, DateTime iStockStoreHouseTime, string iStoreHouseId)
		{
			OleDbParameter[] vOleDbParameter =
				{ new OleDbParameter("StockId", OleDbType.VarChar, 20),									
				 new OleDbParameter("CompanyId", OleDbType.VarChar, 4),		
				 new OleDbParameter("StockStoreHouseTime", OleDbType.Date),	
				 new OleDbParameter("StoreHouseId", OleDbType.VarChar, 16)	};									 
			vOleDbParameter[0].Value = iStockId;
			vOleDbParameter[1].Value = iCompanyId;
			vOleDbParameter[2].Value = iStockStoreHouseTime;
			vOleDbParameter[3].Value = iStoreHouseId;
			string vRunProcedure = "sp_Stocks_UpdateIsStoreHouse";			                                
			return RunProcedure(vRunProcedure, vOleDbParameter);                
		}
	}
}
