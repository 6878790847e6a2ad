/*
 * Business-layer access to company records. Each method builds a new CompanysData from
 * ModuleConfig.GetSettings().ConnectionString, forwards its arguments unchanged, and returns the
 * data layer's DataSet or string as is. No field holds state between calls, so instances are
 * interchangeable and the methods may be called in any order. Unlike the sibling business classes,
 * Companys does not derive from SuperBusiness.
 */
using System;
using System.Data;
using Bralatia.StockSellStorage.StockSellStorageData;
using Bralatia.StockSellStorage.StockSellStorageConfiguration;

namespace Bralatia.StockSellStorage.StockSellStorageBusiness
{
	/// <summary>
	/// Companys Business 公司信息管理
	/// </summary>
	public class Companys
	{
        /// <summary>
        /// 构造函数
        /// </summary>
        public Companys()
		{
		}
		/// <summary>
		/// 获得公司信息
		/// </summary>
		/// <returns></returns>
		public DataSet GetCompanys()
		{
			// No company id is given, so any narrowing of the rows is left to the data layer.
			CompanysData companysData = new CompanysData(ModuleConfig.GetSettings().ConnectionString);
			return companysData.GetCompanys();
		}
        /// <summary>
        /// 根据公司编号获得公司信息
        /// </summary>
        /// <param name="iCompanyId"></param>
        /// <returns></returns>
        public DataSet GetCompanys(string iCompanyId)
        {
            // iCompanyId is not checked here, so null or empty ids reach the data layer exactly as
            // passed.
            CompanysData companysData = new CompanysData(ModuleConfig.GetSettings().ConnectionString);
            return companysData.GetCompanys(iCompanyId);
        }

        /// <summary>
        /// 更新公司信息
        /// </summary>
        /// <param name="iDataSet">公司数据集</param>
        /// <returns></returns>
        public string UpdateCompanys(DataSet iDataSet)
        {
            // The DataSet goes through whole, with no row validation here, and the returned string
            // is not inspected before it goes back to the caller.
            CompanysData companysData = new CompanysData(ModuleConfig.GetSettings().ConnectionString);
            return companysData.UpdateCompanys(iDataSet);
        }
        /// <summary>
        /// 更新公司年度利润初始化日期
        /// </summary>
        /// <param name="iCompanyAccountMonthDate"></param>
        /// <param name="iCompanyId"></param>
        /// <param name="iOperator"></param>
        /// <param name="iOperationTime"></param>
        /// <returns></returns>
        public string UpdateCompanyAccountMonthDate(DateTime iCompanyAccountMonthDate,string iCompanyId, string iOperator, DateTime iOperationTime)
        {
            // iCompanyId and iOperator are both strings, so swapping them would still compile.
            // Keep this order matched to the data method's parameters.
            CompanysData companysData = new CompanysData(ModuleConfig.GetSettings().ConnectionString);
            return companysData.UpdateCompanyAccountMonthDate(iCompanyAccountMonthDate,iCompanyId, iOperator, iOperationTime);
        }

        /// <summary>
        /// 更改公司平常日期
        /// </summary>
        /// <param name="iCompanyStartDate1"></param>
        /// <param name="iCompanyId"></param>
        /// <param name="iOperator"></param>
        /// <param name="iOperationTime"></param>
        /// <returns></returns>
        public string UpdateCompanyStartDate1(DateTime iCompanyStartDate1, string iCompanyId, string iOperator, DateTime iOperationTime)
        {
            // iOperationTime comes from the caller rather than the clock, so the recorded time is
            // whatever the caller supplies.
            CompanysData companysData = new CompanysData(ModuleConfig.GetSettings().ConnectionString);
            return companysData.UpdateCompanyStartDate1(iCompanyStartDate1, iCompanyId, iOperator, iOperationTime);
        }
	}
}
