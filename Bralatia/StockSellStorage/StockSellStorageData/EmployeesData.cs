/*
 * Serves the employee records. Reads can return employees alone or together with role, position
 * and department lists, or run a multi-filter search over a joined view. A lookup by company, id
 * and password goes through a stored procedure, and there are updates of the row set, the
 * background image and the password. The two list reads chain four queries, passing each DataSet
 * into the next GetDataSet call and stopping at the first null. UpdateEmployeePassword depends on
 * GetEmployeeByIdPassword: the new password is written only after the old one has matched a row.
 */
using System;
using System.Data;
using System.Data.OleDb;

namespace Bralatia.StockSellStorage.StockSellStorageData
{
	/// <summary>
	/// 用户数据。
	/// </summary>
	public class EmployeesData : Bralatia.StockSellStorage.StockSellStorageSuper.SuperData 
	{
		/// <summary>
		/// 构造方法。
		/// </summary>
		public EmployeesData()
			: base()
		{
		}

		/// <summary>
		/// 构造方法。
		/// </summary>
		/// <param name="iConnectionString">连接字符串</param>
		public EmployeesData( string iConnectionString ) : base( iConnectionString )
		{
		}

		/// <summary>
		/// 获取用户信息
		/// </summary>
		/// <returns>返回获取的用户信息 </returns>
		public DataSet GetEmployees()
		{
			// The first query creates the DataSet; the three lookups below build on it.
			string xSql = "SELECT * FROM StockSellStorage_Employees WHERE '1'='1' ";
			xSql = xSql + " ORDER BY EmployeeId ";
			String xTableName = "StockSellStorage_Employees";
			DataSet xDataSet = GetDataSet( xSql, xTableName );
			// A null from any step ends the method with null, and the later queries are not run.
			if( xDataSet == null )
				return xDataSet;
			xSql = "SELECT RoleId, CompanyId, RoleName FROM StockSellStorage_Roles WHERE '1'='1' ";
			xSql = xSql + " ORDER BY RoleId ";
			xTableName = "StockSellStorage_Roles";
			// The previous DataSet is handed back to GetDataSet and its return value is kept, so
			// all four queries build on one chained result, each under its own table name.
			xDataSet = GetDataSet( xSql, xTableName, xDataSet );
			if( xDataSet == null )
				return xDataSet;
			xSql = "SELECT PositionId, CompanyId, PositionName FROM StockSellStorage_Positions WHERE '1'='1' ";
			xSql = xSql + " ORDER BY PositionId ";
			xTableName = "StockSellStorage_Positions";
			xDataSet = GetDataSet( xSql, xTableName , xDataSet );
			if( xDataSet == null )
				return xDataSet;
			// This is the last step, and its result is returned as it is, null included.
			xSql = "SELECT DepartmentId, CompanyId, DepartmentName FROM StockSellStorage_Departments WHERE '1'='1' ";
			xSql = xSql + " ORDER BY DepartmentId ";
			xTableName = "StockSellStorage_Departments";
			xDataSet = GetDataSet( xSql, xTableName , xDataSet );
			return xDataSet;
		}

		/// <summary>
		/// 获取用户信息
		/// </summary>
		/// <param name="iCompanyId">公司编号 </param>
		/// <returns>返回获取的用户信息 </returns>
		public DataSet GetEmployees( string iCompanyId )
		{
			// This is the same four-step chain as the parameterless overload, but every query, the
			// lookups included, is restricted to the given company.
			string xSql = "SELECT * FROM StockSellStorage_Employees WHERE CompanyId ='" + SqlText.Quote( iCompanyId ) + "'";
			xSql = xSql + " ORDER BY EmployeeId ";
			String xTableName = "StockSellStorage_Employees";
			DataSet xDataSet = GetDataSet( xSql, xTableName );
			if( xDataSet == null )
				return xDataSet;
			xSql = "SELECT RoleId, CompanyId, RoleName FROM StockSellStorage_Roles WHERE CompanyId ='" + SqlText.Quote( iCompanyId ) + "'";
			xSql = xSql + " ORDER BY RoleId ";
			xTableName = "StockSellStorage_Roles";
			xDataSet = GetDataSet( xSql, xTableName, xDataSet );
			if( xDataSet == null )
				return xDataSet;
			xSql = "SELECT PositionId, CompanyId, PositionName FROM StockSellStorage_Positions WHERE CompanyId ='" + SqlText.Quote( iCompanyId ) + "'";
			xSql = xSql + " ORDER BY PositionId ";
			xTableName = "StockSellStorage_Positions";
			xDataSet = GetDataSet( xSql, xTableName , xDataSet );
			if( xDataSet == null )
				return xDataSet;
			xSql = "SELECT DepartmentId, CompanyId, DepartmentName FROM StockSellStorage_Departments WHERE CompanyId ='" + SqlText.Quote( iCompanyId ) + "'";
			xSql = xSql + " ORDER BY DepartmentId ";
			xTableName = "StockSellStorage_Departments";
			xDataSet = GetDataSet( xSql, xTableName , xDataSet );
			return xDataSet;
		}

