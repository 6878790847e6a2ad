/*
 * Reads and writes supplier records. Searches are built as SQL text from escaped values and run
 * through the inherited GetDataSet, and edited DataSets go back through UpdateDataSet. Before the
 * optional status filter joins the query, FormatStatusValue turns it into an unquoted boolean or
 * integer literal.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Globalization;

namespace Bralatia.StockSellStorage.StockSellStorageData
{
	/// <summary>
	/// 供应商类。
	/// </summary>
	public class ProvidersData : StockSellStorageSuper.SuperData
	{
		public ProvidersData()
		{
		}

		public ProvidersData(string iConnectionString)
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
		/// 将启用状态值规范为布尔或整数常量。
		/// </summary>
		/// <param name="iValue">原始值。</param>
		/// <returns>规范后的值。</returns>
		private static string FormatStatusValue(string iValue)
		{
			// bool.TryParse ignores case, so True or FALSE give lowercase true or false. Anything
			// else must parse as an invariant-culture integer, so 1 gives 1, while non-numeric
			// text such as yes makes int.Parse throw a FormatException.
			bool boolValue;
			if (bool.TryParse(iValue, out boolValue)) return boolValue ? "true" : "false";
			return int.Parse(iValue, NumberStyles.Integer, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// 取得表中的所有记录。
		/// </summary>
		/// <returns>数据集。</returns>
		public DataSet GetProviders() 
		{
			// The always-true '1'='1' condition loads the suppliers of every company.
			string querySQL = "SELECT * FROM StockSellStorage_Providers WHERE '1'='1' ";
			querySQL += " ORDER BY ProviderId ";
			string tableName = "StockSellStorage_Providers";
			return GetDataSet(querySQL, tableName);
		}

		/// <summary>
		/// 取得表中的某公司制下的所有记录。
		/// </summary>
		/// <param name="iCompanyId">公司编号。</param>
		/// <returns>数据集。</returns>
		public DataSet GetProviders(string iCompanyId) 
		{
			string querySQL = "SELECT * FROM StockSellStorage_Providers WHERE CompanyId ='" + EscapeSqlValue(iCompanyId) + "'";
			querySQL += " ORDER BY ProviderId ";
			string tableName = "StockSellStorage_Providers";
			return GetDataSet(querySQL, tableName);
		}
		
		/// <summary>
		/// 根据多个条件取得表中的所有记录。
		/// </summary>
		/// <param name="iProviderId">供应商编号。</param>
		/// <param name="iProviderName">供应商名称。</param>
		/// <param name="iProviderLinkman">联系人。</param>
		/// <param name="iProviderStatus">是否启用。</param>
		/// <param name="iCompanyId">公司编号。</param>
		public DataSet GetProviders(string iProviderId, string iProviderName, string iProviderLinkman, string iProviderStatus, string iCompanyId) 
		{
			// 准备合成SQL语句。
			string querySQL = "SELECT * FROM StockSellStorage_Providers WHERE CompanyId ='" + EscapeSqlValue(iCompanyId) + "'";

			// 根据供应商编号合成SQL语句。
			if (iProviderId != "") querySQL = querySQL + " AND ProviderId ='" + EscapeSqlValue(iProviderId) + "'";

			// 根据供应商名称合成SQL语句。
			if (iProviderName != "") querySQL = querySQL + " AND ProviderName like '%" + EscapeSqlValue(iProviderName) + "%'";

			// 根据联系人合成SQL语句。
			if (iProviderLinkman != "") querySQL = querySQL + " AND ProviderLinkman like '%" + EscapeSqlValue(iProviderLinkman) + "%'";

			// 根据是否启用合成SQL语句。
			if (iProviderStatus != "-1") querySQL = querySQL + " AND ProviderStatus =" + FormatStatusValue(iProviderStatus);

			// 添加排序条件。
			querySQL += " ORDER BY ProviderId ";

			// 查询表。
			string tableName = "StockSellStorage_Providers";
			// The value -1 for iProviderStatus turns the status filter off; True adds
			// ProviderStatus =true and 0 adds ProviderStatus =0. Empty text skips any of the other
			// filters, and the name and contact filters match anywhere in the field.
			return GetDataSet(querySQL, tableName);
		}

		/// <summary>
		/// 取得表中的所有记录，只含部分经常用到的字段。
		/// </summary>
		/// <param name="iCompanyId">公司编号。</param>
		/// <returns>数据集。</returns>
		public DataSet GetShortProviders(string iCompanyId) 
		{
			string querySQL = "SELECT ProviderId, CompanyId, ProviderName FROM StockSellStorage_Providers WHERE CompanyId ='" + EscapeSqlValue(iCompanyId) + "'";
			// Only enabled suppliers are returned, and only their id, company and name.
			querySQL += " AND ProviderStatus=true ORDER BY ProviderId ";
			string tableName = "StockSellStorage_Providers";
			return GetDataSet(querySQL, tableName);
		}

		/// <summary>
		/// 向数据源修改数据。
		/// </summary>
		/// <param name="iDataSet">供应商数据集。</param>
		/// <returns>错误信息(如果有误，空字符串如果没有)。</returns>
		public string UpdateProviders(DataSet iDataSet)
		{
			// This unfiltered select goes to UpdateDataSet with the table name; the rows written
			// come from iDataSet.
			string querySQL = "SELECT * FROM StockSellStorage_Providers ";
			string tableName = "StockSellStorage_Providers";

			// 调用公用函数，直接进行修改。
			return UpdateDataSet(iDataSet, querySQL, tableName);
		}
	}
}
