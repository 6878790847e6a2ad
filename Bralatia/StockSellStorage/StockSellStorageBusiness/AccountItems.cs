/*
 * Business-layer facade over account item (记账明细) storage. Most methods create a fresh
 * AccountItemsData from the connection string in ModuleConfig settings and return its result
 * unchanged, so no state is kept between calls and no call order is needed. The two ledger
 * queries, GetAccountItems with four arguments and GetAccountItemsHistory, do more. They fetch an
 * account's item rows and the account's opening debit and credit from AccountsData. They then walk
 * the item rows to write a running balance and its side into each one, and append one synthetic
 * opening-balance row.
 */
using System;
using System.Data;
using Bralatia.StockSellStorage.StockSellStorageSuper;
using Bralatia.StockSellStorage.StockSellStorageData;
using Bralatia.StockSellStorage.StockSellStorageConfiguration;

namespace Bralatia.StockSellStorage.StockSellStorageBusiness
{
    /// <summary>
    /// 记账明细类
    /// </summary>
    public class AccountItems : SuperBusiness
    {
        public AccountItems()
        {
        }

        /// <summary>
        /// 获取一个记账明细
        /// </summary>
        /// <param name="iCompanyId">单位编号</param>
        /// <returns></returns>
        public DataSet GetNewAccountItem(string iCompanyId)
        {
            // The result is handed back as is; its tables and columns are defined by
            // AccountItemsData.GetNewAccountItem.
            AccountItemsData lAccountItemsData = new AccountItemsData(ModuleConfig.GetSettings().ConnectionString);
            return lAccountItemsData.GetNewAccountItem(iCompanyId);
        }

        /// <summary>
        /// 插入一条新的记账明细
        /// </summary>
        /// <param name="iAccountItemId">记账明细编号</param>
        /// <param name="iCompanyId">单位编号</param>
        /// <param name="iStockSellId">收销货编号</param>
        /// <param name="iAccountId">科目编号</param>
        /// <param name="iAccountItemDebit">记账明细之借方</param>
        /// <param name="iAccountItemCredit">记账明细之贷方</param>
        /// <param name="iAccountItemIsCheck">记账明细是否审核</param>
        /// <param name="iAccountItemDate">记账明细之日期</param>
        /// <param name="iAccountItemHandler">记账明细之制单人</param>
        /// <param name="iAccountItemChecker">记账明细之审核人</param>
        ///  <param name="iAccountItemBalance">记账明细之余额</param>
        /// <param name="iAccountItemMark">记账明细之余额类型</param>
        /// <param name="iRemark">备注</param>
        /// <param name="iOperator">操作员编号</param>
        /// <param name="iOperationTime">操作时间</param>
        /// <returns></returns>
        public string InsertAccountItemByProc(
			string iAccountItemId, 
			string iCompanyId, 
			string iStockSellId, 
			string iAccountId, 
			double iAccountItemDebit, 
			double iAccountItemCredit, 
			bool iAccountItemIsCheck, 
			DateTime iAccountItemDate, 
			string iAccountItemHandler, 
			string iAccountItemChecker, 
			double iAccountItemBalance,
            string iAccountItemMark, 
			string iRemark, 
			string iOperator, 
			DateTime iOperationTime)
        {
            // All fifteen values are forwarded in the same order. Nothing here checks that debit,
            // credit, balance and mark agree before the insert. The returned string is whatever
            // AccountItemsData.InsertAccountItemByProc returns.
            AccountItemsData lAccountItemsData = new AccountItemsData(ModuleConfig.GetSettings().ConnectionString);
            return lAccountItemsData.InsertAccountItemByProc(iAccountItemId, iCompanyId, iStockSellId, iAccountId, iAccountItemDebit, iAccountItemCredit, iAccountItemIsCheck, iAccountItemDate, iAccountItemHandler, iAccountItemChecker, iAccountItemBalance, iAccountItemMark, iRemark, iOperator, iOperationTime);
        }

