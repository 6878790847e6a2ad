/*
 * Reads and writes rows of StockSellStorage_Customers through the SuperData helpers. Each query
 * method builds a SELECT string, escapes its text arguments with SqlText, and hands the string to
 * GetDataSet under the table name StockSellStorage_Customers. UpdateCustomers passes a
 * caller-edited DataSet to UpdateDataSet together with an unfiltered SELECT of the table. The
 * company-scoped reads leave out the row with CustomerId '0001', while the unscoped read and the
 * short list do not filter by id.
 */
using System;
using System.Data;
using System.Data.OleDb;

namespace Bralatia.StockSellStorage.StockSellStorageData
{
	/// <summary>
	/// 供应商数据。
	/// </summary>
	public class CustomersData : Bralatia.StockSellStorage.StockSellStorageSuper .SuperData
	{		
		/// <summary>
		/// 构造方法。
		/// </summary>
		public CustomersData()
			: base()
		{
		}

		/// <summary>
		/// 构造方法。
		/// </summary>
		/// <param name="iConnectionString">连接字符串</param>
		public CustomersData( string iConnectionString ) : base( iConnectionString )
		{
		}

		/// <summary>
		/// 获取供应商信息
		/// </summary>
		/// <returns>返回获取的供应商信息 </returns>
		public DataSet GetCustomers()
		{
			// '1'='1' is always true, so every customer of every company comes back, ordered by
			// id.
			string xSql = "SELECT * FROM StockSellStorage_Customers WHERE '1'='1' ";
			xSql = xSql + " ORDER BY CustomerId ";
			String xTableName = "StockSellStorage_Customers";
			return GetDataSet( xSql, xTableName );
		}

		/// <summary>
		/// 获取供应商信息
		/// </summary>
		/// <param name="iCompanyId">公司编号 </param>
		/// <returns>返回获取的供应商信息 </returns>
		public DataSet GetCustomers( string iCompanyId )
		{
			// SqlText.Quote doubles single quotes, so a company id of A'B is sent as 'A''B' and
			// stays inside the string literal.
			string xSql = "SELECT * FROM StockSellStorage_Customers WHERE CompanyId ='" + SqlText.Quote( iCompanyId ) + "'";
			// Row '0001' is dropped here but kept by the parameterless overload.
			xSql = xSql + " AND CustomerId <> '0001' ORDER BY CustomerId ";
			String xTableName = "StockSellStorage_Customers";
			return GetDataSet( xSql, xTableName );
		}

		/// <summary>
		/// 获取供应商信息
		/// </summary>
		/// <param name="iCustomerId">供应商编号</param>
		/// <param name="iCustomerName">供应商名称</param>
		/// <param name="iCustomerLinkman">联系人</param>
		/// <param name="iCustomerStatus">供应商类型</param>
		/// <param name="iCompanyId">公司编号 </param>
		/// <returns>返回获取的供应商信息 </returns>
		public DataSet GetCustomers( string iCustomerId, string iCustomerName, string iCustomerLinkman, string iCustomerStatus, string iCompanyId )
		{
			string xSql = "SELECT * FROM StockSellStorage_Customers WHERE CompanyId ='" + SqlText.Quote( iCompanyId ) + "'";
			// Each empty filter argument adds no condition; only the company filter and the '0001'
			// exclusion always apply.
			if( iCustomerId != "" )
				xSql = xSql + " AND CustomerId ='" + SqlText.Quote( iCustomerId ) + "'";
			// Name and linkman use like with % on both sides, so a search for Li matches any name
			// that contains Li.
			if( iCustomerName != "" )
				xSql = xSql + " AND CustomerName like '%" + SqlText.Quote( iCustomerName ) + "%'";
			if( iCustomerLinkman != "" )
				xSql = xSql + " AND CustomerLinkman like '%" + SqlText.Quote( iCustomerLinkman ) + "%'";
			// The value "-1" means any status. Otherwise the value goes in unquoted after
			// SqlText.Literal keeps only letters, digits and '-', so "1; x" becomes "1x".
			if( iCustomerStatus != "-1" )
				xSql = xSql + " AND CustomerStatus =" + SqlText.Literal( iCustomerStatus );
			xSql = xSql + " AND CustomerId <> '0001' ORDER BY CustomerId ";

			String xTableName = "StockSellStorage_Customers";
			return GetDataSet( xSql, xTableName );
		}

		/// <summary>
		/// 获取供应商简明信息
		/// </summary>
		/// <param name="iCompanyId">公司编号 </param>
		/// <returns> 返回获取的供应商简明信息</returns>
		public DataSet GetShortCustomers( string iCompanyId )
		{
			string xSql = "SELECT CustomerId, CompanyId, CustomerName FROM StockSellStorage_Customers WHERE CompanyId ='" + SqlText.Quote( iCompanyId ) + "'";
			// Only rows whose CustomerStatus is true are listed, with three columns; '0001' is not
			// excluded here.
			xSql = xSql + " AND CustomerStatus=true ORDER BY CustomerId ";
			String xTableName = "StockSellStorage_Customers";
			return GetDataSet( xSql, xTableName );
		}

		/// <summary>
		/// 更新供应商数据。 
		/// </summary>
		/// <param name="iDataSet">需要更新的供应商数据 </param>
		public string UpdateCustomers( DataSet iDataSet )
		{
			// The whole table is selected with no filter; UpdateDataSet gets it with the edited
			// DataSet and table name, and its string is returned unchanged.
			string xSelectSql = "SELECT * FROM StockSellStorage_Customers ";
			string xTableName = "StockSellStorage_Customers";
			return UpdateDataSet( iDataSet, xSelectSql, xTableName );
		}
	}
}
