/*
 * Reads weight-type rows from StockSellStorage_WeightTypes and saves edits back. SQL is built as
 * text with quote-escaped company ids and passed to the inherited GetDataSet or UpdateDataSet.
 */
using System;
using System.Data;
using Bralatia.StockSellStorage.StockSellStorageSuper;

namespace Bralatia.StockSellStorage.StockSellStorageData
{
	public class WeightTypesData : SuperData
	{
		public WeightTypesData() 
		{
		}

		public WeightTypesData(string iConnectionString) : base(iConnectionString)
		{
		}

		//转义SQL字符串中的单引号
		private static string SqlText(string iValue)
		{
			// a'b becomes a''b so the id cannot close its literal early; null is returned as null.
			return iValue == null ? iValue : iValue.Replace("'", "''");
		}

		public DataSet GetWeightTypes() 			//获得所有计量单位信息
		{
			// The always-true condition returns every company's rows in WeightTypeId order.
			string strSql = "SELECT * FROM StockSellStorage_WeightTypes WHERE '1'='1' ";
			strSql += " ORDER BY WeightTypeId ";
			string strTableName = "StockSellStorage_WeightTypes";
			return GetDataSet(strSql, strTableName);
		}

		//获得某个公司下的计量单位信息
		public DataSet GetWeightTypes(string iCompanyId) 
		{
			string strSql = "SELECT * FROM StockSellStorage_WeightTypes WHERE CompanyId ='" + SqlText(iCompanyId) + "'";
			strSql += " ORDER BY WeightTypeId ";
			string strTableName = "StockSellStorage_WeightTypes";
			return GetDataSet(strSql, strTableName);
		}

		//获得简要的计量单位信息
		public DataSet GetShortWeightTypes(string iCompanyId) 
		{
			// Only the id, company and name columns are fetched, and unlike GetWeightTypes() the
			// rows are limited to one company.
			string strSql = "SELECT WeightTypeId, CompanyId, WeightTypeName FROM StockSellStorage_WeightTypes WHERE CompanyId ='" + SqlText(iCompanyId) + "'";
			strSql += " ORDER BY WeightTypeId ";
			string strTableName = "StockSellStorage_WeightTypes";
			return GetDataSet(strSql, strTableName);
		}
		
		//更新计量单位信息
		public string UpdateWeightTypes(DataSet iDataSet) 
		{
			// The update gets a select over the whole table plus the table name.
			string strSql = "SELECT * FROM StockSellStorage_WeightTypes ";
			string strTableName = "StockSellStorage_WeightTypes";
			return UpdateDataSet(iDataSet, strSql, strTableName);
		}
	}
}
