/*
 * Business access to staff in/out log entries: reads of all entries, by company, and by company
 * within a date range, plus an insert and a company-wide clear. Each method creates a new LogsData
 * on the configured connection string and returns its DataSet or string unchanged, with no state
 * kept between calls.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Bralatia.StockSellStorage.StockSellStorageData;
using Bralatia.StockSellStorage.StockSellStorageSuper;
using Bralatia.StockSellStorage.StockSellStorageConfiguration;

namespace Bralatia.StockSellStorage.StockSellStorageBusiness
{
	/// <summary>
	/// Logs Business 员工出入信息管理
	/// </summary>
	public class Logs : SuperBusiness
	{
        /// <summary>
        /// 构造函数
        /// </summary>
        public Logs()
		{ }
        /// <summary>
        /// 获得出入信息
        /// </summary>
        /// <returns></returns>
        public DataSet GetLogs()
        {
            LogsData logsData = new LogsData(ModuleConfig.GetSettings().ConnectionString);
            return logsData.GetLogs();
        }
        /// <summary>
        /// 根据公司编号获得出入信息
        /// </summary>
        /// <param name="iCompanyId"></param>
        /// <returns></returns>
        public DataSet GetLogs(string iCompanyId)
        {
            // The company id is forwarded as given, with no null or empty check.
            LogsData logsData = new LogsData(ModuleConfig.GetSettings().ConnectionString);
            return logsData.GetLogs(iCompanyId);
        }
        /// <summary>
        /// 清除出入信息
        /// </summary>
        /// <param name="iCompanyId"></param>
        /// <returns></returns>
        public string DeleteLogs(string iCompanyId)
        {
            // Only the company id is passed, so nothing at this layer narrows the clear to a date
            // range or a single entry.
            LogsData logsData = new LogsData(ModuleConfig.GetSettings().ConnectionString);
            return logsData.DeleteLogs(iCompanyId);
        }
        /// <summary>
        /// 插入出入信息
        /// </summary>
        /// <param name="iLogId"></param>
        /// <param name="iCompanyId"></param>
        /// <param name="iRemark"></param>
        /// <param name="iOperator"></param>
        /// <param name="iOperationTime"></param>
        /// <returns></returns>
        public string InsertLog(string iLogId, string iCompanyId, string iRemark, string iOperator, DateTime iOperationTime)
        {
            // The log id and operation time both come from the caller; no id is generated and no
            // clock is read here.
            LogsData logsData = new LogsData(ModuleConfig.GetSettings().ConnectionString);
            return logsData.InsertLog(iLogId, iCompanyId, iRemark, iOperator, iOperationTime);
        }

        /// <summary>
        /// 获得出入信息
        /// </summary>
        /// <param name="iStartDate1"></param>
        /// <param name="iStartDate2"></param>
        /// <param name="iCompanyId"></param>
        /// <returns></returns>
        public DataSet GetLogs(DateTime iStartDate1,DateTime iStartDate2, bool iIgnoreDate, string iCompanyId)
        {
            // iIgnoreDate travels with the two dates, and how it overrides the range is up to
            // LogsData. Nothing here checks that iStartDate1 is not later than iStartDate2.
            LogsData logsData = new LogsData(ModuleConfig.GetSettings().ConnectionString);
            return logsData.GetLogs(iStartDate1,iStartDate2,iIgnoreDate,iCompanyId);
        }
		
	}
}
