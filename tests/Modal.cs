using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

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
	}
}
