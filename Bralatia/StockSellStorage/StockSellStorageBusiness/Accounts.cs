/*
 * Business layer for accounts (科目) and their balances. Simple methods wrap a fresh AccountsData
 * per call. The report methods combine per-account item totals from
 * AccountItemsData.GetAccountItemsByGroup for a date range with opening balances from
 * AccountsData. Those balances are the stored ones, or in the History variants the ones returned
 * for the start date. The item totals are written into the opening-balance rows in memory and that
 * DataSet is returned: Gather copies totals per matching account id, and Total rolls figures up
 * into grade-1 accounts by id prefix.
 */
using System;
using System.Data;
using Bralatia.StockSellStorage.StockSellStorageSuper;
using Bralatia.StockSellStorage.StockSellStorageData;
using Bralatia.StockSellStorage.StockSellStorageConfiguration;

namespace Bralatia.StockSellStorage.StockSellStorageBusiness
{
    /// <summary>
    /// 科目类
    /// </summary>
    public class Accounts : SuperBusiness
    {
        public Accounts()
        {
        }

        /// <summary>
        /// 获取所有科目
        /// </summary>
        /// <returns></returns>
        public DataSet GetAccounts()
        {
            AccountsData lAccounts = new AccountsData(ModuleConfig.GetSettings().ConnectionString);
            return lAccounts.GetAccounts();
        }

        /// <summary>
        /// 获取所有科目
        /// </summary>
        /// <param name="iCompanyId">单位编号</param>
        /// <returns></returns>
        public DataSet GetAccounts(string iCompanyId)
        {
            AccountsData lAccounts = new AccountsData(ModuleConfig.GetSettings().ConnectionString);
            return lAccounts.GetAccounts(iCompanyId);
        }

        /// <summary>
        /// 获取所有科目
        /// </summary>
        /// <param name="iCompanyId">单位编号</param>
        /// <returns></returns>
        public DataSet GetShortAccounts(string iCompanyId)
        {
            // Passes straight through to AccountsData.GetShortAccounts, which defines the shape of
            // the result.
            AccountsData lAccounts = new AccountsData(ModuleConfig.GetSettings().ConnectionString);
            return lAccounts.GetShortAccounts(iCompanyId);
        }

        /// <summary>
        /// 更新科目或期初余额
        /// </summary>
        /// <param name="iDataSet"></param>
        /// <returns></returns>
        public string UpdateAccounts(DataSet iDataSet)
        {
            // The whole DataSet, with its pending changes, goes to AccountsData.UpdateAccounts. No
            // balance checks are made here.
            AccountsData lAccount = new AccountsData(ModuleConfig.GetSettings().ConnectionString);
            return lAccount.UpdateAccounts(iDataSet);
        }

        /// <summary>
        /// 科目统计
        /// </summary>
        /// <param name="iStartDate1"></param>
        /// <param name="iStartDate2"></param>
        /// <param name="iCompanyId">单位编号</param>
        /// <returns></returns>
        public DataSet GetAccountsGather(
            DateTime iStartDate1, 
			DateTime iStartDate2,
			string iCompanyId)
        {
            // Item totals are requested with an empty account id. The loop below matches them to
            // accounts by AccountId, so the grouped table must carry that column along with
            // AccountItemDebit and AccountItemCredit.
            AccountItemsData lAccountItems = new AccountItemsData(ModuleConfig.GetSettings().ConnectionString);
            DataSet lDataSet = lAccountItems.GetAccountItemsByGroup("", iStartDate1, iStartDate2, iCompanyId);
            // Only a null DataSet stops the report. Empty tables pass through, and the accounts
            // then come back without item totals copied in.
            if (lDataSet == null) return null;

            AccountsData lAccount = new AccountsData(ModuleConfig.GetSettings().ConnectionString);
            // Stored opening balances for the company, also requested with an empty account id;
            // this DataSet is modified and returned.
            DataSet lDataSet1 = lAccount.GetAccountsBegin("", iCompanyId);
            if (lDataSet1 == null) return null;

            // For each account row, the first grouped row with the same AccountId, compared as
            // strings, supplies its debit and credit, and then the inner loop stops. Accounts with
            // no grouped row keep whatever AccountDebit and AccountCredit the query returned. The
            // work grows with accounts × grouped rows.
            for (int i = 0; i < lDataSet1.Tables["StockSellStorage_Accounts"].Rows.Count; i++)
            {
                DataRow lDataRow1 = lDataSet1.Tables["StockSellStorage_Accounts"].Rows[i];

                for (int j = 0; j < lDataSet.Tables["StockSellStorage_AccountItems"].Rows.Count; j++)
                {
                    DataRow lDataRow2 = lDataSet.Tables["StockSellStorage_AccountItems"].Rows[j];

                    if (lDataRow1["AccountId"].ToString() == lDataRow2["AccountId"].ToString())
                    {
                        // Only an exact id match counts here, so parent accounts receive nothing
                        // from their children in this method, unlike GetAccountsTotal.
                        lDataRow1["AccountDebit"] = lDataRow2["AccountItemDebit"];
                        lDataRow1["AccountCredit"] = lDataRow2["AccountItemCredit"];
                        break;
                    }
                }
            }

            // The returned tables are those of the opening-balance query, not the grouped items.
            return lDataSet1;
        }

