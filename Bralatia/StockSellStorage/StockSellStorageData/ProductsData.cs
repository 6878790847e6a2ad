/*
 * Reads and writes product records through the inherited GetDataSet, UpdateDataSet and
 * RunProcedure helpers. Queries are built as SQL text, with every string value first passed
 * through EscapeSqlValue. Stock quantity changes go through stored procedures with positional
 * OleDb parameters. The full product loads chain several lookup tables into one DataSet and return
 * null as soon as any step yields null. Each stock or sell item row becomes one
 * UpdateProductsQuantityProc call, with sells negated, and the error text of every call is
 * concatenated into one result that is empty when nothing reported an error.
 */
using System;
using System.Data;
using System.Data.OleDb;

namespace Bralatia.StockSellStorage.StockSellStorageData
{
	/// <summary>
	/// 产品类。
	/// </summary>
	public class ProductsData : StockSellStorageSuper.SuperData
	{
		public ProductsData()
		{
		}

		public ProductsData(string iConnectionString)
			: base(iConnectionString)
		{}

		/// <summary>
		/// 转义SQL字符串中的单引号。
		/// </summary>
		/// <param name="iValue">原始值。</param>
		/// <returns>转义后的值。</returns>
		private static string EscapeSqlValue(string iValue)
		{
			// Doubles each single quote so a value can sit inside a quoted SQL literal, for
			// example A'B becomes A''B. Null passes through as null, which string concatenation
			// then renders as nothing between the quotes.
			return iValue == null ? null : iValue.Replace("'", "''");
		}

		/// <summary>
		/// 取得表中的所有记录。
		/// </summary>
		/// <returns>数据集。</returns>
		public DataSet GetProducts() 
		{
			// 取得Products表。
			string querySQL = "SELECT * FROM StockSellStorage_Products WHERE '1'='1' ";
			querySQL += " ORDER BY ProductId ";
			string tableName = "StockSellStorage_Products";
			// The products table is loaded first, and each later call passes the same DataSet back
			// in so the lookup tables accumulate beside it. A null result at any step is returned
			// at once, and the remaining tables are not loaded.
			DataSet _dataSet = GetDataSet(querySQL, tableName);

			// 检测返回值。
			if (_dataSet == null) return _dataSet;
			
			// 取得ProductCategorys表。
			querySQL = "SELECT ProductCategoryId, CompanyId, ProductCategoryName FROM StockSellStorage_ProductCategorys WHERE '1'='1' ";
			// The lookup tables in this overload carry no company filter, so rows of every company
			// are loaded, each ordered by its own id.
			querySQL += " ORDER BY ProductCategoryId ";
			tableName = "StockSellStorage_ProductCategorys";

			// 把表添加到数据集中。
			_dataSet = GetDataSet(querySQL, tableName, _dataSet);

			// 检测返回值。
			if (_dataSet == null) return _dataSet;
			
			// 取得UnitTypes表。
			querySQL = "SELECT UnitTypeId, CompanyId, UnitTypeName FROM StockSellStorage_UnitTypes WHERE '1'='1' ";
			querySQL += " ORDER BY UnitTypeId ";
			tableName = "StockSellStorage_UnitTypes";

			// 把表添加到数据集中。
			_dataSet = GetDataSet(querySQL, tableName, _dataSet);

			// 检测返回值。
			if (_dataSet == null) return _dataSet;
			
			// 取得WeightTypes表。
			querySQL = "SELECT WeightTypeId, CompanyId, WeightTypeName FROM StockSellStorage_WeightTypes WHERE '1'='1' ";
			querySQL += " ORDER BY WeightTypeId ";
			tableName = "StockSellStorage_WeightTypes";

			// 把表添加到数据集中。
			_dataSet = GetDataSet(querySQL, tableName, _dataSet);

			// 检测返回值。
			if (_dataSet == null) return _dataSet;
			
			// 取得Areas表。
			querySQL = "SELECT AreaId, CompanyId, AreaName FROM StockSellStorage_Areas WHERE '1'='1' ";
			querySQL += " ORDER BY AreaId ";
			tableName = "StockSellStorage_Areas";

			// 把表添加到数据集中。
			_dataSet = GetDataSet(querySQL, tableName, _dataSet);

			// 返回结果。
			return _dataSet;
		}

