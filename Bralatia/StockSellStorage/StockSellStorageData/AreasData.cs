/*
 * Reads and saves area rows in StockSellStorage_Areas. The reads return every row, one company's
 * full rows, or one company's id-and-name list, each ordered by AreaId. The readers and the saver
 * all use the same table name, and saving passes the caller's DataSet and a query that selects
 * every column to UpdateDataSet.
 */
using System;
using System.Data;
using System.Data.OleDb;
using Bralatia.StockSellStorage.StockSellStorageSuper;
using Bralatia.StockSellStorage.StockSellStorageData;

namespace Bralatia.StockSellStorage.StockSellStorageData
{
    /// <summary>
    /// AreasData 地区类 
    /// </summary>
    public class AreasData : SuperData
    {
        #region Constructor
		/// <summary>
		/// AreasData  
		/// </summary>
		public AreasData()
        {
        }

		/// <summary>
		/// AreasData  
		/// </summary>
		public AreasData(string iConnectionString): base(iConnectionString)
		{
		}
        #endregion

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string ToSqlText(string iValue)
        {
            // Doubles single quotes so a company id such as A'B stays one SQL literal; null passes
            // through and becomes ''.
            return iValue == null ? null : iValue.Replace("'", "''");
        }

        #region exact func
        /// <summary>
        /// 获得数据集，地区表数据集
        /// </summary>
        public DataSet GetAreas()
        {
            // The condition '1'='1' is always true, so areas of every company are returned.
            string vQueryString = "SELECT * FROM StockSellStorage_Areas WHERE '1'='1' ";
            vQueryString += " ORDER BY AreaId ";
			string vTableName="StockSellStorage_Areas";
			return GetDataSet(vQueryString,vTableName);
        }
		/// <summary>
        /// 根据公司编号，获得数据集，地区表数据集
		/// </summary>
        public DataSet GetAreas(string iCompanyId)
        {
            string vQueryString = "SELECT * FROM StockSellStorage_Areas ";
            vQueryString += " WHERE CompanyId ='" + ToSqlText(iCompanyId) + "'";
            vQueryString += " ORDER BY AreaId ";
			string vTableName="StockSellStorage_Areas";
			return GetDataSet(vQueryString,vTableName);
        }
        /// <summary>
        /// 根据公司编号，获得数据集，地区表数据集
        /// </summary>
        public DataSet GetShortAreas(string iCompanyId)
        {
            // Only three columns are read, giving a short list of areas for the company.
            string vQueryString = "SELECT AreaId, CompanyId, AreaName ";
            vQueryString += "FROM StockSellStorage_Areas ";
            vQueryString += " WHERE CompanyId ='" + ToSqlText(iCompanyId) + "'";
            vQueryString += " ORDER BY AreaId ";
            string vTableName = "StockSellStorage_Areas";
            return GetDataSet(vQueryString, vTableName);
        }
		/// <summary>
		/// 编辑地区
		/// </summary>
		public string UpdateAreas(DataSet iDataSet)
		{
			// This matches the table name the readers use, so an edited set they return can be
			// saved here.
			string vQueryString="SELECT * FROM StockSellStorage_Areas ";
			string vTableName="StockSellStorage_Areas";
			return UpdateDataSet(iDataSet,vQueryString,vTableName);
        }
        #endregion
    }
}
