/*
 * Gives access to StockSellStorage_ProductCategorys. The three reads (every category, one
 * company's categories, or one company's id and name pairs) each build SELECT text ordered by
 * ProductCategoryId and run it through GetDataSet under the table's name. UpdateProductCategorys
 * sends an edited DataSet to UpdateDataSet together with an unfiltered select of the table.
 */
using System;
using System.Data;
using System.Data.OleDb;

namespace Bralatia.StockSellStorage.StockSellStorageData
{
	/// <summary>
	/// 产品类别数据。
	/// </summary>
	public class ProductCategorysData : Bralatia.StockSellStorage.StockSellStorageSuper .SuperData 
	{		
		/// <summary>
		/// 构造方法。
		/// </summary>
		public ProductCategorysData()
			: base()
		{
		}

		/// <summary>
		/// 构造方法。
		/// </summary>
		/// <param name="iConnectionString">连接字符串</param>
		public ProductCategorysData( string iConnectionString ) : base( iConnectionString )
		{
		}

		/// <summary>
		/// 获取产品类别信息
		/// </summary>
		/// <returns>返回获取的产品类别信息 </returns>
		public DataSet GetProductCategorys()
		{
			// The condition is always true, so categories of all companies come back.
			string xSql = "SELECT * FROM StockSellStorage_ProductCategorys WHERE '1'='1' ";
			xSql = xSql + " ORDER BY ProductCategoryId ";
			String xTableName = "StockSellStorage_ProductCategorys";
			return GetDataSet( xSql, xTableName );
		}

		/// <summary>
		/// 获取产品类别信息
		/// </summary>
		/// <param name="iCompanyId">公司编号 </param>
		/// <returns>返回获取的产品类别信息 </returns>
		public DataSet GetProductCategorys( string iCompanyId )
		{
			// SqlText.Quote doubles any single quote in the company id, keeping it inside the
			// literal.
			string xSql = "SELECT * FROM StockSellStorage_ProductCategorys WHERE CompanyId ='" + SqlText.Quote( iCompanyId ) + "'";
			xSql = xSql + " ORDER BY ProductCategoryId ";
			String xTableName = "StockSellStorage_ProductCategorys";
			return GetDataSet( xSql, xTableName );
		}

		/// <summary>
		/// 获取产品类别简明信息
		/// </summary>
		/// <param name="iCompanyId">公司编号 </param>
		/// <returns>返回获取的产品类别简明信息 </returns>
		public DataSet GetShortProductCategorys( string iCompanyId )
		{
			// Returns the id, company and name columns only, for pick lists.
			string xSql = "SELECT ProductCategoryId, CompanyId, ProductCategoryName FROM StockSellStorage_ProductCategorys WHERE CompanyId ='" + SqlText.Quote( iCompanyId ) + "'";
			xSql = xSql + " ORDER BY ProductCategoryId ";
			String xTableName = "StockSellStorage_ProductCategorys";
			return GetDataSet( xSql, xTableName );
		}

		/// <summary>
		/// 更新产品类别数据。 
		/// </summary>
		/// <param name="iDataSet">需要更新的产品类别数据 </param>
		public string UpdateProductCategorys( DataSet iDataSet )
		{
			// The unfiltered select of the whole table goes with the DataSet, and UpdateDataSet's
			// result string is passed back.
			string xSelectSql = "SELECT * FROM StockSellStorage_ProductCategorys ";
			string xTableName = "StockSellStorage_ProductCategorys";
			return UpdateDataSet( iDataSet, xSelectSql, xTableName );
		}
	}
}
