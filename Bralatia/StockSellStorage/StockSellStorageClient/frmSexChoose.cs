/*
 * A small picker dialog that lists two fixed sex values in a read-only grid and, on a
 * double-click, writes the chosen row's text to the static StockSellStorageBusiness.Assist.sexName
 * before closing. The Load handler builds the table and its grid style, and the double-click
 * handler relies on the dataView field that Load sets.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace Bralatia.StockSellStorage.StockSellStorageClient
{
	/// <summary>
	/// frmSexChoose.
	/// </summary>
	public class frmSexChoose : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnExit;
		private System.Windows.Forms.DataGrid dgSex;
		/// <summary>
		/// Stays null until Load succeeds; the double-click handler treats null as "no data yet"
		/// and does nothing.
		/// </summary>
		private DataView dataView = null;

		private System.Windows.Forms.ToolTip ttSex;
		private System.ComponentModel.IContainer components;

		public frmSexChoose()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmSexChoose));
			this.btnExit = new System.Windows.Forms.Button();
			this.dgSex = new System.Windows.Forms.DataGrid();
			this.ttSex = new System.Windows.Forms.ToolTip(this.components);
			((System.ComponentModel.ISupportInitialize)(this.dgSex)).BeginInit();
			this.SuspendLayout();
			// 
			// btnExit
			// 
			this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnExit.Location = new System.Drawing.Point(48, 144);
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new System.Drawing.Size(0, 0);
			this.btnExit.TabIndex = 23;
			this.btnExit.Text = "退出";
			this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
			// 
			// dgSex
			// 
			this.dgSex.BackgroundColor = System.Drawing.Color.Ivory;
			this.dgSex.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dgSex.CaptionBackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.dgSex.CaptionFont = new System.Drawing.Font("华文新魏", 15F, System.Drawing.FontStyle.Bold);
			this.dgSex.CaptionForeColor = System.Drawing.SystemColors.ControlText;
			this.dgSex.CaptionText = "       性别列表";
			this.dgSex.DataMember = "";
			this.dgSex.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgSex.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgSex.Location = new System.Drawing.Point(0, 0);
			this.dgSex.Name = "dgSex";
			this.dgSex.Size = new System.Drawing.Size(168, 141);
			this.dgSex.TabIndex = 22;
			this.ttSex.SetToolTip(this.dgSex, "双击选择员工性别");
			this.dgSex.DoubleClick += new System.EventHandler(this.dgSex_DoubleClick);
			// 
			// frmSexChoose
			// 
			this.AcceptButton = this.btnExit;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.Ivory;
			this.CancelButton = this.btnExit;
			this.ClientSize = new System.Drawing.Size(168, 141);
			this.Controls.Add(this.btnExit);
			this.Controls.Add(this.dgSex);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmSexChoose";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "选择性别";
			this.Load += new System.EventHandler(this.frmSexChoose_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgSex)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The button has zero size, so it is reached only as the form's AcceptButton and
		/// CancelButton; it closes without writing any choice.
		/// </summary>
		private void btnExit_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void frmSexChoose_Load(object sender, System.EventArgs e)
		{
			try
			{
				// The table name "Sexs" must match the MappingName in CreateStyles, or the grid
				// ignores that style.
				DataTable Sexs = new DataTable("Sexs");

				Sexs.Columns.Add("SexName", Type.GetType("System.String"));

				DataRow datarow1 = Sexs.NewRow();

				datarow1["SexName"] = "男";
				Sexs.Rows.Add(datarow1);

				datarow1 = Sexs.NewRow();

				datarow1["SexName"] = "女";
				Sexs.Rows.Add(datarow1);

				dataView = new DataView(Sexs);

				CreateStyles(dgSex);

				dgSex.DataSource = dataView;
				dgSex.ReadOnly = true; 
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK, MessageBoxIcon.Error );
			}
		}

		private void CreateStyles(DataGrid dg)
		{
			DataGridTableStyle dgStyle = new DataGridTableStyle();

			// Matches the DataTable name set in the Load handler, and the column's MappingName
			// matches its "SexName" column.
			dgStyle.MappingName = "Sexs";
			dgStyle.HeaderBackColor = Color.Ivory;

			DataGridTextBoxColumn textStyle = new DataGridTextBoxColumn();

			textStyle.HeaderText = "性别名称";
			textStyle.MappingName = "SexName";
			 
			textStyle.Width = 110;
			textStyle.NullText = "";
			textStyle.Alignment = HorizontalAlignment.Left;

			dgStyle.GridColumnStyles.AddRange(new DataGridColumnStyle[]{textStyle});

			dg.TableStyles.Add(dgStyle);
		}

		private void dgSex_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				if(dataView!=null)
				{
					// Reads column 0, the only column, of the current row, so the stored value is
					// one of the two added names; any exception is shown in a message box instead.
					StockSellStorageBusiness.Assist.sexName = dgSex[dgSex.CurrentCell.RowNumber,0].ToString();

					Close();
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show( ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error );
			}
		}
	}
}
