/*
 * Reads and maintains the accounts in StockSellStorage_Accounts and their monthly snapshots in
 * StockSellStorage_Accounts_History. The readers build SQL text with quote-escaped ids and name
 * their result table StockSellStorage_Accounts, the history reader included, so a set from any of
 * them can be read the same way. InsertAccountsHistory copies every row of such a set into history
 * with one stored procedure call per row, and tags every row with the same month date that
 * GetAccountsBeginHistory later matches on. The year close is a separate procedure call that binds
 * only the company id.
 */
using System;
using System.Data;
using System.Data.OleDb;
using Bralatia.StockSellStorage.StockSellStorageSuper;
using Bralatia.StockSellStorage.StockSellStorageData;

namespace Bralatia.StockSellStorage.StockSellStorageData
{
    /// <summary>
    /// AccountsData 会计科目类 
    /// </summary>
    public class AccountsData : SuperData
    {
        #region Constructor
		/// <summary>
		/// AccountsData  
		/// </summary>
		public AccountsData()
        {
        }

		/// <summary>
		/// AccountsData  
		/// </summary>
		public AccountsData(string iConnectionString): base(iConnectionString)
		{
		}
        #endregion

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string ToSqlText(string iValue)
        {
            // Doubles each single quote so an id stays inside its quoted literal; null passes
            // through and becomes ''.
            return iValue == null ? null : iValue.Replace("'", "''");
        }

        #region exact func
        /// <summary>
        /// 获得数据集，会计科目表数据集
        /// </summary>
        public DataSet GetAccounts()
        {
            // The condition '1'='1' is always true, so accounts of every company are returned.
            string vQueryString = "SELECT * FROM StockSellStorage_Accounts WHERE '1'='1' ";
            vQueryString += " ORDER BY AccountId ";
            string vTableName = "StockSellStorage_Accounts";
            return GetDataSet(vQueryString, vTableName);
        }
		/// <summary>
        /// 根据公司编号，获得数据集，会计科目表数据集
		/// </summary>
        public DataSet GetAccounts(string iCompanyId)
        {
            string vQueryString = "SELECT * FROM StockSellStorage_Accounts ";
            vQueryString += " WHERE CompanyId ='" + ToSqlText(iCompanyId) + "'";
            vQueryString += " ORDER BY AccountId ";
            string vTableName = "StockSellStorage_Accounts";
            return GetDataSet(vQueryString, vTableName);
        }
        /// <summary>
        /// 根据公司编号，获得数据集，会计科目表数据集
        /// </summary>
        public DataSet GetShortAccounts(string iCompanyId)
        {
            // Only the id, company and name are read, a narrow list of accounts ordered by
            // AccountId.
            string vQueryString = "SELECT AccountId, CompanyId, AccountName ";
            vQueryString += "FROM StockSellStorage_Accounts ";
            vQueryString += " WHERE CompanyId ='" + ToSqlText(iCompanyId) + "'";
            vQueryString += " ORDER BY AccountId ";
            string vTableName = "StockSellStorage_Accounts";
            return GetDataSet(vQueryString, vTableName);
        }
		/// <summary>
		/// 编辑会计科目
		/// </summary>
		public string UpdateAccounts(DataSet iDataSet)
		{
			// This uses the same table name the readers give their DataSet, so an edited set from
			// them can be passed back.
			string vQueryString="SELECT * FROM StockSellStorage_Accounts ";
			string vTableName="StockSellStorage_Accounts";
			return UpdateDataSet(iDataSet,vQueryString,vTableName);
        }

        /// <summary>
        /// 根据公司编号，获得数据集，会计科目表数据集
        /// </summary>
        public DataSet GetAccountsBegin(string iAccountId, string iCompanyId)
        {
            string vQueryString = "SELECT * FROM StockSellStorage_Accounts ";
            vQueryString += " WHERE CompanyId ='" + ToSqlText(iCompanyId) + "'";
            // Only an exact empty string reads every account of the company. Null is not equal to
            // "", so a null id adds a filter on an empty AccountId.
            if (iAccountId != "")
            {
                vQueryString += " AND AccountId ='" + ToSqlText(iAccountId) + "'";
            }
            vQueryString += " ORDER BY AccountId ";
            string vTableName = "StockSellStorage_Accounts";
            return GetDataSet(vQueryString, vTableName);
        }

