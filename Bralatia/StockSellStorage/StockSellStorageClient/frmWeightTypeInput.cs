/*
 * Provides an MDI child form for viewing and editing one company's weight units in a DataGrid. On
 * load it asks the business WeightTypes object for a DataSet and binds a DataView over its
 * StockSellStorage_WeightTypes table. It also hooks ColumnChanged so that edits to WeightTypeId
 * are checked. Toolbar clicks are dispatched by button position: paging moves the grid's current
 * cell, while add, delete and cancel act on the in-memory DataSet. Save sends only GetChanges() to
 * UpdateWeightTypes. The parent's menus are disabled on load and re-enabled only on the Exit
 * paths, and the handlers share the weightTypes, dv and isError fields.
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
	/// frmWeightTypeInput 的摘要说明。
	/// </summary>
	public class frmWeightTypeInput : System.Windows.Forms.Form
	{
		#region 窗体设计器变量
		/// <summary>
		/// Supplies the toolbar icons; each button picks its image through ImageIndex 0 to 9.
		/// </summary>
		private System.Windows.Forms.ImageList ilWeightTypeInput;
		private System.Windows.Forms.Label lblNavigation;
		private System.Windows.Forms.TextBox txtNavigation;
        private System.Windows.Forms.DataGrid dgWeightTypeInput;
		private System.Windows.Forms.ToolBar tbWeightTypeInput;
		/// <summary>
		/// The click handler identifies buttons by their position in Buttons, following the
		/// AddRange order (0 first through 9 exit), not by Tag, so reordering that array changes
		/// which action each button triggers.
		/// </summary>
		private System.Windows.Forms.ToolBarButton tbWeightTypeInputFrist;
		private System.Windows.Forms.ToolBarButton tbWeightTypeInputPrevious;
		private System.Windows.Forms.ToolBarButton tbWeightTypeInputNext;
		private System.Windows.Forms.ToolBarButton tbWeightTypeInputLast;
		private System.Windows.Forms.ToolBarButton tbWeightTypeInputAdd;
		private System.Windows.Forms.ToolBarButton tbWeightTypeInputDelete;
		private System.Windows.Forms.ToolBarButton tbWeightTypeInputSave;
		private System.Windows.Forms.ToolBarButton tbWeightTypeInputCancel;
		private System.Windows.Forms.ToolBarButton tbWeightTypeInputPrint;
		private System.Windows.Forms.ToolBarButton tbWeightTypeInputExit;
		/// <summary>
		/// Owns the ImageList created with it and is disposed in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;
		#endregion
		
		///定义重量单位参数
        private Assist assist = null;
        /// <summary>
        /// View bound to the grid with AllowNew off, so rows are only created through the Add
        /// button; it is also the key for the BindingContext lookup in MoveCurrencyCell.
        /// </summary>
        private DataView dv = null;
		/// <summary>
		/// Set when loading fails; the Exit button then closes without committing grid edits or
		/// checking for unsaved changes.
		/// </summary>
		private bool isError = false;

		///定义重量单位类
		private StockSellStorageBusiness.WeightTypes weightType = new Bralatia.StockSellStorage.StockSellStorageBusiness.WeightTypes();
		/// <summary>
		/// Stays null if loading throws or returns null; most helpers index it without a null check
		/// and rely on their own catch blocks.
		/// </summary>
		private DataSet weightTypes = null;

		/// <summary>
		/// Number of rows the Previous and Next buttons jump by.
		/// </summary>
		private int pageCount = 12;

		/// <summary>
		///创建类实例
		/// </summary>
        public frmWeightTypeInput(frmMain parent, Assist iAssist)
		{
			// Controls must exist before the form is attached to the parent; assist later supplies
			// CompanyId, EmployeeId, new keys and the report header.
			InitializeComponent();

            this.MdiParent = parent;
			this.assist = iAssist;
		}
		/// <summary>
		/// Dispose
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only a disposing call releases the component container; base.Dispose runs in both
			// cases.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmWeightTypeInput));
			this.ilWeightTypeInput = new System.Windows.Forms.ImageList(this.components);
			this.lblNavigation = new System.Windows.Forms.Label();
			this.txtNavigation = new System.Windows.Forms.TextBox();
            this.dgWeightTypeInput = new System.Windows.Forms.DataGrid();
			this.tbWeightTypeInput = new System.Windows.Forms.ToolBar();
			this.tbWeightTypeInputFrist = new System.Windows.Forms.ToolBarButton();
			this.tbWeightTypeInputPrevious = new System.Windows.Forms.ToolBarButton();
			this.tbWeightTypeInputNext = new System.Windows.Forms.ToolBarButton();
			this.tbWeightTypeInputLast = new System.Windows.Forms.ToolBarButton();
			this.tbWeightTypeInputAdd = new System.Windows.Forms.ToolBarButton();
			this.tbWeightTypeInputDelete = new System.Windows.Forms.ToolBarButton();
			this.tbWeightTypeInputSave = new System.Windows.Forms.ToolBarButton();
			this.tbWeightTypeInputCancel = new System.Windows.Forms.ToolBarButton();
			this.tbWeightTypeInputPrint = new System.Windows.Forms.ToolBarButton();
			this.tbWeightTypeInputExit = new System.Windows.Forms.ToolBarButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgWeightTypeInput)).BeginInit();
			this.SuspendLayout();
			// 
			// ilWeightTypeInput
			// 
			this.ilWeightTypeInput.ImageSize = new System.Drawing.Size(16, 16);
			this.ilWeightTypeInput.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilWeightTypeInput.ImageStream")));
			this.ilWeightTypeInput.TransparentColor = System.Drawing.Color.Transparent;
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
			// dgWeightTypeInput
			// 
			this.dgWeightTypeInput.BackgroundColor = System.Drawing.Color.FromArgb(((System.Byte)(250)), ((System.Byte)(250)), ((System.Byte)(240)));
			this.dgWeightTypeInput.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dgWeightTypeInput.CaptionBackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.dgWeightTypeInput.CaptionFont = new System.Drawing.Font("华文新魏", 15.75F, System.Drawing.FontStyle.Bold);
			this.dgWeightTypeInput.CaptionForeColor = System.Drawing.Color.Black;
			this.dgWeightTypeInput.CaptionText = "                              重量单位列表";
			this.dgWeightTypeInput.DataMember = "";
			this.dgWeightTypeInput.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgWeightTypeInput.Location = new System.Drawing.Point(8, 48);
			this.dgWeightTypeInput.Name = "dgWeightTypeInput";
			this.dgWeightTypeInput.Size = new System.Drawing.Size(480, 272);
			this.dgWeightTypeInput.TabIndex = 55;
			this.dgWeightTypeInput.CurrentCellChanged += new System.EventHandler(this.dgWeightTypeInput_CurrentCellChanged);
			// 
			// tbWeightTypeInput
			// 
            this.tbWeightTypeInput.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.tbWeightTypeInput.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbWeightTypeInput.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.tbWeightTypeInputFrist,
            this.tbWeightTypeInputPrevious,
            this.tbWeightTypeInputNext,
            this.tbWeightTypeInputLast,
            this.tbWeightTypeInputAdd,
            this.tbWeightTypeInputDelete,
            this.tbWeightTypeInputSave,
            this.tbWeightTypeInputCancel,
            this.tbWeightTypeInputPrint,
            this.tbWeightTypeInputExit});
            this.tbWeightTypeInput.DropDownArrows = true;
			this.tbWeightTypeInput.ImageList = this.ilWeightTypeInput;
			this.tbWeightTypeInput.Location = new System.Drawing.Point(0, 0);
			this.tbWeightTypeInput.Name = "tbWeightTypeInput";
			this.tbWeightTypeInput.ShowToolTips = true;
			this.tbWeightTypeInput.Size = new System.Drawing.Size(496, 42);
			this.tbWeightTypeInput.TabIndex = 54;
			this.tbWeightTypeInput.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbWeightTypeInput_ButtonClick);
			// 
			// tbWeightTypeInputFrist
			// 
            this.tbWeightTypeInputFrist.ImageIndex = 0;
			this.tbWeightTypeInputFrist.Tag = "tbWeightTypeInputFrist";
			this.tbWeightTypeInputFrist.Text = "首页";
			this.tbWeightTypeInputFrist.ToolTipText = "第一页";
			// 
			// tbWeightTypeInputPrevious
			// 
			this.tbWeightTypeInputPrevious.ImageIndex = 1;
			this.tbWeightTypeInputPrevious.Tag = "tbWeightTypeInputPrevious";
			this.tbWeightTypeInputPrevious.Text = "上页";
			this.tbWeightTypeInputPrevious.ToolTipText = "上一页";
			// 
			// tbWeightTypeInputNext
			// 
			this.tbWeightTypeInputNext.ImageIndex = 2;
			this.tbWeightTypeInputNext.Tag = "tbWeightTypeInputNext";
			this.tbWeightTypeInputNext.Text = "下页";
			this.tbWeightTypeInputNext.ToolTipText = "下一页";
			// 
			// tbWeightTypeInputLast
			// 
			this.tbWeightTypeInputLast.ImageIndex = 3;
			this.tbWeightTypeInputLast.Tag = "tbWeightTypeInputLast";
			this.tbWeightTypeInputLast.Text = "末页";
			this.tbWeightTypeInputLast.ToolTipText = "最后一页";
			// 
			// tbWeightTypeInputAdd
			// 
			this.tbWeightTypeInputAdd.ImageIndex = 4;
			this.tbWeightTypeInputAdd.Tag = "tbWeightTypeInputAdd";
			this.tbWeightTypeInputAdd.Text = "新增";
			this.tbWeightTypeInputAdd.ToolTipText = "新增";
			// 
			// tbWeightTypeInputDelete
			// 
			this.tbWeightTypeInputDelete.ImageIndex = 5;
			this.tbWeightTypeInputDelete.Tag = "tbWeightTypeInputDelete";
			this.tbWeightTypeInputDelete.Text = "删除";
			this.tbWeightTypeInputDelete.ToolTipText = "删除";
			// 
			// tbWeightTypeInputSave
			// 
			this.tbWeightTypeInputSave.ImageIndex = 6;
			this.tbWeightTypeInputSave.Tag = "tbWeightTypeInputSave";
			this.tbWeightTypeInputSave.Text = "保存";
			this.tbWeightTypeInputSave.ToolTipText = "保存";
			// 
			// tbWeightTypeInputCancel
			// 
			this.tbWeightTypeInputCancel.ImageIndex = 7;
			this.tbWeightTypeInputCancel.Tag = "tbWeightTypeInputCancel";
			this.tbWeightTypeInputCancel.Text = "取消";
			this.tbWeightTypeInputCancel.ToolTipText = "取消";
			// 
			// tbWeightTypeInputPrint
			// 
			this.tbWeightTypeInputPrint.ImageIndex = 8;
			this.tbWeightTypeInputPrint.Tag = "tbWeightTypeInputPrint";
			this.tbWeightTypeInputPrint.Text = "打印";
			this.tbWeightTypeInputPrint.ToolTipText = "打印";
			// 
			// tbWeightTypeInputExit
			// 
			this.tbWeightTypeInputExit.ImageIndex = 9;
			this.tbWeightTypeInputExit.Tag = "tbWeightTypeInputExit";
			this.tbWeightTypeInputExit.Text = "退出";
			this.tbWeightTypeInputExit.ToolTipText = "退出";
			// 
			// frmWeightTypeInput
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.Ivory;
			this.ClientSize = new System.Drawing.Size(496, 357);
			this.ControlBox = false;
			this.Controls.Add(this.lblNavigation);
			this.Controls.Add(this.txtNavigation);
			this.Controls.Add(this.dgWeightTypeInput);
			this.Controls.Add(this.tbWeightTypeInput);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmWeightTypeInput";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "重量单位设置";
			this.Load += new System.EventHandler(this.frmWeightTypeInput_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgWeightTypeInput)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		#region 窗体载入事件
		private void frmWeightTypeInput_Load(object sender, EventArgs e)
		{
            // Disables the main window's menus while this form is open; the matching EnableMenu
            // calls sit in the Exit button branches.
            ClientAssist.UnableMenu(this.MdiParent);
			///查找记录
			try
			{
                this.Cursor = Cursors.WaitCursor;
				// The cursor is reset on both the success and the exception path so it never stays
				// as a wait cursor.
				weightTypes = weightType.GetWeightTypes(assist.CompanyId);
                this.Cursor = Cursors.Default;
			}
			catch (Exception ex)
			{
                this.Cursor = Cursors.Default;
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + ex.Message, "错误",
					MessageBoxButtons.OK, MessageBoxIcon.Error);
				// After a load failure every button except Exit is disabled, so the form can still
				// be closed.
				ZeroButton();
				isError = true;
				return;
			}
			// A null DataSet is treated as a database error, separately from a thrown exception,
			// and also leaves only Exit usable.
			if (weightTypes == null)
			{
				MessageBox.Show("数据库出现错误，请与数据库管理员联系！", "错误",
					MessageBoxButtons.OK, MessageBoxIcon.Error);
				ZeroButton();
				isError = true;
			}
			else
			{
				///给重量单位名称加 ColumnChanged 事件
				weightTypes.Tables["StockSellStorage_WeightTypes"].ColumnChanged += new DataColumnChangeEventHandler(this.WeightTypes_ColumnChanged);

				///给表格装载数据
				try
				{
					// The table style must be added before binding so the grid uses these three
					// columns instead of generating one per table column.
					CreateStyles(dgWeightTypeInput);
					dv = new DataView(weightTypes.Tables["StockSellStorage_WeightTypes"]);
					// Stops the grid offering its own blank new row.
					dv.AllowNew = false;
					dgWeightTypeInput.DataSource = dv;

					///计算记录条数并更新导航条
					int recordCount = weightTypes.Tables["StockSellStorage_WeightTypes"].Rows.Count;
					// An empty table shows position 0 of 0; otherwise the first row is reported as
					// current, e.g. 1 of 7.
					if (recordCount == 0)
						UpdateNavigator(0, recordCount);
					else
						UpdateNavigator(1, recordCount);
				}
				catch (Exception ex)
				{
					MessageBox.Show("数据库出现错误，请与数据库管理员联系！" + ex.Message, "错误",
						MessageBoxButtons.OK, MessageBoxIcon.Error);
					ZeroButton();
					isError = true;
				}
			}
		}
		#endregion
		#region 给重量单位DataTable加的ColumnChanged事件
		/// <summary>
		/// Runs after a value in the weight-unit table changes, and only WeightTypeId edits are
		/// checked. The else below belongs to the inner RowState test, so it fires only for key
		/// edits on rows that are neither Added nor Detached.
		/// </summary>
		private void WeightTypes_ColumnChanged(object sender, DataColumnChangeEventArgs e)
		{
			try
			{
				// Other columns such as the name or remark pass through unchecked.
				if (e.Column.ColumnName == "WeightTypeId")
					if (e.Row.RowState == DataRowState.Added || e.Row.RowState == DataRowState.Detached)
					{
						// A Detached row is not yet in Rows, so CheckPrimaryKey's scan does not
						// count it among the matches.
						if (!CheckPrimaryKey(e.Row["WeightTypeId"].ToString()))
						{
							MessageBox.Show("新增记录的编号必须非空唯一，并且编号长度不能大于16位！", "错误",
								MessageBoxButtons.OK, MessageBoxIcon.Error);
							// Backs out the rejected key edit on the row.
							e.Row.CancelEdit();
						}
					}
					else
					{
						// Existing rows (Unchanged or Modified) may never get a new key; the
						// message tells the user to delete, save, then add instead.
						MessageBox.Show("不是新增的记录不能修改重量单位编号，要修改重量单位编号请先删除后保存再新增。", "错误",
							MessageBoxButtons.OK, MessageBoxIcon.Error);
						e.Row.CancelEdit();
					}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "错误",
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		#endregion
		#region 检查主键是否非空唯一属性以及长度
		/// <summary>
		/// Returns false for an empty key, a key longer than 16 characters, or a key held by more
		/// than one non-deleted row. A null cell converts to an empty string, so it fails the first
		/// test.
		/// </summary>
		private bool CheckPrimaryKey(string iPrimaryKey)
		{
			///检查主键是否为空
			if (iPrimaryKey == "")
				return false;

			///检查主键是否太长
			if (iPrimaryKey.Length > 16)
				return false;

			///检查主键是否非空唯一
			int count = 0;
			// The edited row already carries the new value, so one match is the row itself and
			// only a second match means a duplicate. Example: keys A and B exist and a new row is
			// set to A, so two rows match and the result is false.
			try
			{
				for (int i = 0; i < weightTypes.Tables["StockSellStorage_WeightTypes"].Rows.Count; ++i)
				{
					DataRow dr = weightTypes.Tables["StockSellStorage_WeightTypes"].Rows[i];
					if (dr.RowState != DataRowState.Deleted)
						if (dr["WeightTypeId"].ToString() == iPrimaryKey)
						{
							++count;
							if (count > 1)
								return false;
						}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "错误",
					MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}

			// Also reached when the table is empty or no row matches.
			return true;
		}
		#endregion
		#region 检查有无数据改动
		/// <summary>
		/// True when the DataSet holds any added, modified or deleted row. If weightTypes is null
		/// the exception is shown and false is returned.
		/// </summary>
		private bool CheckChanged()
		{
			try
			{
				if (weightTypes.HasChanges())
					return true;
				else
					return false;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "错误",
					MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
		}
		#endregion
		#region 让光标离开数据表格
		/// <summary>
		/// Moving the current cell to (-1,-1) and back makes the grid leave the cell being typed
		/// in. EndCurrentEdit on dv's binding then ends the row edit, so pending text reaches the
		/// DataSet before Add, Delete, Save, Cancel, Print or Exit reads it.
		/// </summary>
		private void MoveCurrencyCell()
		{
			try
			{
				// Skipped after a failed load, when there is nothing bound.
				if (weightTypes != null)
				{
					int rowNumber = dgWeightTypeInput.CurrentCell.RowNumber;
					int colNumber = dgWeightTypeInput.CurrentCell.ColumnNumber;
					dgWeightTypeInput.CurrentCell = new DataGridCell(-1, -1);
					dgWeightTypeInput.CurrentCell = new DataGridCell(rowNumber, colNumber);
					this.BindingContext[dv].EndCurrentEdit();
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "错误",
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		#endregion
		#region 更新重量单位踪迹
		/// <summary>
		/// Stamps the operator and time on Modified rows only. Added rows got their stamp when
		/// created, and a Deleted row's fields cannot be read. It must run before GetChanges so the
		/// stamps are included in what is sent.
		/// </summary>
		private void UpdateTrace()
		{
			try
			{
				for (int i = 0; i < weightTypes.Tables["StockSellStorage_WeightTypes"].Rows.Count; ++i)
				{
					DataRow dr = weightTypes.Tables["StockSellStorage_WeightTypes"].Rows[i];
					///更改的记录需要更新Trace字段
					if (dr.RowState != DataRowState.Deleted)
						if (dr.RowState == DataRowState.Modified)
						{
							dr["Operator"] = assist.EmployeeId;
							dr["OperationTime"] = DateTime.Now;
						}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "错误",
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		#endregion
		#region 计算弃掉删除的重量单位条数
		/// <summary>
		/// Counts rows that are not Deleted, which matches the rows a DataView shows by default.
		/// Example: 5 rows with one deleted gives 4. The count is 0 if an exception occurs.
		/// </summary>
		private int CountUnDeletedRecord()
		{
			int recordCount = 0;
			try
			{
				for (int i = 0; i < weightTypes.Tables["StockSellStorage_WeightTypes"].Rows.Count; ++i)
				{
					DataRow dr = weightTypes.Tables["StockSellStorage_WeightTypes"].Rows[i];
					if (dr.RowState != DataRowState.Deleted)
						++recordCount;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "错误",
					MessageBoxButtons.OK, MessageBoxIcon.Error);
				recordCount = 0;
			}
			return recordCount;
		}
		#endregion
		#region 更新导航条显示信息
		/// <summary>
		/// Shows the one-based position and the total in the read-only text box, e.g. 3 of 10.
		/// </summary>
		private void UpdateNavigator(int iPosition, int iRecordCount)
		{
			try
			{
				this.txtNavigation.Text = "第" + iPosition + "/" + iRecordCount + "种重量单位";
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "错误",
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		#endregion
		#region 创建重量单位表格风格
        /// <summary>
        /// MappingName must equal the bound table's name or the style is ignored. Only three
        /// columns are listed, so CompanyId, Operator and OperationTime stay hidden.
        /// </summary>
        private void CreateStyles(System.Windows.Forms.DataGrid dg)
		{
			DataGridTableStyle tableStyle1 = new DataGridTableStyle();
            tableStyle1.MappingName = "StockSellStorage_WeightTypes";
            tableStyle1.HeaderBackColor = System.Drawing.Color.Ivory;

			// Becomes grid column 0; the Delete button reads the key from this column.
			DataGridTextBoxColumn StockSellStorage_WeightTypes_WeightTypeIdTextBoxColumn = new DataGridTextBoxColumn();
            StockSellStorage_WeightTypes_WeightTypeIdTextBoxColumn.HeaderText = "重量单位编号";
			StockSellStorage_WeightTypes_WeightTypeIdTextBoxColumn.MappingName = "WeightTypeId";
            StockSellStorage_WeightTypes_WeightTypeIdTextBoxColumn.Width = 105;
			StockSellStorage_WeightTypes_WeightTypeIdTextBoxColumn.NullText = "";
            StockSellStorage_WeightTypes_WeightTypeIdTextBoxColumn.Alignment = HorizontalAlignment.Left;

			// Becomes grid column 1; the Add button puts the cursor here on the new row.
			DataGridTextBoxColumn StockSellStorage_WeightTypes_WeightTypeNameTextBoxColumn = new DataGridTextBoxColumn();
            StockSellStorage_WeightTypes_WeightTypeNameTextBoxColumn.HeaderText = "重量单位名称";
			StockSellStorage_WeightTypes_WeightTypeNameTextBoxColumn.MappingName = "WeightTypeName";
            StockSellStorage_WeightTypes_WeightTypeNameTextBoxColumn.Width = 95;
			StockSellStorage_WeightTypes_WeightTypeNameTextBoxColumn.NullText = "";
            StockSellStorage_WeightTypes_WeightTypeNameTextBoxColumn.Alignment = HorizontalAlignment.Left;

            DataGridTextBoxColumn StockSellStorage_WeightTypes_RemarkTextBoxColumn = new DataGridTextBoxColumn();
            StockSellStorage_WeightTypes_RemarkTextBoxColumn.HeaderText = "备注信息";
            StockSellStorage_WeightTypes_RemarkTextBoxColumn.MappingName = "Remark";
            StockSellStorage_WeightTypes_RemarkTextBoxColumn.Width = 222;
            StockSellStorage_WeightTypes_RemarkTextBoxColumn.NullText = "";
            StockSellStorage_WeightTypes_RemarkTextBoxColumn.Alignment = HorizontalAlignment.Left;

			tableStyle1.GridColumnStyles.AddRange(new DataGridColumnStyle[] {StockSellStorage_WeightTypes_WeightTypeIdTextBoxColumn, 
																				StockSellStorage_WeightTypes_WeightTypeNameTextBoxColumn,
                                                                                StockSellStorage_WeightTypes_RemarkTextBoxColumn});
			dg.TableStyles.Add(tableStyle1);
		}
		#endregion
        #region 无可用按钮
        /// <summary>
        /// Disables buttons 0 to 8 and deliberately leaves index 9 (Exit) enabled.
        /// </summary>
        private void ZeroButton()
        {
            tbWeightTypeInput.Buttons[0].Enabled = false;
            tbWeightTypeInput.Buttons[1].Enabled = false;
            tbWeightTypeInput.Buttons[2].Enabled = false;
            tbWeightTypeInput.Buttons[3].Enabled = false;
            tbWeightTypeInput.Buttons[4].Enabled = false;
            tbWeightTypeInput.Buttons[5].Enabled = false;
            tbWeightTypeInput.Buttons[6].Enabled = false;
            tbWeightTypeInput.Buttons[7].Enabled = false;
            tbWeightTypeInput.Buttons[8].Enabled = false;
        }
        #endregion
        #region dgWeightTypeInput_CurrentCellChanged
        /// <summary>
        /// Shows the current row number plus one against the count of non-deleted rows, so the
        /// total excludes rows deleted but not yet saved.
        /// </summary>
        private void dgWeightTypeInput_CurrentCellChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (weightTypes != null)
                    UpdateNavigator(dgWeightTypeInput.CurrentCell.RowNumber + 1, CountUnDeletedRecord());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "错误",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        #region tbWeightTypeInput_ButtonClick
        private void tbWeightTypeInput_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
        {
            // The index follows the AddRange order in InitializeComponent.
            switch (tbWeightTypeInput.Buttons.IndexOf(e.Button))
            {
                #region 首页按钮
                case 0:
                    try
                    {
                        // Keeps the current column and moves to the first row.
                        dgWeightTypeInput.CurrentCell =
                            new DataGridCell(0, dgWeightTypeInput.CurrentCell.ColumnNumber);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "错误",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                #endregion
                #region 上页按钮
                case 1:
                    try
                    {
                        // Moves back pageCount rows, clamping at row 0. With pageCount 12, row 20
                        // goes to 8 and row 5 goes to 0.
                        if (dgWeightTypeInput.CurrentCell.RowNumber < pageCount)
                            dgWeightTypeInput.CurrentCell =
                                new DataGridCell(0, dgWeightTypeInput.CurrentCell.ColumnNumber);
                        else
                            dgWeightTypeInput.CurrentCell =
                                new DataGridCell(dgWeightTypeInput.CurrentCell.RowNumber - pageCount, dgWeightTypeInput.CurrentCell.ColumnNumber);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "错误",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                #endregion
                #region 下页按钮
                case 2:
                    try
                    {
                        // First, if the cursor is on the first screen and there are at least
                        // pageCount rows, it is moved to row pageCount-1. Then the second test
                        // advances it.
                        if (dgWeightTypeInput.CurrentCell.RowNumber < pageCount && CountUnDeletedRecord() >= pageCount)
                            dgWeightTypeInput.CurrentCell =
                                new DataGridCell(pageCount - 1, dgWeightTypeInput.CurrentCell.ColumnNumber);

                        // If pageCount or fewer rows remain below the cursor, it jumps to the last
                        // row; otherwise it advances pageCount. With 30 rows from row 0, this goes
                        // to 11 then 23; from 23, 6 rows remain, so it goes to 29. With 8 rows it
                        // goes straight to 7.
                        if ((CountUnDeletedRecord() - 1 - dgWeightTypeInput.CurrentCell.RowNumber) <= pageCount)
                            dgWeightTypeInput.CurrentCell =
                                new DataGridCell(CountUnDeletedRecord() - 1, dgWeightTypeInput.CurrentCell.ColumnNumber);
                        else
                            dgWeightTypeInput.CurrentCell =
                                new DataGridCell(dgWeightTypeInput.CurrentCell.RowNumber + pageCount, dgWeightTypeInput.CurrentCell.ColumnNumber);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "错误",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                #endregion
                #region 末页按钮
                case 3:
                    try
                    {
                        // Last visible row is count minus one, using the non-deleted count so
                        // deleted rows are not targeted.
                        dgWeightTypeInput.CurrentCell =
                            new DataGridCell(CountUnDeletedRecord() - 1, dgWeightTypeInput.CurrentCell.ColumnNumber);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "错误",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                #endregion
                #region 新增按钮
                case 4:
                    MoveCurrencyCell();
                    ///增加新行
                    try
                    {
                        DataRow dr = weightTypes.Tables["StockSellStorage_WeightTypes"].NewRow();
                        // The new key comes from assist; CompanyId and the trace fields are filled
                        // before Rows.Add so the row is complete when it joins the table.
                        dr["WeightTypeId"] = assist.GetPrimaryKeyByDate();
                        dr["CompanyId"] = assist.CompanyId;
                        dr["Operator"] = assist.EmployeeId;
                        dr["OperationTime"] = DateTime.Now;
                        weightTypes.Tables["StockSellStorage_WeightTypes"].Rows.Add(dr);
                        dgWeightTypeInput.Refresh();
                        // dv has no Sort, so the new row appears at the end of the view; the
                        // cursor goes to its name column.
                        dgWeightTypeInput.CurrentCell =
                            new DataGridCell(CountUnDeletedRecord() - 1, 1);
                        UpdateNavigator(dgWeightTypeInput.CurrentCell.RowNumber + 1, CountUnDeletedRecord());
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "错误",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                #endregion
                #region 删除按钮
                case 5:
                    MoveCurrencyCell();
                    ///删除当前行(只删掉内存中和界面上的记录，不删掉数据库中的记录)
                    try
                    {
                        // Grid row numbers and table indexes differ once rows are deleted, since
                        // deleted rows stay in Rows but leave the view. The row is therefore found
                        // by matching the key shown in grid column 0.
                        for (int i = 0; i < weightTypes.Tables["StockSellStorage_WeightTypes"].Rows.Count; ++i)
                        {
                            DataRow dr = weightTypes.Tables["StockSellStorage_WeightTypes"].Rows[i];
                            if (dr.RowState != DataRowState.Deleted)
                                if (dr["WeightTypeId"].ToString() == dgWeightTypeInput[dgWeightTypeInput.CurrentCell.RowNumber, 0].ToString())
                                {
                                    // Only marks the row for deletion in the DataSet; the first
                                    // match ends the loop, which relies on keys being unique.
                                    dr.Delete();
                                    UpdateNavigator(dgWeightTypeInput.CurrentCell.RowNumber + 1, CountUnDeletedRecord());
                                    break;
                                }
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "错误",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                #endregion
                #region 保存按钮
                case 6:
                    MoveCurrencyCell();
                    ///保存操作
                    try
                    {
                        if (CheckChanged())
                        {
                            // Must run before GetChanges so modified rows carry the current
                            // operator and time.
                            UpdateTrace();
                            ///有数据被更改
                            try
                            {
                                this.Cursor = Cursors.WaitCursor;
                                string returnString = weightType.UpdateWeightTypes(weightTypes.GetChanges());
                                this.Cursor = Cursors.Default;
                                // Success is judged only by the returned text not containing "失败".
                                // On success AcceptChanges clears all row states; on failure the
                                // changes stay pending so the user can retry.
                                if (returnString.IndexOf("失败") == -1)
                                {
                                    weightTypes.AcceptChanges();
                                    MessageBox.Show(returnString, "提示",
                                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                                else
                                {
                                    MessageBox.Show(returnString, "错误",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    // Leaves the switch without refreshing the navigator.
                                    break;
                                }
                            }
                            catch (Exception ex)
                            {
                                this.Cursor = Cursors.Default;
                                MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + ex.Message, "错误",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                                break;
                            }
                        }
                        // Rows.Count equals the visible count here: either AcceptChanges has
                        // removed deleted rows, or there were no changes and so no deleted rows.
                        int recordCount = weightTypes.Tables["StockSellStorage_WeightTypes"].Rows.Count;
                        if (recordCount == 0)
                            UpdateNavigator(0, recordCount);
                        else
                            UpdateNavigator(dgWeightTypeInput.CurrentCell.RowNumber + 1, recordCount);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "错误",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                #endregion
                #region 放弃按钮
                // RejectChanges restores deleted rows, drops added ones and reverts edits.
                case 7:
                    MoveCurrencyCell();
                    try
                    {
                        if (CheckChanged())
                        {
                            weightTypes.RejectChanges();
                            // The navigator reuses the old row number, which may no longer exist
                            // after added rows are dropped.
                            UpdateNavigator(dgWeightTypeInput.CurrentCell.RowNumber + 1, CountUnDeletedRecord());
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "错误",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                #endregion
                #region 打印按钮
                case 8:
                    MoveCurrencyCell();
                    // The working directory is saved and restored in finally, which also runs on
                    // the break statements inside try.
                    string oldDir = Directory.GetCurrentDirectory();
                    try
                    {
                        string rptFileName = "";
                        // The report file is looked up relative to the working directory, first
                        // under CrystalReport and then two levels up.
                        if (System.IO.File.Exists(@"CrystalReport/crtWeightTypeInput.rpt"))
                            rptFileName = @"CrystalReport/crtWeightTypeInput.rpt";
                        else if (System.IO.File.Exists(@"../../CrystalReport/crtWeightTypeInput.rpt"))
                            rptFileName = @"../../CrystalReport/crtWeightTypeInput.rpt";
                        else
                        {
                            rptFileName = "";
                            MessageBox.Show("报表文件找不到", "提示",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            break;
                        }
                        // Checked after the file lookup, so a missing report is reported first.
                        if (weightTypes == null)
                        {
                            MessageBox.Show("请先查询数据！", "提示",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            break;
                        }
                        // The whole DataSet is passed, including any unsaved edits, with the
                        // company's report header prepended to the title.
                        frmCrystalReport frmCrw = new frmCrystalReport(weightTypes, rptFileName, assist.CompanyReportHeader + "重量单位列表");
                        frmCrw.ShowDialog();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "错误",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    finally
                    {
                        Directory.SetCurrentDirectory(oldDir);
                    }
                    break;
                #endregion
                #region 退出按钮
                // Yes saves exactly like the Save button and closes only if the save succeeds. No
                // discards changes and closes. Cancel keeps the form open.
                case 9:
                    if (!isError)
                    {
                        MoveCurrencyCell();
                        // With no pending changes the form closes without asking.
                        if (CheckChanged())
                        {
                            DialogResult dr = MessageBox.Show("记录还未保存, 是否要保存", "提示",
                                MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                            if (dr == DialogResult.Yes)
                            {
                                UpdateTrace();
                                ///有数据被更改
                                try
                                {
                                    this.Cursor = Cursors.WaitCursor;
                                    string returnString = weightType.UpdateWeightTypes(weightTypes.GetChanges());
                                    this.Cursor = Cursors.Default;
                                    if (returnString.IndexOf("失败") == -1)
                                    {
                                        weightTypes.AcceptChanges();
                                        MessageBox.Show(returnString, "提示",
                                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        // Menus disabled at load are re-enabled before every Close
                                        // in this branch.
                                        ClientAssist.EnableMenu(this.MdiParent);
                                        this.Close();
                                    }
                                    else
                                    {
                                        MessageBox.Show(returnString, "错误",
                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        break;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    this.Cursor = Cursors.Default;
                                    MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + ex.Message, "错误",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    break;
                                }
                            }
                            else if (dr == DialogResult.No)
                            {
                                ClientAssist.EnableMenu(this.MdiParent);
                                this.Close();
                            }
                            else
                            {
                                break;
                            }
                        }
                        else
                        {
                            ClientAssist.EnableMenu(this.MdiParent);
                            this.Close();
                        }
                    }
                    else
                    {
                        // After a failed load there is no data to save, so the form just restores
                        // the menus and closes.
                        ClientAssist.EnableMenu(this.MdiParent);
                        this.Close();
                    }
                    break;
                #endregion
            }
        }
        #endregion
	}
}
