/*
 * Gives access to StockSellStorage_Positions. The reads return all positions, one company's
 * positions, or one company's id and name pairs, each ordered by PositionId and fetched through
 * GetDataSet under the table's name. UpdatePositions saves an edited DataSet through
 * UpdateDataSet, using an unfiltered select of the same table.
 */
using System;
using System.Data;
using System.Data.OleDb;

namespace Bralatia.StockSellStorage.StockSellStorageData
{
	/// <summary>
	/// 职位管理数据。
	/// </summary>
	public class PositionsData : Bralatia.StockSellStorage.StockSellStorageSuper .SuperData
	{		
		/// <summary>
		/// 构造方法。
		/// </summary>
		public PositionsData()
			: base()
		{
		}

		/// <summary>
		/// 构造方法。
		/// </summary>
		/// <param name="iConnectionString">连接字符串</param>
		public PositionsData( string iConnectionString ) : base( iConnectionString )
		{
		}

		/// <summary>
		/// 获取职位信息
		/// </summary>
		/// <returns>返回获取的职位信息 </returns>
		public DataSet GetPositions()
		{
			// The condition is always true, so positions of every company are returned.
			string xSql = "SELECT * FROM StockSellStorage_Positions WHERE '1'='1' ";
			xSql = xSql + " ORDER BY PositionId ";
			String xTableName = "StockSellStorage_Positions";
			return GetDataSet( xSql, xTableName );
		}

		/// <summary>
		/// 获取职位信息
		/// </summary>
		/// <param name="iCompanyId">公司编号 </param>
		/// <returns>返回获取的职位信息 </returns>
		public DataSet GetPositions( string iCompanyId )
		{
			// The company id is escaped with SqlText.Quote before it is placed between quotes.
			string xSql = "SELECT * FROM StockSellStorage_Positions WHERE CompanyId ='" + SqlText.Quote( iCompanyId ) + "'";
			xSql = xSql + " ORDER BY PositionId ";
			String xTableName = "StockSellStorage_Positions";
			return GetDataSet( xSql, xTableName );
		}

		/// <summary>
		/// 获取职位简明信息
		/// </summary>
		/// <param name="iCompanyId">公司编号 </param>
		/// <returns>返回获取的职位简明信息 </returns>
		public DataSet GetShortPositions(  string iCompanyId )
		{
			// Only three columns are read, for filling selection lists.
			string xSql = "SELECT PositionId, CompanyId, PositionName FROM StockSellStorage_Positions WHERE CompanyId ='" + SqlText.Quote( iCompanyId ) + "'";
			xSql = xSql + " ORDER BY PositionId ";
			String xTableName = "StockSellStorage_Positions";
			return GetDataSet( xSql, xTableName );
		}

		/// <summary>
		/// 更新职位数据。 
		/// </summary>
		/// <param name="iDataSet">需要更新的职位数据 </param>
		public string UpdatePositions( DataSet iDataSet )
		{
			// The unfiltered select is passed with the DataSet, and UpdateDataSet's string is
			// returned unchanged.
			string xSelectSql = "SELECT * FROM StockSellStorage_Positions ";
			string xTableName = "StockSellStorage_Positions";
			return UpdateDataSet( iDataSet, xSelectSql, xTableName );
		}
	}
}
