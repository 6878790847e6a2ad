/*
 * Reads and records expense items for a company. GetNewCostItem puts an empty item table, the
 * company's cost modes and its pay modes into one DataSet, returning null as soon as any step
 * returns null. The detail and total readers filter view_CostItems_CostModes by OperationTime,
 * optionally over a date range. InsertCostItems reads each row of a table the caller names, calls
 * InsertCostItem for it, and joins the returned strings; InsertCostItem runs
 * sp_CostItems_InsertAnCostItem once per call.
 */
using System;
using System.Data;
using System.Data.OleDb;
using Bralatia.StockSellStorage.StockSellStorageSuper;
using Bralatia.StockSellStorage.StockSellStorageData;

namespace Bralatia.StockSellStorage.StockSellStorageData
{
    /// <summary>
    /// CostItemsData 费用项类 
    /// </summary>
    public class CostItemsData : SuperData
    {
        #region Constructor
		/// <summary>
		/// CostItemsData  
		/// </summary>
		public CostItemsData()
        {
        }

		/// <summary>
		/// CostItemsData  
		/// </summary>
		public CostItemsData(string iConnectionString): base(iConnectionString)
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
        /// 获得数据集，新费用项表数据集
        /// </summary>
        public DataSet GetNewCostItem(string iCompanyId)
        {
            #region view_CostItems_CostModes

            // The condition '1'='0' is never true, so this returns only the view's columns, an
            // empty table for a new item.
            string vQueryString = "SELECT * FROM view_CostItems_CostModes WHERE '1'='0' ";
            vQueryString += " ORDER BY OperationTime ";
            string vTableName = "view_CostItems_CostModes";
            // Each later query passes this set back in. A null at any step is returned at once.
            DataSet vDataSet = GetDataSet(vQueryString, vTableName);
            if (vDataSet == null)
            {
                return vDataSet;
            }
            #endregion

            #region StockSellStorage_CostModes

            // Every cost mode column is read, while only the id, company and name are read for pay
            // modes.
            vQueryString = "SELECT * FROM StockSellStorage_CostModes ";
            vQueryString += " WHERE CompanyId ='" + ToSqlText(iCompanyId) + "'";
            vQueryString += " ORDER BY CostModeId ";
            vTableName = "StockSellStorage_CostModes";
            vDataSet = GetDataSet(vQueryString, vTableName, vDataSet);
            if (vDataSet == null)
            {
                return vDataSet;
            }
            #endregion

            #region StockSellStorage_PayModes

            vQueryString = "SELECT PayModeId, CompanyId, PayModeName ";
            vQueryString += "FROM StockSellStorage_PayModes ";
            vQueryString += " WHERE CompanyId ='" + ToSqlText(iCompanyId) + "'";
            vQueryString += " ORDER BY PayModeId ";
            vTableName = "StockSellStorage_PayModes";
            vDataSet = GetDataSet(vQueryString, vTableName, vDataSet);
            return vDataSet;
            #endregion
        }

        /// <summary>
        /// 根据公司编号，获得数据集，费用项表数据集
        /// </summary>
        public DataSet GetCostItemsByDetail(
            DateTime iStartDate1, DateTime iStartDate2, bool iIgnoreDate, string iCompanyId)
        {
            string vQueryString = "SELECT * FROM view_CostItems_CostModes ";
            vQueryString += " WHERE CompanyId ='" + ToSqlText(iCompanyId) + "'";

            // The range applies to OperationTime. When iIgnoreDate is true, every item of the
            // company is returned in OperationTime order.
            if (iIgnoreDate == false)
            {
                vQueryString += " AND (OperationTime Between #" + JetDate(iStartDate1);
                vQueryString += "# And #" + JetDate(iStartDate2) + "#)";
            }
            vQueryString += " ORDER BY OperationTime";

            string vTableName = "view_CostItems_CostModes";
            return GetDataSet(vQueryString, vTableName);
        }

