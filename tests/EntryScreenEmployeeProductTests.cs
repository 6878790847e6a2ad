using System;
using System.Data;
using System.Windows.Forms;
using Bralatia.StockSellStorage.StockSellStorageBusiness;
using Bralatia.StockSellStorage.StockSellStorageClient;
using Xunit;

namespace StockSellStorageClient.Tests
{
	// 员工资料录入 and 商品资料录入: opened from frmMain's menu, rows changed and saved through the form's own toolbar
	// (4 新增, 5 删除, 6 保存), read back through the business classes.
	public class EntryScreenEmployeeProductTests
	{
		[Fact]
		public void EmployeeInputAddsEditsAndDeletesEmployeeWhoCanLogIn()
		{
			Run("Employee", (click, dg, form) =>
			{
				Employees employees = new Employees();
				click(4);
				string id = dg[dg.CurrentCell.RowNumber, 0].ToString();
				dg[dg.CurrentCell.RowNumber, 1] = "李四";
				// The role chooser opens on the seeded roles; its first row (0001 系统管理员) is double-clicked.
				Modal.Run(() => Modal.Invoke(form, "btnRoleChoose_Click", form, EventArgs.Empty), DialogResult.OK, f => Modal.Invoke(f, "dgRole_DoubleClick", f, EventArgs.Empty));
				Assert.Equal("系统管理员", dg[dg.CurrentCell.RowNumber, 3]);
				Assert.Contains("插入成功", string.Join("|", Modal.Run(() => click(6))));
				// The initial password logs in, and the login view finds the new employee with its role.
				Assert.Equal(1, employees.GetEmployeeByIdPassword("0000", id, "123456").Tables["StockSellStorage_Employees"].Rows.Count);
				Assert.Equal("李四", employees.GetEmployeeInitial("0000", id).Tables[0].Rows[0]["EmployeeName"]);

				dg[dg.CurrentCell.RowNumber, 1] = "李四明";
				Assert.Contains("更新成功", string.Join("|", Modal.Run(() => click(6))));
				Assert.Equal("李四明", employees.GetEmployees("0000").Tables["StockSellStorage_Employees"].Select("EmployeeId = '" + id + "'")[0]["EmployeeName"]);

				click(5);
				Assert.Contains("删除成功", string.Join("|", Modal.Run(() => click(6))));
				Assert.Empty(employees.GetEmployees("0000").Tables["StockSellStorage_Employees"].Select("EmployeeId = '" + id + "'"));
			});
		}

		[Fact]
		public void ProductInputSavesNewProductWithZeroStock()
		{
			Run("Product", (click, dg, form) =>
			{
				click(4);
				dg[dg.CurrentCell.RowNumber, 1] = "打印纸";
				dg[dg.CurrentCell.RowNumber, 4] = 12.5;
				Assert.Contains("插入成功", string.Join("|", Modal.Run(() => click(6))));
				DataRow row = new Products().GetProducts("0000").Tables["StockSellStorage_Products"].Select("ProductName = '打印纸'")[0];
				Assert.Equal(12.5, row["ProductBatchPrice"]);
				// Stock-in and sales add to these, so a new product must start at 0, not NULL.
				Assert.Equal(0, row["ProductQuantity"]);
				Assert.Equal(0.0, row["ProductSum"]);
			});
		}

		[Fact]
		public void ProductInputSavesTheWeightUnitPickedWithTheMouse()
		{
			Run("Product", (click, dg, form) =>
			{
				click(4);
				dg[dg.CurrentCell.RowNumber, 1] = "面粉";
				// A mouse pick sets the list's value, then raises SelectionChangeCommitted.
				ComboBox weightType = Modal.Field<ComboBox>(form, "cboWeightType");
				weightType.SelectedIndex = 0;
				Modal.Invoke(form, "cboWeightType_SelectionChangeCommitted", weightType, EventArgs.Empty);
				Assert.Equal("千克", weightType.Text);
				Assert.Contains("插入成功", string.Join("|", Modal.Run(() => click(6))));
				Assert.Equal("01", new Products().GetProducts("0000").Tables["StockSellStorage_Products"].Select("ProductName = '面粉'")[0]["WeightTypeId"]);
			}, () =>
			{
				WeightTypes weightTypes = new WeightTypes();
				DataSet rows = weightTypes.GetWeightTypes("0000");
				rows.Tables["StockSellStorage_WeightTypes"].Rows.Add("01", "0000", "千克");
				Assert.Contains("插入成功", weightTypes.UpdateWeightTypes(rows));
			});
		}

		// Opens frmXxxInput as frmMain's menu does (after setup, on a fresh database) and hands the test a click
		// on its toolbar and its grid.
		private static void Run(string entity, Action<Action<int>, DataGrid, Form> test, Action setup = null)
		{
			TestDatabase.Fresh();
			if (setup != null) setup();
			Assist assist = new Assist();
			assist.CompanyId = "0000";
			assist.EmployeeId = "0001";
			frmMain main = new frmMain(assist);
			try
			{
				main.Show();
				Modal.Invoke(main, "menuItemInformationSet" + entity + "Input_Click", main, EventArgs.Empty);
				Form form = main.MdiChildren[0];
				Application.DoEvents();
				ToolBar tb = Modal.Field<ToolBar>(form, "tb" + entity + "Input");
				test(i => Modal.Click(form, tb, i, "tb" + entity + "Input_ButtonClick"), Modal.Field<DataGrid>(form, "dg" + entity + "Input"), form);
			}
			finally
			{
				main.Dispose();
			}
		}
	}
}
