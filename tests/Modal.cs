using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using Xunit;

namespace StockSellStorageClient.Tests
{
	/// <summary>
	/// Runs code that opens modal windows on this thread: each MessageBox is answered with the given
	/// result and its text kept; any other modal form is handed to onForm (or closed).
	/// </summary>
	public static class Modal
	{
		public static List<string> Run(Action action, DialogResult answer = DialogResult.OK, Action<Form> onForm = null)
		{
			List<string> texts = new List<string>();
			Timer timer = new Timer();
			timer.Interval = 50;
			timer.Tick += delegate
			{
				foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
				{
					if (form.GetType().Name == "MessageBoxForm")
					{
						texts.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
						form.DialogResult = answer;
					}
					else if (form.Modal && form.Visible)
					{
						if (onForm != null) onForm(form);
						form.Close();
					}
				}
			};
			timer.Start();
			try { action(); }
			finally { timer.Stop(); timer.Dispose(); }
			return texts;
		}

		/// <summary>Calls a form's private event handler as the control would.</summary>
		public static void Invoke(object target, string handler, params object[] args)
		{
			target.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
		}

		public static T Field<T>(object target, string name)
		{
			return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
		}

		/// <summary>Clicks toolbar button number index through the form's own ButtonClick handler.</summary>
		public static void Click(Form form, ToolBar toolBar, int index, string handler)
		{
			Invoke(form, handler, toolBar, new ToolBarButtonClickEventArgs(toolBar.Buttons[index]));
		}

		/// <summary>
		/// Clicks button number index of the form's toolbar field toolBar through its toolBar_ButtonClick handler
		/// inside Run (MessageBoxes answered with answer, other modal forms handed to onForm); returns the texts.
		/// </summary>
		public static List<string> Click(Form form, string toolBar, int index, DialogResult answer = DialogResult.OK, Action<Form> onForm = null)
		{
			return Run(() => Click(form, Field<ToolBar>(form, toolBar), index, toolBar + "_ButtonClick"), answer, onForm);
		}

		/// <summary>
		/// Runs the form's button handler that opens a chooser and double-clicks row number row of the chooser's
		/// grid; returns the MessageBox texts.
		/// </summary>
		public static List<string> Choose(Form form, string handler, int row = 0)
		{
			return Run(() => Invoke(form, handler, form, EventArgs.Empty), onForm: chooser =>
			{
				DataGrid dg = chooser.Controls.OfType<DataGrid>().Single();
				dg.CurrentCell = new DataGridCell(row, 0);
				Invoke(chooser, dg.Name + "_DoubleClick", dg, EventArgs.Empty);
			});
		}

		/// <summary>
		/// Clicks toolbar button index, which must open a frmCrystalReport and show no MessageBox; returns the
		/// report the viewer was given.
		/// </summary>
		public static ReportDocument Report(Form form, string toolBar, int index = 0)
		{
			ReportDocument report = null;
			Assert.Empty(Click(form, toolBar, index, onForm: viewer => report = (ReportDocument)Field<CrystalReportViewer>(viewer, "crvInput").ReportSource));
			return report;
		}

		/// <summary>Opens the MDI child T through main's menu handler, as a menu click does; returns it.</summary>
		public static T Open<T>(Form main, string menuHandler) where T : Form
		{
			Invoke(main, menuHandler, main, EventArgs.Empty);
			Application.DoEvents();
			return main.MdiChildren.OfType<T>().Single();
		}
	}
}