		/// <summary>
		/// 获取用户信息
		/// </summary>
		/// <param name="iEmployeeId">用户编号</param>
		/// <param name="iEmployeeName">用户姓名</param>
		/// <param name="iEmployeeSex">用户性别</param>
		/// <param name="iPositionId">职位编号</param>
		/// <param name="iDepartmentId">部门编号</param>
		/// <param name="iRoleId">角色编号</param>
		/// <param name="iCompanyId">公司编号 </param>
		/// <returns>返回获取的用户信息 </returns>
		public DataSet GetEmployees( string iEmployeeId, string iEmployeeName, string iEmployeeSex, 
			string iPositionId, string iDepartmentId, string iRoleId, string iCompanyId )
		{
			// The search reads the joined view rather than the table, so role, position and
			// department ids can be filtered in the same query as employee fields.
			string xSql = "SELECT * FROM view_Employees_Roles_Positions_Departments WHERE CompanyId ='" + SqlText.Quote( iCompanyId ) + "'";
			// Any empty argument skips its filter; with all six empty, the result is every
			// employee of the company.
			if( iEmployeeId != "" )
				xSql = xSql + " AND EmployeeId ='" + SqlText.Quote( iEmployeeId ) + "'";
			if( iEmployeeName != "" )
				xSql = xSql + " AND EmployeeName like '%" + SqlText.Quote( iEmployeeName ) + "%'";
			// Sex is matched with like '%…%', so a single character matches any value containing
			// it, not only an exact value.
			if( iEmployeeSex != "" )
				xSql = xSql + " AND EmployeeSex like '%" + SqlText.Quote( iEmployeeSex ) + "%'";
			if( iPositionId != "" )
				xSql = xSql + " AND PositionId ='" + SqlText.Quote( iPositionId ) + "'";
			if( iDepartmentId != "" )
				xSql = xSql + " AND DepartmentId ='" + SqlText.Quote( iDepartmentId ) + "'";
			if( iRoleId != "" )
				xSql = xSql + " AND RoleId ='" + SqlText.Quote( iRoleId ) + "'";
			xSql = xSql + " ORDER BY EmployeeId ";

			String xTableName = "view_Employees_Roles_Positions_Departments";
			return GetDataSet( xSql, xTableName );
		}

		/// <summary>
		/// 获取用户简明信息
		/// </summary>
		/// <param name="iCompanyId">公司编号 </param>
		/// <returns> 返回获取的用户简明信息</returns>
		public DataSet GetShortEmployees(  string iCompanyId )
		{
			// Only three columns are read, for pick lists, with no view or lookup tables involved.
			string xSql = "SELECT EmployeeId, CompanyId, EmployeeName FROM StockSellStorage_Employees WHERE CompanyId ='" + SqlText.Quote( iCompanyId ) + "'";
			xSql = xSql + " ORDER BY EmployeeId ";
			String xTableName = "StockSellStorage_Employees";
			return GetDataSet( xSql, xTableName );
		}

		/// <summary>
		/// 获取用户基本信息
		/// </summary>
		/// <param name="iEmployeeId">用户编号</param>
		/// <param name="iCompanyId">公司编号 </param>
		/// <returns>返回获取的用户基本信息 </returns>
		public DataSet GetEmployeesInitial( string iEmployeeId,   string iCompanyId )
		{
			// Both the company id, qualified with the StockSellStorage_Employees table name, and
			// the employee id must match; no ordering is applied.
			string xSql = "SELECT * FROM view_Employees_Companys_Roles WHERE StockSellStorage_Employees.CompanyId ='" + SqlText.Quote( iCompanyId ) + "'";
			xSql = xSql + " AND EmployeeId ='" + SqlText.Quote( iEmployeeId ) + "'";
			String xTableName = "view_Employees_Companys_Roles";
			return GetDataSet( xSql, xTableName );
		}

		/// <summary>
		/// 更新用户数据。 
		/// </summary>
		/// <param name="iDataSet">需要更新的用户数据 </param>
		public string UpdateEmployees( DataSet iDataSet )
		{
			// The select names the base table StockSellStorage_Employees, not one of the views the
			// reads use.
			string xSelectSql = "SELECT * FROM StockSellStorage_Employees ";
			string xTableName = "StockSellStorage_Employees";
			return UpdateDataSet( iDataSet, xSelectSql, xTableName );
		}
		
