/*
 * Business access to product categories, with three reads (all rows, by company, and the short
 * list by company) and one DataSet update. Every method creates a fresh ProductCategorysData on
 * the configured connection string and returns the data layer's DataSet or string exactly as
 * produced, holding no state between calls.
 */
using System.Data;
using Bralatia.StockSellStorage.StockSellStorageData;
using Bralatia.StockSellStorage.StockSellStorageSuper;
using Bralatia.StockSellStorage.StockSellStorageConfiguration;

namespace Bralatia.StockSellStorage.StockSellStorageBusiness
{
	/// <summary>
    /// ProductCategorys Business 商品类别管理
	/// </summary>
    public class ProductCategorys : SuperBusiness
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ProductCategorys()
		{ }
        /// <summary>
        /// 获得商品类别信息
        /// </summary>
        /// <returns></returns>
        public DataSet GetProductCategorys()
        {
            ProductCategorysData productCategorysData = new ProductCategorysData(ModuleConfig.GetSettings().ConnectionString);
            return productCategorysData.GetProductCategorys();
        }
        /// <summary>
        /// 根据公司编号获得商品类别信息
        /// </summary>
        /// <param name="iCompanyId"></param>
        /// <returns></returns>
        public DataSet GetProductCategorys(string iCompanyId)
        {
            // The company id goes through unchecked, so null or empty ids reach the data layer as
            // given.
            ProductCategorysData productCategorysData = new ProductCategorysData(ModuleConfig.GetSettings().ConnectionString);
            return productCategorysData.GetProductCategorys(iCompanyId);
        }
        /// <summary>
        /// 根据公司编号获得可用项目的商品类别
        /// </summary>
        /// <param name="iCompanyId"></param>
        /// <returns></returns>
        public DataSet GetShortProductCategorys(string iCompanyId)
        {
            // This calls a separate data method from GetProductCategorys(iCompanyId), so the two
            // results need not contain the same rows or columns.
            ProductCategorysData productCategorysData = new ProductCategorysData(ModuleConfig.GetSettings().ConnectionString);
            return productCategorysData.GetShortProductCategorys(iCompanyId);
        }
        /// <summary>
        /// 更新商品类别信息
        /// </summary>
        /// <param name="iDataSet"></param>
        /// <returns></returns>
        public string UpdateProductCategorys(DataSet iDataSet)
        {
            // The DataSet is forwarded whole with no validation of its rows, and the string result
            // is returned without inspection.
            ProductCategorysData productCategorysData = new ProductCategorysData(ModuleConfig.GetSettings().ConnectionString);
            return productCategorysData.UpdateProductCategorys(iDataSet);
        }
    }
}
