/*
 * Reads warehouse rows from StockSellStorage_StoreHouses and writes edited rows back. Each method
 * builds its SQL as text and passes it, with the table name, to the inherited GetDataSet or
 * UpdateDataSet. Text values go through SqlText before they are placed inside quotes.
 */
using System;
using System.Data;
using Bralatia.StockSellStorage.StockSellStorageSuper;

namespace Bralatia.StockSellStorage.StockSellStorageData
{
	public class StoreHousesData : SuperData
	{
		public StoreHousesData()
		{
		}

		public StoreHousesData(string iConnectionString) : base(iConnectionString)
		{
		}

		//转义SQL字符串中的单引号
		private static string SqlText(string iValue)
		{
			// Doubles each single quote so the value stays inside its quoted literal, e.g. a'b
			// becomes a''b; null comes back as null.
			return iValue == null ? iValue : iValue.Replace("'", "''");
		}

		//判断状态值是否为合法的数字或布尔值
		private static bool IsStatusValue(string iValue)
		{
			bool blnValue;
			int intValue;
			// Accepts anything bool.TryParse or int.TryParse takes, e.g. "True" or "1"; "abc" or
			// null gives false.
			return bool.TryParse(iValue, out blnValue) || int.TryParse(iValue, out intValue);
		}

		public DataSet GetStoreHouses() 			//获得所有仓库信息
		{
			string strSql = "SELECT * FROM StockSellStorage_StoreHouses WHERE '1'='1' ";
			strSql += " ORDER BY StoreHouseId ";
			string strTableName = "StockSellStorage_StoreHouses";
			return GetDataSet(strSql, strTableName);
		}

		//获得某个公司下的仓库信息
		public DataSet GetStoreHouses(string iCompanyId) 
		{
			string strSql = "SELECT * FROM StockSellStorage_StoreHouses WHERE CompanyId ='" + SqlText(iCompanyId) + "'";
			strSql += " ORDER BY StoreHouseId ";
			string strTableName = "StockSellStorage_StoreHouses";
			return GetDataSet(strSql, strTableName);
		}

		//获得满足条件的仓库信息
		public DataSet GetStoreHouses(string iStoreHouseId, string iStoreHouseName, string iStoreHouseLinkman, 
			string iStoreHouseStatus, string iCompanyId) 
		{
			string strSql = "SELECT * FROM StockSellStorage_StoreHouses WHERE CompanyId ='" + SqlText(iCompanyId) + "'";
			// An empty string skips a filter, but null does not: SqlText(null) adds nothing, so a
			// null id yields StoreHouseId ='' and matches only empty ids.
			if (iStoreHouseId != "")
				strSql = strSql + " AND StoreHouseId ='" + SqlText(iStoreHouseId) + "'";
			if (iStoreHouseName != "")
				strSql = strSql + " AND StoreHouseName like '%" + SqlText(iStoreHouseName) + "%'";
			if (iStoreHouseLinkman != "")
				strSql = strSql + " AND StoreHouseLinkman like '%" + SqlText(iStoreHouseLinkman) + "%'";
			// "-1" means no status filter. Any other value is appended unquoted, and only if it
			// parses as a bool or int; otherwise the filter is dropped.
			if (iStoreHouseStatus != "-1" && IsStatusValue(iStoreHouseStatus))
				strSql = strSql + " AND StoreHouseStatus =" + iStoreHouseStatus;
			strSql += " ORDER BY StoreHouseId ";
			string strTableName = "StockSellStorage_StoreHouses";
			return GetDataSet(strSql, strTableName);
		}

		//获得简要的仓库信息
		public DataSet GetShortStoreHouses(string iCompanyId) 
		{
			string strSql = "SELECT StoreHouseId, CompanyId, StoreHouseName FROM StockSellStorage_StoreHouses WHERE CompanyId ='" + SqlText(iCompanyId) + "'";
			// Only rows whose StoreHouseStatus is true are returned.
			strSql += " AND StoreHouseStatus=true ORDER BY StoreHouseId ";
			string strTableName = "StockSellStorage_StoreHouses";
			return GetDataSet(strSql, strTableName);
		}
		
		//更新仓库信息
		public string UpdateStoreHouses(DataSet iDataSet) 
		{
			string strSql = "SELECT * FROM StockSellStorage_StoreHouses ";
			string strTableName = "StockSellStorage_StoreHouses";
			return UpdateDataSet(iDataSet, strSql, strTableName);
		}
	}
}
