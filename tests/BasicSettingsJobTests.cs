/*
 * Exercises the basic-settings forms end to end against a fresh database. Each test opens a form
 * through one of frmMain's menu handlers with Modal, drives it through toolbar buttons and chooser
 * dialogs, and then reads the result back through the business classes or, for role powers,
 * through a new login. The session Assist given to frmMain is read back afterwards to check what
 * the forms changed in the live session. Sql writes seed rows straight into the database file
 * under dir before a form loads them. RowOf and Type find grid rows by their column-0 id, so the
 * tests do not depend on row order.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Bralatia.StockSellStorage.StockSellStorageBusiness;
using Bralatia.StockSellStorage.StockSellStorageClient;
using Mono.Data.Sqlite;
using Xunit;

namespace StockSellStorageClient.Tests
{
	// 基本设置: company profile, employee query, the grid code tables, role powers, chart of accounts, opening
	// balances and the warehouse/customer/supplier/product queries, each opened through frmMain's menu handler
	// and driven through its own toolbar and chooser handlers.
	public class BasicSettingsJobTests : IDisposable
	{
		/// <summary>
		/// Session passed to frmMain. CompanyProfileSavesAndSetsTheSessionSettings reads its fields
		/// after saving to prove the form updated the running session and not only the stored
		/// company row.
		/// </summary>
		readonly Assist assist = new Assist();
		/// <summary>
		/// Folder of the fresh database returned by TestDatabase.Fresh. Sql builds the path of the
		/// database file under its Data folder from it.
		/// </summary>
		readonly string dir;
		readonly frmMain main;

		/// <summary>
		/// xUnit builds a new instance for each test, so every test gets a fresh database and its
		/// own main window. Company 0000 and employee 0001 are the ids that the seeded rows and the
		/// queries below use, and the account month is the first day of the current month.
		/// </summary>
		public BasicSettingsJobTests()
		{
			dir = TestDatabase.Fresh();
			assist.CompanyId = "0000";
			assist.EmployeeId = "0001";
			assist.CompanyAccountMonthDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
			main = new frmMain(assist);
			main.Show();
		}

		public void Dispose() { main.Dispose(); }

		/// <summary>
		/// Runs raw SQL on its own connection, which is disposed at the end of the using block.
		/// This adds rows that no form in these tests creates, such as a second employee or a
		/// provider.
		/// </summary>
		void Sql(string sql)
		{
			using (SqliteConnection connection = new SqliteConnection("Data Source=" + Path.Combine(dir, "Data", "StockSellStorage.mdb")))
			{
				connection.Open();
				new SqliteCommand(sql, connection).ExecuteNonQuery();
			}
		}

		/// <summary>
		/// Walks column 0 from row 0 until the cell text equals id. The loop has no other stop, so
		/// the id must be present in the grid.
		/// </summary>
		static int RowOf(DataGrid dg, string id)
		{
			int i = 0;
			while (dg[i, 0].ToString() != id) i++;
			return i;
		}

		// Goes to the cell of the row whose column 0 is id and types value, as a user does.
		static void Type(DataGrid dg, string id, int column, object value)
		{
			// Setting CurrentCell first moves the edit position the way a click does, and the
			// indexer then writes into that cell. Example: Type(dg, "101", 4, 1000.0) puts 1000
			// into column 4 of the row whose column 0 is 101.
			dg.CurrentCell = new DataGridCell(RowOf(dg, id), column);
			dg[dg.CurrentCell] = value;
		}

		[Fact]
		public void CompanyProfileSavesAndSetsTheSessionSettings()
		{
			// Focus moves as a user's clicks move it; the last change (the check box) is still in its control
			// when 保存 is clicked, and the VAT rate is put into its box by the chooser, not typed.
			frmCompanyInput form = Modal.Open<frmCompanyInput>(main, "menuItemInformationSetCompany_Click");
			TextBox header = Modal.Field<TextBox>(form, "txtCompanyReportHeader");
			form.ActiveControl = header;
			header.Text = "新华商贸有限公司";
			// 增值税率 chooser: row 1 is 13
			form.ActiveControl = Modal.Field<Button>(form, "btnTaxPercentSearch");
			Modal.Choose(form, "btnTaxPercentSearch_Click", 1);
			CheckBox useAccount = Modal.Field<CheckBox>(form, "chkIsUseAccount");
			form.ActiveControl = useAccount;
			useAccount.Checked = false;
			Assert.Equal("13", Modal.Field<TextBox>(form, "txtCompanyTaxPercent").Text);

			// Single requires exactly one MessageBox during 保存 (button 0), and its text must not
			// carry the failure marker 失败.
			Assert.DoesNotContain("失败", Modal.Click(form, "tbCompanyInput", 0).Single());
			DataRow row = new Companys().GetCompanys("0000").Tables[0].Rows[0];
			Assert.Equal("新华商贸有限公司", row["CompanyReportHeader"]);
			// Convert is used so the check holds whatever numeric or boolean type the stored
			// column comes back as.
			Assert.Equal(13, Convert.ToInt32(row["CompanyTaxPercent"]));
			Assert.False(Convert.ToBoolean(row["CompanyIsUseAccount"]));
			Assert.Equal("新华商贸有限公司", assist.CompanyReportHeader);
			Assert.Equal(13, assist.CompanyTaxPercent);
			Assert.False(assist.CompanyIsUseAccount);
		}

		/// <summary>
		/// The seeded employee 0002 differs from 0001 only in PositionId. Filtering by the position
		/// picked in the chooser must therefore leave 0002 out.
		/// </summary>
		[Fact]
		public void EmployeeQueryFiltersByThePickedPositionDepartmentAndRoleAndShowsTheDetail()
		{
			// 李四 holds another position
			Sql("INSERT INTO StockSellStorage_Employees (EmployeeId, CompanyId, RoleId, PositionId, DepartmentId, EmployeeName, EmployeeSex) VALUES ('0002', '0000', '0001', '0002', '0001', '李四', '男')");
			frmEmployeeQuery form = Modal.Open<frmEmployeeQuery>(main, "menuItemInformationSetEmployeeQuery_Click");
			Modal.Choose(form, "btnPositionNameSex_Click");
			Modal.Choose(form, "btnDepartmentSearch_Click");
			Modal.Choose(form, "btnRoleSearch_Click");
			Assert.Equal("经理", Modal.Field<TextBox>(form, "txtPositionName").Text);
			Assert.Empty(Modal.Click(form, "tbEmployeeQuery", 0));

			DataGrid dg = Modal.Field<DataGrid>(form, "dgEmployeeQuery");
			// Assert.Single returns the one matching row, and its EmployeeId must be 0001.
			Assert.Equal("0001", Assert.Single(((DataView)dg.DataSource).Cast<DataRowView>())["EmployeeId"]);
			dg.CurrentCell = new DataGridCell(0, 0);
			string shown = null;
			// Modal.Run runs the double-click handler and answers the detail form with OK. The
			// callback reads the name and department boxes before the form closes, and the empty
			// result means no MessageBox appeared.
			Assert.Empty(Modal.Run(() => Modal.Invoke(form, "dgEmployeeQuery_DoubleClick", dg, EventArgs.Empty), DialogResult.OK,
				detail => shown = Modal.Field<TextBox>(detail, "txtEmployeeName").Text + " " + Modal.Field<TextBox>(detail, "txtDepartmentName").Text));
			Assert.Equal("张三 办公室", shown);
		}

		// 4 新增 on the code table, the name typed into grid column 1, 6 保存, read back through the business class.
		[Theory]
		[InlineData("Position", "menuItemInformationSetPosition_Click", "PositionName")]
		[InlineData("Department", "menuItemInformationSetDepartment_Click", "DepartmentName")]
		[InlineData("Role", "menuItemInformationSetRoleInput_Click", "RoleName")]
		[InlineData("PayMode", "menuItemInformationSetPayMode_Click", "PayModeName")]
		[InlineData("CostMode", "menuItemInformationSetCostMode_Click", "CostModeName")]
		[InlineData("TaxMode", "menuItemInformationSetTaxMode_Click", "TaxModeName")]
		[InlineData("ProductCategory", "menuItemInformationSetProductCategory_Click", "ProductCategoryName")]
		[InlineData("UnitType", "menuItemInformationSetProductUnitTypeInput_Click", "UnitTypeName")]
		[InlineData("WeightType", "menuItemInformationSetProductWeightTypeInput_Click", "WeightTypeName")]
		[InlineData("AccountSummary", "menuItemInformationSetAccountSummary_Click", "Remark")]
		public void CodeTableAddsANamedRow(string entity, string menuHandler, string nameColumn)
		{
			// The form is opened as a plain Form because its concrete type changes with each
			// InlineData row. Its grid and toolbar are found by names built from entity.
			Form form = Modal.Open<Form>(main, menuHandler);
			DataGrid dg = Modal.Field<DataGrid>(form, "dg" + entity + "Input");
			// Button 4 (新增) adds a row and makes it current, so the next line writes the name into
			// column 1 of that new row.
			Assert.Empty(Modal.Click(form, "tb" + entity + "Input", 4));
			dg[dg.CurrentCell.RowNumber, 1] = "新名称";
			Assert.Contains("插入成功", Modal.Click(form, "tb" + entity + "Input", 6).Single());

			// The business class is found by reflection as entity plus "s" in Assist's namespace.
			// For example, Position resolves to Positions, GetPositions(string) and table
			// StockSellStorage_Positions. Single then requires exactly one row with the new name.
			object business = Activator.CreateInstance(typeof(Assist).Assembly.GetType(typeof(Assist).Namespace + "." + entity + "s"));
			DataSet rows = (DataSet)business.GetType().GetMethod("Get" + entity + "s", new[] { typeof(string) }).Invoke(business, new object[] { "0000" });
			Assert.Single(rows.Tables["StockSellStorage_" + entity + "s"].Select(nameColumn + " = '新名称'"));
		}

		[Fact]
		public void RolePowerUntickedIsOffAtTheNextLogin()
		{
			// Unticks PositionInput, saves with button 4, then logs in afresh as 0001 and reads
			// the powers from the login form's own Assist. This proves the change was stored and
			// not only held in the open form.
			frmRolePowerInput form = Modal.Open<frmRolePowerInput>(main, "menuItemInformationSetRolePrivilege_Click");
			CheckBox position = Modal.Field<CheckBox>(form, "chkPositionInput");
			form.ActiveControl = position;
			position.Checked = false;
			Assert.DoesNotContain("失败", Modal.Click(form, "tbRolePowerInput", 4).Single());

			using (frmLogin login = new frmLogin())
			{
				login.Show();
				Modal.Field<TextBox>(login, "txtCompanyId").Text = "0000";
				Modal.Field<TextBox>(login, "txtEmployeeId").Text = "0001";
				Modal.Field<TextBox>(login, "txtEmployeePassword").Text = "123456";
				// The login OK handler runs under Modal.Run so any MessageBox is answered; none is
				// expected.
				Assert.Empty(Modal.Run(() => Modal.Invoke(login, "btnOk_Click", login, EventArgs.Empty)));
				// Any frmAccountMonthDateInitial still open after login is disposed so it does not
				// carry over into later tests.
				foreach (Form next in Application.OpenForms.OfType<frmAccountMonthDateInitial>().ToList()) next.Dispose();
				bool[] powers = Modal.Field<Assist>(login, "assist").Powers;
				// PositionInput is the 4th power (CompanyInput, EmployeeInput, EmployeeQuery, PositionInput, ...)
				Assert.False(powers[3]);
				// With index 3 false and 85 true, only PositionInput went off out of the 86 power
				// columns that RolePowerAllOffAndAllOnAreSaved checks.
				Assert.Equal(85, powers.Count(p => p));
			}
		}

		[Fact]
		public void RolePowerAllOffAndAllOnAreSaved()
		{
			frmRolePowerInput form = Modal.Open<frmRolePowerInput>(main, "menuItemInformationSetRolePrivilege_Click");
			// 全部不选 / 全部选中, then 保存; the powers are the 86 columns from 3 on
			foreach (bool on in new[] { false, true })
			{
				// All off runs first, so the all-on pass proves that saving writes true back,
				// rather than relying on values that were already true.
				Modal.Invoke(form, on ? "btnAllOk_Click" : "btnAllCancel_Click", form, EventArgs.Empty);
				Assert.Contains("更新成功", Modal.Click(form, "tbRolePowerInput", 4).Single());
				DataRow role = new Roles().GetRoles("0000").Tables["StockSellStorage_Roles"].Rows[0];
				// Enumerable.Range(3, 86) yields columns 3 through 88 of the first role row, the
				// power columns. Each must equal the state just saved.
				Assert.All(Enumerable.Range(3, 86), i => Assert.Equal(on, role[i]));
			}
		}

		[Fact]
		public void CompanyAndRolePowerAskOnExitOnlyAfterAnUnsavedEdit()
		{
			// The exit button is 3 on the company form and 6 on the role power form. An unedited
			// company form closes at once, with no MessageBox.
			frmCompanyInput company = Modal.Open<frmCompanyInput>(main, "menuItemInformationSetCompany_Click");
			Assert.Empty(Modal.Click(company, "tbCompanyInput", 3));
			Assert.True(company.IsDisposed);

			frmRolePowerInput role = Modal.Open<frmRolePowerInput>(main, "menuItemInformationSetRolePrivilege_Click");
			CheckBox position = Modal.Field<CheckBox>(role, "chkPositionInput");
			role.ActiveControl = position;
			position.Checked = false;
			// After the untick, exit asks whether to save. Answering Cancel leaves the form open
			// so it can still be saved with button 4; after the save, exit closes without asking.
			Assert.Equal(new[] { "记录还未保存, 是否要保存" }, Modal.Click(role, "tbRolePowerInput", 6, DialogResult.Cancel));
			Assert.DoesNotContain("失败", Modal.Click(role, "tbRolePowerInput", 4).Single());
			Assert.Empty(Modal.Click(role, "tbRolePowerInput", 6));
			Assert.True(role.IsDisposed);
		}

		// 新增 under the account with the given id, taking the first free code
		static void AddUnder(frmAccountInput form, DataGrid dg, string id, string name)
		{
			// Selects the parent row by its column-0 id, then 新增 opens the add dialog. The
			// callback takes index 0 of the next-code combo and a name, then presses OK. The Click
			// result is ignored because callers check by saving.
			dg.CurrentCell = new DataGridCell(RowOf(dg, id), 0);
			Modal.Click(form, "tbAccountInput", 4, onForm: add =>
			{
				Modal.Field<ComboBox>(add, "cboAccountIdNext").SelectedIndex = 0;
				Modal.Field<TextBox>(add, "txtAccountNameNext").Text = name;
				Modal.Invoke(add, "btnOk_Click", add, EventArgs.Empty);
			});
		}

		[Fact]
		public void ChartOfAccountsAddsASubAccountUnderTheChosenAccount()
		{
			// Adding under 102 yields 10201: the parent id plus a two-digit suffix 01, at grade 2.
			// The name is prefixed with the parent's name and a dash, and the type comes from the
			// parent.
			frmAccountInput form = Modal.Open<frmAccountInput>(main, "menuItemInformationSetAccount_Click");
			DataGrid dg = Modal.Field<DataGrid>(form, "dgAccountInput");
			AddUnder(form, dg, "102", "工商银行");
			Assert.Contains("插入成功", Modal.Click(form, "tbAccountInput", 6).Single());

			DataRow row = new Accounts().GetAccounts("0000").Tables["StockSellStorage_Accounts"].Select("AccountId = '10201'").Single();
			Assert.Equal("银行存款-工商银行", row["AccountName"]);
			Assert.Equal("资产", row["AccountTypeName"]);
			Assert.Equal("2", row["AccountGrade"].ToString());
			Assert.Equal("102", row["AccountId1"]);
			Assert.Equal("01", row["AccountId2"]);
			Assert.False(Convert.ToBoolean(row["AccountIsSystem"]));

			// 新增 20401 under 204, 删除 10201, then 新增 under 20401, which lies after the deleted row
			AddUnder(form, dg, "204", "甲公司");
			dg.CurrentCell = new DataGridCell(RowOf(dg, "10201"), 0);
			Assert.Empty(Modal.Click(form, "tbAccountInput", 5));
			AddUnder(form, dg, "20401", "一部");
			// 10201 had already been saved, so deleting it counts as one delete. The new 20401 and
			// its child 20401001 (a third-level code with a three-digit suffix) count as two
			// inserts; the final Select shows 10201 gone.
			Assert.Equal("插入成功，已插入2行。删除成功，已删除1行。", Modal.Click(form, "tbAccountInput", 6).Single());
			Assert.Equal(new[] { "20401", "20401001" }, new Accounts().GetAccounts("0000").Tables["StockSellStorage_Accounts"]
				.Select("AccountId IN ('10201', '20401', '20401001')", "AccountId").Select(r => r["AccountId"]));
		}

		[Fact]
		public void OpeningBalancesAreSavedOnlyWhenDebitEqualsCredit()
		{
			// A debit of 1000 on 101 alone leaves the totals unequal, so the save is refused with
			// a message containing 不等于 and nothing is stored. A matching credit of 1000 on 204
			// balances them, and the save then updates both rows.
			frmAccountInitial form = Modal.Open<frmAccountInitial>(main, "menuItemInformationSetAccountInitial_Click");
			DataGrid dg = Modal.Field<DataGrid>(form, "dgAccountInitial");
			// 年初借方余额 (column 4) of 现金
			Type(dg, "101", 4, 1000.0);
			Assert.Contains("不等于", Modal.Click(form, "tbAccountInitial", 4).Single());
			Assert.Equal(0.0, Convert.ToDouble(new Accounts().GetAccountsBegin("101", "0000").Tables[0].Rows[0]["AccountBeginYearDebit"]));

			// 年初贷方余额 (column 5) of 应付账款
			Type(dg, "204", 5, 1000.0);
			Assert.Equal("更新成功，已更新2行。", Modal.Click(form, "tbAccountInitial", 4).Single());
			DataRow cash = new Accounts().GetAccountsBegin("101", "0000").Tables[0].Rows[0];
			Assert.Equal(1000.0, Convert.ToDouble(cash["AccountBeginYearDebit"]));
			// Saving also copies the year-opening balance into the current opening balance: 1000
			// in AccountBeginYearDebit gives 1000 in AccountBeginDebit.
			Assert.Equal(1000.0, Convert.ToDouble(cash["AccountBeginDebit"]));
			Assert.Equal(1000.0, Convert.ToDouble(new Accounts().GetAccountsBegin("204", "0000").Tables[0].Rows[0]["AccountBeginCredit"]));
		}

		// Searches by name (enabled only, or, for products, the category picked in the chooser), then
		// double-clicks the one row found and reads the name on the detail form. (The customer query
		// leaves out 0001 零售客户 by design, so a second customer is added.)
		[Theory]
		[InlineData("StoreHouse", "总仓库")]
		[InlineData("Customer", "华联超市")]
		[InlineData("Provider", "文具供货商")]
		[InlineData("Product", "打印纸")]
		public void QueryFindsTheRowAndShowsItsDetail(string entity, string name)
		{
			// Seeds one provider, a second customer and one category. It also adds two products
			// whose names share their first three characters, and only P001 carries the category.
			Sql("INSERT INTO StockSellStorage_Providers (ProviderId, CompanyId, ProviderName, ProviderStartDate, ProviderEndDate, ProviderStatus) VALUES ('0001', '0000', '文具供货商', '2000-01-01 00:00:00', '2099-12-31 00:00:00', 1);" +
				"INSERT INTO StockSellStorage_Customers (CustomerId, CompanyId, CustomerName, CustomerStartDate, CustomerEndDate, CustomerStatus) VALUES ('0002', '0000', '华联超市', '2000-01-01 00:00:00', '2099-12-31 00:00:00', 1);" +
				"INSERT INTO StockSellStorage_ProductCategorys (ProductCategoryId, CompanyId, ProductCategoryName) VALUES ('0001', '0000', '办公用品');" +
				"INSERT INTO StockSellStorage_Products (ProductId, CompanyId, ProductCategoryId, ProductName) VALUES ('P001', '0000', '0001', '打印纸'), ('P002', '0000', '', '打印纸盒')");
			Form form = Modal.Open<Form>(main, "menuItemInformationSet" + entity + "Query_Click");
			// The search text is the name's first three characters. For products this matches both
			// P001 and P002, so only the category picked in the chooser narrows the grid to one
			// row.
			Modal.Field<TextBox>(form, "txt" + entity + "Name").Text = name.Substring(0, 3);
			if (entity == "Product")
				Modal.Choose(form, "btnProductCategoryNameSex_Click");
			else
				Modal.Field<ComboBox>(form, "cbo" + entity + "Status").SelectedItem = "启用";
			// Button 0 runs the query, and no MessageBox may appear.
			Assert.Empty(Modal.Click(form, "tb" + entity + "Query", 0));

			DataGrid dg = Modal.Field<DataGrid>(form, "dg" + entity + "Query");
			Assert.Single(((DataView)dg.DataSource).Cast<DataRowView>());
			dg.CurrentCell = new DataGridCell(0, 0);
			string shown = null;
			// Double-clicking the single row opens the detail form, which is answered with OK
			// after its name box is read.
			Assert.Empty(Modal.Run(() => Modal.Invoke(form, "dg" + entity + "Query_DoubleClick", dg, EventArgs.Empty), DialogResult.OK,
				detail => shown = Modal.Field<TextBox>(detail, "txt" + entity + "Name").Text));
			Assert.Equal(name, shown);
		}
	}
}
