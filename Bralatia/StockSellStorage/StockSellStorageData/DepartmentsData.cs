/*
 * Gives access to StockSellStorage_Departments. Three reads build SELECT text (all rows, one
 * company's rows, or one company's id and name pairs), order it by DepartmentId and run it through
 * GetDataSet. UpdateDepartments hands an edited DataSet to UpdateDataSet. Every read names its
 * result table StockSellStorage_Departments, so callers find it under that name whichever overload
 * they used.
 */
using System;
using System.Data;
using System.Data.OleDb;

namespace Bralatia.StockSellStorage.StockSellStorageData
{
	/// <summary>
	/// 部门管理数据。
	/// </summary>
	public class DepartmentsData : Bralatia.StockSellStorage.StockSellStorageSuper .SuperData
	{
		/// <summary>
		/// 构造方法。
		/// </summary>
		public DepartmentsData()
			: base()
		{
		}

		/// <summary>
		/// 构造方法。
		/// </summary>
		/// <param name="iConnectionString">连接字符串</param>
		public DepartmentsData( string iConnectionString ) : base( iConnectionString )
		{
		}

		/// <summary>
		/// 获取部门信息
		/// </summary>
		/// <returns>返回获取的部门信息 </returns>
		public DataSet GetDepartments()
		{
			// Always-true condition: all departments of all companies are returned.
			string xSql = "SELECT * FROM StockSellStorage_Departments WHERE '1'='1' ";
			xSql = xSql + " ORDER BY DepartmentId ";
			String xTableName = "StockSellStorage_Departments";
			return GetDataSet( xSql, xTableName );
		}

		/// <summary>
		/// 获取部门信息
		/// </summary>
		/// <param name="iCompanyId">公司编号 </param>
		/// <returns>返回获取的部门信息 </returns>
		public DataSet GetDepartments( string iCompanyId )
		{
			// The company id is escaped by SqlText.Quote before it goes between quotes, so an
			// embedded quote cannot end the literal.
			string xSql = "SELECT * FROM StockSellStorage_Departments WHERE CompanyId ='" + SqlText.Quote( iCompanyId ) + "'";
			xSql = xSql + " ORDER BY DepartmentId ";
			String xTableName = "StockSellStorage_Departments";
			return GetDataSet( xSql, xTableName );
		}

		/// <summary>
		/// 获取部门简明信息
		/// </summary>
		/// <param name="iCompanyId">公司编号 </param>
		/// <returns>返回获取的部门简明信息 </returns>
		public DataSet GetShortDepartments( string iCompanyId )
		{
			// Only the id, company and name columns are read, which suits a selection list.
			string xSql = "SELECT DepartmentId, CompanyId, DepartmentName FROM StockSellStorage_Departments WHERE CompanyId ='" + SqlText.Quote( iCompanyId ) + "'";
			xSql = xSql + " ORDER BY DepartmentId ";
			String xTableName = "StockSellStorage_Departments";
			return GetDataSet( xSql, xTableName );
		}

		/// <summary>
		/// 更新部门数据。 
		/// </summary>
		/// <param name="iDataSet">需要更新的部门数据 </param>
		public string UpdateDepartments( DataSet iDataSet )
		{
			// The unfiltered select of the table is passed with the DataSet; the result string
			// comes straight from UpdateDataSet.
			string xSelectSql = "SELECT * FROM StockSellStorage_Departments ";
			string xTableName = "StockSellStorage_Departments";
			return UpdateDataSet( iDataSet, xSelectSql, xTableName );
		}
	}
}
