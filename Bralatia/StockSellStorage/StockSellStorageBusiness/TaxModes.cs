/*
 * Wraps TaxModesData for the tax-mode lookup list. Each method reads the configured connection
 * string, builds a new data object and returns its result unchanged, so the class keeps no state
 * of its own.
 */
using System.Data;
using Bralatia.StockSellStorage.StockSellStorageConfiguration;
using Bralatia.StockSellStorage.StockSellStorageData;
using Bralatia.StockSellStorage.StockSellStorageSuper;

namespace Bralatia.StockSellStorage.StockSellStorageBusiness
{
	public class TaxModes :	SuperBusiness
	{
		public TaxModes()
        { }

        public DataSet GetTaxModes()
        {
            TaxModesData tTaxModesData = new TaxModesData(ModuleConfig.GetSettings().ConnectionString);
            return tTaxModesData.GetTaxModes();
        }

        /// <summary>
        /// Differs from the parameterless overload only in passing the company id through to the
        /// data layer.
        /// </summary>
        public DataSet GetTaxModes(string iCompanyId)
        {
            TaxModesData tTaxModesData = new TaxModesData(ModuleConfig.GetSettings().ConnectionString);
            return tTaxModesData.GetTaxModes(iCompanyId);
        }

        public DataSet GetShortTaxModes(string iCompanyId)
        {
            TaxModesData tTaxModesData = new TaxModesData(ModuleConfig.GetSettings().ConnectionString);
            return tTaxModesData.GetShortTaxModes(iCompanyId);
        }

		/// <summary>
		/// Save path: the DataSet and its pending changes go straight to the data layer, whose
		/// string reply is returned as is.
		/// </summary>
		public string UpdateTaxModes(DataSet iDataSet)
		{
            TaxModesData tTaxModesData = new TaxModesData(ModuleConfig.GetSettings().ConnectionString);
            return tTaxModesData.UpdateTaxModes(iDataSet);
		}

	}
}
