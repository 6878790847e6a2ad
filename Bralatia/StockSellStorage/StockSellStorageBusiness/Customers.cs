/*
 * Business access to customer records: reads of all customers, by company, by a five-field search
 * and as the short list, plus a DataSet update. Each method creates its own CustomersData on the
 * configured connection string and returns the result as is, keeping no state between calls.
 */
using System.Data;
using Bralatia.StockSellStorage.StockSellStorageData;
using Bralatia.StockSellStorage.StockSellStorageSuper;
using Bralatia.StockSellStorage.StockSellStorageConfiguration;

namespace Bralatia.StockSellStorage.StockSellStorageBusiness
{
	/// <summary>
    /// Customers Business 客户信息管理
	/// </summary>
	public class Customers : SuperBusiness
	{
        /// <summary>
        /// 构造函数
        /// </summary>
        public Customers()
		{ }
        /// <summary>
        /// 获得客户信息
        /// </summary>
        /// <returns></returns>
        public DataSet GetCustomers()
        {
            CustomersData customersData = new CustomersData(ModuleConfig.GetSettings().ConnectionString);
            return customersData.GetCustomers();
        }
        /// <summary>
        /// 根据公司编号获得客户信息
        /// </summary>
        /// <param name="iCompanyId"></param>
        /// <returns></returns>
        public DataSet GetCustomers(string iCompanyId)
        {
            // The company id is forwarded without any null or empty check.
            CustomersData customersData = new CustomersData(ModuleConfig.GetSettings().ConnectionString);
            return customersData.GetCustomers(iCompanyId);
        }

        /// <summary>
        /// All five search filters are strings, including iCustomerStatus, and they are forwarded
        /// in this order with the company id last. Nothing is trimmed or null-checked here, so how
        /// an empty filter behaves is decided by CustomersData.
        /// </summary>
        public DataSet GetCustomers(string iCustomerId, string iCustomerName, string iCustomerLinkman, string iCustomerStatus, string iCompanyId)
        {
            CustomersData customersData = new CustomersData(ModuleConfig.GetSettings().ConnectionString);
            return customersData.GetCustomers(iCustomerId, iCustomerName, iCustomerLinkman, iCustomerStatus, iCompanyId);
        }
        /// <summary>
        /// 根据公司Id获得可用项目的客户信息
        /// </summary>
        /// <param name="iCompanyId"></param>
        /// <returns></returns>
        public DataSet GetShortCustomers(string iCompanyId)
        {
            // This uses a separate data method from GetCustomers(iCompanyId), so the results of
            // the two need not match.
            CustomersData customersData = new CustomersData(ModuleConfig.GetSettings().ConnectionString);
            return customersData.GetShortCustomers(iCompanyId);
        }
        /// <summary>
        /// 更新客户信息
        /// </summary>
        /// <param name="iDataSet"></param>
        /// <returns></returns>
        public string UpdateCustomers(DataSet iDataSet)
        {
            // The update result string passes back unexamined.
            CustomersData customersData = new CustomersData(ModuleConfig.GetSettings().ConnectionString);
            return customersData.UpdateCustomers(iDataSet);
        }
    }
}
