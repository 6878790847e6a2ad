/*
 * Holds the working context for a session: per-instance company, employee, report, print and
 * permission settings exposed through properties, plus public static fields for the currently
 * chosen department, product, customer, account and similar items, which any code can read or
 * overwrite without an instance. It also hashes passwords, builds time-based primary keys and
 * loads the permission flags from a data row. All 86 permission flags stay false until SetPowers
 * fills them.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Web.Security;

namespace Bralatia.StockSellStorage.StockSellStorageBusiness
{
    /// <summary>
    /// Instance members belong to one Assist object, while the static selection fields and the
    /// random generator are shared by every Assist object.
    /// </summary>
    public class Assist
    {
        // 启用年度采用月结算天数
        private DateTime companyAccountMonthDate = System.DateTime.Now;
        // 启用年度采用月开始日期
        private DateTime companyAccountMonthDateToday = System.DateTime.Now;
        // 是否使用会计系统
        private bool companyIsUseAccount = true;
        // 公司税率
        private int companyTaxPercent = 0;
        // 公司税率（-1表示未选择）
        public static int taxPercent = -1;
        // 公司编号
        private string companyId = "0000";
        // 职员编号
        private string employeeId = "00000";
        // 职员姓名
        private string employeeName = "张三";
        // 职员性别名称
        public static string sexName = "";
        // 职员备注
        public static string remark = "";
        // 部门编号
        public static string departmentId = "";
        // 部门名称
        public static string departmentName = "";
        // 职位编号
        public static string positionId = "";
        // 职位名称
        public static string positionName = "";
        // 车队队编号
        public static string truckTeamId = "";
        // 车队队名称
        public static string truckTeamName = "";
        // 地区编号
        public static string areaId = "";
        // 地区名称
        public static string areaName = "";
        // 计量方式编号
        public static string weightTypeId = "";
        // 计量方式名称
        public static string weightTypeName = "";
        // 单位方式编号
        public static string unitTypeId = "";
        // 单位方式名称
        public static string unitTypeName = "";
        // 商品类别编号
        public static string productCategoryId = "";
        // 商品类别名称
        public static string productCategoryName = "";
        // 仓库编号
        public static string storeHouseId = "";
        // 仓库名称
        public static string storeHouseName = "";
        // 商品编号
        public static string productId = "";
        // 商品名称
        public static string productName = "";
        // 商品批发价
        public static double productBatchPrice = 0;
        // 商品零售价
        public static double productGroceryPrice = 0;
        // 商品成本价
        public static double productCostPrice = 0;
        // 商品成本
        public static double productCost = 0;
        // 商品进出数量
        public static int productQuantity = 0;
        // 供应商编号
        public static string providerId = "";
        // 供应商名称
        public static string providerName = "";
        // 付款方式
        public static string payModeId = "";
        // 付款方式名称
        public static string payModeName = "";
        // 客户编号
        public static string customerId = "";
        // 客户名称
        public static string customerName = "";
        // 费用方式编号
        public static string costModeId = "";
        // 费用方式名称
        public static string costModeName = "";
        // 税收方式编号
        public static string taxModeId = "";
        // 税收方式名称
        public static string taxModeName = "";
        // 角色编号
        public static string roleId = "";
        // 角色名称
        public static string roleName = "";
        // 账目编号
        public static string accountId = "";
        // 账目名称
        public static string accountName = "";
        // 账目提要
        public static string accountSummary = "";
        // 公司报表表头
        private string companyReportHeader = "示例科技有限公司";
        // 背景图片路径
        private string backgroundImageUrl = "";
        // 身份权限
        private bool[] powers = new bool[86];

        // 获得散列安全密码
        public string GetHashPassword(string iPassword)
        {
            // ASP.NET hashes the text with SHA-1 and returns the digest as a 40-character
            // hexadecimal string, so the same password always gives the same text and a stored
            // hash can be compared with the hash of typed input.
            return FormsAuthentication.HashPasswordForStoringInConfigFile(iPassword, "SHA1");

        }

        /// <summary>
        /// 打印设置
        /// </summary>
        private PrintSettings printSetting = new PrintSettings();
        // 是否是简体中文操作系统
        private bool isNT = true;
     

        /// <summary>
        /// One generator is shared by all instances, so keys made in quick succession draw from a
        /// single random sequence rather than from generators seeded at nearly the same moment.
        /// </summary>
        private static readonly System.Random ranNum = new System.Random();

        // 按年月日时分秒生成主键
        public string GetPrimaryKeyByDate()
        {
            // System.Random is not thread-safe, so the lock keeps concurrent callers from running
            // the four Next calls at the same time and corrupting its state.
            lock (ranNum)
            {
                // The 12-digit two-digit-year-to-second stamp plus four random digits, each 0 to
                // 9, gives a 16-character key; only those four digits separate keys made within
                // the same second.
                return System.DateTime.Now.ToString("yyMMddHHmmss") + ranNum.Next(10) + ranNum.Next(10) + ranNum.Next(10) + ranNum.Next(10);
            }
            
        }

        // 设置身份权限
        public void SetPowers(DataRow iDr)
        {
            // k walks the array from 0 while i walks the row's columns from 30, so column 30 fills
            // powers[0] and column 115 fills powers[85].
            int k = 0;
            for (int i = 30; i < 86 + 30; i++)
            {
                // The row needs at least 116 columns, and a DBNull cell makes Convert.ToBoolean
                // throw InvalidCastException; numeric cells give true for nonzero values and
                // strings must read True or False.
                powers[k] = Convert.ToBoolean(iDr[i]);
                k = k + 1;
            }
        }

        public bool IsNT { get => isNT; set => isNT = value; }
        public DateTime CompanyAccountMonthDateToday { get => companyAccountMonthDateToday; set => companyAccountMonthDateToday = value; }
        public DateTime CompanyAccountMonthDate { get => companyAccountMonthDate; set => companyAccountMonthDate = value; }
        public bool CompanyIsUseAccount { get => companyIsUseAccount; set => companyIsUseAccount = value; }
        public int CompanyTaxPercent { get => companyTaxPercent; set => companyTaxPercent = value; }
        public string CompanyId { get => companyId; set => companyId = value; }
        public string EmployeeId { get => employeeId; set => employeeId = value; }
        public string EmployeeName { get => employeeName; set => employeeName = value; }
        public string CompanyReportHeader { get => companyReportHeader; set => companyReportHeader = value; }
        public string BackgroundImageUrl { get => backgroundImageUrl; set => backgroundImageUrl = value; }
        public PrintSettings PrintSetting { get => printSetting; set => printSetting = value; }
        /// <summary>
        /// The getter hands out the array itself, so writing an element changes this object's
        /// flags; a replacement array shorter than 86 makes SetPowers fail with an index error.
        /// </summary>
        public bool[] Powers { get => powers; set => powers = value; }
    }
}
