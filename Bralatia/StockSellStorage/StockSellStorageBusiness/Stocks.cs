/*
 * Exposes purchase (stock) queries and updates, each call creating a new StocksData on the
 * configured connection string and forwarding its arguments. GetNewStock adds ProductName and
 * ProductPrice to the new-item table. Three readers add a ProductPrice to
 * view_StockItems_Products, computed as line sum over line quantity. GetStocksByChoose picks one
 * of three StocksData queries from a text key. No fields exist, so methods can be called in any
 * order.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data;
using Bralatia.StockSellStorage.StockSellStorageConfiguration;
using Bralatia.StockSellStorage.StockSellStorageData;
using Bralatia.StockSellStorage.StockSellStorageSuper;

/// <summary>
/// ─＊瓜蹦@{Ω钵为碱
/// Stocks ┯Super.StockSellStorage.StockSellStorageSuper.SuperBusiness呆斥
/// </summary>
namespace Bralatia.StockSellStorage.StockSellStorageBusiness
{
	/// Stocks 的摘要说明。
	public class Stocks:SuperBusiness
	{
		/// <summary>
		/// No state is kept; every method opens its own data object.
		/// </summary>
		public Stocks()
		{
		}

		/// <summary>
		/// 产生一个新的历史进货记录
		/// </summary>
		/// <param name="iCompanyId">_锣戤s腹｜.</param>
		/// <returns>一个新的StockSellStorage_Stocks table包含一行新的_Stocks records.</returns>
		public DataSet GetNewStock(string iCompanyId)
		{
			// The DataSet from GetNewStock must hold a StockSellStorage_StockItems table without
			// these two columns, or the Columns.Add calls fail.
			StocksData mStocksData = new StocksData(ModuleConfig.GetSettings().ConnectionString);
			DataSet mDDS = mStocksData.GetNewStock(iCompanyId);
			if(mDDS != null)
			{
				// Only two unbound columns are added here, against eight in the sales counterpart;
				// existing rows get DBNull in both.
				mDDS.Tables["StockSellStorage_StockItems"].Columns.Add("ProductName",System.Type.GetType("System.String"));
				mDDS.Tables["StockSellStorage_StockItems"].Columns.Add("ProductPrice",System.Type.GetType("System.Double"));
			}

			// Null from the data layer passes through unchanged.
			return mDDS;
		}

		/// <summary>
		/// -[LD@lt佰fw扞C瓜r
		/// </summary>
		/// <param name="iIsPayment">__]Oaワ</param>
		/// <param name="iStartDate1">__l_汗</param>
		/// <param name="iStartDate2">挎链_汗</param>
		/// <param name="iIgnoreDate">__O_{猵_浓</param>
		/// <param name="iCompanyId">q腹｜</param>
		/// <returns>包涵lt佰f涵莽矗ΩC瓜r</returns>
		public DataSet GetStocksByProviderTop10(string iIsPayment,DateTime iStartDate1,DateTime iStartDate2,bool iIgnoreDate,string iCompanyId)
		{
			// Pass-through to StocksData with arguments in the same order.
			StocksData mStocksData = new StocksData(ModuleConfig.GetSettings().ConnectionString);
			return mStocksData.GetStocksByProviderTop10(iIsPayment,iStartDate1,iStartDate2,iIgnoreDate,iCompanyId);
		}

		/// <summary>
		/// -[LD@lt佰f涵莽矗Κ琵贝q寥烩
		/// </summary>
		/// <param name="iIsPayment">__]Oaワ</param>
		/// <param name="iIsStoreHouse">__]Oal皑w</param>
		/// <param name="iStartDate1">__l_汗</param>
		/// <param name="iStartDate2">挎链_汗</param>
		/// <param name="iIgnoreDate">__O_{猵_浓</param>
		/// <param name="iCompanyId">q腹｜</param>
		/// <returns>包涵lt佰f涵莽矗Κ琵贝q寥烩表</returns>
		public DataSet GetStocksByProductTop10(string iIsPayment,string iIsStoreHouse,DateTime iStartDate1,DateTime iStartDate2,bool iIgnoreDate,string iCompanyId)
		{
			// Same pass-through with the extra iIsStoreHouse flag.
			StocksData mStocksData = new StocksData(ModuleConfig.GetSettings().ConnectionString);
			return mStocksData.GetStocksByProductTop10(iIsPayment,iIsStoreHouse,iStartDate1,iStartDate2,iIgnoreDate,iCompanyId);
		}

		/// <summary>
		/// 亥d高q烩虫姘唉
		/// </summary>
		/// <param name="iStockId">虫姘唉</param>
		/// <param name="iProviderId">Τ琵暗Bッ</param>
		/// <param name="iPayModeId">_]Oぢv搭E</param>
		/// <param name="iStoreHouseId">_]Oal皑wId</param>
		/// <param name="iIsPayment">__]Oaワ</param>
		/// <param name="iIsStoreHouse">__]Oal皑w</param>
		/// <param name="iStartDate1">__l_汗</param>
		/// <param name="iStartDate2">挎链_汗</param>
		/// <param name="iIgnoreDate">__O_{猵_浓</param>
		/// <param name="iCompanyId">q腹｜</param>
		/// <returns>包涵q烩虫純皮Α莱G丁AoオじΘ墨Μゅ</returns>
		public DataSet GetStocks(string iStockId,string iProviderId,string iPayModeId,string iStoreHouseId,string iIsPayment,string iIsStoreHouse,DateTime iStartDate1,DateTime iStartDate2,bool iIgnoreDate,string iCompanyId)
		{
			// Ten-filter overload returned as is, with no derived price column.
			StocksData mStocksData = new StocksData(ModuleConfig.GetSettings().ConnectionString);
			return mStocksData.GetStocks(iStockId,iProviderId,iPayModeId,iStoreHouseId,iIsPayment,iIsStoreHouse,iStartDate1,iStartDate2,iIgnoreDate,iCompanyId);
		}

		/// <summary>
		/// 活居爆蛹椹SIΤ
		/// </summary>
		public DataSet GetStocksAndStockItems(string iStockId,string iProviderId,string iPayModeId,string iStoreHouseId,string iIsPayment,string iIsStoreHouse,DateTime iStartDate1,DateTime iStartDate2,bool iIgnoreDate,string iCompanyId)
		{
			// Uses the same ten filters as GetStocks, but the item table view_StockItems_Products
			// gets a derived ProductPrice.
			StocksData mStocksData = new StocksData(ModuleConfig.GetSettings().ConnectionString);
			DataSet mDDS = mStocksData.GetStocksAndStockItems(iStockId,iProviderId,iPayModeId,iStoreHouseId,iIsPayment,iIsStoreHouse,iStartDate1,iStartDate2,iIgnoreDate,iCompanyId);
			if(mDDS != null)
			{
				mDDS.Tables["view_StockItems_Products"].Columns.Add("ProductPrice",System.Type.GetType("System.Double"));
				for(int i=0;i<mDDS.Tables["view_StockItems_Products"].Rows.Count;i++)
				{
					DataRow nRow = mDDS.Tables["view_StockItems_Products"].Rows[i];
					// A row with an empty or zero quantity or sum gets price 0; otherwise sum /
					// quantity, e.g. 250 over 10 gives 25.
					if(nRow["StockItemQuantity"].ToString()!="" && nRow["StockItemQuantity"].ToString()!="0" && nRow["StockItemSum"].ToString()!="" && nRow["StockItemSum"].ToString()!="0")
						nRow["ProductPrice"] = Convert.ToDouble(nRow["StockItemSum"])/Convert.ToInt32(nRow["StockItemQuantity"]);
					else
						nRow["ProductPrice"] = 0;
				}
			}
			return mDDS;
		}

		public DataSet GetStocksByChoose(string iStockId,string iProviderId,string iPayModeId,string iStoreHouseId,string iIsPayment,string iIsStoreHouse,DateTime iStartDate1,DateTime iStartDate2,bool iIgnoreDate,string iCompanyId,string iChooseType)
		{
			// Exact string match: "按商品" calls GetStocksByProduct, "按供货商" calls
			// GetStocksByProvider, and any other value, null included, falls to GetStocksByStock.
			StocksData mStocksData = new StocksData(ModuleConfig.GetSettings().ConnectionString);
			if(iChooseType=="按商品")
				return mStocksData.GetStocksByProduct(iStockId,iProviderId,iPayModeId,iStoreHouseId,iIsPayment,iIsStoreHouse,iStartDate1,iStartDate2,iIgnoreDate,iCompanyId);
			else if(iChooseType=="按供货商")
				return mStocksData.GetStocksByProvider(iStockId,iProviderId,iPayModeId,iStoreHouseId,iIsPayment,iIsStoreHouse,iStartDate1,iStartDate2,iIgnoreDate,iCompanyId);
			else
				return mStocksData.GetStocksByStock(iStockId,iProviderId,iPayModeId,iStoreHouseId,iIsPayment,iIsStoreHouse,iStartDate1,iStartDate2,iIgnoreDate,iCompanyId);
		}

		public DataSet GetStocks(string iStockId,string iProviderId,DateTime iStartDate1,DateTime iStartDate2,bool iIgnoreDate,string iIsPayment,string iCompanyId)
		{
			// Seven-argument overload; here iIsPayment comes after iIgnoreDate, unlike the
			// ten-argument form, so positional callers must follow this order.
			StocksData mStocksData = new StocksData(ModuleConfig.GetSettings().ConnectionString);
			DataSet mDDS = mStocksData.GetStocks(iStockId,iProviderId,iStartDate1,iStartDate2,iIgnoreDate,iIsPayment,iCompanyId);
			if(mDDS != null)
			{
				mDDS.Tables["view_StockItems_Products"].Columns.Add("ProductPrice",System.Type.GetType("System.Double"));
				for(int i=0;i<mDDS.Tables["view_StockItems_Products"].Rows.Count;i++)
				{
					DataRow nRow = mDDS.Tables["view_StockItems_Products"].Rows[i];
					// Same guarded division as above; DBNull prints as an empty string, so it is
					// treated like 0.
					if(nRow["StockItemQuantity"].ToString()!="" && nRow["StockItemQuantity"].ToString()!="0" && nRow["StockItemSum"].ToString()!="" && nRow["StockItemSum"].ToString()!="0")
						nRow["ProductPrice"] = Convert.ToDouble(nRow["StockItemSum"])/Convert.ToInt32(nRow["StockItemQuantity"]);
					else
						nRow["ProductPrice"] = 0;
				}
			}
			// Returned whether or not any rows were processed; null stays null.
			return mDDS;
		}

		public DataSet GetStocksByStoreHouse(string iStockId,string iProviderId,DateTime iStartDate1,DateTime iStartDate2,bool iIgnoreDate,string iIsStoreHouse,string iCompanyId)
		{
			StocksData mStocksData = new StocksData(ModuleConfig.GetSettings().ConnectionString);
			// Filters on the store-house flag; unlike the sales version it derives only
			// ProductPrice, with no product join or current-cost column.
			DataSet mDDS = mStocksData.GetStocksByStoreHouse(iStockId,iProviderId,iStartDate1,iStartDate2,iIgnoreDate,iIsStoreHouse,iCompanyId);
			if(mDDS != null)
			{
				mDDS.Tables["view_StockItems_Products"].Columns.Add("ProductPrice",System.Type.GetType("System.Double"));
				for(int i=0;i<mDDS.Tables["view_StockItems_Products"].Rows.Count;i++)
				{
					DataRow nRow = mDDS.Tables["view_StockItems_Products"].Rows[i];
					if(nRow["StockItemQuantity"].ToString()!="" && nRow["StockItemQuantity"].ToString()!="0" && nRow["StockItemSum"].ToString()!="" && nRow["StockItemSum"].ToString()!="0")
						nRow["ProductPrice"] = Convert.ToDouble(nRow["StockItemSum"])/Convert.ToInt32(nRow["StockItemQuantity"]);
					else
						nRow["ProductPrice"] = 0;
				}
			}
			return mDDS;
		}

		
		/// <summary>
		/// 钵虫filter
		/// </summary>
		/// <param name="iDataSet">虫姘粗gDataSet</param>
		public string UpdateStocks(DataSet iDataSet)
		{
			// The DataSet is forwarded unchanged; the returned string comes from
			// StocksData.UpdateStocks.
			StocksData mStocksData = new StocksData(ModuleConfig.GetSettings().ConnectionString);
			return mStocksData.UpdateStocks(iDataSet);
		}

		/// <summary>
		/// ㄏン唉Υ钵moacワ
		/// </summary>
		/// <param name="iStockId">虫姘唉</param>
		/// <param name="iCompanyId">q腹｜</param>
		/// <param name="iStockPaymentTime">crオi叭趣蜗丕</param>
		/// <param name="iPayModeId">Moowド</param>
		/// <returns>钵</returns>
		public string UpdateIsPayment(string iStockId,string iCompanyId,DateTime iStockPaymentTime,string iPayModeId)
		{
			// Forwards stock id, company, payment time and pay mode.
			StocksData mStocksData = new StocksData(ModuleConfig.GetSettings().ConnectionString);
			return mStocksData.UpdateIsPayment(iStockId,iCompanyId,iStockPaymentTime,iPayModeId);
		}

		/// <summary>
		/// ㄏン唉Υ钵moal皑w
		/// </summary>
		/// <param name="iStockId">虫姘唉</param>
		/// <param name="iCompanyId">q腹｜</param>
		/// <param name="iStockStoreHouseTime">蛰Jal皑wi叭趣蜗丕</param>
		/// <param name="iStoreHouseId">Moowだ</param>
		/// <returns>钵</returns>
		public string UpdateIsStoreHouse(string iStockId,string iCompanyId,DateTime iStockStoreHouseTime,string iStoreHouseId)
		{
			// Forwards stock id, company, store-house time and store-house id.
			StocksData mStocksData = new StocksData(ModuleConfig.GetSettings().ConnectionString);
			return mStocksData.UpdateIsStoreHouse(iStockId,iCompanyId,iStockStoreHouseTime,iStoreHouseId);
		}
	}
}