		/// <summary>
		/// 根据仓库编号取得产品记录。
		/// </summary>
		/// <param name="iCompanyId">公司编号。</param>
		/// <param name="iStoreHouseId">仓库编号。</param>
		/// <returns>数据集。</returns>
		public DataSet GetProductsByStoreHouse(string iCompanyId, string iStoreHouseId) 
		{
			// 设置存储过程相关参数。
			OleDbParameter[] commandParameters = new OleDbParameter[]
				{
					new OleDbParameter("CompanyId", OleDbType.VarChar, 4),
					new OleDbParameter("StoreHouseId", OleDbType.VarChar, 16)
				};
			// OleDb binds these by position, so the array order must follow the procedure's
			// parameter order. The VarChar sizes of 4 and 16 bound the company and storehouse ids
			// that are sent.
			commandParameters[0].Value = iCompanyId;
			commandParameters[1].Value = iStoreHouseId;

			// 执行存储过程。
			DataSet _dataSet = RunProcedure("sp_ProductQuantitys_GetProductQuantityByStoreHouseId", commandParameters, "StockSellStorage_Products");
			if (_dataSet == null) return _dataSet;

			// Product names of the company are added under their own table name,
			// StockSellStorage_ProductsForName, so they stay apart from the procedure's rows
			// already held as StockSellStorage_Products.
			string querySQL = "SELECT ProductId, CompanyId, ProductName FROM StockSellStorage_Products WHERE CompanyId ='" + EscapeSqlValue(iCompanyId) + "'";
			querySQL += " ORDER BY ProductId ";
			string tableName = "StockSellStorage_ProductsForName";

			// 把表添加到数据集中。
			return GetDataSet(querySQL, tableName, _dataSet);
		}

		/// <summary>
		/// 用于计算产品总价格和平均价格。
		/// </summary>
		/// <param name="iCompanyId">公司编号。</param>
		/// <returns>错误信息。</returns>
		public string CaluProductPrices(string iCompanyId) 
		{
			// 取得数据集。
			string querySQL = "SELECT * FROM StockSellStorage_Products WHERE CompanyId ='" + EscapeSqlValue(iCompanyId) + "'";
			// The same query text and table name are handed to UpdateDataSet at the end, and only
			// the rows changed by the loop are passed, through GetChanges.
			string tableName = "StockSellStorage_Products";
			DataSet _dataSet = GetDataSet(querySQL, tableName);
			
			// 计算并赋数据值。
			for (int i = 0 ; i < _dataSet.Tables["StockSellStorage_Products"].Rows.Count ; i++) 
			{
				DataRow row = _dataSet.Tables["StockSellStorage_Products"].Rows[i];
				// A price is computed only when both totals are neither empty nor the text 0, and
				// is otherwise set to 0, which also avoids dividing by zero. Example:
				// ProductSumInputTotal 150 and ProductQuantityInputTotal 4 give 150 / 4 = 37.5.
				if (row["ProductQuantityInputTotal"].ToString() != "" && row["ProductQuantityInputTotal"].ToString() != "0" && row["ProductSumInputTotal"].ToString() != "" && row["ProductSumInputTotal"].ToString() != "0")
					row["ProductPrice"] = Convert.ToDouble(row["ProductSumInputTotal"]) / Convert.ToInt32(row["ProductQuantityInputTotal"]);
				else
					row["ProductPrice"] = 0;
			}

			// 更新数据。
			return UpdateDataSet(_dataSet.GetChanges(), querySQL, tableName);
		}

