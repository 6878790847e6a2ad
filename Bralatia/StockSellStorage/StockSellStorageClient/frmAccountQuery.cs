/*
 * Shows a company's general-ledger account list in a read-only grid and lets the user search,
 * clear, jump through rows, print or leave. A search loads the accounts DataSet, renames its table
 * to match the grid's table style, binds it, totals the debit and credit columns and turns the
 * toolbar on. The enabled state of toolbar buttons is the form's mode: Search is off while results
 * are shown, and buttons 1 to 6 are on only then. Both the Search button and the Enter key
 * (through the zero-sized accept button) run the same loading steps.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.IO;
using Bralatia.StockSellStorage.StockSellStorageBusiness;

namespace Bralatia.StockSellStorage.StockSellStorageClient
{
	/// <summary>
	/// frmAccountQuery (总帐查询) 的摘要说明。
	/// </summary>
	public class frmAccountQuery : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ImageList ilAccountQuery;
		private System.Windows.Forms.ToolBar tbAccountQuery;
		private System.Windows.Forms.ToolBarButton tbAccountQuerySearch;
		private System.Windows.Forms.ToolBarButton tbAccountQueryReSearch;
		private System.Windows.Forms.ToolBarButton tbAccountQueryFirst;
		private System.Windows.Forms.ToolBarButton tbAccountQueryPrevious;
		private System.Windows.Forms.ToolBarButton tbAccountQueryNext;
		private System.Windows.Forms.ToolBarButton tbAccountQueryLast;
		private System.Windows.Forms.ToolBarButton tbAccountQueryPrint;
		private System.Windows.Forms.ToolBarButton tbEmployeeQueryExit;
		private System.Windows.Forms.TextBox txtNavigation;
		private System.Windows.Forms.Label lblNavigation;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.CheckBox chkIgnoreZero;
		private System.Windows.Forms.Button btnHidden;
		private System.Windows.Forms.DataGrid dgAccountQuery;
		private System.Windows.Forms.TextBox txtCredit;
		private System.Windows.Forms.TextBox txtDebit;
		private System.Windows.Forms.Label lblCredit;
		private System.Windows.Forms.Label lblDebit;
		/// <summary>
		/// Supplies CompanyId for the query and CompanyReportHeader for the printed title.
		/// </summary>
		private Assist assist = null;
		private DataView dv = null;
		private Accounts account = new Accounts();
		/// <summary>
		/// Result of the last query; navigation, totals, clearing and printing all read this field
		/// rather than the grid.
		/// </summary>
		private DataSet accounts = null;
		private int recordCount = 0;
		private int accountsCount = 0;
		/// <summary>
		/// Number of rows moved by one Previous or Next jump.
		/// </summary>
		private int pageCount = 17;
		private double debitTotal = 0.0d;
		private double creditTotal = 0.0d;
		public frmAccountQuery(frmMain parent, Assist iAssist)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			// Making the form an MDI child gives Load and Exit a parent to pass to ClientAssist.
			this.MdiParent = parent;
			assist = iAssist;
		}

		/// <summary>
		/// 清理所有正在使用的资源。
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

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmAccountQuery));
			this.ilAccountQuery = new System.Windows.Forms.ImageList(this.components);
			this.tbAccountQuery = new System.Windows.Forms.ToolBar();
			this.tbAccountQuerySearch = new System.Windows.Forms.ToolBarButton();
			this.tbAccountQueryReSearch = new System.Windows.Forms.ToolBarButton();
			this.tbAccountQueryFirst = new System.Windows.Forms.ToolBarButton();
			this.tbAccountQueryPrevious = new System.Windows.Forms.ToolBarButton();
			this.tbAccountQueryNext = new System.Windows.Forms.ToolBarButton();
			this.tbAccountQueryLast = new System.Windows.Forms.ToolBarButton();
			this.tbAccountQueryPrint = new System.Windows.Forms.ToolBarButton();
			this.tbEmployeeQueryExit = new System.Windows.Forms.ToolBarButton();
			this.txtNavigation = new System.Windows.Forms.TextBox();
			this.lblNavigation = new System.Windows.Forms.Label();
			this.chkIgnoreZero = new System.Windows.Forms.CheckBox();
			this.btnHidden = new System.Windows.Forms.Button();
			this.dgAccountQuery = new System.Windows.Forms.DataGrid();
			this.txtCredit = new System.Windows.Forms.TextBox();
			this.txtDebit = new System.Windows.Forms.TextBox();
			this.lblCredit = new System.Windows.Forms.Label();
			this.lblDebit = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.dgAccountQuery)).BeginInit();
			this.SuspendLayout();
			// 
			// ilAccountQuery
			// 
			this.ilAccountQuery.ImageSize = new System.Drawing.Size(16, 16);
			this.ilAccountQuery.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilAccountQuery.ImageStream")));
			this.ilAccountQuery.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// tbAccountQuery
			// 
			this.tbAccountQuery.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.tbAccountQuery.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbAccountQuery.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																							   this.tbAccountQuerySearch,
																							   this.tbAccountQueryReSearch,
																							   this.tbAccountQueryFirst,
																							   this.tbAccountQueryPrevious,
																							   this.tbAccountQueryNext,
																							   this.tbAccountQueryLast,
																							   this.tbAccountQueryPrint,
																							   this.tbEmployeeQueryExit});
			this.tbAccountQuery.DropDownArrows = true;
			this.tbAccountQuery.ImageList = this.ilAccountQuery;
			this.tbAccountQuery.Location = new System.Drawing.Point(0, 0);
			this.tbAccountQuery.Name = "tbAccountQuery";
			this.tbAccountQuery.ShowToolTips = true;
			this.tbAccountQuery.Size = new System.Drawing.Size(788, 42);
			this.tbAccountQuery.TabIndex = 4;
			this.tbAccountQuery.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbAccountQuery_ButtonClick);
			// 
			// tbAccountQuerySearch
			// 
			this.tbAccountQuerySearch.ImageIndex = 10;
			this.tbAccountQuerySearch.Tag = "tbAccountQuerySearch";
			this.tbAccountQuerySearch.Text = "查询";
			this.tbAccountQuerySearch.ToolTipText = "查询";
			// 
			// tbAccountQueryReSearch
			// 
			this.tbAccountQueryReSearch.ImageIndex = 11;
			this.tbAccountQueryReSearch.Tag = "tbAccounteQueryReSearch";
			this.tbAccountQueryReSearch.Text = "重查";
			this.tbAccountQueryReSearch.ToolTipText = "重新查询";
			// 
			// tbAccountQueryFirst
			// 
			this.tbAccountQueryFirst.ImageIndex = 0;
			this.tbAccountQueryFirst.Tag = "tbAccountQueryFirst";
			this.tbAccountQueryFirst.Text = "首页";
			this.tbAccountQueryFirst.ToolTipText = "第一页";
			// 
			// tbAccountQueryPrevious
			// 
			this.tbAccountQueryPrevious.ImageIndex = 1;
			this.tbAccountQueryPrevious.Tag = "tbAccountQueryPrevious";
			this.tbAccountQueryPrevious.Text = "上页";
			this.tbAccountQueryPrevious.ToolTipText = "上一页";
			// 
			// tbAccountQueryNext
			// 
			this.tbAccountQueryNext.ImageIndex = 2;
			this.tbAccountQueryNext.Tag = "tbAccountQueryNext";
			this.tbAccountQueryNext.Text = "下页";
			this.tbAccountQueryNext.ToolTipText = "下一页";
			// 
			// tbAccountQueryLast
			// 
			this.tbAccountQueryLast.ImageIndex = 3;
			this.tbAccountQueryLast.Tag = "tbAccountQueryLast";
			this.tbAccountQueryLast.Text = "末页";
			this.tbAccountQueryLast.ToolTipText = "最后一页";
			// 
			// tbAccountQueryPrint
			// 
			this.tbAccountQueryPrint.ImageIndex = 8;
			this.tbAccountQueryPrint.Tag = "tbAccountQueryPrint";
			this.tbAccountQueryPrint.Text = "打印";
			this.tbAccountQueryPrint.ToolTipText = "打印";
			// 
			// tbEmployeeQueryExit
			// 
			this.tbEmployeeQueryExit.ImageIndex = 9;
			this.tbEmployeeQueryExit.Tag = "tbEmployeeQueryExit";
			this.tbEmployeeQueryExit.Text = "退出";
			this.tbEmployeeQueryExit.ToolTipText = "退出";
			// 
			// txtNavigation
			// 
			this.txtNavigation.BackColor = System.Drawing.Color.Ivory;
			this.txtNavigation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtNavigation.Location = new System.Drawing.Point(664, 424);
			this.txtNavigation.Name = "txtNavigation";
			this.txtNavigation.ReadOnly = true;
			this.txtNavigation.Size = new System.Drawing.Size(120, 21);
			this.txtNavigation.TabIndex = 28;
			this.txtNavigation.Text = "";
			this.txtNavigation.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblNavigation
			// 
			this.lblNavigation.Location = new System.Drawing.Point(608, 427);
			this.lblNavigation.Name = "lblNavigation";
			this.lblNavigation.Size = new System.Drawing.Size(72, 13);
			this.lblNavigation.TabIndex = 27;
			this.lblNavigation.Text = "纪录导航";
			// 
			// chkIgnoreZero
			// 
			this.chkIgnoreZero.Checked = true;
			this.chkIgnoreZero.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkIgnoreZero.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkIgnoreZero.Location = new System.Drawing.Point(16, 421);
			this.chkIgnoreZero.Name = "chkIgnoreZero";
			this.chkIgnoreZero.Size = new System.Drawing.Size(176, 24);
			this.chkIgnoreZero.TabIndex = 29;
			this.chkIgnoreZero.Text = "忽略余额为零的总帐科目";
			// 
			// btnHidden
			// 
			this.btnHidden.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnHidden.Location = new System.Drawing.Point(232, 480);
			this.btnHidden.Name = "btnHidden";
			this.btnHidden.Size = new System.Drawing.Size(0, 0);
			this.btnHidden.TabIndex = 30;
			this.btnHidden.Text = "查询";
			this.btnHidden.Click += new System.EventHandler(this.btnHidden_Click);
			// 
			// dgAccountQuery
			// 
			this.dgAccountQuery.BackgroundColor = System.Drawing.Color.Ivory;
			this.dgAccountQuery.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dgAccountQuery.CaptionBackColor = System.Drawing.Color.FromArgb(192, 255, 255);
			this.dgAccountQuery.CaptionFont = new System.Drawing.Font("华文新魏", 15.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.dgAccountQuery.CaptionForeColor = System.Drawing.Color.Black;
			this.dgAccountQuery.CaptionText = "                                                           总帐";
			this.dgAccountQuery.DataMember = "";
			this.dgAccountQuery.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgAccountQuery.Location = new System.Drawing.Point(8, 48);
			this.dgAccountQuery.Name = "dgAccountQuery";
			this.dgAccountQuery.Size = new System.Drawing.Size(776, 368);
			this.dgAccountQuery.TabIndex = 31;
			this.dgAccountQuery.CurrentCellChanged += new System.EventHandler(this.dgAccountQuery_CurrentCellChanged);
			// 
			// txtCredit
			// 
			this.txtCredit.BackColor = System.Drawing.Color.Ivory;
			this.txtCredit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCredit.Location = new System.Drawing.Point(472, 424);
			this.txtCredit.Name = "txtCredit";
			this.txtCredit.ReadOnly = true;
			this.txtCredit.Size = new System.Drawing.Size(112, 21);
			this.txtCredit.TabIndex = 32;
			this.txtCredit.Text = "";
			this.txtCredit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtDebit
			// 
			this.txtDebit.BackColor = System.Drawing.Color.Ivory;
			this.txtDebit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDebit.Location = new System.Drawing.Point(280, 424);
			this.txtDebit.Name = "txtDebit";
			this.txtDebit.ReadOnly = true;
			this.txtDebit.Size = new System.Drawing.Size(112, 21);
			this.txtDebit.TabIndex = 33;
			this.txtDebit.Text = "";
			this.txtDebit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblCredit
			// 
			this.lblCredit.Location = new System.Drawing.Point(416, 427);
			this.lblCredit.Name = "lblCredit";
			this.lblCredit.TabIndex = 34;
			this.lblCredit.Text = "贷方余额";
			// 
			// lblDebit
			// 
			this.lblDebit.Location = new System.Drawing.Point(224, 427);
			this.lblDebit.Name = "lblDebit";
			this.lblDebit.Size = new System.Drawing.Size(56, 23);
			this.lblDebit.TabIndex = 35;
			this.lblDebit.Text = "借方余额";
			// 
			// frmAccountQuery
			// 
			this.AcceptButton = this.btnHidden;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.Ivory;
			this.ClientSize = new System.Drawing.Size(788, 453);
			this.ControlBox = false;
			this.Controls.Add(this.txtCredit);
			this.Controls.Add(this.txtDebit);
			this.Controls.Add(this.lblDebit);
			this.Controls.Add(this.lblCredit);
			this.Controls.Add(this.dgAccountQuery);
			this.Controls.Add(this.btnHidden);
			this.Controls.Add(this.chkIgnoreZero);
			this.Controls.Add(this.txtNavigation);
			this.Controls.Add(this.lblNavigation);
			this.Controls.Add(this.tbAccountQuery);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmAccountQuery";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "总帐";
			this.Load += new System.EventHandler(this.frmAccountsQuery_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgAccountQuery)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void frmAccountsQuery_Load(object sender, System.EventArgs e)
		{
			// Passes the parent set in the constructor to ClientAssist.UnableMenu; the matching
			// EnableMenu call is made only on Exit.
			ClientAssist.UnableMenu(MdiParent);
			// Starts in search mode: buttons 1 to 6 off, while Search (0) and Exit (7) keep their
			// designer state.
			UnableButton();
			CreateStyles(dgAccountQuery);
		}

		/// <summary>
		/// Builds the position text, e.g. (3, 40) gives "第3/40个科目".
		/// </summary>
		private void UpdateNavigator(int iPosition, int iRecordCount)
		{
			txtNavigation.Text = "第" + iPosition + "/" + iRecordCount  + "个科目";
		}

		private void CreateStyles(DataGrid dg)
		{
			
			DataGridTableStyle tablestyle = new DataGridTableStyle();
			// Must equal the table name of the bound data, which is why each search renames the
			// returned table to this name; otherwise these column styles are not applied.
			tablestyle.MappingName = "view_Accounts_AccountTypes";
			tablestyle.HeaderBackColor = Color.Ivory;
			
			DataGridTextBoxColumn dgtAccountId = new DataGridTextBoxColumn();
			dgtAccountId.HeaderText = "科目编号";
			dgtAccountId.MappingName = "AccountId";
			dgtAccountId.Width = 80;
			// An empty NullText shows DBNull cells as blank instead of the grid's default null
			// text.
			dgtAccountId.NullText = "";
			dgtAccountId.Alignment = HorizontalAlignment.Left;
			
			DataGridTextBoxColumn dgtAccountName = new DataGridTextBoxColumn();
			dgtAccountName.HeaderText = "科目名称";
			dgtAccountName.MappingName = "AccountName";
			dgtAccountName.Width = 120;
			dgtAccountName.NullText = "";
			dgtAccountName.Alignment = HorizontalAlignment.Left;
			
			DataGridTextBoxColumn dgtAccountTypeName = new DataGridTextBoxColumn();
			dgtAccountTypeName.HeaderText = "科目类别";
			dgtAccountTypeName.MappingName = "AccountTypeName";
			dgtAccountTypeName.Width = 80;
			dgtAccountTypeName.NullText = "";
			dgtAccountTypeName.Alignment = HorizontalAlignment.Left;
			
			DataGridTextBoxColumn dgtRemark = new DataGridTextBoxColumn();
			dgtRemark.HeaderText = "摘要";
			dgtRemark.MappingName = "Remark";
			dgtRemark.Width = 150;
			dgtRemark.NullText = "";
			dgtRemark.Alignment = HorizontalAlignment.Left;
			
			DataGridTextBoxColumn dgtAccountDebit = new DataGridTextBoxColumn();
			dgtAccountDebit.HeaderText = "借方余额";
			dgtAccountDebit.MappingName = "AccountDebit";
			dgtAccountDebit.Width = 80;
			dgtAccountDebit.NullText = "";
			dgtAccountDebit.Alignment = HorizontalAlignment.Right;
			// N2 shows two decimals with group separators, e.g. 1234.5 as 1,234.50.
			dgtAccountDebit.Format = "N2";
			
			DataGridTextBoxColumn dgtAccountCredit = new DataGridTextBoxColumn();
			dgtAccountCredit.HeaderText = "贷方余额";
			dgtAccountCredit.MappingName = "AccountCredit";
			dgtAccountCredit.Width = 80;
			dgtAccountCredit.NullText = "";
			dgtAccountCredit.Alignment = HorizontalAlignment.Right;
			dgtAccountCredit.Format = "N2";
			
			DataGridTextBoxColumn dgtAccountDebitCredit = new DataGridTextBoxColumn();
			dgtAccountDebitCredit.HeaderText = "借或贷";
			dgtAccountDebitCredit.MappingName = "AccountDebitCredit";
			dgtAccountDebitCredit.Width = 45;
			dgtAccountDebitCredit.NullText = "";
			dgtAccountDebitCredit.Alignment = HorizontalAlignment.Center;
			
			DataGridTextBoxColumn dgtAccountBalance = new DataGridTextBoxColumn();
			dgtAccountBalance.HeaderText = "借贷余额";
			dgtAccountBalance.MappingName = "AccountBalance";
			dgtAccountBalance.Width = 80;
			dgtAccountBalance.NullText = "";
			dgtAccountBalance.Alignment = HorizontalAlignment.Right;
			dgtAccountBalance.Format = "N2";

		
			tablestyle.GridColumnStyles.AddRange(new DataGridColumnStyle[] {
																			   dgtAccountId,
																			   dgtAccountName,
																			   dgtAccountTypeName,
																			   dgtRemark,
																			   dgtAccountDebit,
																			   dgtAccountCredit,
																			   dgtAccountDebitCredit,
																			   dgtAccountBalance});
		
			dg.TableStyles.Add(tablestyle);
		}

		/// <summary>
		/// Touches indices 1 to 6 only, so Search and Exit are set separately by each caller.
		/// </summary>
		private void UnableButton()
		{
			tbAccountQuery.Buttons[1].Enabled = false;
			tbAccountQuery.Buttons[2].Enabled = false;
			tbAccountQuery.Buttons[3].Enabled = false;
			tbAccountQuery.Buttons[4].Enabled = false;
			tbAccountQuery.Buttons[5].Enabled = false;
			tbAccountQuery.Buttons[6].Enabled = false;
		}

		private void EnableButton()
		{
			tbAccountQuery.Buttons[1].Enabled = true;
			tbAccountQuery.Buttons[2].Enabled = true;
			tbAccountQuery.Buttons[3].Enabled = true;
			tbAccountQuery.Buttons[4].Enabled = true;
			tbAccountQuery.Buttons[5].Enabled = true;
			tbAccountQuery.Buttons[6].Enabled = true;
		}

		private void dgAccountQuery_CurrentCellChanged(object sender, EventArgs e)
		{
			try
			{
				// Button 0 off with button 1 on only after a search that found rows; after a
				// failed search both are off, so the navigator is not written.
				if (!tbAccountQuery.Buttons[0].Enabled && tbAccountQuery.Buttons[1].Enabled)
					UpdateNavigator((dgAccountQuery.CurrentCell.RowNumber) + 1, recordCount);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void ClearText()
		{
			chkIgnoreZero.Checked = true;
			txtCredit.Text = "";
			txtDebit.Text = "";
		}

		private void SetDebitCredit(DataSet iDataSet)
		{
			try
			{
				// The totals are fields, so each query starts them from 0, also after a failed one.
				debitTotal = 0.0d;
				creditTotal = 0.0d;
				// Reads the accounts field, not iDataSet. DBNull cells are skipped, e.g. debits
				// 100, null and 50.25 total 150.25.
				for(int i = 0; i < accounts.Tables["view_Accounts_AccountTypes"].Rows.Count; i++)
				{
					DataRow dr = accounts.Tables["view_Accounts_AccountTypes"].Rows[i];
					if (dr["AccountDebit"] != DBNull.Value)
						debitTotal += Convert.ToDouble(dr["AccountDebit"]);
					if (dr["AccountCredit"] != DBNull.Value)
						creditTotal += Convert.ToDouble(dr["AccountCredit"]);
				}		
				txtDebit.Text = String.Format("{0:N2}", debitTotal);
				txtCredit.Text = String.Format("{0:N2}", creditTotal);
			}
			catch (Exception ex)
			{
				// On a conversion error the text boxes keep whatever they held before.
				MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
	
		private void tbAccountQuery_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// Dispatches on the button's position in the toolbar, so reordering the designer's
			// AddRange changes which case runs.
			switch(tbAccountQuery.Buttons.IndexOf(e.Button))
			{
					//查询
				case 0:
					try
					{
						Cursor = Cursors.WaitCursor;
						// If this throws, accounts keeps its previous value.
						accounts = account.GetAccounts(assist.CompanyId);
						Cursor = Cursors.Default;
					}
					catch (Exception ex)
					{
						Cursor = Cursors.Default;
						MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
						UnableButton();
						// With Search also disabled after a failure, only Exit stays usable on the
						// form.
						tbAccountQuery.Buttons[0].Enabled = false;
						break;
					}
					if (accounts == null)
					{
						MessageBox.Show("数据库出现错误，请与数据库管理员联系！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
						UnableButton();
						tbAccountQuery.Buttons[0].Enabled = false;
					}
					else
					{
						try
						{
							// The returned table is named StockSellStorage_Accounts; the rename
							// lets the grid style and every later lookup find it under
							// view_Accounts_AccountTypes.
							accounts.Tables["StockSellStorage_Accounts"].TableName = "view_Accounts_AccountTypes";
							accountsCount = accounts.Tables["view_Accounts_AccountTypes"].Rows.Count;
							if (accountsCount == 0)
							{
								// With no rows the toolbar is left as it was, so Search stays
								// enabled for another try.
								MessageBox.Show("查无资料!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
								ClearText();
							}
							else
							{
								dv = new DataView(accounts.Tables["view_Accounts_AccountTypes"]);
								dgAccountQuery.DataSource = dv;
								dgAccountQuery.ReadOnly = true;
								SetDebitCredit(accounts);
								// Row count stored for the navigator text that CurrentCellChanged
								// refreshes.
								recordCount = accounts.Tables["view_Accounts_AccountTypes"].Rows.Count;
								UpdateNavigator(1, recordCount);	
								EnableButton();
								// Switches to results mode: navigation, clear and print on, Search
								// off until Clear.
								tbAccountQuery.Buttons[0].Enabled = false;
							}
						}
						catch (Exception ex)
						{
							MessageBox.Show("数据库出现错误，请与数据库管理员联系！" + ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
							UnableButton();
							tbAccountQuery.Buttons[0].Enabled = false;
							break;
						}
					}
					break;
						//重查
				case 1:
					try
					{
						ClearText();
						txtNavigation.Text = "";
						// Empties the DataSet in place; the DataView bound to the grid sees the
						// same table, so the grid empties too.
						accounts.Clear();
						dgAccountQuery.Refresh();
						UnableButton();
						tbAccountQuery.Buttons[0].Enabled = true;
					}
					catch (Exception ex)
					{
						MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}																										
					break;
					//首页
				case 2:
					try
					{
						dgAccountQuery.CurrentCell = new DataGridCell(0, dgAccountQuery.CurrentCell.ColumnNumber);
					}
					catch (Exception ex)
					{
						MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}																										
					break;
					//上一页
				case 3:
					try
					{
						// Rows before pageCount go to row 0; otherwise back by pageCount, e.g. row
						// 30 goes to 13.
						if (dgAccountQuery.CurrentCell.RowNumber < pageCount)
							dgAccountQuery.CurrentCell = new DataGridCell(0, dgAccountQuery.CurrentCell.ColumnNumber);
						else
							dgAccountQuery.CurrentCell = new DataGridCell(dgAccountQuery.CurrentCell.RowNumber - pageCount, dgAccountQuery.CurrentCell.ColumnNumber);
					}
					catch (Exception ex)
					{
						MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}																										
					break;
					//下一页
				case 4:
					try
					{
						// First snaps a cursor in the opening page to row pageCount - 1 when there
						// are at least pageCount rows, then the next test moves on from that row.
						// With 50 rows from row 5: snap to 16, then 50-1-16=33 is more than 17, so
						// it lands on 33.
						if (dgAccountQuery.CurrentCell.RowNumber < pageCount
							&& accounts.Tables["view_Accounts_AccountTypes"].Rows.Count >= pageCount)
							dgAccountQuery.CurrentCell = new DataGridCell(pageCount - 1, dgAccountQuery.CurrentCell.ColumnNumber);
						// When pageCount or fewer rows remain after the cursor, it goes to the
						// last row, e.g. 20 rows from row 0: snap to 16, 19-16=3, so row 19.
						if (accounts.Tables["view_Accounts_AccountTypes"].Rows.Count - 1 - dgAccountQuery.CurrentCell.RowNumber <= pageCount)
							dgAccountQuery.CurrentCell = new DataGridCell(accounts.Tables["view_Accounts_AccountTypes"].Rows.Count - 1, dgAccountQuery.CurrentCell.ColumnNumber);
						else
							dgAccountQuery.CurrentCell = new DataGridCell(dgAccountQuery.CurrentCell.RowNumber + pageCount, dgAccountQuery.CurrentCell.ColumnNumber);
					}
					catch (Exception ex)
					{
						MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}																										
					break;
					//尾页
				case 5:
					try
					{
						dgAccountQuery.CurrentCell = new DataGridCell(accounts.Tables["view_Accounts_AccountTypes"].Rows.Count - 1, dgAccountQuery.CurrentCell.ColumnNumber);
					}
					catch (Exception ex)
					{
						MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					break;
					//打印
				case 6:
					// Saved so the finally block can put back this working directory, which the
					// relative report paths below are resolved against.
					string Cur = Directory.GetCurrentDirectory();//先得到当前路径
					try
					{
						string reportPath = "";
						// Looks first under the working directory, then two levels up.
						if (File.Exists("CrystalReport/crtAccountQuery.rpt"))
							reportPath = "CrystalReport/crtAccountQuery.rpt";
						else if (File.Exists("../../CrystalReport/crtAccountQuery.rpt"))
							reportPath = "../../CrystalReport/crtAccountQuery.rpt";
						else
						{
							reportPath = "";
							MessageBox.Show("报表文件找不到", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
							// This break leaves the switch, and finally still restores the working
							// directory.
							break;
						}
						if (accounts == null)
						{
							MessageBox.Show("请先查询数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
							break;
						}
						// The dialog gets the whole DataSet, including the renamed table, plus the
						// company header and the title "总帐".
						frmCrystalReport frmchild = new frmCrystalReport(accounts, reportPath, assist.CompanyReportHeader + "总帐");
						frmchild.ShowDialog();
					}
					catch (Exception ex)
					{
						MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					finally 
					{
						Directory.SetCurrentDirectory(Cur);//后将当前路径还原到该路径
					}
					break;
					//退出
				case 7:
					// Re-enables the parent menu that Load disabled before closing.
					ClientAssist.EnableMenu(this.MdiParent);
					this.Close();																							
					break;
			}
		}

		/// <summary>
		/// The zero-sized button is the form's AcceptButton, so Enter runs this same search, but
		/// only while Search is enabled.
		/// </summary>
		private void btnHidden_Click(object sender, System.EventArgs e)
		{
			if (tbAccountQuery.Buttons[0].Enabled)
			{
				try
				{
					Cursor = Cursors.WaitCursor;
					accounts = account.GetAccounts(assist.CompanyId);
					Cursor = Cursors.Default;
				}
				catch (Exception ex)
				{
					Cursor = Cursors.Default;
					MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					UnableButton();
					tbAccountQuery.Buttons[0].Enabled = false;
					// Returns instead of breaking, since there is no switch here; the failure
					// handling matches the toolbar case.
					return;
				}
				if (accounts == null)
				{
					MessageBox.Show("数据库出现错误，请与数据库管理员联系！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					UnableButton();
					tbAccountQuery.Buttons[0].Enabled = false;
				}
				else
				{
					try
					{
						accounts.Tables["StockSellStorage_Accounts"].TableName = "view_Accounts_AccountTypes";
						accountsCount = accounts.Tables["view_Accounts_AccountTypes"].Rows.Count;
						if (accountsCount == 0)
						{
							MessageBox.Show("查无资料!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
							ClearText();
						}
						else
						{
							dv = new DataView(accounts.Tables["view_Accounts_AccountTypes"]);
							dgAccountQuery.DataSource = dv;
							dgAccountQuery.ReadOnly = true;
							SetDebitCredit(accounts);
							recordCount = accounts.Tables["view_Accounts_AccountTypes"].Rows.Count;
							UpdateNavigator(1, recordCount);	
							EnableButton();
							// Same switch to results mode as the toolbar search, so Enter does
							// nothing more until Clear re-enables Search.
							tbAccountQuery.Buttons[0].Enabled = false;
						}
					}
					catch (Exception ex)
					{
						MessageBox.Show("数据库出现错误，请与数据库管理员联系！" + ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
						UnableButton();
						tbAccountQuery.Buttons[0].Enabled = false;
					}
				}
			}
		}
	}
}