        /// <summary>
        /// 根据公司编号，月份，获得数据集，会计科目表数据集
        /// </summary>
        public DataSet GetAccountsBeginHistory(string iAccountId, 
            DateTime iStartDate1, string iCompanyId)
        {
            // Rows match only when AccountMonthDate equals iStartDate1 exactly. To read back a
            // snapshot, pass the same date that InsertAccountsHistory stored as iStartDate.
            string vQueryString = "SELECT * FROM StockSellStorage_Accounts_History ";
            vQueryString += " WHERE CompanyId ='" + ToSqlText(iCompanyId) + "'";
            vQueryString += " AND (AccountMonthDate = #" + JetDate(iStartDate1);
            vQueryString += "#)";
            if (iAccountId != "")
            {
                vQueryString += " AND AccountId ='" + ToSqlText(iAccountId) + "'";
            }
            vQueryString += " ORDER BY AccountId ";
            // The result table is named after the current table, not the history table, so code
            // that reads StockSellStorage_Accounts works with current and historical rows alike.
            string vTableName = "StockSellStorage_Accounts";
            return GetDataSet(vQueryString, vTableName);
        }


		/// <summary>
        /// 根据公司编号，年结账
		/// </summary>
        public string UpdateBeginYearAccountByProc(string iCompanyId)
		{
            // The year close for one company is done entirely by
            // sp_Accounts_UpdateBeginYearAccount; this method only binds the company id.
            OleDbParameter[] paramUpdateYearAccount={
				new OleDbParameter("CompanyId", OleDbType.VarChar, 4)};
			paramUpdateYearAccount[0].Value = iCompanyId;
            return RunProcedure("sp_Accounts_UpdateBeginYearAccount", paramUpdateYearAccount);
        }
		
