/*
 * Business layer for products. Each method creates a fresh ProductsData with the connection string
 * from ModuleConfig.GetSettings() and returns that object's DataSet or status string unchanged.
 * Only GetProductsByStoreHouse does work of its own: it takes per-warehouse totals from the data
 * layer and, in memory, adds a net stock column and a product name copied from a second table in
 * the same DataSet. No state is kept between calls, so the methods can be called in any order.
 */
using System;
using System.Data;
using Bralatia.StockSellStorage.StockSellStorageSuper;
using Bralatia.StockSellStorage.StockSellStorageData;
using Bralatia.StockSellStorage.StockSellStorageConfiguration;

namespace Bralatia.StockSellStorage.StockSellStorageBusiness
{
	/// <summary>
	/// Products½â¾ö·½°¸¡£
	/// </summary>
	public class Products:SuperBusiness
	{
		public Products()
		{
		}

		/// <summary>
		/// »ñÈ¡Êý¾Ý¼¯£¬ËùÓÐ²úÆ·ÐÅÏ¢
		/// </summary>
		public DataSet GetProducts()
		{
			// A new ProductsData is created on each call, so no data object is shared between
			// calls or methods.
			ProductsData sProductsData=new ProductsData(ModuleConfig.GetSettings().ConnectionString);
			return sProductsData.GetProducts();
		}	
		
		/// <summary>
		/// ¼ÆËã²úÆ·¼Û¸ñ
		/// </summary>
		/// <param name="iCompanyId">¹«Ë¾ID</param>
		public string CaluProductPrices(string iCompanyId)
		{
			ProductsData sProductsData=new ProductsData(ModuleConfig.GetSettings().ConnectionString);
			// The company id is passed straight through, and the returned string is whatever the
			// data layer reports; nothing here parses it.
			return sProductsData.CaluProductPrices(iCompanyId);
		}		
		
		/// <summary>
		/// »ñÈ¡Êý¾Ý¼¯£¬ËùÓÐ²úÆ·ÐÅÏ¢
		/// </summary>
		/// <param name="iCompanyId">¹«Ë¾ID</param>
		public DataSet GetProducts(string iCompanyId)
		{
			ProductsData sProductsData=new ProductsData(ModuleConfig.GetSettings().ConnectionString);
			return sProductsData.GetProducts(iCompanyId);

		}

		/// <summary>
		/// »ñÈ¡Êý¾Ý¼¯
		/// </summary>
		/// <param name="iProductId">²úÆ·Id</param>
		/// <param name="iProductName">²úÆ·Ãû³Æ</param>
		/// <param name="iProductCategoryId">²úÆ·ÀàÐÍId</param>
		/// <param name="iCompanyId">¹«Ë¾ID</param>
		public DataSet GetProducts(string iProductId,string iProductName,string iProductCategoryId,string iCompanyId)
		{
			ProductsData sProductsData=new ProductsData(ModuleConfig.GetSettings().ConnectionString);
			// All four filters pass through untouched, with no empty or null checks in this layer.
			return sProductsData.GetProducts(iProductId,iProductName,iProductCategoryId,iCompanyId);
		}

		/// <summary>
		/// »ñµÃ²úÆ·»ã×ÜÇé¿ö£¬°´ÕÕ²Ö¿â·ÖºóµÄÊý¾Ý¼¯
		/// </summary>
		public DataSet	GetProductsByStoreHouse(string iCompanyId,string iStoreHouseId)
		{
			ProductsData sProductsData=new ProductsData(ModuleConfig.GetSettings().ConnectionString);
			// The code below reads these names: a StockSellStorage_Products table with ProductId,
			// ProductQuantityInput and ProductQuantityOutput, and a
			// StockSellStorage_ProductsForName table with ProductId and ProductName.
			DataSet sDataSet=sProductsData.GetProductsByStoreHouse(iCompanyId,iStoreHouseId);
			// A null result is returned as is, so callers must test for null before using the
			// tables.
			if (sDataSet==null) return sDataSet;

			// Both columns are added after the fill, so every row holds DBNull in them until the
			// loop below sets them.
			sDataSet.Tables["StockSellStorage_Products"].Columns.Add("ProductName",System.Type.GetType("System.String"));
			sDataSet.Tables["StockSellStorage_Products"].Columns.Add("ProductQuantity",System.Type.GetType("System.Int32"));
			for (int i=0;i<sDataSet.Tables["StockSellStorage_Products"].Rows.Count;i++)
			{
				DataRow sRow=sDataSet.Tables["StockSellStorage_Products"].Rows[i];
				// Net stock is input minus output, e.g. 120 in and 45 out gives 75. A DBNull in
				// either column makes Convert.ToInt32 throw.
				sRow["ProductQuantity"]=Convert.ToInt32(sRow["ProductQuantityInput"])-Convert.ToInt32(sRow["ProductQuantityOutput"]);
				// Searches the name table linearly for each product row, comparing ids as strings.
				// The break makes the first match win, and a product with no match keeps a DBNull
				// name.
				for (int j=0;j<sDataSet.Tables["StockSellStorage_ProductsForName"].Rows.Count;j++)
				{
					DataRow sRow1=sDataSet.Tables["StockSellStorage_ProductsForName"].Rows[j];
					if (sRow["ProductId"].ToString()==sRow1["ProductId"].ToString())
					{
						sRow["ProductName"]=sRow1["ProductName"];
						break;
					}
				}
			}
			return sDataSet;
		}

