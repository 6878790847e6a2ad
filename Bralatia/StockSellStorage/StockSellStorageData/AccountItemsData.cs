/*
 * Reads and writes account items for one company. Queries are built as SQL text, with every text
 * value quote-escaped by ToSqlText, while inserts and check updates go through named stored
 * procedures. The readers that return several tables run one query per table and feed the returned
 * DataSet into the next call, returning null as soon as any step yields null, so a caller gets
 * either every table or null. The two list readers build a detail query on
 * view_AccountItems_Accounts and a distinct header query on StockSellStorage_AccountItems with the
 * same filters, so header rows line up with detail rows by StockSellId.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Globalization;
using Bralatia.StockSellStorage.StockSellStorageSuper;
using Bralatia.StockSellStorage.StockSellStorageData;

namespace Bralatia.StockSellStorage.StockSellStorageData
{
    /// <summary>
    /// AccountItemsData 统计项类 
    /// </summary>
    public class AccountItemsData : SuperData
    {
        #region Constructor
		/// <summary>
		/// AccountItemsData  
		/// </summary>
		public AccountItemsData()
        {
        }

		/// <summary>
		/// AccountItemsData  
		/// </summary>
		public AccountItemsData(string iConnectionString): base(iConnectionString)
		{
		}
        #endregion

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string ToSqlText(string iValue)
        {
            // Doubling each single quote keeps the value inside the quoted SQL literal it is
            // pasted into; for example O'Neil becomes O''Neil. Null passes through, and
            // concatenating null into a query yields an empty literal ''.
            return iValue == null ? null : iValue.Replace("'", "''");
        }

        /// <summary>
        /// 将是否审核条件转换为SQL逻辑常量
        /// </summary>
        private static string ToSqlBoolean(string iValue)
        {
            // Null becomes an empty string here, so the parses below fail and reach the throw
            // instead of Trim being called on null.
            string vValue = iValue == null ? "" : iValue.Trim();
            bool vBool;
            // bool.TryParse ignores letter case, so " TRUE " and "false" become the SQL words true
            // and false.
            if (bool.TryParse(vValue, out vBool))
            {
                return vBool ? "true" : "false";
            }
            int vInt;
            // A whole number is written back in invariant form, so "0" stays 0 and "+5" becomes 5;
            // its range is never checked.
            if (int.TryParse(vValue, NumberStyles.Integer, CultureInfo.InvariantCulture, out vInt))
            {
                return vInt.ToString(CultureInfo.InvariantCulture);
            }
            // Any other text, including empty or null input, ends here. GetAccountItems calls this
            // only after it has filtered out "-1", so the exception is thrown before any query
            // runs.
            throw new ArgumentException("AccountItemIsCheck", "iAccountItemIsCheck");
        }

        #region exact func
        /// <summary>
        /// 根据公司编号，获得数据集，新统计项
        /// </summary>
        public DataSet GetNewAccountItem(string iCompanyId)
        {
            #region view_AccountItems_Accounts

            // The condition '1'='0' is never true, so this returns the view's columns with no
            // rows, an empty table shaped for a new item.
            string vQueryString = "SELECT * FROM view_AccountItems_Accounts WHERE '1'='0' ";
            vQueryString += " ORDER BY AccountItemId ";
            string vTableName = "view_AccountItems_Accounts";
            // Each later query passes this set back in and takes the result as the new set. A null
            // at any step ends the method with null.
            DataSet vDataSet = GetDataSet(vQueryString, vTableName);
            if (vDataSet == null)
            {
                return vDataSet;
            }
            #endregion

            #region StockSellStorage_Accounts

            // Only four columns are read, giving a narrow list of this company's accounts ordered
            // by AccountId.
            vQueryString = "SELECT AccountId, CompanyId, AccountName, AccountTypeName FROM StockSellStorage_Accounts ";
            vQueryString += " WHERE CompanyId ='" + ToSqlText(iCompanyId) + "'";
            vQueryString += " ORDER BY AccountId ";
            vTableName = "StockSellStorage_Accounts";
            vDataSet = GetDataSet(vQueryString, vTableName, vDataSet);
            if (vDataSet == null)
            {
                return vDataSet;
            }
            #endregion
            #region StockSellStorage_AccountSummarys

            // Unlike the accounts, the summaries are ordered by Remark rather than by id.
            vQueryString = "SELECT AccountSummaryId, CompanyId, Remark FROM StockSellStorage_AccountSummarys ";
            vQueryString += " WHERE CompanyId ='" + ToSqlText(iCompanyId) + "'";
            vQueryString += " ORDER BY Remark ";
            vTableName = "StockSellStorage_AccountSummarys";
            vDataSet = GetDataSet(vQueryString, vTableName, vDataSet);
            return vDataSet;
            #endregion
        }
        
        /// <summary>
        /// 增加统计项记录
        /// </summary>
        public string InsertAccountItemByProc(string iAccountItemId, string iCompanyId,
            string iStockSellId, string iAccountId, double iAccountItemDebit, double iAccountItemCredit,
            bool iAccountItemIsCheck, DateTime iAccountItemDate,
            string iAccountItemHandler, string iAccountItemChecker,
            double iAccountItemBalance, string iAccountItemMark,
            string iRemark, string iOperator,
            DateTime iOperationTime)
         {
            // OleDb passes stored procedure parameters by position, so the order of this array,
            // not the names, must match sp_AccountItems_InsertAnAccountItem. The indexes used
            // below follow the same order.
            OleDbParameter[] paramInsertAccountItem={
                new OleDbParameter("AccountItemId", OleDbType.VarChar, 20),
                new OleDbParameter("CompanyId", OleDbType.VarChar, 4),
                new OleDbParameter("StockSellId", OleDbType.VarChar, 20),
                new OleDbParameter("AccountId", OleDbType.VarChar, 16),
                new OleDbParameter("AccountItemDebit", OleDbType.Currency),
                new OleDbParameter("AccountItemCredit", OleDbType.Currency),
                new OleDbParameter("AccountItemIsCheck", OleDbType.Boolean),
                new OleDbParameter("AccountItemDate", OleDbType.Date),
                new OleDbParameter("AccountItemHandler", OleDbType.VarChar, 16),
                new OleDbParameter("AccountItemChecker", OleDbType.VarChar, 16),
                new OleDbParameter("AccountItemBalance", OleDbType.Currency),
                new OleDbParameter("AccountItemMark", OleDbType.VarChar, 2),
                new OleDbParameter("Remark", OleDbType.VarChar, 250),
                new OleDbParameter("Operator", OleDbType.VarChar, 16),
                new OleDbParameter("OperationTime", OleDbType.Date)};
            // Input is already the default direction; the loop sets it explicitly on each
            // parameter.
            foreach (OleDbParameter paramItem in paramInsertAccountItem)
            {
                paramItem.Direction = ParameterDirection.Input;
            }
            paramInsertAccountItem[0].Value = iAccountItemId;
            paramInsertAccountItem[1].Value = iCompanyId;
            paramInsertAccountItem[2].Value = iStockSellId;
            paramInsertAccountItem[3].Value = iAccountId;
            paramInsertAccountItem[4].Value = iAccountItemDebit;
            paramInsertAccountItem[5].Value = iAccountItemCredit;
            paramInsertAccountItem[6].Value = iAccountItemIsCheck;
            paramInsertAccountItem[7].Value = iAccountItemDate;
            paramInsertAccountItem[8].Value = iAccountItemHandler;
            paramInsertAccountItem[9].Value = iAccountItemChecker;
            paramInsertAccountItem[10].Value = iAccountItemBalance;
            paramInsertAccountItem[11].Value = iAccountItemMark;
            paramInsertAccountItem[12].Value = iRemark;
            paramInsertAccountItem[13].Value = iOperator;
            paramInsertAccountItem[14].Value = iOperationTime;
            // Whatever string RunProcedure returns is passed straight back to the caller.
            return RunProcedure("sp_AccountItems_InsertAnAccountItem", paramInsertAccountItem);
        }
       
         /// <summary>
        /// 审核统计项记录
        /// </summary>
        public string UpdateIsCheck(string iStockSellId,  string iCompanyId,
            string iAccountItemChecker, string iOperator,
            DateTime iOperationTime)
       {
            // These five values are bound by position in this order. Unlike the insert, Direction
            // is left at its default, Input.
            OleDbParameter[] paramUpdateIsCheck={
                new OleDbParameter("StockSellId", OleDbType.VarChar, 20),
                new OleDbParameter("CompanyId", OleDbType.VarChar, 4),
                new OleDbParameter("AccountItemChecker", OleDbType.VarChar, 16),
                new OleDbParameter("Operator", OleDbType.VarChar, 16),
                new OleDbParameter("OperationTime", OleDbType.Date)};
            paramUpdateIsCheck[0].Value = iStockSellId;
            paramUpdateIsCheck[1].Value = iCompanyId;
            paramUpdateIsCheck[2].Value = iAccountItemChecker;
            paramUpdateIsCheck[3].Value = iOperator;
            paramUpdateIsCheck[4].Value = iOperationTime;
            return RunProcedure("sp_AccountItems_UpdateIsCheck", paramUpdateIsCheck);
        }

       /// <summary>
       /// 根据公司编号，获得数据集，未审核统计项表数据集
       /// </summary>
       public DataSet GetUnCheckAccountItem(string iCompanyId)
       {
            #region view_AccountItems_Accounts

            // Only unchecked rows are read. Sorting by StockSellId first keeps all rows of one
            // entry together, and within an entry they are ordered by credit and then debit.
            string vQueryString = "SELECT * FROM view_AccountItems_Accounts ";
            vQueryString += " WHERE CompanyId ='" + ToSqlText(iCompanyId) + "'";
            vQueryString += " AND AccountItemIsCheck = false ";
            vQueryString += " ORDER BY StockSellId, AccountItemCredit, AccountItemDebit ";
            string vTableName = "view_AccountItems_Accounts";
            DataSet vDataSet = GetDataSet(vQueryString, vTableName);
            if (vDataSet == null)
            {
                return vDataSet;
            }
            #endregion

            #region StockSellStorage_AccountItems

            // DISTINCT merges the item rows of one StockSellId into one header row only when their
            // date, check flag, handler and checker all agree; if any of these differ, the id
            // appears more than once.
            vQueryString = "SELECT DISTINCT StockSellId, AccountItemDate, ";
            vQueryString += " AccountItemIsCheck, AccountItemHandler, AccountItemChecker ";
            vQueryString += " FROM StockSellStorage_AccountItems ";
            vQueryString += " WHERE CompanyId ='" + ToSqlText(iCompanyId) + "'";
            vQueryString += " AND AccountItemIsCheck = false ";
            vQueryString += " ORDER BY StockSellId ";
            vTableName = "StockSellStorage_AccountItems";
            vDataSet = GetDataSet(vQueryString, vTableName, vDataSet);
            return vDataSet;
            #endregion
        }

       /// <summary>
       /// 根据公司编号，获得数据集，统计项表数据集
       /// </summary>
       public DataSet GetAccountItems(string iStockSellId, string iAccountItemIsCheck,
           DateTime iStartDate1, DateTime iStartDate2, bool iIgnoreDate, string iCompanyId)
       {
            #region view_AccountItems_Accounts

            // The detail query and the header query are built side by side and get the same
            // filters, so both tables cover the same entries.
            string vQueryString = "SELECT * FROM view_AccountItems_Accounts";
            vQueryString += " WHERE CompanyId ='" + ToSqlText(iCompanyId) + "'";
            #region StockSellStorage_AccountItems

            string vQueryString1 = "SELECT DISTINCT StockSellId, AccountItemDate, ";
            vQueryString1 += " AccountItemIsCheck, AccountItemHandler, AccountItemChecker ";
            vQueryString1 += " FROM StockSellStorage_AccountItems ";
            vQueryString1 += " WHERE CompanyId ='" + ToSqlText(iCompanyId) + "'";
            #endregion

            // Only an exact empty string skips this filter. Null is not equal to "", so a null id
            // adds a filter on an empty StockSellId.
            if (iStockSellId != "")
            {
                vQueryString += " AND StockSellId ='" + ToSqlText(iStockSellId) + "'";
                vQueryString1 += " AND StockSellId ='" + ToSqlText(iStockSellId) + "'";
            }
            // "-1" means no filter on the check state. Any other value must parse in ToSqlBoolean,
            // such as "1" or "true", or an ArgumentException is thrown.
            if (iAccountItemIsCheck != "-1")
            {
                string vIsCheck = ToSqlBoolean(iAccountItemIsCheck);
                vQueryString += " AND AccountItemIsCheck =" + vIsCheck;
                vQueryString1 += " AND AccountItemIsCheck =" + vIsCheck;
            }
            // The date range is added to both queries only when iIgnoreDate is false; otherwise
            // both dates are ignored.
            if (iIgnoreDate == false)
            {
                // The dates are written month-first with the invariant culture, the order the
                // database reads between # marks, so the client's date format does not change how
                // they are interpreted. Between includes both ends of the range.
                vQueryString += " AND (AccountItemDate Between #" + JetDate(iStartDate1);
                vQueryString += "# And #" + JetDate(iStartDate2) + "#)";

                vQueryString1 += " AND (AccountItemDate Between #" + JetDate(iStartDate1);
                vQueryString1 += "# And #" + JetDate(iStartDate2) + "#)";
            }
            vQueryString += " ORDER BY StockSellId, AccountItemCredit, AccountItemDebit ";

            vQueryString1 += " ORDER BY StockSellId ";

            string vTableName = "view_AccountItems_Accounts";
            // The view is read first. If that read returns null, the header query is never run.
            DataSet vDataSet = GetDataSet(vQueryString, vTableName);
            if (vDataSet == null)
            {
                return vDataSet;
            }
            #endregion

            vTableName = "StockSellStorage_AccountItems";
            vDataSet = GetDataSet(vQueryString1, vTableName, vDataSet);
            return vDataSet;
        }

       /// <summary>
       /// 根据公司编号，获得数据集，统计项表数据集
       /// </summary>
       public DataSet GetAccountItems(string iAccountId,
           DateTime iStartDate1, DateTime iStartDate2, string iCompanyId)
        {
            // This overload reads only checked items, optionally for one account, and returns no
            // header table. Rows come in date order, and rows with the same date are ordered by
            // OperationTime.
            string vQueryString = "SELECT * FROM view_AccountItems_Accounts";
            vQueryString += " WHERE CompanyId ='" + ToSqlText(iCompanyId) + "'";

            if (iAccountId != "")
            {
                vQueryString += " AND AccountId ='" + ToSqlText(iAccountId) + "'";
            }

            vQueryString += " AND (AccountItemDate Between #" + JetDate(iStartDate1);
            vQueryString += "# And #" + JetDate(iStartDate2) + "#)";

            vQueryString += " AND AccountItemIsCheck = true";

            vQueryString += " ORDER BY AccountItemDate, OperationTime";

            string vTableName = "view_AccountItems_Accounts";
            return GetDataSet(vQueryString, vTableName);
        }
        /// <summary>
        /// 根据公司编号，获得数据集，统计项表数据集
        /// </summary>
        public DataSet GetAccountItemsByGroup(string iAccountId,
            DateTime iStartDate1, DateTime iStartDate2, string iCompanyId)
        {
            // Sums debit and credit for each account over the checked items in the date range,
            // reading the base table rather than the view. The sums keep the original column
            // names. An account with no matching items gives no row.
            string vQueryString = "SELECT AccountId, SUM(AccountItemDebit) AS AccountItemDebit,";
            vQueryString += "SUM(AccountItemCredit) AS AccountItemCredit ";
            vQueryString += " FROM StockSellStorage_AccountItems";
            vQueryString += " WHERE CompanyId ='" + ToSqlText(iCompanyId) + "'";
            if (iAccountId != "")
            {
                vQueryString += " AND AccountId ='" + ToSqlText(iAccountId) + "'";
            }
            vQueryString += " AND (AccountItemDate Between #" + JetDate(iStartDate1);
            vQueryString += "# And #" + JetDate(iStartDate2) + "#)";

            vQueryString += " AND AccountItemIsCheck = true";

            vQueryString += " GROUP BY AccountId";
            vQueryString += " ORDER BY AccountId";

            string vTableName = "StockSellStorage_AccountItems";
            return GetDataSet(vQueryString, vTableName);
        }
        #endregion
    }
}
