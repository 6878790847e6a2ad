/*
 * Checks frmCrystalReport directly. It must load the report from the given path, bind the same
 * DataSet and join the header strings with newlines in the viewer, and a missing file must produce
 * exactly one MessageBox and an empty viewer. The assembly attribute turns off parallel runs
 * because the test classes share the database that TestDatabase.Fresh resets.
 */
using System.Data;
using System.IO;
using System.Windows.Forms;
using Bralatia.StockSellStorage.StockSellStorageClient;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace StockSellStorageClient.Tests
{
	public class CrystalReportTests
	{
		[Fact]
		public void PrintPassesDataHeaderAndArgumentsToTheViewer()
		{
			DataSet ds = new DataSet();
			ds.Tables.Add("StockSellStorage_Areas").Columns.Add("AreaName");
			ds.Tables[0].Rows.Add("华东");
			string path = Path.GetTempFileName();
			using (frmCrystalReport form = new frmCrystalReport(ds, path, "公司地区资料", "2026年", "张三"))
			{
				form.Show();
				Application.DoEvents();
				CrystalReportViewer viewer = Modal.Field<CrystalReportViewer>(form, "crvInput");
				ReportDocument rd = (ReportDocument)viewer.ReportSource;
				Assert.Equal(path, rd.FileName);
				Assert.Same(ds, rd.DataSource);
				Assert.Equal("公司地区资料\n2026年\n张三", viewer.HeaderText);
			}
		}

		[Fact]
		public void MissingReportFileLeavesTheViewerEmpty()
		{
			using (frmCrystalReport form = new frmCrystalReport(new DataSet(), "CrystalReport/none.rpt", "报表"))
			{
				// Show runs under Modal.Run so the MessageBox about the missing file is answered
				// and its text returned.
				var texts = Modal.Run(delegate { form.Show(); Application.DoEvents(); });
				Assert.Single(texts);
				Assert.Null(Modal.Field<CrystalReportViewer>(form, "crvInput").ReportSource);
			}
		}
	}
}
