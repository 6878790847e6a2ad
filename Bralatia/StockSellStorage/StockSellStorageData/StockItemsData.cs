/*
 * Reads the stock-item records for a product and inserts stock items one row at a time through a
 * stored procedure, each limited to one company.
 */
using System;
using System.Data;
using System.Data.OleDb;
using Bralatia.StockSellStorage.StockSellStorageSuper;

namespace Bralatia.StockSellStorage.StockSellStorageData
{
	/// <summary>
	/// 库存项及库存项信息数据类。
	/// </summary>
	public class StockItemsData : SuperData
	{
		/// <summary>
		/// 缺省构造函数。
		/// </summary>
		public StockItemsData()
		{
		}
		/// <summary>
		/// 构造函数。
		/// </summary>
		public StockItemsData(string iConnectionString)
			: base(iConnectionString)
		{
		}
		/// <summary>
		/// 得到产品在所有的峰配单中的发生记录。
		/// </summary>
		public DataSet GetStockItemsByProduct(string iProductId, DateTime iStartDate1, DateTime iStartDate2, bool iIgnoreDate, string iCompanyId)
		{
			//得到sql
			string sql = "SELECT * FROM view_StockItems_Products WHERE CompanyId ='" + EscapeSql(iCompanyId) + "'";
			// An empty iProductId lists records for every product. A null one still adds the
			// condition and matches ProductId ''.
			if (iProductId != "")
				sql = sql + " AND ProductId ='" + EscapeSql(iProductId) + "'";
			if (!iIgnoreDate)
			{
				sql = sql + " AND (OperationTime Between #" + JetDate(iStartDate1);
				sql = sql + "# And #" + JetDate(iStartDate2) + "#)";
			}
			// Sorting by OperationTime puts a product's records in time order.
			sql = sql + " ORDER BY OperationTime ";
			string tableName = "view_StockItems_Products";
			//查询返回
			DataSet dataSet = this.GetDataSet(sql, tableName);
			return dataSet;
		}
		/// <summary>
		/// 保存订单项。
		/// </summary>
		public string InsertStockItems(DataSet iDataSet)
		{
			//获取表数据。
			string lRet = "";
			// Each row gets its own sp_StockItems_InsertAnStockItem call. The table must be named
			// StockSellStorage_StockItems, or Tables returns null and the loop throws.
			for (int i = 0; i < iDataSet.Tables["StockSellStorage_StockItems"].Rows.Count; i++)
			{
				//获取行。
				DataRow lRow = iDataSet.Tables["StockSellStorage_StockItems"].Rows[i];
				//初始化参数
				OleDbParameter[] lParms ={
					new OleDbParameter("StockItemId", OleDbType.VarChar, 20),
					new OleDbParameter("StockId", OleDbType.VarChar, 20),
					new OleDbParameter("CompanyId", OleDbType.VarChar, 4),
					new OleDbParameter("ProductId", OleDbType.VarChar, 16),
					new OleDbParameter("StockItemQuantity", OleDbType.Integer),
					new OleDbParameter("StockItemSum", OleDbType.Currency),
					new OleDbParameter("Remark", OleDbType.VarChar, 250),
					new OleDbParameter("Operator", OleDbType.VarChar, 16),
					new OleDbParameter("OperationTime", OleDbType.Date)
				};
				//设置参数。
				for (int j = 0; j < lParms.Length; j++)
					lParms[j].Direction = ParameterDirection.Input;
				// ToString turns DBNull into an empty string, but the Convert calls below throw on
				// DBNull.
				lParms[0].Value = lRow["StockItemId"].ToString();
				lParms[1].Value = lRow["StockId"].ToString();
				lParms[2].Value = lRow["CompanyId"].ToString();
				lParms[3].Value = lRow["ProductId"].ToString();
				lParms[4].Value = Convert.ToInt32(lRow["StockItemQuantity"]);
				// The Currency parameter is given the amount as a double.
				lParms[5].Value = Convert.ToDouble(lRow["StockItemSum"]);
				lParms[6].Value = lRow["Remark"].ToString();
				lParms[7].Value = lRow["Operator"].ToString();
				lParms[8].Value = Convert.ToDateTime(lRow["OperationTime"]);
				//调用过程。
				lRet = lRet + this.RunProcedure("sp_StockItems_InsertAnStockItem", lParms);
			}
			// The results of all calls are joined with no separator, so replies "a" and "b" give
			// "ab". An empty table returns "".
			return lRet;
		}
		/// <summary>
		/// 转义SQL字符串中的单引号。
		/// </summary>
		private static string EscapeSql(string iValue)
		{
			if (iValue == null)
				return null;
			return iValue.Replace("'", "''");
		}
	}
}
