/*
 * Reads and saves company rows in StockSellStorage_Companys, and runs two stored procedures for
 * one company: the month close and the year close that sets the start date. The readers and the
 * saver share one table name. Each procedure method binds four positional parameters in a fixed
 * order and returns the string from RunProcedure.
 */
using System;
using System.Data;
using System.Data.OleDb;
using Bralatia.StockSellStorage.StockSellStorageSuper;
using Bralatia.StockSellStorage.StockSellStorageData;

namespace Bralatia.StockSellStorage.StockSellStorageData
{
    /// <summary>
    /// CompanysData 会计单位类 
    /// </summary>
    public class CompanysData : SuperData
    {
        #region Constructor
		/// <summary>
		/// CompanysData  
		/// </summary>
        public CompanysData()
        {
        }

		/// <summary>
		/// CompanysData  
		/// </summary>
        public CompanysData(string iConnectionString)
            : base(iConnectionString)
		{
		}
        #endregion

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string ToSqlText(string iValue)
        {
            // Doubles each single quote so the id stays inside its quoted literal; null passes
            // through and becomes ''.
            return iValue == null ? null : iValue.Replace("'", "''");
        }

        #region exact func
        /// <summary>
        /// 获得数据集，会计单位表数据集
        /// </summary>
        public DataSet GetCompanys()
        {
            // The condition '1'='1' is always true, so every company is returned.
            string vQueryString = "SELECT * FROM StockSellStorage_Companys WHERE '1'='1' ";
            vQueryString += " ORDER BY CompanyId ";
            string vTableName = "StockSellStorage_Companys";
            return GetDataSet(vQueryString, vTableName);
        }
		/// <summary>
        /// 根据公司编号，获得数据集，会计单位表数据集
		/// </summary>
        public DataSet GetCompanys(string iCompanyId)
        {
            // This filters on a single id, so ORDER BY matters only if that id matches more than
            // one row.
            string vQueryString = "SELECT * FROM StockSellStorage_Companys WHERE CompanyId ='" + ToSqlText(iCompanyId) + "'";
            vQueryString += " ORDER BY CompanyId ";
            string vTableName = "StockSellStorage_Companys";
            return GetDataSet(vQueryString, vTableName);
        }
		/// <summary>
		/// 编辑会计单位
		/// </summary>
        public string UpdateCompanys(DataSet iDataSet)
		{
            string vQueryString = "SELECT * FROM StockSellStorage_Companys ";
            string vTableName = "StockSellStorage_Companys";
			return UpdateDataSet(iDataSet,vQueryString,vTableName);
		}
        /// <summary>
		/// 根据公司编号，月结账
		/// </summary>
        public string UpdateCompanyAccountMonthDate(DateTime iCompanyAccountMonthDate,
            string iCompanyId, string iOperator, DateTime iOperationTime)
        {
            // Parameters are bound by position, so the order must stay: date, company id,
            // operator, operation time.
            OleDbParameter[] paramUpdateCompanyAccountMonthDate = {
				new OleDbParameter("CompanyAccountMonthDate", OleDbType.Date),
                new OleDbParameter("CompanyId", OleDbType.VarChar, 4),
                new OleDbParameter("Operator", OleDbType.VarChar, 16),
                new OleDbParameter("OperationTime", OleDbType.Date)};
            paramUpdateCompanyAccountMonthDate[0].Value = iCompanyAccountMonthDate;
            paramUpdateCompanyAccountMonthDate[1].Value = iCompanyId;
            paramUpdateCompanyAccountMonthDate[2].Value = iOperator;
            paramUpdateCompanyAccountMonthDate[3].Value = iOperationTime;
            return RunProcedure("sp_Companys_UpdateCompanyAccountMonthDate", paramUpdateCompanyAccountMonthDate);
        }

		/// <summary>
		/// 根据公司编号，建账年结账
		/// </summary>
        public string UpdateCompanyStartDate1(DateTime iCompanyStartDate1,
            string iCompanyId, string iOperator, DateTime iOperationTime)
        {
            // Same layout as the month close, with the start date first, sent to
            // sp_Companys_UpdateStartDate1.
            OleDbParameter[] paramUpdateCompanyStartDate1 = {
				new OleDbParameter("CompanyStartDate1", OleDbType.Date),
                new OleDbParameter("CompanyId", OleDbType.VarChar, 4),
                new OleDbParameter("Operator", OleDbType.VarChar, 16),
                new OleDbParameter("OperationTime", OleDbType.Date)};
            paramUpdateCompanyStartDate1[0].Value = iCompanyStartDate1;
            paramUpdateCompanyStartDate1[1].Value = iCompanyId;
            paramUpdateCompanyStartDate1[2].Value = iOperator;
            paramUpdateCompanyStartDate1[3].Value = iOperationTime;
            return RunProcedure("sp_Companys_UpdateStartDate1", paramUpdateCompanyStartDate1);
        }
        #endregion
    }
}
