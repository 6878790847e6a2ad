/*
 * Forwards weight-type lookups and saves to a WeightTypesData created per call from the module's
 * configured connection string. There is no caching or shared instance, so each call opens its own
 * path to the data layer.
 */
using System.Data;
using Bralatia.StockSellStorage.StockSellStorageConfiguration;
using Bralatia.StockSellStorage.StockSellStorageData;
using Bralatia.StockSellStorage.StockSellStorageSuper;

namespace Bralatia.StockSellStorage.StockSellStorageBusiness
{
    public class WeightTypes : SuperBusiness
    {
        public WeightTypes()
        {}

		public DataSet GetWeightTypes()
		{
            WeightTypesData tWeightTypesData = new WeightTypesData(ModuleConfig.GetSettings().ConnectionString);
			return tWeightTypesData.GetWeightTypes();
		}

        public DataSet GetWeightTypes(string iCompanyId)
        {
            WeightTypesData tWeightTypesData = new WeightTypesData(ModuleConfig.GetSettings().ConnectionString);
            return tWeightTypesData.GetWeightTypes(iCompanyId);
        }

        /// <summary>
        /// Takes the same company id as the full-list overload. The difference between the short
        /// and full results is decided entirely by WeightTypesData.
        /// </summary>
        public DataSet GetShortWeightTypes(string iCompanyId)
        {
            WeightTypesData tWeightTypesData = new WeightTypesData(ModuleConfig.GetSettings().ConnectionString);
            return tWeightTypesData.GetShortWeightTypes(iCompanyId);
        }

		/// <summary>
		/// Persists the caller's DataSet as given and returns the data layer's string unchanged to
		/// the caller.
		/// </summary>
		public string UpdateWeightTypes(DataSet iDataSet)
		{
            WeightTypesData tWeightTypesData = new WeightTypesData(ModuleConfig.GetSettings().ConnectionString);
			return tWeightTypesData.UpdateWeightTypes(iDataSet);
		}
    }
}
