/*
 * Provides the dialog for editing template-wide settings of a design panel: size, print offsets,
 * printer and paper, grid and background appearance, name and description, ticket number control
 * and edit password. ApplyProperObjectToForm must run first; it stores a ControlPanelProperty,
 * fills the controls from it, and only then wires the change handlers. Each handler compares its
 * control with the stored property, writes the new value, sets the matching *Changed flag and
 * mPropertyChanged, and enables Apply. Apply and OK run ValidateProperty, then pass the property
 * object to the operator's SetPropertyObjectToControlPanel, raise the panel's change event, mark
 * the panel dirty and refresh it; OK also closes with DialogResult.OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Design;
using System.Drawing.Printing;
using System.Windows.Forms.Design;

using NordaTor.Utility;
using NordaTor.TMS.Common;
using NordaTor.TMS.Common.Forms;
using NordaTor.TMS.Common.DesignArea;
using NordaTor.TMS.Common.ControlPropertyManage;
using NordaTor.TMS.Common.ControlPropertyManage.PropertyOperater;

namespace NordaTor.TMS.Design.Forms.PropertyForm
{
	//模板属性编辑窗口
	public class ControlPanelPropertyForm : BasePropertyForm
	{
		#region Controls

		private Label lblBackgroundColor;
		private Label lblBackgroundColorSample;
		private CheckBox chkDrawGrid;
		private Label lblGridColor;
		private Label lblGridColorSample;
		private Label lblGridSize;
		private Button btnSetBackgroundColor;
		private Button btnSetGridColor;
		private CheckBox chkDrawPositionLine;
		private Label lblControlPanelSizeHeight;
		private Label lblControlPanelSizeWidth;
		private Label lblControlPanelSizePix;
		private GroupBox grpGridSet;
		private GroupBox grpDesinSet;
		private GroupBox grpOtherSet;
		private PageSetupDialog pageSetupDialog;
		private PrintDialog printDialog;
		private System.Drawing.Printing.PrintDocument printDocument;
		private Label label5;
		private Label label2;
		private Label label3;
		private Label label4;
		private GroupBox grpPrintPageSet;
		private Button btnPrintPageSet;
		private Label lblControlPanelSize;
		private Label label1;
		/// <summary>
		/// Internal rather than private, so the selector and its label can be reached from outside
		/// this class.
		/// </summary>
		internal ComboBox cboTicketNO;
		internal Label lblTicketNO;
		private Label lblDetail;
		private TextBox txtDetail;
		internal Label lblHSeparatorCount;
		/// <summary>
		/// Hidden at design time, but ValidateProperty still rejects an IntValue of zero or less;
		/// it starts at 1.
		/// </summary>
		private Utility.NumberTextBox txtHSeparatorCount;
		private Label lblPrintNameTitle;
		private Label lblPaperNameTitle;
		private GroupBox grpDesign;
		private Label lblTemplateName;
		private TextBox txtTemplateName;
		private TextBox txtPrinterName;
		private TextBox txtPaperSizeName;
		private Button btnPrintClear;
		private NumericUpDown txtControlPanelSizeWidth;
		private NumericUpDown txtControlPanelSizeHeight;
		private NumericUpDown txtOffsetY;
		private NumericUpDown txtOffsetX;
		private NumericUpDown txtGridSize;
		private Button btnTemplateVariable;
		private Button btnDataSource;
		private System.ComponentModel.IContainer components;


		#endregion

		#region 属性

		//窗体中更改的模板属性
		private ControlPanelProperty ControlPanelProperty { get; set; }

		/// <summary>
		/// Returns the operator passed to the constructor; Apply and OK use it to copy the edited
		/// property object onto ControlPanel.
		/// </summary>
		private PanelControlPropertyOperater DPO
		{
			get { return mDPO; }
		}

		/// <summary>
		/// Returns this form's fully qualified type name as a fixed string, so it must be edited by
		/// hand if the class is renamed or moved.
		/// </summary>
		public override string ClassName
		{
			get { return "NordaTor.TMS.Design.Forms.PropertyForm.ControlPanelPropertyForm"; }
		}

		#endregion

		#region 类成员变量

		/// <summary>
		/// Holds the masked edit-password box; a non-empty password triggers a confirmation dialog
		/// during validation.
		/// </summary>
		private GroupBox grpSave;
		private Label label6;
		private TextBox txtEditPWD;

		private PanelControlPropertyOperater mDPO;
		
		#endregion

		#region 构造函数

        /// <summary>
        /// Only OK and Apply are wired here; the property handlers are attached in
        /// ApplyProperObjectToForm, which must be called before the form is shown, because every
        /// handler reads ControlPanelProperty.
        /// </summary>
        public ControlPanelPropertyForm(PanelControlPropertyOperater dpo)
		{
			InitializeComponent();
			mDPO = dpo;

			this.btnOK.Click += new EventHandler(btnOK_Click);
			this.btnApply.Click += new EventHandler(btnApply_Click);
		}

		#endregion

		#region 窗体言语与界面事件响应

		/// <summary>
		/// The container also owns the NumberTextBox created with it, so that box is disposed along
		/// with the other components.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows 窗体设计器生成的代码

		/// <summary>
		/// Builds the layout. txtGridSize moves in steps of 5 over 0 to 100000 with no decimals.
		/// Width and height use one decimal over 0 to 100000. The offset boxes use one decimal over
		/// -100000 to 100000, because the sign bit in the last int of the decimal constructor makes
		/// the minimum negative. Both print dialogs share printDocument.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.btnSetBackgroundColor = new System.Windows.Forms.Button();
			this.lblBackgroundColor = new System.Windows.Forms.Label();
			this.lblBackgroundColorSample = new System.Windows.Forms.Label();
			this.chkDrawGrid = new System.Windows.Forms.CheckBox();
			this.lblGridColor = new System.Windows.Forms.Label();
			this.btnSetGridColor = new System.Windows.Forms.Button();
			this.lblGridColorSample = new System.Windows.Forms.Label();
			this.lblGridSize = new System.Windows.Forms.Label();
			this.chkDrawPositionLine = new System.Windows.Forms.CheckBox();
			this.lblControlPanelSizeHeight = new System.Windows.Forms.Label();
			this.lblControlPanelSizeWidth = new System.Windows.Forms.Label();
			this.lblControlPanelSizePix = new System.Windows.Forms.Label();
			this.grpGridSet = new System.Windows.Forms.GroupBox();
			this.txtGridSize = new System.Windows.Forms.NumericUpDown();
			this.lblControlPanelSize = new System.Windows.Forms.Label();
			this.grpDesinSet = new System.Windows.Forms.GroupBox();
			this.txtControlPanelSizeHeight = new System.Windows.Forms.NumericUpDown();
			this.txtControlPanelSizeWidth = new System.Windows.Forms.NumericUpDown();
			this.label5 = new System.Windows.Forms.Label();
			this.grpOtherSet = new System.Windows.Forms.GroupBox();
			this.txtHSeparatorCount = new Utility.NumberTextBox(this.components);
			this.lblHSeparatorCount = new System.Windows.Forms.Label();
			this.cboTicketNO = new System.Windows.Forms.ComboBox();
			this.lblTicketNO = new System.Windows.Forms.Label();
			this.btnTemplateVariable = new System.Windows.Forms.Button();
			this.btnDataSource = new System.Windows.Forms.Button();
			this.pageSetupDialog = new System.Windows.Forms.PageSetupDialog();
			this.printDocument = new System.Drawing.Printing.PrintDocument();
			this.printDialog = new System.Windows.Forms.PrintDialog();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.grpPrintPageSet = new System.Windows.Forms.GroupBox();
			this.txtOffsetY = new System.Windows.Forms.NumericUpDown();
			this.txtPaperSizeName = new System.Windows.Forms.TextBox();
			this.txtOffsetX = new System.Windows.Forms.NumericUpDown();
			this.txtPrinterName = new System.Windows.Forms.TextBox();
			this.btnPrintClear = new System.Windows.Forms.Button();
			this.btnPrintPageSet = new System.Windows.Forms.Button();
			this.lblPrintNameTitle = new System.Windows.Forms.Label();
			this.lblPaperNameTitle = new System.Windows.Forms.Label();
			this.lblDetail = new System.Windows.Forms.Label();
			this.txtDetail = new System.Windows.Forms.TextBox();
			this.grpDesign = new System.Windows.Forms.GroupBox();
			this.lblTemplateName = new System.Windows.Forms.Label();
			this.txtTemplateName = new System.Windows.Forms.TextBox();
			this.grpSave = new System.Windows.Forms.GroupBox();
			this.label6 = new System.Windows.Forms.Label();
			this.txtEditPWD = new System.Windows.Forms.TextBox();
			this.tabControl.SuspendLayout();
			this.tpgNormal.SuspendLayout();
			this.grpBorderBase.SuspendLayout();
			this.grpGridSet.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtGridSize)).BeginInit();
			this.grpDesinSet.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtControlPanelSizeHeight)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtControlPanelSizeWidth)).BeginInit();
			this.grpOtherSet.SuspendLayout();
			this.grpPrintPageSet.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtOffsetY)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtOffsetX)).BeginInit();
			this.grpDesign.SuspendLayout();
			this.grpSave.SuspendLayout();
			this.SuspendLayout();
			// 
			// tlpHelpButtonInfo
			// 
			this.tlpHelpButtonInfo.SetToolTip(this.tabControl, "设置模板属性。");
			this.tlpHelpButtonInfo.SetToolTip(this.tpgNormal, "设置控件的基本属性。");
			this.tlpHelpButtonInfo.SetToolTip(this.btnOK, "应用属性更改并关闭窗口。");
			this.tlpHelpButtonInfo.SetToolTip(this.btnApply, "应用属性更改但不关闭窗口。");
			// 
			// grpBorderBase
			// 
			this.grpBorderBase.Controls.Add(this.grpSave);
			this.grpBorderBase.Controls.Add(this.grpPrintPageSet);
			this.grpBorderBase.Controls.Add(this.grpGridSet);
			this.grpBorderBase.Controls.Add(this.grpOtherSet);
			this.grpBorderBase.Controls.Add(this.grpDesign);
			this.grpBorderBase.Controls.Add(this.grpDesinSet);
			this.tlpHelpButtonInfo.SetToolTip(this.grpBorderBase, "设置模板属性。");
			this.tlpHelpButtonInfo.SetToolTip(this.btnCancel, "取消属性更改并关闭窗口。");
			// 
			// btnSetBackgroundColor
			// 
			this.btnSetBackgroundColor.Font = new System.Drawing.Font("宋体", 8F);
			this.btnSetBackgroundColor.Location = new System.Drawing.Point(220, 40);
			this.btnSetBackgroundColor.Name = "btnSetBackgroundColor";
			this.btnSetBackgroundColor.Size = new System.Drawing.Size(29, 21);
			this.btnSetBackgroundColor.TabIndex = 10;
			this.btnSetBackgroundColor.Text = "...";
			this.tlpHelpButtonInfo.SetToolTip(this.btnSetBackgroundColor, "选择背景颜色。");
			// 
			// lblBackgroundColor
			// 
			this.lblBackgroundColor.AutoSize = true;
			this.lblBackgroundColor.Location = new System.Drawing.Point(113, 44);
			this.lblBackgroundColor.Name = "lblBackgroundColor";
			this.lblBackgroundColor.Size = new System.Drawing.Size(65, 12);
			this.lblBackgroundColor.TabIndex = 8;
			this.lblBackgroundColor.Text = "背景颜色：";
			this.tlpHelpButtonInfo.SetToolTip(this.lblBackgroundColor, "设计器背景颜色。");
			// 
			// lblBackgroundColorSample
			// 
			this.lblBackgroundColorSample.BackColor = System.Drawing.Color.White;
			this.lblBackgroundColorSample.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblBackgroundColorSample.Location = new System.Drawing.Point(174, 40);
			this.lblBackgroundColorSample.Name = "lblBackgroundColorSample";
			this.lblBackgroundColorSample.Size = new System.Drawing.Size(44, 20);
			this.lblBackgroundColorSample.TabIndex = 9;
			this.tlpHelpButtonInfo.SetToolTip(this.lblBackgroundColorSample, "设计器背景颜色。");
			// 
			// chkDrawGrid
			// 
			this.chkDrawGrid.AutoSize = true;
			this.chkDrawGrid.Location = new System.Drawing.Point(17, 16);
			this.chkDrawGrid.Name = "chkDrawGrid";
			this.chkDrawGrid.Size = new System.Drawing.Size(72, 16);
			this.chkDrawGrid.TabIndex = 0;
			this.chkDrawGrid.Text = "显示网格";
			this.chkDrawGrid.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.tlpHelpButtonInfo.SetToolTip(this.chkDrawGrid, "是否显示网格。");
			// 
			// lblGridColor
			// 
			this.lblGridColor.AutoSize = true;
			this.lblGridColor.Location = new System.Drawing.Point(113, 18);
			this.lblGridColor.Name = "lblGridColor";
			this.lblGridColor.Size = new System.Drawing.Size(65, 12);
			this.lblGridColor.TabIndex = 1;
			this.lblGridColor.Text = "网格颜色：";
			this.tlpHelpButtonInfo.SetToolTip(this.lblGridColor, "网格颜色。");
			// 
			// btnSetGridColor
			// 
			this.btnSetGridColor.Font = new System.Drawing.Font("宋体", 8F);
			this.btnSetGridColor.Location = new System.Drawing.Point(220, 14);
			this.btnSetGridColor.Name = "btnSetGridColor";
			this.btnSetGridColor.Size = new System.Drawing.Size(29, 21);
			this.btnSetGridColor.TabIndex = 3;
			this.btnSetGridColor.Text = "...";
			this.tlpHelpButtonInfo.SetToolTip(this.btnSetGridColor, "选择网格颜色。");
			// 
			// lblGridColorSample
			// 
			this.lblGridColorSample.BackColor = System.Drawing.Color.White;
			this.lblGridColorSample.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblGridColorSample.Location = new System.Drawing.Point(174, 14);
			this.lblGridColorSample.Name = "lblGridColorSample";
			this.lblGridColorSample.Size = new System.Drawing.Size(44, 20);
			this.lblGridColorSample.TabIndex = 2;
			this.tlpHelpButtonInfo.SetToolTip(this.lblGridColorSample, "网格颜色。");
			// 
			// lblGridSize
			// 
			this.lblGridSize.AutoSize = true;
			this.lblGridSize.Location = new System.Drawing.Point(274, 18);
			this.lblGridSize.Name = "lblGridSize";
			this.lblGridSize.Size = new System.Drawing.Size(65, 12);
			this.lblGridSize.TabIndex = 4;
			this.lblGridSize.Text = "网格大小：";
			this.tlpHelpButtonInfo.SetToolTip(this.lblGridSize, "网格大小。");
			// 
			// chkDrawPositionLine
			// 
			this.chkDrawPositionLine.Location = new System.Drawing.Point(17, 37);
			this.chkDrawPositionLine.Name = "chkDrawPositionLine";
			this.chkDrawPositionLine.Size = new System.Drawing.Size(85, 24);
			this.chkDrawPositionLine.TabIndex = 7;
			this.chkDrawPositionLine.Text = "显示位置线";
			this.tlpHelpButtonInfo.SetToolTip(this.chkDrawPositionLine, "是否显式位置延长线。");
			// 
			// lblControlPanelSizeHeight
			// 
			this.lblControlPanelSizeHeight.AutoSize = true;
			this.lblControlPanelSizeHeight.Location = new System.Drawing.Point(228, 18);
			this.lblControlPanelSizeHeight.Name = "lblControlPanelSizeHeight";
			this.lblControlPanelSizeHeight.Size = new System.Drawing.Size(65, 12);
			this.lblControlPanelSizeHeight.TabIndex = 3;
			this.lblControlPanelSizeHeight.Text = "高    度：";
			this.tlpHelpButtonInfo.SetToolTip(this.lblControlPanelSizeHeight, "模板高度。");
			// 
			// lblControlPanelSizeWidth
			// 
			this.lblControlPanelSizeWidth.AutoSize = true;
			this.lblControlPanelSizeWidth.Location = new System.Drawing.Point(15, 18);
			this.lblControlPanelSizeWidth.Name = "lblControlPanelSizeWidth";
			this.lblControlPanelSizeWidth.Size = new System.Drawing.Size(65, 12);
			this.lblControlPanelSizeWidth.TabIndex = 0;
			this.lblControlPanelSizeWidth.Text = "宽    度：";
			this.tlpHelpButtonInfo.SetToolTip(this.lblControlPanelSizeWidth, "模板宽度。");
			// 
			// lblControlPanelSizePix
			// 
			this.lblControlPanelSizePix.AutoSize = true;
			this.lblControlPanelSizePix.Location = new System.Drawing.Point(173, 18);
			this.lblControlPanelSizePix.Name = "lblControlPanelSizePix";
			this.lblControlPanelSizePix.Size = new System.Drawing.Size(29, 12);
			this.lblControlPanelSizePix.TabIndex = 2;
			this.lblControlPanelSizePix.Text = "毫米";
			this.tlpHelpButtonInfo.SetToolTip(this.lblControlPanelSizePix, "模板宽度。");
			// 
			// grpGridSet
			// 
			this.grpGridSet.Controls.Add(this.txtGridSize);
			this.grpGridSet.Controls.Add(this.chkDrawGrid);
			this.grpGridSet.Controls.Add(this.lblGridColorSample);
			this.grpGridSet.Controls.Add(this.lblGridColor);
			this.grpGridSet.Controls.Add(this.chkDrawPositionLine);
			this.grpGridSet.Controls.Add(this.lblBackgroundColorSample);
			this.grpGridSet.Controls.Add(this.btnSetGridColor);
			this.grpGridSet.Controls.Add(this.btnSetBackgroundColor);
			this.grpGridSet.Controls.Add(this.lblBackgroundColor);
			this.grpGridSet.Controls.Add(this.lblGridSize);
			this.grpGridSet.Controls.Add(this.lblControlPanelSize);
			this.grpGridSet.Location = new System.Drawing.Point(12, 290);
			this.grpGridSet.Name = "grpGridSet";
			this.grpGridSet.Size = new System.Drawing.Size(427, 68);
			this.grpGridSet.TabIndex = 4;
			this.grpGridSet.TabStop = false;
			this.grpGridSet.Text = "外观";
			this.tlpHelpButtonInfo.SetToolTip(this.grpGridSet, "设置模板的外观属性。");
			// 
			// txtGridSize
			// 
			this.txtGridSize.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
			this.txtGridSize.Location = new System.Drawing.Point(337, 14);
			this.txtGridSize.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
			this.txtGridSize.Name = "txtGridSize";
			this.txtGridSize.Size = new System.Drawing.Size(44, 21);
			this.txtGridSize.TabIndex = 5;
			this.tlpHelpButtonInfo.SetToolTip(this.txtGridSize, "网格大小。");
			// 
			// lblControlPanelSize
			// 
			this.lblControlPanelSize.AutoSize = true;
			this.lblControlPanelSize.Location = new System.Drawing.Point(386, 18);
			this.lblControlPanelSize.Name = "lblControlPanelSize";
			this.lblControlPanelSize.Size = new System.Drawing.Size(29, 12);
			this.lblControlPanelSize.TabIndex = 6;
			this.lblControlPanelSize.Text = "毫米";
			this.tlpHelpButtonInfo.SetToolTip(this.lblControlPanelSize, "网格大小。");
			// 
			// grpDesinSet
			// 
			this.grpDesinSet.Controls.Add(this.txtControlPanelSizeHeight);
			this.grpDesinSet.Controls.Add(this.txtControlPanelSizeWidth);
			this.grpDesinSet.Controls.Add(this.lblControlPanelSizeWidth);
			this.grpDesinSet.Controls.Add(this.lblControlPanelSizePix);
			this.grpDesinSet.Controls.Add(this.label5);
			this.grpDesinSet.Controls.Add(this.lblControlPanelSizeHeight);
			this.grpDesinSet.Location = new System.Drawing.Point(12, 92);
			this.grpDesinSet.Name = "grpDesinSet";
			this.grpDesinSet.Size = new System.Drawing.Size(427, 42);
			this.grpDesinSet.TabIndex = 1;
			this.grpDesinSet.TabStop = false;
			this.grpDesinSet.Text = "模板大小";
			this.tlpHelpButtonInfo.SetToolTip(this.grpDesinSet, "设置模板的大小属性。");
			// 
			// txtControlPanelSizeHeight
			// 
			this.txtControlPanelSizeHeight.DecimalPlaces = 1;
			this.txtControlPanelSizeHeight.Location = new System.Drawing.Point(293, 14);
			this.txtControlPanelSizeHeight.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
			this.txtControlPanelSizeHeight.Name = "txtControlPanelSizeHeight";
			this.txtControlPanelSizeHeight.Size = new System.Drawing.Size(88, 21);
			this.txtControlPanelSizeHeight.TabIndex = 4;
			this.tlpHelpButtonInfo.SetToolTip(this.txtControlPanelSizeHeight, "设置模板高度。");
			// 
			// txtControlPanelSizeWidth
			// 
			this.txtControlPanelSizeWidth.DecimalPlaces = 1;
			this.txtControlPanelSizeWidth.Location = new System.Drawing.Point(80, 14);
			this.txtControlPanelSizeWidth.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
			this.txtControlPanelSizeWidth.Name = "txtControlPanelSizeWidth";
			this.txtControlPanelSizeWidth.Size = new System.Drawing.Size(88, 21);
			this.txtControlPanelSizeWidth.TabIndex = 1;
			this.tlpHelpButtonInfo.SetToolTip(this.txtControlPanelSizeWidth, "设置模板宽度。");
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(386, 18);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(29, 12);
			this.label5.TabIndex = 5;
			this.label5.Text = "毫米";
			this.tlpHelpButtonInfo.SetToolTip(this.label5, "模板高度。");
			// 
			// grpOtherSet
			// 
			this.grpOtherSet.Controls.Add(this.txtHSeparatorCount);
			this.grpOtherSet.Controls.Add(this.lblHSeparatorCount);
			this.grpOtherSet.Controls.Add(this.cboTicketNO);
			this.grpOtherSet.Controls.Add(this.lblTicketNO);
			this.grpOtherSet.Controls.Add(this.btnTemplateVariable);
			this.grpOtherSet.Controls.Add(this.btnDataSource);
			this.grpOtherSet.Location = new System.Drawing.Point(12, 364);
			this.grpOtherSet.Name = "grpOtherSet";
			this.grpOtherSet.Size = new System.Drawing.Size(427, 42);
			this.grpOtherSet.TabIndex = 5;
			this.grpOtherSet.TabStop = false;
			this.grpOtherSet.Text = "其他";
			this.tlpHelpButtonInfo.SetToolTip(this.grpOtherSet, "设置模板的其他属性。");
			// 
			// txtHSeparatorCount
			// 
			this.txtHSeparatorCount.DecimalValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.txtHSeparatorCount.FloatValue = 1F;
			this.txtHSeparatorCount.IntValue = 1;
			this.txtHSeparatorCount.IsLetterOrDigit = false;
			this.txtHSeparatorCount.Location = new System.Drawing.Point(323, 45);
			this.txtHSeparatorCount.Name = "txtHSeparatorCount";
			this.txtHSeparatorCount.RaiseTabEvent = false;
			this.txtHSeparatorCount.Size = new System.Drawing.Size(93, 21);
			this.txtHSeparatorCount.TabIndex = 3;
			this.txtHSeparatorCount.Text = "1";
			this.tlpHelpButtonInfo.SetToolTip(this.txtHSeparatorCount, "水平分区数量。");
			this.txtHSeparatorCount.Visible = false;
			// 
			// lblHSeparatorCount
			// 
			this.lblHSeparatorCount.AutoSize = true;
			this.lblHSeparatorCount.Location = new System.Drawing.Point(238, 49);
			this.lblHSeparatorCount.Name = "lblHSeparatorCount";
			this.lblHSeparatorCount.Size = new System.Drawing.Size(89, 12);
			this.lblHSeparatorCount.TabIndex = 2;
			this.lblHSeparatorCount.Text = "水平分区数量：";
			this.tlpHelpButtonInfo.SetToolTip(this.lblHSeparatorCount, "水平分区数量。");
			this.lblHSeparatorCount.Visible = false;
			// 
			// cboTicketNO
			// 
			this.cboTicketNO.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboTicketNO.Location = new System.Drawing.Point(102, 14);
			this.cboTicketNO.Name = "cboTicketNO";
			this.cboTicketNO.Size = new System.Drawing.Size(122, 20);
			this.cboTicketNO.TabIndex = 1;
			this.tlpHelpButtonInfo.SetToolTip(this.cboTicketNO, "票据编号控件。\r\n指定用于对应票据的编号信息的控件。\r\n该属性用于辅助票据管理软件的开发。");
			// 
			// lblTicketNO
			// 
			this.lblTicketNO.AutoSize = true;
			this.lblTicketNO.Location = new System.Drawing.Point(15, 18);
			this.lblTicketNO.Name = "lblTicketNO";
			this.lblTicketNO.Size = new System.Drawing.Size(89, 12);
			this.lblTicketNO.TabIndex = 0;
			this.lblTicketNO.Text = "票据编号控件：";
			this.tlpHelpButtonInfo.SetToolTip(this.lblTicketNO, "票据编号控件。指定用于对应票据的编号信息的控件。该属性用于辅助票据管理软件的开发。");
			// 
			// btnTemplateVariable
			// 
			this.btnTemplateVariable.Location = new System.Drawing.Point(328, 14);
			this.btnTemplateVariable.Name = "btnTemplateVariable";
			this.btnTemplateVariable.Size = new System.Drawing.Size(88, 21);
			this.btnTemplateVariable.TabIndex = 5;
			this.btnTemplateVariable.Text = "维护模板变量";
			// 
			// btnDataSource
			// 
			this.btnDataSource.Location = new System.Drawing.Point(230, 14);
			this.btnDataSource.Name = "btnDataSource";
			this.btnDataSource.Size = new System.Drawing.Size(88, 21);
			this.btnDataSource.TabIndex = 4;
			this.btnDataSource.Text = "维护数据源";
			// 
			// pageSetupDialog
			// 
			this.pageSetupDialog.AllowMargins = false;
			this.pageSetupDialog.Document = this.printDocument;
			// 
			// printDialog
			// 
			this.printDialog.Document = this.printDocument;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(217, 71);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(77, 12);
			this.label2.TabIndex = 9;
			this.label2.Text = "纵向偏移量：";
			this.tlpHelpButtonInfo.SetToolTip(this.label2, "用于修正打印时产生的位置偏移。正数向下偏移，负数向上偏移。");
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(4, 71);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(77, 12);
			this.label3.TabIndex = 6;
			this.label3.Text = "横向偏移量：";
			this.tlpHelpButtonInfo.SetToolTip(this.label3, "用于修正打印时产生的位置偏移。正数向右偏移，负数向左偏移。");
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(174, 71);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(29, 12);
			this.label4.TabIndex = 8;
			this.label4.Text = "毫米";
			this.tlpHelpButtonInfo.SetToolTip(this.label4, "用于修正打印时产生的位置偏移。正数向右偏移，负数向左偏移。");
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(387, 71);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(29, 12);
			this.label1.TabIndex = 11;
			this.label1.Text = "毫米";
			this.tlpHelpButtonInfo.SetToolTip(this.label1, "用于修正打印时产生的位置偏移。正数向下偏移，负数向上偏移。");
			// 
			// grpPrintPageSet
			// 
			this.grpPrintPageSet.Controls.Add(this.label4);
			this.grpPrintPageSet.Controls.Add(this.txtOffsetY);
			this.grpPrintPageSet.Controls.Add(this.txtPaperSizeName);
			this.grpPrintPageSet.Controls.Add(this.txtOffsetX);
			this.grpPrintPageSet.Controls.Add(this.txtPrinterName);
			this.grpPrintPageSet.Controls.Add(this.label2);
			this.grpPrintPageSet.Controls.Add(this.btnPrintClear);
			this.grpPrintPageSet.Controls.Add(this.btnPrintPageSet);
			this.grpPrintPageSet.Controls.Add(this.lblPrintNameTitle);
			this.grpPrintPageSet.Controls.Add(this.label3);
			this.grpPrintPageSet.Controls.Add(this.lblPaperNameTitle);
			this.grpPrintPageSet.Controls.Add(this.label1);
			this.grpPrintPageSet.Location = new System.Drawing.Point(12, 140);
			this.grpPrintPageSet.Name = "grpPrintPageSet";
			this.grpPrintPageSet.Size = new System.Drawing.Size(427, 96);
			this.grpPrintPageSet.TabIndex = 2;
			this.grpPrintPageSet.TabStop = false;
			this.grpPrintPageSet.Text = "打印设置";
			this.tlpHelpButtonInfo.SetToolTip(this.grpPrintPageSet, "设置模板的打印属性。");
			// 
			// txtOffsetY
			// 
			this.txtOffsetY.DecimalPlaces = 1;
			this.txtOffsetY.Location = new System.Drawing.Point(293, 67);
			this.txtOffsetY.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
			this.txtOffsetY.Minimum = new decimal(new int[] {
            100000,
            0,
            0,
            -2147483648});
			this.txtOffsetY.Name = "txtOffsetY";
			this.txtOffsetY.Size = new System.Drawing.Size(88, 21);
			this.txtOffsetY.TabIndex = 10;
			this.tlpHelpButtonInfo.SetToolTip(this.txtOffsetY, "用于修正打印时产生的位置偏移。正数向下偏移，负数向上偏移。");
			// 
			// txtPaperSizeName
			// 
			this.txtPaperSizeName.BackColor = System.Drawing.SystemColors.Window;
			this.txtPaperSizeName.Location = new System.Drawing.Point(81, 40);
			this.txtPaperSizeName.Name = "txtPaperSizeName";
			this.txtPaperSizeName.ReadOnly = true;
			this.txtPaperSizeName.Size = new System.Drawing.Size(275, 21);
			this.txtPaperSizeName.TabIndex = 4;
			this.txtPaperSizeName.TabStop = false;
			this.tlpHelpButtonInfo.SetToolTip(this.txtPaperSizeName, "纸张名称。");
			// 
			// txtOffsetX
			// 
			this.txtOffsetX.DecimalPlaces = 1;
			this.txtOffsetX.Location = new System.Drawing.Point(80, 67);
			this.txtOffsetX.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
			this.txtOffsetX.Minimum = new decimal(new int[] {
            100000,
            0,
            0,
            -2147483648});
			this.txtOffsetX.Name = "txtOffsetX";
			this.txtOffsetX.Size = new System.Drawing.Size(88, 21);
			this.txtOffsetX.TabIndex = 7;
			this.tlpHelpButtonInfo.SetToolTip(this.txtOffsetX, "用于修正打印时产生的位置偏移。正数向右偏移，负数向左偏移。");
			// 
			// txtPrinterName
			// 
			this.txtPrinterName.BackColor = System.Drawing.SystemColors.Window;
			this.txtPrinterName.Location = new System.Drawing.Point(81, 14);
			this.txtPrinterName.Name = "txtPrinterName";
			this.txtPrinterName.ReadOnly = true;
			this.txtPrinterName.Size = new System.Drawing.Size(275, 21);
			this.txtPrinterName.TabIndex = 1;
			this.txtPrinterName.TabStop = false;
			this.tlpHelpButtonInfo.SetToolTip(this.txtPrinterName, "打印机名称。");
			// 
			// btnPrintClear
			// 
			this.btnPrintClear.Location = new System.Drawing.Point(362, 40);
			this.btnPrintClear.Name = "btnPrintClear";
			this.btnPrintClear.Size = new System.Drawing.Size(54, 21);
			this.btnPrintClear.TabIndex = 5;
			this.btnPrintClear.Text = "清 除";
			this.tlpHelpButtonInfo.SetToolTip(this.btnPrintClear, "清除打印机和纸张名称。");
			// 
			// btnPrintPageSet
			// 
			this.btnPrintPageSet.Location = new System.Drawing.Point(362, 14);
			this.btnPrintPageSet.Name = "btnPrintPageSet";
			this.btnPrintPageSet.Size = new System.Drawing.Size(54, 21);
			this.btnPrintPageSet.TabIndex = 2;
			this.btnPrintPageSet.Text = "设 置";
			this.tlpHelpButtonInfo.SetToolTip(this.btnPrintPageSet, "设置打印机和纸张名称。");
			// 
			// lblPrintNameTitle
			// 
			this.lblPrintNameTitle.AutoSize = true;
			this.lblPrintNameTitle.Location = new System.Drawing.Point(4, 18);
			this.lblPrintNameTitle.Name = "lblPrintNameTitle";
			this.lblPrintNameTitle.Size = new System.Drawing.Size(77, 12);
			this.lblPrintNameTitle.TabIndex = 0;
			this.lblPrintNameTitle.Text = "打印机名称：";
			this.tlpHelpButtonInfo.SetToolTip(this.lblPrintNameTitle, "打印机名称。");
			// 
			// lblPaperNameTitle
			// 
			this.lblPaperNameTitle.AutoSize = true;
			this.lblPaperNameTitle.Location = new System.Drawing.Point(16, 44);
			this.lblPaperNameTitle.Name = "lblPaperNameTitle";
			this.lblPaperNameTitle.Size = new System.Drawing.Size(65, 12);
			this.lblPaperNameTitle.TabIndex = 3;
			this.lblPaperNameTitle.Text = "纸张名称：";
			this.tlpHelpButtonInfo.SetToolTip(this.lblPaperNameTitle, "纸张名称。");
			// 
			// lblDetail
			// 
			this.lblDetail.AutoSize = true;
			this.lblDetail.Location = new System.Drawing.Point(15, 44);
			this.lblDetail.Name = "lblDetail";
			this.lblDetail.Size = new System.Drawing.Size(65, 12);
			this.lblDetail.TabIndex = 2;
			this.lblDetail.Text = "模板描述：";
			this.tlpHelpButtonInfo.SetToolTip(this.lblDetail, "票据模板描述。");
			// 
			// txtDetail
			// 
			this.txtDetail.Location = new System.Drawing.Point(80, 40);
			this.txtDetail.MaxLength = 100;
			this.txtDetail.Name = "txtDetail";
			this.txtDetail.Size = new System.Drawing.Size(335, 21);
			this.txtDetail.TabIndex = 3;
			this.tlpHelpButtonInfo.SetToolTip(this.txtDetail, "票据模板描述。");
			// 
			// grpDesign
			// 
			this.grpDesign.Controls.Add(this.lblTemplateName);
			this.grpDesign.Controls.Add(this.txtTemplateName);
			this.grpDesign.Controls.Add(this.lblDetail);
			this.grpDesign.Controls.Add(this.txtDetail);
			this.grpDesign.Location = new System.Drawing.Point(12, 17);
			this.grpDesign.Name = "grpDesign";
			this.grpDesign.Size = new System.Drawing.Size(427, 69);
			this.grpDesign.TabIndex = 0;
			this.grpDesign.TabStop = false;
			this.grpDesign.Text = "设计";
			this.tlpHelpButtonInfo.SetToolTip(this.grpDesign, "设置模板的设计属性。");
			// 
			// lblTemplateName
			// 
			this.lblTemplateName.AutoSize = true;
			this.lblTemplateName.Location = new System.Drawing.Point(15, 18);
			this.lblTemplateName.Name = "lblTemplateName";
			this.lblTemplateName.Size = new System.Drawing.Size(65, 12);
			this.lblTemplateName.TabIndex = 0;
			this.lblTemplateName.Text = "模板名称：";
			this.tlpHelpButtonInfo.SetToolTip(this.lblTemplateName, "票据模板名称。用于在打印窗口显示打印任务名称。");
			// 
			// txtTemplateName
			// 
			this.txtTemplateName.Location = new System.Drawing.Point(80, 14);
			this.txtTemplateName.MaxLength = 50;
			this.txtTemplateName.Name = "txtTemplateName";
			this.txtTemplateName.Size = new System.Drawing.Size(335, 21);
			this.txtTemplateName.TabIndex = 1;
			this.tlpHelpButtonInfo.SetToolTip(this.txtTemplateName, "票据模板名称。用于在打印窗口显示打印任务名称。");
			// 
			// grpSave
			// 
			this.grpSave.Controls.Add(this.label6);
			this.grpSave.Controls.Add(this.txtEditPWD);
			this.grpSave.Location = new System.Drawing.Point(12, 242);
			this.grpSave.Name = "grpSave";
			this.grpSave.Size = new System.Drawing.Size(427, 42);
			this.grpSave.TabIndex = 3;
			this.grpSave.TabStop = false;
			this.grpSave.Text = "安全";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(15, 18);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(113, 12);
			this.label6.TabIndex = 6;
			this.label6.Text = "修改模板时的密码：";
			// 
			// txtEditPWD
			// 
			this.txtEditPWD.BackColor = System.Drawing.SystemColors.Window;
			this.txtEditPWD.Location = new System.Drawing.Point(128, 14);
			this.txtEditPWD.Name = "txtEditPWD";
			this.txtEditPWD.PasswordChar = '*';
			this.txtEditPWD.Size = new System.Drawing.Size(288, 21);
			this.txtEditPWD.TabIndex = 1;
			// 
			// ControlPanelPropertyForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(474, 495);
			this.Name = "ControlPanelPropertyForm";
			this.Text = "设置模板属性";
			this.tabControl.ResumeLayout(false);
			this.tpgNormal.ResumeLayout(false);
			this.grpBorderBase.ResumeLayout(false);
			this.grpGridSet.ResumeLayout(false);
			this.grpGridSet.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtGridSize)).EndInit();
			this.grpDesinSet.ResumeLayout(false);
			this.grpDesinSet.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtControlPanelSizeHeight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtControlPanelSizeWidth)).EndInit();
			this.grpOtherSet.ResumeLayout(false);
			this.grpOtherSet.PerformLayout();
			this.grpPrintPageSet.ResumeLayout(false);
			this.grpPrintPageSet.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtOffsetY)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtOffsetX)).EndInit();
			this.grpDesign.ResumeLayout(false);
			this.grpDesign.PerformLayout();
			this.grpSave.ResumeLayout(false);
			this.grpSave.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion

		//初始化窗体控件
		public void ApplyProperObjectToForm(ControlPanelProperty controlPanelProperty)
		{
			// The same object is later changed by every handler and finally passed to
			// SetPropertyObjectToControlPanel, so edits go straight into the caller's instance.
			this.ControlPanelProperty = controlPanelProperty;

			lblBackgroundColorSample.BackColor = controlPanelProperty.BackColor;
			lblGridColorSample.BackColor = controlPanelProperty.GridColor;
			txtGridSize.Value = controlPanelProperty.GridSize;
			this.chkDrawGrid.Checked = controlPanelProperty.ShowGrid;
			// Called by hand because Checked is set before the handler is wired. It enables or
			// disables the grid color and size controls. ShowGrid already equals Checked at this
			// point, so no change flag is set.
			this.chkDrawGrid_CheckedChanged(null, null);
			this.chkDrawPositionLine.Checked = controlPanelProperty.ShowPositionLine;
			this.txtControlPanelSizeWidth.Value = controlPanelProperty.TemplateWidth;
			this.txtControlPanelSizeHeight.Value = controlPanelProperty.TemplateHeight;
			txtOffsetX.Value = controlPanelProperty.PrintOffsetX;
			txtOffsetY.Value = controlPanelProperty.PrintOffsetY;
			// Fills the printer and paper boxes and, as its last step, reloads both offset boxes
			// from ControlPanel.
			SetPrintAndPage(controlPanelProperty.PrinterName, controlPanelProperty.PaperName);
			this.txtTemplateName.Text = controlPanelProperty.TemplateName;
			txtDetail.Text = controlPanelProperty.TemplateDetail;
			this.txtHSeparatorCount.IntValue = controlPanelProperty.HSeparatorCount;
			// The blank first entry lets the user choose no ticket number control; selecting it
			// stores "" as TicketNOControl.
			cboTicketNO.Items.Add("");
			if (this.ControlsList != null)
			{
				for (int i = 0; i < this.ControlsList.Count; i++)
				{
					// Only controls whose runtime type has exactly this full name are offered,
					// compared as a string.
					if (this.ControlsList[i].GetType().FullName ==
						"NordaTor.TMS.Common.Controls.ComboBoxControl")
					{
						cboTicketNO.Items.Add(this.ControlsList[i].Name);
					}
				}
			}
			// Stays -1 when no item matches. The loop does not break, so if two items have the
			// same text, the last one wins. The match is against ControlPanel.TicketNOControl, not
			// the property object.
			cboTicketNO.SelectedIndex = -1;
			for (int i = 0; i < cboTicketNO.Items.Count; i++)
			{
				if (cboTicketNO.Items[i].ToString() == ControlPanel.TicketNOControl)
				{
					cboTicketNO.SelectedIndex = i;
				}
			}
			txtEditPWD.Text = controlPanelProperty.EditPwd;

			// The handlers are attached only after every control has been loaded, so the
			// assignments above do not set change flags or enable Apply.
			btnSetBackgroundColor.Click += new EventHandler(btnSetBackgroundColor_Click);
			chkDrawGrid.CheckedChanged += new EventHandler(chkDrawGrid_CheckedChanged);
			btnSetGridColor.Click += new EventHandler(btnSetGridColor_Click);
			chkDrawPositionLine.CheckedChanged += new EventHandler(chkDrawPositionLine_CheckedChanged);
			txtGridSize.ValueChanged += new EventHandler(txtGridSize_TextChanged);
			txtControlPanelSizeHeight.ValueChanged += new EventHandler(txtControlPanelSizeHeight_TextChanged);
			txtControlPanelSizeWidth.ValueChanged += new EventHandler(txtControlPanelSizeWidth_TextChanged);
			this.txtHSeparatorCount.TextChanged += new EventHandler(txtHSeparatorCount_TextChanged);
			cboTicketNO.SelectedIndexChanged += new EventHandler(cboTicketNO_SelectedIndexChanged);
			btnTemplateVariable.Click += new EventHandler(btnTemplateVariable_Click);
			btnDataSource.Click += new EventHandler(btnDataSource_Click);
			txtOffsetY.ValueChanged += new EventHandler(txtOffsetY_TextChanged);
			txtOffsetX.ValueChanged += new EventHandler(txtOffsetX_TextChanged);
			btnPrintClear.Click += new EventHandler(btnPrintClear_Click);
			btnPrintPageSet.Click += new EventHandler(btnPrintPageSet_Click);
			txtDetail.TextChanged += new EventHandler(txtDetail_TextChanged);
			txtTemplateName.TextChanged += new EventHandler(txtTemplateName_TextChanged);
			txtEditPWD.TextChanged += new EventHandler(txtEditPWD_TextChanged);
		}

		//应用模板属性
		private void btnApply_Click(object sender, System.EventArgs e)
		{
			try
			{
				string msg;
				// Validation may show its own confirmation dialog; an empty msg means the user
				// cancelled it, so nothing is shown and the properties are not applied.
				if (!ValidateProperty(out msg))
				{
					if (msg.Length > 0)
					{
						MsgHelper.ShowExclamationMsg(this, msg);						
					}
					return;
				}

				this.DPO.SetPropertyObjectToControlPanel(ControlPanel, ControlPanelProperty);
				// Apply stays disabled until a handler sees the next real change.
				this.btnApply.Enabled = false;
				ControlPanel.RaiseControlPanelPropertyChangedEvnet();
				// Unlike OK, Apply reconfigures the container's scroll bars before the panel is
				// marked dirty and redrawn.
				ControlPanel.PanelContainer.ConfigScrollBars();
				ControlPanel.SetDirty();
				ControlPanel.Refresh();
			}
			catch (Exception ex)
			{
				string msg = "应用属性设置到票据模板 时出现错误！\r\n错误信息：" +
					ex.Message;
				ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, msg);
				MsgHelper.ShowErrorMsg(this, msg);
			}
		}

        //应用模板属性并退出
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			try
			{
				string msg;
				// Same check as Apply. On failure the dialog stays open, and a message appears
				// only when msg is non-empty.
				if (!ValidateProperty(out msg))
				{
					if (msg.Length > 0)
					{
						MsgHelper.ShowExclamationMsg(this, msg);						
					}
					return;
				}

				this.DPO.SetPropertyObjectToControlPanel(ControlPanel, ControlPanelProperty);
				ControlPanel.RaiseControlPanelPropertyChangedEvnet();
				ControlPanel.SetDirty();
				ControlPanel.Refresh();
				// Setting DialogResult before Close lets the caller see OK after ShowDialog
				// returns.
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
			catch (Exception ex)
			{
				string msg = "应用属性设置到票据模板 时出现错误！\r\n错误信息：" +
					ex.Message;
				ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, msg);
				MsgHelper.ShowErrorMsg(this, msg);
			}
		}
		
		private void btnSetBackgroundColor_Click(object sender, System.EventArgs e)
		{
			try
			{
				ColorDialog colorDialog = new ColorDialog();
				// Starts the picker on the current sample color, so closing it with OK on the same
				// color changes nothing.
				colorDialog.Color = lblBackgroundColorSample.BackColor;
				if (colorDialog.ShowDialog(this) == DialogResult.OK)
				{
					// Only a real change updates the sample label, the property, its
					// BackColorChanged flag and the Apply button.
					if (lblBackgroundColorSample.BackColor != colorDialog.Color)
					{
						lblBackgroundColorSample.BackColor = colorDialog.Color;

						ControlPanelProperty.BackColor = colorDialog.Color;
						ControlPanelProperty.BackColorChanged = true;
						mPropertyChanged = true;
						btnApply.Enabled = true;
					}
				}
			}
			catch (Exception ex)
			{
				string msg = "设置模板背景颜色 时出现错误！\r\n错误信息：" +
					ex.Message;
				ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, msg);
				MsgHelper.ShowErrorMsg(this, msg);
			}
		}

		private void chkDrawGrid_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				// The grid color and size controls are usable only while grid drawing is on.
				lblGridColorSample.Enabled = chkDrawGrid.Checked;
				btnSetGridColor.Enabled = chkDrawGrid.Checked;
				txtGridSize.Enabled = chkDrawGrid.Checked;

				// This comparison keeps the manual call during loading from setting
				// ShowGridChanged.
				if (ControlPanelProperty.ShowGrid != chkDrawGrid.Checked)
				{
					ControlPanelProperty.ShowGrid = chkDrawGrid.Checked;
					ControlPanelProperty.ShowGridChanged = true;
					mPropertyChanged = true;
					btnApply.Enabled = true;
				}
			}
			catch (Exception ex)
			{
				string msg = "设置是否显示模板网格属性 时出现错误！\r\n错误信息：" +
					ex.Message;
				ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, msg);
				MsgHelper.ShowErrorMsg(this, msg);
			}
		}

		private void chkDrawPositionLine_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Follows the pattern used across the form: write to the property only on a
				// difference, then set the specific flag, the form-wide mPropertyChanged and
				// Apply.
				if (ControlPanelProperty.ShowPositionLine != chkDrawPositionLine.Checked)
				{
					ControlPanelProperty.ShowPositionLine = chkDrawPositionLine.Checked;
					ControlPanelProperty.ShowPositionLineChanged = true;
					mPropertyChanged = true;
					btnApply.Enabled = true;
				}	
			}
			catch (Exception ex)
			{
				string msg = "设置是否显示位置延长线属性 时出现错误！\r\n错误信息：" +
					ex.Message;
				ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, msg);
				MsgHelper.ShowErrorMsg(this, msg);
			}
		}

		private void btnSetGridColor_Click(object sender, System.EventArgs e)
		{
			try
			{
				ColorDialog colorDialog = new ColorDialog();
				colorDialog.Color = lblGridColorSample.BackColor;
				if (colorDialog.ShowDialog(this) == DialogResult.OK)
				{
					// Comparing with the sample label's color, not the property, decides whether
					// anything changed.
					if (lblGridColorSample.BackColor != colorDialog.Color)
					{
						lblGridColorSample.BackColor = colorDialog.Color;

						ControlPanelProperty.GridColor = colorDialog.Color;
						ControlPanelProperty.GridColorChanged = true;
						mPropertyChanged = true;
						btnApply.Enabled = true;
					}
				}
			}
			catch (Exception ex)
			{
				string msg = "设置模板网格颜色属性 时出现错误！\r\n错误信息：" +
					ex.Message;
				ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, msg);
				MsgHelper.ShowErrorMsg(this, msg);
			}
		}

		private void txtGridSize_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Setting Value to the adjusted result raises ValueChanged again and re-enters
				// this handler. The inner call finds the value already adjusted and records it,
				// and the outer call then finds nothing left to change.
				decimal gridSize = MathHelper.AdjustValueFor02(txtGridSize.Value);
				if (txtGridSize.Value != gridSize)
				{
					txtGridSize.Value = gridSize;
				}

				if (txtGridSize.Value != ControlPanelProperty.GridSize)
				{
					ControlPanelProperty.GridSize = txtGridSize.Value;
					ControlPanelProperty.GridSizeChanged = true;
					mPropertyChanged = true;
					btnApply.Enabled = true;
				}	
			}
			catch (Exception ex)
			{
				string msg = "设置模板网格大小属性 时出现错误！\r\n错误信息：" +
					ex.Message;
				ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, msg);
				MsgHelper.ShowErrorMsg(this, msg);
			}
		}

		private void txtDetail_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Fires on each keystroke; txtDetail is limited to 100 characters by its
				// MaxLength.
				if (ControlPanelProperty.TemplateDetail != txtDetail.Text)
				{
					ControlPanelProperty.TemplateDetail = txtDetail.Text;
					ControlPanelProperty.TemplateDetailChanged = true;
					mPropertyChanged = true;
					btnApply.Enabled = true;
				}	
			}
			catch (Exception ex)
			{
				string msg = "设置模板描述属性 时出现错误！\r\n错误信息：" +
					ex.Message;
				ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, msg);
				MsgHelper.ShowErrorMsg(this, msg);
			}
		}

		private void txtTemplateName_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				// The name is limited to 50 characters by txtTemplateName's MaxLength; an empty
				// name is accepted.
				if (ControlPanelProperty.TemplateName != txtTemplateName.Text)
				{
					ControlPanelProperty.TemplateName = txtTemplateName.Text;
					ControlPanelProperty.TemplateNameChanged = true;
					mPropertyChanged = true;
					btnApply.Enabled = true;
				}	
			}
			catch (Exception ex)
			{
				string msg = "设置模板名称属性 时出现错误！\r\n错误信息：" +
					ex.Message;
				ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, msg);
				MsgHelper.ShowErrorMsg(this, msg);
			}
		}

		private void btnPrintPageSet_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The setting form is seeded with the stored names, not the text boxes, so
				// cancelling it leaves everything unchanged.
				PrintSettingForm printSettingForm = new PrintSettingForm(1);
				printSettingForm.PrinterName = ControlPanelProperty.PrinterName;
				printSettingForm.PaperName = ControlPanelProperty.PaperName;
                if (printSettingForm.ShowDialog(this) == DialogResult.OK)
				{
					// The boxes show "" for a null name, but the property receives the raw value
					// from the setting form, which may be null.
					this.txtPrinterName.Text = printSettingForm.PrinterName ?? "";
					this.txtPaperSizeName.Text = printSettingForm.PaperName ?? "";
					// Printer and paper are tracked separately; changing only the paper sets only
					// PaperNameChanged.
					if (ControlPanelProperty.PrinterName != printSettingForm.PrinterName)
					{
						ControlPanelProperty.PrinterName = printSettingForm.PrinterName;
						ControlPanelProperty.PrinterNameChanged = true;
						mPropertyChanged = true;
						btnApply.Enabled = true;
					}
					if (ControlPanelProperty.PaperName != printSettingForm.PaperName)
					{
						ControlPanelProperty.PaperName = printSettingForm.PaperName;
						ControlPanelProperty.PaperNameChanged = true;
						mPropertyChanged = true;
						btnApply.Enabled = true;
					}
				}
			}
			catch (Exception ex)
			{
				string msg = "设置打印机和纸张属性 时出现错误！\r\n错误信息：" +
					ex.Message;
				ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, msg);
				MsgHelper.ShowErrorMsg(this, msg);
			}
		}

		private void btnPrintClear_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.txtPrinterName.Text = "";
				this.txtPaperSizeName.Text = "";
				// A null name also differs from "", so it is normalised to "" and flagged as
				// changed.
				if (ControlPanelProperty.PrinterName != "")
				{
					ControlPanelProperty.PrinterName = "";
					ControlPanelProperty.PrinterNameChanged = true;
					mPropertyChanged = true;
					btnApply.Enabled = true;
				}
				if (ControlPanelProperty.PaperName != "")
				{
					ControlPanelProperty.PaperName = "";
					ControlPanelProperty.PaperNameChanged = true;
					mPropertyChanged = true;
					btnApply.Enabled = true;
				}
			}
			catch (Exception ex)
			{
				string msg = "清除打印机和纸张 时出现错误！\r\n错误信息：" +
					ex.Message;
				ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, msg);
				MsgHelper.ShowErrorMsg(this, msg);
			}
		}

		private void txtOffsetX_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Uses the same write-back pattern as the grid size; any negative result is kept,
				// since the box minimum is -100000.
				decimal offsetX = MathHelper.AdjustValueFor02(txtOffsetX.Value);
				if (txtOffsetX.Value != offsetX)
				{
					txtOffsetX.Value = offsetX;
				}

				if (ControlPanelProperty.PrintOffsetX != txtOffsetX.Value)
				{
					ControlPanelProperty.PrintOffsetX = txtOffsetX.Value;
					ControlPanelProperty.PrintOffsetXChanged = true;
					mPropertyChanged = true;
					btnApply.Enabled = true;
				}	
			}
			catch (Exception ex)
			{
				string msg = "设置水平偏移属性 时出现错误！\r\n错误信息：" +
					ex.Message;
				ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, msg);
				MsgHelper.ShowErrorMsg(this, msg);
			}
		}
		private void txtOffsetY_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Mirrors the horizontal offset handler for the vertical offset box.
				decimal offsetY = MathHelper.AdjustValueFor02(txtOffsetY.Value);
				if (txtOffsetY.Value != offsetY)
				{
					txtOffsetY.Value = offsetY;
				}

				if (ControlPanelProperty.PrintOffsetY != txtOffsetY.Value)
				{
					ControlPanelProperty.PrintOffsetY = txtOffsetY.Value;
					ControlPanelProperty.PrintOffsetYChanged = true;
					mPropertyChanged = true;
					btnApply.Enabled = true;
				}
			}
			catch (Exception ex)
			{
				string msg = "设置垂直偏移属性 时出现错误！\r\n错误信息：" +
					ex.Message;
				ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, msg);
				MsgHelper.ShowErrorMsg(this, msg);
			}
		}

		private void txtControlPanelSizeWidth_TextChanged(object sender, System.EventArgs e)
		{			
			try
			{
				// The adjusted width is written back first, so the property always receives the
				// value the box finally shows.
				decimal width = MathHelper.AdjustValueFor02(txtControlPanelSizeWidth.Value);
				if (txtControlPanelSizeWidth.Value != width)
				{
					txtControlPanelSizeWidth.Value = width;
				}

				if (ControlPanelProperty.TemplateWidth != txtControlPanelSizeWidth.Value)
				{
					ControlPanelProperty.TemplateWidth = txtControlPanelSizeWidth.Value;
					ControlPanelProperty.TemplateWidthChanged = true;
					mPropertyChanged = true;
					btnApply.Enabled = true;
				}	
			}
			catch (Exception ex)
			{
				string msg = "设置模板宽度属性 时出现错误！\r\n错误信息：" +
					ex.Message;
				ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, msg);
				MsgHelper.ShowErrorMsg(this, msg);
			}
		}

		private void txtControlPanelSizeHeight_TextChanged(object sender, System.EventArgs e)
		{			
			try
			{
				// Same adjust, write-back and compare steps as the width handler.
				decimal height = MathHelper.AdjustValueFor02(txtControlPanelSizeHeight.Value);
				if (txtControlPanelSizeHeight.Value != height)
				{
					txtControlPanelSizeHeight.Value = height;
				}

				if (ControlPanelProperty.TemplateHeight != txtControlPanelSizeHeight.Value)
				{
					ControlPanelProperty.TemplateHeight = txtControlPanelSizeHeight.Value;
					ControlPanelProperty.TemplateHeightChanged = true;
					mPropertyChanged = true;
					btnApply.Enabled = true;
				}	
			}
			catch (Exception ex)
			{
				string msg = "设置模板高度属性 时出现错误！\r\n错误信息：" +
					ex.Message;
				ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, msg);
				MsgHelper.ShowErrorMsg(this, msg);
			}
		}

		private void cboTicketNO_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				// With a DropDownList style, Text is the selected item, so choosing the blank
				// entry stores "".
				if (ControlPanelProperty.TicketNOControl != cboTicketNO.Text)
				{
					ControlPanelProperty.TicketNOControl = cboTicketNO.Text;
					ControlPanelProperty.TicketNOControlChanged = true;
					mPropertyChanged = true;
					btnApply.Enabled = true;
				}	
			}
			catch (Exception ex)
			{
				string msg = "设置票据编号控件属性 时出现错误！\r\n错误信息：" +
					ex.Message;
				ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, msg);
				MsgHelper.ShowErrorMsg(this, msg);
			}
		}

		private void txtHSeparatorCount_TextChanged(object sender, System.EventArgs e)
		{			
			try
			{
				// Compares IntValue rather than the raw text, so typing that keeps the same
				// integer sets no flag.
				if (ControlPanelProperty.HSeparatorCount != txtHSeparatorCount.IntValue)
				{
					ControlPanelProperty.HSeparatorCount = txtHSeparatorCount.IntValue;
					ControlPanelProperty.HSeparatorCountChanged = true;
					mPropertyChanged = true;
					btnApply.Enabled = true;
				}	
			}
			catch (Exception ex)
			{
				string msg = "设置水平分区数量属性 时出现错误！\r\n错误信息：" +
					ex.Message;
				ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, msg);
				MsgHelper.ShowErrorMsg(this, msg);
			}
		}

		private void txtEditPWD_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				// The raw text is stored untrimmed, while ValidateProperty trims it before
				// deciding whether to confirm and comparing.
				if (ControlPanelProperty.EditPwd != txtEditPWD.Text)
				{
					ControlPanelProperty.EditPwd = txtEditPWD.Text;
					ControlPanelProperty.EditPwdChanged = true;
					mPropertyChanged = true;
					btnApply.Enabled = true;
				}	
			}
			catch (Exception ex)
			{
				string msg = "设置模板的修改密码 时出现错误！\r\n错误信息：" +
					ex.Message;
				ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, msg);
				MsgHelper.ShowErrorMsg(this, msg);
			}
		}

		private void btnDataSource_Click(object sender, System.EventArgs e)
		{
			// The data source form edits the panel's DataSource directly, outside the Apply/OK
			// flow, so its changes take effect whatever this dialog's result is.
			new DataSourceForm(ControlPanel.DataSource, ControlPanel).ShowDialog(this);
			// Bound controls are recalculated after the modal form closes, whatever result it
			// returned.
			ControlPanel.BindingInformation.ReCaculateAllControls();
		}
		private void btnTemplateVariable_Click(object sender, System.EventArgs e)
		{
			// Edits the panel's TemplateVariables directly, like the data source button, and then
			// also redraws the panel.
			new TemplateVariableForm(ControlPanel.TemplateVariables, ControlPanel).ShowDialog(this);
			ControlPanel.BindingInformation.ReCaculateAllControls();
			ControlPanel.Refresh();
		}
		
		#endregion

		#region 数据验证与处理

		//数据验证
		private bool ValidateProperty(out string msg)
		{
			// Checks run in this order and stop at the first failure. For example, a grid size of
			// 12 passes the first test, but 12 % 5 = 2 fails the second and focuses txtGridSize.
			if (ControlPanelProperty.GridSize <= 0)
			{
				msg = "网格大小不能为0。";
				SetTextBoxFocus(txtGridSize);
				return false;
			}
			if (ControlPanelProperty.GridSize % 5 != 0)
			{
				msg = "网格大小必须为5的整数倍。";
				SetTextBoxFocus(txtGridSize);
				return false;
			}
			// Width and height are read from the boxes rather than the property object; the
			// handlers keep the two equal.
			if (this.txtControlPanelSizeWidth.Value <= 0)
			{
				msg = "模板宽度不能小于等于0。";
				SetTextBoxFocus(this.txtControlPanelSizeWidth);
				return false;
			}
			if (this.txtControlPanelSizeHeight.Value <= 0)
			{
				msg = "模板高度不能小于等于0。";
				SetTextBoxFocus(this.txtControlPanelSizeHeight);
				return false;
			}
			if (this.txtHSeparatorCount.IntValue <= 0)
			{
				msg = "水平分区数量不能小于0。";
				SetTextBoxFocus(this.txtHSeparatorCount);
				return false;
			}

			// Only a password that is not blank after trimming needs confirmation; otherwise
			// validation passes with an empty message.
			if (txtEditPWD.Text.Trim().Length > 0)
			{
				ConfirmEditPwdForm confirmEditPwdForm = new ConfirmEditPwdForm();
				if (confirmEditPwdForm.ShowDialog(this) == DialogResult.OK)
				{
					// Compares the trimmed password with the confirmation form's ComfirmPwd
					// exactly, so case and inner spaces must match.
					if (txtEditPWD.Text.Trim() == confirmEditPwdForm.ComfirmPwd)
					{
						msg = "";
						return true;
					}
					else
					{
						msg = "密码确认不符。";
						return false;
					}
				}
				else
				{
					// Cancelling the confirmation fails validation with an empty message, so the
					// caller returns silently and nothing is applied.
					msg = "";
					return false;
				}
			}
			else
			{
				msg = "";
				return true;
			}
		}

		//设置打印机显示
		private void SetPrintAndPage(string printerName, string pageName)
		{
			// The printer is selected only if the name appears among
			// PrinterSettings.InstalledPrinters.
			if (printerName.Length > 0)
			{
				for (int i = 0; i < System.Drawing.Printing.PrinterSettings.InstalledPrinters.Count; i++)
				{
					if (printerName == System.Drawing.Printing.PrinterSettings.InstalledPrinters[i])
					{
						this.printDialog.PrinterSettings.PrinterName = printerName;
						break;
					}
				}
				// Both dialogs point at printDocument, so their PrinterSettings are the
				// document's, and the name set through printDialog is read back here. If the
				// stored name is not installed, this shows whatever printer the document already
				// uses.
				this.txtPrinterName.Text = this.pageSetupDialog.PrinterSettings.PrinterName;
			}
			else
			{
				this.txtPrinterName.Text = "";
			}

			if (pageName.Length > 0)
			{
				// Searches the paper sizes of the printer just selected; the first size whose
				// PaperName matches is used.
				for (int i = 0; i < printDialog.PrinterSettings.PaperSizes.Count; i++)
				{
					if (printDialog.PrinterSettings.PaperSizes[i].PaperName == pageName)
					{
						this.pageSetupDialog.PageSettings.PaperSize = printDialog.PrinterSettings.PaperSizes[i];
						break;
					}
				}
				// If no size matched, the paper size the document's page settings already hold is
				// shown instead of the stored name.
				this.txtPaperSizeName.Text = this.pageSetupDialog.PageSettings.PaperSize.PaperName ?? "";
			}
			else
			{
				this.txtPaperSizeName.Text = "";
			}			
            // Margins are set to zero on the shared page settings; the page setup dialog also has
            // AllowMargins turned off.
            pageSetupDialog.PageSettings.Margins = new System.Drawing.Printing.Margins(0, 0, 0, 0);
			// This runs after the offsets were loaded from the property object, so the boxes end
			// up holding ControlPanel's own offsets.
			this.txtOffsetX.Value = ControlPanel.PrintOffsetX;
			this.txtOffsetY.Value = ControlPanel.PrintOffsetY;
		}

		#endregion
	}
}
