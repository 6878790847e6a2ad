/*
 * Reads storehouse move item lines for one company from
 * view_StoreHouseMoveItems_StoreHouses_Products, either as raw rows or summed per product or per
 * storehouse and product. New lines are inserted through a stored procedure. In the filtered
 * queries CompanyId is always applied, a move, product or storehouse id only when its string is
 * not empty, and the OperationTime range unless iIgnoreDate is set. Text values are quote-escaped
 * by SqlText before being spliced in. Multi-table results chain GetDataSet calls into one DataSet
 * and stop with null at the first null result.
 */
using System;
using System.Data;
using System.Data.OleDb;

namespace Bralatia.StockSellStorage.StockSellStorageData
{
	/// <summary>
	/// 数据访问类:移库物品清单数据管理
	/// </summary>
	public class StoreHouseMoveItemsData:Bralatia.StockSellStorage.StockSellStorageSuper.SuperData
	{
		public StoreHouseMoveItemsData()
		{
		}

		public StoreHouseMoveItemsData(string iConnectionString):base(iConnectionString)
		{
		}

		/// <summary>
		/// Doubles single quotes, e.g. a'b becomes a''b, so the value fits inside a '...' literal;
		/// null is returned as null.
		/// </summary>
		private static string SqlText(string iValue)
		{
			if(iValue == null){return iValue;}
			return iValue.Replace("'", "''");
		}

		/// <summary>
		/// Returns two tables in one DataSet. The first holds the matching line rows from the view.
		/// The second, named StockSellStorage_StoreHouseMoveItems, holds the DISTINCT move ids from
		/// the base table under the same filters, one row per move document. Each filter is added
		/// to both strings, so a change must be made to both.
		/// </summary>
		public DataSet GetStoreHouseMoveItemsByCheck(string iStoreHouseMoveId, DateTime iStartDate1, DateTime iStartDate2, bool iIgnoreDate, string iCompanyId)
		{
			string vSql = "SELECT * FROM view_StoreHouseMoveItems_StoreHouses_Products WHERE CompanyId ='" + SqlText(iCompanyId) + "'";
			string vSql1 = "SELECT DISTINCT StoreHouseMoveId FROM StockSellStorage_StoreHouseMoveItems WHERE CompanyId ='" + SqlText(iCompanyId) + "'";
			if(iStoreHouseMoveId != "")
			{
				vSql = vSql + " AND StoreHouseMoveId ='" + SqlText(iStoreHouseMoveId) + "'";
				vSql1 = vSql1 + " AND StoreHouseMoveId ='" + SqlText(iStoreHouseMoveId) + "'";
			}
			if(!iIgnoreDate)
			{
				// Dates go into #...# literals month-first with the invariant culture, the order the
				// database reads, and only the date part is kept.
				vSql = vSql + " AND (OperationTime Between #" + JetDate(iStartDate1);
				vSql = vSql + "# And #" + JetDate(iStartDate2) + "#)";
				vSql1 = vSql1 + " AND (OperationTime Between #" + JetDate(iStartDate1);
				vSql1 = vSql1 + "# And #" + JetDate(iStartDate2) + "#)";
			}
			// Sorting by move id first keeps each move's lines together, and the output and input
			// quantities then order the lines within it.
			vSql += " ORDER BY StoreHouseMoveId, StoreHouseMoveItemQuantityOutput, StoreHouseMoveItemQuantityInput";
			vSql1 += " ORDER BY StoreHouseMoveId";

			string vTable = "view_StoreHouseMoveItems_StoreHouses_Products";
			DataSet vDs = GetDataSet(vSql, vTable);
			if(vDs == null){return vDs;}

			vTable = "StockSellStorage_StoreHouseMoveItems";
			vDs = GetDataSet(vSql1, vTable, vDs);

			return vDs;
		}

