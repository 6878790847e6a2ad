/*
 * Thin business facade for account summary data. Each method creates an AccountSummarysData with
 * the configured connection string and returns its result unchanged, so calls are independent and
 * share no state.
 */
using System.Data;
using Bralatia.StockSellStorage.StockSellStorageSuper;
using Bralatia.StockSellStorage.StockSellStorageData;
using Bralatia.StockSellStorage.StockSellStorageConfiguration;

namespace Bralatia.StockSellStorage.StockSellStorageBusiness
{
    /// <summary>
    /// 科目类
    /// </summary>
    public class AccountSummarys : SuperBusiness
    {
        public AccountSummarys()
        {
        }

        /// <summary>
        /// 获取所有科目
        /// </summary>
        /// <returns></returns>
        public DataSet GetAccountSummarys()
        {
            AccountSummarysData lAccountSummarys = new AccountSummarysData(ModuleConfig.GetSettings().ConnectionString);
            return lAccountSummarys.GetAccountSummarys();
        }

        /// <summary>
        /// 获取所有科目
        /// </summary>
        /// <param name="iCompanyId">单位编号</param>
        /// <returns></returns>
        public DataSet GetAccountSummarys(string iCompanyId)
        {
            // Forwards the company id. Any filtering by company happens inside
            // AccountSummarysData.
            AccountSummarysData lAccountSummarys = new AccountSummarysData(ModuleConfig.GetSettings().ConnectionString);
            return lAccountSummarys.GetAccountSummarys(iCompanyId);
        }

        /// <summary>
        /// 更新科目
        /// </summary>
        /// <param name="iDataSet"></param>
        /// <returns></returns>
        public string UpdateAccountSummarys(DataSet iDataSet)
        {
            // The caller's DataSet goes straight through. Which row changes are saved, and what
            // the returned string reports, is decided by
            // AccountSummarysData.UpdateAccountSummarys.
            AccountSummarysData lAccountSummarysData = new AccountSummarysData(ModuleConfig.GetSettings().ConnectionString);
            return lAccountSummarysData.UpdateAccountSummarys(iDataSet);
        }
    }
}