		/// <summary>
		/// 取得表中的某公司制下的所有记录。
		/// </summary>
		/// <param name="iCompanyId">公司编号。</param>
		/// <returns>数据集。</returns>
		public DataSet GetProducts(string iCompanyId) 
		{
			// 取得Products表。
			string querySQL = "SELECT * FROM StockSellStorage_Products WHERE CompanyId ='" + EscapeSqlValue(iCompanyId) + "'";
			// Same chain as the parameterless overload, but the products and every lookup table
			// are limited to the given company.
			querySQL += " ORDER BY ProductId ";
			string tableName = "StockSellStorage_Products";
			DataSet _dataSet = GetDataSet(querySQL, tableName);

			// 检测返回值。
			if (_dataSet == null) return _dataSet;
			
			// 取得ProductCategorys表。
			querySQL = "SELECT ProductCategoryId, CompanyId, ProductCategoryName FROM StockSellStorage_ProductCategorys WHERE CompanyId ='" + EscapeSqlValue(iCompanyId) + "'";
			querySQL += " ORDER BY ProductCategoryId ";
			tableName = "StockSellStorage_ProductCategorys";

			// 把表添加到数据集中。
			_dataSet = GetDataSet(querySQL, tableName, _dataSet);

			// 检测返回值。
			if (_dataSet == null) return _dataSet;
			
			// 取得UnitTypes表。
			querySQL = "SELECT UnitTypeId, CompanyId, UnitTypeName FROM StockSellStorage_UnitTypes WHERE CompanyId ='" + EscapeSqlValue(iCompanyId) + "'";
			querySQL += " ORDER BY UnitTypeId ";
			tableName = "StockSellStorage_UnitTypes";

			// 把表添加到数据集中。
			_dataSet = GetDataSet(querySQL, tableName, _dataSet);

			// 检测返回值。
			if (_dataSet == null) return _dataSet;
			
			// 取得WeightTypes表。
			querySQL = "SELECT WeightTypeId, CompanyId, WeightTypeName FROM StockSellStorage_WeightTypes WHERE CompanyId ='" + EscapeSqlValue(iCompanyId) + "'";
			querySQL += " ORDER BY WeightTypeId ";
			tableName = "StockSellStorage_WeightTypes";

			// 把表添加到数据集中。
			_dataSet = GetDataSet(querySQL, tableName, _dataSet);

			// 检测返回值。
			if (_dataSet == null) return _dataSet;
			
			// 取得Areas表。
			querySQL = "SELECT AreaId, CompanyId, AreaName FROM StockSellStorage_Areas WHERE CompanyId ='" + EscapeSqlValue(iCompanyId) + "'";
			querySQL += " ORDER BY AreaId ";
			tableName = "StockSellStorage_Areas";

			// 把表添加到数据集中。
			_dataSet = GetDataSet(querySQL, tableName, _dataSet);

			// 返回结果。
			return _dataSet;
		}
		
		/// <summary>
		/// 根据三个条件取得表中的所有记录。
		/// </summary>
		/// <param name="iProductId">产品编号。</param>
		/// <param name="iProductName">产品名称。</param>
		/// <param name="iProductCategoryId">产品类别编号。</param>
		/// <param name="iCompanyId">公司编号。</param>
		public DataSet GetProducts(string iProductId, string iProductName, string iProductCategoryId, string iCompanyId) 
		{
			// 准备合成SQL语句。
			string querySQL = "SELECT * FROM view_Products_Areas_ProductCategorys_UnitTypes_WeightTypes WHERE CompanyId ='" + EscapeSqlValue(iCompanyId) + "'";

			// 根据产品编号合成SQL语句。
			if (iProductId != "") querySQL = querySQL + " AND ProductId ='" + EscapeSqlValue(iProductId) + "'";

			// 根据产品名称合成SQL语句。
			if (iProductName != "") querySQL = querySQL + " AND ProductName like '%" + EscapeSqlValue(iProductName) + "%'";

			// 根据产品类别编号合成SQL语句。
			if (iProductCategoryId != "") querySQL = querySQL + " AND ProductCategoryId ='" + EscapeSqlValue(iProductCategoryId) + "'";

			// 添加排序条件。
			querySQL += " ORDER BY ProductId ";

			// 查询表。
			string tableName = "view_Products_Areas_ProductCategorys_UnitTypes_WeightTypes";
			// Only an empty string skips a filter; a null argument is not equal to "" and so adds
			// a condition against an empty value. The name filter matches anywhere in the name, so
			// iProductName bolt adds ProductName like '%bolt%'. All conditions join with AND under
			// the company filter.
			return GetDataSet(querySQL, tableName);
		}

