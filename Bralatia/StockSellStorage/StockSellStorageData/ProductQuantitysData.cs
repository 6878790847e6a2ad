/*
 * Records and reports movements of products in and out of storehouses. InsertProductQuantity
 * writes one movement, with an input count and an output count, through a stored procedure. Two
 * reads query the joined products and storehouses view: one returns each movement, and the other
 * sums inputs and outputs per product. Both reads share the same optional filters: an empty
 * product or storehouse id skips its condition, and iIgnoreDate drops the date range.
 */
using System;
using System.Data;
using System.Data.OleDb;

namespace Bralatia.StockSellStorage.StockSellStorageData
{
	/// <summary>
	/// 产品入库数据。
	/// </summary>
	public class ProductQuantitysData : Bralatia.StockSellStorage.StockSellStorageSuper .SuperData 
	{
		/// <summary>
		/// 构造方法。
		/// </summary>
		public ProductQuantitysData()
			: base()
		{
		}

		/// <summary>
		/// 构造方法。
		/// </summary>
		/// <param name="iConnectionString">连接字符串</param>
		public ProductQuantitysData( string iConnectionString ) : base( iConnectionString )
		{
		}

		/// <summary>
		/// 插入一条产品入库记录。 
		/// </summary>
		/// <param name="iProductQuantityId">入库编号</param>
		/// <param name="iCompanyId">公司编号</param>
		/// <param name="iProductId">产品编号</param>
		/// <param name="iStoreHouseId">仓库编号</param>
		/// <param name="iProductQuantityInput">入库数目</param>
		/// <param name="iProductQuantityOutput">出库数目</param>
		/// <param name="iRemark">备注</param>
		/// <param name="iOperator">操作员</param>
		/// <param name="iOpetationTime">操作时间</param>
		public string InsertProductQuantity( string iProductQuantityId, string iCompanyId, 
			string iProductId, string iStoreHouseId,  int iProductQuantityInput, int iProductQuantityOutput,
			string iRemark, string iOperator, DateTime iOpetationTime )
		{
			// There are nine positional parameters; OleDb matches them to the procedure by order,
			// so adding or moving one means changing the procedure too.
			OleDbParameter[] xParams =
				{
					new OleDbParameter( "ProductQuantityId", OleDbType.VarChar, 20 ),
					new OleDbParameter( "CompanyId", OleDbType.VarChar, 4 ),
					new OleDbParameter( "ProductId", OleDbType.VarChar, 16 ),
					new OleDbParameter( "StoreHouseId", OleDbType.VarChar, 16 ),
					new OleDbParameter( "ProductQuantityInput", OleDbType.Integer ),
					new OleDbParameter( "ProductQuantityOutput", OleDbType.Integer ),
					new OleDbParameter( "Remark", OleDbType.VarChar, 250 ),
					new OleDbParameter( "Operator", OleDbType.VarChar, 16 ),
					new OleDbParameter( "OpetationTime", OleDbType.Date )
				};

			// Sets Input explicitly on every parameter, which is also OleDbParameter's default
			// direction.
			foreach ( OleDbParameter xParam in xParams )
			{
				xParam.Direction = ParameterDirection.Input;
			}

			xParams[ 0 ].Value = iProductQuantityId;
			xParams[ 1 ].Value = iCompanyId;
			xParams[ 2 ].Value = iProductId;
			xParams[ 3 ].Value = iStoreHouseId;
			// Quantities go in as integers, and one movement can carry both an input and an output
			// count.
			xParams[ 4 ].Value = iProductQuantityInput;
			xParams[ 5 ].Value = iProductQuantityOutput;
			xParams[ 6 ].Value = iRemark;
			xParams[ 7 ].Value = iOperator;
			xParams[ 8 ].Value = iOpetationTime; 
			// The string from RunProcedure is returned unchanged.
			return RunProcedure( "sp_ProductQuantitys_InsertAnProductQuantity", xParams );
		}
		
