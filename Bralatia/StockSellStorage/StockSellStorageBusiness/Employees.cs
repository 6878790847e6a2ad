/*
 * Business access to employee records: reads, a seven-field search, a short list, a bulk DataSet
 * update, a background-image update, a password change, a login lookup and a per-employee initial
 * read. Most methods create an EmployeesData on the configured connection string and forward their
 * arguments unchanged. The two password methods differ: they first run each plain password through
 * a new Assist's GetHashPassword, so the data layer only ever receives hashed values from this
 * class.
 */
using System;
using System.Data;
using Bralatia.StockSellStorage.StockSellStorageData;
using Bralatia.StockSellStorage.StockSellStorageSuper;
using Bralatia.StockSellStorage.StockSellStorageConfiguration;

namespace Bralatia.StockSellStorage.StockSellStorageBusiness
{
	/// <summary>
    /// Employees Business 职员信息管理
	/// </summary>
    public class Employees : SuperBusiness
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public Employees()
		{ }
        /// <summary>
        /// 获得员工信息
        /// </summary>
        /// <returns></returns>
        public DataSet GetEmployees()
        {
            EmployeesData employeesData = new EmployeesData(ModuleConfig.GetSettings().ConnectionString);
            return employeesData.GetEmployees();
        }
        /// <summary>
        /// 根据公司编号获得职员信息
        /// </summary>
        /// <param name="iCompanyId"></param>
        /// <returns></returns>
        public DataSet GetEmployees(string iCompanyId)
        {
            EmployeesData employeesData = new EmployeesData(ModuleConfig.GetSettings().ConnectionString);
            return employeesData.GetEmployees(iCompanyId);
        }

        /// <summary>
        /// This search overload takes seven string filters, forwarded in this order with the
        /// company id last. Sex and the position, department and role ids are also strings, and
        /// none is validated here.
        /// </summary>
        public DataSet GetEmployees(string iEmployeeId, string iEmployeeName, string iEmployeeSex, string iPositionId, string iDepartmentId, string iRoleId, string iCompanyId)
        {
            EmployeesData employeesData = new EmployeesData(ModuleConfig.GetSettings().ConnectionString);
            return employeesData.GetEmployees(iEmployeeId, iEmployeeName, iEmployeeSex, iPositionId, iDepartmentId, iRoleId, iCompanyId);
        }

        /// <summary>
        /// 根据公司Id获得可用项目的员工信息
        /// </summary>
        /// <param name="iCompanyId"></param>
        /// <returns></returns>
        public DataSet GetShortEmployees(string iCompanyId)
        {
            EmployeesData employeesData = new EmployeesData(ModuleConfig.GetSettings().ConnectionString);
            return employeesData.GetShortEmployees(iCompanyId);
        }


        /// <summary>
        /// 更新员工信息
        /// </summary>
        /// <param name="iDataSet"></param>
        /// <returns></returns>
        public string UpdateEmployees(DataSet iDataSet)
        {
            EmployeesData employeesData = new EmployeesData(ModuleConfig.GetSettings().ConnectionString);
            return employeesData.UpdateEmployees(iDataSet);
        }

        /// <summary>
        /// 更新背景图片
        /// </summary>
        /// <param name="iEmployeeId"></param>
        /// <param name="iCompanyId"></param>
        /// <param name="iEmployeeBackground"></param>
        /// <returns></returns>
        public string UpdateEmployeeBackGroundImage(string iEmployeeId, string iCompanyId, string iEmployeeBackground)
        {
            // iEmployeeBackground is a string forwarded as is; nothing here checks that it names a
            // usable image.
            EmployeesData employeesData = new EmployeesData(ModuleConfig.GetSettings().ConnectionString);
            return employeesData.UpdateEmployeeBackGroundImage(iEmployeeId, iCompanyId, iEmployeeBackground);
        }
        /// <summary>
        /// 更新用户密码
        /// </summary>
        /// <param name="iCompanyId"></param>
        /// <param name="iEmployeeId"></param>
        /// <param name="iOldEmployeePassword"></param>
        /// <param name="iNewEmployeePassword"></param>
        /// <returns></returns>
        public string UpdateEmployeePassword(string iCompanyId,
            string iEmployeeId, string iOldEmployeePassword, string iNewEmployeePassword,
            string iOperator, DateTime iOperationTime)
        {
            // Old and new passwords both go through the same GetHashPassword call as the login
            // lookup, so all password values reach the data layer in one form. If the hashing
            // changes in one method, the other must change with it.
            Assist assist = new Assist();
            EmployeesData employeesData = new EmployeesData(ModuleConfig.GetSettings().ConnectionString);
            // Operator and operation time are passed through unhashed; only the two password
            // arguments are transformed.
            return employeesData.UpdateEmployeePassword(iCompanyId, iEmployeeId,
                assist.GetHashPassword(iOldEmployeePassword), assist.GetHashPassword(iNewEmployeePassword), iOperator, iOperationTime);
        }
        /// <summary>
        /// 根据用户名和密码获得该用户
        /// </summary>
        /// <param name="iCompanyId"></param>
        /// <param name="iEmployeeId"></param>
        /// <param name="iEmployeePassword"></param>
        /// <returns></returns>
        public DataSet GetEmployeeByIdPassword(string iCompanyId, string iEmployeeId, string iEmployeePassword)
        {
            // For the login lookup only the hash of iEmployeePassword is passed on. A match
            // therefore depends on the data layer holding values produced by this same
            // GetHashPassword.
            Assist assist = new Assist();
            EmployeesData employeesData = new EmployeesData(ModuleConfig.GetSettings().ConnectionString);
            return employeesData.GetEmployeeByIdPassword(iCompanyId, iEmployeeId, assist.GetHashPassword(iEmployeePassword));
        }
        /// <summary>
        /// 根据职员ID获得职员名称
        /// </summary>
        /// <param name="iEmployeeId"></param>
        /// <returns></returns>
        public DataSet GetEmployeeInitial(string iCompanyId, string iEmployeeId)
        {
            EmployeesData employeesData = new EmployeesData(ModuleConfig.GetSettings().ConnectionString);
            // The argument order flips here: this method takes company then employee, but the data
            // method receives the employee id first. Both are strings, so a mismatch would compile
            // silently; keep the swap if either signature changes.
            return employeesData.GetEmployeesInitial(iEmployeeId, iCompanyId);
        }
    }
}
