/*
 * Hands unit-type reads and saves to a UnitTypesData built afresh in every method from the
 * configured connection string. Results come back untouched, and nothing is kept between calls.
 */
using System.Data;
using Bralatia.StockSellStorage.StockSellStorageConfiguration;
using Bralatia.StockSellStorage.StockSellStorageData;
using Bralatia.StockSellStorage.StockSellStorageSuper;

namespace Bralatia.StockSellStorage.StockSellStorageBusiness
{
	public class UnitTypes : SuperBusiness
    {
        public UnitTypes()
        { }

        public DataSet GetUnitTypes()
        {
            UnitTypesData tUnitTypesData = new UnitTypesData(ModuleConfig.GetSettings().ConnectionString);
            return tUnitTypesData.GetUnitTypes();
        }

        public DataSet GetUnitTypes(string iCompanyId)
        {
            UnitTypesData tUnitTypesData = new UnitTypesData(ModuleConfig.GetSettings().ConnectionString);
            return tUnitTypesData.GetUnitTypes(iCompanyId);
        }

        /// <summary>
        /// Follows the same pattern as the company overload above. Whatever makes this list short
        /// lies in UnitTypesData, not here.
        /// </summary>
        public DataSet GetShortUnitTypes(string iCompanyId)
        {
            UnitTypesData tUnitTypesData = new UnitTypesData(ModuleConfig.GetSettings().ConnectionString);
            return tUnitTypesData.GetShortUnitTypes(iCompanyId);
        }

        /// <summary>
        /// The caller's DataSet is handed over unchanged, and the data layer's string reply is
        /// passed back without being inspected.
        /// </summary>
        public string UpdateUnitTypes(DataSet iDataSet)
        {
            UnitTypesData tUnitTypesData = new UnitTypesData(ModuleConfig.GetSettings().ConnectionString);
            return tUnitTypesData.UpdateUnitTypes(iDataSet);
        }
    }
}
