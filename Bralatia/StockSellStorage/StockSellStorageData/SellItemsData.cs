/*
 * Queries sell item lines joined with product data, and inserts new lines through a stored
 * procedure. The search filters products on the item view but customers and dates on the sell
 * headers, and joins the two through a SellId IN subquery. Inserts send every row of
 * StockSellStorage_SellItems as its own procedure call and concatenate the error texts.
 */
using System;
using System.Data;
using System.Data.OleDb;

namespace Bralatia.StockSellStorage.StockSellStorageData
{
	/// <summary>
	/// 销售单明细类。
	/// </summary>
	public class SellItemsData : StockSellStorageSuper.SuperData
	{
		public SellItemsData()
		{
		}

		public SellItemsData(string iConnectionString)
			: base(iConnectionString)
		{}

		/// <summary>
		/// 转义SQL字符串中的单引号。
		/// </summary>
		/// <param name="iValue">原始值。</param>
		/// <returns>转义后的值。</returns>
		private static string EscapeSqlValue(string iValue)
		{
			return iValue == null ? null : iValue.Replace("'", "''");
		}

		/// <summary>
		/// 根据指定产品编号、客户编号取得某时间段内的所有记录。
		/// </summary>
		/// <param name="iProductId">产品编号。</param>
		/// <param name="iCustomerId">客户编号。</param>
		/// <param name="iStartDate1">起始操作时间1。</param>
		/// <param name="iStartDate2">起始操作时间2。</param>
		/// <param name="iIgnoreDate">忽略操作日期。</param>
		/// <param name="iCompanyId">公司编号。</param>
		/// <returns>数据集。</returns>
		public DataSet GetSellItemsByProduct(string iProductId, string iCustomerId, 
			DateTime iStartDate1, DateTime iStartDate2, bool iIgnoreDate, string iCompanyId) 
		{
			// 合成SQL语句。
			string querySQL = "SELECT * FROM view_SellItems_Products WHERE CompanyId ='" + EscapeSqlValue(iCompanyId) + "'";
			// Customer and date conditions go on this sell header query rather than the item view.
			// An empty iProductId or iCustomerId skips that filter.
			string querySQLSub = "SELECT SellId FROM StockSellStorage_Sells WHERE CompanyId ='" + EscapeSqlValue(iCompanyId) + "'";
			if (iProductId != "") querySQL = querySQL + " AND ProductId ='" + EscapeSqlValue(iProductId) + "'";
			if (iCustomerId != "") querySQLSub = querySQLSub + " AND CustomerId ='" + EscapeSqlValue(iCustomerId) + "'";
			// When dates are used, Between includes both ends, so sells from iStartDate1 through
			// iStartDate2 match.
			if (!iIgnoreDate) 
			{
				// The dates are written between # delimiters, month-first with the invariant
				// culture, the order the database reads.
				querySQLSub = querySQLSub + " AND (OperationTime Between #" + JetDate(iStartDate1);
				querySQLSub = querySQLSub + "# And #" + JetDate(iStartDate2) + "#)";
			}

			// 添加排序条件。
			querySQLSub += " ORDER BY SellId ";
			// Example with customer C1 and dates ignored: the result holds the company's items
			// whose SellId is in SELECT SellId FROM StockSellStorage_Sells WHERE CompanyId = the
			// given company AND CustomerId ='C1' ORDER BY SellId, sorted by OperationTime.
			querySQL = querySQL + " AND SellId IN (" + querySQLSub + ")";
			querySQL += " ORDER BY OperationTime ";

			// 查询表。
			string tableName = "view_SellItems_Products";
			return GetDataSet(querySQL, tableName);
		}

		/// <summary>
		/// 向数据源添加数据。
		/// </summary>
		/// <param name="iDataSet">销售单数据集。</param>
		/// <returns>错误信息(如果有误，空字符串如果没有)。</returns>
		public string InsertSellItems(DataSet iDataSet) 
		{
			// 定义错误信息。
			string errorInfo = "";
			for (int i = 0 ; i < iDataSet.Tables["StockSellStorage_SellItems"].Rows.Count ; i++) 
			{
				// 读取、更新以及提交数据。
				DataRow row = iDataSet.Tables["StockSellStorage_SellItems"].Rows[i];
				OleDbParameter[] commandParameters = new OleDbParameter[]
					{
						new OleDbParameter("SellItemId", OleDbType.VarChar, 20),
						new OleDbParameter("SellId", OleDbType.VarChar, 20),
						new OleDbParameter("CompanyId", OleDbType.VarChar, 4),
						new OleDbParameter("ProductId", OleDbType.VarChar, 16),
						new OleDbParameter("SellItemQuantity", OleDbType.Integer),
						new OleDbParameter("SellItemSum", OleDbType.Currency),
						new OleDbParameter("Remark", OleDbType.VarChar, 250),
						new OleDbParameter("Operator", OleDbType.VarChar, 16),
						new OleDbParameter("OperationTime", OleDbType.Date)
					};
				// Parameters are bound by position, so the values set below must keep the array
				// order.
				for (int j = 0 ; j < commandParameters.Length ; j++) 
					commandParameters[j].Direction = ParameterDirection.Input;
				// Text columns go through ToString, so DBNull becomes an empty string. Quantity,
				// sum and time go through Convert, which throws on DBNull.
				commandParameters[0].Value = row["SellItemId"].ToString();
				commandParameters[1].Value = row["SellId"].ToString();
				commandParameters[2].Value = row["CompanyId"].ToString();
				commandParameters[3].Value = row["ProductId"].ToString();
				commandParameters[4].Value = Convert.ToInt32(row["SellItemQuantity"]);
				commandParameters[5].Value = Convert.ToDouble(row["SellItemSum"]);
				commandParameters[6].Value = row["Remark"].ToString();
				commandParameters[7].Value = row["Operator"].ToString();
				commandParameters[8].Value = Convert.ToDateTime(row["OperationTime"]);
				// A failing row only appends its error text, and later rows are still tried; an
				// empty result means no call returned error text.
				errorInfo += RunProcedure("sp_SellItems_InsertAnSellItem", commandParameters);
			}
			return errorInfo;
		}
	}
}