        /// <summary>
        /// 查询历史科目统计
        /// </summary>
        /// <param name="iStartDate1"></param>
        /// <param name="iStartDate2"></param>
        /// <param name="iCompanyId">单位编号</param>
        /// <returns></returns>
        public DataSet GetAccountsGatherHistory(
			DateTime iStartDate1, 
			DateTime iStartDate2, 
			string iCompanyId)
        {
            // Same matching as GetAccountsGather; only the source of the opening balances differs.
            AccountItemsData lAccountItems = new AccountItemsData(ModuleConfig.GetSettings().ConnectionString);
            DataSet lDataSet = lAccountItems.GetAccountItemsByGroup("", iStartDate1, iStartDate2, iCompanyId);
            if (lDataSet == null) return null;

            AccountsData lAccount = new AccountsData(ModuleConfig.GetSettings().ConnectionString);
            // Opening balances come from GetAccountsBeginHistory for iStartDate1, while
            // iStartDate2 only bounds the item totals.
            DataSet lDataSet1 = lAccount.GetAccountsBeginHistory("", iStartDate1, iCompanyId);
            if (lDataSet1 == null) return null;

            for (int i = 0; i < lDataSet1.Tables["StockSellStorage_Accounts"].Rows.Count; i++)
            {
                DataRow lDataRow1 = lDataSet1.Tables["StockSellStorage_Accounts"].Rows[i];

                for (int j = 0; j < lDataSet.Tables["StockSellStorage_AccountItems"].Rows.Count; j++)
                {
                    DataRow lDataRow2 = lDataSet.Tables["StockSellStorage_AccountItems"].Rows[j];

                    if (lDataRow1["AccountId"].ToString() == lDataRow2["AccountId"].ToString())
                    {
                        lDataRow1["AccountDebit"] = lDataRow2["AccountItemDebit"];
                        lDataRow1["AccountCredit"] = lDataRow2["AccountItemCredit"];
                        break;
                    }
                }
            }

            return lDataSet1;
        }

