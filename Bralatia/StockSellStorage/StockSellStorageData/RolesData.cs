/*
 * Reads role records, for all companies or one, either in full or as id, company and name only.
 * Edited role DataSets are written back through the inherited UpdateDataSet.
 */
using System;
using System.Data;
using System.Data.OleDb;

namespace Bralatia.StockSellStorage.StockSellStorageData
{
	/// <summary>
	/// 角色类。
	/// </summary>
	public class RolesData : StockSellStorageSuper.SuperData
	{
		public RolesData()
		{
		}

		public RolesData(string iConnectionString)
			: base(iConnectionString)
		{}

		/// <summary>
		/// 转义SQL字符串中的单引号。
		/// </summary>
		/// <param name="iValue">原始值。</param>
		/// <returns>转义后的值。</returns>
		private static string EscapeSqlValue(string iValue)
		{
			// Doubles single quotes so a company id can sit inside a quoted literal; null stays
			// null.
			return iValue == null ? null : iValue.Replace("'", "''");
		}

		/// <summary>
		/// 取得表中的所有记录。
		/// </summary>
		/// <returns>数据集。</returns>
		public DataSet GetRoles() 
		{
			// '1'='1' is always true, so roles of every company are returned, ordered by RoleId.
			string querySQL = "SELECT * FROM StockSellStorage_Roles WHERE '1'='1' ";
			querySQL += " ORDER BY RoleId ";
			string tableName = "StockSellStorage_Roles";
			return GetDataSet(querySQL, tableName);
		}

		/// <summary>
		/// 取得表中的某公司制下的所有记录。
		/// </summary>
		/// <param name="iCompanyId">公司编号。</param>
		/// <returns>数据集。</returns>
		public DataSet GetRoles(string iCompanyId) 
		{
			string querySQL = "SELECT * FROM StockSellStorage_Roles WHERE CompanyId ='" + EscapeSqlValue(iCompanyId) + "'";
			querySQL += " ORDER BY RoleId ";
			string tableName = "StockSellStorage_Roles";
			return GetDataSet(querySQL, tableName);
		}
		
		/// <summary>
		/// 取得表中的某公司制下的所有记录，只含部分经常用到的字段。
		/// </summary>
		/// <param name="iCompanyId">公司编号。</param>
		/// <returns>数据集。</returns>
		public DataSet GetShortRoles(string iCompanyId) 
		{
			string querySQL = "SELECT RoleId, CompanyId, RoleName FROM StockSellStorage_Roles WHERE CompanyId ='" + EscapeSqlValue(iCompanyId) + "'";
			querySQL += " ORDER BY RoleId ";
			string tableName = "StockSellStorage_Roles";
			return GetDataSet(querySQL, tableName);
		}

		/// <summary>
		/// 向数据源修改数据。
		/// </summary>
		/// <param name="iDataSet">角色数据集。</param>
		/// <returns>错误信息(如果有误，空字符串如果没有)。</returns>
		public string UpdateRoles(DataSet iDataSet)
		{
			// The select names the table and all its columns but has no filter; the rows saved are
			// the ones in iDataSet.
			string querySQL = "SELECT * FROM StockSellStorage_Roles ";
			string tableName = "StockSellStorage_Roles";

			// 调用公用函数，直接进行修改。
			return UpdateDataSet(iDataSet, querySQL, tableName);
		}
	}
}
