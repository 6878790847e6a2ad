/*
 * Offers store-house list reads and a batch update, each call forwarding to a new StoreHousesData
 * on the configured connection string with no post-processing. GetStoreHouses has three overloads,
 * told apart by argument count: none, a company id, or id, name, linkman, status and company
 * filters.
 */
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data;
using Bralatia.StockSellStorage.StockSellStorageConfiguration;
using Bralatia.StockSellStorage.StockSellStorageData;
using Bralatia.StockSellStorage.StockSellStorageSuper;

/// <summary>
/// ─＊瓜al皑w更机碱
/// StoreHouses ┯StockSellStorage.StockSellStorageSuper.SuperBusiness呆斥
/// </summary>

namespace Bralatia.StockSellStorage.StockSellStorageBusiness
{
	/// <summary>
	/// StoreHouses 的摘要说明。
	/// </summary>
	public class StoreHouses:SuperBusiness
	{
		/// <summary>
		/// Empty constructor; the class keeps no state.
		/// </summary>
		public StoreHouses()
		{
		}

		/// <summary>
		/// 喊牟俗M期过ις姚P难妖案干
		/// </summary>
		/// <returns>包含有关期过ις姚P难武谔</returns>
		public DataSet GetStoreHouses()
		{
			// The parameterless overload passes no company id, so any company restriction is left
			// to the data layer.
			StoreHousesData mStoreHousesData = new StoreHousesData(ModuleConfig.GetSettings().ConnectionString);
			return mStoreHousesData.GetStoreHouses();
		}

		/// <summary>
		/// 喊撼宰鞴舻母鞑Δ恋-hG
		/// </summary>
		/// <param name="iCompanyId">q腹｜</param>
		/// <returns>包含有关撼宰鞴舻母鞑Δ恋-hH腹_涵志;左嗟幽ToΩ L.</returns>
		public DataSet GetStoreHouses(string iCompanyId)
		{
			StoreHousesData mStoreHousesData = new StoreHousesData(ModuleConfig.GetSettings().ConnectionString);
			return mStoreHousesData.GetStoreHouses(iCompanyId);
		}

		/// <summary>
		/// Υ碣d高喊arΘ邯
		/// </summary>
		/// <param name="iStoreHouseId">atΦ糧干臕s腹</param>
		/// <param name="iStoreHouseName">atΦ糈</param>
		/// <param name="iStoreHouseLinkman">atΦ喑栋</param>
		/// <param name="iStoreHouseStatus">atΦρ侇ア</param>
		/// <param name="iCompanyId">q腹｜</param>
		/// <returns>at皮Κ</returns>
		public DataSet GetStoreHouses(string iStoreHouseId,string iStoreHouseName,string iStoreHouseLinkman,string iStoreHouseStatus,string iCompanyId)
		{
			// All five filter strings are forwarded in order; how empty values are treated is up
			// to the data layer.
			StoreHousesData mStoreHousesData = new StoreHousesData(ModuleConfig.GetSettings().ConnectionString);
			return mStoreHousesData.GetStoreHouses(iStoreHouseId,iStoreHouseName,iStoreHouseLinkman,iStoreHouseStatus,iCompanyId);
		}

		/// <summary>
		/// @Ωъaΰa徨c諏啥猍
		/// </summary>
		/// <param name="iCompanyId">q腹｜</param>
		/// <returns>al皑w&amp;乾渤X腹s腹PW嘿渤</returns>
		public DataSet GetShortStoreHouses(string iCompanyId)
		{
			// Returns whatever StoreHousesData.GetShortStoreHouses yields for the company,
			// unchanged.
			StoreHousesData mStoreHousesData = new StoreHousesData(ModuleConfig.GetSettings().ConnectionString);
			return mStoreHousesData.GetShortStoreHouses(iCompanyId);
		}

		/// <summary>
		/// 钵atΦ掸繷片
		/// </summary>
		/// <param name="iDataSet">attΦ糧干粗g</param>
		/// <returns>钵</returns>
		public string UpdateStoreHouses(DataSet iDataSet)
		{
			// The DataSet is forwarded as is; the returned string comes from
			// StoreHousesData.UpdateStoreHouses.
			StoreHousesData mStoreHousesData = new StoreHousesData(ModuleConfig.GetSettings().ConnectionString);
			return mStoreHousesData.UpdateStoreHouses(iDataSet);
		}
	}
}
