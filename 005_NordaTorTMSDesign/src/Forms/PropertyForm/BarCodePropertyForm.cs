/*
 * Barcode property dialog built on the label dialog; InitializeComponent resets tooltips, client
 * size, name and title.
 */
using System.Windows.Forms;
using System.Drawing;

using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis;

namespace NordaTor.TMS.Design.Forms.PropertyForm
{
    /// <summary>
    /// 条码属性对话框
    /// </summary>
    public class BarCodePropertyForm : LabelPropertyForm
    {
        private void InitializeComponent()
        {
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
            this.tlpHelpButtonInfo.SetToolTip(this.grpText, "设置标签控件的属性。");
            // 
            // txtContent
            // 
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
            this.tlpHelpButtonInfo.SetToolTip(this.tpbTextProperty, "设置标签控件的属性。");
            // 
            // chkMustInputDataBeforePrint
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.chkMustInputDataBeforePrint, "打印前不能为空。\r\n该属性用于指定在打印前，是否必须输入数据。");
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
            this.tlpHelpButtonInfo.SetToolTip(this.txtFormula, "公式定义。");
            // 
            // lblFormula
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.lblFormula, "公式定义。");
            // 
            // grpData
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.grpData, "设置标签控件的数据属性。");
            // 
            // grpFormat
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.grpFormat, "设置标签控件的格式属性。");
            // 
            // btnEditFormula
            // 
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
            // BarCodePropertyForm
            // 
            this.ClientSize = new System.Drawing.Size(474, 495);
            this.Name = "BarCodePropertyForm";
            this.Text = "设置条形码控件属性";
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
    }
}