		/// <summary>
		/// 取得表中的所有记录，只含部分经常用到的字段。
		/// </summary>
		/// <param name="iCompanyId">公司编号。</param>
		/// <returns>数据集。</returns>
		public DataSet GetShortProducts(string iCompanyId) 
		{
			// Returns only the id, company, name, price, quantity and sum columns of the company's
			// products.
			string querySQL = "SELECT ProductId, CompanyId, ProductName, ProductPrice, ProductQuantity, ProductSum FROM StockSellStorage_Products WHERE CompanyId ='" + EscapeSqlValue(iCompanyId) + "'";
			querySQL += " ORDER BY ProductId ";
			string tableName = "StockSellStorage_Products";
			return GetDataSet(querySQL, tableName);
		}

		//----------------------------------
		// 报警系统
		//----------------------------------

		/// <summary>
		/// 取得表中的某公司制下的所有库存低于报警数量的产品记录。
		/// </summary>
		/// <param name="iCompanyId">公司编号。</param>
		/// <returns>数据集。</returns>
		public DataSet GetProductsByAlarmQuantity(string iCompanyId) 
		{
			// 取得Products表。
			string querySQL = "SELECT * FROM StockSellStorage_Products WHERE CompanyId ='" + EscapeSqlValue(iCompanyId) + "'";
			// The comparison is strict: a product with quantity 5 and alarm quantity 5 is not
			// listed, while one with quantity 4 is.
			querySQL += " AND ProductQuantity < ProductAlarmQuantity";
			querySQL += " ORDER BY ProductId ";
			string tableName = "StockSellStorage_Products";
			return GetDataSet(querySQL, tableName);
		}

		/// <summary>
		/// 向数据源修改数据。
		/// </summary>
		/// <param name="iDataSet">产品数据集。</param>
		/// <returns>错误信息(如果有误，空字符串如果没有)。</returns>
		public string UpdateProducts(DataSet iDataSet)
		{
			// This select has no filter and goes to UpdateDataSet together with the table name;
			// the rows written are those in iDataSet.
			string querySQL = "SELECT * FROM StockSellStorage_Products ";
			string tableName = "StockSellStorage_Products";

			// 调用公用函数，直接进行修改。
			return UpdateDataSet(iDataSet, querySQL, tableName);
		}

		/// <summary>
		/// 新增Stock时，更新产品库存数量。
		/// </summary>
		/// <param name="iDataSet">进货单明细数据集。</param>
		/// <returns>错误信息(如果有误，空字符串如果没有)。</returns>
		public string UpdateProductsQuantityByStocks(DataSet iDataSet)
		{
			// 定义错误信息。
			string errorInfo = "";
			// Each row of StockSellStorage_StockItems passes its quantity and sum unchanged
			// through the stock procedure. A failing row only appends its error text, and the loop
			// still handles the rows after it.
			for (int i = 0 ; i < iDataSet.Tables["StockSellStorage_StockItems"].Rows.Count ; i++) 
			{
				// 读取、更新以及提交数据。
				DataRow row = iDataSet.Tables["StockSellStorage_StockItems"].Rows[i];
				errorInfo += UpdateProductsQuantityProc(row["ProductId"].ToString(), 
					row["CompanyId"].ToString(), 
					Convert.ToInt32(row["StockItemQuantity"]), 
					Convert.ToDouble(row["StockItemSum"]), 
					true);
			}
			return errorInfo;
		}

		/// <summary>
		/// 删除Stock时，更新产品库存数量。
		/// </summary>
		/// <param name="iDataSet">进货单明细数据集。</param>
		/// <param name="iTableName">表名。</param>
		/// <param name="iStockId">编号。</param>
		/// <returns>错误信息(如果有误，空字符串如果没有)。</returns>
		public string UpdateProductsQuantityByStocks(DataSet iDataSet, string iTableName, string iStockId)
		{
			// 定义错误信息。
			string errorInfo = "";
			// Only rows of the named table whose StockId text equals iStockId are sent, with
			// quantity and sum unchanged and iIsStock true.
			for (int i = 0 ; i < iDataSet.Tables[iTableName].Rows.Count ; i++) 
			{
				// 读取、更新以及提交数据。
				DataRow row = iDataSet.Tables[iTableName].Rows[i];
				if (row["StockId"].ToString() == iStockId)
					errorInfo += UpdateProductsQuantityProc(row["ProductId"].ToString(), 
						row["CompanyId"].ToString(), 
						Convert.ToInt32(row["StockItemQuantity"]), 
						Convert.ToDouble(row["StockItemSum"]), 
						true);
			}
			return errorInfo;
		}

