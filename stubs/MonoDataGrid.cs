// Mono compatibility shim for System.Windows.Forms.DataGrid; not part of the program. Compiled into the
// program's assembly, this class wins over the real DataGrid for every "System.Windows.Forms.DataGrid" the
// forms name (warning CS0436, muted), so the forms stay as written. Under .NET it changes nothing.
// Mono's DataGrid fails where .NET's does not, and a failure leaves it unable to move its cursor ever again:
//   - setting CurrentCell while the grid has no rows throws (the forms' MoveCurrencyCell sets (-1,-1) and
//     back to commit the cell being typed in; 末页 on an empty list asks for row -1). .NET ignores it.
//   - when the first row comes into a list that was empty, Mono's CurrencyManager reports the new
//     position before the new row, the grid moves its cursor onto a row it has not made yet and throws,
//     and the row never shows. Here the grid is bound afresh on that position change, before it moves.
//   - deleting the row under the cursor leaves Mono's cursor on a row that is gone (the next move throws);
//     .NET's follows the list. Here the cursor is put back on the list's position.
//   - a key that moves the cursor (Tab) still sends its character to the text box it left, so that box counts
//     as typed in and the grid writes its old text into the next row it edits in that column. Not here.
//   - a key that moves the cursor (Tab, an arrow) in a grid without rows throws, and the program ends. .NET's
//     grid has no cursor to move. Here Tab goes on to the next control and the other keys do nothing.
//   - a DataGridBoolColumn draws row 0 from an edit that never began (an empty box, whatever the value) until
//     that row is edited. Here each binding ends that edit first.
extern alias SWF;

using System.ComponentModel;

namespace System.Windows.Forms
{
	internal class DataGrid : SWF::System.Windows.Forms.DataGrid
	{
		static readonly bool mono = Type.GetType("Mono.Runtime") != null;
		CurrencyManager hooked;
		int position = -1;
		bool rebinding;

		public new DataGridCell CurrentCell
		{
			get { return base.CurrentCell; }
			set
			{
				if (!mono || ListManager != null && ListManager.Count + EditRow() > 0)
					base.CurrentCell = value;
			}
		}

		protected override bool ProcessDialogKey(Keys keyData)
		{
			if (!mono || ListManager != null && ListManager.Count + EditRow() > 0)
				return base.ProcessDialogKey(keyData);
			if ((keyData & Keys.KeyCode) == Keys.Tab && Parent != null)
				Parent.SelectNextControl(this, (keyData & Keys.Shift) == 0, true, true, true);
			return true;
		}

		// The character of a key that moved the cursor reaches the box the grid has just closed (empty bounds);
		// .NET's grid never sees it. Closed boxes are put back as not typed in, so no other row gets their text.
		protected override void ColumnStartedEditing(Drawing.Rectangle bounds)
		{
			if (!mono || !bounds.IsEmpty)
				base.ColumnStartedEditing(bounds);
			else
				foreach (DataGridColumnStyle column in Columns())
					if (column is DataGridTextBoxColumn text && !text.TextBox.Visible)
						((DataGridTextBox)text.TextBox).IsInEditOrNavigateMode = true;
		}

		// The column styles of every table style.
		Collections.Generic.IEnumerable<DataGridColumnStyle> Columns()
		{
			foreach (DataGridTableStyle style in TableStyles)
				foreach (DataGridColumnStyle column in style.GridColumnStyles)
					yield return column;
		}

		// 1 if the grid shows a row for new entries under the list's rows.
		int EditRow()
		{
			IBindingList list = ListManager == null ? null : ListManager.List as IBindingList;
			return list != null && list.AllowNew && !ReadOnly ? 1 : 0;
		}

		protected override void OnDataSourceChanged(EventArgs e)
		{
			CurrencyManager cm = ListManager;
			if (mono && !rebinding && cm != hooked)
			{
				if (hooked != null)
				{
					hooked.PositionChanged -= ListPositionChanged;
					hooked.ListChanged -= ListChanged;
				}
				hooked = cm;
				if (cm != null)
				{
					cm.PositionChanged += ListPositionChanged;
					cm.ListChanged += ListChanged;
					position = cm.Position;
					// Mono's bool columns start as if editing row 0 with no value, so that row's box is drawn empty
					// until it is edited; ended unedited, they draw the list's values (Mono has just ended all editing).
					if (cm.Count + EditRow() > 0)
						foreach (DataGridColumnStyle column in Columns())
							if (column is DataGridBoolColumn)
								EndEdit(column, 0, true);
					// Bound again, the grid hooks its own handlers after these.
					Rebind(false);
				}
			}
			base.OnDataSourceChanged(e);
		}

		// The first row of an empty list: bound afresh, the grid makes its rows before it moves onto them.
		void ListPositionChanged(object sender, EventArgs e)
		{
			if (position == -1 && hooked.Position >= 0 && EditRow() == 0)
				Rebind(true);
			position = hooked.Position;
		}

		// Rows deleted from under the cursor: .NET's grid follows the list's position, Mono's stays on a
		// row that is gone and throws at the next move.
		void ListChanged(object sender, ListChangedEventArgs e)
		{
			if (hooked.Count > 0 && base.CurrentCell.RowNumber >= hooked.Count + EditRow())
			{
				int column = base.CurrentCell.ColumnNumber;
				Rebind(false);
				base.CurrentCell = new DataGridCell(hooked.Position, column);
			}
		}

		void Rebind(bool afresh)
		{
			object source = DataSource;
			string member = DataMember;
			rebinding = true;
			try
			{
				if (afresh)
					SetDataBinding(null, "");
				SetDataBinding(source, member);
			}
			finally
			{
				rebinding = false;
			}
		}
	}
}