        /// <summary>
        /// 审核记账明细
        /// </summary>
        /// <param name="iStockSellId">记账明细编号</param>
        /// <param name="iCompanyId"></param>
        /// <param name="iAccountItemChecker"></param>
        /// <param name="iOperator"></param>
        /// <param name="iOperationTime"></param>
        /// <returns></returns>
        public string UpdateIsCheck(string iStockSellId, string iCompanyId, string iAccountItemChecker, string iOperator, DateTime iOperationTime)
        {
            // The first argument is forwarded unchanged as iStockSellId. Which rows are marked as
            // checked, and what the returned string reports, is decided by
            // AccountItemsData.UpdateIsCheck.
            AccountItemsData lAccountItemsData = new AccountItemsData(ModuleConfig.GetSettings().ConnectionString);
            return lAccountItemsData.UpdateIsCheck(iStockSellId, iCompanyId, iAccountItemChecker, iOperator, iOperationTime);
        }

        /// <summary>
        /// 查询未经审核的记账明细
        /// </summary>
        /// <param name="iCompanyId">单位编号</param>
        /// <returns></returns>
        public DataSet GetUnCheckAccountItem(string iCompanyId)
        {
            // Rows are chosen entirely by AccountItemsData.GetUnCheckAccountItem; nothing is
            // filtered here.
            AccountItemsData lAccountItemsData = new AccountItemsData(ModuleConfig.GetSettings().ConnectionString);
            return lAccountItemsData.GetUnCheckAccountItem(iCompanyId);
        }

        /// <summary>
        /// 查询记账明细
        /// </summary>
        /// <param name="iStockSellId">收销货编号</param>
        /// <param name="iAccountItemIsCheck">是否审核</param>
        /// <param name="iStartDate1">开始日期</param>
        /// <param name="iStartDate2">终止日期</param>
        /// <param name="iIgnoreDate">是否忽略查询日期</param>
        /// <param name="iCompanyId">单位编号</param>
        /// <returns></returns>
        public DataSet GetAccountItems(
            string iStockSellId, 
			string iAccountItemIsCheck,
            DateTime iStartDate1, 
			DateTime iStartDate2,
            bool iIgnoreDate,
            string iCompanyId)
        {
            // iAccountItemIsCheck is a string rather than a bool, and iIgnoreDate is forwarded as
            // well. How the check filter and the date range are applied is left to the data layer.
            AccountItemsData lAccountItemsData = new AccountItemsData(ModuleConfig.GetSettings().ConnectionString);
            return lAccountItemsData.GetAccountItems(iStockSellId, iAccountItemIsCheck, iStartDate1, iStartDate2, iIgnoreDate, iCompanyId);
        }

        /// <summary>
        /// 按科目类别统计记账明细
        /// </summary>
        /// <param name="iAccountId">科目编号</param>
        /// <param name="iStartDate1">开始日期</param>
        /// <param name="iStartDate2">终止日期</param>
        /// <param name="iCompanyId">单位编号</param>
        /// <returns></returns>
        public DataSet GetAccountItemsByGroup(
            string iAccountId,
            DateTime iStartDate1, 
			DateTime iStartDate2, 
			string iCompanyId)
        {
            // Returns the grouped result without post-processing. The Accounts report methods call
            // the same data method with an empty account id.
            AccountItemsData lAccountItemsData = new AccountItemsData(ModuleConfig.GetSettings().ConnectionString);
            return lAccountItemsData.GetAccountItemsByGroup(iAccountId, iStartDate1, iStartDate2, iCompanyId);
        }

