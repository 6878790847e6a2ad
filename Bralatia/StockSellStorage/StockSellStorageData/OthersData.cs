/*
 * Clears a company's data in bulk. Each public method sends the CompanyId, as a VarChar of size 4,
 * to one stored procedure and returns RunProcedure's string. The targets are accounts, account
 * items and history, cost items, product quantity records, sells and sell items, stocks and stock
 * items, storehouse move items, tax items and products. The methods do not call one another and
 * enforce no order, so a caller that clears related sets decides the sequence and checks each
 * returned string itself. Debit and Credit are two stored doubles, separate from the clearing
 * methods.
 */
using System;
using System.Data.OleDb;

namespace Bralatia.StockSellStorage.StockSellStorageData
{
	/// <summary>
	/// 帐户数据。
	/// </summary>
	public class OthersData : Bralatia.StockSellStorage.StockSellStorageSuper .SuperData
	{
		/// <summary>
		/// Starts at 0 and changes only through the Debit setter.
		/// </summary>
		private Double debit = 0;
		/// <summary>
		/// Starts at 0 and changes only through the Credit setter.
		/// </summary>
		private Double credit = 0;
		
		/// <summary>
		/// 构造方法。
		/// </summary>
		public OthersData()
			: base()
		{
		}

		/// <summary>
		/// 构造方法。
		/// </summary>
		/// <param name="iConnectionString">连接字符串</param>
		public OthersData( string iConnectionString ) : base( iConnectionString )
		{
		}
		/// <summary>
		/// A plain get and set over debit with no validation, so negative values are accepted.
		/// </summary>
		public Double Debit
		{
			get
			{ 
				return debit; 
			}
			set
			{ 
				debit = value; 
			}
		}
		/// <summary>
		/// A plain get and set over credit, the same as Debit.
		/// </summary>
		public Double Credit
		{
			get
			{ 
				return credit; 
			}
			set
			{ 
				credit = value; 
			}
		}
		/// <summary>
		/// 清空销售系统所有帐户信息 
		/// </summary>
		/// <param name="iCompanyId">公司编号</param>
		/// <returns>返回帐户清空消息 </returns>
		public string AccountsClearAll( string iCompanyId )
		{
			// Starts empty, so the returned text is exactly what RunProcedure gives back.
			string xResult = "";
			OleDbParameter[] xParams =
				{
					new OleDbParameter( "CompanyId", OleDbType.VarChar, 4 )
				};
			xParams[ 0 ].Value = iCompanyId;
			// This is one procedure call per method, and nothing else in the class is touched.
			xResult = xResult + RunProcedure( "sp_Accounts_ClearAll", xParams );
			return xResult;
		}
		
		/// <summary>
		/// 清空销售系统所有帐户明细信息 
		/// </summary>
		/// <param name="iCompanyId">公司编号</param>
		/// <returns>返回帐户明细清空消息 </returns>
		public string AccountItemsDeleteAll( string iCompanyId )
		{
			string xResult = "";
			OleDbParameter[] xParams =
				{
					new OleDbParameter( "CompanyId", OleDbType.VarChar, 4 )
				};
			xParams[ 0 ].Value = iCompanyId;
			// Account items are cleared apart from accounts; this and AccountsClearAll are two
			// independent calls with no shared transaction in this class.
			xResult = xResult + RunProcedure( "sp_AccountItems_DeleteAll", xParams );
			return xResult;
		}
		
		/// <summary>
		/// 清空销售系统所有帐户历史信息 
		/// </summary>
		/// <param name="iCompanyId">公司编号</param>
		/// <returns>返回帐户历史明细清空消息 </returns>
		public string AccountsHistoryDeleteAll( string iCompanyId )
		{
			string xResult = "";
			OleDbParameter[] xParams =
				{
					new OleDbParameter( "CompanyId", OleDbType.VarChar, 4 )
				};
			xParams[ 0 ].Value = iCompanyId;
			// History is a third independent target, and clearing accounts does not reach it from
			// here.
			xResult = xResult + RunProcedure( "sp_Accounts_History_DeleteAll", xParams );
			return xResult;
		}
		
		/// <summary>
		/// 清空销售系统所有费用项目信息 
		/// </summary>
		/// <param name="iCompanyId">公司编号</param>
		/// <returns>返回费用项目清空消息 </returns>
		public string CostItemsDeleteAll( string iCompanyId )
		{
			string xResult = "";
			OleDbParameter[] xParams =
				{
					new OleDbParameter( "CompanyId", OleDbType.VarChar, 4 )
				};
			xParams[ 0 ].Value = iCompanyId;
			// The company id is not checked for empty before the call; whatever is passed goes to
			// the procedure.
			xResult = xResult + RunProcedure( "sp_CostItems_DeleteAll", xParams );
			return xResult;
		}
		
		/// <summary>
		/// 清空销售系统所有产品入库记录 
		/// </summary>
		/// <param name="iCompanyId">公司编号</param>
		/// <returns>返回产品入库记录清空消息 </returns>
		public string ProductQuantitysDeleteAll( string iCompanyId )
		{
			string xResult = "";
			OleDbParameter[] xParams =
				{
					new OleDbParameter( "CompanyId", OleDbType.VarChar, 4 )
				};
			xParams[ 0 ].Value = iCompanyId;
			// By name this is the counterpart of sp_ProductQuantitys_InsertAnProductQuantity,
			// which ProductQuantitysData calls.
			xResult = xResult + RunProcedure( "sp_ProductQuantitys_DeleteAll", xParams );
			return xResult;
		}
		
