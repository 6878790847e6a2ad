/*
 * Business layer for providers. Each query or update goes to a ProvidersData object created per
 * call with the connection string from ModuleConfig.GetSettings(), and its DataSet or status
 * string is returned as is. The class holds no state and adds no filtering, checks or column work
 * of its own.
 */
using System.Data;
using Bralatia.StockSellStorage.StockSellStorageSuper;
using Bralatia.StockSellStorage.StockSellStorageData;
using Bralatia.StockSellStorage.StockSellStorageConfiguration;

namespace Bralatia.StockSellStorage.StockSellStorageBusiness
{
	/// <summary>
	/// Providers µÄ×ÛÒªËµÃ÷¡£
	/// </summary>
	public class Providers : SuperBusiness
	{
		public Providers()
		{
		}

		/// <summary>
		/// »ñÈ¡Êý¾Ý¼¯£¬ËùÓÐ¹©Ó¦ÉÌÐÅÏ¢
		/// </summary>
		public  DataSet GetProviders()
		{
			ProvidersData sProvidersData=new ProvidersData(ModuleConfig.GetSettings().ConnectionString);
			return sProvidersData.GetProviders();

		}

		/// <summary>
		/// »ñÈ¡Êý¾Ý¼¯£¬ËùÓÐ¹©Ó¦ÉÌÐÅÏ¢
		/// </summary>
		/// <param name="iCompanyId">¹«Ë¾ID</param>
		public  DataSet GetProviders(string iCompanyId)
		{
			ProvidersData sProvidersData=new ProvidersData(ModuleConfig.GetSettings().ConnectionString);
			return sProvidersData.GetProviders(iCompanyId);

		}

		/// <summary>
		/// »ñÈ¡Êý¾Ý¼¯
		/// </summary>
		/// <param name="iProviderId">¹©Ó¦ÉÌId</param>
		/// <param name="iProviderName">¹©Ó¦ÉÌÃû³Æ</param>
		/// <param name="iProviderLinkman">¹©Ó¦ÉÌÁªÏµÈË</param>
		/// <param name="iProviderStatus">¹©Ó¦ÉÌ×´Ì¬</param>
		/// <param name="iCompanyId">¹«Ë¾Id</param>
		public  DataSet GetProviders(string iProviderId ,string iProviderName,string iProviderLinkman,string iProviderStatus,string iCompanyId)
		{
			ProvidersData sProvidersData=new ProvidersData(ModuleConfig.GetSettings().ConnectionString);
			// The five search values reach the data layer in the same order as the parameters,
			// with no empty or null checks here.
			return sProvidersData.GetProviders(iProviderId,iProviderName,iProviderLinkman,iProviderStatus,iCompanyId);
		}

		/// <summary>
		/// »ñÈ¡¼òÒªÊý¾Ý¼¯
		/// </summary>
		/// <param name="iCompanyId">¹«Ë¾ID</param>
		public DataSet GetShortProviders(string iCompanyId)
		{
			ProvidersData sProvidersData=new ProvidersData(ModuleConfig.GetSettings().ConnectionString);
			// Returns the short form of the provider list for one company, as built by
			// ProvidersData.
			return sProvidersData.GetShortProviders(iCompanyId);
		}

		/// <summary>
		/// ¸üÐÂÊý¾Ý¼¯
		/// </summary>
		/// <param name="iDataSet">Êý¾Ý¼¯</param>
		public  string UpdateProviders(DataSet iDataSet)
		{
			ProvidersData sProvidersData=new ProvidersData(ModuleConfig.GetSettings().ConnectionString);
			// The DataSet's changes are handed over whole, and the returned string is the data
			// layer's own result, unchecked here.
			return sProvidersData.UpdateProviders(iDataSet);
		}
	}
}
