/*
 * Reads unit-type rows from StockSellStorage_UnitTypes, either all of them or one company's, as
 * full rows or as id and name only, and saves edits back through the inherited UpdateDataSet.
 */
using System;
using System.Data;
using Bralatia.StockSellStorage.StockSellStorageSuper;

namespace Bralatia.StockSellStorage.StockSellStorageData
{
	public class UnitTypesData : SuperData
	{
		public UnitTypesData()
		{
		}

		public UnitTypesData(string iConnectionString) : base(iConnectionString)
		{
		}

		//转义SQL字符串中的单引号
		private static string SqlText(string iValue)
		{
			// Doubles single quotes, e.g. a'b becomes a''b, so company ids stay within their
			// quoted literal; null is passed through.
			return iValue == null ? iValue : iValue.Replace("'", "''");
		}

		public DataSet GetUnitTypes() 			//获得所有计量单位信息
		{
			// '1'='1' is always true, so every row of every company is returned.
			string strSql = "SELECT * FROM StockSellStorage_UnitTypes WHERE '1'='1' ";
			strSql += " ORDER BY UnitTypeId ";
			string strTableName = "StockSellStorage_UnitTypes";
			return GetDataSet(strSql, strTableName);
		}

		//获得某个公司下的计量单位信息
		public DataSet GetUnitTypes(string iCompanyId) 
		{
			string strSql = "SELECT * FROM StockSellStorage_UnitTypes WHERE CompanyId ='" + SqlText(iCompanyId) + "'";
			strSql += " ORDER BY UnitTypeId ";
			string strTableName = "StockSellStorage_UnitTypes";
			return GetDataSet(strSql, strTableName);
		}

		//获得简要的计量单位信息
		public DataSet GetShortUnitTypes(string iCompanyId) 
		{
			string strSql = "SELECT UnitTypeId, CompanyId, UnitTypeName FROM StockSellStorage_UnitTypes WHERE CompanyId ='" + SqlText(iCompanyId) + "'";
			strSql += " ORDER BY UnitTypeId ";
			string strTableName = "StockSellStorage_UnitTypes";
			return GetDataSet(strSql, strTableName);
		}
		
		//更新计量单位信息
		public string UpdateUnitTypes(DataSet iDataSet) 
		{
			// The update gets a select over the whole table plus the table name.
			string strSql = "SELECT * FROM StockSellStorage_UnitTypes ";
			string strTableName = "StockSellStorage_UnitTypes";
			return UpdateDataSet(iDataSet, strSql, strTableName);
		}
	}
}
