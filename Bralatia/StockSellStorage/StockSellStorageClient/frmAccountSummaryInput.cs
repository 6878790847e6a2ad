/*
 * Loads one company's account summary rows into a DataSet through the AccountSummarys business
 * object, shows them in a DataGrid through a DataView, and lets the user page, add, delete, save,
 * cancel, print and close through a toolbar dispatched by button index. The DataSet, its view and
 * the isError flag are shared by every handler, and the load handler must succeed before the
 * others have data to work on. Edits stay in the DataSet until Save sends GetChanges() to the
 * business layer and calls AcceptChanges on success, or Cancel calls RejectChanges. Most toolbar
 * actions first call MoveCurrencyCell so that a cell still being typed in is committed to its
 * DataRow.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports;
using CrystalDecisions.CrystalReports.Engine;
using Bralatia.StockSellStorage.StockSellStorageBusiness;

namespace Bralatia.StockSellStorage.StockSellStorageClient
{
    /// <summary>
    /// frmAccountSummaryInput 的摘要说明。
    /// </summary>
    public class frmAccountSummaryInput : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label lblNavigation;
        private System.Windows.Forms.TextBox txtNavigation;
        private System.Windows.Forms.DataGrid dgAccountSummaryInput;
        private System.Windows.Forms.ToolBarButton tbAccountSummaryInputFrist;
        private System.Windows.Forms.ToolBarButton tbAccountSummaryInputPrevious;
        private System.Windows.Forms.ToolBarButton tbAccountSummaryInputNext;
        private System.Windows.Forms.ToolBarButton tbAccountSummaryInputLast;
        private System.Windows.Forms.ToolBarButton tbAccountSummaryInputAdd;
        private System.Windows.Forms.ToolBarButton tbAccountSummaryInputDelete;
        private System.Windows.Forms.ToolBarButton tbAccountSummaryInputSave;
        private System.Windows.Forms.ToolBarButton tbAccountSummaryInputCancel;
        private System.Windows.Forms.ToolBarButton tbAccountSummaryInputPrint;
        private System.Windows.Forms.ToolBarButton tbAccountSummaryInputExit;
        private System.Windows.Forms.ImageList ilAccountSummaryInput;

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolBar tbAccountSummaryInput;
        /// <summary>
        /// Supplies the company id, employee id, new-record keys and report header used throughout;
        /// it must be non-null before the form loads.
        /// </summary>
        private Assist assist = null;
        /// <summary>
        /// View over the summary table that the grid binds to; the grid position keeps in step with
        /// the row count only while this view stays unsorted.
        /// </summary>
        private DataView dv = null;
        /// <summary>
        /// Set when loading fails; the Exit button then closes the form without checking for
        /// unsaved changes, because there is no usable DataSet.
        /// </summary>
        private bool isError = false;
        private AccountSummarys accountSummary = new AccountSummarys();
        /// <summary>
        /// Holds all rows for the company plus their pending edits; it stays null if loading throws
        /// or the business layer returns null.
        /// </summary>
        private DataSet accountSummarys = null;
        /// <summary>
        /// Number of rows the Previous and Next buttons jump by.
        /// </summary>
        private int pageCount = 12;

        /// <summary>
        /// The form opens as an MDI child of the given main window, and the Assist instance is kept
        /// for company and employee values.
        /// </summary>
        public frmAccountSummaryInput(frmMain parent, Assist iAssist)
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmAccountSummaryInput));
            this.lblNavigation = new System.Windows.Forms.Label();
            this.txtNavigation = new System.Windows.Forms.TextBox();
            this.dgAccountSummaryInput = new System.Windows.Forms.DataGrid();
            this.tbAccountSummaryInput = new System.Windows.Forms.ToolBar();
            this.tbAccountSummaryInputFrist = new System.Windows.Forms.ToolBarButton();
            this.tbAccountSummaryInputPrevious = new System.Windows.Forms.ToolBarButton();
            this.tbAccountSummaryInputNext = new System.Windows.Forms.ToolBarButton();
            this.tbAccountSummaryInputLast = new System.Windows.Forms.ToolBarButton();
            this.tbAccountSummaryInputAdd = new System.Windows.Forms.ToolBarButton();
            this.tbAccountSummaryInputDelete = new System.Windows.Forms.ToolBarButton();
            this.tbAccountSummaryInputSave = new System.Windows.Forms.ToolBarButton();
            this.tbAccountSummaryInputCancel = new System.Windows.Forms.ToolBarButton();
            this.tbAccountSummaryInputPrint = new System.Windows.Forms.ToolBarButton();
            this.tbAccountSummaryInputExit = new System.Windows.Forms.ToolBarButton();
            this.ilAccountSummaryInput = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dgAccountSummaryInput)).BeginInit();
            this.SuspendLayout();
            // 
            // lblNavigation
            // 
            this.lblNavigation.Location = new System.Drawing.Point(312, 331);
            this.lblNavigation.Name = "lblNavigation";
            this.lblNavigation.Size = new System.Drawing.Size(56, 13);
            this.lblNavigation.TabIndex = 57;
            this.lblNavigation.Text = "记录导航";
            // 
            // txtNavigation
            // 
            this.txtNavigation.BackColor = System.Drawing.Color.Ivory;
            this.txtNavigation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNavigation.Location = new System.Drawing.Point(368, 328);
            this.txtNavigation.Name = "txtNavigation";
            this.txtNavigation.ReadOnly = true;
            this.txtNavigation.Size = new System.Drawing.Size(120, 21);
            this.txtNavigation.TabIndex = 56;
            this.txtNavigation.Text = "";
            this.txtNavigation.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // dgAccountSummaryInput
            // 
            this.dgAccountSummaryInput.BackgroundColor = System.Drawing.Color.FromArgb(((System.Byte)(250)), ((System.Byte)(250)), ((System.Byte)(240)));
            this.dgAccountSummaryInput.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dgAccountSummaryInput.CaptionBackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
            this.dgAccountSummaryInput.CaptionFont = new System.Drawing.Font("华文新魏", 15.75F, System.Drawing.FontStyle.Bold);
            this.dgAccountSummaryInput.CaptionForeColor = System.Drawing.Color.Black;
            this.dgAccountSummaryInput.CaptionText = "                         记帐凭证摘要列表";
            this.dgAccountSummaryInput.DataMember = "";
            this.dgAccountSummaryInput.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgAccountSummaryInput.Location = new System.Drawing.Point(8, 48);
            this.dgAccountSummaryInput.Name = "dgAccountSummaryInput";
            this.dgAccountSummaryInput.Size = new System.Drawing.Size(480, 272);
            this.dgAccountSummaryInput.TabIndex = 55;
            this.dgAccountSummaryInput.CurrentCellChanged += new System.EventHandler(this.dgAccountSummaryInput_CurrentCellChanged);
            // 
            // tbAccountSummaryInput
            // 
            this.tbAccountSummaryInput.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.tbAccountSummaryInput.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbAccountSummaryInput.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
                                                                                                      this.tbAccountSummaryInputFrist,
                                                                                                      this.tbAccountSummaryInputPrevious,
                                                                                                      this.tbAccountSummaryInputNext,
                                                                                                      this.tbAccountSummaryInputLast,
                                                                                                      this.tbAccountSummaryInputAdd,
                                                                                                      this.tbAccountSummaryInputDelete,
                                                                                                      this.tbAccountSummaryInputSave,
                                                                                                      this.tbAccountSummaryInputCancel,
                                                                                                      this.tbAccountSummaryInputPrint,
                                                                                                      this.tbAccountSummaryInputExit});
            this.tbAccountSummaryInput.DropDownArrows = true;
            this.tbAccountSummaryInput.ImageList = this.ilAccountSummaryInput;
            this.tbAccountSummaryInput.Location = new System.Drawing.Point(0, 0);
            this.tbAccountSummaryInput.Name = "tbAccountSummaryInput";
            this.tbAccountSummaryInput.ShowToolTips = true;
            this.tbAccountSummaryInput.Size = new System.Drawing.Size(496, 42);
            this.tbAccountSummaryInput.TabIndex = 54;
            this.tbAccountSummaryInput.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbAccountSummaryInput_ButtonClick);
            // 
            // tbAccountSummaryInputFrist
            // 
            this.tbAccountSummaryInputFrist.ImageIndex = 0;
            this.tbAccountSummaryInputFrist.Tag = "tbAccountSummaryInputFrist";
            this.tbAccountSummaryInputFrist.Text = "首页";
            this.tbAccountSummaryInputFrist.ToolTipText = "第一页";
            // 
            // tbAccountSummaryInputPrevious
            // 
            this.tbAccountSummaryInputPrevious.ImageIndex = 1;
            this.tbAccountSummaryInputPrevious.Tag = "tbAccountSummaryInputPrevious";
            this.tbAccountSummaryInputPrevious.Text = "上页";
            this.tbAccountSummaryInputPrevious.ToolTipText = "上一页";
            // 
            // tbAccountSummaryInputNext
            // 
            this.tbAccountSummaryInputNext.ImageIndex = 2;
            this.tbAccountSummaryInputNext.Tag = "tbAccountSummaryInputNext";
            this.tbAccountSummaryInputNext.Text = "下页";
            this.tbAccountSummaryInputNext.ToolTipText = "下一页";
            // 
            // tbAccountSummaryInputLast
            // 
            this.tbAccountSummaryInputLast.ImageIndex = 3;
            this.tbAccountSummaryInputLast.Tag = "tbAccountSummaryInputLast";
            this.tbAccountSummaryInputLast.Text = "末页";
            this.tbAccountSummaryInputLast.ToolTipText = "最后一页";
            // 
            // tbAccountSummaryInputAdd
            // 
            this.tbAccountSummaryInputAdd.ImageIndex = 4;
            this.tbAccountSummaryInputAdd.Tag = "tbAccountSummaryInputAdd";
            this.tbAccountSummaryInputAdd.Text = "新增";
            this.tbAccountSummaryInputAdd.ToolTipText = "新增";
            // 
            // tbAccountSummaryInputDelete
            // 
            this.tbAccountSummaryInputDelete.ImageIndex = 5;
            this.tbAccountSummaryInputDelete.Tag = "tbAccountSummaryInputDelete";
            this.tbAccountSummaryInputDelete.Text = "删除";
            this.tbAccountSummaryInputDelete.ToolTipText = "删除";
            // 
            // tbAccountSummaryInputSave
            // 
            this.tbAccountSummaryInputSave.ImageIndex = 6;
            this.tbAccountSummaryInputSave.Tag = "tbAccountSummaryInputSave";
            this.tbAccountSummaryInputSave.Text = "保存";
            this.tbAccountSummaryInputSave.ToolTipText = "保存";
            // 
            // tbAccountSummaryInputCancel
            // 
            this.tbAccountSummaryInputCancel.ImageIndex = 7;
            this.tbAccountSummaryInputCancel.Tag = "tbAccountSummaryInputCancel";
            this.tbAccountSummaryInputCancel.Text = "取消";
            this.tbAccountSummaryInputCancel.ToolTipText = "取消";
            // 
            // tbAccountSummaryInputPrint
            // 
            this.tbAccountSummaryInputPrint.ImageIndex = 8;
            this.tbAccountSummaryInputPrint.Tag = "tbAccountSummaryInputPrint";
            this.tbAccountSummaryInputPrint.Text = "打印";
            this.tbAccountSummaryInputPrint.ToolTipText = "打印";
            // 
            // tbAccountSummaryInputExit
            // 
            this.tbAccountSummaryInputExit.ImageIndex = 9;
            this.tbAccountSummaryInputExit.Tag = "tbAccountSummaryInputExit";
            this.tbAccountSummaryInputExit.Text = "退出";
            this.tbAccountSummaryInputExit.ToolTipText = "退出";
            // 
            // ilAccountSummaryInput
            // 
            this.ilAccountSummaryInput.ImageSize = new System.Drawing.Size(16, 16);
            this.ilAccountSummaryInput.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilAccountSummaryInput.ImageStream")));
            this.ilAccountSummaryInput.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // frmAccountSummaryInput
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.BackColor = System.Drawing.Color.Ivory;
            this.ClientSize = new System.Drawing.Size(496, 357);
            this.ControlBox = false;
            this.Controls.Add(this.lblNavigation);
            this.Controls.Add(this.txtNavigation);
            this.Controls.Add(this.dgAccountSummaryInput);
            this.Controls.Add(this.tbAccountSummaryInput);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmAccountSummaryInput";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "摘要资料设置";
            this.Load += new System.EventHandler(this.frmAccountSummaryInput_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgAccountSummaryInput)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Runs once when the form opens: it calls ClientAssist.UnableMenu on the MDI parent, and
        /// every path that closes the form through the Exit button calls EnableMenu first.
        /// </summary>
        private void frmAccountSummaryInput_Load(object sender, System.EventArgs e)
        {
            // 界面初始化设置
            ClientAssist.UnableMenu(this.MdiParent);

            try
            {
                //鼠标等待状态
                this.Cursor = Cursors.WaitCursor;
                //加载数据
                accountSummarys = accountSummary.GetAccountSummarys(assist.CompanyId);
                //还原鼠标
                this.Cursor = Cursors.Default;
            }
            catch (Exception exc)
            {
                //还原鼠标
                this.Cursor = Cursors.Default;
                // A thrown exception leaves accountSummarys null, so the buttons that would use it
                // are disabled and isError is set before returning.
                MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + exc.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                //设置不可操作状态
                ZeroButton();
                isError = true;
                return;
            }

            // 判断是否查找到数据,并显示数据
            if (accountSummarys == null)
            {
                // A null result without an exception is also treated as a database error and
                // leaves the form in the same disabled state.
                MessageBox.Show("数据库出现错误，请与数据库管理员联系！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                //设置不可操作状态
                ZeroButton();
                isError = true;
            }
            else
            {
                try
                {
                    // The table style is added before binding so its MappingName matches the bound
                    // table and the two styled columns are used instead of all columns.
                    CreateStyles(dgAccountSummaryInput);
                    dv = new DataView(accountSummarys.Tables["StockSellStorage_AccountSummarys"]);
                    // With AllowNew false the grid shows no blank append row; new rows come only
                    // from the Add button, which fills in key, company and audit fields.
                    dv.AllowNew = false;
                    dgAccountSummaryInput.DataSource = dv;
                    //更新记录导航
                    int recordCount = accountSummarys.Tables["StockSellStorage_AccountSummarys"].Rows.Count;
                    // The navigator reads 0/0 for an empty table, otherwise it starts at 1/N with
                    // N the number of loaded rows.
                    if (recordCount == 0)
                        UpdateNavigator(0, recordCount);
                    else
                        UpdateNavigator(1, recordCount);
                }
                catch (Exception exc)
                {
                    MessageBox.Show("数据库出现错误，请与数据库管理员联系！" + exc.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    //设置不可操作状态
                    ZeroButton();
                    isError = true;
                }
            }

        }

        /// <summary>
        /// Reports whether the DataSet holds added, modified or deleted rows; if accountSummarys is
        /// null the call throws NullReferenceException, which is shown and turned into false.
        /// </summary>
        private bool CheckChanged()
        {
            try
            {
                return accountSummarys.HasChanges();
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }
        }

        /// <summary>
        /// Moving the current cell to (-1,-1) and back makes the grid finish the cell being edited,
        /// and EndCurrentEdit then pushes the row edit into the DataRow; without this, text still
        /// in the editor is left out of HasChanges and GetChanges.
        /// </summary>
        private void MoveCurrencyCell()
        {
            try
            {
                if (accountSummarys != null)
                {
                    int currentRow = dgAccountSummaryInput.CurrentCell.RowNumber;
                    int currentCol = dgAccountSummaryInput.CurrentCell.ColumnNumber;
                    dgAccountSummaryInput.CurrentCell = new DataGridCell(-1, -1);
                    dgAccountSummaryInput.CurrentCell = new DataGridCell(currentRow, currentCol);
                    this.BindingContext[dv].EndCurrentEdit();
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Stamps the current employee and time onto rows whose state is Modified, just before
        /// changes are sent; added rows were stamped when created, and deleted rows are skipped
        /// because their current values cannot be read or written.
        /// </summary>
        private void UpdateTrace()
        {
            try
            {
                int i;
                for (i = 0; i < accountSummarys.Tables["StockSellStorage_AccountSummarys"].Rows.Count; i++)
                {
                    DataRow dr = accountSummarys.Tables["StockSellStorage_AccountSummarys"].Rows[i];
                    if (dr.RowState != DataRowState.Deleted)
                    {
                        if (dr.RowState == DataRowState.Modified)
                        {
                            dr["Operator"] = assist.EmployeeId;
                            dr["OperationTime"] = System.DateTime.Now;
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// 记录未删除记录的记录数
        /// </summary>
        /// <returns>返回记录数</returns>
        private int CountUnDeletedRecord()
        {
            // The grid shows only rows that are not deleted, so this count is the grid's row
            // count; for example 5 rows with 1 marked deleted give 4, and the last grid row index
            // is 3. It returns 0 after any error.
            int recordCount = 0;
            try
            {
                int i;
                for (i = 0; i < accountSummarys.Tables["StockSellStorage_AccountSummarys"].Rows.Count; i++)
                {
                    DataRow dr = accountSummarys.Tables["StockSellStorage_AccountSummarys"].Rows[i];
                    if (dr.RowState != DataRowState.Deleted)
                        recordCount++;
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);

                recordCount = 0;
            }

            return recordCount;
        }

        /// <summary>
        /// Writes the position and total into the read-only text box, e.g. position 3 of 10 gives
        /// "第3/10个摘要".
        /// </summary>
        private void UpdateNavigator(int iPosition, int iRecordCount)
        {
            try
            {
                txtNavigation.Text = "第" + iPosition + "/" + iRecordCount + "个摘要";
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Builds a style for the summary table with two columns: the read-only id at index 0 and
        /// the editable remark at index 1. Delete reads column 0 to find its row and Add places the
        /// cursor in column 1, so the column order matters.
        /// </summary>
        private void CreateStyles(DataGrid dg)
        {
            DataGridTableStyle dataGridTableStyle = new DataGridTableStyle();
            dataGridTableStyle.MappingName = "StockSellStorage_AccountSummarys";
            dataGridTableStyle.HeaderBackColor = Color.Ivory;

            //record ID
            DataGridTextBoxColumn accountSummaryIdColumn = new DataGridTextBoxColumn();
            accountSummaryIdColumn.HeaderText = "记帐凭证编号";
            accountSummaryIdColumn.MappingName = "AccountSummaryId";
            accountSummaryIdColumn.Width = 105;
            accountSummaryIdColumn.NullText = "";
            accountSummaryIdColumn.Alignment = HorizontalAlignment.Left;
            accountSummaryIdColumn.ReadOnly = true;

            //Description
            DataGridTextBoxColumn remarkColumn = new DataGridTextBoxColumn();
            remarkColumn.HeaderText = "记帐凭证摘要";
            remarkColumn.MappingName = "Remark";
            remarkColumn.Width = 317;
            remarkColumn.NullText = "";
            remarkColumn.Alignment = HorizontalAlignment.Left;

            dataGridTableStyle.GridColumnStyles.AddRange(new DataGridColumnStyle[] {
				accountSummaryIdColumn,remarkColumn});

            dg.TableStyles.Add(dataGridTableStyle);

        }

        /// <summary>
        /// Disables buttons 0 to 8 and leaves button 9, Exit, enabled so the form can still be
        /// closed after a load failure.
        /// </summary>
        private void ZeroButton()
        {
            //设置不可操作状态
            tbAccountSummaryInput.Buttons[0].Enabled = false;
            tbAccountSummaryInput.Buttons[1].Enabled = false;
            tbAccountSummaryInput.Buttons[2].Enabled = false;
            tbAccountSummaryInput.Buttons[3].Enabled = false;
            tbAccountSummaryInput.Buttons[4].Enabled = false;
            tbAccountSummaryInput.Buttons[5].Enabled = false;
            tbAccountSummaryInput.Buttons[6].Enabled = false;
            tbAccountSummaryInput.Buttons[7].Enabled = false;
            tbAccountSummaryInput.Buttons[8].Enabled = false;

        }

        /// <summary>
        /// Shows the one-based grid row against the count of rows that are not deleted each time
        /// the selection moves.
        /// </summary>
        private void dgAccountSummaryInput_CurrentCellChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (accountSummarys != null)
                    UpdateNavigator(dgAccountSummaryInput.CurrentCell.RowNumber + 1, CountUnDeletedRecord());

            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void tbAccountSummaryInput_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
        {

            // Cases follow the order of Buttons.AddRange in InitializeComponent: 0 First, 1
            // Previous, 2 Next, 3 Last, 4 Add, 5 Delete, 6 Save, 7 Cancel, 8 Print, 9 Exit;
            // reordering the buttons changes which action runs.
            switch (tbAccountSummaryInput.Buttons.IndexOf(e.Button))
            {
                // Moves to the first row while keeping the current column.
                case 0:

                    try
                    {
                        dgAccountSummaryInput.CurrentCell = new DataGridCell(0, dgAccountSummaryInput.CurrentCell.ColumnNumber);
                    }
                    catch (Exception exc)
                    {
                        MessageBox.Show(exc.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                // Steps back pageCount rows, stopping at row 0: row 20 goes to 8, row 5 goes to 0.
                case 1:
                    try
                    {
                        //转移记录
                        if (dgAccountSummaryInput.CurrentCell.RowNumber < pageCount)
                            dgAccountSummaryInput.CurrentCell = new DataGridCell(0, dgAccountSummaryInput.CurrentCell.ColumnNumber);
                        else
                            dgAccountSummaryInput.CurrentCell = new DataGridCell(dgAccountSummaryInput.CurrentCell.RowNumber - pageCount, dgAccountSummaryInput.CurrentCell.ColumnNumber);

                    }
                    catch (Exception exc)
                    {
                        MessageBox.Show(exc.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                // Steps forward one page, stopping at the last row. From the first page with at
                // least pageCount rows it first moves to row 11; then if the rows after the
                // current one number pageCount or fewer it goes to the last row, otherwise it adds
                // pageCount. With 30 rows at row 3: row 11, then 30-1-11=18 is above 12, so row
                // 23; the next click sees 30-1-23=6 and goes to row 29.
                case 2:
                    try
                    {

                        if (dgAccountSummaryInput.CurrentCell.RowNumber < pageCount && CountUnDeletedRecord() >= pageCount)
                            dgAccountSummaryInput.CurrentCell = new DataGridCell(pageCount - 1, dgAccountSummaryInput.CurrentCell.ColumnNumber);

                        if (CountUnDeletedRecord() - 1 - dgAccountSummaryInput.CurrentCell.RowNumber <= pageCount)
                            dgAccountSummaryInput.CurrentCell = new DataGridCell(CountUnDeletedRecord() - 1, dgAccountSummaryInput.CurrentCell.ColumnNumber);
                        else
                            dgAccountSummaryInput.CurrentCell = new DataGridCell(dgAccountSummaryInput.CurrentCell.RowNumber + pageCount, dgAccountSummaryInput.CurrentCell.ColumnNumber);
                    }
                    catch (Exception exc)
                    {
                        MessageBox.Show(exc.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                // Moves to the last row that is not deleted, keeping the column.
                case 3:
                    try
                    {
                        dgAccountSummaryInput.CurrentCell = new DataGridCell(CountUnDeletedRecord() - 1, dgAccountSummaryInput.CurrentCell.ColumnNumber);
                    }
                    catch (Exception exc)
                    {
                        MessageBox.Show(exc.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                // Pending edits are committed before a row is added. The new row gets a key from
                // Assist, the company id and an audit stamp, is appended to the table and so shows
                // last in the unsorted view, and the cursor lands in its remark column for typing.
                case 4:
                    MoveCurrencyCell();
                    try
                    {
                        //增加新记录
                        DataRow dr = accountSummarys.Tables["StockSellStorage_AccountSummarys"].NewRow();
                        dr["AccountSummaryId"] = assist.GetPrimaryKeyByDate();
                        dr["CompanyId"] = assist.CompanyId;
                        dr["Operator"] = assist.EmployeeId;
                        dr["OperationTime"] = System.DateTime.Now;
                        accountSummarys.Tables["StockSellStorage_AccountSummarys"].Rows.Add(dr);
                        dgAccountSummaryInput.Refresh();
                        dgAccountSummaryInput.CurrentCell = new DataGridCell(CountUnDeletedRecord() - 1, 1);
                        UpdateNavigator(dgAccountSummaryInput.CurrentCell.RowNumber + 1, CountUnDeletedRecord());
                    }
                    catch (Exception exc)
                    {
                        MessageBox.Show(exc.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                // Finds the table row whose id equals the grid's column-0 value on the current row
                // and calls Delete, which marks a loaded row Deleted or removes an unsaved added
                // row. Deleted rows are skipped because their ids cannot be read, and the return
                // leaves the handler after the first match.
                case 5:
                    MoveCurrencyCell();
                    try
                    {
                        //删除当前记录
                        int i;
                        for (i = 0; i < accountSummarys.Tables["StockSellStorage_AccountSummarys"].Rows.Count; i++)
                        {
                            DataRow dr = accountSummarys.Tables["StockSellStorage_AccountSummarys"].Rows[i];
                            if (dr.RowState != DataRowState.Deleted)
                                if (dr["AccountSummaryId"].ToString() == dgAccountSummaryInput[dgAccountSummaryInput.CurrentCell.RowNumber, 0].ToString())
                                {
                                    dr.Delete();
                                    // The navigator keeps the same position number but shows the
                                    // reduced count.
                                    UpdateNavigator(dgAccountSummaryInput.CurrentCell.RowNumber + 1, CountUnDeletedRecord());
                                    return;
                                }
                        }
                    }
                    catch (Exception exc)
                    {
                        MessageBox.Show(exc.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                // Nothing is sent unless the DataSet has changes; UpdateTrace runs first so the
                // audit stamps are part of the GetChanges() subset.
                case 6:
                    MoveCurrencyCell();
                    try
                    {
                        //保存更新到数据库,加入时间戳
                        if (CheckChanged())
                        {
                            UpdateTrace();
                            try
                            {
                                //鼠标等待状态
                                this.Cursor = Cursors.WaitCursor;
                                string retStr = accountSummary.UpdateAccountSummarys(accountSummarys.GetChanges());
                                //还原鼠标
                                this.Cursor = Cursors.Default;
                                // The returned message counts as success only when it lacks the
                                // substring "失败"; then AcceptChanges marks all rows Unchanged and
                                // drops deleted ones. On failure the changes stay pending so the
                                // user can save again or cancel.
                                if (retStr.IndexOf("失败") == -1)
                                {
                                    //提交数据库
                                    accountSummarys.AcceptChanges();
                                    MessageBox.Show(retStr, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                                else
                                {
                                    MessageBox.Show(retStr, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    // This break, like the one in the catch below, leaves the
                                    // switch and skips the navigator update.
                                    break;
                                }
                            }
                            catch (Exception exc)
                            {
                                //还原鼠标
                                this.Cursor = Cursors.Default;
                                MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + exc.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                break;
                            }
                        }

                        // When this is reached the DataSet has no pending deletions, either
                        // because nothing changed or because AcceptChanges removed them, so
                        // Rows.Count equals the number of grid rows.
                        int recordCount = accountSummarys.Tables["StockSellStorage_AccountSummarys"].Rows.Count;
                        if (recordCount == 0)
                            UpdateNavigator(0, recordCount);
                        else
                            UpdateNavigator(dgAccountSummaryInput.CurrentCell.RowNumber + 1, recordCount);
                    }
                    catch (Exception exc)
                    {
                        MessageBox.Show(exc.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;

                // RejectChanges restores original values, removes added rows and restores deleted
                // ones; the navigator is refreshed only when there was something to undo.
                case 7:
                    MoveCurrencyCell();
                    try
                    {
                        //取消更改
                        if (CheckChanged())
                        {
                            accountSummarys.RejectChanges();
                            UpdateNavigator(dgAccountSummaryInput.CurrentCell.RowNumber + 1, CountUnDeletedRecord());
                        }
                    }
                    catch (Exception exc)
                    {
                        MessageBox.Show(exc.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    }
                    break;
                // The report file is looked for relative to the working directory, first in
                // CrystalReport/ and then in ../../CrystalReport/. The whole DataSet, including
                // unsaved edits, is passed to frmCrystalReport with the company header prefixed to
                // the title.
                case 8:
                    MoveCurrencyCell();
                    //
                    // Print report to documents  and view
                    // 
                    string currentPath = System.IO.Directory.GetCurrentDirectory();
                    try
                    {
                        string designPath = "";
                        if (System.IO.File.Exists(@"CrystalReport/crtAccountSummaryInput.rpt"))
                            designPath = @"CrystalReport/crtAccountSummaryInput.rpt";
                        else if (System.IO.File.Exists(@"../../CrystalReport/crtAccountSummaryInput.rpt"))
                            designPath = @"../../CrystalReport/crtAccountSummaryInput.rpt";
                        else
                        {
                            designPath = "";
                            MessageBox.Show("报表文件找不到", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            break;
                        }
                        if (accountSummarys == null)
                        {
                            MessageBox.Show("请先查询数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            break;
                        }
                        frmCrystalReport crForm = new frmCrystalReport(accountSummarys, designPath, assist.CompanyReportHeader + "记帐凭证摘要列表");
                        crForm.ShowDialog();
                    }
                    catch (Exception exc)
                    {
                        MessageBox.Show(exc.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    finally
                    {
                        // Runs on every path out of the try, including the break statements, so
                        // the working directory read before printing is always restored.
                        System.IO.Directory.SetCurrentDirectory(currentPath);
                    }
                    break;

                // After a load failure the form closes at once. Otherwise unsaved changes prompt
                // Yes/No/Cancel: Yes saves as the Save button does and closes only if the save
                // succeeds, No closes and discards the changes, and Cancel keeps the form open.
                case 9:
                    if (!isError)
                    {
                        MoveCurrencyCell();
                        if (CheckChanged())
                        {
                            DialogResult iReturn = MessageBox.Show("记录还未保存, 是否要保存", "提示",
                            MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                            if (iReturn == DialogResult.Yes)
                            {
                                UpdateTrace();             //保存更新到数据库,加入时间戳
                                try
                                {
                                    //鼠标等待状态
                                    this.Cursor = Cursors.WaitCursor;
                                    string retStr = accountSummary.UpdateAccountSummarys(accountSummarys.GetChanges());
                                    //还原鼠标
                                    this.Cursor = Cursors.Default;
                                    if (retStr.IndexOf("失败") == -1)
                                    {
                                        //提交数据库
                                        accountSummarys.AcceptChanges();
                                        MessageBox.Show(retStr, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        //界面设置
                                        ClientAssist.EnableMenu(this.MdiParent);
                                        this.Close();
                                    }
                                    else
                                    {
                                        MessageBox.Show(retStr, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        break;
                                    }
                                }
                                catch (Exception exc)
                                {
                                    //还原鼠标
                                    this.Cursor = Cursors.Default;
                                    MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + exc.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    break;
                                }
                            }
                            else if (iReturn == DialogResult.No)
                            {
                                //界面设置
                                ClientAssist.EnableMenu(this.MdiParent);
                                this.Close();
                            }
                            else
                                break;
                        }
                        else
                        {
                            //界面设置
                            ClientAssist.EnableMenu(this.MdiParent);
                            this.Close();
                        }
                    }
                    else
                    {
                        //界面设置
                        ClientAssist.EnableMenu(this.MdiParent);
                        this.Close();
                    }
                    break;

            }
        }

    }
}
