/*
 * Shows an MDI child window that fetches general-ledger account history for one chosen year and
 * month, lists the first-grade accounts in a read-only grid, and totals their debit and credit
 * balances. Load fills the year and month lists, defaults them to the month before the company's
 * account month, turns off every toolbar button except Search and Exit, and builds the grid's
 * column styles. A search runs from toolbar button 0 or from Enter through the hidden accept
 * button. A search calls Accounts.GetAccountsTotalHistory, stores the DataSet in accounts, binds a
 * filtered DataView, enables navigation, disables Search and fills the totals. Which toolbar
 * buttons are enabled acts as the form's mode: Re-search clears the results and turns Search back
 * on, and the paging, navigator and Enter handlers read those flags.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Bralatia.StockSellStorage.StockSellStorageBusiness;

namespace Bralatia.StockSellStorage.StockSellStorageClient
{
	/// <summary>
    /// 总分类帐窗体(历史对象)
	/// </summary>
    public class frmAccountTotalQueryHistory : System.Windows.Forms.Form
	{
		private System.Windows.Forms.DataGrid dgAccountTotalQuery;
		private System.Windows.Forms.TextBox txtNavigation;
		private System.Windows.Forms.Label lblNavigation;
		private System.Windows.Forms.ToolBar tbAccountTotalQuery;
		private System.Windows.Forms.ToolBarButton tbAccountTotalQuerySearch;
		private System.Windows.Forms.ToolBarButton tbAccountTotalQueryReSearch;
		private System.Windows.Forms.ToolBarButton tbAccountTotalQueryFirst;
		private System.Windows.Forms.ToolBarButton tbAccountTotalQueryPrevious;
		private System.Windows.Forms.ToolBarButton tbAccountTotalQueryNext;
		private System.Windows.Forms.ToolBarButton tbAccountTotalQueryLast;
		private System.Windows.Forms.ToolBarButton tbAccountTotalQueryPrint;
		private System.Windows.Forms.ToolBarButton tbAccountTotalQueryExit;
		private System.Windows.Forms.ImageList ilAccountTotalQuery;
        private System.Windows.Forms.Button btnHidden;
        private System.Windows.Forms.GroupBox gbQuery;
		private System.Windows.Forms.TextBox txtDebit;
		private System.Windows.Forms.TextBox txtCredit;
		private System.Windows.Forms.Label lblCredit;
		private System.Windows.Forms.Label lblDebit;
        private System.Windows.Forms.ComboBox cboMonth;
        private System.Windows.Forms.ComboBox cboYear;
        private System.Windows.Forms.Label lblMonth;
        private System.Windows.Forms.Label lblProductId;
        private System.Windows.Forms.ToolTip ttAccountTotalQuery;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Supplies CompanyAccountMonthDate, CompanyId and CompanyReportHeader, and is set only by
        /// the constructor; Load, ClearText and the search paths all dereference it, so the form
        /// must be built with a non-null helper.
        /// </summary>
        private Assist assist = null;
        //和界面关联得数据表
        private System.Data.DataView dv = null;
        //客户和网络服务器关联得对象
        private Accounts account = new Accounts();
        //查询返回的科目对象
        private System.Data.DataSet accounts = null;
        //记录数目
        private int recordCount = 0;
        //页面装载记录的条目
        private int pageCount = 17;

        /// <summary>
        /// InitializeComponent runs before MdiParent is set, so the controls exist before the form
        /// joins the parent's MDI client area.
        /// </summary>
        public frmAccountTotalQueryHistory(frmMain parent, Assist iAssist)
        {
           //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
            // Makes the window a child of the main form; Load and Exit pass this parent to
            // ClientAssist to turn its menus off and back on.
            this.MdiParent = parent;
            //设置总分类帐窗体(历史对象)对应得系统辅助对象
            this.assist=iAssist;
         }

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed cleanup happens when disposing is true; the components container owns
			// the image list and tooltip created with it.
			if( disposing )
			{
				if (components != null) 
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmAccountTotalQueryHistory));
            this.dgAccountTotalQuery = new System.Windows.Forms.DataGrid();
            this.txtNavigation = new System.Windows.Forms.TextBox();
            this.lblNavigation = new System.Windows.Forms.Label();
            this.tbAccountTotalQuery = new System.Windows.Forms.ToolBar();
            this.tbAccountTotalQuerySearch = new System.Windows.Forms.ToolBarButton();
            this.tbAccountTotalQueryReSearch = new System.Windows.Forms.ToolBarButton();
            this.tbAccountTotalQueryFirst = new System.Windows.Forms.ToolBarButton();
            this.tbAccountTotalQueryPrevious = new System.Windows.Forms.ToolBarButton();
            this.tbAccountTotalQueryNext = new System.Windows.Forms.ToolBarButton();
            this.tbAccountTotalQueryLast = new System.Windows.Forms.ToolBarButton();
            this.tbAccountTotalQueryPrint = new System.Windows.Forms.ToolBarButton();
            this.tbAccountTotalQueryExit = new System.Windows.Forms.ToolBarButton();
            this.ilAccountTotalQuery = new System.Windows.Forms.ImageList(this.components);
            this.btnHidden = new System.Windows.Forms.Button();
            this.gbQuery = new System.Windows.Forms.GroupBox();
            this.txtDebit = new System.Windows.Forms.TextBox();
            this.txtCredit = new System.Windows.Forms.TextBox();
            this.lblCredit = new System.Windows.Forms.Label();
            this.lblDebit = new System.Windows.Forms.Label();
            this.cboMonth = new System.Windows.Forms.ComboBox();
            this.cboYear = new System.Windows.Forms.ComboBox();
            this.lblMonth = new System.Windows.Forms.Label();
            this.lblProductId = new System.Windows.Forms.Label();
            this.ttAccountTotalQuery = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dgAccountTotalQuery)).BeginInit();
            this.gbQuery.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgAccountTotalQuery
            // 
            this.dgAccountTotalQuery.BackgroundColor = System.Drawing.Color.Ivory;
            this.dgAccountTotalQuery.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dgAccountTotalQuery.CaptionBackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
            this.dgAccountTotalQuery.CaptionFont = new System.Drawing.Font("华文新魏", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.dgAccountTotalQuery.CaptionForeColor = System.Drawing.Color.Black;
            this.dgAccountTotalQuery.CaptionText = "                                                           总分类帐";
            this.dgAccountTotalQuery.DataMember = "";
            this.dgAccountTotalQuery.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgAccountTotalQuery.Location = new System.Drawing.Point(8, 104);
            this.dgAccountTotalQuery.Name = "dgAccountTotalQuery";
            this.dgAccountTotalQuery.Size = new System.Drawing.Size(776, 368);
            this.dgAccountTotalQuery.TabIndex = 76;
            this.dgAccountTotalQuery.CurrentCellChanged += new System.EventHandler(this.dgAccountTotalQuery_CurrentCellChanged);
            // 
            // txtNavigation
            // 
            this.txtNavigation.BackColor = System.Drawing.Color.Ivory;
            this.txtNavigation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNavigation.Location = new System.Drawing.Point(664, 480);
            this.txtNavigation.Name = "txtNavigation";
            this.txtNavigation.ReadOnly = true;
            this.txtNavigation.Size = new System.Drawing.Size(120, 21);
            this.txtNavigation.TabIndex = 75;
            this.txtNavigation.Text = "";
            this.txtNavigation.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblNavigation
            // 
            this.lblNavigation.Location = new System.Drawing.Point(600, 483);
            this.lblNavigation.Name = "lblNavigation";
            this.lblNavigation.Size = new System.Drawing.Size(72, 13);
            this.lblNavigation.TabIndex = 74;
            this.lblNavigation.Text = "纪录导航";
            // 
            // tbAccountTotalQuery
            // 
            this.tbAccountTotalQuery.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.tbAccountTotalQuery.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbAccountTotalQuery.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
                                                                                                    this.tbAccountTotalQuerySearch,
                                                                                                    this.tbAccountTotalQueryReSearch,
                                                                                                    this.tbAccountTotalQueryFirst,
                                                                                                    this.tbAccountTotalQueryPrevious,
                                                                                                    this.tbAccountTotalQueryNext,
                                                                                                    this.tbAccountTotalQueryLast,
                                                                                                    this.tbAccountTotalQueryPrint,
                                                                                                    this.tbAccountTotalQueryExit});
            this.tbAccountTotalQuery.DropDownArrows = true;
            this.tbAccountTotalQuery.ImageList = this.ilAccountTotalQuery;
            this.tbAccountTotalQuery.Location = new System.Drawing.Point(0, 0);
            this.tbAccountTotalQuery.Name = "tbAccountTotalQuery";
            this.tbAccountTotalQuery.ShowToolTips = true;
            this.tbAccountTotalQuery.Size = new System.Drawing.Size(788, 42);
            this.tbAccountTotalQuery.TabIndex = 73;
            this.tbAccountTotalQuery.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbAccountTotalQuery_ButtonClick);
            // 
            // tbAccountTotalQuerySearch
            // 
            this.tbAccountTotalQuerySearch.ImageIndex = 10;
            this.tbAccountTotalQuerySearch.Tag = "tbAccountTotalQuerySearch";
            this.tbAccountTotalQuerySearch.Text = "查询";
            this.tbAccountTotalQuerySearch.ToolTipText = "查询";
            // 
            // tbAccountTotalQueryReSearch
            // 
            this.tbAccountTotalQueryReSearch.ImageIndex = 11;
            this.tbAccountTotalQueryReSearch.Tag = "tbAccountTotalQueryReSearch";
            this.tbAccountTotalQueryReSearch.Text = "重查";
            this.tbAccountTotalQueryReSearch.ToolTipText = "重新查询";
            // 
            // tbAccountTotalQueryFirst
            // 
            this.tbAccountTotalQueryFirst.ImageIndex = 0;
            this.tbAccountTotalQueryFirst.Tag = "tbAccountTotalQueryFirst";
            this.tbAccountTotalQueryFirst.Text = "首页";
            this.tbAccountTotalQueryFirst.ToolTipText = "第一页";
            // 
            // tbAccountTotalQueryPrevious
            // 
            this.tbAccountTotalQueryPrevious.ImageIndex = 1;
            this.tbAccountTotalQueryPrevious.Tag = "tbAccountTotalQueryPrevious";
            this.tbAccountTotalQueryPrevious.Text = "上页";
            this.tbAccountTotalQueryPrevious.ToolTipText = "上一页";
            // 
            // tbAccountTotalQueryNext
            // 
            this.tbAccountTotalQueryNext.ImageIndex = 2;
            this.tbAccountTotalQueryNext.Tag = "tbAccountTotalQueryNext";
            this.tbAccountTotalQueryNext.Text = "下页";
            this.tbAccountTotalQueryNext.ToolTipText = "下一页";
            // 
            // tbAccountTotalQueryLast
            // 
            this.tbAccountTotalQueryLast.ImageIndex = 3;
            this.tbAccountTotalQueryLast.Tag = "tbAccountTotalQueryLast";
            this.tbAccountTotalQueryLast.Text = "末页";
            this.tbAccountTotalQueryLast.ToolTipText = "最后一页";
            // 
            // tbAccountTotalQueryPrint
            // 
            this.tbAccountTotalQueryPrint.ImageIndex = 8;
            this.tbAccountTotalQueryPrint.Tag = "tbAccountTotalQueryPrint";
            this.tbAccountTotalQueryPrint.Text = "打印";
            this.tbAccountTotalQueryPrint.ToolTipText = "打印";
            // 
            // tbAccountTotalQueryExit
            // 
            this.tbAccountTotalQueryExit.ImageIndex = 9;
            this.tbAccountTotalQueryExit.Tag = "tbAccountTotalQueryExit";
            this.tbAccountTotalQueryExit.Text = "退出";
            this.tbAccountTotalQueryExit.ToolTipText = "退出";
            // 
            // ilAccountTotalQuery
            // 
            this.ilAccountTotalQuery.ImageSize = new System.Drawing.Size(16, 16);
            this.ilAccountTotalQuery.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilAccountTotalQuery.ImageStream")));
            this.ilAccountTotalQuery.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // btnHidden
            // 
            this.btnHidden.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnHidden.Location = new System.Drawing.Point(394, 254);
            this.btnHidden.Name = "btnHidden";
            this.btnHidden.Size = new System.Drawing.Size(0, 0);
            this.btnHidden.TabIndex = 83;
            this.btnHidden.Text = "查询";
            this.btnHidden.Click += new System.EventHandler(this.btnHidden_Click);
            // 
            // gbQuery
            // 
            this.gbQuery.Controls.Add(this.cboMonth);
            this.gbQuery.Controls.Add(this.cboYear);
            this.gbQuery.Controls.Add(this.lblMonth);
            this.gbQuery.Controls.Add(this.lblProductId);
            this.gbQuery.Controls.Add(this.txtDebit);
            this.gbQuery.Controls.Add(this.txtCredit);
            this.gbQuery.Controls.Add(this.lblCredit);
            this.gbQuery.Controls.Add(this.lblDebit);
            this.gbQuery.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gbQuery.Location = new System.Drawing.Point(8, 48);
            this.gbQuery.Name = "gbQuery";
            this.gbQuery.Size = new System.Drawing.Size(776, 48);
            this.gbQuery.TabIndex = 103;
            this.gbQuery.TabStop = false;
            this.gbQuery.Text = "科目金额汇总";
            // 
            // txtDebit
            // 
            this.txtDebit.BackColor = System.Drawing.Color.Ivory;
            this.txtDebit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDebit.Location = new System.Drawing.Point(64, 16);
            this.txtDebit.MaxLength = 50;
            this.txtDebit.Name = "txtDebit";
            this.txtDebit.ReadOnly = true;
            this.txtDebit.Size = new System.Drawing.Size(112, 21);
            this.txtDebit.TabIndex = 98;
            this.txtDebit.Text = "";
            this.txtDebit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ttAccountTotalQuery.SetToolTip(this.txtDebit, "借方 = 贷方");
            // 
            // txtCredit
            // 
            this.txtCredit.BackColor = System.Drawing.Color.Ivory;
            this.txtCredit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCredit.Location = new System.Drawing.Point(240, 16);
            this.txtCredit.MaxLength = 50;
            this.txtCredit.Name = "txtCredit";
            this.txtCredit.ReadOnly = true;
            this.txtCredit.Size = new System.Drawing.Size(112, 21);
            this.txtCredit.TabIndex = 100;
            this.txtCredit.Text = "";
            this.txtCredit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ttAccountTotalQuery.SetToolTip(this.txtCredit, "借方 = 贷方");
            // 
            // lblCredit
            // 
            this.lblCredit.Location = new System.Drawing.Point(184, 19);
            this.lblCredit.Name = "lblCredit";
            this.lblCredit.TabIndex = 99;
            this.lblCredit.Text = "贷方余额";
            // 
            // lblDebit
            // 
            this.lblDebit.Location = new System.Drawing.Point(8, 19);
            this.lblDebit.Name = "lblDebit";
            this.lblDebit.Size = new System.Drawing.Size(96, 23);
            this.lblDebit.TabIndex = 97;
            this.lblDebit.Text = "借方余额";
            // 
            // cboMonth
            // 
            this.cboMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMonth.Location = new System.Drawing.Point(608, 16);
            this.cboMonth.Name = "cboMonth";
            this.cboMonth.Size = new System.Drawing.Size(121, 20);
            this.cboMonth.TabIndex = 104;
            // 
            // cboYear
            // 
            this.cboYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboYear.Location = new System.Drawing.Point(424, 16);
            this.cboYear.Name = "cboYear";
            this.cboYear.Size = new System.Drawing.Size(121, 20);
            this.cboYear.TabIndex = 103;
            // 
            // lblMonth
            // 
            this.lblMonth.Location = new System.Drawing.Point(552, 19);
            this.lblMonth.Name = "lblMonth";
            this.lblMonth.Size = new System.Drawing.Size(72, 16);
            this.lblMonth.TabIndex = 102;
            this.lblMonth.Text = "查询月份";
            // 
            // lblProductId
            // 
            this.lblProductId.Location = new System.Drawing.Point(368, 19);
            this.lblProductId.Name = "lblProductId";
            this.lblProductId.Size = new System.Drawing.Size(72, 16);
            this.lblProductId.TabIndex = 101;
            this.lblProductId.Text = "查询年份";
            // 
            // frmAccountTotalQueryHistory
            // 
            this.AcceptButton = this.btnHidden;
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.BackColor = System.Drawing.Color.Ivory;
            this.ClientSize = new System.Drawing.Size(788, 508);
            this.ControlBox = false;
            this.Controls.Add(this.gbQuery);
            this.Controls.Add(this.btnHidden);
            this.Controls.Add(this.dgAccountTotalQuery);
            this.Controls.Add(this.txtNavigation);
            this.Controls.Add(this.lblNavigation);
            this.Controls.Add(this.tbAccountTotalQuery);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmAccountTotalQueryHistory";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "总分类帐(历史)";
            this.Load += new System.EventHandler(this.frmAccountTotalQueryHistory_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgAccountTotalQuery)).EndInit();
            this.gbQuery.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

        #region 窗体事件及私有方法

        /// <summary>
        /// Load must run CreateStyles before any search binds data, because the grid applies the
        /// table style only when the bound table's name matches its MappingName.
        /// </summary>
        private void frmAccountTotalQueryHistory_Load(object sender, System.EventArgs e)
        {
            //设置菜单不可用
            ClientAssist.UnableMenu(this.MdiParent);
            //填充年
            for(int intIndex=2000;intIndex<3000;intIndex++)
                cboYear.Items.Add(intIndex);
            // Months are stored as two-digit strings "01" to "12" so that text from ToString("MM")
            // matches a list item exactly; a DropDownList combo only accepts Text that equals an
            // item.
            for (int intIndex = 1; intIndex <13; intIndex++)
                cboMonth.Items.Add(intIndex.ToString().PadLeft(2, '0'));
            // The default is the month before the company account month. For example, an account
            // month in March 2005 gives "2005" and "02", and January 2005 rolls back to "2004" and
            // "12".
            this.cboYear.Text = assist.CompanyAccountMonthDate.AddMonths(-1).ToString("yyyy");
            this.cboMonth.Text = assist.CompanyAccountMonthDate.AddMonths(-1).ToString("MM");
            //不可用导航按钮
            UnableButton();
            //创建数据表的样式
            CreateStyles(dgAccountTotalQuery);
        }

        /// <summary>
        /// Builds the read-only position text from a one-based position and a count, e.g. 3 and 40
        /// give "第3/40个科目".
        /// </summary>
        private void UpdateNavigator(int iPosition, int iRecordCount)
		{
            txtNavigation.Text = "第" + iPosition.ToString() + "/" + iRecordCount.ToString() + "个科目";
		}

		/// <summary>
		/// One table style maps ten columns by name onto the table "StockSellStorage_Accounts";
		/// columns in the data that are not listed here, such as AccountGrade, are not shown.
		/// </summary>
		private void CreateStyles(DataGrid dg)
		{
			DataGridTableStyle gridTableStyle = new DataGridTableStyle();
			// The mapping name has to equal the DataTable name the service returns, or the grid
			// falls back to its default columns.
			gridTableStyle.MappingName = "StockSellStorage_Accounts";
            gridTableStyle.HeaderBackColor=System.Drawing.Color.Ivory;			
			
			DataGridTextBoxColumn gridColumn1 = new DataGridTextBoxColumn();
			gridColumn1.HeaderText = "科目编号";
			gridColumn1.MappingName = "AccountId";
			gridColumn1.Width = 80;
			gridColumn1.NullText = "";
            gridColumn1.Alignment=HorizontalAlignment.Left;

            DataGridTextBoxColumn gridColumn2 = new DataGridTextBoxColumn();
            gridColumn2.HeaderText = "科目名称";
            gridColumn2.MappingName = "AccountName";
            gridColumn2.Width = 130;
            gridColumn2.NullText = "";
            gridColumn2.Alignment=HorizontalAlignment.Left;

            DataGridTextBoxColumn gridColumn3 = new DataGridTextBoxColumn();
            gridColumn3.HeaderText = "科目类型";
            gridColumn3.MappingName = "AccountTypeName";
            gridColumn3.Width = 65;
            gridColumn3.NullText = "";
            gridColumn3.Alignment=HorizontalAlignment.Left;

            DataGridTextBoxColumn gridColumn4 = new DataGridTextBoxColumn();
            gridColumn4.HeaderText = "年初借方";
            gridColumn4.MappingName = "AccountBeginYearDebit";
            gridColumn4.Width = 65;
            gridColumn4.NullText = "";
            gridColumn4.Alignment=HorizontalAlignment.Right;
            // N2 shows the amount with two decimals and group separators, e.g. 1234.5 displays as
            // "1,234.50" under an invariant-style culture.
            gridColumn4.Format="N2";

            DataGridTextBoxColumn gridColumn5 = new DataGridTextBoxColumn();
            gridColumn5.HeaderText = "年初贷方";
            gridColumn5.MappingName = "AccountBeginYearCredit";
            gridColumn5.Width = 65;
            gridColumn5.NullText = "";
            gridColumn5.Alignment=HorizontalAlignment.Right;
            gridColumn5.Format="N2";

            DataGridTextBoxColumn gridColumn6 = new DataGridTextBoxColumn();
            gridColumn6.HeaderText = "期初借方";
            gridColumn6.MappingName = "AccountBeginDebit";
            gridColumn6.Width = 65;
            gridColumn6.NullText = "";
            gridColumn6.Alignment=HorizontalAlignment.Right;
            gridColumn6.Format="N2";
		
			DataGridTextBoxColumn gridColumn7 = new DataGridTextBoxColumn();
			gridColumn7.HeaderText = "期初贷方";
			gridColumn7.MappingName = "AccountBeginCredit";
			gridColumn7.Width = 65;
			gridColumn7.NullText = "";
            gridColumn7.Alignment=HorizontalAlignment.Right;				
			gridColumn7.Format="N2";

			DataGridTextBoxColumn gridColumn8 = new DataGridTextBoxColumn();
			gridColumn8.HeaderText = "本期借方";
			gridColumn8.MappingName = "AccountDebit";
			gridColumn8.Width = 65;
			gridColumn8.NullText = "";
            gridColumn8.Alignment=HorizontalAlignment.Right;				
			gridColumn8.Format="N2";

			DataGridTextBoxColumn gridColumn9 = new DataGridTextBoxColumn();
			gridColumn9.HeaderText = "本期贷方";
			gridColumn9.MappingName = "AccountCredit";
			gridColumn9.Width = 65;
			gridColumn9.NullText = "";
            gridColumn9.Alignment=HorizontalAlignment.Right;				
			gridColumn9.Format="N2";

			DataGridTextBoxColumn gridColumn10 = new DataGridTextBoxColumn();
			gridColumn10.HeaderText = "备注";
			gridColumn10.MappingName = "Remark";
			gridColumn10.Width = 150;
			gridColumn10.NullText = "";
			gridColumn10.Alignment=HorizontalAlignment.Center;
			
			// The order of this array is the left-to-right order of the grid columns.
			gridTableStyle.GridColumnStyles.AddRange(new DataGridColumnStyle[]{gridColumn1,gridColumn2,
							gridColumn3,gridColumn4,gridColumn5,gridColumn6,gridColumn7,gridColumn8,
                          gridColumn9,gridColumn10});
			dg.TableStyles.Add(gridTableStyle);
		}

         /// <summary>
         /// Disables indices 1 to 6 (Re-search, First, Previous, Next, Last, Print) by position, so
         /// the toolbar's AddRange order must not change; Search (0) and Exit (7) are left as they
         /// are for the caller to set.
         /// </summary>
         private void UnableButton()
         {
           //不可用除查询外得其他导航按钮          
           tbAccountTotalQuery.Buttons[1].Enabled=false;
           tbAccountTotalQuery.Buttons[2].Enabled=false;
           tbAccountTotalQuery.Buttons[3].Enabled=false;
           tbAccountTotalQuery.Buttons[4].Enabled=false;
           tbAccountTotalQuery.Buttons[5].Enabled=false;
           tbAccountTotalQuery.Buttons[6].Enabled=false;         
         }

         /// <summary>
         /// Mirror of UnableButton for the same six positions; callers switch Search off separately
         /// after a successful query.
         /// </summary>
         private void EnableButton()
         {
           //可用除查询外得其他导航按钮          
           tbAccountTotalQuery.Buttons[1].Enabled=true;
           tbAccountTotalQuery.Buttons[2].Enabled=true;
           tbAccountTotalQuery.Buttons[3].Enabled=true;
           tbAccountTotalQuery.Buttons[4].Enabled=true;
           tbAccountTotalQuery.Buttons[5].Enabled=true;
           tbAccountTotalQuery.Buttons[6].Enabled=true;       
         }

        /// <summary>
        /// Keeps the navigator in step with the selected grid row while results are shown.
        /// </summary>
        private void dgAccountTotalQuery_CurrentCellChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Search off with Re-search on marks the "results bound" state, so the navigator
                // is not touched before a query or after Re-search. RowNumber is zero-based, hence
                // the +1.
                if (tbAccountTotalQuery.Buttons[0].Enabled == false && tbAccountTotalQuery.Buttons[1].Enabled == true)
                    UpdateNavigator(dgAccountTotalQuery.CurrentCell.RowNumber + 1, recordCount);
            }
            catch (System.Exception exp)
            {
                MessageBox.Show(exp.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Sums opening plus current-period amounts over first-grade rows only, matching what the
        /// grid shows. Example: a grade-1 row with AccountBeginDebit 100 and AccountDebit 50 adds
        /// 150 to the debit total, and rows of other grades add nothing.
        /// </summary>
        private void CaluSum()
        {
            try
            {
                double dblDebit = 0;
                double dblCredit = 0;
                //只计算一级科目总额
                for (int intIndex = 0; intIndex < accounts.Tables["StockSellStorage_Accounts"].Rows.Count; intIndex++)
                {
                    DataRow dataRow = accounts.Tables["StockSellStorage_Accounts"].Rows[intIndex];
                    // Grade is compared as text, so a value of 1 stored as a number or string both
                    // match "1".
                    if(dataRow["AccountGrade"].ToString()=="1")
                    {
                        dblDebit += System.Convert.ToDouble(dataRow["AccountBeginDebit"]) + System.Convert.ToDouble(dataRow["AccountDebit"]);
                        dblCredit += System.Convert.ToDouble(dataRow["AccountBeginCredit"]) + System.Convert.ToDouble(dataRow["AccountCredit"]);
                    }
                }
                this.txtDebit.Text = String.Format("{0:N2}", dblDebit);
                this.txtCredit.Text = String.Format("{0:N2}", dblCredit);
            }
            catch (System.Exception exp)
            {
                MessageBox.Show(exp.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Resets the totals and puts the year and month back to the default period; it does not
        /// unbind the grid or clear the navigator.
        /// </summary>
        private void ClearText()
        {
            this.txtCredit.Text = String.Empty;
            this.txtDebit.Text = String.Empty;
            this.cboYear.Text = assist.CompanyAccountMonthDate.AddMonths(-1).ToString("yyyy");
            this.cboMonth.Text = assist.CompanyAccountMonthDate.AddMonths(-1).ToString("MM");
        }

        #endregion

        #region 总分类帐工具栏按钮事件

        /// <summary>
        /// Buttons are told apart by their position in the toolbar, so each case number depends on
        /// the AddRange order in InitializeComponent.
        /// </summary>
        private void tbAccountTotalQuery_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
        {
            switch(tbAccountTotalQuery.Buttons.IndexOf(e.Button))
            {
               case 0:
                   // 查询
                     //选中的心年月份
                     DateTime currentDate=new DateTime(System.Convert.ToInt32(this.cboYear.Text),System.Convert.ToInt32(this.cboMonth.Text),1);
                    try
                    {
                        this.Cursor = System.Windows.Forms.Cursors.WaitCursor;   
                        accounts = account.GetAccountsTotalHistory(currentDate, currentDate.AddMonths(1), assist.CompanyId);
                        this.Cursor = System.Windows.Forms.Cursors.Default;
                    }
                    catch (System.Exception exp)
                    {
                        this.Cursor = System.Windows.Forms.Cursors.Default;
                        MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+exp.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
                        // On a failed fetch both the navigation buttons and Search are turned off,
                        // leaving only Exit enabled.
                        UnableButton(); 
                        tbAccountTotalQuery.Buttons[0].Enabled=false;   
                        break;
                    }
                   
                   // A null result without an exception is treated the same way as a network
                   // failure.
                   if(accounts==null)
                    {
                       MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
                     	UnableButton(); 
                       tbAccountTotalQuery.Buttons[0].Enabled=false;
                    }
                   else
                     {
                      try
                      {
                          // recordCount counts every row the service returned, including rows that
                          // the grade filter below hides from the grid.
                          recordCount = accounts.Tables["StockSellStorage_Accounts"].Rows.Count;							              
                          if(recordCount==0)
                          {
                              MessageBox.Show("查无资料!","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
                              // On an empty result, Search stays enabled and the grid binding is
                              // left as it was, so another month can be tried at once.
                              ClearText();                           
                          }
                          else
                          {
                              dv = new DataView(accounts.Tables["StockSellStorage_Accounts"]);
                              //只显示一级科目
                              dv.RowFilter = "AccountGrade='1'";
                              dgAccountTotalQuery.DataSource = dv;
                              dgAccountTotalQuery.ReadOnly=true;                         
                              UpdateNavigator(1,recordCount);
                              EnableButton();                           
    					      // Search is turned off after a successful bind; Re-search is the
    					      // only way to turn it back on, and the navigator handler depends on
    					      // this pairing.
    					      tbAccountTotalQuery.Buttons[0].Enabled=false;
                              CaluSum();
                          }
                       }
                       catch(System.Exception exp)
                       {
                          MessageBox.Show("数据库出现错误，请与数据库管理员联系！"+exp.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
                          UnableButton();
                          tbAccountTotalQuery.Buttons[0].Enabled=false;
                          break;						            						
                        }
                     }
                    break;
               			
                  case 1:
                     // 重新查询
                     try 
                     {
                          // Re-search empties the DataSet's tables in place; the grid stays bound
                          // to the same view, which now has no rows, and Refresh repaints it.
                          ClearText();
                          txtNavigation.Text=String.Empty;
                          accounts.Clear();
                   		  dgAccountTotalQuery.Refresh();
                         //不可用其他导航按钮
                     	  UnableButton();
                          //可用查询按钮
                	      tbAccountTotalQuery.Buttons[0].Enabled=true;
					 }
					 catch(System.Exception exp)
					 {
						MessageBox.Show(exp.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
                     }
					break;                  
                  
                  case 2:
                     //首页                
                     try
                     {
                       // Jumps to row 0 while keeping the current column.
                       dgAccountTotalQuery.CurrentCell = new DataGridCell(0,dgAccountTotalQuery.CurrentCell.ColumnNumber);                
                     }
                     catch(System.Exception exp)
                     {
						MessageBox.Show(exp.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
                     }
                    break;                  
				          case 3:
					  //上页
					  try
					  {
						// Moves back pageCount (17) rows and clamps at row 0. Example: row 20 goes
						// to row 3, and row 10 goes to row 0.
						if(dgAccountTotalQuery.CurrentCell.RowNumber<pageCount)
							dgAccountTotalQuery.CurrentCell = new DataGridCell(0,dgAccountTotalQuery.CurrentCell.ColumnNumber);
						else
							dgAccountTotalQuery.CurrentCell = new DataGridCell(dgAccountTotalQuery.CurrentCell.RowNumber-pageCount,dgAccountTotalQuery.CurrentCell.ColumnNumber);
					  }
					  catch(System.Exception exp)
					  {
						MessageBox.Show(exp.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
                      }
                    break;                  
                  case 4:
                     //下页
                     try
                     {
						// Runs in two steps with the table's full row count. Example with 40 rows
						// starting at row 0: the first test moves to row 16, then 40-1-16=23 is
						// more than 17, so it moves on to row 33. Starting at row 30: 40-1-30=9,
						// so it moves to row 39.
						if(dgAccountTotalQuery.CurrentCell.RowNumber<pageCount && accounts.Tables["StockSellStorage_Accounts"].Rows.Count>=pageCount)
							dgAccountTotalQuery.CurrentCell = new DataGridCell(pageCount-1,dgAccountTotalQuery.CurrentCell.ColumnNumber);
						if(accounts.Tables["StockSellStorage_Accounts"].Rows.Count-1-dgAccountTotalQuery.CurrentCell.RowNumber<=pageCount)
							dgAccountTotalQuery.CurrentCell = new DataGridCell(accounts.Tables["StockSellStorage_Accounts"].Rows.Count-1,
								dgAccountTotalQuery.CurrentCell.ColumnNumber);
						else
							dgAccountTotalQuery.CurrentCell = new 
								DataGridCell(dgAccountTotalQuery.CurrentCell.RowNumber+pageCount,dgAccountTotalQuery.CurrentCell.ColumnNumber);
                     }
		            catch(System.Exception exp)
                     {
                         MessageBox.Show(exp.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
                     }
                    break;
                  
                  case 5:                     
                     //末页
                     try
                     {
                      // The target row is the last row of the unfiltered table, i.e. row count
                      // minus 1.
                      dgAccountTotalQuery.CurrentCell = new DataGridCell(accounts.Tables["StockSellStorage_Accounts"].Rows.Count-1,
                                                                                     dgAccountTotalQuery.CurrentCell.ColumnNumber);
                     }
                     catch(System.Exception exp)
                     {
						MessageBox.Show(exp.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
                     }
                    break;                  
                    case 6:
                     //打印 
                     System.String savedDirectory=System.IO.Directory.GetCurrentDirectory();
                     try
                     {
                          System.String report="";
                          // The report path is relative to the current directory: first a
                          // CrystalReport folder under it, then one two levels up.
                          if(System.IO.File.Exists("CrystalReport/crtAccountTotalQueryHistory.rpt"))
                              report="CrystalReport/crtAccountTotalQueryHistory.rpt";
                          else if(System.IO.File.Exists("../../CrystalReport/crtAccountTotalQueryHistory.rpt"))
                              report="../../CrystalReport/crtAccountTotalQueryHistory.rpt";
                          else
                          {
                              report="";
                              MessageBox.Show("报表文件找不到","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
                              break;
                          }                               
                          // accounts stays null until a fetch has returned a DataSet.
                          if(accounts==null)
                          {
                              MessageBox.Show("请先查询数据！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
                              break;
                          }
                          //显示报表
                          frmCrystalReport crystalReport=new frmCrystalReport(accounts,report,assist.CompanyReportHeader+"总分类帐","1");
                          crystalReport.ShowDialog();
                     }
                     catch(System.Exception exp)
                     {
                          MessageBox.Show(exp.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
                     }
                     finally
                     {
                         System.IO.Directory.SetCurrentDirectory(savedDirectory);
                     }
                    break;  
                  case 7:
                      //退出
                      ClientAssist.EnableMenu(this.MdiParent);
                      this.Close();
			          break;                  
            }            
         }


        /// <summary>
        /// btnHidden has zero size and is the form's AcceptButton, so pressing Enter runs this
        /// search. It repeats case 0 of the toolbar handler, but returns instead of breaking.
        /// </summary>
        private void btnHidden_Click(object sender, System.EventArgs e)
        {
            // Once results are bound Search is disabled, so Enter does nothing until Re-search
            // turns it back on.
            if (tbAccountTotalQuery.Buttons[0].Enabled == true)
            {              
                //选中的心年月份
                DateTime currentDate = new DateTime(System.Convert.ToInt32(this.cboYear.Text), System.Convert.ToInt32(this.cboMonth.Text), 1);
                try
                {
                    this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                    accounts = account.GetAccountsTotalHistory(currentDate, currentDate.AddMonths(1), assist.CompanyId);
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                }
                catch (System.Exception exp)
                {
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                    MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + exp.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    UnableButton();
                    tbAccountTotalQuery.Buttons[0].Enabled = false;
                    return;
                }
                 	
                if(accounts==null)
                {
                    MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
                    UnableButton(); 
                    tbAccountTotalQuery.Buttons[0].Enabled=false;
                }
                else
                {
                    try
                    {
                        // As in case 0, this counts all returned rows, while the grid only shows
                        // the first-grade ones.
                        recordCount = accounts.Tables["StockSellStorage_Accounts"].Rows.Count;							              
                        if(recordCount==0)
                        {
                            MessageBox.Show("查无资料!","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
                            ClearText();                           
                        }
                        else
                        {
                            dv = new DataView(accounts.Tables["StockSellStorage_Accounts"]);
                            //只显示一级科目
                            dv.RowFilter = "AccountGrade='1'";
                            dgAccountTotalQuery.DataSource = dv;
                            dgAccountTotalQuery.ReadOnly=true;                         
                            UpdateNavigator(1,recordCount);
                            EnableButton();                           
    					    tbAccountTotalQuery.Buttons[0].Enabled=false;
                            CaluSum();
                        }
                    }
                    catch(System.Exception exp)
                    {
                        MessageBox.Show("数据库出现错误，请与数据库管理员联系！"+exp.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
                        UnableButton();
                        tbAccountTotalQuery.Buttons[0].Enabled=false;						            						
                    }
                }
            }
        }

        #endregion
	}//类体结束
}//命名空间结束
