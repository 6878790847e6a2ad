/*
 * Business access to cost items: fetching the new-item DataSet for a company, querying items over
 * a date range either as totals or in detail, and inserting a whole DataSet table or a single
 * item. Every method creates a fresh CostItemsData on the configured connection string and returns
 * the data layer's result unchanged. The only logic here is the choice between the totals query
 * and the detail query.
 */
using System;
using System.Data;
using Bralatia.StockSellStorage.StockSellStorageData;
using Bralatia.StockSellStorage.StockSellStorageSuper;
using Bralatia.StockSellStorage.StockSellStorageConfiguration;

namespace Bralatia.StockSellStorage.StockSellStorageBusiness
{
	/// <summary>
    /// CostItems Business 费用信息管理
	/// </summary>
	public class CostItems : SuperBusiness
	{
        /// <summary>
        /// 构造函数
        /// </summary>
        public CostItems()
		{}
        /// <summary>
        /// 获得初始化的费用
        /// </summary>
        /// <param name="iCompanyId"></param>
        /// <returns></returns>
        public DataSet GetNewCostItem(string iCompanyId)
        {
            CostItemsData costItemsData = new CostItemsData(ModuleConfig.GetSettings().ConnectionString);
            return costItemsData.GetNewCostItem(iCompanyId);
        }

        /// <summary>
        /// 获得费用信息
        /// </summary>
        /// <param name="iStartDate1">日期起始1</param>
        /// <param name="iStartDate2">日期起始2</param>
        /// <param name="iIgnoreDate">是否忽略日期</param>
        /// <param name="iCompanyId">公司编号</param>
        /// <param name="iChooseType">选择显示类型</param>
        /// <returns>返回DataSet</returns>
        public DataSet GetCostItems(DateTime iStartDate1, DateTime iStartDate2, bool iIgnoreDate, string iCompanyId, string iChooseType)
        {
            // This is an exact ordinal string match on the literal shown. Only that value selects
            // the totals query; any other value, including null or a differently spelled label,
            // falls through to the detail query.
            if (iChooseType == "汇总")
            {
                // Both branches pass the same date range, ignore flag and company id, so the two
                // results differ only in which data method runs.
                CostItemsData costItemsData = new CostItemsData(ModuleConfig.GetSettings().ConnectionString);
                return costItemsData.GetCostItemsByTotal(iStartDate1, iStartDate2, iIgnoreDate, iCompanyId);
            }
            else
            {
                CostItemsData costItemsData = new CostItemsData(ModuleConfig.GetSettings().ConnectionString);
                return costItemsData.GetCostItemsByDetail(iStartDate1, iStartDate2, iIgnoreDate, iCompanyId);
            }
        }

        /// <summary>
        /// 插入费用信息
        /// </summary>
        /// <param name="iDataSet">数据集</param>
        /// <param name="iTableName">表名</param>        
        public string InsertCostItems(DataSet iDataSet, string iTableName)
        {
            // iTableName is not checked against iDataSet here, so a name absent from the set is
            // passed on unchanged.
            CostItemsData costItemsData = new CostItemsData(ModuleConfig.GetSettings().ConnectionString);
            return costItemsData.InsertCostItems(iDataSet, iTableName);
        }

        /// <summary>
        /// 插入一条费用条目信息
        /// </summary>
        /// <param name="iCostItemId">费用条目编号</param>
        /// <param name="iCompanyId">公司编号</param>
        /// <param name="iCostModeId">费用方式编号</param>
        /// <param name="iCostItemSum">费用总额</param>
        /// <param name="iRemark">备注</param>
        /// <param name="iOperator">操作人</param>
        /// <param name="iOperationTime">操作时间</param>
        /// <returns></returns>
        public string InsertCostItem(string iCostItemId, string iCompanyId, string iCostModeId, double iCostItemSum, string iRemark, string iOperator, DateTime iOperationTime)
        {
            // iCostItemSum is a double, so amounts carry binary rounding (0.1 + 0.2 is not exactly
            // 0.3). No sign or range check happens before it is forwarded.
            CostItemsData costItemsData = new CostItemsData(ModuleConfig.GetSettings().ConnectionString);
            return costItemsData.InsertCostItem(iCostItemId, iCompanyId, iCostModeId, iCostItemSum, iRemark, iOperator, iOperationTime);
        }

    }
}
