/*
 * Checks the chooser dialogs and the remark dialog by calling their private handlers through
 * reflection, then reading the results from Assist's public static fields. PickSecondRow builds a
 * two-row table, opens a chooser on it and double-clicks the second row. Field reads one field and
 * clears it, so each case starts from an empty value.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Bralatia.StockSellStorage.StockSellStorageBusiness;
using Bralatia.StockSellStorage.StockSellStorageClient;
using Xunit;

namespace StockSellStorageClient.Tests
{
	public class DialogTests
	{
		// Shows the chooser with the table its caller passes (id, CompanyId, name, as the data
		// classes select them), selects the second row and double-clicks it as the user would.
		static Form PickSecondRow(Type chooser, string table, string idColumn, string nameColumn)
		{
			DataTable t = new DataTable(table);
			t.Columns.Add(idColumn);
			t.Columns.Add("CompanyId");
			t.Columns.Add(nameColumn);
			t.Rows.Add("0001", "0001", "甲");
			t.Rows.Add("0002", "0001", "乙");
			Form f = (Form)Activator.CreateInstance(chooser, t);
			f.Show();
			Application.DoEvents();
			DataGrid dg = f.Controls.OfType<DataGrid>().Single();
			dg.CurrentCell = new DataGridCell(1, 0);
			// The handler name comes from the grid's field name (a grid named dgRole gives
			// dgRole_DoubleClick), and the grid is passed as the sender.
			chooser.GetMethod(dg.Name + "_DoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(f, new object[] { dg, EventArgs.Empty });
			Application.DoEvents();
			return f;
		}

		static string Field(string name)
		{
			FieldInfo fi = typeof(Assist).GetField(name);
			string v = (string)fi.GetValue(null);
			// Resetting the field to an empty string keeps a value left by one test from
			// satisfying the next test's assertion.
			fi.SetValue(null, "");
			return v;
		}

		[Theory]
		[InlineData(typeof(frmProductChoose), "StockSellStorage_Products", "Product")]
		[InlineData(typeof(frmCostModeChoose), "StockSellStorage_CostModes", "CostMode")]
		[InlineData(typeof(frmTaxModeChoose), "StockSellStorage_TaxModes", "TaxMode")]
		[InlineData(typeof(frmPositionChoose), "StockSellStorage_Positions", "Position")]
		[InlineData(typeof(frmDepartmentChoose), "StockSellStorage_Departments", "Department")]
		[InlineData(typeof(frmRoleChoose), "StockSellStorage_Roles", "Role")]
		public void DoubleClickedRowGoesToAssistAndCloses(Type chooser, string table, string x)
		{
			Form f = PickSecondRow(chooser, table, x + "Id", x + "Name");
			// Only the first letter is lower-cased, so CostMode gives costMode and the fields read
			// are costModeId and costModeName.
			string field = char.ToLower(x[0]) + x.Substring(1);
			Assert.Equal("0002", Field(field + "Id"));
			Assert.Equal("乙", Field(field + "Name"));
			// The handler must also close the form, and closing a form opened with Show disposes
			// it.
			Assert.True(f.IsDisposed);
		}

		[Fact]
		public void AccountSummaryChooserReturnsTheRemarkText()
		{
			Form f = PickSecondRow(typeof(frmAccountSummaryChoose), "StockSellStorage_AccountSummarys", "AccountSummaryId", "Remark");
			Assert.Equal("乙", Field("accountSummary"));
			Assert.True(f.IsDisposed);
		}

		[Fact]
		public void RemarkKeepsGivenTextUnlessOk()
		{
			frmRemark f = new frmRemark("原备注");
			f.Show();
			TextBox txt = f.Controls.OfType<TextBox>().Single();
			txt.Text = "改过的备注";
			// Closing without pressing 确定 must leave the given text in place, not the edited one.
			f.Close();
			Assert.Equal("原备注", Field("remark"));

			f = new frmRemark("原备注");
			f.Show();
			f.Controls.OfType<TextBox>().Single().Text = "改过的备注";
			f.Controls.OfType<Button>().Single(b => b.Text == "确定").PerformClick();
			Assert.Equal("改过的备注", Field("remark"));
			Assert.True(f.IsDisposed);
		}
	}
}
