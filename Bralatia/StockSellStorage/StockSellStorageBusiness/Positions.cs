/*
 * Business access to position records, with three reads (all rows, by company, and the short list
 * by company) and one DataSet update. Each method constructs a new PositionsData on the configured
 * connection string and returns its result unchanged, so call order does not matter.
 */
using System.Data;
using Bralatia.StockSellStorage.StockSellStorageData;
using Bralatia.StockSellStorage.StockSellStorageSuper;
using Bralatia.StockSellStorage.StockSellStorageConfiguration;

namespace Bralatia.StockSellStorage.StockSellStorageBusiness
{
	/// <summary>
    /// Positions Business 职位信息管理
	/// </summary>
	public class Positions : SuperBusiness
	{
        /// <summary>
        /// 构造函数
        /// </summary>
        public Positions()
		{ }
        /// <summary>
        /// 获得职位信息
        /// </summary>
        /// <returns></returns>
        public DataSet GetPositions()
        {
            PositionsData positionsData = new PositionsData(ModuleConfig.GetSettings().ConnectionString);
            return positionsData.GetPositions();
        }
        /// <summary>
        /// 根据公司编号获得职位信息
        /// </summary>
        /// <param name="iCompanyId"></param>
        /// <returns></returns>
        public DataSet GetPositions(string iCompanyId)
        {
            // iCompanyId is forwarded without validation; null or empty values are not rejected
            // here.
            PositionsData positionsData = new PositionsData(ModuleConfig.GetSettings().ConnectionString);
            return positionsData.GetPositions(iCompanyId);
        }
        /// <summary>
        /// 根据公司编号获得可用项目的职位信息
        /// </summary>
        /// <param name="iCompanyId"></param>
        /// <returns></returns>
        public DataSet GetShortPositions(string iCompanyId)
        {
            // This uses a different data method from GetPositions(iCompanyId), so its result need
            // not have the same rows or columns.
            PositionsData positionsData = new PositionsData(ModuleConfig.GetSettings().ConnectionString);
            return positionsData.GetShortPositions(iCompanyId);
        }
        /// <summary>
        /// 更新职位信息
        /// </summary>
        /// <param name="iDataSet"></param>
        /// <returns></returns>
        public string UpdatePositions(DataSet iDataSet)
        {
            // The whole DataSet is handed on and the resulting string is passed back unread.
            PositionsData positionsData = new PositionsData(ModuleConfig.GetSettings().ConnectionString);
            return positionsData.UpdatePositions(iDataSet);
        }
    }
}
