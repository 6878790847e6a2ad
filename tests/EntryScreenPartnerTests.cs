/*
 * Runs the warehouse, customer and provider entry screens end to end. Drive opens each screen from
 * frmMain's menu on a fresh database and gives the test the screen's grid and a delegate that
 * clicks its toolbar by index. It also collects every MessageBox text shown along the way. The
 * tests then compare those texts and read the saved rows back through the business classes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Bralatia.StockSellStorage.StockSellStorageBusiness;
using Bralatia.StockSellStorage.StockSellStorageClient;
using Xunit;

namespace StockSellStorageClient.Tests
{
	// 仓库、客户、供货商资料录入, opened from frmMain's menu and driven through their own toolbar
	// (4 新增, 5 删除, 6 保存), then read back through the business classes.
	public class EntryScreenPartnerTests
	{
		[Fact]
		public void StoreHouseInputSavesNewStoreHouse()
		{
			List<string> texts = Drive("menuItemInformationSetStoreHouseInput_Click", "StoreHouse", delegate(DataGrid dg, Action<int> click)
			{
				click(4);
				dg[dg.CurrentCell.RowNumber, 1] = "一号仓库";
				click(6);
			});
			Assert.Equal(new[] { "插入成功，已插入1行。" }, texts);
			DataRow row = new StoreHouses().GetStoreHouses("0000").Tables["StockSellStorage_StoreHouses"].Select("StoreHouseName = '一号仓库'")[0];
			// Operator comes from the EmployeeId that Drive sets on Assist.
			Assert.Equal("0001", row["Operator"]);
			Assert.True((bool)row["StoreHouseStatus"]);
		}

		[Fact]
		public void CustomerInputAddsEditsAndDeletesCustomers()
		{
			// The list starts empty: each new row must get the cursor, or the names land in row 0.
			List<string> texts = Drive("menuItemInformationSetCustomerInput_Click", "Customer", delegate(DataGrid dg, Action<int> click)
			{
				click(4);
				dg[dg.CurrentCell.RowNumber, 1] = "华东商贸";
				click(4);
				dg[dg.CurrentCell.RowNumber, 1] = "华南商贸";
				click(6);
				// After the first save both rows exist. Row 0 is renamed while the cursor stays on
				// the second row, so 删除 removes 华南商贸 and the one save reports both the delete and
				// the update.
				dg[0, 1] = "华东贸易";
				click(5);
				click(6);
			});
			Assert.Equal(new[] { "插入成功，已插入2行。", "删除成功，已删除1行。更新成功，已更新1行。" }, texts);
			DataRow row = Assert.Single(new Customers().GetCustomers("0000").Tables["StockSellStorage_Customers"].Select());
			Assert.Equal("华东贸易", row["CustomerName"]);
			Assert.True((bool)row["CustomerStatus"]);
		}

		[Fact]
		public void ProviderInputSavesNewProvider()
		{
			List<string> texts = Drive("menuItemInformationSetProviderInput_Click", "Provider", delegate(DataGrid dg, Action<int> click)
			{
				click(4);
				dg[dg.CurrentCell.RowNumber, 1] = "南方电子";
				click(6);
			});
			Assert.Equal(new[] { "插入成功，已插入1行。" }, texts);
			DataRow row = new Providers().GetProviders("0000").Tables["StockSellStorage_Providers"].Select("ProviderName = '南方电子'")[0];
			Assert.Equal("0001", row["Operator"]);
			Assert.True((bool)row["ProviderStatus"]);
		}

		[Fact]
		public void PartnerInputsExitWithoutAskingAfterTheStatusTickIsSaved()
		{
			// Each pass calls Drive, which refreshes the database, so the three screens do not
			// share rows.
			foreach (string entity in new[] { "StoreHouse", "Customer", "Provider" })
			{
				List<string> texts = Drive("menuItemInformationSet" + entity + "Input_Click", entity, delegate(DataGrid dg, Action<int> click)
				{
					click(4);
					dg[dg.CurrentCell.RowNumber, 1] = "新单位";
					// 是否启用 (column 2) clicked off with the mouse
					dg.CurrentCell = new DataGridCell(dg.CurrentCell.RowNumber, 2);
					Rectangle cell = dg.GetCellBounds(dg.CurrentCell.RowNumber, 2);
					// Both events go to the grid's protected mouse handlers at the cell's centre,
					// as a real mouse click would deliver them.
					MouseEventArgs mouse = new MouseEventArgs(MouseButtons.Left, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0);
					Modal.Invoke(dg, "OnMouseDown", mouse);
					Modal.Invoke(dg, "OnMouseUp", mouse);
					click(6);
					// The tick must stay off after saving; the save must not reset it.
					Assert.Equal(false, dg[dg.CurrentCell.RowNumber, 2]);
					// Button 9 closes the screen, and any prompt about unsaved changes would show
					// up as an extra text in the assertion below.
					click(9);
				});
				Assert.Equal(new[] { "插入成功，已插入1行。" }, texts);
			}
		}

		[Fact]
		public void StoreHouseInputDrawsTheFirstRowsStatusTick()
		{
			// The seed's 总仓库 is in use: row 0's 是否启用 box is drawn ticked (dark pixels inside it) on opening.
			int dark = 0;
			Drive("menuItemInformationSetStoreHouseInput_Click", "StoreHouse", delegate(DataGrid dg, Action<int> click)
			{
				Assert.Equal(true, dg[0, 2]);
				Rectangle cell = dg.GetCellBounds(0, 2);
				using (Bitmap bitmap = new Bitmap(dg.Width, dg.Height))
				{
					dg.DrawToBitmap(bitmap, new Rectangle(Point.Empty, dg.Size));
					// Samples a 7 by 7 square (49 pixels) around the cell centre. Any pixel darker
					// than half brightness counts as part of the tick.
					for (int x = -3; x <= 3; x++)
						for (int y = -3; y <= 3; y++)
							if (bitmap.GetPixel(cell.X + cell.Width / 2 + x, cell.Y + cell.Height / 2 + y).GetBrightness() < 0.5f)
								dark++;
				}
			});
			Assert.True(dark > 0);
		}

		// Opens the screen as the menu does on a fresh database and runs the steps; returns the messages shown.
		private static List<string> Drive(string menuHandler, string entity, Action<DataGrid, Action<int>> steps)
		{
			TestDatabase.Fresh();
			Assist assist = new Assist();
			assist.CompanyId = "0000";
			assist.EmployeeId = "0001";
			frmMain main = new frmMain(assist);
			try
			{
				// Show and the menu click happen inside Run, so MessageBoxes raised while the
				// screen opens are answered and recorded too.
				return Modal.Run(delegate
				{
					main.Show();
					Modal.Invoke(main, menuHandler, main, EventArgs.Empty);
					Form form = main.MdiChildren[0];
					ToolBar tb = Modal.Field<ToolBar>(form, "tb" + entity + "Input");
					steps(Modal.Field<DataGrid>(form, "dg" + entity + "Input"),
						delegate(int index) { Modal.Click(form, tb, index, "tb" + entity + "Input_ButtonClick"); });
				});
			}
			finally
			{
				// Disposing in finally keeps a failed step from leaving frmMain open for the next
				// test.
				main.Dispose();
			}
		}
	}
}
