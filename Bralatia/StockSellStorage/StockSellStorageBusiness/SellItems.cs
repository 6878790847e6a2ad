/*
 * Business layer for sell items. GetSellItemsByProduct fetches sales rows from SellItemsData and
 * adds a computed unit price column, while InsertSellItems forwards a DataSet for insert. Each
 * call builds its data object from ModuleConfig.GetSettings().
 */
using System;
using System.Data;
using Bralatia.StockSellStorage.StockSellStorageSuper;
using Bralatia.StockSellStorage.StockSellStorageData;
using Bralatia.StockSellStorage.StockSellStorageConfiguration;

namespace Bralatia.StockSellStorage.StockSellStorageBusiness
{
	/// <summary>
	/// SellItems µÄÕªÒªËµÃ÷¡£
	/// </summary>
	public class SellItems : SuperBusiness
	{
		public SellItems()
		{
		}

		/// <summary>
		/// »ñµÃ²úÆ·Ïú»õÇé¿ö
		/// </summary>
		/// <param name="iProductId">²úÆ·ID</param>
		/// <param name="iCustomerId">¿Í»§ÐÅÏ¢ID</param>
		/// <param name="iStartDate1">¿ªÊ¼ÈÕÆÚ</param>
		/// <param name="iStartDate2">½áÊøÈÕÆÚ</param>
		/// <param name="iIgnoreDate">ÊÇ·ñºöÂÔÈÕÆÚ</param>
		/// <param name="iCompanyId">¹«Ë¾ID</param>
		public  DataSet GetSellItemsByProduct(string iProductId,string iCustomerId,System.DateTime iStartDate1,DateTime iStartDate2,bool iIgnoreDate,string iCompanyId)
		{
			SellItemsData sSellItemsData=new SellItemsData(ModuleConfig.GetSettings().ConnectionString);
			DataSet sDataSet=sSellItemsData.GetSellItemsByProduct(iProductId,iCustomerId,iStartDate1,iStartDate2,iIgnoreDate,iCompanyId);
			if (sDataSet==null) return sDataSet;
			// The column is added after the fill, so every row starts with DBNull until the loop
			// sets it.
			sDataSet.Tables["view_SellItems_Products"].Columns.Add("ProductPrice",System.Type.GetType("System.Double"));

			for (int i=0;i<sDataSet.Tables["view_SellItems_Products"].Rows.Count;i++)
			{
				DataRow sRow=sDataSet.Tables["view_SellItems_Products"].Rows[i];
				// The checks work on string forms, so an empty or zero quantity or sum gives price
				// 0 instead of a division; e.g. sum 250.5 over quantity 3 gives 83.5.
				if (sRow["SellItemQuantity"].ToString()!="" && sRow["SellItemQuantity"].ToString()!="0"
					&&sRow["SellItemSum"].ToString()!=""&&sRow["SellItemSum"].ToString()!="0") 
					
					sRow["ProductPrice"]=Convert.ToDouble(sRow["SellItemSum"])/Convert.ToInt32(sRow["SellItemQuantity"]);
				else sRow["ProductPrice"]=0;

			}
			return sDataSet;
			
		}

		public string InsertSellItems(DataSet iDataSet)
		{
			SellItemsData sSellItemsData=new SellItemsData(ModuleConfig.GetSettings().ConnectionString);
			// Returns the data layer's string result unchanged.
			return sSellItemsData.InsertSellItems(iDataSet);
		}
	}
}
