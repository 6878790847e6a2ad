/*
 * Shows the caller's account table in a read-only grid and records the account the user
 * double-clicks. A DataView over the table is bound on load, filtered on AccountId1 when an
 * account id was passed in. The constructor used sets the mode. Without a target row, the chosen
 * id and name go to the Assist fields. With a target row, the id is written into that row's
 * AccountId column and only the name goes to Assist.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Bralatia.StockSellStorage.StockSellStorageBusiness;

namespace Bralatia.StockSellStorage.StockSellStorageClient
{
	/// <summary>
	/// Summary description for frmAccountChoose.
	/// </summary>
	public class frmAccountChoose : System.Windows.Forms.Form
	{
		private System.Windows.Forms.DataGrid dgAccount;
		private System.Windows.Forms.Button btnExit;
		/// <summary>
		/// Rows are shown through a DataView, so a row filter narrows what the grid shows without
		/// removing rows from this table.
		/// </summary>
		private System.Data.DataTable stockSellStorage_Accounts=null;
		/// <summary>
		/// When non-null, a double-click stores the chosen id in this row instead of in
		/// Assist.accountId. The caller's row is changed in place.
		/// </summary>
		private System.Data.DataRow dr=null;
		private System.Windows.Forms.ToolTip ttAccount;
		//用来做条件选择的科目编号
		private string accountId="";
		private System.ComponentModel.IContainer components;
		public frmAccountChoose(System.Data.DataTable iStockSellStorage_Accounts)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			this.stockSellStorage_Accounts=iStockSellStorage_Accounts;
		}
		public frmAccountChoose(System.Data.DataTable iStockSellStorage_Accounts,System.Data.DataRow iDr)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			this.stockSellStorage_Accounts=iStockSellStorage_Accounts;
			this.dr=iDr;
			

		}
		/// <summary>
		/// Only rows whose AccountId1 equals iAccountId are listed; an empty string lists every
		/// row.
		/// </summary>
		public frmAccountChoose(System.Data.DataTable iStockSellStorage_Accounts,string iAccountId)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			this.stockSellStorage_Accounts=iStockSellStorage_Accounts;
			this.accountId=iAccountId;
			

		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmAccountChoose));
			this.dgAccount = new System.Windows.Forms.DataGrid();
			this.btnExit = new System.Windows.Forms.Button();
			this.ttAccount = new System.Windows.Forms.ToolTip(this.components);
			((System.ComponentModel.ISupportInitialize)(this.dgAccount)).BeginInit();
			this.SuspendLayout();
			// 
			// dgAccount
			// 
			this.dgAccount.BackgroundColor = System.Drawing.Color.Ivory;
			this.dgAccount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dgAccount.CaptionBackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.dgAccount.CaptionFont = new System.Drawing.Font("华文新魏", 15F, System.Drawing.FontStyle.Bold);
			this.dgAccount.CaptionForeColor = System.Drawing.SystemColors.ControlText;
			this.dgAccount.CaptionText = "                                  科目列表";
			this.dgAccount.DataMember = "";
			this.dgAccount.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgAccount.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgAccount.Location = new System.Drawing.Point(0, 0);
			this.dgAccount.Name = "dgAccount";
			this.dgAccount.Size = new System.Drawing.Size(448, 253);
			this.dgAccount.TabIndex = 27;
			this.ttAccount.SetToolTip(this.dgAccount, "双击选择科目");
			this.dgAccount.DoubleClick += new System.EventHandler(this.dgAccount_DoubleClick);
			// 
			// btnExit
			// 
			this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnExit.Location = new System.Drawing.Point(80, 128);
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new System.Drawing.Size(0, 0);
			this.btnExit.TabIndex = 28;
			this.btnExit.Text = "退出";
			this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
			// 
			// frmAccountChoose
			// 
			this.AcceptButton = this.btnExit;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.Ivory;
			this.CancelButton = this.btnExit;
			this.ClientSize = new System.Drawing.Size(448, 253);
			this.Controls.Add(this.btnExit);
			this.Controls.Add(this.dgAccount);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmAccountChoose";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "选择科目";
			this.Load += new System.EventHandler(this.frmAccountChoose_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgAccount)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// btnExit is sized 0 by 0 but is both AcceptButton and CancelButton, so Enter or Escape
		/// reaches this handler and closes the form without a choice.
		/// </summary>
		private void btnExit_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
		private void CreateStyles(DataGrid dg)
		{
			DataGridTableStyle style=new DataGridTableStyle();
			// WinForms applies this style only when the bound table's TableName equals this
			// mapping name. Otherwise the grid shows default columns, and indexes 0 and 1 then
			// mean the table's own first columns.
			style.MappingName="StockSellStorage_Accounts";
			style.HeaderBackColor=Color.Ivory;
			//科目编号
			DataGridTextBoxColumn dgAccountId=new DataGridTextBoxColumn();
			dgAccountId.HeaderText="科目编号";
			dgAccountId.MappingName="AccountId";
			dgAccountId.Width=105;
			dgAccountId.NullText="";
			dgAccountId.Alignment=System.Windows.Forms.HorizontalAlignment.Left;
			//科目名称
			DataGridTextBoxColumn dgAccountName=new DataGridTextBoxColumn();
			dgAccountName.HeaderText="科目名称";
			dgAccountName.MappingName="AccountName";
			dgAccountName.Width=190;
			dgAccountName.NullText="";
			dgAccountName.Alignment=System.Windows.Forms.HorizontalAlignment.Left;
			//科目类型
			DataGridTextBoxColumn dgAccountTypeName=new DataGridTextBoxColumn();
			dgAccountTypeName.HeaderText="科目类型";
			dgAccountTypeName.MappingName="AccountTypeName";
			dgAccountTypeName.Width=70;
			dgAccountTypeName.NullText="";
			dgAccountTypeName.Alignment=System.Windows.Forms.HorizontalAlignment.Left;

			// This order fixes the column indexes that dgAccount_DoubleClick reads: 0 is the id
			// and 1 is the name.
			style.GridColumnStyles.AddRange(
				new DataGridColumnStyle[]
				{dgAccountId,dgAccountName,dgAccountTypeName});

			dg.TableStyles.Add(style);
		}
		private void frmAccountChoose_Load(object sender, System.EventArgs e)
		{
			try
			{
				DataView myDataView=new DataView(stockSellStorage_Accounts);
				// An empty accountId lists every account. Otherwise it is compared as text with
				// AccountId1.
				if(accountId!="")
					myDataView.RowFilter="AccountId1 ='"+accountId+"'";

				//创建数据表格题头
				this.CreateStyles(this.dgAccount);
				this.dgAccount.DataSource=myDataView;
				// Edits made through a DataView write through to the underlying table, so
				// read-only keeps the caller's rows unchanged.
				this.dgAccount.ReadOnly=true;
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		private void dgAccount_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				// Values come from the grid's current row, so the row the focus is on when the
				// user double-clicks becomes the choice.
				if(dr==null)
				{
					Assist.accountId=this.dgAccount[dgAccount.CurrentCell.RowNumber,0].ToString();
					Assist.accountName=this.dgAccount[dgAccount.CurrentCell.RowNumber,1].ToString();
				}
				else
				{
					this.dr["AccountId"]=this.dgAccount[dgAccount.CurrentCell.RowNumber,0].ToString();
					Assist.accountName=this.dgAccount[dgAccount.CurrentCell.RowNumber,1].ToString();
				}
				// The form closes only after the values are stored. An exception skips this, shows
				// the message and leaves the form open.
				this.Close();
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
	}
}
