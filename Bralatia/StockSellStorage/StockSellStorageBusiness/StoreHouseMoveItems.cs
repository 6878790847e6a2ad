/*
 * Exposes store-house move item operations by forwarding each call to a new
 * StoreHouseMoveItemsData built on the configured connection string. None of the methods alter the
 * returned data. The only logic here is GetStoreHouseMoveItemsByTotalChoose, which picks one of
 * three total queries from a text key. The class keeps no state, so calls are independent.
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
/// ─＊瓜al皑w更把欷机碱
/// StoreHouseMoveItems ┯StockSellStorage.StockSellStorageSuper.SuperBusiness呆斥
/// </summary>
namespace Bralatia.StockSellStorage.StockSellStorageBusiness
{
	/// <summary>
	/// StoreHouseMoveItems 的摘要说明。
	/// </summary>
	public class StoreHouseMoveItems:SuperBusiness
	{
		/// <summary>
		/// Empty constructor; there is no state to initialize.
		/// </summary>
		public StoreHouseMoveItems()
		{
		}

		/// <summary>
		/// 产生一个新的StoreHouseMoveItem record
		/// </summary>
		/// <param name="iCompanyId">q腹｜</param>
		/// <returns>一个 new StockSellStorage_StoreHouseMoveItems table , 有一笔新的StoreHouseMoveItem records. </returns>
		public DataSet GetNewStoreHouseMoveItem(string iCompanyId)
		{
			// Returns the data layer's DataSet for a new item, null or not, without adding
			// columns.
			StoreHouseMoveItemsData mStoreHouseMoveItemsData = new StoreHouseMoveItemsData(ModuleConfig.GetSettings().ConnectionString);
			return mStoreHouseMoveItemsData.GetNewStoreHouseMoveItem(iCompanyId);
		}

		/// <summary>
		/// 基于@Χ干矗s腹俊AO纽@弧S腹伛C
		/// </summary>
		/// <returns>一达钵</returns>
		public string InsertStoreHouseMoveItem(string iStoreHouseMoveItemId,string iCompanyId,string iProductId,
			string iStoreHouseId,string iStoreHouseMoveId,int iStoreHouseMoveItemQuantityInput,
			int iStoreHouseMoveItemQuantityOutput,string iRemark,string iOperator,DateTime iOpetationTime)
		{
			// Ten values go straight through: ids for the item, company, product, store house and
			// move, separate input and output quantities, a remark, the operator and the operation
			// time. The returned string is the data layer's result.
			StoreHouseMoveItemsData mStoreHouseMoveItemsData = new StoreHouseMoveItemsData(ModuleConfig.GetSettings().ConnectionString);
			return mStoreHouseMoveItemsData.InsertStoreHouseMoveItem(iStoreHouseMoveItemId,iCompanyId,iProductId,
				iStoreHouseId,iStoreHouseMoveId,iStoreHouseMoveItemQuantityInput,iStoreHouseMoveItemQuantityOutput,
				iRemark,iOperator,iOpetationTime);
		}

		/// <summary>
		/// -[LD@碉包涵浆w钵虫弧输直C
		/// </summary>
		/// <param name="iStoreHouseMoveId">虫姘</param>
		/// <param name="iStartDate1">_鲸泂IY</param>
		/// <param name="iStartDate2">挎隤鲸泂IY</param>
		/// <param name="iIgnoreDate">_O_碚Τ嘿闰f</param>
		/// <param name="iCompanyId">q腹｜</param>
		/// <returns>碉包涵浆w钵虫弧输直C</returns>
		public DataSet GetStoreHouseMoveItemsByCheck(string iStoreHouseMoveId,DateTime iStartDate1,DateTime iStartDate2,bool iIgnoreDate,string iCompanyId)
		{
			// Pass-through; any date filtering governed by iIgnoreDate happens in the data layer.
			StoreHouseMoveItemsData mStoreHouseMoveItemsData = new StoreHouseMoveItemsData(ModuleConfig.GetSettings().ConnectionString);
			return mStoreHouseMoveItemsData.GetStoreHouseMoveItemsByCheck(iStoreHouseMoveId,iStartDate1,iStartDate2,iIgnoreDate,iCompanyId);
		}

		/// <summary>
		/// -[LD@浆w钵虫涵莽矗蔼Λ寥烩
		/// </summary>
		/// <param name="iProductId">序涵莽矗s腹</param>
		/// <param name="iStoreHouseId">animw]</param>
		/// <param name="iStartDate1">__l泂I</param>
		/// <param name="iStartDate2">挎链_泂I</param>
		/// <param name="iIgnoreDate">__O_{猵_泂I</param>
		/// <param name="iCompanyId">q腹｜</param>
		/// <returns>包涵碉包涵浆w钵虫涵莽矗蔼Λ寥烩Α傀GΜ</returns>
		public DataSet GetStoreHouseMoveItemsByDetail(string iProductId,string iStoreHouseId,DateTime iStartDate1,DateTime iStartDate2,bool iIgnoreDate,string iCompanyId)
		{
			// Pass-through filtered by product and store house as well as the date range.
			StoreHouseMoveItemsData mStoreHouseMoveItemsData = new StoreHouseMoveItemsData(ModuleConfig.GetSettings().ConnectionString);
			return mStoreHouseMoveItemsData.GetStoreHouseMoveItemsByDetail(iProductId,iStoreHouseId,iStartDate1,iStartDate2,iIgnoreDate,iCompanyId);
		}

		/// <summary>
		/// -[LD@碉包涵浆w钵虫
		/// </summary>
		/// <param name="iStoreHouseMoveId">碉包虫姘</param>
		/// <param name="iStartDate1">__l碉包更_</param>
		/// <param name="iStartDate2">挎链碉包更_</param>
		/// <param name="iIgnoreDate">__O_{猵碉包更_</param>
		/// <param name="iCompanyId">q腹｜</param>
		/// <param name="iChooseType">_娴机场_璙</param>
		/// <returns>碉包涵浆w钵虫</returns>
		public DataSet GetStoreHouseMoveItemsByTotalChoose(string iStoreHouseMoveId,DateTime iStartDate1,DateTime iStartDate2,bool iIgnoreDate,string iCompanyId,string iChooseType)
		{
			// Exact string match on iChooseType: "按调库单号" calls GetStoreHouseMoveItemsByTotalCheck,
			// and "按商品" calls GetStoreHouseMoveItemsByTotalProduct. Every other value, null
			// included, falls to GetStoreHouseMoveItemsByTotalStoreHouse. This default differs
			// from the Sells and Stocks choosers, which fall back to GetSellsBySell and
			// GetStocksByStock.
			StoreHouseMoveItemsData mStoreHouseMoveItemsData = new StoreHouseMoveItemsData(ModuleConfig.GetSettings().ConnectionString);
			if(iChooseType=="按调库单号")
				return mStoreHouseMoveItemsData.GetStoreHouseMoveItemsByTotalCheck(iStoreHouseMoveId,iStartDate1,iStartDate2,iIgnoreDate,iCompanyId);
			else if(iChooseType=="按商品")
				return mStoreHouseMoveItemsData.GetStoreHouseMoveItemsByTotalProduct(iStoreHouseMoveId,iStartDate1,iStartDate2,iIgnoreDate,iCompanyId);
			else
				return mStoreHouseMoveItemsData.GetStoreHouseMoveItemsByTotalStoreHouse(iStoreHouseMoveId,iStartDate1,iStartDate2,iIgnoreDate,iCompanyId);
		}
	}
}
