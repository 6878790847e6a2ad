/*
 * Passes tax-item requests to a TaxItemsData object, building a fresh one in every method from the
 * connection string in the module settings. No connection or data object is shared, so calls can
 * come in any order. Reads return the data layer's DataSet and inserts return its string reply,
 * both unchanged.
 */
using System;
using System.Data;
using Bralatia.StockSellStorage.StockSellStorageConfiguration;
using Bralatia.StockSellStorage.StockSellStorageData;
using Bralatia.StockSellStorage.StockSellStorageSuper;

namespace Bralatia.StockSellStorage.StockSellStorageBusiness
{
	public class TaxItems : 	SuperBusiness
    {
        public TaxItems()
        { }

        public DataSet GetNewTaxItem(string iCompanyId)
        {
            TaxItemsData tTaxItemsData = new TaxItemsData(ModuleConfig.GetSettings().ConnectionString);
            return tTaxItemsData.GetNewTaxItem(iCompanyId);
        }

        public DataSet GetTaxItems(DateTime iStartDate1, DateTime iStartDate2, bool iIgnoreDate, string iCompanyId, string iChooseType)
        {
            // Only an exact match with this literal selects the totals query. Any other value,
            // including null, falls through to the detail query. Both branches pass on the same
            // date range, ignore-date flag and company id.
            if (iChooseType == "汇总")
            {
                TaxItemsData tTaxItemsData = new TaxItemsData(ModuleConfig.GetSettings().ConnectionString);
                return tTaxItemsData.GetTaxItemsByTotal(iStartDate1, iStartDate2, iIgnoreDate, iCompanyId);
            }
            else
            {
                TaxItemsData tTaxItemsData = new TaxItemsData(ModuleConfig.GetSettings().ConnectionString);
                return tTaxItemsData.GetTaxItemsByDetail(iStartDate1, iStartDate2, iIgnoreDate, iCompanyId);
            }
        }

        /// <summary>
        /// Bulk insert: the caller's DataSet and target table name are forwarded as given, and no
        /// rows are checked here.
        /// </summary>
        public string InsertTaxItems(DataSet iDataSet, string iTableName)
        {
            TaxItemsData tTaxItemsData = new TaxItemsData(ModuleConfig.GetSettings().ConnectionString);
            return tTaxItemsData.InsertTaxItems(iDataSet, iTableName);
        }

        public string InsertTaxItem(string iTaxItemId, string iCompanyId, string iTaxModeId, double iTaxItemSum, string iRemark, string iOperator, DateTime iOperationTime)
        {
            TaxItemsData tTaxItemsData = new TaxItemsData(ModuleConfig.GetSettings().ConnectionString);
            return tTaxItemsData.InsertTaxItem(iTaxItemId, iCompanyId, iTaxModeId, iTaxItemSum, iRemark, iOperator, iOperationTime);
        }

	}
}