        /// <summary>
        /// 科目统计1
        /// </summary>
        /// <param name="iStartDate1"></param>
        /// <param name="iStartDate2"></param>
        /// <param name="iCompanyId">单位编号</param>
        /// <returns></returns>
        public DataSet GetAccountsTotal(
            DateTime iStartDate1,
            DateTime iStartDate2, 
			string iCompanyId)
        {
            // Uses the same two queries as GetAccountsGather, but totals are rolled up instead of
            // copied one to one.
            AccountItemsData lAccountItems = new AccountItemsData(ModuleConfig.GetSettings().ConnectionString);
            DataSet lDataSet = lAccountItems.GetAccountItemsByGroup("", iStartDate1, iStartDate2, iCompanyId);
            if (lDataSet == null) return null;

            AccountsData lAccount = new AccountsData(ModuleConfig.GetSettings().ConnectionString);
            DataSet lDataSet1 = lAccount.GetAccountsBegin("", iCompanyId);
            if (lDataSet1 == null) return null;

            for (int i = 0; i < lDataSet1.Tables["StockSellStorage_Accounts"].Rows.Count; i++)
            {
                DataRow lDataRow1 = lDataSet1.Tables["StockSellStorage_Accounts"].Rows[i];

                // Only rows whose AccountGrade reads "1" are rewritten. Every other row keeps its
                // queried values, and this method does not fill its AccountDebit and
                // AccountCredit.
                if (lDataRow1["AccountGrade"].ToString() == "1")
                {
                    double iDebit = 0;
                    double iCredit = 0;
                    double iDebit1 = 0;
                    double iCredit1 = 0;
                    double iDebit2 = 0;
                    double iCredit2 = 0;

                    // Every account whose id starts with this grade-1 id adds its begin and
                    // begin-year debit and credit, and that includes the grade-1 row itself.
                    // Example: grade-1 1001 with begin debit 0 and children 100101 and 100102 with
                    // 40 and 60 ends with AccountBeginDebit 100.
                    for (int j = 0; j < lDataSet1.Tables["StockSellStorage_Accounts"].Rows.Count; j++)
                    {
                        DataRow lDataRow2 = lDataSet1.Tables["StockSellStorage_Accounts"].Rows[j];
                        if (lDataRow2["AccountId"].ToString().StartsWith(lDataRow1["AccountId"].ToString()))
                        {
                            iDebit1 += Convert.ToDouble(lDataRow2["AccountBeginDebit"]);
                            iCredit1 += Convert.ToDouble(lDataRow2["AccountBeginCredit"]);
                            iDebit2 += Convert.ToDouble(lDataRow2["AccountBeginYearDebit"]);
                            iCredit2 += Convert.ToDouble(lDataRow2["AccountBeginYearCredit"]);
                        }
                    }
                    // These values overwrite the grade-1 row in place. Rolling up the returned
                    // DataSet a second time would add the children again.
                    lDataRow1["AccountBeginDebit"] = iDebit1;
                    lDataRow1["AccountBeginCredit"] = iCredit1;
                    lDataRow1["AccountBeginYearDebit"] = iDebit2;
                    lDataRow1["AccountBeginYearCredit"] = iCredit2;

                    // Item totals roll up by the same prefix rule, so amounts on any sub-account
                    // count toward its grade-1 account.
                    for (int j = 0; j < lDataSet.Tables["StockSellStorage_AccountItems"].Rows.Count; j++)
                    {
                        DataRow lDataRow2 = lDataSet.Tables["StockSellStorage_AccountItems"].Rows[j];
                        if (lDataRow2["AccountId"].ToString().StartsWith(lDataRow1["AccountId"].ToString()))
                        {
                            iDebit += Convert.ToDouble(lDataRow2["AccountItemDebit"]);
                            iCredit += Convert.ToDouble(lDataRow2["AccountItemCredit"]);
                        }
                    }
                    lDataRow1["AccountDebit"] = iDebit;
                    lDataRow1["AccountCredit"] = iCredit;
                }
            }

            return lDataSet1;
        }

        /// <summary>
        /// 历史科目统计1
        /// </summary>
        /// <param name="iStartDate1"></param>
        /// <param name="iStartDate2"></param>
        /// <param name="iCompanyId">单位编号</param>
        /// <returns></returns>
        public DataSet GetAccountsTotalHistory(
			DateTime iStartDate1, 
			DateTime iStartDate2, 
			string iCompanyId)
        {
            // Same roll-up as GetAccountsTotal; only the source of the opening balances differs.
            AccountItemsData lAccountItems = new AccountItemsData(ModuleConfig.GetSettings().ConnectionString);
            DataSet lDataSet = lAccountItems.GetAccountItemsByGroup("", iStartDate1, iStartDate2, iCompanyId);
            if (lDataSet == null) return null;

            AccountsData lAccount = new AccountsData(ModuleConfig.GetSettings().ConnectionString);
            // GetAccountsBeginHistory supplies the opening figures for iStartDate1 before they are
            // rolled up.
            DataSet lDataSet1 = lAccount.GetAccountsBeginHistory("", iStartDate1, iCompanyId);
            if (lDataSet1 == null) return null;

            for (int i = 0; i < lDataSet1.Tables["StockSellStorage_Accounts"].Rows.Count; i++)
            {
                DataRow lDataRow1 = lDataSet1.Tables["StockSellStorage_Accounts"].Rows[i];

                if (lDataRow1["AccountGrade"].ToString() == "1")
                {
                    double iDebit = 0;
                    double iCredit = 0;
                    double iDebit1 = 0;
                    double iCredit1 = 0;
                    double iDebit2 = 0;
                    double iCredit2 = 0;

                    for (int j = 0; j < lDataSet1.Tables["StockSellStorage_Accounts"].Rows.Count; j++)
                    {
                        DataRow lDataRow2 = lDataSet1.Tables["StockSellStorage_Accounts"].Rows[j];
                        if (lDataRow2["AccountId"].ToString().StartsWith(lDataRow1["AccountId"].ToString()))
                        {
                            iDebit1 += Convert.ToDouble(lDataRow2["AccountBeginDebit"]);
                            iCredit1 += Convert.ToDouble(lDataRow2["AccountBeginCredit"]);
                            iDebit2 += Convert.ToDouble(lDataRow2["AccountBeginYearDebit"]);
                            iCredit2 += Convert.ToDouble(lDataRow2["AccountBeginYearCredit"]);
                        }
                    }
                    lDataRow1["AccountBeginDebit"] = iDebit1;
                    lDataRow1["AccountBeginCredit"] = iCredit1;
                    lDataRow1["AccountBeginYearDebit"] = iDebit2;
                    lDataRow1["AccountBeginYearCredit"] = iCredit2;

                    for (int j = 0; j < lDataSet.Tables["StockSellStorage_AccountItems"].Rows.Count; j++)
                    {
                        DataRow lDataRow2 = lDataSet.Tables["StockSellStorage_AccountItems"].Rows[j];
                        if (lDataRow2["AccountId"].ToString().StartsWith(lDataRow1["AccountId"].ToString()))
                        {
                            iDebit += Convert.ToDouble(lDataRow2["AccountItemDebit"]);
                            iCredit += Convert.ToDouble(lDataRow2["AccountItemCredit"]);
                        }
                    }
                    lDataRow1["AccountDebit"] = iDebit;
                    lDataRow1["AccountCredit"] = iCredit;
                }
            }

            return lDataSet1;
        }

