/*
 * Business access to department records, with three reads (all rows, by company, and the short
 * list by company) and one DataSet update. Each method creates a new DepartmentsData on the
 * configured connection string and returns the data layer's result unchanged.
 */
using System.Data;
using Bralatia.StockSellStorage.StockSellStorageData;
using Bralatia.StockSellStorage.StockSellStorageSuper;
using Bralatia.StockSellStorage.StockSellStorageConfiguration;

namespace Bralatia.StockSellStorage.StockSellStorageBusiness
{
	/// <summary>
    /// Departments Business 部门信息管理
	/// </summary>
	public class Departments : SuperBusiness
	{
        /// <summary>
        /// 构造函数
        /// </summary>
        public Departments()
		{ }
        /// <summary>
        /// 获得部门信息
        /// </summary>
        /// <returns></returns>
        public DataSet GetDepartments()
        {
            DepartmentsData departmentsData = new DepartmentsData(ModuleConfig.GetSettings().ConnectionString);
            return departmentsData.GetDepartments();
        }
        /// <summary>
        /// 根据公司编号获得部门信息
        /// </summary>
        /// <param name="iCompanyId"></param>
        /// <returns></returns>
        public DataSet GetDepartments(string iCompanyId)
        {
            // The company id is forwarded unchecked, so null or empty values are not rejected at
            // this layer.
            DepartmentsData departmentsData = new DepartmentsData(ModuleConfig.GetSettings().ConnectionString);
            return departmentsData.GetDepartments(iCompanyId);
        }
        /// <summary>
        /// 根据公司Id获得可用项目的部门信息
        /// </summary>
        /// <param name="iCompanyId"></param>
        /// <returns></returns>
        public DataSet GetShortDepartments(string iCompanyId)
        {
            // This calls a separate data method from GetDepartments(iCompanyId), so its rows and
            // columns need not match that result.
            DepartmentsData departmentsData = new DepartmentsData(ModuleConfig.GetSettings().ConnectionString);
            return departmentsData.GetShortDepartments(iCompanyId);
        }
        /// <summary>
        /// 更新部门信息
        /// </summary>
        /// <param name="iDataSet"></param>
        /// <returns></returns>
        public string UpdateDepartments(DataSet iDataSet)
        {
            // The whole DataSet is handed on and the returned string is passed back without
            // inspection.
            DepartmentsData departmentsData = new DepartmentsData(ModuleConfig.GetSettings().ConnectionString);
            return departmentsData.UpdateDepartments(iDataSet);
        }
    }
}
