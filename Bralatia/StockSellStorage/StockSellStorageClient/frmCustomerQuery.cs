/*
 * A Windows Forms MDI child that searches the current company's customers by id, name, contact and
 * status. It shows the matches in a read-only DataGrid, moves through them by row or by 17-row
 * page, prints them through a report form and opens a detail dialog on double-click. A search can
 * start from toolbar button 0 or from the Enter key through the zero-sized accept button. Both
 * paths call Customers.GetCustomers and fill the shared fields customers, recordCount and dv. The
 * enabled state of the toolbar buttons records the form's mode: button 0 on means no result is
 * loaded, button 0 off with buttons 1–6 on means a result is shown, and both off after a failure
 * leaves only Exit. The parent's menus are disabled in Load and re-enabled by the Exit button.
 */
using System;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using Bralatia.StockSellStorage.StockSellStorageBusiness;

namespace Bralatia.StockSellStorage.StockSellStorageClient
{
  /// <summary>
  /// Summary description for frmCustomerQuery.
  /// </summary>
  public class frmCustomerQuery : System.Windows.Forms.Form
  {
    /// <summary>
    /// Holds the toolbar icons; each button picks its image through ImageIndex.
    /// </summary>
    private System.Windows.Forms.ImageList ilCustomerQuery;
    /// <summary>
    /// Handlers find buttons by their position in this toolbar's Buttons collection, so the order
    /// added in InitializeComponent must stay as it is: search, re-search, first, previous, next,
    /// last, print, exit as indexes 0 to 7.
    /// </summary>
    private System.Windows.Forms.ToolBar tbCustomerQuery;
    private System.Windows.Forms.ToolBarButton tbCustomerQuerySearch;
    private System.Windows.Forms.ToolBarButton tbCustomerQueryReSearch;
    private System.Windows.Forms.ToolBarButton tbCustomerQueryFirst;
    private System.Windows.Forms.ToolBarButton tbCustomerQueryPrevious;
    private System.Windows.Forms.ToolBarButton tbCustomerQueryNext;
    private System.Windows.Forms.ToolBarButton tbCustomerQueryLast;
    private System.Windows.Forms.ToolBarButton tbCustomerQueryPrint;
    private System.Windows.Forms.ToolBarButton tbCustomerQueryExit;
    /// <summary>
    /// Read-only box that UpdateNavigator writes the position and total into.
    /// </summary>
    private System.Windows.Forms.TextBox txtNavigation;
    private System.Windows.Forms.Label lblNavigation;
    private System.Windows.Forms.DataGrid dgCustomerQuery;
    private System.Windows.Forms.GroupBox gbQuery;
    /// <summary>
    /// The DropDownList style allows only the three added items, so the text comparisons in the
    /// search code cover every choice.
    /// </summary>
    private System.Windows.Forms.ComboBox cboCustomerStatus;
    private System.Windows.Forms.Label lblCustomerStatus;
    private System.Windows.Forms.TextBox txtCustomerLinkman;
    private System.Windows.Forms.Label lblCustomerLinkman;
    private System.Windows.Forms.TextBox txtCustomerName;
    private System.Windows.Forms.Label lblCustomerName;
    private System.Windows.Forms.TextBox txtCustomerId;
    private System.Windows.Forms.Label lblCustomerId;
    private System.ComponentModel.IContainer components;
    
    //business object
    private Bralatia.StockSellStorage.StockSellStorageBusiness.Assist assist = null;
    /// <summary>
    /// Zero-sized button set as the form's AcceptButton, so pressing Enter in any filter box runs
    /// btnHidden_Click and starts a search without any visible control.
    /// </summary>
    private System.Windows.Forms.Button btnHidden;
    private System.Windows.Forms.ToolTip ttCustomerQuery;

    /// <summary>
    /// View over the customers table that the grid is bound to; a new one is built on each search
    /// that returns rows.
    /// </summary>
    private DataView dv = null;
    /// <summary>
    /// Business object whose GetCustomers fills customers; the form uses this one instance for its
    /// whole lifetime.
    /// </summary>
    private Customers customer = new Customers();
    /// <summary>
    /// Result of the last search; null until a search returns, and emptied rather than set to null
    /// by re-search.
    /// </summary>
    private DataSet customers = null;
    /// <summary>
    /// Row count of the last search's customers table, shown as the total in the navigator.
    /// </summary>
    private int recordCount = 0;
    /// <summary>
    /// Rows per page for previous and next; 17 is both the step size and the threshold, so rows 0
    /// to 16 count as the first page.
    /// </summary>
    private int pageCount = 17;

