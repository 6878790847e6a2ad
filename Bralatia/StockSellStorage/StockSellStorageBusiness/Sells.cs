/*
 * Exposes sales queries and updates by creating a fresh SellsData on the configured connection
 * string for each call and passing the arguments straight through. Several readers post-process
 * the returned DataSet. They add unbound columns to an item table and fill a per-unit ProductPrice
 * as line sum divided by line quantity. The store-house reader also joins each line against the
 * company's product list to fill ProductCostCurrent. A null DataSet from the data layer is
 * returned unchanged, and with no fields the methods share nothing and can be called in any order.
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
/// │鄣瑰Θㄢ翠浙疆机碱
/// Sells ┯Super.StockSellStorage.StockSellStorageSuper.SuperBusiness呆斥
/// </summary>

namespace Bralatia.StockSellStorage.StockSellStorageBusiness
{
	/// <summary>
	/// Sells 的摘要说明。
	/// </summary>
	public class Sells:SuperBusiness
	{
		/// <summary>
		/// The constructor does nothing; no instance state exists, so one instance can serve any
		/// sequence of calls.
		/// </summary>
		public Sells()
		{
		}

		/// <summary>
		/// 产生一个新的历史销售记录
		/// </summary>
		/// <param name="iCompanyId">_锣戤s逛N腹｜</param>
		/// <returns>一个新的StockSellStorage_Sells table包含一行新的_Sells records</returns>
		public DataSet GetNewSell(string iCompanyId)
		{
			// ModuleConfig.GetSettings() is called on every invocation, so each call uses whatever
			// connection string it returns at that moment.
			SellsData mSellsData = new SellsData(ModuleConfig.GetSettings().ConnectionString);
			DataSet mDDS = mSellsData.GetNewSell(iCompanyId);
			if(mDDS != null)
			{
				// The DataSet must contain a table named StockSellStorage_SellItems, since the
				// name indexer yields null for a missing table and the Columns access then throws
				// NullReferenceException. None of these eight names may already exist on it,
				// because DataColumnCollection.Add throws DuplicateNameException on a repeat.
				// Type.GetType with these full names yields String, Double and Int32, so
				// ProductQuantity holds whole numbers only.
				mDDS.Tables["StockSellStorage_SellItems"].Columns.Add("ProductName",System.Type.GetType("System.String"));
				mDDS.Tables["StockSellStorage_SellItems"].Columns.Add("ProductPrice",System.Type.GetType("System.Double"));
				mDDS.Tables["StockSellStorage_SellItems"].Columns.Add("ProductBatchPrice",System.Type.GetType("System.Double"));
				mDDS.Tables["StockSellStorage_SellItems"].Columns.Add("ProductGroceryPrice",System.Type.GetType("System.Double"));
				mDDS.Tables["StockSellStorage_SellItems"].Columns.Add("ProductCostPrice",System.Type.GetType("System.Double"));
				mDDS.Tables["StockSellStorage_SellItems"].Columns.Add("ProductCost",System.Type.GetType("System.Double"));
				mDDS.Tables["StockSellStorage_SellItems"].Columns.Add("ProductCostCurrent",System.Type.GetType("System.Double"));
				mDDS.Tables["StockSellStorage_SellItems"].Columns.Add("ProductQuantity",System.Type.GetType("System.Int32"));
			}

			// Null from the data layer is returned as is; otherwise the added columns hold DBNull
			// in any rows already present.
			return mDDS;
		}

		/// <summary>
		/// -[LD@s逛-C瓜rB三wΩ计q墩}C
		/// </summary>
		/// <param name="iIsPayment">__]Oaワ</param>
		/// <param name="iStartDate1">__l_汗</param>
		/// <param name="iStartDate2">挎链_汗</param>
		/// <param name="iIgnoreDate">__O_{猵_浓</param>
		/// <param name="iCompanyId">q腹｜</param>
		/// <returns>包涵客户货款排名前10名的表</returns>
		public DataSet GetSellsByCustomerTop10(string iIsPayment,DateTime iStartDate1,DateTime iStartDate2,bool iIgnoreDate,string iCompanyId)
		{
			// Pass-through with arguments in the same order; any filtering or ranking is done
			// inside SellsData.
			SellsData mSellsData = new SellsData(ModuleConfig.GetSettings().ConnectionString);
			return mSellsData.GetSellsByCustomerTop10(iIsPayment,iStartDate1,iStartDate2, iIgnoreDate ,iCompanyId);
		}

		/// <summary>
		/// -[LD@s逛-
		/// </summary>
		/// <param name="iIsPayment">__]Oaワ</param>
		/// <param name="iIsStoreHouse">__]Oal皑w</param>
		/// <param name="iStartDate1">__l_汗</param>
		/// <param name="iStartDate2">挎链_汗</param>
		/// <param name="iIgnoreDate">__O_{猵_浓</param>
		/// <param name="iCompanyId">q腹｜</param>
		/// <returns>包涵销售商品数量排名前10名的表</returns>
		public DataSet GetSellsByProductTop10(string iIsPayment,string iIsStoreHouse,DateTime iStartDate1,DateTime iStartDate2,bool iIgnoreDate,string iCompanyId)
		{
			// Same pass-through, with the extra iIsStoreHouse flag forwarded between iIsPayment
			// and the dates.
			SellsData mSellsData = new SellsData(ModuleConfig.GetSettings().ConnectionString);
			return mSellsData.GetSellsByProductTop10(iIsPayment,iIsStoreHouse,iStartDate1,iStartDate2,iIgnoreDate,iCompanyId);
		}

		/// <summary>
		/// /基循抢虫姘唉
		/// </summary>
		/// <param name="iSellId">虫姘唉</param>
		/// <param name="iCustomerId">Τ毕奴腹</param>
		/// <param name="iStartDate1">__l_汗</param>
		/// <param name="iStartDate2">挎链_汗</param>
		/// <param name="iIgnoreDate">__O_{猵_浓</param>
		/// <param name="iIsPayment">__]Oaワ</param>
		/// <param name="iCompanyId">q腹｜</param>
		/// <returns>虫姘啥猍皮Α莱G丁AoオじΘ墨Μゅ</returns>
		public DataSet GetSells(string iSellId,string iCustomerId,DateTime iStartDate1,DateTime iStartDate2,bool iIgnoreDate,string iIsPayment,string iCompanyId)
		{
			// Calls the seven-argument SellsData.GetSells; its result must include a
			// view_SellItems_Products table for the price step below.
			SellsData mSellsData = new SellsData(ModuleConfig.GetSettings().ConnectionString);
			DataSet mDDS = mSellsData.GetSells(iSellId,iCustomerId,iStartDate1,iStartDate2,iIgnoreDate,iIsPayment,iCompanyId);
			if(mDDS != null)
			{
				// ProductPrice is derived, not stored: each row gets SellItemSum /
				// SellItemQuantity, e.g. a sum of 150 over quantity 4 gives 37.5.
				mDDS.Tables["view_SellItems_Products"].Columns.Add("ProductPrice",System.Type.GetType("System.Double"));
				for(int i=0;i<mDDS.Tables["view_SellItems_Products"].Rows.Count;i++)
				{
					DataRow nRow = mDDS.Tables["view_SellItems_Products"].Rows[i];
					if(nRow["SellItemQuantity"].ToString()!="" && nRow["SellItemQuantity"].ToString()!="0" && nRow["SellItemSum"].ToString()!="" && nRow["SellItemSum"].ToString()!="0")
						nRow["ProductPrice"] = Convert.ToDouble(nRow["SellItemSum"])/Convert.ToInt32(nRow["SellItemQuantity"]);
					else
						nRow["ProductPrice"] = 0;
				}
				// Both return paths hand back the same object; a null from the data layer skips
				// the loop entirely.
				return mDDS;
			}
			return mDDS;
		}
		/// <summary>
		/// 基于博guē虫姘唉
		/// </summary>
		/// <param name="iSellId">_唉腹</param>
		/// <param name="iCustomerId">Τ毕奴腹</param>
		/// <param name="iStartDate1">__l_汗</param>
		/// <param name="iStartDate2">挎链_汗</param>
		/// <param name="iIgnoreDate">__O_{猵_浓</param>
		/// <param name="iIsStoreHouse">__]Oal皑w</param>
		/// <param name="iCompanyId">q腹｜</param>
		/// <returns>虫姘啥猍皮Α莱G丁AoオじΘ墨Μゅ</returns>
		public DataSet GetSellsByStoreHouse(string iSellId,string iCustomerId,DateTime iStartDate1,DateTime iStartDate2,bool iIgnoreDate,string iIsStoreHouse,string iCompanyId)
		{
			SellsData mSellsData = new SellsData(ModuleConfig.GetSettings().ConnectionString);
			DataSet mDDS = mSellsData.GetSellsByStoreHouse(iSellId,iCustomerId,iStartDate1,iStartDate2,iIgnoreDate,iIsStoreHouse,iCompanyId);
			if(mDDS != null)
			{
				// ProductCostCurrent is filled only by the product join further down; lines
				// without a matching product keep DBNull.
				mDDS.Tables["view_SellItems_Products"].Columns.Add("ProductPrice",System.Type.GetType("System.Double"));
				mDDS.Tables["view_SellItems_Products"].Columns.Add("ProductCostCurrent",System.Type.GetType("System.Double"));
				int i;
				DataRow nRow;
				for(i=0;i<mDDS.Tables["view_SellItems_Products"].Rows.Count;i++)
				{
					nRow = mDDS.Tables["view_SellItems_Products"].Rows[i];
					// Same unit-price rule as GetSells: an empty or zero quantity or sum gives 0.
					if(nRow["SellItemQuantity"].ToString()!="" && nRow["SellItemQuantity"].ToString()!="0" && nRow["SellItemSum"].ToString()!="" && nRow["SellItemSum"].ToString()!="0")
						nRow["ProductPrice"] = Convert.ToDouble(nRow["SellItemSum"])/Convert.ToInt32(nRow["SellItemQuantity"]);
					else
						nRow["ProductPrice"] = 0;
				}

				// The full product list for the company is loaded once and scanned for every sale
				// line, so the join costs lines × products comparisons.
				ProductsData mProductsData = new ProductsData(ModuleConfig.GetSettings().ConnectionString);
				DataSet productsDataSet = mProductsData.GetProducts(iCompanyId);
				// If the product list comes back null, the whole result is dropped and null
				// returned, even though the sales data was loaded.
				if(productsDataSet != null)
				{
					for(int j=0;j<mDDS.Tables["view_SellItems_Products"].Rows.Count;j++)
					{
						DataRow nRow1 = mDDS.Tables["view_SellItems_Products"].Rows[j];
						for(i=0;i<productsDataSet.Tables["StockSellStorage_Products"].Rows.Count;i++)
						{
							DataRow nRow2 = productsDataSet.Tables["StockSellStorage_Products"].Rows[i];
							// Ids are compared as strings, so columns of differing types still
							// match when their text agrees.
							if(nRow1["ProductId"].ToString()==nRow2["ProductId"].ToString())
							{
								// If the line quantity differs from the product's ProductQuantity,
								// cost = quantity × ProductPrice (3 × 12.5 = 37.5). If they are
								// equal, the product's stored ProductSum is copied as is. These
								// conversions are not guarded like the price loop, so a matched
								// row needs numeric SellItemQuantity, ProductQuantity and
								// ProductPrice.
								if(Convert.ToInt32(nRow1["SellItemQuantity"])-Convert.ToInt32(nRow2["ProductQuantity"])!=0)
									nRow1["ProductCostCurrent"] = Convert.ToInt32(nRow1["SellItemQuantity"])*Convert.ToDouble(nRow2["ProductPrice"]);
								else
									nRow1["ProductCostCurrent"] = nRow2["ProductSum"];
								// Stops at the first matching product; later rows with the same
								// ProductId are never used.
								break;
							}
						}
					}
					return mDDS;
				}
				else
					return null;
			}
			// Reached only when the data layer returned null.
			return mDDS;
		}

		/// <summary>
		/// 基于节u}@a虫姘唉
		/// </summary>
		/// <param name="iSellId">虫姘唉</param>
		/// <param name="iCustomerId">Τ毕奴腹</param>
		/// <param name="iPayModeId">_]Oぢv搭E</param>
		/// <param name="iStoreHouseId">_]Oal皑wId</param>
		/// <param name="iStartDate1">__l_汗</param>
		/// <param name="iStartDate2">挎链_汗</param>
		/// <param name="iIgnoreDate">__O_{猵_浓</param>
		/// <param name="iIsPayment">__]Oaワ</param>
		/// <param name="iIsStoreHouse">__]Oal皑w</param>
		/// <param name="iCompanyId">q腹｜</param>
		/// <returns>虫姘</returns>
		public DataSet GetSells(string iSellId,string iCustomerId,string iPayModeId,string iStoreHouseId,string iIsPayment,string iIsStoreHouse,DateTime iStartDate1,DateTime iStartDate2,bool iIgnoreDate,string iCompanyId)
		{
			// Ten-argument overload forwarding every filter without post-processing, so no
			// ProductPrice column is added here.
			SellsData mSellsData = new SellsData(ModuleConfig.GetSettings().ConnectionString);
			return mSellsData.GetSells(iSellId,iCustomerId,iPayModeId,iStoreHouseId,iIsPayment,iIsStoreHouse,iStartDate1,iStartDate2,iIgnoreDate,iCompanyId);
		}

		/// <summary>
		/// 基于螨n}@a虫姘唉
		/// </summary>
		/// <param name="iSellId">虫姘唉</param>
		/// <param name="iCustomerId">Τ毕奴腹</param>
		/// <param name="iPayModeId">_]Oぢv搭E</param>
		/// <param name="iStoreHouseId">_]Oal皑wId</param>
		/// <param name="iStartDate1">__l_汗</param>
		/// <param name="iStartDate2">挎链_汗</param>
		/// <param name="iIgnoreDate">__O_{猵_浓</param>
		/// <param name="iIsPayment">__]Oaワ</param>
		/// <param name="iIsStoreHouse">__]Oal皑w</param>
		/// <param name="iCompanyId">q腹｜</param>
		/// <returns>虫姘啥猍皮Α莱G丁AoオじΘ墨Μゅ</returns>
		public DataSet GetSellsAndSellItems(string iSellId,string iCustomerId,string iPayModeId,string iStoreHouseId,string iIsPayment,string iIsStoreHouse,DateTime iStartDate1,DateTime iStartDate2,bool iIgnoreDate,string iCompanyId)
		{
			// Same filters as the plain overload, but the item table view_SellItems_Products gets
			// a derived ProductPrice, computed exactly as in GetSells.
			SellsData mSellsData = new SellsData(ModuleConfig.GetSettings().ConnectionString);
			DataSet mDDS = mSellsData.GetSellsAndSellItems(iSellId,iCustomerId,iPayModeId,iStoreHouseId,iIsPayment,iIsStoreHouse,iStartDate1,iStartDate2,iIgnoreDate,iCompanyId);
			if(mDDS != null)
			{
				mDDS.Tables["view_SellItems_Products"].Columns.Add("ProductPrice",System.Type.GetType("System.Double"));
				for(int i=0;i<mDDS.Tables["view_SellItems_Products"].Rows.Count;i++)
				{
					DataRow nRow = mDDS.Tables["view_SellItems_Products"].Rows[i];
					if(nRow["SellItemQuantity"].ToString()!="" && nRow["SellItemQuantity"].ToString()!="0" && nRow["SellItemSum"].ToString()!="" && nRow["SellItemSum"].ToString()!="0")
						nRow["ProductPrice"] = Convert.ToDouble(nRow["SellItemSum"])/Convert.ToInt32(nRow["SellItemQuantity"]);
					else
						nRow["ProductPrice"] = 0;
				}
				return mDDS;
			}
			return mDDS;
		}

		/// <summary>
		/// 基于螨n}@a虫姘唉
		/// </summary>
		/// <param name="iSellId">虫姘唉</param>
		/// <param name="iCustomerId">Τ毕奴腹</param>
		/// <param name="iPayModeId">_]Oぢv搭E</param>
		/// <param name="iStoreHouseId">_]Oal皑wId</param>
		/// <param name="iStartDate1">__l_汗</param>
		/// <param name="iStartDate2">挎链_汗</param>
		/// <param name="iIgnoreDate">__O_{猵_浓</param>
		/// <param name="iIsPayment">__]Oaワ</param>
		/// <param name="iIsStoreHouse">__]Oal皑w</param>
		/// <param name="iCompanyId">q腹｜</param>
		/// <param name="iChooseType">_娴机场_璙</param>
		/// <returns>虫姘啥猍皮Α莱G丁AoオじΘ墨Μゅ</returns>
		public DataSet GetSellsByChoose(string iSellId,string iCustomerId,string iPayModeId,string iStoreHouseId,string iIsPayment,string iIsStoreHouse,DateTime iStartDate1,DateTime iStartDate2,bool iIgnoreDate,string iCompanyId,string iChooseType)
		{
			// iChooseType selects one of three SellsData queries by exact string match: "按商品"
			// calls GetSellsByProduct, "按客户" calls GetSellsByCustomer, and any other value, null
			// included, falls through to GetSellsBySell.
			SellsData mSellsData = new SellsData(ModuleConfig.GetSettings().ConnectionString);
			if(iChooseType=="按商品")
				return mSellsData.GetSellsByProduct(iSellId,iCustomerId,iPayModeId,iStoreHouseId,iIsPayment,iIsStoreHouse,iStartDate1,iStartDate2,iIgnoreDate,iCompanyId);
			else if(iChooseType=="按客户")
				return mSellsData.GetSellsByCustomer(iSellId,iCustomerId,iPayModeId,iStoreHouseId,iIsPayment,iIsStoreHouse,iStartDate1,iStartDate2,iIgnoreDate,iCompanyId);
			else
				return mSellsData.GetSellsBySell(iSellId,iCustomerId,iPayModeId,iStoreHouseId,iIsPayment,iIsStoreHouse,iStartDate1,iStartDate2,iIgnoreDate,iCompanyId);
		}

		/// <summary>
		/// ㄏン唉Υ钵moacワ
		/// </summary>
		/// <param name="iSellId">虫姘唉</param>
		/// <param name="iCompanyId">q腹｜</param>
		/// <param name="iSellPaymentTime">crオi叭趣蜗丕</param>
		/// <param name="iPayModeId">Moowド</param>
		/// <returns>钵</returns>
		public string UpdateIsPayment(string iSellId,string iCompanyId,DateTime iSellPaymentTime,string iPayModeId)
		{
			// Forwards the sell id, company, payment time and pay mode; the returned string is
			// whatever SellsData.UpdateIsPayment produces.
			SellsData mSellsData = new SellsData(ModuleConfig.GetSettings().ConnectionString);
			return mSellsData.UpdateIsPayment(iSellId,iCompanyId,iSellPaymentTime,iPayModeId);
		}

		/// <summary>
		/// ㄏン唉Υ钵moal皑w
		/// </summary>
		/// <param name="iSellId">虫姘唉</param>
		/// <param name="iCompanyId">q腹｜</param>
		/// <param name="iSellStoreHouseTime">蛰Jal皑wi叭趣蜗丕</param>
		/// <param name="iStoreHouseId">Moowだ</param>
		/// <returns>钵</returns>
		public string UpdateIsStoreHouse(string iSellId,string iCompanyId,DateTime iSellStoreHouseTime,string iStoreHouseId)
		{
			// Same shape as UpdateIsPayment, recording the store-house time and store-house id
			// instead.
			SellsData mSellsData = new SellsData(ModuleConfig.GetSettings().ConnectionString);
			return mSellsData.UpdateIsStoreHouse(iSellId,iCompanyId,iSellStoreHouseTime,iStoreHouseId);
		}

		/// <param name="iDataSet">虫姘粗g</param>
		/// <returns>钵</returns>
		public string UpdateSells(DataSet iDataSet)
		{
			// The caller's DataSet is passed to SellsData.UpdateSells as is; this layer adds no
			// checks.
			SellsData mSellsData = new SellsData(ModuleConfig.GetSettings().ConnectionString);
			return mSellsData.UpdateSells(iDataSet);
		}
	}
}
