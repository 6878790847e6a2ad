/*
 * Business access to product stock movements: inserting one movement record, and reading movements
 * either as individual rows or as totals. Reads are filtered by product, storehouse, company and
 * an optional date range. Each method creates a ProductQuantitysData on the configured connection
 * string and forwards its arguments in unchanged order.
 */
using System;
using System.Data;
using Bralatia.StockSellStorage.StockSellStorageData;
using Bralatia.StockSellStorage.StockSellStorageSuper;
using Bralatia.StockSellStorage.StockSellStorageConfiguration;

namespace Bralatia.StockSellStorage.StockSellStorageBusiness
{
	/// <summary>
	/// ProductQuantitys Business 商品进出仓库处理
	/// </summary>
	public class ProductQuantitys: SuperBusiness
	{
        /// <summary>
        /// 构造函数
        /// </summary>
        public ProductQuantitys()
		{ }
        /// <summary>
        /// 插入商品进出仓库数据
        /// </summary>
        /// <param name="iProductQuantityId"></param>
        /// <param name="iCompanyId"></param>
        /// <param name="iProductId"></param>
        /// <param name="iStoreHouseId"></param>
        /// <param name="iProductQuantityInput"></param>
        /// <param name="iProductQuantityOutput"></param>
        /// <param name="iOperator"></param>
        /// <param name="iOpetationTime"></param>
        /// <returns></returns>
        public string InsertProductQuantity(string iProductQuantityId, string iCompanyId, string iProductId, string iStoreHouseId, int iProductQuantityInput, int iProductQuantityOutput, string iRemark, string iOperator, DateTime iOpetationTime)
        {
            // Input and output are separate ints, and nothing here checks that they are
            // non-negative or that only one is set. For example, 5 in and 0 out is passed exactly
            // as given. The record id and operation time come from the caller.
            ProductQuantitysData productQuantitysData = new ProductQuantitysData(ModuleConfig.GetSettings().ConnectionString);
            return productQuantitysData.InsertProductQuantity(iProductQuantityId,iCompanyId,iProductId,iStoreHouseId,iProductQuantityInput,iProductQuantityOutput,iRemark,iOperator,iOpetationTime);
        }
        /// <summary>
        /// 获得商品进出仓库数据
        /// </summary>
        /// <param name="iProductId"></param>
        /// <param name="iStoreHouseId"></param>
        /// <param name="iStartDate1"></param>
        /// <param name="iStartDate2"></param>
        /// <param name="iCompanyId"></param>
        /// <returns></returns>
        public DataSet GetProductQuantitys(string iProductId, string iStoreHouseId, DateTime iStartDate1, DateTime iStartDate2, bool iIgnoreDate, string iCompanyId)
        {
            // iIgnoreDate travels with the two dates, and nothing here checks that the range is
            // ordered. Product and storehouse ids are strings and are not validated.
            ProductQuantitysData productQuantitysData = new ProductQuantitysData(ModuleConfig.GetSettings().ConnectionString);
            return productQuantitysData.GetProductQuantitys(iProductId, iStoreHouseId, iStartDate1, iStartDate2,iIgnoreDate,iCompanyId);
        }
        

        /// <summary>
        /// 获得商品进出仓库总量数据
        /// </summary>
        /// <param name="iProductId"></param>
        /// <param name="iStoreHouseId"></param>
        /// <param name="iStartDate1"></param>
        /// <param name="iStartDate2"></param>
        /// <param name="iCompanyId"></param>
        /// <returns></returns>
        public DataSet GetProductQuantitysByTotal(string iProductId, string iStoreHouseId, DateTime iStartDate1, DateTime iStartDate2,bool iIgnoreDate, string iCompanyId)
        {
            // This takes the same six arguments as GetProductQuantitys and differs only in the
            // data method called. Callers choose between row and total views by method rather than
            // by a flag.
            ProductQuantitysData productQuantitysData = new ProductQuantitysData(ModuleConfig.GetSettings().ConnectionString);
            return productQuantitysData.GetProductQuantitysByTotal(iProductId, iStoreHouseId, iStartDate1, iStartDate2, iIgnoreDate, iCompanyId);
        }
	}
}
