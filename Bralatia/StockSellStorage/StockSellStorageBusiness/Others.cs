/*
 * Company-wide data reset. One method clears accounting data; the other clears business
 * transaction data and product state. Each runs a fixed sequence of OthersData calls on a single
 * data object and concatenates their string results in call order.
 */
using Bralatia.StockSellStorage.StockSellStorageData;
using Bralatia.StockSellStorage.StockSellStorageSuper;
using Bralatia.StockSellStorage.StockSellStorageConfiguration;

namespace Bralatia.StockSellStorage.StockSellStorageBusiness
{
    /// <summary>
    /// Others Business 其他系数清空操作
    /// </summary>
    public class Others : SuperBusiness
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public Others()
		{ }
        /// <summary>
        /// 清除会计账目初始数据
        /// </summary>
        /// <param name="iCompanyId"></param>
        /// <returns></returns>
        public string ClearAccount(string iCompanyId)
        {
            string iResult = "";
            OthersData othersData = new OthersData(ModuleConfig.GetSettings().ConnectionString);
            // The three calls run in this order and their results are joined, so returns of "a",
            // "b" and "c" give "abc". A null part adds nothing, and an exception stops the
            // remaining calls after the earlier ones have already run.
            iResult += othersData.AccountsClearAll(iCompanyId);
            iResult += othersData.AccountItemsDeleteAll(iCompanyId);
            iResult += othersData.AccountsHistoryDeleteAll(iCompanyId);
            return iResult;
        }
        /// <summary>
        /// 清除所有业务数据
        /// </summary>
        /// <param name="iCompanyId"></param>
        /// <returns></returns>
        public string ClearBusiness(string iCompanyId)
        {
            string iResult = "";
            OthersData othersData = new OthersData(ModuleConfig.GetSettings().ConnectionString);
            // Nine calls run in fixed order, each result appended. No transaction spans them here,
            // so a throw partway through leaves the earlier clears done and the later ones not
            // run.
            iResult += othersData.CostItemsDeleteAll(iCompanyId);
            iResult += othersData.ProductQuantitysDeleteAll(iCompanyId);
            iResult += othersData.SellItemsDeleteAll(iCompanyId);
            iResult += othersData.SellsDeleteAll(iCompanyId);
            iResult += othersData.StockItemsDeleteAll(iCompanyId);
            iResult += othersData.StocksDeleteAll(iCompanyId);
            iResult += othersData.StoreHouseMoveItemsDeleteAll(iCompanyId);
            iResult += othersData.TaxItemsDeleteAll(iCompanyId);
            iResult += othersData.ProductsClearAll(iCompanyId);
            return iResult;
        }
    }
}
