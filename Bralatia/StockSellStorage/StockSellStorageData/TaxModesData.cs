/*
 * Reads fee-mode rows from StockSellStorage_TaxModes and saves edits back. Company ids are
 * quote-escaped and embedded in SQL text, which goes to the inherited GetDataSet or UpdateDataSet.
 */
using System;
using System.Data;
using Bralatia.StockSellStorage.StockSellStorageSuper;

namespace Bralatia.StockSellStorage.StockSellStorageData
{
	public class TaxModesData : SuperData
	{
		public TaxModesData()
		{
		}

		public TaxModesData(string iConnectionString) : base(iConnectionString)
		{
		}

		//转义SQL字符串中的单引号
		private static string SqlText(string iValue)
		{
			// Doubles single quotes, e.g. a'b becomes a''b, so the value cannot end its quoted
			// literal early; null stays null.
			return iValue == null ? iValue : iValue.Replace("'", "''");
		}

		public DataSet GetTaxModes() 			//获得所有其它费用信息
		{
			string strSql = "SELECT * FROM StockSellStorage_TaxModes WHERE '1'='1' ";
			strSql += " ORDER BY TaxModeId ";
			string strTableName = "StockSellStorage_TaxModes";
			return GetDataSet(strSql, strTableName);
		}

		//获得某个公司下的其它费用信息
		public DataSet GetTaxModes(string iCompanyId) 
		{
			string strSql = "SELECT * FROM StockSellStorage_TaxModes WHERE CompanyId ='" + SqlText(iCompanyId) + "'";
			// Ids 0001 and 0002 are left out of this list, while GetShortTaxModes keeps them.
			strSql += " AND TaxModeId <> '0001' AND TaxModeId <> '0002' ORDER BY TaxModeId ";
			string strTableName = "StockSellStorage_TaxModes";
			return GetDataSet(strSql, strTableName);
		}

		//获得简要的其它费用信息
		public DataSet GetShortTaxModes(string iCompanyId) 
		{
			string strSql = "SELECT TaxModeId, CompanyId, TaxModeName FROM StockSellStorage_TaxModes WHERE CompanyId ='" + SqlText(iCompanyId) + "'";
			strSql += " ORDER BY TaxModeId ";
			string strTableName = "StockSellStorage_TaxModes";
			return GetDataSet(strSql, strTableName);
		}
		
		//更新其它费用信息
		public string UpdateTaxModes(DataSet iDataSet) 
		{
			// The whole-table select and the table name go to UpdateDataSet together with the
			// caller's dataset.
			string strSql = "SELECT * FROM StockSellStorage_TaxModes ";
			string strTableName = "StockSellStorage_TaxModes";
			return UpdateDataSet(iDataSet, strSql, strTableName);
		}
	}
}
