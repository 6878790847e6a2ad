/*
 * Business access to payment modes, with three reads (all rows, by company, and the short list by
 * company) and one DataSet update. Every method creates its own PayModesData on the configured
 * connection string and returns the data layer's result unchanged.
 */
using System.Data;
using Bralatia.StockSellStorage.StockSellStorageData;
using Bralatia.StockSellStorage.StockSellStorageSuper;
using Bralatia.StockSellStorage.StockSellStorageConfiguration;

namespace Bralatia.StockSellStorage.StockSellStorageBusiness
{
	/// <summary>
    /// PayModes Business 付款方式管理
	/// </summary>
	public class PayModes : SuperBusiness
	{
        /// <summary>
        /// 构造函数
        /// </summary>
        public PayModes()
		{ }
        /// <summary>
        /// 获得付款方式信息
        /// </summary>
        /// <returns></returns>
        public DataSet GetPayModes()
        {
            PayModesData payModesData = new PayModesData(ModuleConfig.GetSettings().ConnectionString);
            return payModesData.GetPayModes();
        }
        /// <summary>
        /// 根据公司编号获得付款方式信息
        /// </summary>
        /// <param name="iCompanyId"></param>
        /// <returns></returns>
        public DataSet GetPayModes(string iCompanyId)
        {
            PayModesData payModesData = new PayModesData(ModuleConfig.GetSettings().ConnectionString);
            // The company id is passed on unchecked, so null or empty ids reach the data layer as
            // given.
            return payModesData.GetPayModes(iCompanyId);
        }
        /// <summary>
        /// 根据公司Id获得可用项目的付款方式信息
        /// </summary>
        /// <param name="iCompanyId"></param>
        /// <returns></returns>
        public DataSet GetShortPayModes(string iCompanyId)
        {
            // This calls a separate data method from GetPayModes(iCompanyId), so the two DataSets
            // need not share rows or columns.
            PayModesData payModesData = new PayModesData(ModuleConfig.GetSettings().ConnectionString);
            return payModesData.GetShortPayModes(iCompanyId);
        }
        /// <summary>
        /// 更新付款方式信息
        /// </summary>
        /// <param name="iDataSet"></param>
        /// <returns></returns>
        public string UpdatePayModes(DataSet iDataSet)
        {
            // The DataSet is forwarded whole and the returned string is not examined before going
            // back to the caller.
            PayModesData payModesData = new PayModesData(ModuleConfig.GetSettings().ConnectionString);
            return payModesData.UpdatePayModes(iDataSet);
        }
    }
}
