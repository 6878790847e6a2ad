namespace Bralatia.StockSellStorage.StockSellStorageClient
{
	/// <summary>
	/// Menu helpers for the main form. Every member reaches menu items by position, so inserting,
	/// removing or reordering an item in frmMain's menu changes which item each line affects.
	/// HasChanges, the one data helper, serves the input forms' unsaved-changes checks.
	/// </summary>
	public class ClientAssist
	{
		public ClientAssist()
		{
		} 
		/// <summary>
		/// Enables the first nine top-level menus. parent must be a frmMain or the cast throws
		/// InvalidCastException. The menu needs at least nine top-level items or the indexer
		/// throws.
		/// </summary>
		public static void EnableMenu(object parent)
		{
			frmMain oFormParent=(frmMain)parent;
			(((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[0] as System.Windows.Forms.MenuItem).Enabled=true;
			(((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[1] as System.Windows.Forms.MenuItem).Enabled=true;
			(((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[2] as System.Windows.Forms.MenuItem).Enabled=true;
			(((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[3] as System.Windows.Forms.MenuItem).Enabled=true;
			(((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[4] as System.Windows.Forms.MenuItem).Enabled=true;
			(((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[5] as System.Windows.Forms.MenuItem).Enabled=true;
			(((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[6] as System.Windows.Forms.MenuItem).Enabled=true;
			(((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[7] as System.Windows.Forms.MenuItem).Enabled=true;
			(((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[8] as System.Windows.Forms.MenuItem).Enabled=true;
			// Shows again the minimize, maximize and close buttons that UnableMenu hides.
			oFormParent.ControlBox=(bool)true;
		}
		/// <summary>
		/// Counterpart of EnableMenu. It disables the same nine top-level menus, which also makes
		/// every sub-item under them unreachable, and it hides the title bar buttons.
		/// </summary>
		public static void UnableMenu(object parent)
		{
			frmMain oFormParent=(frmMain)parent;
			(((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[0] as System.Windows.Forms.MenuItem).Enabled=false;
			(((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[1] as System.Windows.Forms.MenuItem).Enabled=false;
			(((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[2] as System.Windows.Forms.MenuItem).Enabled=false;
			(((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[3] as System.Windows.Forms.MenuItem).Enabled=false;
			(((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[4] as System.Windows.Forms.MenuItem).Enabled=false;
			(((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[5] as System.Windows.Forms.MenuItem).Enabled=false;
			(((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[6] as System.Windows.Forms.MenuItem).Enabled=false;
			(((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[7] as System.Windows.Forms.MenuItem).Enabled=false;
			(((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[8] as System.Windows.Forms.MenuItem).Enabled=false;
			oFormParent.ControlBox=(bool)false;
		}
		/// <summary>
		/// Applies a user's rights to menu sub-items. iPowers is positional and needs at least 86
		/// entries, indexes 0 to 85. A shorter array throws IndexOutOfRangeException part way
		/// through and leaves the earlier items already changed. Entries past 85 are ignored. True
		/// enables an item and false disables it.
		/// </summary>
		public static void SetPowers(object parent,bool[] iPowers)
		{
			// Each right is bound to its index, so inserting an entry in the middle moves every
			// later right onto a different menu item. New rights belong at the end, both here and
			// in the array passed in.
			frmMain oFormParent=(frmMain)parent;
			((((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[0] as System.Windows.Forms.MenuItem).MenuItems[0] as System.Windows.Forms.MenuItem).Enabled=(bool)iPowers[0];
			((((((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[0] as System.Windows.Forms.MenuItem).MenuItems[2] as System.Windows.Forms.MenuItem).MenuItems[0] as System.Windows.Forms.MenuItem)).Enabled=(bool)iPowers[1];
			((((((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[0] as System.Windows.Forms.MenuItem).MenuItems[2] as System.Windows.Forms.MenuItem).MenuItems[1] as System.Windows.Forms.MenuItem)).Enabled=(bool)iPowers[2];
			((((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[0] as System.Windows.Forms.MenuItem).MenuItems[3] as System.Windows.Forms.MenuItem).Enabled=(bool)iPowers[3];
			((((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[0] as System.Windows.Forms.MenuItem).MenuItems[4] as System.Windows.Forms.MenuItem).Enabled=(bool)iPowers[4];
			((((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[0] as System.Windows.Forms.MenuItem).MenuItems[5] as System.Windows.Forms.MenuItem).MenuItems[0].Enabled=(bool)iPowers[5];
			((((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[0] as System.Windows.Forms.MenuItem).MenuItems[5] as System.Windows.Forms.MenuItem).MenuItems[1].Enabled=(bool)iPowers[6];
			(((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[0] as System.Windows.Forms.MenuItem).MenuItems[7].Enabled=(bool)iPowers[7];
			((((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[0] as System.Windows.Forms.MenuItem).MenuItems[8] as System.Windows.Forms.MenuItem).Enabled=(bool)iPowers[8];
			((((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[0] as System.Windows.Forms.MenuItem).MenuItems[9] as System.Windows.Forms.MenuItem).Enabled=(bool)iPowers[9];
			((((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[0] as System.Windows.Forms.MenuItem).MenuItems[10] as System.Windows.Forms.MenuItem).Enabled=(bool)iPowers[10];
			((((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[0] as System.Windows.Forms.MenuItem).MenuItems[11] as System.Windows.Forms.MenuItem).MenuItems[0].Enabled=(bool)iPowers[11];
			((((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[0] as System.Windows.Forms.MenuItem).MenuItems[11] as System.Windows.Forms.MenuItem).MenuItems[1].Enabled=(bool)iPowers[12];
			((((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[0] as System.Windows.Forms.MenuItem).MenuItems[11] as System.Windows.Forms.MenuItem).MenuItems[3].Enabled=(bool)iPowers[13];
			((((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[0] as System.Windows.Forms.MenuItem).MenuItems[11] as System.Windows.Forms.MenuItem).MenuItems[4].Enabled=(bool)iPowers[14];
			((((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[0] as System.Windows.Forms.MenuItem).MenuItems[11] as System.Windows.Forms.MenuItem).MenuItems[5].Enabled=(bool)iPowers[15];
			((((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[0] as System.Windows.Forms.MenuItem).MenuItems[12] as System.Windows.Forms.MenuItem).MenuItems[0].Enabled=(bool)iPowers[16];
			((((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[0] as System.Windows.Forms.MenuItem).MenuItems[12] as System.Windows.Forms.MenuItem).MenuItems[1].Enabled=(bool)iPowers[17];
			((((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[0] as System.Windows.Forms.MenuItem).MenuItems[13] as System.Windows.Forms.MenuItem).MenuItems[0].Enabled=(bool)iPowers[18];
			((((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[0] as System.Windows.Forms.MenuItem).MenuItems[13] as System.Windows.Forms.MenuItem).MenuItems[1].Enabled=(bool)iPowers[19];
			((((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[0] as System.Windows.Forms.MenuItem).MenuItems[14] as System.Windows.Forms.MenuItem).MenuItems[0].Enabled=(bool)iPowers[20];
			((((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[0] as System.Windows.Forms.MenuItem).MenuItems[14] as System.Windows.Forms.MenuItem).MenuItems[1].Enabled=(bool)iPowers[21];
			(((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[0] as System.Windows.Forms.MenuItem).MenuItems[16].Enabled=(bool)iPowers[22];
			((((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[0] as System.Windows.Forms.MenuItem).MenuItems[17] as System.Windows.Forms.MenuItem).Enabled=(bool)iPowers[23];
			((((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[0] as System.Windows.Forms.MenuItem).MenuItems[18] as System.Windows.Forms.MenuItem).Enabled=(bool)iPowers[24];
			((((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[0] as System.Windows.Forms.MenuItem).MenuItems[19] as System.Windows.Forms.MenuItem).Enabled=(bool)iPowers[25];
			((((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[1] as System.Windows.Forms.MenuItem).MenuItems[0] as System.Windows.Forms.MenuItem).Enabled=(bool)iPowers[26];
			((((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[1] as System.Windows.Forms.MenuItem).MenuItems[1] as System.Windows.Forms.MenuItem).Enabled=(bool)iPowers[27];
			((((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[1] as System.Windows.Forms.MenuItem).MenuItems[2] as System.Windows.Forms.MenuItem).Enabled=(bool)iPowers[28];
			((((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[1] as System.Windows.Forms.MenuItem).MenuItems[4] as System.Windows.Forms.MenuItem).Enabled=(bool)iPowers[29];
			((((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[1] as System.Windows.Forms.MenuItem).MenuItems[5] as System.Windows.Forms.MenuItem).Enabled=(bool)iPowers[30];
			((((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[1] as System.Windows.Forms.MenuItem).MenuItems[6] as System.Windows.Forms.MenuItem).Enabled=(bool)iPowers[31];
			((((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[1] as System.Windows.Forms.MenuItem).MenuItems[7] as System.Windows.Forms.MenuItem).Enabled=(bool)iPowers[32];
			((((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[1] as System.Windows.Forms.MenuItem).MenuItems[9] as System.Windows.Forms.MenuItem).Enabled=(bool)iPowers[33];
			((((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[1] as System.Windows.Forms.MenuItem).MenuItems[10] as System.Windows.Forms.MenuItem).Enabled=(bool)iPowers[34];
			((((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[2] as System.Windows.Forms.MenuItem).MenuItems[0] as System.Windows.Forms.MenuItem).MenuItems[0].Enabled=(bool)iPowers[35];
			((((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[2] as System.Windows.Forms.MenuItem).MenuItems[0] as System.Windows.Forms.MenuItem).MenuItems[2].Enabled=(bool)iPowers[36];
			((((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[2] as System.Windows.Forms.MenuItem).MenuItems[0] as System.Windows.Forms.MenuItem).MenuItems[3].Enabled=(bool)iPowers[37];
			((((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[2] as System.Windows.Forms.MenuItem).MenuItems[0] as System.Windows.Forms.MenuItem).MenuItems[4].Enabled=(bool)iPowers[38];
			((((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[2] as System.Windows.Forms.MenuItem).MenuItems[2] as System.Windows.Forms.MenuItem).Enabled=(bool)iPowers[39];
			((((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[2] as System.Windows.Forms.MenuItem).MenuItems[3] as System.Windows.Forms.MenuItem).Enabled=(bool)iPowers[40];
			((((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[2] as System.Windows.Forms.MenuItem).MenuItems[4] as System.Windows.Forms.MenuItem).Enabled=(bool)iPowers[41];
			((((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[2] as System.Windows.Forms.MenuItem).MenuItems[6] as System.Windows.Forms.MenuItem).Enabled=(bool)iPowers[42];
			((((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[2] as System.Windows.Forms.MenuItem).MenuItems[7] as System.Windows.Forms.MenuItem).Enabled=(bool)iPowers[43];
			((((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[2] as System.Windows.Forms.MenuItem).MenuItems[8] as System.Windows.Forms.MenuItem).Enabled=(bool)iPowers[44];
			((((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[2] as System.Windows.Forms.MenuItem).MenuItems[9] as System.Windows.Forms.MenuItem).Enabled=(bool)iPowers[45];
			((((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[2] as System.Windows.Forms.MenuItem).MenuItems[11] as System.Windows.Forms.MenuItem).Enabled=(bool)iPowers[46];
			((((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[2] as System.Windows.Forms.MenuItem).MenuItems[12] as System.Windows.Forms.MenuItem).Enabled=(bool)iPowers[47];
			((((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[3] as System.Windows.Forms.MenuItem).MenuItems[0] as System.Windows.Forms.MenuItem).MenuItems[0].Enabled=(bool)iPowers[48];
			((((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[3] as System.Windows.Forms.MenuItem).MenuItems[0] as System.Windows.Forms.MenuItem).MenuItems[2].Enabled=(bool)iPowers[49];
			((((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[3] as System.Windows.Forms.MenuItem).MenuItems[0] as System.Windows.Forms.MenuItem).MenuItems[3].Enabled=(bool)iPowers[50];
			((((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[3] as System.Windows.Forms.MenuItem).MenuItems[0] as System.Windows.Forms.MenuItem).MenuItems[4].Enabled=(bool)iPowers[51];
			((((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[3] as System.Windows.Forms.MenuItem).MenuItems[1] as System.Windows.Forms.MenuItem).Enabled=(bool)iPowers[52];
			((((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[3] as System.Windows.Forms.MenuItem).MenuItems[3] as System.Windows.Forms.MenuItem).Enabled=(bool)iPowers[53];
			((((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[3] as System.Windows.Forms.MenuItem).MenuItems[4] as System.Windows.Forms.MenuItem).Enabled=(bool)iPowers[54];
			((((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[3] as System.Windows.Forms.MenuItem).MenuItems[5] as System.Windows.Forms.MenuItem).Enabled=(bool)iPowers[55];
			((((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[3] as System.Windows.Forms.MenuItem).MenuItems[6] as System.Windows.Forms.MenuItem).Enabled=(bool)iPowers[56];
			((((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[3] as System.Windows.Forms.MenuItem).MenuItems[8] as System.Windows.Forms.MenuItem).Enabled=(bool)iPowers[57];
			((((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[4] as System.Windows.Forms.MenuItem).MenuItems[0] as System.Windows.Forms.MenuItem).MenuItems[0].Enabled=(bool)iPowers[58];
			((((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[4] as System.Windows.Forms.MenuItem).MenuItems[0] as System.Windows.Forms.MenuItem).MenuItems[1].Enabled=(bool)iPowers[59];
			((((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[4] as System.Windows.Forms.MenuItem).MenuItems[1] as System.Windows.Forms.MenuItem).MenuItems[0].Enabled=(bool)iPowers[60];
			((((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[4] as System.Windows.Forms.MenuItem).MenuItems[1] as System.Windows.Forms.MenuItem).MenuItems[1].Enabled=(bool)iPowers[61];
			((((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[4] as System.Windows.Forms.MenuItem).MenuItems[3] as System.Windows.Forms.MenuItem).Enabled=(bool)iPowers[62];
			((((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[5] as System.Windows.Forms.MenuItem).MenuItems[0] as System.Windows.Forms.MenuItem).Enabled=(bool)iPowers[63];
			((((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[5] as System.Windows.Forms.MenuItem).MenuItems[1] as System.Windows.Forms.MenuItem).Enabled=(bool)iPowers[64];
			((((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[5] as System.Windows.Forms.MenuItem).MenuItems[3] as System.Windows.Forms.MenuItem).Enabled=(bool)iPowers[65];
			((((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[5] as System.Windows.Forms.MenuItem).MenuItems[4] as System.Windows.Forms.MenuItem).Enabled=(bool)iPowers[66];
			((((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[5] as System.Windows.Forms.MenuItem).MenuItems[6] as System.Windows.Forms.MenuItem).Enabled=(bool)iPowers[67];
			((((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[5] as System.Windows.Forms.MenuItem).MenuItems[7] as System.Windows.Forms.MenuItem).Enabled=(bool)iPowers[68];
			((((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[6] as System.Windows.Forms.MenuItem).MenuItems[0] as System.Windows.Forms.MenuItem).Enabled=(bool)iPowers[69];
			((((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[6] as System.Windows.Forms.MenuItem).MenuItems[1] as System.Windows.Forms.MenuItem).Enabled=(bool)iPowers[70];
			((((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[6] as System.Windows.Forms.MenuItem).MenuItems[2] as System.Windows.Forms.MenuItem).Enabled=(bool)iPowers[71];
			((((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[6] as System.Windows.Forms.MenuItem).MenuItems[3] as System.Windows.Forms.MenuItem).Enabled=(bool)iPowers[72];
			((((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[6] as System.Windows.Forms.MenuItem).MenuItems[4] as System.Windows.Forms.MenuItem).Enabled=(bool)iPowers[73];
			((((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[6] as System.Windows.Forms.MenuItem).MenuItems[4] as System.Windows.Forms.MenuItem).MenuItems[2].Enabled=(bool)iPowers[73];
			((((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[6] as System.Windows.Forms.MenuItem).MenuItems[6] as System.Windows.Forms.MenuItem).Enabled=(bool)iPowers[74];
			((((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[6] as System.Windows.Forms.MenuItem).MenuItems[7] as System.Windows.Forms.MenuItem).Enabled=(bool)iPowers[75];
			((((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[6] as System.Windows.Forms.MenuItem).MenuItems[8] as System.Windows.Forms.MenuItem).Enabled=(bool)iPowers[76];
			((((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[7] as System.Windows.Forms.MenuItem).MenuItems[0] as System.Windows.Forms.MenuItem).Enabled=(bool)iPowers[77];
			((((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[7] as System.Windows.Forms.MenuItem).MenuItems[2] as System.Windows.Forms.MenuItem).Enabled=(bool)iPowers[78];
			((((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[7] as System.Windows.Forms.MenuItem).MenuItems[3] as System.Windows.Forms.MenuItem).Enabled=(bool)iPowers[79];
			((((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[7] as System.Windows.Forms.MenuItem).MenuItems[5] as System.Windows.Forms.MenuItem).Enabled=(bool)iPowers[80];
			((((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[8] as System.Windows.Forms.MenuItem).MenuItems[0] as System.Windows.Forms.MenuItem).Enabled=(bool)iPowers[81];
			((((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[8] as System.Windows.Forms.MenuItem).MenuItems[2] as System.Windows.Forms.MenuItem).Enabled=(bool)iPowers[82];
			((((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[8] as System.Windows.Forms.MenuItem).MenuItems[3] as System.Windows.Forms.MenuItem).Enabled=(bool)iPowers[83];
			((((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[8] as System.Windows.Forms.MenuItem).MenuItems[4] as System.Windows.Forms.MenuItem).Enabled=(bool)iPowers[84];
			((((System.Windows.Forms.Menu)oFormParent.Menu).MenuItems[8] as System.Windows.Forms.MenuItem).MenuItems[6] as System.Windows.Forms.MenuItem).Enabled=(bool)iPowers[85];			
		}
		/// <summary>
		/// DataSet.HasChanges, except that a modified row whose values all read as before does not count. Under Mono
		/// the bindings and the grid write values back whether they changed or not (a control on losing focus, the
		/// write-back loops before saving, a grid check box column on leaving its cell), and any write marks the row
		/// Modified; a text box writes "" where the row held null.
		/// </summary>
		public static bool HasChanges(System.Data.DataSet iDataSet)
		{
			foreach (System.Data.DataTable table in iDataSet.Tables)
				foreach (System.Data.DataRow row in table.Rows)
				{
					if (row.RowState == System.Data.DataRowState.Added || row.RowState == System.Data.DataRowState.Deleted)
						return true;
					if (row.RowState == System.Data.DataRowState.Modified)
						foreach (System.Data.DataColumn column in table.Columns)
							if (System.Convert.ToString(row[column, System.Data.DataRowVersion.Original]) != System.Convert.ToString(row[column]))
								return true;
				}
			return false;
		}
	}
}
