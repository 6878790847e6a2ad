// Stand-in for Crystal Reports (a report renderer that cannot be had here; see README).
// It is not the real engine: ReportDocument only remembers the report file it loaded, its DataSet
// and its parameter values, and CrystalReportViewer shows the header, the arguments and the data
// tables in a grid. Only the members that frmCrystalReport and the report classes use exist.
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace CrystalDecisions.Shared
{
	public class ExportOptions { }
	public interface IParameterField { }
	public class RequestContext { }
}

namespace CrystalDecisions.ReportSource
{
	public interface ICachedReport { }

	public class CachedReportConstants
	{
		public static readonly TimeSpan DEFAULT_TIMEOUT = TimeSpan.FromHours(48);
	}
}

namespace CrystalDecisions.CrystalReports.Engine
{
	public class Section { }

	public class Sections
	{
		public Section this[int index] { get { return null; } }
	}

	public class ReportDefinition
	{
		public Sections Sections { get { return new Sections(); } }
	}

	public class ParameterFieldDefinitions
	{
		public CrystalDecisions.Shared.IParameterField this[int index] { get { return null; } }
	}

	public class DataDefinition
	{
		public ParameterFieldDefinitions ParameterFields { get { return new ParameterFieldDefinitions(); } }
	}

	public class ReportDocument : System.ComponentModel.Component
	{
		private string fileName = "";
		private DataSet dataSource;
		private Hashtable parameterValues = new Hashtable();

		/// <summary>Remembers the report file; a missing file fails as the real engine does.</summary>
		public void Load(string filename)
		{
			if (!File.Exists(filename))
				throw new FileNotFoundException("Load report failed.", filename);
			fileName = filename;
		}

		public void SetDataSource(DataSet dataSet)
		{
			if (fileName == "")
				throw new InvalidOperationException("Load report failed.");
			dataSource = dataSet;
		}

		public void SetParameterValue(string name, object val)
		{
			parameterValues[name] = val;
		}

		/// <summary>Forgets the loaded report, its data and its parameters.</summary>
		public void Close()
		{
			fileName = "";
			dataSource = null;
			parameterValues.Clear();
		}

		public string FileName { get { return fileName; } }
		public DataSet DataSource { get { return dataSource; } }
		public object GetParameterValue(string name) { return parameterValues[name]; }

		public ReportDefinition ReportDefinition { get { return new ReportDefinition(); } }
		public DataDefinition DataDefinition { get { return new DataDefinition(); } }
	}

	public class ReportClass : ReportDocument
	{
		public virtual string ResourceName { get { return ""; } set { } }
	}
}

namespace CrystalDecisions.Windows.Forms
{
	using CrystalDecisions.CrystalReports.Engine;

	/// <summary>Shows the report's header and arguments above its data tables.</summary>
	public class CrystalReportViewer : Control
	{
		private object reportSource;
		private Label lblHeader = new Label();
		private DataGrid dgReport = new DataGrid();

		public CrystalReportViewer()
		{
			lblHeader.Dock = DockStyle.Top;
			lblHeader.TextAlign = ContentAlignment.MiddleCenter;
			dgReport.Dock = DockStyle.Fill;
			dgReport.ReadOnly = true;
			Controls.Add(dgReport);
			Controls.Add(lblHeader);
		}

		public int ActiveViewIndex { get; set; }

		public string HeaderText { get { return lblHeader.Text; } }

		public object ReportSource
		{
			get { return reportSource; }
			set
			{
				reportSource = value;
				ReportDocument rd = value as ReportDocument;
				lblHeader.Text = "";
				dgReport.DataSource = null;
				if (rd == null) return;
				string text = Convert.ToString(rd.GetParameterValue("ReportHeader"));
				for (int i = 0; i <= 5; i++)
				{
					object argument = rd.GetParameterValue("Argument" + i);
					if (argument != null) text += "\n" + argument;
				}
				lblHeader.Text = text;
				// One line of height for each header line, and one more as margin.
				lblHeader.Height = (text.Split('\n').Length + 1) * lblHeader.Font.Height;
				if (rd.DataSource == null) return;
				if (rd.DataSource.Tables.Count == 1) dgReport.SetDataBinding(rd.DataSource, rd.DataSource.Tables[0].TableName);
				else dgReport.DataSource = rd.DataSource;
			}
		}
	}
}