		/// <summary>
		/// Returns line rows filtered by product and storehouse instead of by move id, as a single
		/// table.
		/// </summary>
		public DataSet GetStoreHouseMoveItemsByDetail(string iProductId, string iStoreHouseId, DateTime iStartDate1, DateTime iStartDate2, bool iIgnoreDate, string iCompanyId)
		{
			string vSql = "SELECT * FROM view_StoreHouseMoveItems_StoreHouses_Products WHERE CompanyId ='" + SqlText(iCompanyId) + "'";			
			if(iProductId != "") vSql = vSql + " AND ProductId ='" + SqlText(iProductId) + "'";
			if(iStoreHouseId != "") vSql = vSql + " AND StoreHouseId ='" + SqlText(iStoreHouseId) + "'";			
			if(!iIgnoreDate)
			{
				vSql = vSql + " AND (OperationTime Between #" + JetDate(iStartDate1);
				vSql = vSql + "# And #" + JetDate(iStartDate2) + "#)";
			}
			vSql += " ORDER BY StoreHouseMoveId, StoreHouseMoveItemQuantityOutput, StoreHouseMoveItemQuantityInput";			
			string vTable = "view_StoreHouseMoveItems_StoreHouses_Products";			
			return GetDataSet(vSql, vTable);
		}		

		/// <summary>
		/// '1'='0' is never true, so the first table gets the view's columns but no rows, ready for
		/// new lines. Storehouses whose status is true and all of the company's products follow as
		/// pick lists.
		/// </summary>
		public DataSet GetNewStoreHouseMoveItem(string iCompanyId)
		{
			string vSql = "SELECT * FROM view_StoreHouseMoveItems_StoreHouses_Products WHERE '1'='0' " ;
			vSql += " ORDER BY StoreHouseMoveItemId ";
			string vTable = "view_StoreHouseMoveItems_StoreHouses_Products";
			DataSet vDs = GetDataSet(vSql, vTable);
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
			return vDs;            
		}

		/// <summary>
		/// Returns the same rows and order as the first table of GetStoreHouseMoveItemsByCheck,
		/// without the table of move ids.
		/// </summary>
		public DataSet GetStoreHouseMoveItemsByTotalCheck(string iStoreHouseMoveId, DateTime iStartDate1, DateTime iStartDate2, bool iIgnoreDate, string iCompanyId)
		{
			string vSql = "SELECT * FROM view_StoreHouseMoveItems_StoreHouses_Products WHERE CompanyId ='" + SqlText(iCompanyId) + "'";							
			if(iStoreHouseMoveId != "") vSql = vSql + " AND StoreHouseMoveId ='" + SqlText(iStoreHouseMoveId) + "'";
			if(!iIgnoreDate)
			{
				vSql = vSql + " AND (OperationTime Between #" + JetDate(iStartDate1);
				vSql = vSql + "# And #" + JetDate(iStartDate2) + "#)";
			}
			vSql += " ORDER BY StoreHouseMoveId, StoreHouseMoveItemQuantityOutput, StoreHouseMoveItemQuantityInput";			
			string vTable = "view_StoreHouseMoveItems_StoreHouses_Products";			
			return GetDataSet(vSql, vTable);
		}

		/// <summary>
		/// Sums input and output quantities per product. Example: two lines of P1, one with input 5
		/// and output 0 and one with input 0 and output 5, give one row with input 5 and output 5.
		/// </summary>
		public DataSet GetStoreHouseMoveItemsByTotalProduct(string iStoreHouseMoveId, DateTime iStartDate1, DateTime iStartDate2, bool iIgnoreDate, string iCompanyId)
		{
			string vSql = "SELECT ProductId, ProductName, SUM(StoreHouseMoveItemQuantityInput) AS StoreHouseMoveItemQuantityInput, SUM(StoreHouseMoveItemQuantityOutput) AS StoreHouseMoveItemQuantityOutput FROM view_StoreHouseMoveItems_StoreHouses_Products WHERE CompanyId ='" + SqlText(iCompanyId) + "'";
			if(iStoreHouseMoveId != "") vSql = vSql + " AND StoreHouseMoveId ='" + SqlText(iStoreHouseMoveId) + "'";
			if(!iIgnoreDate)
			{
				vSql = vSql + " AND (OperationTime Between #" + JetDate(iStartDate1);
				vSql = vSql + "# And #" + JetDate(iStartDate2) + "#)";
			}
			vSql += " GROUP BY ProductId, ProductName";
			vSql += " ORDER BY ProductId";			
			string vTable = "view_StoreHouseMoveItems_StoreHouses_Products";			
			return GetDataSet(vSql, vTable);
		}

