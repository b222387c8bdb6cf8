/*
 * Lets the designer view and edit the items of one DataSource in a modal dialog. A ListView shows
 * every item, and each row keeps its DataSourceItem in Tag. The add, modify, delete and import
 * handlers change both DataSource.DataSourceItems and the list, so the two stay in step. The
 * selected row is tracked in mCurItem, which the selection handler and the edit handlers set, and
 * the read-only text boxes show that row's fields. Deleting an item that control formulas refer to
 * clears those formulas through the ControlPanel's binding information and then calls
 * SetFormulaBinding. The load and item handlers catch exceptions, write them to the error log file
 * and show a message.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using NordaTor.Common.Expression;
using NordaTor.TMS.Common;
using NordaTor.TMS.Common.DataSourceDefine;
using NordaTor.TMS.Common.Forms.BaseForms;
using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Design.DesignArea;
using NordaTor.TMS.Common.ControlPropertyManage;
using NordaTor.TMS.Common.Forms;
using NordaTor.Utility;
using PhraseAnalyzer = NordaTor.Common.Expression.PhraseAnalyzer;
using PropertyValidator = NordaTor.TMS.Common.ControlPropertyManage.PropertyValidator;

namespace NordaTor.TMS.Design.Forms
{
	/// <summary>
	/// DataSourceForm 的概要说明。
	/// </summary>
	public class DataSourceForm : BaseDialogForm
	{
		/// <summary>
		/// 数据源
		/// </summary>
		private DataSource m_DataSource;
		/// <summary>
		/// 数据源
		/// </summary>
		private DataSource DataSource
		{
			// Edits made in this dialog go through this reference's DataSourceItems collection
			// rather than a separate working list.
			get { return m_DataSource; }
		}

		/// <summary>
		/// 控件面板
		/// </summary>
		private ControlPanel m_ControlPanel;
		/// <summary>
		/// 控件面板
		/// </summary>
		private ControlPanel ControlPanel
		{
			// Used to validate imported names, and on delete to find and clear control formulas
			// that refer to the deleted item.
			get { return m_ControlPanel; }
		}

		#region "控件属性"
		/// <summary>
		///定义变量，用于保存当前数据源项
		/// </summary>
		private ListViewItem mCurItem;
		#endregion

		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region "控件声明"
		/// <summary>
		/// Despite its name, this button only closes the dialog; item edits are already applied to
		/// the DataSource when each handler runs.
		/// </summary>
		public System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Label lblDataSourcType;
		private System.Windows.Forms.Label lblItemType;
		private System.Windows.Forms.TextBox txtItemCaption;
		private System.Windows.Forms.Label lblItemCaption;
		private System.Windows.Forms.TextBox txtItemName;
		private System.Windows.Forms.Label lblItemName;
		private System.Windows.Forms.Button btnDelItem;
		private System.Windows.Forms.Button btnModifyItem;
		private System.Windows.Forms.GroupBox grpItem;
		private System.Windows.Forms.Button btnImport;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button btnAddItem;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ListView lvwDataSourceItems;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader colDefaultValue;
		private System.Windows.Forms.TextBox txtItemDefaultValue;
		private TextBox txtItemType;
		#endregion

		#region "构造函数"

		/// <summary>
		/// InitializeComponent runs first so the controls exist; the list is filled later by the
		/// Load handler, not here.
		/// </summary>
		public DataSourceForm(DataSource dataSource, ControlPanel controlPanel)
		{
			InitializeComponent();

			//把设参数赋值给类变量
			this.m_DataSource = dataSource;
			m_ControlPanel = controlPanel;
			// Stays null until a row is selected or added; the modify handler reads its Tag
			// directly.
			mCurItem = null;
		}
		#endregion

		/// <summary>
		/// Builds one row per item with sub-items for name, type name, caption and default value,
		/// in the same order as the four column headers.
		/// </summary>
		private void DataSourceForm_Load(object sender, System.EventArgs e)
		{
			string errorMsg = "加载数据源窗口时出现错误！";
			
			try
			{
				ListViewItem lvwTemp = null;
				//填充DataSource列表
				for (int i = 0; i < this.DataSource.DataSourceItems.Count; i++)
				{
					lvwTemp = new ListViewItem(this.DataSource.DataSourceItems[i].Name);
					lvwTemp.SubItems.Add(PhraseAnalyzer.ExpressionValue.GetTypeName(this.DataSource.DataSourceItems[i].DataType));
					lvwTemp.SubItems.Add(this.DataSource.DataSourceItems[i].Caption);
					lvwTemp.SubItems.Add(this.DataSource.DataSourceItems[i].DefaultValue);
					lvwTemp.Tag = this.DataSource.DataSourceItems[i];
					this.lvwDataSourceItems.Items.Add(lvwTemp);
				}
				// Stripes the rows only after they are all added, because the colour depends on
				// each row's final index.
				SetRowColor();

				// Selecting row 0 raises SelectedIndexChanged, which sets mCurItem and fills the
				// detail boxes.
				if ((this.lvwDataSourceItems.Items.Count > 0))
				{
					this.lvwDataSourceItems.Items[0].Selected = true;
					this.lvwDataSourceItems.EnsureVisible(0);
				}
			}
			catch (Exception ex)
			{
				ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile,
					errorMsg + "错误描述：" + ex.Message);
				MsgHelper.ShowExclamationMsg(this,
					errorMsg);
			}
		}

		#region "增加，修改，删除按纽Click事件"

		/// <summary>
		///  增加数据源项按纽事件
		/// </summary>
		private void btnAddItem_Click(object sender, System.EventArgs e)
		{
			string errorMsg = "添加数据源时出现错误！";

			try
			{
				// Opened with a null item and false here, while the modify handler passes the
				// current item and true.
				DSAndTVItemInputForm frmAnnoItemInput = new DSAndTVItemInputForm("输入数据源项", this.ControlPanel,
                    null, false);

				if (frmAnnoItemInput.ShowDialog(this) == DialogResult.OK)
				{
					DataSourceItem dataSourceItem = new DataSourceItem(
						frmAnnoItemInput.GetItemName(), frmAnnoItemInput.GetItemType(), frmAnnoItemInput.GetItemCaption()
						, frmAnnoItemInput.GetDefaultValue());

					// The collection and the row Tag share this one object, so later edits through
					// the row's Tag reach the collection.
					this.DataSource.DataSourceItems.Add(dataSourceItem);

					ListViewItem lvwTemp = new ListViewItem(dataSourceItem.Name);
					lvwTemp.SubItems.Add(PhraseAnalyzer.ExpressionValue.GetTypeName(dataSourceItem.DataType));
					lvwTemp.SubItems.Add(dataSourceItem.Caption);
					lvwTemp.SubItems.Add(dataSourceItem.DefaultValue);
					lvwTemp.Tag = dataSourceItem;
					// The row is appended at the end, so the restripe below only colours it and
					// leaves the stripes of existing rows unchanged.
					this.mCurItem = lvwTemp;
					this.lvwDataSourceItems.Items.Add(lvwTemp);
					this.lvwDataSourceItems.EnsureVisible(lvwTemp.Index);
					lvwTemp.Selected = true;
					SetRowColor();
				}
			}
			catch (Exception ex)
			{
				ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile,
					errorMsg + "错误描述：" + ex.Message);
				MsgHelper.ShowExclamationMsg(this,
					errorMsg);
			}
		}

		/// <summary>
		///  修改数据源项按纽事件
		/// </summary>
		private void btnModifyItem_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The Tag holds the same object that is stored in DataSource.DataSourceItems, so
				// setting its properties below updates the data source without touching the
				// collection. If no row has been selected yet, mCurItem is null and this line
				// throws, which the catch reports as a modify error.
				DataSourceItem referenceDataSourceItem = (DataSourceItem)(this.mCurItem.Tag);
				DSAndTVItemInputForm frmDataSourceItemInput
					= new DSAndTVItemInputForm("输入数据源项", this.ControlPanel, referenceDataSourceItem, true);

				if (frmDataSourceItemInput.ShowDialog(this) == DialogResult.OK)
				{
					referenceDataSourceItem.Caption = frmDataSourceItemInput.GetItemCaption();
					referenceDataSourceItem.Name = frmDataSourceItemInput.GetItemName();
					referenceDataSourceItem.DataType = frmDataSourceItemInput.GetItemType();
					referenceDataSourceItem.DefaultValue = frmDataSourceItemInput.GetDefaultValue();

					// Sub-item indexes 0 to 3 follow the column order name, type, caption, default
					// value; the row is updated in place, so its stripe colour stays valid.
					this.mCurItem.SubItems[0].Text = referenceDataSourceItem.Name;
					this.mCurItem.SubItems[1].Text = PhraseAnalyzer.ExpressionValue.GetTypeName(referenceDataSourceItem.DataType);
					this.mCurItem.SubItems[2].Text = referenceDataSourceItem.Caption;
                    this.mCurItem.SubItems[3].Text = referenceDataSourceItem.DefaultValue;
					ShowDataSourceItemInfo(referenceDataSourceItem);
				}
			}
			catch (Exception ex)
			{
				ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile,
					"数据源维护窗体中修改按钮的 Click 事件()  " + ex.Message);
				MsgHelper.ShowErrorMsg(this,
					"修改数据源项出现错误！" + "\r\n" + "错误信息：" + ex.Message);
			}
		}

		/// <summary>
		///  删除数据源项按纽事件
		/// </summary>
		private void btnDelItem_Click(object sender, System.EventArgs e)
		{
			string errorMsg = "删除数据源时出现错误！";

			try
			{
				#region "检查可用性"
				// With MultiSelect off, at most one row can be selected, so SelectedItems[0] below
				// is the only candidate.
				if (this.lvwDataSourceItems.Items.Count == 0)
				{
					MsgHelper.ShowInformationMsg(this,
						"没有要删除的数据源项。");

					this.btnAddItem.Select();

					return;
				}
				if (this.lvwDataSourceItems.SelectedItems.Count == 0)
				{
					MsgHelper.ShowInformationMsg(this,
						"请选择要删除的数据源项。");

					this.lvwDataSourceItems.Select();
					return;
				}
				#endregion


				//保存数据源项
				ListViewItem lvwTemp = this.lvwDataSourceItems.SelectedItems[0];
				DataSourceItem dataSourceItem = (DataSourceItem)lvwTemp.Tag;

				//检查该数据源项是否被引用
				string askMsg;
				// The user is asked only when a control formula refers to this name; No, which is
				// the default button, returns before anything is removed.
				if (ControlPanel.BindingInformation.ControlBeRefrenced(dataSourceItem.Name))
				{
					askMsg = string.Format("要删除的数据源项：{0} 被其他控件的公式引用。\r\n\r\n删除该数据源项将会清空相关控件的公式定义。\r\n\r\n继续删除吗？",
						dataSourceItem.Name);

					if (MsgHelper.ShowQuestionMsg(this,
						askMsg, MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2) == DialogResult.No)
					{
						return;
					}
				}

				//删除数据源项
				int currentIndex = lvwTemp.Index - 1;

				// Selection moves to the row above the deleted one, or to the new first row when
				// row 0 is deleted. For example, deleting index 3 of 5 selects index 2, and
				// deleting index 0 selects the row that now sits at index 0.
				if (currentIndex < 0)
				{
					currentIndex = 0;
				}

				// The row and the item are both removed so that the list and the collection keep
				// matching; the stripes are then recomputed because the later rows shifted up by
				// one.
				this.lvwDataSourceItems.Items.Remove(lvwTemp);
				this.DataSource.DataSourceItems.Remove(dataSourceItem);

				SetRowColor();

				if (this.lvwDataSourceItems.Items.Count > 0)
				{
					if (currentIndex < this.lvwDataSourceItems.Items.Count)
					{
						this.lvwDataSourceItems.Items[currentIndex].Selected = true;
						this.lvwDataSourceItems.EnsureVisible(currentIndex);
						this.mCurItem = this.lvwDataSourceItems.Items[currentIndex];
					}
					else
					{
						this.lvwDataSourceItems.Items[0].Selected = true;
						this.lvwDataSourceItems.EnsureVisible(0);
						this.mCurItem = this.lvwDataSourceItems.Items[0];
					}
				}
				else
				{
					// With no rows left, no selection event will refill the boxes, so they and
					// mCurItem are cleared here.
					this.mCurItem = null;
					this.txtItemName.Text = "";
					this.txtItemCaption.Text = "";
					this.txtItemType.Text = "";
                    this.txtItemDefaultValue.Text = "";
				}

				//清空引用该数据源项的控件属性
				List<LabelControl> refrenceControls = this.ControlPanel.BindingInformation.GetRefrenceControls(dataSourceItem.Name);
				for (int i = 0; i < refrenceControls.Count; i++)
				{
					refrenceControls[i].Formula = "";
				}

				this.ControlPanel.BindingInformation.SetFormulaBinding();
			}
			catch (Exception ex)
			{
				ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile,
					errorMsg + "错误描述：" + ex.Message);
				MsgHelper.ShowExclamationMsg(this,
					errorMsg);
			}
		}

		/// <summary>
		///  关闭维护窗口按纽事件
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// Nothing is committed here; the DataSource was changed as each add, modify, delete or
			// import ran.
			this.Close();
		}

		/// <summary>
		///  选择数据源项列表项事件
		/// </summary>
		private void lvwDataSourceItems_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			string errorMsg = "显示数据源时出现错误！";

			try
			{
				// ListView also raises this event when the old selection is cleared, with zero
				// selected items; the guard keeps mCurItem and the boxes on the last item until
				// the new one is selected.
				if (this.lvwDataSourceItems.SelectedItems.Count > 0)
				{
					this.mCurItem = this.lvwDataSourceItems.SelectedItems[0];
					ShowDataSourceItemInfo((DataSourceItem)this.mCurItem.Tag);
				}
			}
			catch (Exception ex)
			{
				ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile,
					errorMsg + "错误描述：" + ex.Message);
				MsgHelper.ShowExclamationMsg(this,
					errorMsg);
			}
		}

		/// <summary>
		///  每个控件在接收到键盘中的回车事件时response tab动作
		/// </summary>
		private void control_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Enter is turned into a simulated Tab so focus moves to the next control; this
			// handler is wired to the name and caption boxes.
			if (e.KeyChar == '\r')
			{
				SendKeys.Send("{TAB}");
			}
		}
		#endregion

		#region "类方法"

		/// <summary>
		/// 设置行的颜色
		/// </summary>
		private void SetRowColor()
		{
			for (int i = 0; i < this.lvwDataSourceItems.Items.Count; ++i)
			{
				// Even indexes (0, 2, 4, …) get LightCyan and odd ones the window colour, so any
				// insert or removal requires a full restripe.
				if (i % 2 == 0)
				{
					this.lvwDataSourceItems.Items[i].BackColor = Color.LightCyan;
				}
				else
				{
					this.lvwDataSourceItems.Items[i].BackColor = SystemColors.Window;
				}
			}
		}
		/// <summary>
		/// 填充数据源项信息
		/// </summary>
		private void ShowDataSourceItemInfo(DataSourceItem dsi)
		{
			// The type is shown through GetTypeName, the same text as the list's type column.
			this.txtItemName.Text = dsi.Name;
			this.txtItemCaption.Text = dsi.Caption;
			this.txtItemType.Text = PhraseAnalyzer.ExpressionValue.GetTypeName(dsi.DataType);
            this.txtItemDefaultValue.Text = dsi.DefaultValue;
		}

		#endregion

		#region "装入Click事件"

		private void btnImport_Click(object sender, EventArgs e)
		{
			string errorMsg = "导入数据源时出现错误！";

			try
			{
				DataSourceItemImportForm frmImport = new DataSourceItemImportForm();

				List<DataSourceItem> dataSourceItemsTemp = frmImport.ImportDataSourceItem(this);
				// An empty result from the import form ends the handler with no changes.
				if (dataSourceItemsTemp.Count == 0)
				{
					return;
				}

				//检查输入数据源是否与原数据源重名
				int i;
				int j;
				// This pass only warns. The question is asked once for each imported name that
				// matches an existing row, ignoring case. Cancel aborts the whole import; any
				// other answer continues, and the matching items are skipped in the loop below.
				for (i = 0; i < dataSourceItemsTemp.Count; i++)
				{
					for (j = 0; j < this.lvwDataSourceItems.Items.Count; j++)
					{
						if (dataSourceItemsTemp[i].Name.ToUpper() == this.lvwDataSourceItems.Items[j].Text.ToUpper())
						{
							if (MsgHelper.ShowQuestionMsg(this,
								"待导入的数据源项与现有数据源项存在同名项，系统将忽略待导入数据源项中的同名项。") == DialogResult.Cancel)
							{
								return;
							}
						}
					}
				}

				//验证名称是否合法
				PropertyValidator.NamePropertyValidator nameValidator = new PropertyValidator.NamePropertyValidator();
				string errorMessage = "";
				// Each name must pass the validator against the ControlPanel; an item whose name
				// fails is skipped without a message.
				for (i = 0; i < dataSourceItemsTemp.Count; ++i)
				{
					if (nameValidator.ValiateName(null, dataSourceItemsTemp[i].Name, ControlPanel, ref errorMessage))
					{
						bool haveTheName = false;
						for (j = 0; j < this.lvwDataSourceItems.Items.Count; j++)
						{
							// The rows checked here include items added earlier in this same loop,
							// so when two imported items share a name, only the first is added.
							if (this.lvwDataSourceItems.Items[j].Text.Trim().ToUpper() == dataSourceItemsTemp[i].Name.ToUpper())
							{
								haveTheName = true;
								break;
							}
						}
						if (!haveTheName)
						{
							//k.得到新的数据源项
							DataSourceItem dataSourceItem = new DataSourceItem(
								dataSourceItemsTemp[i].Name, dataSourceItemsTemp[i].DataType, dataSourceItemsTemp[i].Caption
								, dataSourceItemsTemp[i].DefaultValue);

							//把数据源项插入到数据源项集合中
							this.DataSource.DataSourceItems.Add(dataSourceItem);

							//把数据源项插入到数据源项列表中
							ListViewItem lvwTemp = new ListViewItem(dataSourceItemsTemp[i].Name);
							lvwTemp.SubItems.Add(PhraseAnalyzer.ExpressionValue.GetTypeName(dataSourceItemsTemp[i].DataType));
							lvwTemp.SubItems.Add(dataSourceItemsTemp[i].Caption);
                            lvwTemp.SubItems.Add(dataSourceItemsTemp[i].DefaultValue);
							lvwTemp.Tag = dataSourceItem;
							this.lvwDataSourceItems.Items.Add(lvwTemp);
							this.lvwDataSourceItems.EnsureVisible(lvwTemp.Index);
							SetRowColor();

							// After each added item the last row is selected and stored in
							// mCurItem, so the final imported item ends up selected.
							this.lvwDataSourceItems.Items[this.lvwDataSourceItems.Items.Count - 1].Selected = true;
							this.lvwDataSourceItems.EnsureVisible(this.lvwDataSourceItems.Items.Count - 1);
							this.mCurItem = this.lvwDataSourceItems.Items[this.lvwDataSourceItems.Items.Count - 1];
						}
					}
				}
			}
			catch (Exception ex)
			{
				ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile,
					errorMsg + "错误描述：" + ex.Message);
				MsgHelper.ShowExclamationMsg(this,
					errorMsg);
			}
		}

		#endregion

        #region 控件代码

		/// <summary>
		///  清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Components are disposed only for an explicit Dispose call; the base class handles
			// the rest in both cases.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}

			}
			base.Dispose(disposing);
		}

		#region "Windows 窗体设计器产生的代码"

		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataSourceForm));
            this.btnOK = new System.Windows.Forms.Button();
            this.btnDelItem = new System.Windows.Forms.Button();
            this.btnModifyItem = new System.Windows.Forms.Button();
            this.lblItemType = new System.Windows.Forms.Label();
            this.txtItemCaption = new System.Windows.Forms.TextBox();
            this.lblItemCaption = new System.Windows.Forms.Label();
            this.txtItemName = new System.Windows.Forms.TextBox();
            this.lblItemName = new System.Windows.Forms.Label();
            this.lblDataSourcType = new System.Windows.Forms.Label();
            this.grpItem = new System.Windows.Forms.GroupBox();
            this.txtItemDefaultValue = new System.Windows.Forms.TextBox();
            this.txtItemType = new System.Windows.Forms.TextBox();
            this.lvwDataSourceItems = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.colDefaultValue = new System.Windows.Forms.ColumnHeader();
            this.btnAddItem = new System.Windows.Forms.Button();
            this.btnImport = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.grpItem.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(261, 367);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 22);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "关 闭(&C)";
            this.tlpHelpButtonInfo.SetToolTip(this.btnOK, "应用属性更改并关闭窗口。");
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnDelItem
            // 
            this.btnDelItem.Location = new System.Drawing.Point(248, 21);
            this.btnDelItem.Name = "btnDelItem";
            this.btnDelItem.Size = new System.Drawing.Size(70, 22);
            this.btnDelItem.TabIndex = 3;
            this.btnDelItem.Text = "删除(&D)";
            this.btnDelItem.UseVisualStyleBackColor = true;
            this.btnDelItem.Click += new System.EventHandler(this.btnDelItem_Click);
            // 
            // btnModifyItem
            // 
            this.btnModifyItem.Location = new System.Drawing.Point(96, 21);
            this.btnModifyItem.Name = "btnModifyItem";
            this.btnModifyItem.Size = new System.Drawing.Size(70, 22);
            this.btnModifyItem.TabIndex = 1;
            this.btnModifyItem.Text = "修改(&M)";
            this.btnModifyItem.UseVisualStyleBackColor = true;
            this.btnModifyItem.Click += new System.EventHandler(this.btnModifyItem_Click);
            // 
            // lblItemType
            // 
            this.lblItemType.AutoSize = true;
            this.lblItemType.Location = new System.Drawing.Point(9, 79);
            this.lblItemType.Name = "lblItemType";
            this.lblItemType.Size = new System.Drawing.Size(53, 12);
            this.lblItemType.TabIndex = 6;
            this.lblItemType.Text = "类  型：";
            // 
            // txtItemCaption
            // 
            this.txtItemCaption.BackColor = System.Drawing.SystemColors.Window;
            this.txtItemCaption.Location = new System.Drawing.Point(65, 99);
            this.txtItemCaption.MaxLength = 100;
            this.txtItemCaption.Name = "txtItemCaption";
            this.txtItemCaption.ReadOnly = true;
            this.txtItemCaption.Size = new System.Drawing.Size(265, 21);
            this.txtItemCaption.TabIndex = 9;
            this.tlpHelpButtonInfo.SetToolTip(this.txtItemCaption, "数据源项的标题");
            this.txtItemCaption.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.control_KeyPress);
            // 
            // lblItemCaption
            // 
            this.lblItemCaption.AutoSize = true;
            this.lblItemCaption.Location = new System.Drawing.Point(9, 103);
            this.lblItemCaption.Name = "lblItemCaption";
            this.lblItemCaption.Size = new System.Drawing.Size(53, 12);
            this.lblItemCaption.TabIndex = 8;
            this.lblItemCaption.Text = "标  题：";
            // 
            // txtItemName
            // 
            this.txtItemName.BackColor = System.Drawing.SystemColors.Window;
            this.txtItemName.Location = new System.Drawing.Point(65, 51);
            this.txtItemName.MaxLength = 50;
            this.txtItemName.Name = "txtItemName";
            this.txtItemName.ReadOnly = true;
            this.txtItemName.Size = new System.Drawing.Size(265, 21);
            this.txtItemName.TabIndex = 5;
            this.tlpHelpButtonInfo.SetToolTip(this.txtItemName, "数据源项的名称（名称忽略大小写）");
            this.txtItemName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.control_KeyPress);
            // 
            // lblItemName
            // 
            this.lblItemName.AutoSize = true;
            this.lblItemName.Location = new System.Drawing.Point(9, 55);
            this.lblItemName.Name = "lblItemName";
            this.lblItemName.Size = new System.Drawing.Size(53, 12);
            this.lblItemName.TabIndex = 4;
            this.lblItemName.Text = "名  称：";
            // 
            // lblDataSourcType
            // 
            this.lblDataSourcType.AutoSize = true;
            this.lblDataSourcType.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblDataSourcType.Location = new System.Drawing.Point(7, 355);
            this.lblDataSourcType.Name = "lblDataSourcType";
            this.lblDataSourcType.Size = new System.Drawing.Size(185, 12);
            this.lblDataSourcType.TabIndex = 1;
            this.lblDataSourcType.Text = "说明：数据源项可用于控件公式。";
            // 
            // grpItem
            // 
            this.grpItem.Controls.Add(this.txtItemDefaultValue);
            this.grpItem.Controls.Add(this.txtItemType);
            this.grpItem.Controls.Add(this.lvwDataSourceItems);
            this.grpItem.Controls.Add(this.btnAddItem);
            this.grpItem.Controls.Add(this.btnDelItem);
            this.grpItem.Controls.Add(this.btnImport);
            this.grpItem.Controls.Add(this.btnModifyItem);
            this.grpItem.Controls.Add(this.txtItemName);
            this.grpItem.Controls.Add(this.txtItemCaption);
            this.grpItem.Controls.Add(this.label3);
            this.grpItem.Controls.Add(this.lblItemName);
            this.grpItem.Controls.Add(this.lblItemCaption);
            this.grpItem.Controls.Add(this.lblItemType);
            this.grpItem.Location = new System.Drawing.Point(6, 5);
            this.grpItem.Name = "grpItem";
            this.grpItem.Size = new System.Drawing.Size(338, 342);
            this.grpItem.TabIndex = 0;
            this.grpItem.TabStop = false;
            this.grpItem.Text = "数据源项";
            // 
            // txtItemDefaultValue
            // 
            this.txtItemDefaultValue.BackColor = System.Drawing.SystemColors.Window;
            this.txtItemDefaultValue.Location = new System.Drawing.Point(65, 124);
            this.txtItemDefaultValue.MaxLength = 50;
            this.txtItemDefaultValue.Name = "txtItemDefaultValue";
            this.txtItemDefaultValue.ReadOnly = true;
            this.txtItemDefaultValue.Size = new System.Drawing.Size(265, 21);
            this.txtItemDefaultValue.TabIndex = 11;
            // 
            // txtItemType
            // 
            this.txtItemType.BackColor = System.Drawing.SystemColors.Window;
            this.txtItemType.Location = new System.Drawing.Point(65, 75);
            this.txtItemType.MaxLength = 50;
            this.txtItemType.Name = "txtItemType";
            this.txtItemType.ReadOnly = true;
            this.txtItemType.Size = new System.Drawing.Size(265, 21);
            this.txtItemType.TabIndex = 7;
            this.tlpHelpButtonInfo.SetToolTip(this.txtItemType, "数据源项的名称（名称忽略大小写）");
            // 
            // lvwDataSourceItems
            // 
            this.lvwDataSourceItems.BackColor = System.Drawing.SystemColors.Window;
            this.lvwDataSourceItems.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.colDefaultValue});
            this.lvwDataSourceItems.FullRowSelect = true;
            this.lvwDataSourceItems.GridLines = true;
            this.lvwDataSourceItems.HideSelection = false;
            this.lvwDataSourceItems.Location = new System.Drawing.Point(9, 153);
            this.lvwDataSourceItems.MultiSelect = false;
            this.lvwDataSourceItems.Name = "lvwDataSourceItems";
            this.lvwDataSourceItems.Size = new System.Drawing.Size(321, 181);
            this.lvwDataSourceItems.TabIndex = 12;
            this.tlpHelpButtonInfo.SetToolTip(this.lvwDataSourceItems, "数据源项列表");
            this.lvwDataSourceItems.UseCompatibleStateImageBehavior = false;
            this.lvwDataSourceItems.View = System.Windows.Forms.View.Details;
            this.lvwDataSourceItems.SelectedIndexChanged += new System.EventHandler(this.lvwDataSourceItems_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "名称";
            this.columnHeader1.Width = 80;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "类型";
            this.columnHeader2.Width = 51;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "标题";
            this.columnHeader3.Width = 114;
            // 
            // colDefaultValue
            // 
            this.colDefaultValue.Text = "默认值";
            this.colDefaultValue.Width = 72;
            // 
            // btnAddItem
            // 
            this.btnAddItem.Location = new System.Drawing.Point(20, 21);
            this.btnAddItem.Name = "btnAddItem";
            this.btnAddItem.Size = new System.Drawing.Size(70, 22);
            this.btnAddItem.TabIndex = 0;
            this.btnAddItem.Text = "添加(&A)";
            this.btnAddItem.UseVisualStyleBackColor = true;
            this.btnAddItem.Click += new System.EventHandler(this.btnAddItem_Click);
            // 
            // btnImport
            // 
            this.btnImport.Location = new System.Drawing.Point(172, 21);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(70, 22);
            this.btnImport.TabIndex = 2;
            this.btnImport.Text = "导入(&I)";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 128);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 10;
            this.label3.Text = "默认值：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.SystemColors.Highlight;
            this.label1.Location = new System.Drawing.Point(43, 371);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(203, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "数据源类型包括数据集(DataTable)和";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.SystemColors.Highlight;
            this.label2.Location = new System.Drawing.Point(42, 388);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(89, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "对象(Object)。";
            // 
            // DataSourceForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(350, 406);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblDataSourcType);
            this.Controls.Add(this.grpItem);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DataSourceForm";
            this.Text = "设置数据源";
            this.Load += new System.EventHandler(this.DataSourceForm_Load);
            this.grpItem.ResumeLayout(false);
            this.grpItem.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

		#endregion

    }
}
