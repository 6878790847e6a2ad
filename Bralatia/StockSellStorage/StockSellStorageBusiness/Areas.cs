/*
 * Business facade for area (区域) data. Every method creates an AreasData from the configured
 * connection string and returns its result as is, so calls are stateless and can be made in any
 * order.
 */
using System.Data;
using Bralatia.StockSellStorage.StockSellStorageSuper;
using Bralatia.StockSellStorage.StockSellStorageData;
using Bralatia.StockSellStorage.StockSellStorageConfiguration;

namespace Bralatia.StockSellStorage.StockSellStorageBusiness
{
    /// <summary>
    /// 区域类
    /// </summary>
    public class Areas : SuperBusiness
    {
        public Areas()
        {
        }

        /// <summary>
        /// 获取所有区域
        /// </summary>
        /// <returns></returns>
        public DataSet GetAreas()
        {
            AreasData lAreas = new AreasData(ModuleConfig.GetSettings().ConnectionString);
            return lAreas.GetAreas();
        }

        /// <summary>
        /// 获取所有区域
        /// </summary>
        /// <param name="iCompanyId">单位编号</param>
        /// <returns></returns>
        public DataSet GetAreas(string iCompanyId)
        {
            // Forwards the company id. Any filtering by company is done inside AreasData.
            AreasData lAreas = new AreasData(ModuleConfig.GetSettings().ConnectionString);
            return lAreas.GetAreas(iCompanyId);
        }
        /// <summary>
        /// 获取所有区域
        /// </summary>
        /// <param name="iCompanyId">单位编号</param>
        /// <returns></returns>
        public DataSet GetShortAreas(string iCompanyId)
        {
            AreasData lAreas = new AreasData(ModuleConfig.GetSettings().ConnectionString);
            // Passes straight through to AreasData.GetShortAreas, which defines the shape of the
            // result.
            return lAreas.GetShortAreas(iCompanyId);
        }

        /// <summary>
        /// 更新区域
        /// </summary>
        /// <param name="iDataSet"></param>
        /// <returns></returns>
        public string UpdateAreas(DataSet iDataSet)
        {
            // The caller's DataSet and its pending changes go to AreasData.UpdateAreas, whose
            // string result is returned unchanged.
            AreasData lArea = new AreasData(ModuleConfig.GetSettings().ConnectionString);
            return lArea.UpdateAreas(iDataSet);
        }
    }
}