        /// <summary>
        /// 查询一类科目下的记账明细
        /// </summary>
        /// <param name="iAccountId">科目编号</param>
        /// <param name="iStartDate1">开始日期</param>
        /// <param name="iStartDate2">终止日期</param>
        /// <param name="iCompanyId">单位编号</param>
        /// <returns></returns>
        public DataSet GetAccountItems(
			string iAccountId,
			DateTime iStartDate1, 
			DateTime iStartDate2,
			string iCompanyId)
        {
            // Detail rows are fetched first. If there are none, the method returns null before
            // opening balances are read, so an account that has only an opening balance yields
            // null rather than a one-row ledger.
            AccountItemsData lAccountItemsData = new AccountItemsData(ModuleConfig.GetSettings().ConnectionString);
            DataSet lDataSet = lAccountItemsData.GetAccountItems(iAccountId, iStartDate1, iStartDate2, iCompanyId);
            // The table name must match the one the data layer fills. An unknown name makes
            // Tables[...] return null, and the Rows access then throws.
            if (lDataSet == null || lDataSet.Tables["view_AccountItems_Accounts"].Rows.Count == 0) return null;

            AccountsData la = new AccountsData(ModuleConfig.GetSettings().ConnectionString);
            // The opening figures are the stored begin debit and credit for the account. Only the
            // first row of StockSellStorage_Accounts is used, and an empty table also makes the
            // method return null.
            DataSet lDataSet1 = la.GetAccountsBegin(iAccountId, iCompanyId);
            if (lDataSet1 == null || lDataSet1.Tables["StockSellStorage_Accounts"].Rows.Count == 0) return null;

            double iDebit = Convert.ToDouble(lDataSet1.Tables["StockSellStorage_Accounts"].Rows[0]["AccountBeginDebit"]);
            double iCredit = Convert.ToDouble(lDataSet1.Tables["StockSellStorage_Accounts"].Rows[0]["AccountBeginCredit"]);
            double iMoney = 0;
            // Each balance depends on every row before it, so the result follows the row order the
            // data layer returned.
            for (int i = 0; i < lDataSet.Tables["view_AccountItems_Accounts"].Rows.Count; i++)
            {
                DataRow lDataRow = lDataSet.Tables["view_AccountItems_Accounts"].Rows[i];
                iDebit += Convert.ToDouble(lDataRow["AccountItemDebit"]);
                iCredit += Convert.ToDouble(lDataRow["AccountItemCredit"]);
                // Example: opening debit 100 and credit 30. A row with debit 0 and credit 120
                // gives 100 − 150 = −50, so it is marked 贷 with balance 50. A following row with
                // debit 50 gives 150 − 150 = 0, marked 平 with balance 0.
                iMoney = iDebit - iCredit;
                // The balance is stored as a non-negative amount and its side goes into
                // AccountItemMark: 借 when debits exceed credits, 贷 when credits exceed debits, and
                // 平 only when the difference is exactly zero.
                if (iMoney > 0)
                {
                    lDataRow["AccountItemMark"] = "借";
                    lDataRow["AccountItemBalance"] = iMoney;
                }
                else if (iMoney < 0)
                {
                    lDataRow["AccountItemMark"] = "贷";
                    lDataRow["AccountItemBalance"] = Math.Abs(iMoney);
                }
                else
                {
                    lDataRow["AccountItemMark"] = "平";
                    lDataRow["AccountItemBalance"] = 0;
                }
            }

            //新增一行增加期初余额
            DataRow lRow1 = lDataSet.Tables["view_AccountItems_Accounts"].NewRow();
            // The synthetic row is identified by AccountItemId -1 and the remark 期初余额. It has
            // empty stock-sell and account ids and is flagged as checked.
            lRow1["AccountItemId"] = "-1";
            lRow1["CompanyId"] = iCompanyId;
            lRow1["StockSellId"] = "";
            lRow1["AccountId"] = "";
            // This row shows the raw opening debit and credit, not the running totals computed in
            // the loop.
            lRow1["AccountItemDebit"] = Convert.ToDouble(lDataSet1.Tables["StockSellStorage_Accounts"].Rows[0]["AccountBeginDebit"]);
            lRow1["AccountItemCredit"] = Convert.ToDouble(lDataSet1.Tables["StockSellStorage_Accounts"].Rows[0]["AccountBeginCredit"]);
            lRow1["AccountItemIsCheck"] = true;
            // The row is dated at midnight of the start date, dropping any time part of
            // iStartDate1.
            lRow1["AccountItemDate"] = new DateTime(iStartDate1.Year, iStartDate1.Month, iStartDate1.Day, 0, 0, 0);
            lRow1["AccountItemHandler"] = "";
            lRow1["AccountItemChecker"] = "";
            // Uses the same three-way rule as the loop, applied only to opening debit minus
            // opening credit.
            if (Convert.ToDouble(lDataSet1.Tables["StockSellStorage_Accounts"].Rows[0]["AccountBeginDebit"]) - 
				Convert.ToDouble(lDataSet1.Tables["StockSellStorage_Accounts"].Rows[0]["AccountBeginCredit"]) > 0)
            {
                lRow1["AccountItemMark"] = "借";
                lRow1["AccountItemBalance"] = 
					Convert.ToDouble(lDataSet1.Tables["StockSellStorage_Accounts"].Rows[0]["AccountBeginDebit"]) - 
					Convert.ToDouble(lDataSet1.Tables["StockSellStorage_Accounts"].Rows[0]["AccountBeginCredit"]);
            }
            else if (Convert.ToDouble(lDataSet1.Tables["StockSellStorage_Accounts"].Rows[0]["AccountBeginDebit"]) - 
				Convert.ToDouble(lDataSet1.Tables["StockSellStorage_Accounts"].Rows[0]["AccountBeginCredit"]) < 0)
            {
                lRow1["AccountItemMark"] = "贷";
                lRow1["AccountItemBalance"] = Math.Abs(Convert.ToDouble(lDataSet1.Tables["StockSellStorage_Accounts"].Rows[0]["AccountBeginDebit"]) - Convert.ToDouble(lDataSet1.Tables["StockSellStorage_Accounts"].Rows[0]["AccountBeginCredit"]));
            }
            else
            {
                lRow1["AccountItemMark"] = "平";
                lRow1["AccountItemBalance"] = 0;
            }
            lRow1["Remark"] = "期初余额";
            lRow1["Operator"] = "";
            // OperationTime is the moment this query runs, not a stored value.
            lRow1["OperationTime"] = DateTime.Now;
            // Rows.Add appends the opening row after all detail rows. It lives only in this
            // in-memory DataSet; nothing is written to the database here.
            lDataSet.Tables["view_AccountItems_Accounts"].Rows.Add(lRow1);

            return lDataSet;
        }