		/// <summary>
		/// 根据条件获取产品入库信息
		/// </summary>
		/// <param name="iProductId">产品编号</param>
		/// <param name="iStoreHouseId">仓库编号</param>
		/// <param name="iStartDate1">起始日期1</param>
		/// <param name="iStartDate2">起始日期2</param>
		/// <param name="iIgnoreDate">忽略日期的标志，true忽略，false不忽略</param>
		/// <param name="iCompanyId">公司编号 </param>
		public DataSet GetProductQuantitys( string iProductId, string iStoreHouseId, DateTime iStartDate1, DateTime iStartDate2, Boolean iIgnoreDate, string iCompanyId )
		{
			// The view supplies product and storehouse columns, so rows can be filtered by either
			// id.
			string xSql = "SELECT * FROM view_ProductQuantitys_Products_StoreHouses WHERE CompanyId ='" + SqlText.Quote( iCompanyId ) + "'";
			if( iProductId != "" )
				xSql = xSql + " AND ProductId ='" + SqlText.Quote( iProductId ) + "'";
			if( iStoreHouseId != "" )
				xSql = xSql + " AND StoreHouseId ='" + SqlText.Quote( iStoreHouseId ) + "'";
			// BETWEEN includes both ends; the JetDate text of each bound is placed between #
			// signs, the date literal delimiter of Access SQL.
			if( !iIgnoreDate )
			{
				xSql = xSql + " AND (OperationTime Between #" + JetDate(iStartDate1);
				xSql = xSql + "# And #" + JetDate(iStartDate2) + "#)";
			}
			
			// Movements come back in time order.
			xSql = xSql + " ORDER BY OperationTime";
			String xTableName = "view_ProductQuantitys_Products_StoreHouses";
			return GetDataSet( xSql, xTableName );
		}

		/// <summary>
		/// 根据条件获取产品出入库合计信息
		/// </summary>
		/// <param name="iProductId">产品编号</param>
		/// <param name="iStoreHouseId">仓库编号</param>
		/// <param name="iStartDate1">起始日期1</param>
		/// <param name="iStartDate2">起始日期2</param>
		/// <param name="iIgnoreDate">忽略日期的标志，true忽略，false不忽略</param>
		/// <param name="iCompanyId">公司编号 </param>
		public DataSet GetProductQuantitysByTotal( string iProductId, string iStoreHouseId, DateTime iStartDate1, DateTime iStartDate2, Boolean iIgnoreDate, string iCompanyId )
		{
			// Sums per product: if product P has one movement in house A of 10 in and 3 out and
			// one in house B of 5 in and 0 out, with no storehouse filter, its row reads 15 and 3.
			string xSql = "SELECT ProductId, ProductName, SUM(ProductQuantityInput) AS ProductQuantityInput, SUM(ProductQuantityOutput) AS ProductQuantityOutput FROM view_ProductQuantitys_Products_StoreHouses WHERE CompanyId ='" + SqlText.Quote( iCompanyId ) + "'";
			if( iProductId != "" )
				xSql = xSql + " AND ProductId ='" + SqlText.Quote( iProductId ) + "'";
			if( iStoreHouseId != "" )
				xSql = xSql + " AND StoreHouseId ='" + SqlText.Quote( iStoreHouseId ) + "'";
			// The same optional date range as GetProductQuantitys limits which movements enter the
			// sums.
			if( !iIgnoreDate )
			{
				xSql = xSql + " AND (OperationTime Between #" + JetDate(iStartDate1);
				xSql = xSql + "# And #" + JetDate(iStartDate2) + "#)";
			}
			// ProductName must be in GROUP BY to be selected next to the sums.
			xSql = xSql + " GROUP BY ProductId, ProductName";
			xSql = xSql + " ORDER BY ProductId";
			// The result table keeps the view's name even though it holds totals rather than
			// movements.
			String xTableName = "view_ProductQuantitys_Products_StoreHouses";
			return GetDataSet( xSql, xTableName );
		}
	}
}