        /// <summary>
        /// 根据公司编号，获得数据集，费用项表数据集
        /// </summary>
         public DataSet GetCostItemsByTotal(
            DateTime iStartDate1, DateTime iStartDate2, bool iIgnoreDate, string iCompanyId)
        {
            // Totals CostItemSum for each cost mode. Grouping by both id and name lets the name be
            // selected beside the sum. A mode with no items in the range gives no row.
            string vQueryString = "SELECT CostModeId, CostModeName, SUM(CostItemSum) AS CostItemSum ";
            vQueryString += "FROM view_CostItems_CostModes ";
            vQueryString += " WHERE CompanyId ='" + ToSqlText(iCompanyId) + "'";

            if (iIgnoreDate == false)
            {
                vQueryString += " AND (OperationTime Between #" + JetDate(iStartDate1);
                vQueryString += "# And #" + JetDate(iStartDate2) + "#)";
            }
            vQueryString += "GROUP BY CostModeId, CostModeName";
            
            string vTableName = "view_CostItems_CostModes";
            return GetDataSet(vQueryString, vTableName);
        }
        /// <summary>
        /// 增加费用项记录
        /// </summary>
        public string InsertCostItems(DataSet iDataSet, string iTableName)
        {
            string vStrRetValue = "";
            // iTableName picks which table of the set is read. Each row must have CostItemId,
            // CompanyId, CostModeId, CostItemSum, Remark, Operator and OperationTime columns.
            for (int vI = 0; vI < iDataSet.Tables[iTableName].Rows.Count; vI++)
            {
                DataRow vDr = iDataSet.Tables[iTableName].Rows[vI];
                // A DBNull in CostItemSum or OperationTime makes Convert throw, while DBNull text
                // columns become "". Each row's result string is appended with no separator, and
                // an empty table returns "".
                vStrRetValue += InsertCostItem(
                    vDr["CostItemId"].ToString(), vDr["CompanyId"].ToString(),
                    vDr["CostModeId"].ToString(), Convert.ToDouble(vDr["CostItemSum"]),
                    vDr["Remark"].ToString(), vDr["Operator"].ToString(),
                    Convert.ToDateTime(vDr["OperationTime"])
                    );
            }
            return vStrRetValue;
        }

        /// <summary>
        /// 增加费用项记录
        /// </summary>
        public string InsertCostItem(string iCostItemId, string iCompanyId, 
            string iCostModeId, double iCostItemSum, string iRemark, string iOperator, 
            DateTime iOperationTime)
        {
            // All seven parameters are passed by position, so this order must match
            // sp_CostItems_InsertAnCostItem and the indexes bound below.
            OleDbParameter[] paramInsertCostItem = {
				new OleDbParameter("CostItemId", OleDbType.VarChar, 20),
                new OleDbParameter("CompanyId", OleDbType.VarChar, 4),
                new OleDbParameter("CostModeId", OleDbType.VarChar, 16),
                new OleDbParameter("CostItemSum", OleDbType.Currency),
                new OleDbParameter("Remark", OleDbType.VarChar, 250),
				new OleDbParameter("Operator", OleDbType.VarChar, 16),
                new OleDbParameter("OperationTime", OleDbType.Date)};

            foreach (OleDbParameter paramItem in paramInsertCostItem)
            {
                paramItem.Direction = ParameterDirection.Input;
            }
            paramInsertCostItem[0].Value = iCostItemId;
            paramInsertCostItem[1].Value = iCompanyId;
            paramInsertCostItem[2].Value = iCostModeId;
            paramInsertCostItem[3].Value = iCostItemSum;
            paramInsertCostItem[4].Value = iRemark;
            paramInsertCostItem[5].Value = iOperator;
            paramInsertCostItem[6].Value = iOperationTime;
            return RunProcedure("sp_CostItems_InsertAnCostItem", paramInsertCostItem);
        }
        #endregion
    }
}