		/// <summary>
		/// 清空销售系统所有销售明细信息 
		/// </summary>
		/// <param name="iCompanyId">公司编号</param>
		/// <returns>返回销售明细清空消息 </returns>
		public string SellItemsDeleteAll( string iCompanyId )
		{
			string xResult = "";
			OleDbParameter[] xParams =
				{
					new OleDbParameter( "CompanyId", OleDbType.VarChar, 4 )
				};
			xParams[ 0 ].Value = iCompanyId;
			// Sell items and sells use separate procedures, and which runs first is up to the
			// caller.
			xResult = xResult + RunProcedure( "sp_SellItems_DeleteAll", xParams );
			return xResult;
		}
		
		/// <summary>
		/// 清空销售系统所有销售登记信息 
		/// </summary>
		/// <param name="iCompanyId">公司编号</param>
		/// <returns>返回销售登记清空消息 </returns>
		public string SellsDeleteAll( string iCompanyId )
		{
			string xResult = "";
			OleDbParameter[] xParams =
				{
					new OleDbParameter( "CompanyId", OleDbType.VarChar, 4 )
				};
			xParams[ 0 ].Value = iCompanyId;
			// The result of SellItemsDeleteAll is not consulted here; each clear stands alone.
			xResult = xResult + RunProcedure( "sp_Sells_DeleteAll", xParams );
			return xResult;
		}
		
		/// <summary>
		/// 清空销售系统所有库存进货明细信息 
		/// </summary>
		/// <param name="iCompanyId">公司编号</param>
		/// <returns>返回库存进货明细清空消息 </returns>
		public string StockItemsDeleteAll( string iCompanyId )
		{
			string xResult = "";
			OleDbParameter[] xParams =
				{
					new OleDbParameter( "CompanyId", OleDbType.VarChar, 4 )
				};
			xParams[ 0 ].Value = iCompanyId;
			// Stock items and stocks are likewise two separate calls with no order enforced.
			xResult = xResult + RunProcedure( "sp_StockItems_DeleteAll", xParams );
			return xResult;
		}
		
		/// <summary>
		/// 清空销售系统所有库存进货信息 
		/// </summary>
		/// <param name="iCompanyId">公司编号</param>
		/// <returns>返回库存进货清空消息 </returns>
		public string StocksDeleteAll( string iCompanyId )
		{
			string xResult = "";
			OleDbParameter[] xParams =
				{
					new OleDbParameter( "CompanyId", OleDbType.VarChar, 4 )
				};
			xParams[ 0 ].Value = iCompanyId;
			// Only this procedure's string is returned; earlier clears the caller ran are not
			// reflected in it.
			xResult = xResult + RunProcedure( "sp_Stocks_DeleteAll", xParams );
			return xResult;
		}
		
		/// <summary>
		/// 清空销售系统所有仓库调动明细信息 
		/// </summary>
		/// <param name="iCompanyId">公司编号</param>
		/// <returns>返回仓库调动明细清空消息 </returns>
		public string StoreHouseMoveItemsDeleteAll( string iCompanyId )
		{
			string xResult = "";
			OleDbParameter[] xParams =
				{
					new OleDbParameter( "CompanyId", OleDbType.VarChar, 4 )
				};
			xParams[ 0 ].Value = iCompanyId;
			// Storehouse move items are cleared by their own procedure, scoped to the company.
			xResult = xResult + RunProcedure( "sp_StoreHouseMoveItems_DeleteAll", xParams );
			return xResult;
		}
		
		/// <summary>
		/// 清空销售系统所有税项信息 
		/// </summary>
		/// <param name="iCompanyId">公司编号</param>
		/// <returns>返回税项清空消息 </returns>
		public string TaxItemsDeleteAll( string iCompanyId )
		{
			string xResult = "";
			OleDbParameter[] xParams =
				{
					new OleDbParameter( "CompanyId", OleDbType.VarChar, 4 )
				};
			xParams[ 0 ].Value = iCompanyId;
			// Tax items are cleared by their own procedure, scoped to the company.
			xResult = xResult + RunProcedure( "sp_TaxItems_DeleteAll", xParams );
			return xResult;
		}
		
		/// <summary>
		/// 清空销售系统所有产品信息 
		/// </summary>
		/// <param name="iCompanyId">公司编号</param>
		/// <returns>返回产品清空消息 </returns>
		public string ProductsClearAll( string iCompanyId )
		{
			string xResult = "";
			OleDbParameter[] xParams =
				{
					new OleDbParameter( "CompanyId", OleDbType.VarChar, 4 )
				};
			xParams[ 0 ].Value = iCompanyId;
			// Products use a ClearAll procedure, as accounts do, while most other targets use
			// DeleteAll.
			xResult = xResult + RunProcedure( "sp_Products_ClearAll", xParams );
			return xResult;
		}
	}
}