        /// <summary>
        /// 备份所有科目
        /// </summary>
        public string InsertAccountsHistory(DataSet iDataSet, DateTime iStartDate,
            string iOperator, DateTime iOperationTime)
        {
            // The string returned for each row is appended with no separator, so an empty table
            // returns "".
            string vStrRetValue = "";
            // The table is looked up by name. If the set has no StockSellStorage_Accounts table,
            // the lookup yields null and reading Rows throws NullReferenceException.
            for (int vI = 0; vI < iDataSet.Tables["StockSellStorage_Accounts"].Rows.Count; vI++)
            {
                DataRow vDr = iDataSet.Tables["StockSellStorage_Accounts"].Rows[vI];
                vStrRetValue +=
                    InsertAccountsHistoryByProc(
                    vDr["AccountId"].ToString(), vDr["CompanyId"].ToString(),
                    iStartDate,
                    vDr["AccountTypeName"].ToString(), vDr["AccountName"].ToString(),
                    Convert.ToDouble(vDr["AccountDebit"]),
                    Convert.ToDouble(vDr["AccountCredit"]),
                    Convert.ToDouble(vDr["AccountBeginDebit"]),
                    Convert.ToDouble(vDr["AccountBeginCredit"]),
                    Convert.ToDouble(vDr["AccountBeginYearDebit"]),
                    Convert.ToDouble(vDr["AccountBeginYearCredit"]),
                    Convert.ToBoolean(vDr["AccountDeCr"]), vDr["AccountGrade"].ToString(),
                    Convert.ToBoolean(vDr["AccountIsSystem"]), vDr["AccountId1"].ToString(),
                    vDr["AccountId2"].ToString(), vDr["AccountId3"].ToString(),
                    vDr["AccountId4"].ToString(), vDr["AccountBeginYear"].ToString(),
                    vDr["Remark"].ToString(),
                    iOperator, iOperationTime
                    );
            }
            return vStrRetValue;
        }
        /// <summary>
        /// 增加科目历史记录
        /// </summary>
        public string InsertAccountsHistoryByProc(string iAccountId, string iCompanyId, DateTime iAccountMonthDate,
            string iAccountTypeName, string iAccountName, 
            double iAccountDebit, double iAccountCredit,
            double iAccountBeginDebit, double iAccountBeginCredit,
            double iAccountBeginYearDebit, double iAccountBeginYearCredit,
            bool iAccountDeCr, string iAccountGrade,
            bool iAccountIsSystem, string iAccountId1,
            string iAccountId2, string iAccountId3,
            string iAccountId4, string iAccountBeginYear,
            string iRemark, string iOperator, 
            DateTime iOperationTime)
        {
            // All 22 parameters are passed by position, so this order must match
            // sp_AccountItems_History_InsertAnAccounts, and indexes 0 to 21 below follow it.
            OleDbParameter[] paramInsertAccounts={
                new OleDbParameter("AccountId", OleDbType.VarChar, 16),
                new OleDbParameter("CompanyId", OleDbType.VarChar, 4),
                new OleDbParameter("AccountMonthDate", OleDbType.Date),
                new OleDbParameter("AccountTypeName", OleDbType.VarChar, 50),
                new OleDbParameter("AccountName", OleDbType.VarChar, 50),
                new OleDbParameter("AccountDebit", OleDbType.Currency),
                new OleDbParameter("AccountCredit", OleDbType.Currency),
                new OleDbParameter("AccountBeginDebit", OleDbType.Currency),
                new OleDbParameter("AccountBeginCredit", OleDbType.Currency),
                new OleDbParameter("AccountBeginYearDebit", OleDbType.Currency),
                new OleDbParameter("AccountBeginYearCredit", OleDbType.Currency),
                new OleDbParameter("AccountDeCr", OleDbType.Boolean),
                new OleDbParameter("AccountGrade", OleDbType.VarChar, 1),
                new OleDbParameter("AccountIsSystem", OleDbType.Boolean),
                new OleDbParameter("AccountId1", OleDbType.VarChar, 3),
                new OleDbParameter("AccountId2", OleDbType.VarChar, 2),
                new OleDbParameter("AccountId3", OleDbType.VarChar, 3),
                new OleDbParameter("AccountId4", OleDbType.VarChar, 2),
                new OleDbParameter("AccountBeginYear", OleDbType.VarChar, 4),
                new OleDbParameter("Remark", OleDbType.VarChar, 250),
                new OleDbParameter("Operator", OleDbType.VarChar, 16),
                new OleDbParameter("OperationTime", OleDbType.Date)};
            foreach (OleDbParameter paramItem in paramInsertAccounts)
            {
                paramItem.Direction = ParameterDirection.Input;
            }
            paramInsertAccounts[0].Value = iAccountId;
            paramInsertAccounts[1].Value = iCompanyId;
            paramInsertAccounts[2].Value = iAccountMonthDate;
            paramInsertAccounts[3].Value = iAccountTypeName;
            paramInsertAccounts[4].Value = iAccountName;
            paramInsertAccounts[5].Value = iAccountDebit;
            paramInsertAccounts[6].Value = iAccountCredit;
            paramInsertAccounts[7].Value = iAccountBeginDebit;
            paramInsertAccounts[8].Value = iAccountBeginCredit;
            paramInsertAccounts[9].Value = iAccountBeginYearDebit;
            paramInsertAccounts[10].Value = iAccountBeginYearCredit;
            paramInsertAccounts[11].Value = iAccountDeCr;
            paramInsertAccounts[12].Value = iAccountGrade;
            paramInsertAccounts[13].Value = iAccountIsSystem;
            paramInsertAccounts[14].Value = iAccountId1;
            paramInsertAccounts[15].Value = iAccountId2;
            paramInsertAccounts[16].Value = iAccountId3;
            paramInsertAccounts[17].Value = iAccountId4;
            paramInsertAccounts[18].Value = iAccountBeginYear;
            paramInsertAccounts[19].Value = iRemark;
            paramInsertAccounts[20].Value = iOperator;
            paramInsertAccounts[21].Value = iOperationTime;
            // InsertAccountsHistory joins the string returned here with the results for the other
            // rows.
            return RunProcedure("sp_AccountItems_History_InsertAnAccounts", paramInsertAccounts);
        }
        #endregion
    }
}
