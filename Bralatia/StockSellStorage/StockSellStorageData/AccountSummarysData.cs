/*
 * Reads and saves expense summary rows in StockSellStorage_AccountSummarys, for every company or
 * for one company id, with rows ordered by Remark. Saving passes the caller's DataSet, a query
 * that selects every column, and the same table name the readers use to UpdateDataSet in the base
 * class.
 */
using System;
using System.Data;
using System.Data.OleDb;
using Bralatia.StockSellStorage.StockSellStorageSuper;
using Bralatia.StockSellStorage.StockSellStorageData;

namespace Bralatia.StockSellStorage.StockSellStorageData
{
    /// <summary>
    /// AccountSummarysData 费目类 
    /// </summary>
    public class AccountSummarysData : SuperData
    {
        #region Constructor
		/// <summary>
		/// AccountSummarysData  
		/// </summary>
        public AccountSummarysData()
        {
        }

		/// <summary>
		/// AccountSummarysData  
		/// </summary>
        public AccountSummarysData(string iConnectionString)
            : base(iConnectionString)
		{
		}
        #endregion

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string ToSqlText(string iValue)
        {
            // Doubles each single quote so the company id stays one SQL literal; null passes
            // through and becomes ''.
            return iValue == null ? null : iValue.Replace("'", "''");
        }

        #region exact func
        /// <summary>
        /// 获得数据集，费目表数据集
        /// </summary>
        public DataSet GetAccountSummarys()
        {
            // The condition '1'='1' is always true, so rows of every company are returned.
            string vQueryString = "SELECT * FROM StockSellStorage_AccountSummarys WHERE '1'='1' ";
            vQueryString += " ORDER BY Remark ";
            string vTableName = "StockSellStorage_AccountSummarys";
            return GetDataSet(vQueryString, vTableName);
        }
		/// <summary>
        /// 根据公司编号，获得数据集，费目表数据集
		/// </summary>
        public DataSet GetAccountSummarys(string iCompanyId)
        {
            string vQueryString = "SELECT * FROM StockSellStorage_AccountSummarys ";
            vQueryString += " WHERE CompanyId ='" + ToSqlText(iCompanyId) + "'";
            vQueryString += " ORDER BY Remark ";
            string vTableName = "StockSellStorage_AccountSummarys";
            return GetDataSet(vQueryString, vTableName);
        }
		/// <summary>
		/// 编辑费目
		/// </summary>
        public string UpdateAccountSummarys(DataSet iDataSet)
		{
            // The readers give their result table this same name, so a set they return can be
            // edited and passed back here.
            string vQueryString = "SELECT * FROM StockSellStorage_AccountSummarys ";
            string vTableName = "StockSellStorage_AccountSummarys";
			return UpdateDataSet(iDataSet,vQueryString,vTableName);
        }
        #endregion
    }
}