		/// <summary>
		/// 新增Sell时，更新产品库存数量。
		/// </summary>
		/// <param name="iDataSet">销售单明细数据集。</param>
		/// <returns>错误信息(如果有误，空字符串如果没有)。</returns>
		public string UpdateProductsQuantityBySells(DataSet iDataSet)
		{
			// 定义错误信息。
			string errorInfo = "";
			// Sell rows reduce stock, so quantity and ProductCostCurrent are negated: a row with
			// quantity 3 and cost 12.5 sends -3 and -12.5 to the sells procedure. SellItemSum is
			// not used for the amount.
			for (int i = 0 ; i < iDataSet.Tables["StockSellStorage_SellItems"].Rows.Count ; i++) 
			{
				// 读取、更新以及提交数据。
				DataRow row = iDataSet.Tables["StockSellStorage_SellItems"].Rows[i];
				errorInfo += UpdateProductsQuantityProc(row["ProductId"].ToString(), 
					row["CompanyId"].ToString(), 
					Convert.ToInt32(row["SellItemQuantity"]) * -1, 
					Convert.ToDouble(row["ProductCostCurrent"]) * -1, 
					false);
			}
			return errorInfo;
		}

		/// <summary>
		/// 删除Sell时，更新产品库存数量。
		/// </summary>
		/// <param name="iDataSet">销售单明细数据集。</param>
		/// <param name="iTableName">表名。</param>
		/// <param name="iSellId">编号。</param>
		/// <returns>错误信息(如果有误，空字符串如果没有)。</returns>
		public string UpdateProductsQuantityBySells(DataSet iDataSet, string iTableName, string iSellId)
		{
			// 定义错误信息。
			string errorInfo = "";
			// Only rows whose SellId text equals iSellId are sent, negated the same way as in the
			// other overload.
			for (int i = 0 ; i < iDataSet.Tables[iTableName].Rows.Count ; i++) 
			{
				// 读取、更新以及提交数据。
				DataRow row = iDataSet.Tables[iTableName].Rows[i];
				if (row["SellId"].ToString() == iSellId)
					errorInfo += UpdateProductsQuantityProc(row["ProductId"].ToString(), 
						row["CompanyId"].ToString(), 
						Convert.ToInt32(row["SellItemQuantity"]) * -1, 
						Convert.ToDouble(row["ProductCostCurrent"]) * -1, 
						false);
			}
			return errorInfo;
		}

		/// <summary>
		/// 调用存储过程更新某产品的库存数量和金额。
		/// </summary>
		/// <param name="iProductId">产品编号。</param>
		/// <param name="iCompanyId">公司编号。</param>
		/// <param name="iProductQuantity">变动数量。</param>
		/// <param name="iProductSum">变动金额。</param>
		/// <param name="iIsStock">是否为进货。</param>
		/// <returns>错误信息(如果有误，空字符串如果没有)。</returns>
		public string UpdateProductsQuantityProc(string iProductId, string iCompanyId, int iProductQuantity, double iProductSum, bool iIsStock)
		{
			// 设置存储过程相关参数。
			OleDbParameter[] commandParameters = new OleDbParameter[]
				{
					new OleDbParameter("ProductId", OleDbType.VarChar, 16),
					new OleDbParameter("CompanyId", OleDbType.VarChar, 4),
					new OleDbParameter("ProductQuantity", OleDbType.Integer),
					new OleDbParameter("ProductSum", OleDbType.Currency)
				};
			// Values are set in the order the array declares them, and the Currency type carries
			// the changed amount. iIsStock alone picks which of the two procedures runs.
			commandParameters[0].Value = iProductId;
			commandParameters[1].Value = iCompanyId;
			commandParameters[2].Value = iProductQuantity;
			commandParameters[3].Value = iProductSum;

			// 执行存储过程。
			if (iIsStock)
				return RunProcedure("sp_Products_UpdateAnProductQuantityByStocks", commandParameters);
			else
				return RunProcedure("sp_Products_UpdateAnProductQuantityBySells", commandParameters);
		}
	}
}