		/// <summary>
		/// 保存用户的背景图片 
		/// </summary>
		/// <param name="iEmployeeId">编号</param>
		/// <param name="iCompanyId">公司编号</param>
		/// <param name="iEmployeeBackground">背景</param>
		/// <returns>返回更新用户背景图片信息</returns>
		public string UpdateEmployeeBackGroundImage( string iEmployeeId,string iCompanyId,string iEmployeeBackground )
		{
			// OleDb binds parameters by position, so the order EmployeeId, CompanyId, background
			// must match the procedure; the password methods put CompanyId first instead.
			OleDbParameter[] xParams =
				{
					new OleDbParameter( "EmployeeId", OleDbType.VarChar, 16 ),
					new OleDbParameter( "CompanyId", OleDbType.VarChar, 4 ),
					new OleDbParameter( "EmployeeBackground", OleDbType.VarChar, 100 )
				};
			xParams[ 0 ].Value = iEmployeeId;
			xParams[ 1 ].Value = iCompanyId;
			xParams[ 2 ].Value = iEmployeeBackground;
			// The string from RunProcedure is returned unchanged.
			return	RunProcedure( "sp_Employees_UpdateEmployeeBackGroundImage", xParams );
		}
		

		/// <summary>
		/// 依据用户编号和其密码,获取用户信息。
		/// </summary>
		/// <param name="iCompanyId">公司编号</param>
		/// <param name="iEmployeeId">用户编号</param>
		/// <param name="iEmployeePassword">用户密码</param>
		/// <returns>返回获取的用户信息</returns>
		public DataSet GetEmployeeByIdPassword( string iCompanyId,  string iEmployeeId, string iEmployeePassword )
		{
			// Parameters are positional: CompanyId, then EmployeeId, then a password of up to 255
			// characters.
			OleDbParameter[] xParams =
				{
					new OleDbParameter( "CompanyId", OleDbType.VarChar, 4 ),
					new OleDbParameter( "EmployeeId", OleDbType.VarChar, 16 ),
					new OleDbParameter( "EmployeePassword", OleDbType.VarChar, 255 )
				};
			xParams[ 0 ].Value = iCompanyId;
			xParams[ 1 ].Value = iEmployeeId;
			xParams[ 2 ].Value = iEmployeePassword;
			// This RunProcedure overload is given a table name, and UpdateEmployeePassword reads
			// the rows under StockSellStorage_Employees, so that name must stay the same in both
			// places.
			return RunProcedure( "sp_Employees_GetEmployeeByIdPassword", xParams,  "StockSellStorage_Employees" );
		}

		/// <summary>
		/// 更新用户密码。
		/// </summary>
		/// <param name="iCompanyId">公司编号</param>
		/// <param name="iEmployeeId">用户编号</param>
		/// <param name="iOldEmployeePassword">原用户密码</param>
		/// <param name="iNewEmployeePassword">新用户密码</param>
		/// <param name="iOperator">操作员</param>
		/// <param name="iOperationTime">操作时间</param>
		public string UpdateEmployeePassword( string iCompanyId, string iEmployeeId, string iOldEmployeePassword, string iNewEmployeePassword, string iOperator, DateTime iOperationTime )
		{
			string xResult = "";
			try
			{
				// The old password is checked first, and at least one matching row lets the update
				// run. If the lookup yields null or lacks that table, the exception is caught
				// below and reported as text.
				if( GetEmployeeByIdPassword( iCompanyId, iEmployeeId, iOldEmployeePassword ).Tables[ "StockSellStorage_Employees" ].Rows.Count > 0 )
				{
					// There are five positional parameters; the new password takes the slot the
					// old one used in the lookup, followed by the operator and the time.
					OleDbParameter[] xParams =
						{
							new OleDbParameter( "CompanyId", OleDbType.VarChar, 4 ),
							new OleDbParameter( "EmployeeId", OleDbType.VarChar, 16 ),
							new OleDbParameter( "EmployeePassword", OleDbType.VarChar, 255 ),
							new OleDbParameter( "Operator", OleDbType.VarChar, 16 ),
							new OleDbParameter( "OperationTime", OleDbType.Date )
						};
					xParams[ 0 ].Value = iCompanyId;
					xParams[ 1 ].Value = iEmployeeId;
					xParams[ 2 ].Value = iNewEmployeePassword;
					xParams[ 3 ].Value = iOperator;
					xParams[ 4 ].Value = iOperationTime;
					// On a match the result is RunProcedure's string; nothing here checks that a
					// row was changed.
					xResult = xResult + RunProcedure( "sp_Employees_UpdateEmployeePassword", xParams );
				}
				else
					xResult = xResult + "失败原因：用户名或密码错误！";
			}
			catch( Exception e )
			{
				// Failures never reach the caller as exceptions: the message is wrapped in the
				// failure prefix and returned, so callers must inspect the string.
				return xResult + "失败原因：" + e.Message + "。";
			}
			return xResult;
		}
		
	}
}
