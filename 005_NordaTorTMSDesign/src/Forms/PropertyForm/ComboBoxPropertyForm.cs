/*
 * Property dialog for combo box controls. It builds on the label property form and adds read-only,
 * word-disperse, auto-font-size and list-item fields. ApplyPropertyObjectToForm loads a
 * ComboboxControlProperty into the widgets and only then attaches the change handlers. Each
 * handler writes its value back into that same property object, sets the matching *Changed flag,
 * sets mPropertyChanged and enables Apply. ApplyPropertyToControls wraps the edited object in a
 * ModifyComboBoxProperty command over the current selection, then executes it and pushes it. Auto
 * wrap, word disperse and auto font size exclude one another: checking any one clears and disables
 * the other two.
 */
namespace NordaTor.TMS.Design.Forms.PropertyForm
{
    using NordaTor.TMS.Common;
    using NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis;
    using NordaTor.TMS.Common.ControlPropertyManage.PropertyOperater;
    using NordaTor.TMS.Design;
    using NordaTor.Utility;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class ComboBoxPropertyForm : LabelPropertyForm
    {
        private CheckBox chkAutoFontSize;
        private CheckBox chkReadOnly;
        private CheckBox chkWordDisperse;
        private IContainer components;
        private ComboboxControlProperty mComboBoxControlProperty;
        private TextBox txtListItems;
        private Label lblListItems;

        public override string ClassName
        {
            get
            {
                return "NordaTor.TMS.Design.Forms.PropertyForm.ComboBoxPropertyForm";
            }
        }

        public ComboBoxPropertyForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Designer layout. It moves several inherited controls, adds the list-item box and
        /// read-only box to grpData and the two format boxes to grpFormat, and attaches help
        /// tooltips.
        /// </summary>
        private void InitializeComponent()
        {
            this.chkReadOnly = new System.Windows.Forms.CheckBox();
            this.chkWordDisperse = new System.Windows.Forms.CheckBox();
            this.chkAutoFontSize = new System.Windows.Forms.CheckBox();
            this.txtListItems = new System.Windows.Forms.TextBox();
            this.lblListItems = new System.Windows.Forms.Label();
            this.grpText.SuspendLayout();
            this.tpbTextProperty.SuspendLayout();
            this.grpData.SuspendLayout();
            this.grpFormat.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numLineWidthSet)).BeginInit();
            this.grpFacade.SuspendLayout();
            this.grpLayout.SuspendLayout();
            this.grpAction.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtControlSizeH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtControlSizeW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtControlPositionY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtControlPositionX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTabIndex)).BeginInit();
            this.grpDesign.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tpgNormal.SuspendLayout();
            this.grpBorderBase.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpText
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.grpText, "设置下拉列表控件的属性。");
            // 
            // txtContent
            // 
            this.txtContent.Location = new System.Drawing.Point(51, 17);
            this.txtContent.Multiline = false;
            this.txtContent.Size = new System.Drawing.Size(367, 21);
            this.tlpHelpButtonInfo.SetToolTip(this.txtContent, "文本内容。");
            // 
            // lblTextContent
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.lblTextContent, "文本内容。");
            // 
            // lblFont
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.lblFont, "文本字体。");
            // 
            // txtFont
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.txtFont, "文本字体。");
            // 
            // btnFont
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.btnFont, "设置文本字体。");
            // 
            // cboAlignment
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.cboAlignment, "选择文本的水平对齐方式。");
            // 
            // lblAlignment
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.lblAlignment, "文本的水平对齐方式。");
            // 
            // cboLineAlignment
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.cboLineAlignment, "选择文本的垂直对齐方式。");
            // 
            // lblLineAlignment
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.lblLineAlignment, "文本的垂直对齐方式。");
            // 
            // chkRightToLeft
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.chkRightToLeft, "设置文本是否从右到左显示。");
            // 
            // chkVertical
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.chkVertical, "设置文本是否垂直显示。");
            // 
            // chkAutoWrap
            // 
            this.chkAutoWrap.Location = new System.Drawing.Point(291, 20);
            this.tlpHelpButtonInfo.SetToolTip(this.chkAutoWrap, "设置文本是否自动换行。");
            // 
            // lblTextColorSample
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.lblTextColorSample, "文本颜色。");
            // 
            // btnTextColor
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.btnTextColor, "设置文本颜色。");
            // 
            // lblTextColor
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.lblTextColor, "文本颜色。");
            // 
            // tpbTextProperty
            // 
            this.tpbTextProperty.Text = "下拉列表";
            this.tlpHelpButtonInfo.SetToolTip(this.tpbTextProperty, "设置下拉列表控件的属性。");
            this.tpbTextProperty.ToolTipText = "设置下拉列表控件的属性。";
            // 
            // chkMustInputDataBeforePrint
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.chkMustInputDataBeforePrint, "打印前不能为空。\r\n该属性用于指定在打印前，是否必须输入数据。");
            this.chkMustInputDataBeforePrint.Visible = true;
            // 
            // cboBorderStyle
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.cboBorderStyle, "选择边框样式。");
            // 
            // lblBorderStyle
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.lblBorderStyle, "边框样式。");
            // 
            // txtFormula
            // 
            this.txtFormula.Location = new System.Drawing.Point(51, 139);
            this.txtFormula.TabIndex = 5;
            this.tlpHelpButtonInfo.SetToolTip(this.txtFormula, "公式定义。");
            // 
            // lblFormula
            // 
            this.lblFormula.Location = new System.Drawing.Point(7, 143);
            this.lblFormula.TabIndex = 4;
            this.tlpHelpButtonInfo.SetToolTip(this.lblFormula, "公式定义。");
            // 
            // grpData
            // 
            this.grpData.Controls.Add(this.txtListItems);
            this.grpData.Controls.Add(this.lblListItems);
            this.grpData.Controls.Add(this.chkReadOnly);
            this.grpData.Size = new System.Drawing.Size(427, 195);
            this.tlpHelpButtonInfo.SetToolTip(this.grpData, "设置下拉列表控件的数据属性。");
            this.grpData.Controls.SetChildIndex(this.btnEditFormula, 0);
            this.grpData.Controls.SetChildIndex(this.lblFormula, 0);
            this.grpData.Controls.SetChildIndex(this.lblTextContent, 0);
            this.grpData.Controls.SetChildIndex(this.chkReadOnly, 0);
            this.grpData.Controls.SetChildIndex(this.lblListItems, 0);
            this.grpData.Controls.SetChildIndex(this.txtListItems, 0);
            this.grpData.Controls.SetChildIndex(this.txtFormula, 0);
            this.grpData.Controls.SetChildIndex(this.txtContent, 0);
            // 
            // grpFormat
            // 
            this.grpFormat.Controls.Add(this.chkWordDisperse);
            this.grpFormat.Controls.Add(this.chkAutoFontSize);
            this.grpFormat.Location = new System.Drawing.Point(12, 214);
            this.grpFormat.Size = new System.Drawing.Size(427, 98);
            this.tlpHelpButtonInfo.SetToolTip(this.grpFormat, "设置下拉列表控件的格式属性。");
            this.grpFormat.Controls.SetChildIndex(this.chkAutoFontSize, 0);
            this.grpFormat.Controls.SetChildIndex(this.chkWordDisperse, 0);
            this.grpFormat.Controls.SetChildIndex(this.chkAutoWrap, 0);
            this.grpFormat.Controls.SetChildIndex(this.chkVertical, 0);
            this.grpFormat.Controls.SetChildIndex(this.chkRightToLeft, 0);
            this.grpFormat.Controls.SetChildIndex(this.lblLineAlignment, 0);
            this.grpFormat.Controls.SetChildIndex(this.lblAlignment, 0);
            this.grpFormat.Controls.SetChildIndex(this.cboLineAlignment, 0);
            this.grpFormat.Controls.SetChildIndex(this.cboAlignment, 0);
            // 
            // btnEditFormula
            // 
            this.btnEditFormula.Location = new System.Drawing.Point(387, 139);
            this.tlpHelpButtonInfo.SetToolTip(this.btnEditFormula, "编辑公式");
            // 
            // chkPreviewPrintData
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.chkPreviewPrintData, "预览或打印时，是否显示控件的文本内容。");
            // 
            // cmdColorSet
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.cmdColorSet, "设置控件的边框颜色。");
            // 
            // lblLineColor
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.lblLineColor, "控件的边框颜色。");
            // 
            // lblColorSample
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.lblColorSample, "控件的边框颜色。");
            // 
            // lblLineWidthSample
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.lblLineWidthSample, "边框示例。");
            // 
            // lblBackColorSample
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.lblBackColorSample, "控件的背景颜色。");
            // 
            // btnBackColor
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.btnBackColor, "设置控件的背景颜色。");
            // 
            // lblBackColor
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.lblBackColor, "控件的背景颜色。");
            // 
            // chkTransparence
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.chkTransparence, "是否背景透明。");
            // 
            // chkDisplayBorder
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.chkDisplayBorder, "是否显示边框。\r\n用于指定在显示、预览、打印时是否绘制边框。");
            // 
            // lblBorderSample
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.lblBorderSample, "边框示例。");
            // 
            // numLineWidthSet
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.numLineWidthSet, "控件的边框宽度。");
            // 
            // chkPreviewPrintBorder
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.chkPreviewPrintBorder, "预览或打印时，是否显示控件的边框。\r\n在预览或打印时，三维边框样式将显示为单边框。");
            // 
            // lblLineWidth
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.lblLineWidth, "控件的边框宽度。");
            // 
            // lblControlSizeH
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.lblControlSizeH, "控件的边框高度。");
            // 
            // lblControlSizeW
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.lblControlSizeW, "控件的边框宽度。");
            // 
            // lblControlPositionX
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.lblControlPositionX, "控件左上角的横坐标。");
            // 
            // lblControlPositionY
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.lblControlPositionY, "控件左上角的纵坐标。");
            // 
            // chkLocked
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.chkLocked, "是否锁定。\r\n如果锁定，则不能使用鼠标调整控件的大小和位置。");
            // 
            // txtName
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.txtName, "控件的名称。\r\n名称忽略大小写。两个控件的名称不能相同。");
            // 
            // lblName
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.lblName, "控件的名称。\r\n名称忽略大小写。两个控件的名称不能相同。");
            // 
            // chkDisplay
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.chkDisplay, "是否显示控件。\r\n用于指定在屏幕上显示模板时，是否绘制本控件。");
            // 
            // chkPreview
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.chkPreview, "是否预览控件。\r\n用于指定在预览模板时，是否绘制本控件。");
            // 
            // chkPrint
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.chkPrint, "是否打印。\r\n用于指定在进行预览、打印时是否绘制本控件。");
            // 
            // lblTabIndex
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.lblTabIndex, "Tab键次序。\r\n用于指定通过Tab键切换控件时的顺序。\r\n在设计器中可以通过Ctrl+Tab键切换控件，-1表示不接受Tab键。");
            // 
            // lblAlias
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.lblAlias, "控件的别名。\r\n用于在提示信息中标识本控件。");
            // 
            // txtAlias
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.txtAlias, "控件的别名。\r\n用于在提示信息中标识本控件。");
            // 
            // grpFacade
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.grpFacade, "设置控件的外观属性。");
            // 
            // grpLayout
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.grpLayout, "设置控件的布局");
            // 
            // grpAction
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.grpAction, "设置控件的行为属性。");
            // 
            // txtControlSizeH
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.txtControlSizeH, "控件的边框高度。");
            // 
            // txtControlSizeW
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.txtControlSizeW, "控件的边框宽度。");
            // 
            // txtControlPositionY
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.txtControlPositionY, "控件左上角的纵坐标。");
            // 
            // txtControlPositionX
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.txtControlPositionX, "控件左上角的横坐标。");
            // 
            // txtTabIndex
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.txtTabIndex, "Tab键次序。\r\n用于指定通过Tab键切换控件时的顺序。\r\n在设计器中可以通过Ctrl+Tab键切换控件，-1表示不接受Tab键。");
            // 
            // grpDesign
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.grpDesign, "设置控件的设计属性。");
            // 
            // tabControl
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.tabControl, "设置控件的属性。");
            // 
            // tpgNormal
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.tpgNormal, "设置控件的基本属性。");
            // 
            // btnOK
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.btnOK, "应用属性更改并关闭窗口。");
            // 
            // btnApply
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.btnApply, "应用属性更改但不关闭窗口。");
            // 
            // grpBorderBase
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.grpBorderBase, "设置控件的基本属性。");
            // 
            // btnCancel
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.btnCancel, "取消属性更改并关闭窗口。");
            // 
            // chkReadOnly
            // 
            this.chkReadOnly.AutoSize = true;
            this.chkReadOnly.Location = new System.Drawing.Point(51, 168);
            this.chkReadOnly.Name = "chkReadOnly";
            this.chkReadOnly.Size = new System.Drawing.Size(48, 16);
            this.chkReadOnly.TabIndex = 6;
            this.chkReadOnly.Text = "只读";
            this.tlpHelpButtonInfo.SetToolTip(this.chkReadOnly, "是否只读。\r\n如果只读，则不能在控件中输入数据。");
            // 
            // chkWordDisperse
            // 
            this.chkWordDisperse.AutoSize = true;
            this.chkWordDisperse.Location = new System.Drawing.Point(181, 74);
            this.chkWordDisperse.Name = "chkWordDisperse";
            this.chkWordDisperse.Size = new System.Drawing.Size(72, 16);
            this.chkWordDisperse.TabIndex = 8;
            this.chkWordDisperse.Text = "分散对齐";
            this.tlpHelpButtonInfo.SetToolTip(this.chkWordDisperse, "设置文字分散对齐。");
            // 
            // chkAutoFontSize
            // 
            this.chkAutoFontSize.AutoSize = true;
            this.chkAutoFontSize.Location = new System.Drawing.Point(291, 48);
            this.chkAutoFontSize.Name = "chkAutoFontSize";
            this.chkAutoFontSize.Size = new System.Drawing.Size(96, 16);
            this.chkAutoFontSize.TabIndex = 7;
            this.chkAutoFontSize.Text = "自动调整字体";
            this.tlpHelpButtonInfo.SetToolTip(this.chkAutoFontSize, "设置自动调整字体大小。");
            // 
            // txtListItems
            // 
            this.txtListItems.Location = new System.Drawing.Point(51, 46);
            this.txtListItems.Multiline = true;
            this.txtListItems.Name = "txtListItems";
            this.txtListItems.Size = new System.Drawing.Size(367, 87);
            this.txtListItems.TabIndex = 3;
            this.tlpHelpButtonInfo.SetToolTip(this.txtListItems, "下拉列表的列表项。");
            // 
            // lblListItems
            // 
            this.lblListItems.AutoSize = true;
            this.lblListItems.Location = new System.Drawing.Point(5, 49);
            this.lblListItems.Name = "lblListItems";
            this.lblListItems.Size = new System.Drawing.Size(53, 12);
            this.lblListItems.TabIndex = 2;
            this.lblListItems.Text = "列表项：";
            this.tlpHelpButtonInfo.SetToolTip(this.lblListItems, "下拉列表的列表项。");
            // 
            // ComboBoxPropertyForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(474, 495);
            this.Name = "ComboBoxPropertyForm";
            this.Text = "设置下拉列表控件属性";
            this.tlpHelpButtonInfo.SetToolTip(this, "设置控件的属性。");
            this.grpText.ResumeLayout(false);
            this.tpbTextProperty.ResumeLayout(false);
            this.grpData.ResumeLayout(false);
            this.grpData.PerformLayout();
            this.grpFormat.ResumeLayout(false);
            this.grpFormat.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numLineWidthSet)).EndInit();
            this.grpFacade.ResumeLayout(false);
            this.grpFacade.PerformLayout();
            this.grpLayout.ResumeLayout(false);
            this.grpLayout.PerformLayout();
            this.grpAction.ResumeLayout(false);
            this.grpAction.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtControlSizeH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtControlSizeW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtControlPositionY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtControlPositionX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTabIndex)).EndInit();
            this.grpDesign.ResumeLayout(false);
            this.grpDesign.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.tpgNormal.ResumeLayout(false);
            this.grpBorderBase.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The cast throws if the caller passes anything other than a ComboboxControlProperty. The
        /// field is set before the base call, so the object is already in place while the base form
        /// loads its part.
        /// </summary>
        protected override void ApplyPropertyObjectToForm(ControlProperty controlProperty)
        {
            this.mComboBoxControlProperty = (ComboboxControlProperty)controlProperty;
            base.ApplyPropertyObjectToForm(controlProperty);

            // When a value is not defined, the box is shown as indeterminate rather than as a
            // guessed true or false.
            if (this.mComboBoxControlProperty.ReadOnlyDefined)
            {
                this.chkReadOnly.Checked = this.mComboBoxControlProperty.ReadOnly;
            }
            else
            {
                this.chkReadOnly.Checked = true;
                this.chkReadOnly.CheckState = CheckState.Indeterminate;
            }

            if (this.mComboBoxControlProperty.WordDisperseDefined)
            {
                this.chkWordDisperse.Checked = this.mComboBoxControlProperty.WordDisperse;
            }
            else
            {
                this.chkWordDisperse.Checked = true;
                this.chkWordDisperse.CheckState = CheckState.Indeterminate;
            }

            if (this.mComboBoxControlProperty.AutoFontSizeDefined)
            {
                this.chkAutoFontSize.Checked = this.mComboBoxControlProperty.AutoFontSize;
            }
            else
            {
                this.chkAutoFontSize.Checked = true;
                this.chkAutoFontSize.CheckState = CheckState.Indeterminate;
            }

            if (this.mComboBoxControlProperty.ListItemsDefined)
            {
                this.txtListItems.Text = this.mComboBoxControlProperty.ListItems;
            }
            else
            {
                this.txtListItems.Text = "";
            }

            // These replays pass a null sender. The exclusivity rules then adjust which boxes are
            // enabled, but nothing is written back to the property object.
            if (this.chkAutoWrap.Checked)
            {
                this.chkAutoWrap_CheckedChanged(null, null);
            }

            // CheckState is compared here rather than Checked, because an indeterminate box also
            // reports Checked as true. Only a definite value should disable the other boxes.
            if (this.chkWordDisperse.CheckState == CheckState.Checked)
            {
                this.chkWordDisperse_CheckedChanged(null, null);
            }

            if (this.chkAutoFontSize.CheckState == CheckState.Checked)
            {
                this.chkAutoFontSize_CheckedChanged(null, null);
            }

            this.SetActionInfoText();

            // The handlers are attached only after loading. Otherwise the assignments above would
            // fire them and mark the property as changed before the user has edited anything.
            this.chkReadOnly.CheckedChanged += new EventHandler(this.chkReadOnly_CheckedChanged);
            this.chkWordDisperse.CheckedChanged += new EventHandler(this.chkWordDisperse_CheckedChanged);
            this.chkAutoFontSize.CheckedChanged += new EventHandler(this.chkAutoFontSize_CheckedChanged);
            this.txtListItems.TextChanged += new EventHandler(this.txtListItems_TextChanged);
            this.chkAutoWrap.CheckedChanged += new EventHandler(this.chkAutoWrap_CheckedChanged);
        }

        /// <summary>
        /// On failure, msg carries the operater's explanation back to the caller.
        /// </summary>
        protected override bool ValidateProperty(out string msg)
        {
            ComboBoxPropertyOperater operater = new ComboBoxPropertyOperater();
            return operater.ValidateControlProperty(this.mComboBoxControlProperty, this.ControlPanel, out msg);
        }

        /// <summary>
        /// This does nothing unless a handler has set mPropertyChanged. Selected controls are keyed
        /// "0", "1", … in selection order. The command is executed and then pushed so it can be
        /// undone. The flag is reset so a second Apply makes no duplicate command.
        /// </summary>
        protected override void ApplyPropertyToControls()
        {
            if (this.mPropertyChanged)
            {
                var selectedControls = new System.Collections.Hashtable();
                for (int i = 0; i < this.ControlsList.SelectionCount; i++)
                {
                    selectedControls.Add(i.ToString(), this.ControlsList.GetSelectedObject(i));
                }

                var command = new NordaTor.TMS.Design.Commands.ComboBoxCommands.ModifyComboBoxProperty(this.ControlPanel, selectedControls, this.mComboBoxControlProperty);
                command.Execute();
                NordaTor.TMS.Design.Commands.CommandManager.PushCommand(command);

                this.mPropertyChanged = false;
                this.ControlPanel.SetDirty();
                this.ControlPanel.Refresh();
            }
        }

        /// <summary>
        /// A non-empty formula checks read-only and an empty formula unchecks it. Once the handlers
        /// are attached, that change flows into the property through chkReadOnly_CheckedChanged.
        /// </summary>
        protected override void FormulaChanged(string formula)
        {
            base.FormulaChanged(formula);
            this.chkReadOnly.Checked = formula.Length > 0;
        }

        /// <summary>
        /// Exceptions are logged and shown to the user, so a failed write does not escape the
        /// event.
        /// </summary>
        private void chkReadOnly_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                this.mComboBoxControlProperty.ReadOnly = this.chkReadOnly.Checked;
                this.mComboBoxControlProperty.ReadOnlyChanged = true;

                this.mPropertyChanged = true;
                this.btnApply.Enabled = true;
            }
            catch (Exception exp)
            {
                string msg = "设置只读属性 时出现错误！\r\n错误信息：" + exp.Message;
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, msg);
                MsgHelper.ShowErrorMsg(this, msg);
            }
        }

        /// <summary>
        /// A null sender comes from the load-time replay. In that case only the enabled states
        /// change and the property is left untouched.
        /// </summary>
        private void chkWordDisperse_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (sender != null)
                {
                    this.mComboBoxControlProperty.WordDisperse = this.chkWordDisperse.Checked;
                    this.mComboBoxControlProperty.WordDisperseChanged = true;

                    this.mPropertyChanged = true;
                    this.btnApply.Enabled = true;
                }

                // Clearing auto font size here raises its handler if the handlers are attached, so
                // its cleared value is also recorded in the property.
                if (this.chkWordDisperse.Checked)
                {
                    this.chkAutoWrap.Checked = false;
                    this.chkAutoWrap.Enabled = false;
                    this.chkAutoFontSize.Checked = false;
                    this.chkAutoFontSize.Enabled = false;
                }
                else
                {
                    this.chkAutoWrap.Enabled = true;
                    this.chkAutoFontSize.Enabled = true;
                }
            }
            catch (Exception exp)
            {
                string msg = "设置文字分散对齐属性 时出现错误！\r\n错误信息：" + exp.Message;
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, msg);
                MsgHelper.ShowErrorMsg(this, msg);
            }
        }

        /// <summary>
        /// This mirrors the word-disperse handler: a null sender skips the write, and checking the
        /// box disables auto wrap and word disperse.
        /// </summary>
        private void chkAutoFontSize_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (sender != null)
                {
                    this.mComboBoxControlProperty.AutoFontSize = this.chkAutoFontSize.Checked;
                    this.mComboBoxControlProperty.AutoFontSizeChanged = true;

                    this.mPropertyChanged = true;
                    this.btnApply.Enabled = true;
                }

                if (this.chkAutoFontSize.Checked)
                {
                    this.chkAutoWrap.Checked = false;
                    this.chkAutoWrap.Enabled = false;
                    this.chkWordDisperse.Checked = false;
                    this.chkWordDisperse.Enabled = false;
                }
                else
                {
                    this.chkAutoWrap.Enabled = true;
                    this.chkWordDisperse.Enabled = true;
                }
            }
            catch (Exception exp)
            {
                string msg = "设置自动调整文字大小属性 时出现错误！\r\n错误信息：" + exp.Message;
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, msg);
                MsgHelper.ShowErrorMsg(this, msg);
            }
        }

        /// <summary>
        /// Every text change stores the whole box text as ListItems and marks it changed.
        /// </summary>
        private void txtListItems_TextChanged(object sender, EventArgs e)
        {
            try
            {
                this.mComboBoxControlProperty.ListItems = this.txtListItems.Text;
                this.mComboBoxControlProperty.ListItemsChanged = true;

                this.mPropertyChanged = true;
                this.btnApply.Enabled = true;
            }
            catch (Exception exp)
            {
                string msg = "设置列表项属性 时出现错误！\r\n错误信息：" + exp.Message;
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, msg);
                MsgHelper.ShowErrorMsg(this, msg);
            }
        }

        /// <summary>
        /// Only the enabled states of the other two boxes change here; this handler writes nothing
        /// to the combo box property.
        /// </summary>
        private void chkAutoWrap_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkAutoWrap.Checked)
            {
                this.chkWordDisperse.Checked = false;
                this.chkWordDisperse.Enabled = false;
                this.chkAutoFontSize.Checked = false;
                this.chkAutoFontSize.Enabled = false;
            }
            else
            {
                this.chkWordDisperse.Enabled = true;
                this.chkAutoFontSize.Enabled = true;
            }
        }
    }
}
