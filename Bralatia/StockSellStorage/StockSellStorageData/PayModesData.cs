/*
 * Reads and saves StockSellStorage_PayModes rows. It offers a full list, a per-company list
 * without ids '0001' and '0002', a per-company id and name list that keeps them, and a DataSet
 * update through UpdateDataSet with an unfiltered select of the table. All reads go through
 * GetDataSet under the same table name.
 */
using System;
using System.Data;
using System.Data.OleDb;

namespace Bralatia.StockSellStorage.StockSellStorageData
{
	/// <summary>
	/// 付款方式数据。
	/// </summary>
	public class PayModesData : Bralatia.StockSellStorage.StockSellStorageSuper .SuperData 
	{		
		/// <summary>
		/// 构造方法。
		/// </summary>
		public PayModesData()
			: base()
		{
		}

		/// <summary>
		/// 构造方法。
		/// </summary>
		/// <param name="iConnectionString">连接字符串</param>
		public PayModesData( string iConnectionString ) : base( iConnectionString )
		{
		}

		/// <summary>
		/// 获取付款方式信息
		/// </summary>
		/// <returns>返回获取的付款方式信息 </returns>
		public DataSet GetPayModes()
		{
			// The condition is always true, so every payment mode of every company comes back,
			// ordered by id.
			string xSql = "SELECT * FROM StockSellStorage_PayModes WHERE '1'='1' ";
			xSql = xSql + " ORDER BY PayModeId ";
			String xTableName = "StockSellStorage_PayModes";
			return GetDataSet( xSql, xTableName );
		}

		/// <summary>
		/// 获取付款方式信息
		/// </summary>
		/// <param name="iCompanyId">公司编号 </param>
		/// <returns>返回获取的付款方式信息 </returns>
		public DataSet GetPayModes( string iCompanyId )
		{
			string xSql = "SELECT * FROM StockSellStorage_PayModes WHERE CompanyId ='" + SqlText.Quote( iCompanyId ) + "'";
			// Ids '0001' and '0002' are left out here but appear in GetShortPayModes and in the
			// parameterless overload.
			xSql = xSql + " AND PayModeId <> '0001' AND PayModeId <> '0002' ORDER BY PayModeId ";
			String xTableName = "StockSellStorage_PayModes";
			return GetDataSet( xSql, xTableName );
		}

		/// <summary>
		/// 获取支付方式简明信息
		/// </summary>
		/// <param name="iCompanyId">公司编号 </param>
		/// <returns>返回获取的支付方式简明信息</returns>
		public DataSet GetShortPayModes( string iCompanyId )
		{
			// Reads id, company and name only, with no ids excluded, so the short list can be
			// longer than GetPayModes(iCompanyId).
			string xSql = "SELECT PayModeId, CompanyId, PayModeName FROM StockSellStorage_PayModes WHERE CompanyId ='" + SqlText.Quote( iCompanyId ) + "'";
			xSql = xSql + " ORDER BY PayModeId ";
			String xTableName = "StockSellStorage_PayModes";
			return GetDataSet( xSql, xTableName );
		}

		/// <summary>
		/// 更新付款方式数据。 
		/// </summary>
		/// <param name="iDataSet">需要更新的付款方式数据 </param>
		public string UpdatePayModes( DataSet iDataSet )
		{
			// The unfiltered select goes to UpdateDataSet, and its string is returned.
			string xSelectSql = "SELECT * FROM StockSellStorage_PayModes ";
			string xTableName = "StockSellStorage_PayModes";
			return UpdateDataSet( iDataSet, xSelectSql, xTableName );
		}
	}
}