    /// <summary>
    /// The form is built as an MDI child of parent; iAssist supplies the CompanyId that filters
    /// searches and the CompanyReportHeader used in the printed title.
    /// </summary>
    public frmCustomerQuery(frmMain parent, Assist iAssist)
    {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();

      MdiParent = parent;
      assist = iAssist;
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      // The tooltip and image list belong to components and are released only on an explicit
      // Dispose, not during finalization.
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
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmCustomerQuery));
      this.ttCustomerQuery = new System.Windows.Forms.ToolTip(this.components);
      this.dgCustomerQuery = new System.Windows.Forms.DataGrid();
      this.ilCustomerQuery = new System.Windows.Forms.ImageList(this.components);
      this.tbCustomerQuery = new System.Windows.Forms.ToolBar();
      this.tbCustomerQuerySearch = new System.Windows.Forms.ToolBarButton();
      this.tbCustomerQueryReSearch = new System.Windows.Forms.ToolBarButton();
      this.tbCustomerQueryFirst = new System.Windows.Forms.ToolBarButton();
      this.tbCustomerQueryPrevious = new System.Windows.Forms.ToolBarButton();
      this.tbCustomerQueryNext = new System.Windows.Forms.ToolBarButton();
      this.tbCustomerQueryLast = new System.Windows.Forms.ToolBarButton();
      this.tbCustomerQueryPrint = new System.Windows.Forms.ToolBarButton();
      this.tbCustomerQueryExit = new System.Windows.Forms.ToolBarButton();
      this.txtNavigation = new System.Windows.Forms.TextBox();
      this.lblNavigation = new System.Windows.Forms.Label();
      this.gbQuery = new System.Windows.Forms.GroupBox();
      this.cboCustomerStatus = new System.Windows.Forms.ComboBox();
      this.lblCustomerStatus = new System.Windows.Forms.Label();
      this.txtCustomerLinkman = new System.Windows.Forms.TextBox();
      this.lblCustomerLinkman = new System.Windows.Forms.Label();
      this.txtCustomerName = new System.Windows.Forms.TextBox();
      this.lblCustomerName = new System.Windows.Forms.Label();
      this.txtCustomerId = new System.Windows.Forms.TextBox();
      this.lblCustomerId = new System.Windows.Forms.Label();
      this.btnHidden = new System.Windows.Forms.Button();
      ((System.ComponentModel.ISupportInitialize)(this.dgCustomerQuery)).BeginInit();
      this.gbQuery.SuspendLayout();
      this.SuspendLayout();
      // 
      // dgCustomerQuery
      // 
      this.dgCustomerQuery.BackgroundColor = System.Drawing.Color.Ivory;
      this.dgCustomerQuery.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.dgCustomerQuery.CaptionBackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
      this.dgCustomerQuery.CaptionFont = new System.Drawing.Font("华文新魏", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
      this.dgCustomerQuery.CaptionForeColor = System.Drawing.Color.Black;
      this.dgCustomerQuery.CaptionText = "                                                            客户列表";
      this.dgCustomerQuery.DataMember = "";
      this.dgCustomerQuery.HeaderForeColor = System.Drawing.SystemColors.ControlText;
      this.dgCustomerQuery.Location = new System.Drawing.Point(6, 104);
      this.dgCustomerQuery.Name = "dgCustomerQuery";
      this.dgCustomerQuery.Size = new System.Drawing.Size(776, 368);
      this.dgCustomerQuery.TabIndex = 32;
      this.ttCustomerQuery.SetToolTip(this.dgCustomerQuery, "双击查看客户详细资料");
      this.dgCustomerQuery.DoubleClick += new System.EventHandler(this.dgCustomerQuery_DoubleClick);
      this.dgCustomerQuery.CurrentCellChanged += new System.EventHandler(this.dgCustomerQuery_CurrentCellChanged);
      // 
      // ilCustomerQuery
      // 
      this.ilCustomerQuery.ImageSize = new System.Drawing.Size(16, 16);
      this.ilCustomerQuery.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilCustomerQuery.ImageStream")));
      this.ilCustomerQuery.TransparentColor = System.Drawing.Color.Transparent;
      // 
      // tbCustomerQuery
      // 
      this.tbCustomerQuery.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
      this.tbCustomerQuery.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.tbCustomerQuery.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
                                                                                        this.tbCustomerQuerySearch,
                                                                                        this.tbCustomerQueryReSearch,
                                                                                        this.tbCustomerQueryFirst,
                                                                                        this.tbCustomerQueryPrevious,
                                                                                        this.tbCustomerQueryNext,
                                                                                        this.tbCustomerQueryLast,
                                                                                        this.tbCustomerQueryPrint,
                                                                                        this.tbCustomerQueryExit});
      this.tbCustomerQuery.DropDownArrows = true;
      this.tbCustomerQuery.ImageList = this.ilCustomerQuery;
      this.tbCustomerQuery.Location = new System.Drawing.Point(0, 0);
      this.tbCustomerQuery.Name = "tbCustomerQuery";
      this.tbCustomerQuery.ShowToolTips = true;
      this.tbCustomerQuery.Size = new System.Drawing.Size(788, 42);
      this.tbCustomerQuery.TabIndex = 5;
      this.tbCustomerQuery.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbCustomerQuery_ButtonClick);
      // 
      // tbCustomerQuerySearch
      // 
      this.tbCustomerQuerySearch.ImageIndex = 10;
      this.tbCustomerQuerySearch.Tag = "tbCustomerQuerySearch";
      this.tbCustomerQuerySearch.Text = "查询";
      this.tbCustomerQuerySearch.ToolTipText = "查询";
      // 
      // tbCustomerQueryReSearch
      // 
      this.tbCustomerQueryReSearch.ImageIndex = 11;
      this.tbCustomerQueryReSearch.Tag = "tbCustomerQueryReSearch";
      this.tbCustomerQueryReSearch.Text = "重查";
      this.tbCustomerQueryReSearch.ToolTipText = "重新查询";
      // 
      // tbCustomerQueryFirst
      // 
      this.tbCustomerQueryFirst.ImageIndex = 0;
      this.tbCustomerQueryFirst.Tag = "tbCustomerQueryFirst";
      this.tbCustomerQueryFirst.Text = "首页";
      this.tbCustomerQueryFirst.ToolTipText = "第一页";
      // 
      // tbCustomerQueryPrevious
      // 
      this.tbCustomerQueryPrevious.ImageIndex = 1;
      this.tbCustomerQueryPrevious.Tag = "tbCustomerQueryPrevious";
      this.tbCustomerQueryPrevious.Text = "上页";
      this.tbCustomerQueryPrevious.ToolTipText = "上一页";
      // 
      // tbCustomerQueryNext
      // 
      this.tbCustomerQueryNext.ImageIndex = 2;
      this.tbCustomerQueryNext.Tag = "tbCustomerQueryNext";
      this.tbCustomerQueryNext.Text = "下页";
      this.tbCustomerQueryNext.ToolTipText = "下一页";
      // 
      // tbCustomerQueryLast
      // 
      this.tbCustomerQueryLast.ImageIndex = 3;
      this.tbCustomerQueryLast.Tag = "tbCustomerQueryLast";
      this.tbCustomerQueryLast.Text = "末行";
      this.tbCustomerQueryLast.ToolTipText = "最后一行";
      // 
      // tbCustomerQueryPrint
      // 
      this.tbCustomerQueryPrint.ImageIndex = 8;
      this.tbCustomerQueryPrint.Tag = "tbCustomerQueryPrint";
      this.tbCustomerQueryPrint.Text = "打印";
      this.tbCustomerQueryPrint.ToolTipText = "打印";
      // 
      // tbCustomerQueryExit
      // 
      this.tbCustomerQueryExit.ImageIndex = 9;
      this.tbCustomerQueryExit.Tag = "tbCustomerQueryExit";
      this.tbCustomerQueryExit.Text = "退出";
      this.tbCustomerQueryExit.ToolTipText = "退出";
      // 
      // txtNavigation
      // 
      this.txtNavigation.BackColor = System.Drawing.Color.Ivory;
      this.txtNavigation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.txtNavigation.Location = new System.Drawing.Point(656, 480);
      this.txtNavigation.MaxLength = 50;
      this.txtNavigation.Name = "txtNavigation";
      this.txtNavigation.ReadOnly = true;
      this.txtNavigation.Size = new System.Drawing.Size(120, 21);
      this.txtNavigation.TabIndex = 34;
      this.txtNavigation.Text = "";
      this.txtNavigation.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // lblNavigation
      // 
      this.lblNavigation.Location = new System.Drawing.Point(600, 483);
      this.lblNavigation.Name = "lblNavigation";
      this.lblNavigation.Size = new System.Drawing.Size(72, 13);
      this.lblNavigation.TabIndex = 33;
      this.lblNavigation.Text = "纪录导航";
      // 
      // gbQuery
      // 
      this.gbQuery.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                           this.cboCustomerStatus,
                                                                           this.lblCustomerStatus,
                                                                           this.txtCustomerLinkman,
                                                                           this.lblCustomerLinkman,
                                                                           this.txtCustomerName,
                                                                           this.lblCustomerName,
                                                                           this.txtCustomerId,
                                                                           this.lblCustomerId});
      this.gbQuery.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.gbQuery.Location = new System.Drawing.Point(6, 48);
      this.gbQuery.Name = "gbQuery";
      this.gbQuery.Size = new System.Drawing.Size(776, 48);
      this.gbQuery.TabIndex = 31;
      this.gbQuery.TabStop = false;
      this.gbQuery.Text = "查询条件";
      // 
      // cboCustomerStatus
      // 
      this.cboCustomerStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cboCustomerStatus.Location = new System.Drawing.Point(648, 16);
      this.cboCustomerStatus.Name = "cboCustomerStatus";
      this.cboCustomerStatus.Size = new System.Drawing.Size(121, 20);
      this.cboCustomerStatus.TabIndex = 9;
      this.ttCustomerQuery.SetToolTip(this.cboCustomerStatus, "说明客户是否正在联系");
      // 
      // lblCustomerStatus
      // 
      this.lblCustomerStatus.Location = new System.Drawing.Point(592, 19);
      this.lblCustomerStatus.Name = "lblCustomerStatus";
      this.lblCustomerStatus.Size = new System.Drawing.Size(72, 16);
      this.lblCustomerStatus.TabIndex = 8;
      this.lblCustomerStatus.Text = "客户状态";
      // 
      // txtCustomerLinkman
      // 
      this.txtCustomerLinkman.BackColor = System.Drawing.Color.White;
      this.txtCustomerLinkman.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.txtCustomerLinkman.Location = new System.Drawing.Point(448, 16);
      this.txtCustomerLinkman.MaxLength = 8;
      this.txtCustomerLinkman.Name = "txtCustomerLinkman";
      this.txtCustomerLinkman.Size = new System.Drawing.Size(128, 21);
      this.txtCustomerLinkman.TabIndex = 7;
      this.txtCustomerLinkman.Text = "";
      // 
      // lblCustomerLinkman
      // 
      this.lblCustomerLinkman.Location = new System.Drawing.Point(392, 19);
      this.lblCustomerLinkman.Name = "lblCustomerLinkman";
      this.lblCustomerLinkman.Size = new System.Drawing.Size(72, 16);
      this.lblCustomerLinkman.TabIndex = 6;
      this.lblCustomerLinkman.Text = "联系人员";
      // 
      // txtCustomerName
      // 
      this.txtCustomerName.BackColor = System.Drawing.Color.White;
      this.txtCustomerName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.txtCustomerName.Location = new System.Drawing.Point(256, 14);
      this.txtCustomerName.MaxLength = 50;
      this.txtCustomerName.Name = "txtCustomerName";
      this.txtCustomerName.Size = new System.Drawing.Size(120, 21);
      this.txtCustomerName.TabIndex = 5;
      this.txtCustomerName.Text = "";
      // 
      // lblCustomerName
      // 
      this.lblCustomerName.Location = new System.Drawing.Point(200, 19);
      this.lblCustomerName.Name = "lblCustomerName";
      this.lblCustomerName.Size = new System.Drawing.Size(72, 16);
      this.lblCustomerName.TabIndex = 4;
      this.lblCustomerName.Text = "客户名称";
      // 
      // txtCustomerId
      // 
      this.txtCustomerId.BackColor = System.Drawing.Color.White;
      this.txtCustomerId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.txtCustomerId.Location = new System.Drawing.Point(64, 16);
      this.txtCustomerId.MaxLength = 16;
      this.txtCustomerId.Name = "txtCustomerId";
      this.txtCustomerId.Size = new System.Drawing.Size(120, 21);
      this.txtCustomerId.TabIndex = 3;
      this.txtCustomerId.Text = "";
      // 
      // lblCustomerId
      // 
      this.lblCustomerId.Location = new System.Drawing.Point(8, 19);
      this.lblCustomerId.Name = "lblCustomerId";
      this.lblCustomerId.Size = new System.Drawing.Size(72, 16);
      this.lblCustomerId.TabIndex = 2;
      this.lblCustomerId.Text = "客户编号";
      // 
      // btnHidden
      // 
      this.btnHidden.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.btnHidden.Location = new System.Drawing.Point(48, 480);
      this.btnHidden.Name = "btnHidden";
      this.btnHidden.Size = new System.Drawing.Size(0, 0);
      this.btnHidden.TabIndex = 35;
      this.btnHidden.Text = "查询";
      this.btnHidden.Click += new System.EventHandler(this.btnHidden_Click);
      // 
      // frmCustomerQuery
      // 
      this.AcceptButton = this.btnHidden;
      this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
      this.BackColor = System.Drawing.Color.Ivory;
      this.ClientSize = new System.Drawing.Size(788, 508);
      this.ControlBox = false;
      this.Controls.Add(this.btnHidden);
      this.Controls.Add(this.txtNavigation);
      this.Controls.Add(this.lblNavigation);
      this.Controls.Add(this.dgCustomerQuery);
      this.Controls.Add(this.gbQuery);
      this.Controls.Add(this.tbCustomerQuery);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Name = "frmCustomerQuery";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "客户资料查询";
      this.Load += new System.EventHandler(this.frmCustomerQuery_Load);
      ((System.ComponentModel.ISupportInitialize)(this.dgCustomerQuery)).EndInit();
      this.gbQuery.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion

    /// <summary>
    /// Disables the parent's menus while this form is open, fills the status filter, puts the
    /// toolbar into no-result mode and installs the grid styles.
    /// </summary>
    private void frmCustomerQuery_Load(object sender, System.EventArgs e)
    {
      ClientAssist.UnableMenu(MdiParent);
    
      // The search code matches these three items by their text: the first keeps status "-1", the
      // second gives "true" and the third gives "false".
      cboCustomerStatus.Items.Add("全部");
      cboCustomerStatus.Items.Add("启用");
      cboCustomerStatus.Items.Add("禁用");
      // Selecting by value works because this string equals the item added above; ClearText relies
      // on the same match.
      cboCustomerStatus.SelectedItem = "全部";
      // Only Search and Exit stay enabled until a search returns rows.
      UnableButton();
      CreateStyles(dgCustomerQuery);
    }

    /// <summary>
    /// 修改纪录导航
    /// </summary>
    /// <param name="iPosition"></param>
    /// <param name="iRecordCount"></param>
    private void UpdateNavigator(int iPosition, int iRecordCount)
    {
      // Shows a 1-based position and the total; for example, UpdateNavigator(3, 20) gives
      // "第3/20个客户".
      txtNavigation.Text = "第"+iPosition+"/"+iRecordCount+"个客户";
    }

    /// <summary>
    /// 生成DataGrid的显示方式
    /// </summary>
    /// <param name="dg"></param>
    private void CreateStyles(System.Windows.Forms.DataGrid dg)
    {
      // Set up the "Tables"
      System.Windows.Forms.DataGridTableStyle TableStyle = new System.Windows.Forms.DataGridTableStyle();

      // The style is applied only when the grid's list name equals this value. Binding a DataView
      // of the StockSellStorage_Customers table yields that name, so it must match the table name
      // used by the search, paging and print code.
      TableStyle.MappingName = "StockSellStorage_Customers";
      TableStyle.HeaderBackColor = Color.Ivory;

      // Column Style for CustomerId
      System.Windows.Forms.DataGridTextBoxColumn ColumnStyle1 = new System.Windows.Forms.DataGridTextBoxColumn();
      // CustomerId must stay the first column, because the double-click handler reads column 0 to
      // get the id.
      ColumnStyle1.HeaderText = "单位编号";
      ColumnStyle1.MappingName = "CustomerId";
      ColumnStyle1.Width = 105;
      ColumnStyle1.NullText = "";
      ColumnStyle1.Alignment = HorizontalAlignment.Left;

      // Column Style for CustomerName
      System.Windows.Forms.DataGridTextBoxColumn ColumnStyle2 = new System.Windows.Forms.DataGridTextBoxColumn();
      ColumnStyle2.HeaderText = "单位名称";
      ColumnStyle2.MappingName = "CustomerName";
      ColumnStyle2.Width = 100;
      ColumnStyle2.NullText = "";
      ColumnStyle2.Alignment = HorizontalAlignment.Left;

      // Column Style for CustomerStatus
      System.Windows.Forms.DataGridBoolColumn ColumnStyle3 = new System.Windows.Forms.DataGridBoolColumn();
      // A bool column style draws CustomerStatus as a check box instead of text.
      ColumnStyle3.HeaderText = "是否启用";
      ColumnStyle3.MappingName = "CustomerStatus";
      ColumnStyle3.Width = 60;
      ColumnStyle3.NullText = "";
      ColumnStyle3.Alignment = HorizontalAlignment.Center;

      // Column Style for CustomerLinkman
      System.Windows.Forms.DataGridTextBoxColumn ColumnStyle4 = new System.Windows.Forms.DataGridTextBoxColumn();
      ColumnStyle4.HeaderText = "联系人";
      ColumnStyle4.MappingName = "CustomerLinkman";
      ColumnStyle4.Width = 45;
      ColumnStyle4.NullText = "";
      ColumnStyle4.Alignment = HorizontalAlignment.Left;

      // Column Style for CustomerLinkmanPhone
      System.Windows.Forms.DataGridTextBoxColumn ColumnStyle5 = new System.Windows.Forms.DataGridTextBoxColumn();
      ColumnStyle5.HeaderText = "联系电话";
      ColumnStyle5.MappingName = "CustomerLinkmanPhone";
      ColumnStyle5.Width = 80;
      ColumnStyle5.NullText = "";
      ColumnStyle5.Alignment = HorizontalAlignment.Left;

      // Column Style for CustomerMan
      System.Windows.Forms.DataGridTextBoxColumn ColumnStyle6 = new System.Windows.Forms.DataGridTextBoxColumn();
      ColumnStyle6.HeaderText = "法人";
      ColumnStyle6.MappingName = "CustomerMan";
      ColumnStyle6.Width = 45;
      ColumnStyle6.NullText = "";
      ColumnStyle6.Alignment = HorizontalAlignment.Left;

      // Column Style for CustomerPhone
      System.Windows.Forms.DataGridTextBoxColumn ColumnStyle7 = new System.Windows.Forms.DataGridTextBoxColumn();
      ColumnStyle7.HeaderText = "单位电话";
      ColumnStyle7.MappingName = "CustomerPhone";
      ColumnStyle7.Width = 80;
      ColumnStyle7.NullText = "";
      ColumnStyle7.Alignment = HorizontalAlignment.Left;

      // Column Style for CustomerFax
      System.Windows.Forms.DataGridTextBoxColumn ColumnStyle8 = new System.Windows.Forms.DataGridTextBoxColumn();
      ColumnStyle8.HeaderText = "单位传真";
      ColumnStyle8.MappingName = "CustomerFax";
      ColumnStyle8.Width = 80;
      ColumnStyle8.NullText = "";
      ColumnStyle8.Alignment = HorizontalAlignment.Left;

      // Column Style for CustomerZipcode
      System.Windows.Forms.DataGridTextBoxColumn ColumnStyle9 = new System.Windows.Forms.DataGridTextBoxColumn();
      ColumnStyle9.HeaderText = "邮政编码";
      ColumnStyle9.MappingName = "CustomerZipcode";
      ColumnStyle9.Width = 80;
      ColumnStyle9.NullText = "";
      ColumnStyle9.Alignment = HorizontalAlignment.Left;

      // Column Style for CustomerShortName
      System.Windows.Forms.DataGridTextBoxColumn ColumnStyle10 = new System.Windows.Forms.DataGridTextBoxColumn();
      ColumnStyle10.HeaderText = "单位简称";
      ColumnStyle10.MappingName = "CustomerShortName";
      ColumnStyle10.Width = 100;
      ColumnStyle10.NullText = "";
      ColumnStyle10.Alignment = HorizontalAlignment.Left;

      // Column Style for CustomerEmail
      System.Windows.Forms.DataGridTextBoxColumn ColumnStyle11 = new System.Windows.Forms.DataGridTextBoxColumn();
      ColumnStyle11.HeaderText = "电子邮件";
      ColumnStyle11.MappingName = "CustomerEmail";
      ColumnStyle11.Width = 150;
      ColumnStyle11.NullText = "";
      ColumnStyle11.Alignment = HorizontalAlignment.Left;

      // Column Style for CustomerWebSite
      System.Windows.Forms.DataGridTextBoxColumn ColumnStyle12 = new System.Windows.Forms.DataGridTextBoxColumn();
      ColumnStyle12.HeaderText = "单位网址";
      ColumnStyle12.MappingName = "CustomerWebSite";
      ColumnStyle12.Width = 150;
      ColumnStyle12.NullText = "";
      ColumnStyle12.Alignment = HorizontalAlignment.Left;

      // Column Style for CustomerAddress
      System.Windows.Forms.DataGridTextBoxColumn ColumnStyle13 = new System.Windows.Forms.DataGridTextBoxColumn();
      ColumnStyle13.HeaderText = "单位地址";
      ColumnStyle13.MappingName = "CustomerAddress";
      ColumnStyle13.Width = 200;
      ColumnStyle13.NullText = "";
      ColumnStyle13.Alignment = HorizontalAlignment.Left;

      // Column Style for CustomerBank
      System.Windows.Forms.DataGridTextBoxColumn ColumnStyle14 = new System.Windows.Forms.DataGridTextBoxColumn();
      ColumnStyle14.HeaderText = "开户银行";
      ColumnStyle14.MappingName = "CustomerBank";
      ColumnStyle14.Width = 150;
      ColumnStyle14.NullText = "";
      ColumnStyle14.Alignment = HorizontalAlignment.Left;

      // Column Style for CustomerBankAccounts
      System.Windows.Forms.DataGridTextBoxColumn ColumnStyle15 = new System.Windows.Forms.DataGridTextBoxColumn();
      ColumnStyle15.HeaderText = "单位账号";
      ColumnStyle15.MappingName = "CustomerBankAccounts";
      ColumnStyle15.Width = 150;
      ColumnStyle15.NullText = "";
      ColumnStyle15.Alignment = HorizontalAlignment.Left;

      // Column Style for CustomerTaxAccounts
      System.Windows.Forms.DataGridTextBoxColumn ColumnStyle16 = new System.Windows.Forms.DataGridTextBoxColumn();
      ColumnStyle16.HeaderText = "单位税号";
      ColumnStyle16.MappingName = "CustomerTaxAccounts";
      ColumnStyle16.Width = 150;
      ColumnStyle16.NullText = "";
      ColumnStyle16.Alignment = HorizontalAlignment.Left;

      // Column Style for CustomerRegistCount
      System.Windows.Forms.DataGridTextBoxColumn ColumnStyle17 = new System.Windows.Forms.DataGridTextBoxColumn();
      ColumnStyle17.HeaderText = "注册资金";
      ColumnStyle17.MappingName = "CustomerRegistCount";
      ColumnStyle17.Width = 100;
      ColumnStyle17.NullText = "";
      ColumnStyle17.Alignment = HorizontalAlignment.Right;
      // N2 shows the amount with group separators and two decimals; for example, 1234567.5 shows
      // as 1,234,567.50 in a culture that uses comma and dot.
      ColumnStyle17.Format = "N2";

      // Column Style for CustomerStartDate
      System.Windows.Forms.DataGridTextBoxColumn ColumnStyle18 = new System.Windows.Forms.DataGridTextBoxColumn();
      ColumnStyle18.HeaderText = "起始日期";
      ColumnStyle18.MappingName = "CustomerStartDate";
      ColumnStyle18.Width = 80;
      ColumnStyle18.NullText = "";
      ColumnStyle18.Alignment = HorizontalAlignment.Center;
      // The date is shown without its time part.
      ColumnStyle18.Format = "yyyy-MM-dd";

      // Column Style for CustomerEndDate
      System.Windows.Forms.DataGridTextBoxColumn ColumnStyle19 = new System.Windows.Forms.DataGridTextBoxColumn();
      ColumnStyle19.HeaderText = "结束日期";
      ColumnStyle19.MappingName = "CustomerEndDate";
      ColumnStyle19.Width = 80;
      ColumnStyle19.NullText = "";
      ColumnStyle19.Alignment = HorizontalAlignment.Center;
      ColumnStyle19.Format = "yyyy-MM-dd";

      // Column Style for Remark
      System.Windows.Forms.DataGridTextBoxColumn ColumnStyle20 = new System.Windows.Forms.DataGridTextBoxColumn();
      ColumnStyle20.HeaderText = "备注信息";
      ColumnStyle20.MappingName = "Remark";
      ColumnStyle20.Width = 200;
      ColumnStyle20.NullText = "";
      ColumnStyle20.Alignment = HorizontalAlignment.Left;

      // The order of this array sets the order of the grid's columns.
      TableStyle.GridColumnStyles.AddRange(
        new System.Windows.Forms.DataGridColumnStyle[] {
                                                          ColumnStyle1,
                                                          ColumnStyle2,
                                                          ColumnStyle3,
                                                          ColumnStyle4,
                                                          ColumnStyle5,
                                                          ColumnStyle6,
                                                          ColumnStyle7,
                                                          ColumnStyle8,
                                                          ColumnStyle9,
                                                          ColumnStyle10,
                                                          ColumnStyle11,
                                                          ColumnStyle12,
                                                          ColumnStyle13,
                                                          ColumnStyle14,
                                                          ColumnStyle15,
                                                          ColumnStyle16,
                                                          ColumnStyle17,
                                                          ColumnStyle18,
                                                          ColumnStyle19,
                                                          ColumnStyle20});
      // CreateStyles runs once, from Load.
      dg.TableStyles.Add(TableStyle);
    }

    /// <summary>
    /// 使纪录导航按钮无效
    /// </summary>
    private void UnableButton()
    {
      // Disables indexes 1 to 6 (re-search, first, previous, next, last, print) and leaves Search
      // (0) and Exit (7) alone, so callers set button 0 themselves.
      tbCustomerQuery.Buttons[1].Enabled = false;
      tbCustomerQuery.Buttons[2].Enabled = false;
      tbCustomerQuery.Buttons[3].Enabled = false;
      tbCustomerQuery.Buttons[4].Enabled = false;
      tbCustomerQuery.Buttons[5].Enabled = false;
      tbCustomerQuery.Buttons[6].Enabled = false;
    }

    /// <summary>
    /// 使纪录导航按钮有效
    /// </summary>
    private void EnableButton()
    {
      // Enables the same six buttons; callers then disable button 0, and that combination is what
      // marks the form as showing a result.
      tbCustomerQuery.Buttons[1].Enabled = true;
      tbCustomerQuery.Buttons[2].Enabled = true;
      tbCustomerQuery.Buttons[3].Enabled = true;
      tbCustomerQuery.Buttons[4].Enabled = true;
      tbCustomerQuery.Buttons[5].Enabled = true;
      tbCustomerQuery.Buttons[6].Enabled = true;
    }

    /// <summary>
    /// Keeps the navigator in step with the selected grid row, but only in result mode (Search off,
    /// re-search on), so cell changes during setup or after a failure leave the text as it is.
    /// </summary>
    private void dgCustomerQuery_CurrentCellChanged(object sender, System.EventArgs e)
    {
      try
      {
        // Grid row numbers are 0-based, so row 4 shows as position 5.
        if (!tbCustomerQuery.Buttons[0].Enabled &&
            tbCustomerQuery.Buttons[1].Enabled)
          UpdateNavigator(dgCustomerQuery.CurrentCell.RowNumber+1, recordCount);
      }
      catch(Exception ex)
      {
        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    /// <summary>
    /// Resets the three filter boxes and sets the status filter back to its first item.
    /// </summary>
    private void ClearText()
    {
      txtCustomerId.Text = "";
      txtCustomerName.Text = "";
      txtCustomerLinkman.Text = "";
      cboCustomerStatus.SelectedItem = "全部";
    }

    /// <summary>
    /// Picks the action from the clicked button's index in the toolbar.
    /// </summary>
    private void tbCustomerQuery_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
    {
      int iButton = tbCustomerQuery.Buttons.IndexOf(e.Button);
      switch(iButton)
      {
        // Search case: it builds four filter strings, fetches rows for the current company and
        // switches to result mode, the same steps btnHidden_Click runs.
        case 0:
          //客户查询
          string sqlId = "";
          string sqlName = "";
          string sqlLinkman = "";
          // "-1" is kept when the first status item is selected.
          string sqlStatus = "-1";

          // A blank box leaves its filter as the empty string.
          if (txtCustomerId.Text != "")
            sqlId = txtCustomerId.Text;
          if (txtCustomerName.Text != "")
            sqlName = txtCustomerName.Text;
          if (txtCustomerLinkman.Text != "")
            sqlLinkman = txtCustomerLinkman.Text;
          if (cboCustomerStatus.SelectedItem.ToString() == "启用")
            sqlStatus = "true";
          else if (cboCustomerStatus.SelectedItem.ToString() == "禁用")
            sqlStatus = "false";

          try
          {
            // Shows the wait cursor during the call; both paths below restore the default cursor.
            Cursor = Cursors.WaitCursor;
            customers = customer.GetCustomers(sqlId, sqlName, sqlLinkman, sqlStatus, assist.CompanyId);
            Cursor = Cursors.Default;
          }
          catch (Exception ex)
          {
            Cursor = Cursors.Default;
            // After a failed call every toolbar button except Exit ends up disabled, and the Enter
            // key does nothing because btnHidden_Click checks button 0, so the form stays this way
            // until it is closed.
            MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            UnableButton();
            tbCustomerQuery.Buttons[0].Enabled = false;
            // This break inside the catch leaves the switch and skips the code below.
            break;
          }
      
          // A null DataSet is treated as a database error and gets the same lockout as a thrown
          // call.
          if (customers == null)
          {
            MessageBox.Show("数据库出现错误，请与数据库管理员联系！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            UnableButton();
            tbCustomerQuery.Buttons[0].Enabled = false;
            break;
          }
          
          try
          {
            // Looking up the table by name throws if the DataSet lacks it, and the catch below
            // handles that like a database error.
            recordCount = customers.Tables["StockSellStorage_Customers"].Rows.Count;
            // With no rows, the grid is not rebound, the form stays in search mode and the filters
            // are cleared for a new try.
            if (recordCount == 0)
            {
              MessageBox.Show("查无资料!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
              ClearText();
              txtCustomerId.Focus();
            }
            else
            {
              // Binds the grid to a new view of the table and makes it read-only so cells cannot
              // be edited here.
              dv = new DataView(customers.Tables["StockSellStorage_Customers"]);
              dgCustomerQuery.DataSource = dv;
              dgCustomerQuery.ReadOnly = true;
              // The selection starts at the first row, so the position shown is 1.
              UpdateNavigator(1, recordCount);
              EnableButton();
              // Disabling Search after EnableButton gives the state that CurrentCellChanged and
              // DoubleClick test for.
              tbCustomerQuery.Buttons[0].Enabled = false;
            }
          }
          catch(Exception ex)
          {
            MessageBox.Show("数据库出现错误，请与数据库管理员联系！"+ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            UnableButton();
            tbCustomerQuery.Buttons[0].Enabled = false;
            break;
          }
          
          break;

        // Re-search case: it empties the result and returns the form to search mode.
        case 1:
          //重新查询
          try
          {
            ClearText();
            txtNavigation.Text = "";
            // Clear removes the rows from every table in the DataSet; the bound view then has no
            // rows, so the grid empties without rebinding. Re-search is enabled only after a
            // search has returned rows, so customers is set here.
            customers.Clear();
            dgCustomerQuery.Refresh();
            UnableButton();
            tbCustomerQuery.Buttons[0].Enabled = true;
          }
          catch(Exception ex)
          {
            MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
          }
          break;

        case 2:
          //第一行
          try
          {
            // Moves to row 0 and keeps the current column; every move below keeps the column the
            // same way.
            dgCustomerQuery.CurrentCell = new System.Windows.Forms.DataGridCell(0, dgCustomerQuery.CurrentCell.ColumnNumber);
          }
          catch(Exception ex)
          {
            MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
          }
          break;

        case 3:
          //上一页
          try
          {
            // Previous page: rows 0 to 16 go to row 0 and any other row moves up 17, so row 20
            // goes to row 3 and row 10 goes to row 0.
            if (dgCustomerQuery.CurrentCell.RowNumber < pageCount)
              dgCustomerQuery.CurrentCell = new System.Windows.Forms.DataGridCell(0, dgCustomerQuery.CurrentCell.ColumnNumber);
            else
              dgCustomerQuery.CurrentCell = new System.Windows.Forms.DataGridCell(dgCustomerQuery.CurrentCell.RowNumber-pageCount, dgCustomerQuery.CurrentCell.ColumnNumber);
          }
          catch(Exception ex)
          {
            MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
          }
          break;

        case 4:
          //下一页
          try
          {
            // If the cursor is on the first page and there are at least 17 rows, it first moves to
            // row 16.
            if ((dgCustomerQuery.CurrentCell.RowNumber < pageCount) &&
                (customers.Tables["StockSellStorage_Customers"].Rows.Count >= pageCount))
              dgCustomerQuery.CurrentCell = new System.Windows.Forms.DataGridCell(pageCount-1, dgCustomerQuery.CurrentCell.ColumnNumber);
            // The row is read again after that move. If 17 or fewer rows follow it, the cursor
            // goes to the last row; otherwise it moves down 17. With 50 rows from row 0 it goes to
            // row 16, 33 rows follow, so it ends at row 33. With 20 rows from row 0 it goes to row
            // 16, 3 rows follow, so it ends at row 19.
            if ((customers.Tables["StockSellStorage_Customers"].Rows.Count-1-dgCustomerQuery.CurrentCell.RowNumber) <= pageCount)
              dgCustomerQuery.CurrentCell = new System.Windows.Forms.DataGridCell(customers.Tables["StockSellStorage_Customers"].Rows.Count-1, dgCustomerQuery.CurrentCell.ColumnNumber);
            else
              dgCustomerQuery.CurrentCell = new System.Windows.Forms.DataGridCell(dgCustomerQuery.CurrentCell.RowNumber+pageCount, dgCustomerQuery.CurrentCell.ColumnNumber);
          }
          catch(Exception ex)
          {
            MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
          }
          break;

        case 5:
          //最后一行
          try
          {
            // The last row index is the table's row count minus 1.
            dgCustomerQuery.CurrentCell = new System.Windows.Forms.DataGridCell(customers.Tables["StockSellStorage_Customers"].Rows.Count-1, dgCustomerQuery.CurrentCell.ColumnNumber);
          }
          catch(Exception ex)
          {
            MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
          }
          break;

        // Print case: it finds the report file relative to the working directory, then shows the
        // whole customers DataSet in a report dialog.
        case 6:
          //全部打印
          string sCurPath = System.IO.Directory.GetCurrentDirectory();
          // The working directory is saved before the try and restored in finally, so the relative
          // paths here and the rest of the application see the same directory after the report
          // dialog closes.
          try
          {
            string strReportPath;
            // Two locations are tried in order: a CrystalReport folder under the working
            // directory, then one two levels up.
            if (System.IO.File.Exists("CrystalReport/crtCustomerQuery.rpt"))
              strReportPath = "CrystalReport/crtCustomerQuery.rpt";
            else if (System.IO.File.Exists("../../CrystalReport/crtCustomerQuery.rpt"))
              strReportPath = "../../CrystalReport/crtCustomerQuery.rpt";
            else
            {
              strReportPath = "";
              MessageBox.Show("报表文件找不到", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
              // This break leaves the switch; the finally block still restores the directory.
              break;
            }

            // This check comes after the file lookup, so a missing report file is reported first.
            if (customers == null)
            {
              MessageBox.Show("请先查询数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
              break;
            }

            // The title is the company's report header followed by the list caption; ShowDialog
            // blocks until the report closes.
            frmCrystalReport crr = new frmCrystalReport(customers, strReportPath, assist.CompanyReportHeader + "客户列表");
            crr.ShowDialog();
          }
          catch (Exception ex)
          {
            MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
          }
          finally
          {
            System.IO.Directory.SetCurrentDirectory(sCurPath);
          }
          break;

        // Exit case: it re-enables the parent menus that Load disabled, then closes the form; with
        // the control box turned off, this button serves as the form's close control.
        case 7:
          //关闭窗口
          ClientAssist.EnableMenu(MdiParent);
          Close();
          break;
      }
    }

    /// <summary>
    /// Opens the detail dialog for the selected customer, but only in result mode and only once a
    /// DataSet exists.
    /// </summary>
    private void dgCustomerQuery_DoubleClick(object sender, System.EventArgs e)
    {
      try
      {
        if (customers != null &&
            !tbCustomerQuery.Buttons[0].Enabled &&
            tbCustomerQuery.Buttons[1].Enabled)
        {
          // Reads the customer id from column 0 of the selected grid row.
          string customerId = dgCustomerQuery[dgCustomerQuery.CurrentCell.RowNumber,0].ToString();
          int i;
          // Grid rows follow the view's order, so the row is found by matching CustomerId in the
          // table rather than by index; the first match opens and the method returns.
          for(i=0; i<customers.Tables["StockSellStorage_Customers"].Rows.Count; i++)
          {
            DataRow dr = customers.Tables["StockSellStorage_Customers"].Rows[i];
            if (dr["CustomerId"].ToString() == customerId)
            {
              // The detail form receives the DataRow itself together with assist.
              frmCustomerDetail cd = new frmCustomerDetail(dr, assist);
              cd.ShowDialog();
              return;
            }
          }
        }
      }
      catch(Exception ex)
      {
        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    /// <summary>
    /// Runs through AcceptButton when Enter is pressed. It repeats the toolbar search case, but
    /// only while Search is enabled, so Enter does nothing while a result is shown or after a
    /// failure; return plays the role of that case's break.
    /// </summary>
    private void btnHidden_Click(object sender, System.EventArgs e)
    {
      if (tbCustomerQuery.Buttons[0].Enabled)
      {
        //客户查询
        string sqlId = "";
        string sqlName = "";
        string sqlLinkman = "";
        // "-1" is kept for the first status item; the second and third items give "true" and
        // "false".
        string sqlStatus = "-1";

        if (txtCustomerId.Text != "")
          sqlId = txtCustomerId.Text;
        if (txtCustomerName.Text != "")
          sqlName = txtCustomerName.Text;
        if (txtCustomerLinkman.Text != "")
          sqlLinkman = txtCustomerLinkman.Text;
        if (cboCustomerStatus.SelectedItem.ToString() == "启用")
          sqlStatus = "true";
        else if (cboCustomerStatus.SelectedItem.ToString() == "禁用")
          sqlStatus = "false";

        try
        {
          Cursor = Cursors.WaitCursor;
          customers = customer.GetCustomers(sqlId, sqlName, sqlLinkman, sqlStatus, assist.CompanyId);
          Cursor = Cursors.Default;
        }
        catch (Exception ex)
        {
          Cursor = Cursors.Default;
          MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
          UnableButton();
          tbCustomerQuery.Buttons[0].Enabled = false;
          // A failed call leaves only Exit enabled, the same as in the toolbar search case.
          return;
        }
      
        if (customers == null)
        {
          MessageBox.Show("数据库出现错误，请与数据库管理员联系！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
          UnableButton();
          tbCustomerQuery.Buttons[0].Enabled = false;
          return;
        }
          
        try
        {
          recordCount = customers.Tables["StockSellStorage_Customers"].Rows.Count;
          // With no rows, the grid keeps its binding and the form stays in search mode with the
          // filters cleared.
          if (recordCount == 0)
          {
            MessageBox.Show("查无资料!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            ClearText();
            txtCustomerId.Focus();
          }
          else
          {
            dv = new DataView(customers.Tables["StockSellStorage_Customers"]);
            dgCustomerQuery.DataSource = dv;
            dgCustomerQuery.ReadOnly = true;
            UpdateNavigator(1, recordCount);
            EnableButton();
            // Switches to result mode, which also makes this handler ignore Enter until re-search
            // is used.
            tbCustomerQuery.Buttons[0].Enabled = false;
          }
        }
        catch(Exception ex)
        {
          MessageBox.Show("数据库出现错误，请与数据库管理员联系！"+ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
          UnableButton();
          tbCustomerQuery.Buttons[0].Enabled = false;
          return;
        }
      }
    }
  }
}