		/// <summary>
		/// »ñÈ¡Êý¾Ý¼¯
		/// </summary>
		/// <param name="iCompanyId">¹«Ë¾ID</param>
		public DataSet GetShortProducts(string iCompanyId)
		{
			ProductsData sProductsData=new ProductsData(ModuleConfig.GetSettings().ConnectionString);
			return sProductsData.GetShortProducts(iCompanyId);
		}


		/// <summary>
		/// ¸üÐÂÊý¾Ý¼¯
		/// </summary>
		/// <param name="iDataSet">Êý¾Ý¼¯</param>
		public string UpdateProducts(DataSet iDataSet)
		{
			ProductsData sProductsData=new ProductsData(ModuleConfig.GetSettings().ConnectionString);
			// This and the update methods below forward the DataSet and ids to the data layer and
			// return its string result without inspecting it.
			return sProductsData.UpdateProducts(iDataSet);
		}

		/// <summary>
		/// ¸ù¾Ý½ø»õÇé¿ö£¬¸üÐÂ²úÆ·¿â´æÊýÁ¿
		/// </summary>
		public string UpdateProductsQuantityByStocks(DataSet iDataSet)
		{
			ProductsData sProductsData=new ProductsData(ModuleConfig.GetSettings().ConnectionString);
			return sProductsData.UpdateProductsQuantityByStocks(iDataSet);
		}
		
		/// <summary>
		/// ¸ù¾ÝÏú»õÇé¿ö£¬¸üÐÂ²úÆ·¿â´æÊýÁ¿
		/// </summary>
		public string UpdateProductsQuantityBySells(DataSet iDataSet)
		{
			ProductsData sProductsData=new ProductsData(ModuleConfig.GetSettings().ConnectionString);
			return sProductsData.UpdateProductsQuantityBySells(iDataSet);
		}

		/// <summary>
		/// ¸ù¾ÝÏú»õÇé¿ö£¬¸üÐÂ²úÆ·¿â´æÊýÁ¿
		/// </summary>
		public string UpdateProductsQuantityBySells(DataSet iDataSet,string iTableName,string iSellId)
		{
			ProductsData sProductsData=new ProductsData(ModuleConfig.GetSettings().ConnectionString);
			return sProductsData.UpdateProductsQuantityBySells(iDataSet,iTableName,iSellId);
		}

		/// <summary>
		/// ¸ù¾Ý½ø»õÇé¿ö£¬¸üÐÂ²úÆ·¿â´æÊýÁ¿
		/// </summary>
		public string UpdateProductsQuantityByStocks(DataSet iDataSet,string iTableName,string iStockId)
		{
			ProductsData sProductsData=new ProductsData(ModuleConfig.GetSettings().ConnectionString);
			return sProductsData.UpdateProductsQuantityByStocks(iDataSet,iTableName,iStockId);
		}
		
		/// <summary>
		/// ²úÆ·Êý¾ÝÄ£¿é£ºÊµÏÖÈë×âÁ¬×Ü»ò³ö×âÁ¬×Üʱ²úÆ·Êý¾Ý¸üÐÂ¹ý³Ì
		/// </summary>
		/// <param name="iProductId">²úÆ·ID</param>
		/// <param name="iCompanyId">¹«Ë¾ID</param>
		/// <param name="iProductQuantity">²úÆ·Êýͳһ¼ÆÁ¿µ¥Î»Êý</param>
		/// <param name="iProductSum">²úÆ·½ð¶î</param>
		/// <param name="iIsStock">ÊÇ·ñ½ø»õ</param>
		public string UpdateProductsQuantityProc(string iProductId,string iCompanyId,int iProductQuantity,double iProductSum,bool iIsStock)
		{
			ProductsData sProductsData=new ProductsData(ModuleConfig.GetSettings().ConnectionString);
			// Quantity, sum and the stock flag are passed on exactly as given, with no sign or
			// range check in this layer.
			return sProductsData.UpdateProductsQuantityProc(iProductId,iCompanyId,iProductQuantity,iProductSum,iIsStock);
		}

		/// <summary>
		/// »ñµÃ×î¸ß¿â´æ»ò×îµÍ¿â´æµÄÊý¾Ý¼¯
		/// </summary>
		public DataSet GetProductsByAlarmQuantity(string iCompanyId)
		{
			ProductsData sProductsData=new ProductsData(ModuleConfig.GetSettings().ConnectionString);
			return sProductsData.GetProductsByAlarmQuantity(iCompanyId);
		}
	}
}