        /// <summary>
        /// 使用##完成期初余额维护
        /// </summary>
        /// <param name="iCompanyId"></param>
        /// <returns></returns>
        public string UpdateBeginYearAccountByProc(string iCompanyId)
        {
            // Passes through; what the returned string reports comes from
            // AccountsData.UpdateBeginYearAccountByProc.
            AccountsData lAccount = new AccountsData(ModuleConfig.GetSettings().ConnectionString);
            return lAccount.UpdateBeginYearAccountByProc(iCompanyId);
        }

        /// <summary>
        /// 查询指定科目和单位的期初余额
        /// </summary>
        /// <param name="iAccountId"></param>
        /// <param name="iCompanyId"></param>
        /// <returns></returns>
        public DataSet GetAccountsBegin(string iAccountId, string iCompanyId)
        {
            // The report methods above call this same data method with an empty iAccountId.
            AccountsData lAccount = new AccountsData(ModuleConfig.GetSettings().ConnectionString);
            return lAccount.GetAccountsBegin(iAccountId, iCompanyId);
        }

        /// <summary>
        /// 查询某一科目在一段时间开始之前的期初余额
        /// </summary>
        /// <param name="iAccountId"></param>
        /// <param name="iStartDate1"></param>
        /// <param name="iCompanyId"></param>
        /// <returns></returns>
        public DataSet GetAccountsBeginHistory(string iAccountId, DateTime iStartDate1, string iCompanyId)
        {
            // The History report methods call this same data method with an empty iAccountId and
            // their start date.
            AccountsData lAccount = new AccountsData(ModuleConfig.GetSettings().ConnectionString);
            return lAccount.GetAccountsBeginHistory(iAccountId, iStartDate1, iCompanyId);
        }

        /// <summary>
        /// 到某个日期为止的记录删除，并记录到历史表中
        /// </summary>
        /// <param name="iStartDate"></param>
        /// <param name="iOperator"></param>
        /// <param name="iOperationTime"></param>
        /// <param name="iCompanyId"></param>
        /// <returns></returns>
        public string InsertAccountsHistory(
			DateTime iStartDate, 
			string iOperator,
			DateTime iOperationTime,
			string iCompanyId)
        {
            // The company's current opening balances are loaded first, with an empty account id.
            // They are handed to AccountsData.InsertAccountsHistory together with the date,
            // operator and time, and its string result is returned unchanged.
            AccountsData la = new AccountsData(ModuleConfig.GetSettings().ConnectionString);
            DataSet lData = la.GetAccountsBegin("",iCompanyId);
            return la.InsertAccountsHistory(lData, iStartDate, iOperator, iOperationTime);
        }
    }
}