		/// <summary>
		/// Gives the same sums split by storehouse and product, so the two lines above yield one
		/// row per storehouse when they name different storehouses.
		/// </summary>
		public DataSet GetStoreHouseMoveItemsByTotalStoreHouse(string iStoreHouseMoveId, DateTime iStartDate1, DateTime iStartDate2, bool iIgnoreDate, string iCompanyId)
		{
			string vSql = "SELECT StoreHouseId, StoreHouseName, ProductId, ProductName, SUM(StoreHouseMoveItemQuantityInput) AS StoreHouseMoveItemQuantityInput, SUM(StoreHouseMoveItemQuantityOutput) AS StoreHouseMoveItemQuantityOutput FROM view_StoreHouseMoveItems_StoreHouses_Products WHERE CompanyId ='" + SqlText(iCompanyId) + "'";
			if(iStoreHouseMoveId != "") vSql = vSql + " AND StoreHouseMoveId ='" + SqlText(iStoreHouseMoveId) + "'";
			if(!iIgnoreDate)
			{
				vSql = vSql + " AND (OperationTime Between #" + JetDate(iStartDate1);
				vSql = vSql + "# And #" + JetDate(iStartDate2) + "#)";
			}
			vSql += " GROUP BY StoreHouseId, StoreHouseName, ProductId, ProductName";
			vSql += " ORDER BY StoreHouseId";			
			string vTable = "view_StoreHouseMoveItems_StoreHouses_Products";			
			return GetDataSet(vSql, vTable);
		}

		/// <summary>
		/// Calls sp_StoreHouseMoveItems_InsertAnStoreHouseMoveItem with ten input values.
		/// Positional binding means the array order, from StoreHouseMoveItemId to OpetationTime,
		/// must match the procedure's parameters. The caller supplies the new item id. Text sizes
		/// are declared as 20, 4, 16, 16, 20, 250 and 16, and both quantities are sent as integers.
		/// </summary>
		public string InsertStoreHouseMoveItem(string iStoreHouseMoveItemId, string iCompanyId, string iProductId, string iStoreHouseId, string iStoreHouseMoveId, int iStoreHouseMoveItemQuantityInput, int iStoreHouseMoveItemQuantityOutput, string iRemark, string iOperator, DateTime iOpetationTime)
		{
			OleDbParameter[] vOleDbParameter =
				{ new OleDbParameter("StoreHouseMoveItemId", OleDbType.VarChar, 20),			
				 new OleDbParameter("CompanyId", OleDbType.VarChar, 4),
				 new OleDbParameter("ProductId", OleDbType.VarChar, 16),
				 new OleDbParameter("StoreHouseId", OleDbType.VarChar, 16),
				 new OleDbParameter("StoreHouseMoveId", OleDbType.VarChar, 20),
				 new OleDbParameter("StoreHouseMoveItemQuantityInput", OleDbType.Integer),
				 new OleDbParameter("StoreHouseMoveItemQuantityOutput", OleDbType.Integer),					
				 new OleDbParameter("Remark", OleDbType.VarChar, 250),
				 new OleDbParameter("Operator", OleDbType.VarChar, 16),
				 new OleDbParameter("OpetationTime", OleDbType.Date)};			
			foreach(OleDbParameter p in vOleDbParameter) 
				p.Direction = ParameterDirection.Input;

			vOleDbParameter[0].Value = iStoreHouseMoveItemId;
			vOleDbParameter[1].Value = iCompanyId;
			vOleDbParameter[2].Value = iProductId;
			vOleDbParameter[3].Value = iStoreHouseId;
			vOleDbParameter[4].Value = iStoreHouseMoveId;
			vOleDbParameter[5].Value = iStoreHouseMoveItemQuantityInput;
			vOleDbParameter[6].Value = iStoreHouseMoveItemQuantityOutput;
			vOleDbParameter[7].Value = iRemark;
			vOleDbParameter[8].Value = iOperator;
			vOleDbParameter[9].Value = iOpetationTime;
			
			string vRunProcedure = "sp_StoreHouseMoveItems_InsertAnStoreHouseMoveItem";			                                
			return RunProcedure(vRunProcedure, vOleDbParameter);
		}		
	}
}