        /// <summary>
        /// 查询一段时期历史的记账明细
        /// </summary>
        /// <param name="iAccountId">科目编号</param>
        /// <param name="iStartDate1">开始日期</param>
        /// <param name="iStartDate2">终止日期</param>
        /// <param name="iCompanyId">单位编号</param>
        /// <returns></returns>
        public DataSet GetAccountItemsHistory(
			string iAccountId,
			DateTime iStartDate1,
			DateTime iStartDate2,
			string iCompanyId)
        {
            // Identical to the four-argument GetAccountItems except for where the opening balance
            // comes from. The same null-on-empty rules apply to both queries.
            AccountItemsData lAccountItemsData = new AccountItemsData(ModuleConfig.GetSettings().ConnectionString);
            DataSet lDataSet = lAccountItemsData.GetAccountItems(iAccountId, iStartDate1, iStartDate2, iCompanyId);
            if (lDataSet == null || lDataSet.Tables["view_AccountItems_Accounts"].Rows.Count == 0) return null;

            AccountsData la = new AccountsData(ModuleConfig.GetSettings().ConnectionString);
            // Opening debit and credit come from GetAccountsBeginHistory for iStartDate1 instead
            // of the stored begin values. The running balances therefore continue from the figures
            // the data layer returns for that date.
            DataSet lDataSet1 = la.GetAccountsBeginHistory(iAccountId, iStartDate1, iCompanyId);
            if (lDataSet1 == null || lDataSet1.Tables["StockSellStorage_Accounts"].Rows.Count == 0) return null;

            // The accumulation matches the non-history method line for line. A change to the
            // balance rule in one method has to be repeated in the other, or the two reports will
            // disagree.
            double iDebit = Convert.ToDouble(lDataSet1.Tables["StockSellStorage_Accounts"].Rows[0]["AccountBeginDebit"]);
            double iCredit = Convert.ToDouble(lDataSet1.Tables["StockSellStorage_Accounts"].Rows[0]["AccountBeginCredit"]);
            double iMoney = 0;
            for (int i = 0; i < lDataSet.Tables["view_AccountItems_Accounts"].Rows.Count; i++)
            {
                DataRow lDataRow = lDataSet.Tables["view_AccountItems_Accounts"].Rows[i];
                iDebit += Convert.ToDouble(lDataRow["AccountItemDebit"]);
                iCredit += Convert.ToDouble(lDataRow["AccountItemCredit"]);
                iMoney = iDebit - iCredit;
                if (iMoney > 0)
                {
                    lDataRow["AccountItemMark"] = "借";
                    lDataRow["AccountItemBalance"] = iMoney;
                }
                else if (iMoney < 0)
                {
                    lDataRow["AccountItemMark"] = "贷";
                    lDataRow["AccountItemBalance"] = Math.Abs(iMoney);
                }
                else
                {
                    lDataRow["AccountItemMark"] = "平";
                    lDataRow["AccountItemBalance"] = 0;
                }
            }

            //新增一行增加期初余额
            DataRow lRow1 = lDataSet.Tables["view_AccountItems_Accounts"].NewRow();
            lRow1["AccountItemId"] = "-1";
            lRow1["CompanyId"] = iCompanyId;
            lRow1["StockSellId"] = "";
            lRow1["AccountId"] = "";
            lRow1["AccountItemDebit"] = Convert.ToDouble(lDataSet1.Tables["StockSellStorage_Accounts"].Rows[0]["AccountBeginDebit"]);
            lRow1["AccountItemCredit"] = Convert.ToDouble(lDataSet1.Tables["StockSellStorage_Accounts"].Rows[0]["AccountBeginCredit"]);
            lRow1["AccountItemIsCheck"] = true;
            // Dated at midnight of the start date, like the opening row of the non-history method.
            lRow1["AccountItemDate"] = new DateTime(iStartDate1.Year, iStartDate1.Month, iStartDate1.Day, 0, 0, 0);
            lRow1["AccountItemHandler"] = "";
            lRow1["AccountItemChecker"] = "";
            if (Convert.ToDouble(lDataSet1.Tables["StockSellStorage_Accounts"].Rows[0]["AccountBeginDebit"]) - 
				Convert.ToDouble(lDataSet1.Tables["StockSellStorage_Accounts"].Rows[0]["AccountBeginCredit"]) > 0)
            {
                lRow1["AccountItemMark"] = "借";
                lRow1["AccountItemBalance"] = Convert.ToDouble(lDataSet1.Tables["StockSellStorage_Accounts"].Rows[0]["AccountBeginDebit"]) - 
					Convert.ToDouble(lDataSet1.Tables["StockSellStorage_Accounts"].Rows[0]["AccountBeginCredit"]);
            }
            else if (Convert.ToDouble(lDataSet1.Tables["StockSellStorage_Accounts"].Rows[0]["AccountBeginDebit"]) - 
				Convert.ToDouble(lDataSet1.Tables["StockSellStorage_Accounts"].Rows[0]["AccountBeginCredit"]) < 0)
            {
                lRow1["AccountItemMark"] = "贷";
                lRow1["AccountItemBalance"] = Math.Abs(Convert.ToDouble(lDataSet1.Tables["StockSellStorage_Accounts"].Rows[0]["AccountBeginDebit"]) - Convert.ToDouble(lDataSet1.Tables["StockSellStorage_Accounts"].Rows[0]["AccountBeginCredit"]));
            }
            else
            {
                lRow1["AccountItemMark"] = "平";
                lRow1["AccountItemBalance"] = 0;
            }
            lRow1["Remark"] = "期初余额";
            lRow1["Operator"] = "";
            lRow1["OperationTime"] = DateTime.Now;
            // Appended last, after the detail rows, and held only in memory.
            lDataSet.Tables["view_AccountItems_Accounts"].Rows.Add(lRow1);

            return lDataSet;
        }
    }
}
