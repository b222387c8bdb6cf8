/*
 * Defines the property dialog for ellipse controls, built on the rectangle property dialog.
 * InitializeComponent only attaches tooltips to controls inherited from the base form and sets the
 * window size, name and title. ValidateProperty checks the edited EllipseControlProperty through
 * EllipsePropertyOperater. ApplyPropertyToControls wraps the change in a ModifyEllipseProperty
 * command that covers every selected control. Both methods cast mControlProperty, so it must hold
 * an EllipseControlProperty.
 */
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis;
using NordaTor.TMS.Common.ControlPropertyManage.PropertyOperater;
using NordaTor.TMS.Design.Commands.EllipseCommands;


namespace  NordaTor.TMS.Design.Forms.PropertyForm
{
    /// <summary>
    /// 椭圆控件属性窗口。
    /// </summary>
    public class EllipsePropertyForm : RectanglePropertyForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region 代码块（继承父类的方法）

        #region 窗体设计器代码
        /// <summary>
        /// Initialization and layout are suspended around the tooltip assignments and resumed in
        /// matching order at the end, so the inherited controls are laid out once.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(numLineWidthSet)).BeginInit();
            this.grpFacade.SuspendLayout();
            this.grpLayout.SuspendLayout();
            this.grpAction.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(txtControlSizeH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtControlSizeW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtControlPositionY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtControlPositionX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtTabIndex)).BeginInit();
            this.grpDesign.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tpgNormal.SuspendLayout();
            this.grpBorderBase.SuspendLayout();
            this.SuspendLayout();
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
            this.tlpHelpButtonInfo.SetToolTip(this.chkDisplayBorder, "是否显示边框。\r\n用于指定在屏幕上显示模板时，是否绘制边框。");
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
            this.tlpHelpButtonInfo.SetToolTip(this.chkPreviewPrintBorder, "预览或打印时，是否显示控件的边框。\r\n注意：在预览或打印时，三维边框样式将显示为单边框。");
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
            this.tlpHelpButtonInfo.SetToolTip(this.chkPrint, "是否打印控件。用于指定在打印模板时，是否绘制本控件。");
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
            // EllipsePropertyForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(474, 495);
            this.Name = "EllipsePropertyForm";
            this.Text = "设置椭圆控件属性";
            this.tlpHelpButtonInfo.SetToolTip(this, "设置控件的属性。");
            ((System.ComponentModel.ISupportInitialize)(numLineWidthSet)).EndInit();
            this.grpFacade.ResumeLayout(false);
            this.grpFacade.PerformLayout();
            this.grpLayout.ResumeLayout(false);
            this.grpLayout.PerformLayout();
            this.grpAction.ResumeLayout(false);
            this.grpAction.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(txtControlSizeH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtControlSizeW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtControlPositionY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtControlPositionX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtTabIndex)).EndInit();
            this.grpDesign.ResumeLayout(false);
            this.grpDesign.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.tpgNormal.ResumeLayout(false);
            this.grpBorderBase.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        #region 填充ClassName
        public override string ClassName
        {
            get
            {
                // Returns the fully qualified type name as a fixed string, so the string must
                // change if the class is renamed or moved.
                return "NordaTor.TMS.Design.Forms.PropertyForm.EllipsePropertyForm";
            }
        }
        #endregion
        #endregion
        public EllipsePropertyForm()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 代码块（本类的一般方法及静态方法）
        //当应用属性时，需要重载的根据格式校正属性的方法
        protected override bool ValidateProperty(out string msg)
        {
            EllipsePropertyOperater propertyManageInstance = new EllipsePropertyOperater();
            return propertyManageInstance.ValidateControlProperty(
                                                (EllipseControlProperty)this.mControlProperty
                                                ,this.ControlPanel
                                                ,out msg);
        }
        protected override void ApplyPropertyToControls()
        {
            // Skips all work when nothing has been edited since the last apply.
            if (this.mPropertyChanged)
            {
                //改变选中的控件的属性
                Hashtable indexWithControlOjbect = new Hashtable();
                // Selected controls are keyed by their selection index as a string, such as "0",
                // "1" and so on.
                for(int idx = 0; idx < ControlsList.SelectionCount; idx++)
                {
                    indexWithControlOjbect.Add(idx.ToString(), ControlsList.GetSelectedObject(idx));
                }
                ModifyEllipseProperty modifyCommand = new ModifyEllipseProperty(this.ControlPanel
                                                                            , indexWithControlOjbect
                                                                            , (EllipseControlProperty)this.mControlProperty);
                // The command is executed before it is pushed to CommandManager. The flag is then
                // reset, so a second apply with no new edits does nothing.
                modifyCommand.Execute();

                Commands.CommandManager.PushCommand(modifyCommand);
                mPropertyChanged = false;
                ControlPanel.SetDirty();
                ControlPanel.Refresh();
            }
        }
        #endregion
    }
}
