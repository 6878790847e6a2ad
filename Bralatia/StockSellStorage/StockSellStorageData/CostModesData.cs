/*
 * Reads and saves cost mode rows in StockSellStorage_CostModes. The reads return every row, one
 * company's full rows, or one company's id-and-name list, each ordered by CostModeId. Saving
 * passes the caller's DataSet, a query that selects every column, and the same table name to
 * UpdateDataSet.
 */
using System;
using System.Data;
using System.Data.OleDb;
using Bralatia.StockSellStorage.StockSellStorageSuper;
using Bralatia.StockSellStorage.StockSellStorageData;

namespace Bralatia.StockSellStorage.StockSellStorageData
{
    /// <summary>
    /// CostModesData 费用方向类 
    /// </summary>
    public class CostModesData : SuperData
    {
        #region Constructor
		/// <summary>
		/// CostModesData  
		/// </summary>
		public CostModesData()
        {
        }

		/// <summary>
		/// CostModesData  
		/// </summary>
		public CostModesData(string iConnectionString): base(iConnectionString)
		{
		}
        #endregion

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string ToSqlText(string iValue)
        {
            // Doubles each single quote so the company id stays inside its literal; null passes
            // through and becomes ''.
            return iValue == null ? null : iValue.Replace("'", "''");
        }

        #region exact func
        /// <summary>
        /// 获得数据集，费用方向表数据集
        /// </summary>
        public DataSet GetCostModes()
        {
            // The condition '1'='1' is always true, so cost modes of every company are returned.
            string vQueryString = "SELECT * FROM StockSellStorage_CostModes WHERE '1'='1' ";
            vQueryString += " ORDER BY CostModeId ";
			string vTableName="StockSellStorage_CostModes";
			return GetDataSet(vQueryString,vTableName);
        }
		/// <summary>
        /// 根据公司编号，获得数据集，费用方向表数据集
		/// </summary>
        public DataSet GetCostModes(string iCompanyId)
        {
            string vQueryString = "SELECT * FROM StockSellStorage_CostModes ";
            vQueryString += " WHERE CompanyId ='" + ToSqlText(iCompanyId) + "'";
            vQueryString += " ORDER BY CostModeId ";
			string vTableName="StockSellStorage_CostModes";
			return GetDataSet(vQueryString,vTableName);
        }
        /// <summary>
        /// 根据公司编号，获得数据集，费用方向表数据集
        /// </summary>
        public DataSet GetShortCostModes(string iCompanyId)
        {
            // Only the id, company and name are read. GetNewCostItem in CostItemsData reads the
            // full rows of the same table instead.
            string vQueryString = "SELECT CostModeId, CompanyId, CostModeName ";
            vQueryString += "FROM StockSellStorage_CostModes ";
            vQueryString += " WHERE CompanyId ='" + ToSqlText(iCompanyId) + "'";
            vQueryString += " ORDER BY CostModeId ";
            string vTableName = "StockSellStorage_CostModes";
            return GetDataSet(vQueryString, vTableName);
        }
		/// <summary>
		/// 编辑费用方向
		/// </summary>
		public string UpdateCostModes(DataSet iDataSet)
		{
			// This matches the table name the readers use, so an edited set they return can be
			// passed back here.
			string vQueryString="SELECT * FROM StockSellStorage_CostModes ";
			string vTableName="StockSellStorage_CostModes";
			return UpdateDataSet(iDataSet,vQueryString,vTableName);
        }
        #endregion
    }
}
