/*
 * Loads a Crystal Reports file from a path, binds it to a DataSet, fills its "ReportHeader"
 * parameter and up to six optional "ArgumentN" parameters, and shows the result in a viewer that
 * fills the maximized window. The constructors only store their inputs. All report work happens in
 * the Load handler, so a bad path, missing parameter or data error appears as a message box when
 * the form is shown, not when it is constructed. The form owns the ReportDocument and closes and
 * disposes it along with itself.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;

namespace Bralatia.StockSellStorage.StockSellStorageClient
{
	/// <summary>
	/// frmCrystalReport 的摘要说明。
	/// </summary>
	public class frmCrystalReport : System.Windows.Forms.Form
	{
		private System.Data.DataSet reportSource = null;
		private string crUrl = "";
		private string reportHeader = "";
		private ReportDocument rd = new ReportDocument();
		private CrystalDecisions.Windows.Forms.CrystalReportViewer crvInput;
		/// <summary>
		/// Each argument field starts at this marker. The Load handler sets the matching report
		/// parameter only when the field no longer equals it, so arguments an overload does not
		/// take stay unset. A caller who passes this exact string also gets that parameter skipped.
		/// </summary>
		string argument0 = "#@999%^";
		string argument1 = "#@999%^";
		string argument2 = "#@999%^";
		string argument3 = "#@999%^";
		string argument4 = "#@999%^";
		string argument5 = "#@999%^";

		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The overloads differ only in how many leading arguments they fill, from none to six.
		/// argumentN is assigned exactly when the overload has iArgumentN.
		/// </summary>
		public frmCrystalReport(System.Data.DataSet iReportSource, string iCrUrl, string iReportHeader)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			reportSource = iReportSource;
			crUrl = iCrUrl;
			reportHeader = iReportHeader;
		}
		public frmCrystalReport(System.Data.DataSet iReportSource, string iCrUrl, string iReportHeader, string iArgument0)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			reportSource = iReportSource;
			crUrl = iCrUrl;
			reportHeader = iReportHeader;
			argument0 = iArgument0;
		}
		public frmCrystalReport(System.Data.DataSet iReportSource, string iCrUrl, string iReportHeader, string iArgument0, string iArgument1)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			reportSource = iReportSource;
			crUrl = iCrUrl;
			reportHeader = iReportHeader;
			argument0 = iArgument0;
			argument1 = iArgument1;
		}
		public frmCrystalReport(System.Data.DataSet iReportSource, string iCrUrl, string iReportHeader, string iArgument0, string iArgument1, string iArgument2)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			reportSource = iReportSource;
			crUrl = iCrUrl;
			reportHeader = iReportHeader;
			argument0 = iArgument0;
			argument1 = iArgument1;
			argument2 = iArgument2;
		}
		public frmCrystalReport(System.Data.DataSet iReportSource, string iCrUrl, string iReportHeader, string iArgument0, string iArgument1, string iArgument2, string iArgument3)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			reportSource = iReportSource;
			crUrl = iCrUrl;
			reportHeader = iReportHeader;
			argument0 = iArgument0;
			argument1 = iArgument1;
			argument2 = iArgument2;
			argument3 = iArgument3;
		}
		public frmCrystalReport(System.Data.DataSet iReportSource, string iCrUrl, string iReportHeader, string iArgument0, string iArgument1, string iArgument2, string iArgument3, string iArgument4)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			reportSource = iReportSource;
			crUrl = iCrUrl;
			reportHeader = iReportHeader;
			argument0 = iArgument0;
			argument1 = iArgument1;
			argument2 = iArgument2;
			argument3 = iArgument3;
			argument4 = iArgument4;
		}
		public frmCrystalReport(System.Data.DataSet iReportSource, string iCrUrl, string iReportHeader, string iArgument0, string iArgument1, string iArgument2, string iArgument3, string iArgument4, string iArgument5)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			reportSource = iReportSource;
			crUrl = iCrUrl;
			reportHeader = iReportHeader;
			argument0 = iArgument0;
			argument1 = iArgument1;
			argument2 = iArgument2;
			argument3 = iArgument3;
			argument4 = iArgument4;
			argument5 = iArgument5;
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
				// Close runs before Dispose so the loaded report is released together with the
				// form.
				if (rd != null)
				{
					rd.Close();
					rd.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmCrystalReport));
			this.crvInput = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
			this.SuspendLayout();
			// 
			// crvInput
			// 
			this.crvInput.ActiveViewIndex = -1;
			this.crvInput.Dock = System.Windows.Forms.DockStyle.Fill;
			this.crvInput.Location = new System.Drawing.Point(0, 0);
			this.crvInput.Name = "crvInput";
			this.crvInput.ReportSource = null;
			this.crvInput.Size = new System.Drawing.Size(384, 333);
			this.crvInput.TabIndex = 1;

			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.Ivory;
			this.ClientSize = new System.Drawing.Size(384, 333);
			this.Controls.Add(this.crvInput);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmCrystalReport";
			this.Text = "报表打印";
			this.WindowState= System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.frmCrystalReport_Load);
			this.ResumeLayout(false);

		}
		#endregion
		private void frmCrystalReport_Load(object sender, System.EventArgs e)
		{
			try
			{
				// The order matters: the report must be loaded before its data source and
				// parameters are applied, and the viewer gets rd only after every parameter is
				// set. If any step throws, only the message is shown and the viewer's ReportSource
				// stays null, which leaves it empty.
				rd.Load(this.crUrl);
				rd.SetDataSource(this.reportSource);
				// ReportHeader is set unconditionally, so every report file used here must define
				// that parameter, or the exception lands in the catch. Example: with the
				// four-string constructor only Argument0 is set, because Argument1 through
				// Argument5 still hold the marker and are skipped.
				rd.SetParameterValue("ReportHeader", this.reportHeader);
				if(argument0 !="#@999%^")	rd.SetParameterValue("Argument0",argument0);
				if(argument1 !="#@999%^")	rd.SetParameterValue("Argument1",argument1);
				if(argument2 !="#@999%^")	rd.SetParameterValue("Argument2",argument2);
				if(argument3 !="#@999%^")	rd.SetParameterValue("Argument3",argument3);
				if(argument4 !="#@999%^")	rd.SetParameterValue("Argument4",argument4);
				if(argument5 !="#@999%^")	rd.SetParameterValue("Argument5",argument5);
				this.crvInput.ReportSource = this.rd;
			}
			catch (Exception exc)
			{
				MessageBox.Show(exc.Message);
			}
		}
	}
}
