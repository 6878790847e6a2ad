/*
 * Switches the main form's menu bar on and off as a whole and item by item, and tells whether a
 * DataSet holds real edits. EnableMenu and UnableMenu change only the nine top-level menus and the
 * form's control box, and they leave submenu states alone. Because of that, the per-item states
 * that SetPowers writes from a permission array are still in place after a disable and re-enable.
 * Each menu method casts its parent argument to frmMain, so passing any other object throws
 * InvalidCastException.
 */
namespace Bralatia.StockSellStorage.StockSellStorageClient
{
	/// <summary>
	/// Menu helpers for the main form. Every member reaches menu items by position, so inserting,
	/// removing or reordering an item in frmMain's menu changes which item each line affects.
	/// HasChanges, the one data helper, serves the input forms' unsaved-changes checks.
	/// </summary>
	public class ClientAssist
	{
		/// <summary>
		/// There is nothing to set up here; every member is static and works only on the form or
		/// DataSet passed to it.
		/// </summary>
		public ClientAssist()
		{
		} 
		/// <summary>
		/// Turns on top-level menus 0 through 8 and shows the control box again, which reverses
		/// UnableMenu. If the menu bar has fewer than nine top items, the first missing index
		/// throws, and by then the earlier items have already been enabled.
		/// </summary>
		public static void EnableMenu(object parent)
		{
			// The cast comes first, so a wrong parent fails before any menu item is touched.
			frmMain oFormParent=(frmMain)parent;
			((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[0].Enabled=true;
			((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[1].Enabled=true;
			((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[2].Enabled=true;
			((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[3].Enabled=true;
			((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[4].Enabled=true;
			((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[5].Enabled=true;
			((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[6].Enabled=true;
			((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[7].Enabled=true;
			((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[8].Enabled=true;
			// The control box comes back last, so the title-bar buttons return together with the
			// menus.
			oFormParent.ControlBox=true;
		}
		/// <summary>
		/// Disables the same nine top-level menus and hides the control box, which leaves the user
		/// no menu command and no title-bar buttons. Submenu items keep their own Enabled values,
		/// so a later EnableMenu brings back exactly the states that SetPowers set.
		/// </summary>
		public static void UnableMenu(object parent)
		{
			frmMain oFormParent=(frmMain)parent;
			((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[0].Enabled=false;
			((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[1].Enabled=false;
			((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[2].Enabled=false;
			((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[3].Enabled=false;
			((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[4].Enabled=false;
			((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[5].Enabled=false;
			((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[6].Enabled=false;
			((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[7].Enabled=false;
			((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[8].Enabled=false;
			// With the control box hidden, the form cannot be closed from its title bar until
			// EnableMenu runs.
			oFormParent.ControlBox=false;
		}
		/// <summary>
		/// Applies one permission flag to each menu command. iPowers needs at least 86 entries,
		/// indices 0 to 85; with fewer, the first missing index throws IndexOutOfRangeException
		/// partway through, after the earlier items are already set. Slots are read in ascending
		/// order as the menus are walked: for example, slots 1 and 2 go to the first and second
		/// children of item 2 under menu 0. Positions that are left out, such as menu 0's items 1,
		/// 6 and 15, keep their state. Slot 73 is read twice: it sets menu 6's item 4 and that
		/// item's child 2, so slot 74 goes to item 6.
		/// </summary>
		public static void SetPowers(object parent,bool[] iPowers)
		{
			// Only commands and a few submenu headers change here; the top-level menus belong to
			// EnableMenu and UnableMenu, and a disabled top menu cannot be opened, whatever flags
			// its children hold.
			frmMain oFormParent=(frmMain)parent;
			((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[0].MenuItems[0].Enabled=iPowers[0];
			(((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[0].MenuItems[2].MenuItems[0]).Enabled=iPowers[1];
			(((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[0].MenuItems[2].MenuItems[1]).Enabled=iPowers[2];
			((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[0].MenuItems[3].Enabled=iPowers[3];
			((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[0].MenuItems[4].Enabled=iPowers[4];
			((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[0].MenuItems[5].MenuItems[0].Enabled=iPowers[5];
			((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[0].MenuItems[5].MenuItems[1].Enabled=iPowers[6];
			((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[0].MenuItems[7].Enabled=iPowers[7];
			((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[0].MenuItems[8].Enabled=iPowers[8];
			((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[0].MenuItems[9].Enabled=iPowers[9];
			((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[0].MenuItems[10].Enabled=iPowers[10];
			((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[0].MenuItems[11].MenuItems[0].Enabled=iPowers[11];
			((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[0].MenuItems[11].MenuItems[1].Enabled=iPowers[12];
			((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[0].MenuItems[11].MenuItems[3].Enabled=iPowers[13];
			((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[0].MenuItems[11].MenuItems[4].Enabled=iPowers[14];
			((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[0].MenuItems[11].MenuItems[5].Enabled=iPowers[15];
			((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[0].MenuItems[12].MenuItems[0].Enabled=iPowers[16];
			((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[0].MenuItems[12].MenuItems[1].Enabled=iPowers[17];
			((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[0].MenuItems[13].MenuItems[0].Enabled=iPowers[18];
			((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[0].MenuItems[13].MenuItems[1].Enabled=iPowers[19];
			((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[0].MenuItems[14].MenuItems[0].Enabled=iPowers[20];
			((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[0].MenuItems[14].MenuItems[1].Enabled=iPowers[21];
			((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[0].MenuItems[16].Enabled=iPowers[22];
			((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[0].MenuItems[17].Enabled=iPowers[23];
			((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[0].MenuItems[18].Enabled=iPowers[24];
			((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[0].MenuItems[19].Enabled=iPowers[25];
			((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[1].MenuItems[0].Enabled=iPowers[26];
			((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[1].MenuItems[1].Enabled=iPowers[27];
			((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[1].MenuItems[2].Enabled=iPowers[28];
			((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[1].MenuItems[4].Enabled=iPowers[29];
			((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[1].MenuItems[5].Enabled=iPowers[30];
			((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[1].MenuItems[6].Enabled=iPowers[31];
			((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[1].MenuItems[7].Enabled=iPowers[32];
			((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[1].MenuItems[9].Enabled=iPowers[33];
			((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[1].MenuItems[10].Enabled=iPowers[34];
			((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[2].MenuItems[0].MenuItems[0].Enabled=iPowers[35];
			((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[2].MenuItems[0].MenuItems[2].Enabled=iPowers[36];
			((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[2].MenuItems[0].MenuItems[3].Enabled=iPowers[37];
			((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[2].MenuItems[0].MenuItems[4].Enabled=iPowers[38];
			((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[2].MenuItems[2].Enabled=iPowers[39];
			((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[2].MenuItems[3].Enabled=iPowers[40];
			((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[2].MenuItems[4].Enabled=iPowers[41];
			((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[2].MenuItems[6].Enabled=iPowers[42];
			((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[2].MenuItems[7].Enabled=iPowers[43];
			((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[2].MenuItems[8].Enabled=iPowers[44];
			((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[2].MenuItems[9].Enabled=iPowers[45];
			((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[2].MenuItems[11].Enabled=iPowers[46];
			((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[2].MenuItems[12].Enabled=iPowers[47];
			((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[3].MenuItems[0].MenuItems[0].Enabled=iPowers[48];
			((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[3].MenuItems[0].MenuItems[2].Enabled=iPowers[49];
			((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[3].MenuItems[0].MenuItems[3].Enabled=iPowers[50];
			((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[3].MenuItems[0].MenuItems[4].Enabled=iPowers[51];
			((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[3].MenuItems[1].Enabled=iPowers[52];
			((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[3].MenuItems[3].Enabled=iPowers[53];
			((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[3].MenuItems[4].Enabled=iPowers[54];
			((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[3].MenuItems[5].Enabled=iPowers[55];
			((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[3].MenuItems[6].Enabled=iPowers[56];
			((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[3].MenuItems[8].Enabled=iPowers[57];
			((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[4].MenuItems[0].MenuItems[0].Enabled=iPowers[58];
			((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[4].MenuItems[0].MenuItems[1].Enabled=iPowers[59];
			((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[4].MenuItems[1].MenuItems[0].Enabled=iPowers[60];
			((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[4].MenuItems[1].MenuItems[1].Enabled=iPowers[61];
			((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[4].MenuItems[3].Enabled=iPowers[62];
			((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[5].MenuItems[0].Enabled=iPowers[63];
			((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[5].MenuItems[1].Enabled=iPowers[64];
			((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[5].MenuItems[3].Enabled=iPowers[65];
			((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[5].MenuItems[4].Enabled=iPowers[66];
			((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[5].MenuItems[6].Enabled=iPowers[67];
			((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[5].MenuItems[7].Enabled=iPowers[68];
			((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[6].MenuItems[0].Enabled=iPowers[69];
			((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[6].MenuItems[1].Enabled=iPowers[70];
			((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[6].MenuItems[2].Enabled=iPowers[71];
			((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[6].MenuItems[3].Enabled=iPowers[72];
			((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[6].MenuItems[4].Enabled=iPowers[73];
			((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[6].MenuItems[4].MenuItems[2].Enabled=iPowers[73];
			((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[6].MenuItems[6].Enabled=iPowers[74];
			((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[6].MenuItems[7].Enabled=iPowers[75];
			((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[6].MenuItems[8].Enabled=iPowers[76];
			((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[7].MenuItems[0].Enabled=iPowers[77];
			((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[7].MenuItems[2].Enabled=iPowers[78];
			((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[7].MenuItems[3].Enabled=iPowers[79];
			((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[7].MenuItems[5].Enabled=iPowers[80];
			((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[8].MenuItems[0].Enabled=iPowers[81];
			((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[8].MenuItems[2].Enabled=iPowers[82];
			((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[8].MenuItems[3].Enabled=iPowers[83];
			((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[8].MenuItems[4].Enabled=iPowers[84];
			((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[8].MenuItems[6].Enabled=iPowers[85];			
		}
		/// <summary>
		/// DataSet.HasChanges, except that a modified row whose values all read as before does not count. Under Mono
		/// the bindings and the grid write values back whether they changed or not (a control on losing focus, the
		/// write-back loops before saving, a grid check box column on leaving its cell), and any write marks the row
		/// Modified; a text box writes "" where the row held null.
		/// </summary>
		public static bool HasChanges(System.Data.DataSet iDataSet)
		{
			// Walks every row of every table and stops at the first real change, so a DataSet with
			// no tables or no rows gives false. Detached rows are not in Rows, so they are never
			// checked.
			foreach (System.Data.DataTable table in iDataSet.Tables)
				foreach (System.Data.DataRow row in table.Rows)
				{
					// Added and Deleted rows count at once, and they must be caught before the
					// column loop. An Added row has no Original version and a Deleted row has no
					// Current version, so reading the missing version would throw.
					if (row.RowState == System.Data.DataRowState.Added || row.RowState == System.Data.DataRowState.Deleted)
						return true;
					// A Modified row counts only if some column's original and current values
					// differ once both are turned into strings. Convert.ToString gives "" for
					// DBNull, so a text box that wrote "" over a null compares equal: original
					// DBNull and current "" both give "", and the row is passed over. Original 5
					// and current 6 give "5" against "6", so the method returns true. Equal values
					// that print differently, such as decimal 1.0 and 1.00, also count as a
					// change.
					if (row.RowState == System.Data.DataRowState.Modified)
						foreach (System.Data.DataColumn column in table.Columns)
							if (System.Convert.ToString(row[column, System.Data.DataRowVersion.Original]) != System.Convert.ToString(row[column]))
								return true;
				}
			// Reached only when no row was Added or Deleted and no Modified row had a differing
			// value, so rows that are Unchanged or rewritten with the same text report no changes.
			return false;
		}
	}
}
