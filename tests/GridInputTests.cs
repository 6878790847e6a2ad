using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Bralatia.StockSellStorage.StockSellStorageBusiness;
using Bralatia.StockSellStorage.StockSellStorageClient;
using Xunit;

namespace StockSellStorageClient.Tests
{
	// Grid input screens opened from frmMain's menu on a fresh database. Under Mono they need stubs/MonoDataGrid.cs.
	public class GridInputTests : IDisposable
	{
		readonly frmMain main;

		public GridInputTests()
		{
			TestDatabase.Fresh();
			Assist assist = new Assist();
			assist.CompanyId = "0000";
			assist.EmployeeId = "0001";
			main = new frmMain(assist);
		}

		public void Dispose() { main.Dispose(); }

		// 区域资料设置 on an empty list (Areas is empty in the seed): 4 新增, type the name, 6 保存, 5 删除, 6 保存.
		[Fact]
		public void AreaInputAddsSavesAndDeletesOnAnEmptyList()
		{
			List<string> texts = Modal.Run(delegate
			{
				main.Show();
				Modal.Invoke(main, "menuItemInformationSetArea_Click", main, EventArgs.Empty);
				Form form = main.MdiChildren[0];
				Application.DoEvents();
				ToolBar tb = Modal.Field<ToolBar>(form, "tbAreaInput");
				DataGrid dg = Modal.Field<DataGrid>(form, "dgAreaInput");
				Modal.Click(form, tb, 4, "tbAreaInput_ButtonClick");
				// Types the name into the cell the grid edits; 保存 commits it through MoveCurrencyCell.
				DataGridTextBox box = (DataGridTextBox)((DataGridTextBoxColumn)dg.TableStyles[0].GridColumnStyles[1]).TextBox;
				box.IsInEditOrNavigateMode = false;
				box.Text = "华东区";
				Modal.Click(form, tb, 6, "tbAreaInput_ButtonClick");
				Assert.Equal("华东区", Assert.Single(new Areas().GetAreas("0000").Tables["StockSellStorage_Areas"].Select())["AreaName"]);
				Modal.Click(form, tb, 5, "tbAreaInput_ButtonClick");
				Modal.Click(form, tb, 6, "tbAreaInput_ButtonClick");
			});
			Assert.Equal(new[] { "插入成功，已插入1行。", "删除成功，已删除1行。" }, texts);
			Assert.Empty(new Areas().GetAreas("0000").Tables["StockSellStorage_Areas"].Rows);
		}

		// 职务资料设置 with the seed's 0001 经理: 新增, the code and Tab, the name, 保存. Under Mono Tab's character
		// still reaches the code's text box after the cursor moved on; without the mend in stubs/MonoDataGrid.cs
		// 保存 then writes P01 into 0001 (a false 不是新增的记录不能修改职务编号 box).
		[Fact]
		public void PositionInputTabThenSaveKeepsTheCodeInTheNewRow()
		{
			List<string> texts = Modal.Run(delegate
			{
				main.Show();
				frmPositionInput form = Modal.Open<frmPositionInput>(main, "menuItemInformationSetPosition_Click");
				ToolBar tb = Modal.Field<ToolBar>(form, "tbPositionInput");
				DataGrid dg = Modal.Field<DataGrid>(form, "dgPositionInput");
				Modal.Click(form, tb, 4, "tbPositionInput_ButtonClick");
				dg.CurrentCell = new DataGridCell(1, 0);
				DataGridTextBox code = (DataGridTextBox)((DataGridTextBoxColumn)dg.TableStyles[0].GridColumnStyles[0]).TextBox;
				code.IsInEditOrNavigateMode = false;
				code.Text = "P01";
				// Tab as X11 delivers it under Mono: the key, then its character, both to the code's box.
				Modal.Invoke(code, "WndProc", Message.Create(code.Handle, 0x100, (IntPtr)Keys.Tab, IntPtr.Zero));
				Modal.Invoke(code, "WndProc", Message.Create(code.Handle, 0x102, (IntPtr)'\t', IntPtr.Zero));
				DataGridTextBox name = (DataGridTextBox)((DataGridTextBoxColumn)dg.TableStyles[0].GridColumnStyles[1]).TextBox;
				name.IsInEditOrNavigateMode = false;
				name.Text = "主管";
				Modal.Click(form, tb, 6, "tbPositionInput_ButtonClick");
			});
			Assert.Equal(new[] { "插入成功，已插入1行。" }, texts);
			Assert.Equal(new[] { "0001 经理", "P01 主管" }, TestData.Rows(new Positions().GetPositions("0000").Tables[0], "PositionId", "PositionName"));
		}

		// 记帐凭证录入 opens with no lines. Under Mono an arrow key or Tab in that grid moved its cursor onto a row
		// that is not there and the program ended; without the mend in stubs/MonoDataGrid.cs the keys throw.
		[Fact]
		public void VoucherGridWithoutLinesTakesArrowAndTab()
		{
			main.Show();
			Form form = Modal.Open<Form>(main, "menuItemAccountManageCredenceInput_Click");
			DataGrid dg = Modal.Field<DataGrid>(form, "dgAccountItemAddNew");
			Modal.Invoke(dg, "ProcessDialogKey", Keys.Down);
			Modal.Invoke(dg, "ProcessDialogKey", Keys.Tab);
			Assert.Empty(Modal.Choose(form, "btnAddNewAccountItem_Click", 0));
			Assert.Equal(new[] { "101" }, TestData.Rows((DataView)dg.DataSource, "AccountId"));
		}
	}
}
