/*
 * Serves fee detail entries. GetNewTaxItem stacks an empty entry table with the company's fee
 * modes and pay modes into one DataSet. The two report methods read view_TaxItems_TaxModes either
 * row by row or summed per fee mode, and inserts go row by row through a stored procedure. Company
 * ids are quote-escaped before being embedded, and dates can bound the rows with a Jet-style #...#
 * range.
 */
using System;
using System.Data;
using System.Data.OleDb;
using Bralatia.StockSellStorage.StockSellStorageSuper;

namespace Bralatia.StockSellStorage.StockSellStorageData
{
	public class TaxItemsData : SuperData
	{
		public TaxItemsData() 
		{
		}

		public TaxItemsData(string iConnectionString) : base(iConnectionString)
		{
		}

		//转义SQL字符串中的单引号
		private static string SqlText(string iValue)
		{
			// a'b becomes a''b; null is returned unchanged.
			return iValue == null ? iValue : iValue.Replace("'", "''");
		}

		//获得新增加的杂费明细
		public DataSet GetNewTaxItem(string iCompanyId) 
		{
			// The condition is never true, so the view query returns no rows.
			string strSql = "SELECT * FROM view_TaxItems_TaxModes WHERE '1'='0' ";
			strSql += " ORDER BY OperationTime ";
			string strTableName = "view_TaxItems_TaxModes";
			DataSet objDataSet = GetDataSet(strSql, strTableName);
			// Each later query adds its table to the same DataSet; a null result at any step is
			// returned at once and the remaining tables are not loaded.
			if (objDataSet == null)
				return objDataSet;

			strSql = "SELECT * FROM StockSellStorage_TaxModes WHERE CompanyId ='" + SqlText(iCompanyId) + "'";
			strSql += " ORDER BY TaxModeId ";
			strTableName = "StockSellStorage_TaxModes";
			objDataSet = GetDataSet(strSql, strTableName, objDataSet);
			if (objDataSet == null)
				return objDataSet;

			strSql = "SELECT PayModeId, CompanyId, PayModeName FROM StockSellStorage_PayModes WHERE CompanyId ='" + SqlText(iCompanyId) + "'";
			strSql += " ORDER BY PayModeId ";
			strTableName = "StockSellStorage_PayModes";
			objDataSet = GetDataSet(strSql, strTableName, objDataSet);
			return objDataSet;
		}

		//获得杂费明细
		public DataSet GetTaxItemsByDetail(DateTime iStartDate1, DateTime iStartDate2,
			bool iIgnoreDate, string iCompanyId) 
		{
			string strSql = "SELECT * FROM view_TaxItems_TaxModes WHERE CompanyId ='" + SqlText(iCompanyId) + "'";
			// When iIgnoreDate is true both dates are ignored; otherwise Between keeps rows whose
			// OperationTime lies in the range, both ends included.
			if (!iIgnoreDate)
			{
				strSql = strSql + " AND (OperationTime Between #" + JetDate(iStartDate1);
				strSql = strSql + "# And #" + JetDate(iStartDate2) + "#)";
			}
			strSql += " ORDER BY OperationTime";
			string strTableName = "view_TaxItems_TaxModes";
			return GetDataSet(strSql, strTableName);
		}

		//获得杂费总数
		public DataSet GetTaxItemsByTotal(DateTime iStartDate1, DateTime iStartDate2,
			bool iIgnoreDate, string iCompanyId)
		{
			// Sums TaxItemSum per fee mode, using the same company and date filter as
			// GetTaxItemsByDetail.
			string strSql = "SELECT TaxModeId, TaxModeName, SUM(TaxItemSum) AS TaxItemSum FROM view_TaxItems_TaxModes WHERE CompanyId ='" + SqlText(iCompanyId) + "'";
			if (!iIgnoreDate)
			{
				strSql = strSql + " AND (OperationTime Between #" + JetDate(iStartDate1);
				strSql = strSql + "# And #" + JetDate(iStartDate2) + "#)";
			}
			strSql += "GROUP BY TaxModeId, TaxModeName";
			string strTableName = "view_TaxItems_TaxModes";
			return GetDataSet(strSql, strTableName);
		}

		//添加
		public string InsertTaxItems(DataSet iDataSet, string iTableName)
		{
			string result = "";
			DataRow dr;

			// Rows are inserted in table order, and each InsertTaxItem result string is appended
			// to the last, so an empty table returns "". A DBNull in TaxItemSum or OperationTime
			// makes Convert throw, while DBNull in the other columns becomes "".
			int iNum = iDataSet.Tables[iTableName].Rows.Count;
			for ( int i=0; i<iNum; i++ )
			{
				dr = iDataSet.Tables[iTableName].Rows[i];
				result += InsertTaxItem(
					dr["TaxItemId"].ToString(),
					dr["CompanyId"].ToString(),
					dr["TaxModeId"].ToString(),
					Convert.ToDouble(dr["TaxItemSum"]),
					dr["Remark"].ToString(),
					dr["Operator"].ToString(),
					Convert.ToDateTime(dr["OperationTime"])	);
			}

			return result;
		}

		//添加
		public string InsertTaxItem(string iTaxItemId, string iCompanyId,
			string iTaxModeId, double iTaxItemSum, string iRemark,
			string iOperator, DateTime iOperationTime)
		{
			// OLE DB binds these parameters by position, so their order must match the stored
			// procedure's parameter order; the sizes declare the text lengths, e.g. 4 for
			// CompanyId.
			OleDbParameter[] parameters = {
											  new OleDbParameter("TaxItemId",OleDbType.VarChar, 20),
											  new OleDbParameter("CompanyId", OleDbType.VarChar, 4),
											  new OleDbParameter("TaxModeId", OleDbType.VarChar, 16),
											  new OleDbParameter("TaxItemSum", OleDbType.Currency),
											  new OleDbParameter("Remark", OleDbType.VarChar, 250),
											  new OleDbParameter("Operator", OleDbType.VarChar,16),
											  new OleDbParameter("OperationTime", OleDbType.Date)
										  };			
			foreach (OleDbParameter paramenter in parameters) 
			{
				paramenter.Direction = ParameterDirection.Input;
			}

			parameters[0].Value = iTaxItemId;
			parameters[1].Value = iCompanyId;
			parameters[2].Value = iTaxModeId;
			parameters[3].Value = iTaxItemSum;
			parameters[4].Value = iRemark;
			parameters[5].Value = iOperator;
			parameters[6].Value = iOperationTime;
			return RunProcedure("sp_TaxItems_InsertAnTaxItem", parameters);
		}
	}
}
