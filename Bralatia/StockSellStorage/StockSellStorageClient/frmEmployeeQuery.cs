/*
 * An MDI child form that searches the current company's employees by id, name, sex, position,
 * department and role, then shows the matches in a read-only grid that the user can step through,
 * print or open for detail. On load it disables the parent menu and fetches the position,
 * department and role lists that the three pick dialogs show. Each pick button opens a modal
 * dialog and reads the chosen value back from static fields on Assist, then blanks those fields.
 * The enabled state of toolbar button 0 (search) serves as the form's mode. Enabled means the form
 * is waiting for a query; disabled, with button 1 enabled, means a result is showing, and the
 * navigator, paging and double-click handlers all check this. Pressing Enter fires the hidden
 * accept button, which repeats the toolbar query, and Exit restores the menu that Load disabled.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using Bralatia.StockSellStorage.StockSellStorageBusiness;

namespace Bralatia.StockSellStorage.StockSellStorageClient
{
	/// <summary>
	/// frmEmployeeQuery 的摘要说明。
	/// </summary>
	public class frmEmployeeQuery : System.Windows.Forms.Form
	{
        /// <summary>
        /// Images shared by the toolbar and the four pick buttons; each control picks its picture
        /// by index into this list, so reordering the stream changes every icon.
        /// </summary>
        private System.Windows.Forms.ImageList ilEmployeeQuery;
        private System.Windows.Forms.ToolBar tbEmployeeQuery;
        private System.Windows.Forms.TextBox txtNavigation;
        private System.Windows.Forms.Label lblNavigation;
        private System.Windows.Forms.DataGrid dgEmployeeQuery;
        private System.Windows.Forms.GroupBox gbQuery;
        private System.Windows.Forms.Button btnPositionNameSex;
        private System.Windows.Forms.TextBox txtPositionName;
        private System.Windows.Forms.Label lblPositionName;
        private System.Windows.Forms.Button btnSexSearch;
        private System.Windows.Forms.TextBox txtEmployeeSex;
        private System.Windows.Forms.Label lblEmployeeSex;
        private System.Windows.Forms.TextBox txtEmployeeName;
        private System.Windows.Forms.Label lblEmployeeName;
        private System.Windows.Forms.TextBox txtEmployeeId;
        private System.Windows.Forms.Label lblEmployeeId;
        private System.Windows.Forms.Button btnDepartmentSearch;
        private System.Windows.Forms.TextBox txtDepartmentName;
        private System.Windows.Forms.Label lblDepartmentName;
        /// <summary>
        /// Container that owns the image list and tooltip created in InitializeComponent; Dispose
        /// releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Supplied by the constructor and read for CompanyId in every business call and for the
        /// report header when printing.
        /// </summary>
        private Assist assist = null;
        /// <summary>
        /// View over the result table that the grid binds to; a new view is built on every query
        /// that returns rows.
        /// </summary>
        private System.Data.DataView dv = null;

        /// <summary>
        /// 员工业务对象
        /// </summary>
        private Employees employee = new Employees();
        /// <summary>
        /// Position, department and role business objects; each is used once, in Load, to fill the
        /// lookup DataSets for the pick dialogs.
        /// </summary>
        private Positions position = new Positions();
        private Departments department = new Departments();
        private Roles role = new Roles();

        /// <summary>
        /// 员工记录集
        /// </summary>
        private System.Data.DataSet employees = null;

        /// <summary>
        /// 职务记录集
        /// </summary>
        private System.Data.DataSet positions = null;

        /// <summary>
        /// 部门记录集
        /// </summary>
        private System.Data.DataSet departments = null;

        /// <summary>
        /// 角色记录集
        /// </summary>
        private System.Data.DataSet roles = null;

        /// <summary>
        /// 员工记录总数
        /// </summary>
        private int recordCount = 0;
        /// <summary>
        /// Zero-size button set as the form's AcceptButton, so pressing Enter runs btnHidden_Click
        /// even though the user cannot see it.
        /// </summary>
        private System.Windows.Forms.Button btnHidden;
        /// <summary>
        /// The order of these buttons in the toolbar's AddRange fixes their indices 0 to 7, and
        /// ButtonClick, UnableButton, EnableButton and the mode checks all use those indices, so
        /// reordering them changes behaviour.
        /// </summary>
        private System.Windows.Forms.ToolBarButton tbEmployeeQuerySearch;
        private System.Windows.Forms.ToolBarButton tbEmployeeQueryReSearch;
        private System.Windows.Forms.ToolBarButton tbEmployeeQueryFirst;
        private System.Windows.Forms.ToolBarButton tbEmployeeQueryPrevious;
        private System.Windows.Forms.ToolBarButton tbEmployeeQueryNext;
        private System.Windows.Forms.ToolBarButton tbEmployeeQueryLast;
        private System.Windows.Forms.ToolBarButton tbEmployeeQueryPrint;
        private System.Windows.Forms.ToolBarButton tbEmployeeQueryExit;
        private System.Windows.Forms.Button btnRoleSearch;
        private System.Windows.Forms.Label lblRoleName;
        private System.Windows.Forms.TextBox txtRoleName;
        /// <summary>
        /// Tooltip component that supplies the hover hints set on the grid and the pick buttons.
        /// </summary>
        private System.Windows.Forms.ToolTip ttEmployeeQuery;

        /// <summary>
        /// 显示滚动条的临界条件
        /// </summary>
        private int pageCount = 17;

        // 职务从选取窗口传递后的职务代码
        private string positionIdFromChoose = "";

        // 部门从选取窗口传递后的部门代码
        private string departmentIdFromChoose = "";

        // 角色从选取窗口传递后的角色代码
        private string roleIdFromChoose = "";

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="parent">父窗体</param>
        /// <param name="iAssist">辅助类</param>
        public frmEmployeeQuery(frmMain parent, Assist iAssist)
		{
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();

            // Making frmMain the MDI parent is what Load and Exit rely on when they pass MdiParent
            // to ClientAssist to disable and restore the main menu.
            MdiParent = parent;
            assist = iAssist;
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit Dispose, not from a finalizer;
			// the base call always runs.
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmEmployeeQuery));
            this.ilEmployeeQuery = new System.Windows.Forms.ImageList(this.components);
            this.ttEmployeeQuery = new System.Windows.Forms.ToolTip(this.components);
            this.dgEmployeeQuery = new System.Windows.Forms.DataGrid();
            this.btnRoleSearch = new System.Windows.Forms.Button();
            this.btnDepartmentSearch = new System.Windows.Forms.Button();
            this.btnPositionNameSex = new System.Windows.Forms.Button();
            this.btnSexSearch = new System.Windows.Forms.Button();
            this.tbEmployeeQuery = new System.Windows.Forms.ToolBar();
            this.tbEmployeeQuerySearch = new System.Windows.Forms.ToolBarButton();
            this.tbEmployeeQueryReSearch = new System.Windows.Forms.ToolBarButton();
            this.tbEmployeeQueryFirst = new System.Windows.Forms.ToolBarButton();
            this.tbEmployeeQueryPrevious = new System.Windows.Forms.ToolBarButton();
            this.tbEmployeeQueryNext = new System.Windows.Forms.ToolBarButton();
            this.tbEmployeeQueryLast = new System.Windows.Forms.ToolBarButton();
            this.tbEmployeeQueryPrint = new System.Windows.Forms.ToolBarButton();
            this.tbEmployeeQueryExit = new System.Windows.Forms.ToolBarButton();
            this.txtNavigation = new System.Windows.Forms.TextBox();
            this.lblNavigation = new System.Windows.Forms.Label();
            this.gbQuery = new System.Windows.Forms.GroupBox();
            this.txtRoleName = new System.Windows.Forms.TextBox();
            this.lblRoleName = new System.Windows.Forms.Label();
            this.txtDepartmentName = new System.Windows.Forms.TextBox();
            this.lblDepartmentName = new System.Windows.Forms.Label();
            this.txtPositionName = new System.Windows.Forms.TextBox();
            this.lblPositionName = new System.Windows.Forms.Label();
            this.txtEmployeeSex = new System.Windows.Forms.TextBox();
            this.lblEmployeeSex = new System.Windows.Forms.Label();
            this.txtEmployeeName = new System.Windows.Forms.TextBox();
            this.lblEmployeeName = new System.Windows.Forms.Label();
            this.txtEmployeeId = new System.Windows.Forms.TextBox();
            this.lblEmployeeId = new System.Windows.Forms.Label();
            this.btnHidden = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgEmployeeQuery)).BeginInit();
            this.gbQuery.SuspendLayout();
            this.SuspendLayout();
            // 
            // ilEmployeeQuery
            // 
            this.ilEmployeeQuery.ImageSize = new System.Drawing.Size(16, 16);
            this.ilEmployeeQuery.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilEmployeeQuery.ImageStream")));
            this.ilEmployeeQuery.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // dgEmployeeQuery
            // 
            this.dgEmployeeQuery.BackgroundColor = System.Drawing.Color.Ivory;
            this.dgEmployeeQuery.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dgEmployeeQuery.CaptionBackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
            this.dgEmployeeQuery.CaptionFont = new System.Drawing.Font("华文新魏", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.dgEmployeeQuery.CaptionForeColor = System.Drawing.Color.Black;
            this.dgEmployeeQuery.CaptionText = "                                                             员工列表";
            this.dgEmployeeQuery.DataMember = "";
            this.dgEmployeeQuery.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgEmployeeQuery.Location = new System.Drawing.Point(8, 104);
            this.dgEmployeeQuery.Name = "dgEmployeeQuery";
            this.dgEmployeeQuery.Size = new System.Drawing.Size(776, 368);
            this.dgEmployeeQuery.TabIndex = 24;
            this.ttEmployeeQuery.SetToolTip(this.dgEmployeeQuery, "双击查看员工详细资料");
            this.dgEmployeeQuery.DoubleClick += new System.EventHandler(this.dgEmployeeQuery_DoubleClick);
            this.dgEmployeeQuery.CurrentCellChanged += new System.EventHandler(this.dgEmployeeQuery_CurrentCellChanged);
            // 
            // btnRoleSearch
            // 
            this.btnRoleSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnRoleSearch.ImageIndex = 13;
            this.btnRoleSearch.ImageList = this.ilEmployeeQuery;
            this.btnRoleSearch.Location = new System.Drawing.Point(744, 16);
            this.btnRoleSearch.Name = "btnRoleSearch";
            this.btnRoleSearch.Size = new System.Drawing.Size(24, 21);
            this.btnRoleSearch.TabIndex = 69;
            this.ttEmployeeQuery.SetToolTip(this.btnRoleSearch, "选择员工所属角色权限");
            this.btnRoleSearch.Click += new System.EventHandler(this.btnRoleSearch_Click);
            // 
            // btnDepartmentSearch
            // 
            this.btnDepartmentSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnDepartmentSearch.ImageIndex = 13;
            this.btnDepartmentSearch.ImageList = this.ilEmployeeQuery;
            this.btnDepartmentSearch.Location = new System.Drawing.Point(600, 16);
            this.btnDepartmentSearch.Name = "btnDepartmentSearch";
            this.btnDepartmentSearch.Size = new System.Drawing.Size(24, 21);
            this.btnDepartmentSearch.TabIndex = 66;
            this.ttEmployeeQuery.SetToolTip(this.btnDepartmentSearch, "选择员工所属部门");
            this.btnDepartmentSearch.Click += new System.EventHandler(this.btnDepartmentSearch_Click);
            // 
            // btnPositionNameSex
            // 
            this.btnPositionNameSex.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnPositionNameSex.ImageIndex = 13;
            this.btnPositionNameSex.ImageList = this.ilEmployeeQuery;
            this.btnPositionNameSex.Location = new System.Drawing.Point(456, 16);
            this.btnPositionNameSex.Name = "btnPositionNameSex";
            this.btnPositionNameSex.Size = new System.Drawing.Size(24, 21);
            this.btnPositionNameSex.TabIndex = 63;
            this.ttEmployeeQuery.SetToolTip(this.btnPositionNameSex, "选择员工职务");
            this.btnPositionNameSex.Click += new System.EventHandler(this.btnPositionNameSex_Click);
            // 
            // btnSexSearch
            // 
            this.btnSexSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSexSearch.ImageIndex = 13;
            this.btnSexSearch.ImageList = this.ilEmployeeQuery;
            this.btnSexSearch.Location = new System.Drawing.Point(312, 16);
            this.btnSexSearch.Name = "btnSexSearch";
            this.btnSexSearch.Size = new System.Drawing.Size(24, 21);
            this.btnSexSearch.TabIndex = 60;
            this.btnSexSearch.Tag = "";
            this.ttEmployeeQuery.SetToolTip(this.btnSexSearch, "选择员工性别");
            this.btnSexSearch.Click += new System.EventHandler(this.btnSexSearch_Click);
            // 
            // tbEmployeeQuery
            // 
            this.tbEmployeeQuery.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.tbEmployeeQuery.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbEmployeeQuery.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
                                                                                                this.tbEmployeeQuerySearch,
                                                                                                this.tbEmployeeQueryReSearch,
                                                                                                this.tbEmployeeQueryFirst,
                                                                                                this.tbEmployeeQueryPrevious,
                                                                                                this.tbEmployeeQueryNext,
                                                                                                this.tbEmployeeQueryLast,
                                                                                                this.tbEmployeeQueryPrint,
                                                                                                this.tbEmployeeQueryExit});
            this.tbEmployeeQuery.DropDownArrows = true;
            this.tbEmployeeQuery.ImageList = this.ilEmployeeQuery;
            this.tbEmployeeQuery.Location = new System.Drawing.Point(0, 0);
            this.tbEmployeeQuery.Name = "tbEmployeeQuery";
            this.tbEmployeeQuery.ShowToolTips = true;
            this.tbEmployeeQuery.Size = new System.Drawing.Size(788, 42);
            this.tbEmployeeQuery.TabIndex = 3;
            this.tbEmployeeQuery.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbEmployeeQuery_ButtonClick);
            // 
            // tbEmployeeQuerySearch
            // 
            this.tbEmployeeQuerySearch.ImageIndex = 10;
            this.tbEmployeeQuerySearch.Tag = "tbEmployeeQuerySearch";
            this.tbEmployeeQuerySearch.Text = "查询";
            this.tbEmployeeQuerySearch.ToolTipText = "查询";
            // 
            // tbEmployeeQueryReSearch
            // 
            this.tbEmployeeQueryReSearch.ImageIndex = 11;
            this.tbEmployeeQueryReSearch.Tag = "tbEmployeeQueryReSearch";
            this.tbEmployeeQueryReSearch.Text = "重查";
            this.tbEmployeeQueryReSearch.ToolTipText = "重新查询";
            // 
            // tbEmployeeQueryFirst
            // 
            this.tbEmployeeQueryFirst.ImageIndex = 0;
            this.tbEmployeeQueryFirst.Tag = "tbEmployeeQueryFirst";
            this.tbEmployeeQueryFirst.Text = "首页";
            this.tbEmployeeQueryFirst.ToolTipText = "第一页";
            // 
            // tbEmployeeQueryPrevious
            // 
            this.tbEmployeeQueryPrevious.ImageIndex = 1;
            this.tbEmployeeQueryPrevious.Tag = "tbEmployeeQueryPrevious";
            this.tbEmployeeQueryPrevious.Text = "上页";
            this.tbEmployeeQueryPrevious.ToolTipText = "上一页";
            // 
            // tbEmployeeQueryNext
            // 
            this.tbEmployeeQueryNext.ImageIndex = 2;
            this.tbEmployeeQueryNext.Tag = "tbEmployeeQueryNext";
            this.tbEmployeeQueryNext.Text = "下页";
            this.tbEmployeeQueryNext.ToolTipText = "下一页";
            // 
            // tbEmployeeQueryLast
            // 
            this.tbEmployeeQueryLast.ImageIndex = 3;
            this.tbEmployeeQueryLast.Tag = "tbEmployeeQueryLast";
            this.tbEmployeeQueryLast.Text = "末页";
            this.tbEmployeeQueryLast.ToolTipText = "最后一页";
            // 
            // tbEmployeeQueryPrint
            // 
            this.tbEmployeeQueryPrint.ImageIndex = 8;
            this.tbEmployeeQueryPrint.Tag = "tbEmployeeQueryPrint";
            this.tbEmployeeQueryPrint.Text = "打印";
            this.tbEmployeeQueryPrint.ToolTipText = "打印";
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
            this.txtNavigation.Location = new System.Drawing.Point(664, 480);
            this.txtNavigation.Name = "txtNavigation";
            this.txtNavigation.ReadOnly = true;
            this.txtNavigation.Size = new System.Drawing.Size(120, 21);
            this.txtNavigation.TabIndex = 26;
            this.txtNavigation.Text = "";
            this.txtNavigation.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblNavigation
            // 
            this.lblNavigation.Location = new System.Drawing.Point(608, 483);
            this.lblNavigation.Name = "lblNavigation";
            this.lblNavigation.Size = new System.Drawing.Size(72, 13);
            this.lblNavigation.TabIndex = 25;
            this.lblNavigation.Text = "纪录导航";
            // 
            // gbQuery
            // 
            this.gbQuery.Controls.Add(this.btnRoleSearch);
            this.gbQuery.Controls.Add(this.txtRoleName);
            this.gbQuery.Controls.Add(this.lblRoleName);
            this.gbQuery.Controls.Add(this.btnDepartmentSearch);
            this.gbQuery.Controls.Add(this.txtDepartmentName);
            this.gbQuery.Controls.Add(this.lblDepartmentName);
            this.gbQuery.Controls.Add(this.btnPositionNameSex);
            this.gbQuery.Controls.Add(this.txtPositionName);
            this.gbQuery.Controls.Add(this.lblPositionName);
            this.gbQuery.Controls.Add(this.btnSexSearch);
            this.gbQuery.Controls.Add(this.txtEmployeeSex);
            this.gbQuery.Controls.Add(this.lblEmployeeSex);
            this.gbQuery.Controls.Add(this.txtEmployeeName);
            this.gbQuery.Controls.Add(this.lblEmployeeName);
            this.gbQuery.Controls.Add(this.txtEmployeeId);
            this.gbQuery.Controls.Add(this.lblEmployeeId);
            this.gbQuery.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gbQuery.Location = new System.Drawing.Point(8, 48);
            this.gbQuery.Name = "gbQuery";
            this.gbQuery.Size = new System.Drawing.Size(776, 48);
            this.gbQuery.TabIndex = 23;
            this.gbQuery.TabStop = false;
            this.gbQuery.Text = "查询条件";
            // 
            // txtRoleName
            // 
            this.txtRoleName.BackColor = System.Drawing.Color.Ivory;
            this.txtRoleName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRoleName.Location = new System.Drawing.Point(656, 16);
            this.txtRoleName.MaxLength = 8;
            this.txtRoleName.Name = "txtRoleName";
            this.txtRoleName.ReadOnly = true;
            this.txtRoleName.Size = new System.Drawing.Size(96, 21);
            this.txtRoleName.TabIndex = 68;
            this.txtRoleName.Text = "";
            // 
            // lblRoleName
            // 
            this.lblRoleName.Location = new System.Drawing.Point(624, 19);
            this.lblRoleName.Name = "lblRoleName";
            this.lblRoleName.Size = new System.Drawing.Size(72, 16);
            this.lblRoleName.TabIndex = 67;
            this.lblRoleName.Text = "角色";
            // 
            // txtDepartmentName
            // 
            this.txtDepartmentName.BackColor = System.Drawing.Color.Ivory;
            this.txtDepartmentName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDepartmentName.Location = new System.Drawing.Point(512, 16);
            this.txtDepartmentName.MaxLength = 8;
            this.txtDepartmentName.Name = "txtDepartmentName";
            this.txtDepartmentName.ReadOnly = true;
            this.txtDepartmentName.Size = new System.Drawing.Size(88, 21);
            this.txtDepartmentName.TabIndex = 65;
            this.txtDepartmentName.Text = "";
            // 
            // lblDepartmentName
            // 
            this.lblDepartmentName.Location = new System.Drawing.Point(480, 19);
            this.lblDepartmentName.Name = "lblDepartmentName";
            this.lblDepartmentName.Size = new System.Drawing.Size(72, 16);
            this.lblDepartmentName.TabIndex = 64;
            this.lblDepartmentName.Text = "部门";
            // 
            // txtPositionName
            // 
            this.txtPositionName.BackColor = System.Drawing.Color.Ivory;
            this.txtPositionName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPositionName.Location = new System.Drawing.Point(368, 16);
            this.txtPositionName.MaxLength = 8;
            this.txtPositionName.Name = "txtPositionName";
            this.txtPositionName.ReadOnly = true;
            this.txtPositionName.Size = new System.Drawing.Size(88, 21);
            this.txtPositionName.TabIndex = 62;
            this.txtPositionName.Text = "";
            // 
            // lblPositionName
            // 
            this.lblPositionName.Location = new System.Drawing.Point(336, 19);
            this.lblPositionName.Name = "lblPositionName";
            this.lblPositionName.Size = new System.Drawing.Size(72, 16);
            this.lblPositionName.TabIndex = 61;
            this.lblPositionName.Text = "职务";
            // 
            // txtEmployeeSex
            // 
            this.txtEmployeeSex.BackColor = System.Drawing.Color.Ivory;
            this.txtEmployeeSex.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtEmployeeSex.Location = new System.Drawing.Point(288, 16);
            this.txtEmployeeSex.MaxLength = 8;
            this.txtEmployeeSex.Name = "txtEmployeeSex";
            this.txtEmployeeSex.ReadOnly = true;
            this.txtEmployeeSex.Size = new System.Drawing.Size(24, 21);
            this.txtEmployeeSex.TabIndex = 7;
            this.txtEmployeeSex.Text = "";
            // 
            // lblEmployeeSex
            // 
            this.lblEmployeeSex.Location = new System.Drawing.Point(256, 19);
            this.lblEmployeeSex.Name = "lblEmployeeSex";
            this.lblEmployeeSex.Size = new System.Drawing.Size(56, 16);
            this.lblEmployeeSex.TabIndex = 6;
            this.lblEmployeeSex.Text = "性别";
            // 
            // txtEmployeeName
            // 
            this.txtEmployeeName.BackColor = System.Drawing.Color.White;
            this.txtEmployeeName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtEmployeeName.Location = new System.Drawing.Point(200, 16);
            this.txtEmployeeName.MaxLength = 8;
            this.txtEmployeeName.Name = "txtEmployeeName";
            this.txtEmployeeName.Size = new System.Drawing.Size(56, 21);
            this.txtEmployeeName.TabIndex = 5;
            this.txtEmployeeName.Text = "";
            // 
            // lblEmployeeName
            // 
            this.lblEmployeeName.Location = new System.Drawing.Point(168, 19);
            this.lblEmployeeName.Name = "lblEmployeeName";
            this.lblEmployeeName.Size = new System.Drawing.Size(72, 19);
            this.lblEmployeeName.TabIndex = 4;
            this.lblEmployeeName.Text = "姓名";
            // 
            // txtEmployeeId
            // 
            this.txtEmployeeId.BackColor = System.Drawing.Color.White;
            this.txtEmployeeId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtEmployeeId.Location = new System.Drawing.Point(64, 16);
            this.txtEmployeeId.MaxLength = 16;
            this.txtEmployeeId.Name = "txtEmployeeId";
            this.txtEmployeeId.Size = new System.Drawing.Size(104, 21);
            this.txtEmployeeId.TabIndex = 3;
            this.txtEmployeeId.Text = "";
            // 
            // lblEmployeeId
            // 
            this.lblEmployeeId.Location = new System.Drawing.Point(8, 19);
            this.lblEmployeeId.Name = "lblEmployeeId";
            this.lblEmployeeId.Size = new System.Drawing.Size(72, 16);
            this.lblEmployeeId.TabIndex = 2;
            this.lblEmployeeId.Text = "员工编号";
            // 
            // btnHidden
            // 
            this.btnHidden.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnHidden.Location = new System.Drawing.Point(40, 480);
            this.btnHidden.Name = "btnHidden";
            this.btnHidden.Size = new System.Drawing.Size(0, 0);
            this.btnHidden.TabIndex = 27;
            this.btnHidden.Text = "查询";
            this.btnHidden.Click += new System.EventHandler(this.btnHidden_Click);
            // 
            // frmEmployeeQuery
            // 
            this.AcceptButton = this.btnHidden;
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.BackColor = System.Drawing.Color.Ivory;
            this.ClientSize = new System.Drawing.Size(788, 508);
            this.ControlBox = false;
            this.Controls.Add(this.btnHidden);
            this.Controls.Add(this.txtNavigation);
            this.Controls.Add(this.lblNavigation);
            this.Controls.Add(this.dgEmployeeQuery);
            this.Controls.Add(this.gbQuery);
            this.Controls.Add(this.tbEmployeeQuery);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmEmployeeQuery";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "员工资料查询";
            this.Load += new System.EventHandler(this.frmEmployeeQuery_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgEmployeeQuery)).EndInit();
            this.gbQuery.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Load runs once, before the user can query, and decides whether the form is usable at
        /// all.
        /// </summary>
        private void frmEmployeeQuery_Load(object sender, System.EventArgs e)
        {
            // The menu stays disabled until Exit (toolbar case 7) calls EnableMenu; the form has
            // no control box, so that toolbar button is the path that brings the menu back.
            ClientAssist.UnableMenu(MdiParent);

            // The three lookups share one try, so if one throws, the later ones are skipped and
            // the wait cursor is reset in the catch.
            try
            {
                Cursor = Cursors.WaitCursor;
                // Short position list for the current company; btnPositionNameSex_Click later
                // passes its StockSellStorage_Positions table to the picker.
                positions = position.GetShortPositions(assist.CompanyId);

                // 得到所有部门表以供部门名称查询使用
                departments = department.GetShortDepartments(assist.CompanyId);

                // 得到所有角色表以供角色名称查询使用
                roles = role.GetShortRoles(assist.CompanyId);
                Cursor = Cursors.Default;
            }
            catch(Exception ex)
            {
                Cursor = Cursors.Default;
                // A thrown exception is reported with its message appended to a
                // network-or-server-busy notice.
                MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + ex.Message, "错误",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                // UnableButton covers buttons 1 to 6, and disabling button 0 as well leaves only
                // Exit (index 7) active, so a failed load cannot lead to a query.
                UnableButton();
                tbEmployeeQuery.Buttons[0].Enabled = false;

                return;
            }

            // A null DataSet from any lookup is treated as a database error and locks the form the
            // same way a thrown exception does.
            if(positions == null || 
               departments == null ||
               roles == null)
            {
                MessageBox.Show("数据库出现错误，请与数据库管理员联系！", "错误",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                UnableButton();
                tbEmployeeQuery.Buttons[0].Enabled = false;
            }

            else
            {
                // On success only the paging, re-search and print buttons are disabled; search
                // keeps its designer default of enabled, which puts the form in query mode.
                UnableButton();

                // 创建显示表格格式
                CreateStyles(this.dgEmployeeQuery);
            }

         }

        #region 更新导航栏记录信息
        /// <summary>
        /// 更新导航栏记录信息
        /// </summary>
        /// <param name="iPosition">当前位置</param>
        /// <param name="iRecordCount">记录总数</param>
         private void UpdateNavigator(int iPosition, int iRecordCount)
        {       
            // iPosition is 1-based; for example, position 3 of 40 records gives the text
            // "第3/40个员工".
            txtNavigation.Text = "第" + iPosition + "/" + iRecordCount + "个员工";
        }
        #endregion

        #region 创建显示表格格式
        /// <summary>
        /// 创建显示表格格式
        /// </summary>
        /// <param name="dg"></param>
        private void CreateStyles(DataGrid dg)
        {
            // The grid applies this style only when MappingName equals the TableName of the bound
            // data, so it must match the result table name that the query and paging code use.
            DataGridTableStyle ts1=new DataGridTableStyle();
            ts1.MappingName="view_Employees_Roles_Positions_Departments";
            ts1.HeaderBackColor = Color.Ivory;

            // 员工代码
            DataGridTextBoxColumn mtbEmployeeId = new DataGridTextBoxColumn();
            mtbEmployeeId.HeaderText="员工编号";
            // Each column's MappingName must equal a column name in the result table, or the
            // column is not shown; NullText "" shows DBNull as a blank cell.
            mtbEmployeeId.MappingName="EmployeeId";
            mtbEmployeeId.Width = 105;
            mtbEmployeeId.NullText = "";
            // Identifiers and free text are left-aligned, while short codes and dates below are
            // centred.
            mtbEmployeeId.Alignment = HorizontalAlignment.Left;

            // 员工姓名
            DataGridTextBoxColumn mtbEmployeeName = new DataGridTextBoxColumn();
            mtbEmployeeName.HeaderText="员工姓名";
            mtbEmployeeName.MappingName="EmployeeName";
            mtbEmployeeName.Width = 80;
            mtbEmployeeName.NullText = "";
            mtbEmployeeName.Alignment = HorizontalAlignment.Left;

            // 职务名称
            DataGridTextBoxColumn mtbPositionName = new DataGridTextBoxColumn();
            mtbPositionName.HeaderText="员工职务";
            mtbPositionName.MappingName="PositionName";
            mtbPositionName.Width = 100;
            mtbPositionName.NullText = "";
            mtbPositionName.Alignment = HorizontalAlignment.Left;

            // 部门名称
            DataGridTextBoxColumn mtbDepartmentName = new DataGridTextBoxColumn();
            mtbDepartmentName.HeaderText="所属部门";
            mtbDepartmentName.MappingName="DepartmentName";
            mtbDepartmentName.Width = 100;
            mtbDepartmentName.NullText = "";
            mtbDepartmentName.Alignment = HorizontalAlignment.Left;

            // 角色名称
            DataGridTextBoxColumn mtbRoleName = new DataGridTextBoxColumn();
            mtbRoleName.HeaderText="所属角色";
            mtbRoleName.MappingName="RoleName";
            mtbRoleName.Width = 100;
            mtbRoleName.NullText = "";
            mtbRoleName.Alignment = HorizontalAlignment.Left;

            // 性别
            DataGridTextBoxColumn mtbEmployeeSex = new DataGridTextBoxColumn();
            mtbEmployeeSex.HeaderText="性别";
            mtbEmployeeSex.MappingName="EmployeeSex";
            mtbEmployeeSex.Width = 34;
            mtbEmployeeSex.NullText = "";
            mtbEmployeeSex.Alignment = HorizontalAlignment.Center;

            // 员工民族
            DataGridTextBoxColumn mtbEmployeeNation = new DataGridTextBoxColumn();
            mtbEmployeeNation.HeaderText="民族";
            mtbEmployeeNation.MappingName="EmployeeNation";
            mtbEmployeeNation.Width = 50;
            mtbEmployeeNation.NullText = "";
            mtbEmployeeNation.Alignment = HorizontalAlignment.Center;

            // 员工身份证
            DataGridTextBoxColumn mtbEmployeeIdentity = new DataGridTextBoxColumn();
            mtbEmployeeIdentity.HeaderText="身份证号";
            mtbEmployeeIdentity.MappingName="EmployeeIdentity";
            mtbEmployeeIdentity.Width = 120;
            mtbEmployeeIdentity.NullText = "";
            mtbEmployeeIdentity.Alignment = HorizontalAlignment.Left;

            // 出生日期
            DataGridTextBoxColumn mtbEmployeeBirthday = new DataGridTextBoxColumn();
            mtbEmployeeBirthday.HeaderText="出生日期";
            mtbEmployeeBirthday.MappingName="EmployeeBirthday";
            mtbEmployeeBirthday.Width = 80;
            mtbEmployeeBirthday.NullText = "";
            mtbEmployeeBirthday.Alignment = HorizontalAlignment.Center;
            // The format string applies when the cell value is a DateTime, so a birthday shows as,
            // for example, 1980-05-07 with no time part.
            mtbEmployeeBirthday.Format = "yyyy-MM-dd";

            // 邮政编码
            DataGridTextBoxColumn mtbEmployeeZipcode = new DataGridTextBoxColumn();
            mtbEmployeeZipcode.HeaderText="邮政编码";
            mtbEmployeeZipcode.MappingName="EmployeeZipcode";
            mtbEmployeeZipcode.Width = 60;
            mtbEmployeeZipcode.NullText = "";
            mtbEmployeeZipcode.Alignment = HorizontalAlignment.Left;

            // 员工电话
            DataGridTextBoxColumn mtbEmployeePhone = new DataGridTextBoxColumn();
            mtbEmployeePhone.HeaderText="员工电话";
            mtbEmployeePhone.MappingName="EmployeePhone";
            mtbEmployeePhone.Width = 80;
            mtbEmployeePhone.NullText = "";
            mtbEmployeePhone.Alignment = HorizontalAlignment.Left;

            // 员工手机
            DataGridTextBoxColumn mtbEmployeeHandset = new DataGridTextBoxColumn();
            mtbEmployeeHandset.HeaderText="员工手机";
            mtbEmployeeHandset.MappingName="EmployeeHandset";
            mtbEmployeeHandset.Width = 100;
            mtbEmployeeHandset.NullText = "";
            mtbEmployeeHandset.Alignment = HorizontalAlignment.Left;

            // 员工email
            DataGridTextBoxColumn mtbEmployeeEmail = new DataGridTextBoxColumn();
            mtbEmployeeEmail.HeaderText="电子邮件";
            mtbEmployeeEmail.MappingName="EmployeeEmail";
            mtbEmployeeEmail.Width = 100;
            mtbEmployeeEmail.NullText = "";
            mtbEmployeeEmail.Alignment = HorizontalAlignment.Left;

            // 员工个人主页
            DataGridTextBoxColumn mtbEmployeeWebSite = new DataGridTextBoxColumn();
            mtbEmployeeWebSite.HeaderText="个人网站";
            mtbEmployeeWebSite.MappingName="EmployeeWebSite";
            mtbEmployeeWebSite.Width = 100;
            mtbEmployeeWebSite.NullText = "";
            mtbEmployeeWebSite.Alignment = HorizontalAlignment.Left;

            // 员工地址
            DataGridTextBoxColumn mtbEmployeeAddress = new DataGridTextBoxColumn();
            mtbEmployeeAddress.HeaderText="员工地址";
            mtbEmployeeAddress.MappingName="EmployeeAddress";
            mtbEmployeeAddress.Width = 200;
            mtbEmployeeAddress.NullText = "";
            mtbEmployeeAddress.Alignment = HorizontalAlignment.Left;

            // 员工学历
            DataGridTextBoxColumn mtbEmployeeDiploma = new DataGridTextBoxColumn();
            mtbEmployeeDiploma.HeaderText="员工学历";
            mtbEmployeeDiploma.MappingName="EmployeeDiploma";
            mtbEmployeeDiploma.Width = 80;
            mtbEmployeeDiploma.NullText = "";
            mtbEmployeeDiploma.Alignment = HorizontalAlignment.Left;

            // 员工技术职称
            DataGridTextBoxColumn mtbEmployeeTechnical = new DataGridTextBoxColumn();
            mtbEmployeeTechnical.HeaderText="技术职称";
            mtbEmployeeTechnical.MappingName="EmployeeTechnical";
            mtbEmployeeTechnical.Width = 80;
            mtbEmployeeTechnical.NullText = "";
            mtbEmployeeTechnical.Alignment = HorizontalAlignment.Left;

            // 工作日期
            DataGridTextBoxColumn mtbEmployeeWorkingDate = new DataGridTextBoxColumn();
            mtbEmployeeWorkingDate.HeaderText="工作时间";
            mtbEmployeeWorkingDate.MappingName="EmployeeWorkingDate";
            mtbEmployeeWorkingDate.Width = 80;
            mtbEmployeeWorkingDate.NullText = "";
            mtbEmployeeWorkingDate.Alignment = HorizontalAlignment.Center;
            // Same date-only format as the birthday column.
            mtbEmployeeWorkingDate.Format = "yyyy-MM-dd";

            // 进厂时间
            DataGridTextBoxColumn mtbEmployeeStartDate = new DataGridTextBoxColumn();
            mtbEmployeeStartDate.HeaderText="进厂时间";
            mtbEmployeeStartDate.MappingName="EmployeeStartDate";
            mtbEmployeeStartDate.Width = 80;
            mtbEmployeeStartDate.NullText = "";
            mtbEmployeeStartDate.Alignment = HorizontalAlignment.Center;
            // Same date-only format as the birthday column.
            mtbEmployeeStartDate.Format = "yyyy-MM-dd";

            // 员工政治面貌
            DataGridTextBoxColumn mtbEmployeePolitical = new DataGridTextBoxColumn();
            mtbEmployeePolitical.HeaderText="政治面貌";
            mtbEmployeePolitical.MappingName="EmployeePolitical";
            mtbEmployeePolitical.Width = 80;
            mtbEmployeePolitical.NullText = "";
            mtbEmployeePolitical.Alignment = HorizontalAlignment.Left;

            // 备注
            DataGridTextBoxColumn mTxtRemark= new DataGridTextBoxColumn();
            mTxtRemark.HeaderText = "备注信息";
            mTxtRemark.MappingName = "Remark";
            mTxtRemark.Width = 200;
            mTxtRemark.NullText = "";
            mTxtRemark.Alignment = HorizontalAlignment.Left;

            // Display order comes from this array, not from the declaration order above (phone is
            // shown before zipcode). EmployeeId must stay first because the double-click handler
            // reads grid column 0 as the employee id.
            ts1.GridColumnStyles.AddRange(new DataGridColumnStyle[] {mtbEmployeeId,
															  mtbEmployeeName,
															  mtbPositionName,
                                                              mtbDepartmentName,
                                                              mtbRoleName,
                                                              mtbEmployeeSex,
															  mtbEmployeeNation,
															  mtbEmployeeIdentity,
															  mtbEmployeeBirthday,
															  mtbEmployeePhone,
                                                              mtbEmployeeHandset,
                                                              mtbEmployeeZipcode,
                                                              mtbEmployeeEmail,
                                                              mtbEmployeeWebSite,
                                                              mtbEmployeeAddress,
                                                              mtbEmployeeDiploma,
                                                              mtbEmployeeTechnical,
                                                              mtbEmployeeWorkingDate,
                                                              mtbEmployeeStartDate,
                                                              mtbEmployeePolitical,
															  mTxtRemark});
            // CreateStyles is called only from Load, so this style is added once per form
            // instance.
            dg.TableStyles.Add(ts1);
        }
        #endregion

        #region 使翻页键不能使用
        /// <summary>
        /// 使翻页键不能使用
        /// </summary>
        private void UnableButton()
        {
            // Disables re-search, first, previous, next, last and print (indices 1 to 6); search
            // (0) and exit (7) are left for the caller to set.
            this.tbEmployeeQuery.Buttons[1].Enabled = false;
            this.tbEmployeeQuery.Buttons[2].Enabled = false;
            this.tbEmployeeQuery.Buttons[3].Enabled = false;
            this.tbEmployeeQuery.Buttons[4].Enabled = false;
            this.tbEmployeeQuery.Buttons[5].Enabled = false;
            this.tbEmployeeQuery.Buttons[6].Enabled = false;
        }
        #endregion

        #region 使翻页键能够使用
        /// <summary>
        /// 使翻页键能够使用
        /// </summary>
        private void EnableButton()
        {
            // Turns on the same six buttons after a query that returns rows; the caller then
            // disables search to enter result mode.
            this.tbEmployeeQuery.Buttons[1].Enabled = true;
            this.tbEmployeeQuery.Buttons[2].Enabled = true;
            this.tbEmployeeQuery.Buttons[3].Enabled = true;
            this.tbEmployeeQuery.Buttons[4].Enabled = true;
            this.tbEmployeeQuery.Buttons[5].Enabled = true;
            this.tbEmployeeQuery.Buttons[6].Enabled = true;
        }
        #endregion

        #region 行内容改变带动定位框内容的改变
        /// <summary>
        /// 行内容改变带动定位框内容的改变
        /// </summary>
        private void dgEmployeeQuery_CurrentCellChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Updates only in result mode (search disabled, re-search enabled), because
                // recordCount belongs to the bound result. RowNumber is 0-based, so moving to row
                // index 4 of 40 shows 5/40.
                if (this.tbEmployeeQuery.Buttons[0].Enabled == false &&
                    this.tbEmployeeQuery.Buttons[1].Enabled == true)
                {
                    UpdateNavigator(dgEmployeeQuery.CurrentCell.RowNumber + 1, recordCount);
                }     
            }
            catch(Exception ex)
            {
                // Any failure while reading the current cell is shown to the user instead of
                // leaving the event handler.
                MessageBox.Show(ex.Message, "错误",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region 清除文字
        /// <summary>
        /// 清除文字
        /// </summary>
        private void ClearText()
        {
            // Resets both the visible criteria and the ids that were picked, so a later search
            // starts with no filters and a new pick sets name and id together.
            this.txtEmployeeId.Text = "";
            this.txtEmployeeName.Text = "";
            this.txtEmployeeSex.Text = "";
            this.txtPositionName.Text = "";
            this.txtDepartmentName.Text = "";
            this.txtRoleName.Text = "";

            // The hidden ids are cleared along with their read-only name boxes so the two never
            // disagree.
            this.departmentIdFromChoose = "";
            this.positionIdFromChoose = "";
            this.roleIdFromChoose = "";
        }
        #endregion

        #region 性别查询窗口打开
        /// <summary>
        /// 性别查询窗口打开
        /// </summary>
        private void btnSexSearch_Click(object sender, System.EventArgs e)
        {
            // Errors from the dialog are caught and shown, so a failing picker does not close the
            // form.
            try
            {
                // Modal sex picker; it passes its result through the static Assist.sexName rather
                // than a property on the dialog.
                frmSexChoose  frmSearch = new frmSexChoose();
                frmSearch.ShowDialog();

                // 从选取窗口得到的信息
                if(Assist.sexName != "")
                {
                    // A non-empty value means something was chosen; if the dialog closes with the
                    // field empty, the current sex text stays as it was.
                    this.txtEmployeeSex.Text = Assist.sexName;

                    // Blanking the static afterwards stops a later, cancelled dialog from
                    // reapplying this choice.
                    Assist.sexName = "";
                }

            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message, "错误",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
        #endregion

        #region 职务名称查询窗口打开
        /// <summary>
        /// 职务名称查询窗口打开
        /// </summary>
        private void btnPositionNameSex_Click(object sender, System.EventArgs e)
        {
            // Errors from the position dialog are caught and reported in the same way as the sex
            // picker.
            try
            {
                // positions is null when the lookup in Load failed or returned nothing, and then
                // the user gets a no-data warning instead of an empty picker.
                if(positions != null)
                {
                    // The table name must match what GetShortPositions returns; a missing name
                    // makes the indexer yield null for the dialog.
                    frmPositionChoose frmSearch = new frmPositionChoose(positions.Tables["StockSellStorage_Positions"]);
                    frmSearch.ShowDialog();

                    // 从选取窗口得到的信息
                    if(Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.positionId != "")
                    {

                        // 经过职务编码传递后的职务代码
                        this.positionIdFromChoose = Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.positionId;

                        // The position id is stored privately for the query, and only the name is
                        // shown, in a read-only box that can change only through this dialog.
                        this.txtPositionName.Text = Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.positionName;

                        // Both static fields are blanked so the next picker run starts empty and a
                        // cancel is seen as "no choice".
                        Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.positionId = "";
                        Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.positionName = "";
                    }
                }
                else
                    MessageBox.Show("暂无数据可以查询！", "提示",
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message, "错误",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
        #endregion

        #region 部门名称查询窗口打开
        /// <summary>
        /// 部门名称查询窗口打开
        /// </summary>
        private void btnDepartmentSearch_Click(object sender, System.EventArgs e)
        {
            // Errors from the department dialog are caught and reported in the same way.
            try
            {
                // Same null guard as the position picker, for the department list loaded in Load.
                if (departments != null)
                {
                    // The table name must match what GetShortDepartments returns.
                    frmDepartmentChoose frmSearch = new frmDepartmentChoose(departments.Tables["StockSellStorage_Departments"]);
                    frmSearch.ShowDialog();

                    // 从选取窗口得到的信息
                    if (Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.departmentId != "")
                    {
                        // 经过部门编码传递后的部门代码
                        this.departmentIdFromChoose = Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.departmentId;

                        // The name is shown, and the id kept in departmentIdFromChoose is what the
                        // query sends.
                        this.txtDepartmentName.Text = Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.departmentName;

                        // Blanking the statics keeps a later cancelled dialog from reusing this
                        // department.
                        Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.departmentId = "";
                        Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.departmentName = "";
                    }
                }
                else
                    MessageBox.Show("暂无数据可以查询！", "提示",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "错误",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
        #endregion

        #region 角色名称查询窗口打开
        /// <summary>
        /// 角色名称查询窗口打开
        /// </summary>
        private void btnRoleSearch_Click(object sender, System.EventArgs e)
        {
            // Errors from the role dialog are caught and reported in the same way.
            try
            {
                // Same null guard, for the role list loaded in Load.
                if (roles != null)
                {
                    // The table name must match what GetShortRoles returns.
                    frmRoleChoose frmSearch = new frmRoleChoose(roles.Tables["StockSellStorage_Roles"]);
                    frmSearch.ShowDialog();

                    // 从选取窗口得到的信息
                    if (Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.roleId != "")
                    {
                        // 经过角色编码传递后的角色代码
                        this.roleIdFromChoose = Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.roleId;

                        // The role name is shown, and roleIdFromChoose holds the id for
                        // GetEmployees.
                        this.txtRoleName.Text = Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.roleName;

                        // Blanking the statics keeps a later cancelled dialog from reusing this
                        // role.
                        Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.roleId = "";
                        Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.roleName = "";
                    }
                }
                else
                    MessageBox.Show("暂无数据可以查询！", "提示",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "错误",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
        #endregion

        #region 数据导航条按钮响应处理

        /// <summary>
        /// 工具栏响应方法
        /// </summary>
        private void tbEmployeeQuery_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
        {
            // Dispatches on the clicked button's index in the toolbar collection, so each case
            // number follows the AddRange order of the buttons.
            switch(this.tbEmployeeQuery.Buttons.IndexOf(e.Button))
            {
                case 0:		// 查询
                    // Each filter starts as an empty string and is filled only when its box has
                    // text; this block is repeated in btnHidden_Click, so any change to the query
                    // must be made in both places.
                    string iEmployeeId = "";
                    string iEmployeeName = "";
                    string iEmployeeSex = "";
                    string iPositionId = "";	
                    string iDepartmentId = "";
                    string iRoleId = "";

                    // Id, name and sex are sent as the user typed or picked them.
                    if(this.txtEmployeeId.Text != "")
                        iEmployeeId = this.txtEmployeeId.Text;

                    if(this.txtEmployeeName.Text != "")
                        iEmployeeName = this.txtEmployeeName.Text;

                    if(this.txtEmployeeSex.Text != "")
                        iEmployeeSex = this.txtEmployeeSex.Text;

                    // Position, department and role send the id picked earlier, not the shown
                    // name, and only while the name box is non-empty, so a cleared box drops that
                    // filter even if an old id remains.
                    if(this.txtPositionName.Text != "")
                        iPositionId = positionIdFromChoose;

                    if(this.txtDepartmentName.Text != "")
                        iDepartmentId = departmentIdFromChoose;

                   if(this.txtRoleName.Text != "")
                        iRoleId = roleIdFromChoose;
                  

                    try
                    {
                        Cursor = Cursors.WaitCursor;
                        // One call with all six filters plus the company id replaces any previous
                        // result DataSet.
                        this.employees = employee.GetEmployees(iEmployeeId, iEmployeeName,
                                                               iEmployeeSex, iPositionId,
                                                               iDepartmentId, iRoleId,
                                                               assist.CompanyId);
                        Cursor = Cursors.Default;
                    }
                    catch(Exception ex)
                    {
                        // The cursor is reset before the message so the error dialog is not shown
                        // with a wait cursor.
                        Cursor = Cursors.Default;
                        MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + ex.Message, "错误",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // A failed query locks every button except Exit, the same lockdown that
                        // Load applies.
                        UnableButton();
                        //禁用查询键
                        this.tbEmployeeQuery.Buttons[0].Enabled = false;

                        // Returning skips the null and row-count checks below, which would
                        // otherwise run against the old or null result.
                        return;
                    }

                    // A null result is handled as a database error, unlike an empty table, which
                    // is handled below as "no records".
                    if(employees == null)
                    {
                        MessageBox.Show("数据库出现错误，请与数据库管理员联系！", "错误",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                        UnableButton();
                        //禁用查询键
                        this.tbEmployeeQuery.Buttons[0].Enabled = false;
                    }

                    else
                    {
                        try
                        {
                            // recordCount is cached for the navigator and paging; if the named
                            // table is absent, the indexer gives null and the exception lands in
                            // the catch below.
                            recordCount = this.employees.Tables["view_Employees_Roles_Positions_Departments"].Rows.Count;

                            // With zero rows the criteria are cleared and search stays enabled, so
                            // the form remains in query mode and the user can try again at once.
                            if(recordCount == 0)
                            {
                                MessageBox.Show("查无资料!", "提示",
                                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                                ClearText();
                                //定位到employeeId上便于再次输入查询作业
                                this.txtEmployeeId.Focus();
                            }

                            else
                            {
                                // A new view over the result table is built and bound, and the
                                // grid's table style picks it up through the shared table name.
                                dv = new DataView(this.employees.Tables["view_Employees_Roles_Positions_Departments"]);

                                dgEmployeeQuery.DataSource = dv;
                                // Results are view-only here; editing happens elsewhere, through
                                // the detail form opened by double-click.
                                dgEmployeeQuery.ReadOnly = true;
                                // Shows 1/recordCount to match the first row after binding; for
                                // example, 12 rows give "第1/12个员工".
                                UpdateNavigator(1, recordCount);
                                // Enabling buttons 1 to 6 and then disabling search puts the form
                                // in result mode, which CurrentCellChanged, DoubleClick and the
                                // hidden Enter button all check.
                                EnableButton();
                                //禁用查询键
                                this.tbEmployeeQuery.Buttons[0].Enabled = false;
                            }
                        }
                        catch(Exception ex)
                        {
                            // A failure while reading the result is reported as a database error,
                            // with the exception message appended.
                            MessageBox.Show("数据库出现错误，请与数据库管理员联系！" + ex.Message, "错误",
                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                            UnableButton();
                            //禁用查询键
                            this.tbEmployeeQuery.Buttons[0].Enabled = false;

                            // Leaves the switch after locking the form; the outer break below
                            // covers the other paths.
                            break;
                        }
                    }
                    break;

                // Re-search returns the form to query mode: the criteria, the navigator and the
                // grid contents are cleared, and only search is re-enabled.
                case 1:		//重查操作
                    try
                    {
                        ClearText();
                        txtNavigation.Text = "";

                        // DataSet.Clear empties every table in the result, so the bound view shows
                        // no rows; employees itself stays non-null, so print still finds a
                        // DataSet.
                        employees.Clear();
                        // Redraws the grid so the emptied view shows at once.
                        dgEmployeeQuery.Refresh();

                        // Turns off the paging and print buttons before search is switched back
                        // on.
                        UnableButton();
                        //使查询健能够使用
                        this.tbEmployeeQuery.Buttons[0].Enabled = true;
                    }
                    catch(Exception ex)
                    {
                        // Any error while clearing is shown to the user.
                        MessageBox.Show(ex.Message, "错误",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    break;

                // Moves to row 0 but keeps the current column, so the user's horizontal position
                // in the grid is kept.
                case 2:		//定位到第一条记录操作
                    try
                    {
                        dgEmployeeQuery.CurrentCell = new DataGridCell(0,dgEmployeeQuery.CurrentCell.ColumnNumber);
                    }
                    catch(Exception ex)
                    {
                        MessageBox.Show(ex.Message, "错误",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;

                // Steps back one page of pageCount (17) rows, clamped at the top; for example, row
                // 20 goes to row 3, and row 10 goes to row 0.
                case 3:		//定位到上页操作
                    try
                    {
                        if(dgEmployeeQuery.CurrentCell.RowNumber < pageCount)
                            dgEmployeeQuery.CurrentCell = new DataGridCell(0, dgEmployeeQuery.CurrentCell.ColumnNumber);
                        else
                            dgEmployeeQuery.CurrentCell =
                                new DataGridCell(dgEmployeeQuery.CurrentCell.RowNumber - pageCount,
                                                 dgEmployeeQuery.CurrentCell.ColumnNumber);
                    }
                    catch(Exception ex)
                    {
                        // Errors while moving, such as a missing current cell, are shown instead
                        // of thrown.
                        MessageBox.Show(ex.Message, "错误",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;

                // Next-page works in two steps. Step one: from inside the first page (row below
                // 17), with at least 17 rows, it first jumps to row 16, the last row of that page.
                // Step two then jumps 17 more rows, or to the last row if 17 or fewer rows remain
                // after the current one.
                case 4:		//定位到下页操作
                    try
                    {
                        if(dgEmployeeQuery.CurrentCell.RowNumber < pageCount &&
                           this.employees.Tables["view_Employees_Roles_Positions_Departments"].Rows.Count >= pageCount)
                            dgEmployeeQuery.CurrentCell = new DataGridCell(pageCount - 1,
                                                                           dgEmployeeQuery.CurrentCell.ColumnNumber);
                        // Traces for this step: 50 rows from row 0 go to 16 in step one, then
                        // 50-1-16 = 33 > 17, so the cell moves to 33. With 30 rows, row 2 goes to
                        // 16, and 13 ≤ 17 sends it to row 29. With 10 rows, step one is skipped
                        // and row 0 goes to row 9.
                        if(this.employees.Tables["view_Employees_Roles_Positions_Departments"].Rows.Count - 1 - dgEmployeeQuery.CurrentCell.RowNumber <= pageCount)
                            dgEmployeeQuery.CurrentCell = new DataGridCell(this.employees.Tables["view_Employees_Roles_Positions_Departments"].Rows.Count - 1,
                                                                           dgEmployeeQuery.CurrentCell.ColumnNumber);
                        else
                            dgEmployeeQuery.CurrentCell =
                                new DataGridCell(dgEmployeeQuery.CurrentCell.RowNumber + pageCount,
                                                 dgEmployeeQuery.CurrentCell.ColumnNumber);
                    }
                    catch(Exception ex)
                    {
                        // Errors while paging are shown to the user instead of thrown.
                        MessageBox.Show(ex.Message, "错误",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);

                    }
                    break;

                // Jumps to the last row (row count minus 1), keeping the current column.
                case 5:		//定位到最后一条记录操作
                    try
                    {
                        dgEmployeeQuery.CurrentCell = new DataGridCell(this.employees.Tables["view_Employees_Roles_Positions_Departments"].Rows.Count - 1,
                                                                       dgEmployeeQuery.CurrentCell.ColumnNumber);
                    }
                    catch(Exception ex)
                    {
                        // Errors while moving to the last row are shown to the user.
                        MessageBox.Show(ex.Message, "错误",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;

                // The working directory is saved first so the finally block can restore it however
                // the print path ends.
                case 6:		//打印操作
                    string iCurrentDir = System.IO.Directory.GetCurrentDirectory();
                    try
                    {
                        string reportPath = "";

                        // The report path is relative to the current directory; the form first
                        // checks a CrystalReport folder there, then the same folder two levels up.
                        if(System.IO.File.Exists("CrystalReport/crtEmployeeQuery.rpt") == true)
                            reportPath = "CrystalReport/crtEmployeeQuery.rpt";

                        else if(System.IO.File.Exists("../../CrystalReport/crtEmployeeQuery.rpt") == true)
                            reportPath = "../../CrystalReport/crtEmployeeQuery.rpt";
                        else
                        {
                            reportPath = "";
                            MessageBox.Show("报表文件找不到", "提示",
                                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            // This break inside try leaves the switch, but the finally block still
                            // runs and restores the directory.
                            break;
                        }

                        // employees is null only before the first query; after a re-search it is
                        // an emptied DataSet, so the report opens with no rows.
                        if(employees == null)
                        {
                            MessageBox.Show("请先查询数据！", "提示",
                                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            break;
                        }

                        // The title joins the company report header with "员工列表" ("employee list"),
                        // and the report gets the whole result DataSet.
                        frmCrystalReport frmReport = new frmCrystalReport(employees, reportPath, assist.CompanyReportHeader + "员工列表");
                        frmReport.ShowDialog();
                    }
                    catch(Exception ex)
                    {
                        // Report or dialog errors are shown to the user, and the directory is
                        // still restored afterwards.
                        MessageBox.Show(ex.Message, "错误",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    finally
                    {
                        // Whatever happens in the report dialog, the directory saved above is put
                        // back, so later relative report paths resolve from the same place.
                        System.IO.Directory.SetCurrentDirectory(iCurrentDir);
                    }

                    break;

                // Restores the main menu that Load disabled, before the form closes.
                case 7:		//退出操作
                    ClientAssist.EnableMenu(MdiParent);
                    Close();
                    break;
            }

        }
        #endregion

        #region 双击查看员工详细资料
        // 双击查看员工详细资料
        private void dgEmployeeQuery_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // The detail view opens only in result mode with a DataSet present, so a
                // double-click on an empty or cleared grid does nothing.
                if(employees != null &&
                   this.tbEmployeeQuery.Buttons[0].Enabled == false &&
                   this.tbEmployeeQuery.Buttons[1].Enabled == true)
                {
                    // Grid column 0 holds EmployeeId because of the column order in CreateStyles;
                    // its text is the key for the search below.
                    string iEmployeeId = dgEmployeeQuery[dgEmployeeQuery.CurrentCell.RowNumber, 0].ToString();
                    
                    // A linear scan of the result table finds the DataRow for that id, so the
                    // detail form gets the full row, including columns the grid does not show.
                    for(int i = 0; i < this.employees.Tables["view_Employees_Roles_Positions_Departments"].Rows.Count; i++)
                    {
                        DataRow row = this.employees.Tables["view_Employees_Roles_Positions_Departments"].Rows[i];

                        // Ids are compared as strings, and the first matching row wins.
                        if(row["EmployeeId"].ToString() == iEmployeeId)
                        {
                            // The DataRow and the shared assist object are passed straight to the
                            // modal detail form.
                            frmEmployeeDetail frmDetail = new frmEmployeeDetail(row, assist);
                            frmDetail.ShowDialog();

                            break;
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                // Errors such as a missing current cell are shown to the user instead of thrown.
                MessageBox.Show(ex.Message, "错误",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region 处理隐藏按钮事件
        /// <summary>
        /// 处理隐藏按钮事件
        /// </summary>
        private void btnHidden_Click(object sender, System.EventArgs e)
        {
            // This handler runs when Enter triggers the AcceptButton; it works only in query mode,
            // so Enter does nothing while a result is showing.
            if(tbEmployeeQuery.Buttons[0].Enabled == true)	// 确保查询工具栏按钮已激活
            {
                // Same filter-building rules as toolbar case 0: typed fields are sent as entered,
                // and picked fields send their stored id only while the name box is non-empty.
                string iEmployeeId = "";
                string iEmployeeName = "";
                string iEmployeeSex = "";
                string iPositionId = "";	
                string iDepartmentId = "";
                string iRoleId = "";

                if(this.txtEmployeeId.Text != "")
                    iEmployeeId = this.txtEmployeeId.Text;

                if(this.txtEmployeeName.Text != "")
                    iEmployeeName = this.txtEmployeeName.Text;

                if(this.txtEmployeeSex.Text != "")
                    iEmployeeSex = this.txtEmployeeSex.Text;

                if(this.txtPositionName.Text != "")
                    iPositionId = positionIdFromChoose;

                if(this.txtDepartmentName.Text != "")
                    iDepartmentId = departmentIdFromChoose;

                if(this.txtRoleName.Text != "")
                    iRoleId = roleIdFromChoose;


                try
                {
                    // Same call as case 0; it replaces the previous result DataSet.
                    Cursor = Cursors.WaitCursor;
                    this.employees = employee.GetEmployees(iEmployeeId, iEmployeeName,
                                                           iEmployeeSex, iPositionId,
                                                           iDepartmentId, iRoleId,
                                                           assist.CompanyId);
                    Cursor = Cursors.Default;
                }
                catch(Exception ex)
                {
                    // On a thrown exception the cursor is reset and the form is locked, leaving
                    // only Exit usable.
                    Cursor = Cursors.Default;
                    MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + ex.Message, "错误",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                    UnableButton();
                    //禁用查询键
                    this.tbEmployeeQuery.Buttons[0].Enabled = false;

                    // Returning skips the result handling below after a failed call.
                    return;
                }

                // A null result is treated as a database error, as in case 0.
                if(employees == null)
                {
                    MessageBox.Show("数据库出现错误，请与数据库管理员联系！", "错误",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                    UnableButton();
                    //禁用查询键
                    this.tbEmployeeQuery.Buttons[0].Enabled = false;
                }

                else
                {
                    try
                    {
                        // recordCount feeds the navigator; if the named table is missing, the
                        // inner catch handles it.
                        recordCount = this.employees.Tables["view_Employees_Roles_Positions_Departments"].Rows.Count;

                        // With zero rows the criteria are cleared and query mode is kept, with
                        // focus on the id box so the user can retype.
                        if(recordCount == 0)
                        {
                            MessageBox.Show("查无资料!", "提示",
                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                            ClearText();
                            //定位到employeeId上便于再次输入查询作业
                            this.txtEmployeeId.Focus();
                        }

                        else
                        {
                            // Binds a new view of the result and enters result mode, exactly as
                            // case 0 does.
                            dv = new DataView(this.employees.Tables["view_Employees_Roles_Positions_Departments"]);

                            dgEmployeeQuery.DataSource = dv;
                            dgEmployeeQuery.ReadOnly = true;
                            UpdateNavigator(1, recordCount);
                            // Enabling buttons 1 to 6 and disabling search switches the form to
                            // result mode.
                            EnableButton();
                            //禁用查询键
                            this.tbEmployeeQuery.Buttons[0].Enabled = false;
                        }
                    }
                    catch(Exception ex)
                    {
                        // Read errors lock the form except for Exit; this path has no return
                        // because nothing follows it.
                        MessageBox.Show("数据库出现错误，请与数据库管理员联系！" + ex.Message, "错误",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        UnableButton();
                        //禁用查询键
                        this.tbEmployeeQuery.Buttons[0].Enabled = false;

                    }
                }
            }
        }
        #endregion
    }
}
