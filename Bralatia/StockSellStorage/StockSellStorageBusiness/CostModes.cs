/*
 * Business access to cost modes, with three reads (all rows, by company, and the short list by
 * company) and one DataSet update. Each call creates its own CostModesData on the configured
 * connection string and returns the result untouched, with no state shared between calls.
 */
using System.Data;
using Bralatia.StockSellStorage.StockSellStorageData;
using Bralatia.StockSellStorage.StockSellStorageSuper;
using Bralatia.StockSellStorage.StockSellStorageConfiguration;

namespace Bralatia.StockSellStorage.StockSellStorageBusiness
{
	/// <summary>
    /// CostModes Business 费用方式管理
	/// </summary>
	public class CostModes : SuperBusiness
	{
        /// <summary>
        /// 构造函数
        /// </summary>
        public CostModes()
		{ }
        /// <summary>
        /// 获得费用方式信息
        /// </summary>
        /// <returns></returns>
        public DataSet GetCostModes()
        {
            CostModesData costModesData = new CostModesData(ModuleConfig.GetSettings().ConnectionString);
            return costModesData.GetCostModes();
        }
        /// <summary>
        /// 根据公司编号获得费用方式信息
        /// </summary>
        /// <param name="iCompanyId"></param>
        /// <returns></returns>
        public DataSet GetCostModes(string iCompanyId)
        {
            // The company id is forwarded unchecked; null or empty values reach the data layer as
            // given.
            CostModesData costModesData = new CostModesData(ModuleConfig.GetSettings().ConnectionString);
            return costModesData.GetCostModes(iCompanyId);
        }
        /// <summary>
        /// 根据公司ID获得可用费用项目的方式信息
        /// </summary>
        /// <param name="iCompanyId"></param>
        /// <returns></returns>
        public DataSet GetShortCostModes(string iCompanyId)
        {
            // This calls a different data method from GetCostModes(iCompanyId), so the two results
            // need not have the same rows or columns.
            CostModesData costModesData = new CostModesData(ModuleConfig.GetSettings().ConnectionString);
            return costModesData.GetShortCostModes(iCompanyId);
        }
        /// <summary>
        /// 更新费用方式信息
        /// </summary>
        /// <param name="iDataSet"></param>
        /// <returns></returns>
        public string UpdateCostModes(DataSet iDataSet)
        {
            // The DataSet is passed whole and the string result is not examined here, so callers
            // must read it themselves.
            CostModesData costModesData = new CostModesData(ModuleConfig.GetSettings().ConnectionString);
            return costModesData.UpdateCostModes(iDataSet);
        }
    }
}
