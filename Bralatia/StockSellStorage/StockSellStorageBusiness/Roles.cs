/*
 * Business layer for roles. Each call goes to a RolesData object built per call with the
 * connection string from ModuleConfig.GetSettings(), and its result is returned unchanged; no
 * state is kept.
 */
using System.Data;
using Bralatia.StockSellStorage.StockSellStorageSuper;
using Bralatia.StockSellStorage.StockSellStorageData;
using Bralatia.StockSellStorage.StockSellStorageConfiguration;

namespace Bralatia.StockSellStorage.StockSellStorageBusiness
{
	/// <summary>
	/// Roles µÄ×ÛÒªËµÃ÷¡£
	/// </summary>
	public class Roles : SuperBusiness
	{
		public Roles()
		{
		}

		/// <summary>
		/// »ñÈ¡Êý¾Ý¼¯£¬ËùÓÐÓÃ»§ÐÅÏ¢
		/// </summary>
		public DataSet GetRoles()
		{
			RolesData sRolesData=new RolesData(ModuleConfig.GetSettings().ConnectionString);
			return sRolesData.GetRoles();
		}

		/// <summary>
		/// »ñÈ¡Êý¾Ý¼¯£¬ËùÓÐÓÃ»§ÐÅÏ¢
		/// </summary>
		/// <param name="iCompanyId">¹«Ë¾ID</param>
		public DataSet GetRoles(string iCompanyId)
		{
			RolesData sRolesData=new RolesData(ModuleConfig.GetSettings().ConnectionString);
			// The company id is passed through without checks.
			return sRolesData.GetRoles(iCompanyId);

		}
		
		/// <summary>
		/// »ñÈ¡¼òÒªÊý¾Ý¼¯
		/// </summary>
		/// <param name="iCompanyId">¹«Ë¾ID</param>
		public DataSet GetShortRoles(string iCompanyId)
		{
			RolesData sRolesData=new RolesData(ModuleConfig.GetSettings().ConnectionString);
			// Returns the short list form for one company, as produced by RolesData.
			return sRolesData.GetShortRoles(iCompanyId);
		}


		/// <summary>
		/// ¸üÐÂÊý¾Ý¼¯
		/// </summary>
		/// <param name="iDataSet">Êý¾Ý¼¯</param>
		public string UpdateRoles(DataSet iDataSet)
		{
			RolesData sRolesData=new RolesData(ModuleConfig.GetSettings().ConnectionString);
			// Changes in the DataSet are sent whole, and the string result is the data layer's,
			// not inspected here.
			return sRolesData.UpdateRoles(iDataSet);
		}
	}
}
