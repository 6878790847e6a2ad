/*
 * Wraps StockItemsData for stock-line reads and inserts, building a new data object on the
 * configured connection string per call. The product reader adds a ProductPrice column to
 * view_StockItems_Products. It fills the column as StockItemSum divided by StockItemQuantity, or 0
 * when either is empty or 0.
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
/// ─＊瓜лqбБ机碱 
/// StockItems ┯StockSellStorage.StockSellStorageSuper.SuperBusiness呆斥 
/// </summary>
namespace Bralatia.StockSellStorage.StockSellStorageBusiness
{
	/// <summary>
	/// StockItems 的摘要说明。
	/// </summary>
	public class StockItems:SuperBusiness
	{
		/// <summary>
		/// Empty constructor; the class holds no state.
		/// </summary>
		public StockItems()
		{
		}

		/// <summary>
		/// 寃глqбD更把欷
		/// </summary>
		/// <param name="iProductId">律XDL薰</param>
		/// <param name="iCompanyId">q腹｜</param>
		/// <returns>┯μ冀单HXDL涵莽矗s腹勘</returns>
		public DataSet GetStockItemsByProduct(string iProductId,DateTime iStartDate1,DateTime iStartDate2,bool iIgnoreDate,string iCompanyId)
		{
			StockItemsData mStockItemsData = new StockItemsData(ModuleConfig.GetSettings().ConnectionString);
			DataSet mDDS = mStockItemsData.GetStockItemsByProduct(iProductId,iStartDate1,iStartDate2,iIgnoreDate,iCompanyId);
			if(mDDS != null)
			{
				mDDS.Tables["view_StockItems_Products"].Columns.Add("ProductPrice",System.Type.GetType("System.Double"));
				for(int i=0;i<mDDS.Tables["view_StockItems_Products"].Rows.Count;i++)
				{
					DataRow nRow = mDDS.Tables["view_StockItems_Products"].Rows[i];
					// The string tests keep DBNull and zero out of the division; e.g. a sum of 90
					// over quantity 6 gives 15.
					if(nRow["StockItemQuantity"].ToString()!="" && nRow["StockItemQuantity"].ToString()!="0" && nRow["StockItemSum"].ToString()!="" && nRow["StockItemSum"].ToString()!="0")
						nRow["ProductPrice"] = Convert.ToDouble(nRow["StockItemSum"])/Convert.ToInt32(nRow["StockItemQuantity"]);
					else
						nRow["ProductPrice"] = 0;
				}
			}
			return mDDS;
		}

		/// <summary>
		/// [JD@弧O钵虫Τ
		/// </summary>
		/// <param name="iDataSet">DataSet</param>
		/// <returns>钵</returns>
		public string InsertStockItems(DataSet iDataSet)
		{
			// Pass-through; the returned string comes from StockItemsData.InsertStockItems.
			StockItemsData mStockItemsData = new StockItemsData(ModuleConfig.GetSettings().ConnectionString);
			return mStockItemsData.InsertStockItems(iDataSet);
		}
	}
}
