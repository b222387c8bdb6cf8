/*
 * Edits the properties of a line control in a form derived from ControlPropertyForm. It reuses the
 * base form's position and size inputs as the line's start and end coordinates.
 * ApplyPropertyObjectToForm fills the inputs from a LineControlProperty and supplies defaults for
 * undefined values. Only after that does it attach the colour and width handlers, so filling the
 * inputs does not count as a user edit. Each edit handler writes into mControlProperty, sets the
 * Defined and Changed flags, sets mPropertyChanged and enables Apply. ApplyPropertyToControls then
 * wraps all selected controls in a ModifyLineProperty command, executes it and pushes it to
 * CommandManager.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using NordaTor.TMS.Common;
using NordaTor.TMS.Design.DesignArea;
using NordaTor.TMS.Design.Commands;
using NordaTor.TMS.Common.ControlPropertyManage;
using NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis;
using NordaTor.TMS.Common.ControlPropertyManage.PropertyOperater;
using NordaTor.TMS.Design.Commands.LineCommands;
using NordaTor.Utility;

namespace NordaTor.TMS.Design.Forms.PropertyForm
{
    /// <summary>
    /// 设置直线控件属性的窗口。
    /// </summary>
    public class LinePropertyForm : ControlPropertyForm
    {
        #region 组件设计器生成的代码
        private System.Windows.Forms.Label lblLineColor;
        /// <summary>
        /// Shows the chosen line colour through its BackColor, which is set on Load and again after
        /// the colour dialog returns OK.
        /// </summary>
        private System.Windows.Forms.Label lblColorSample;
        private System.Windows.Forms.Button cmdColorSet;
        /// <summary>
        /// Painted by lblLineWidthSample_Paint as a preview of the current colour and width, and
        /// refreshed after every colour or width edit.
        /// </summary>
        private System.Windows.Forms.Label lblLineWidthSample;
        private System.Windows.Forms.Label lblLineWidth;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Holds the line width in millimetres, as its neighbouring label reads 毫米. The designer
        /// limits it to one decimal place, from 0.2 to 100000 in steps of 0.2.
        /// txtLineWidthSet_TextChanged copies its value into BorderWidth.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numLineWidthSet;

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {

            this.lblLineColor = new System.Windows.Forms.Label();
            this.lblColorSample = new System.Windows.Forms.Label();
            this.cmdColorSet = new System.Windows.Forms.Button();
            this.lblLineWidthSample = new System.Windows.Forms.Label();
            this.lblLineWidth = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.numLineWidthSet = new System.Windows.Forms.NumericUpDown();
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
            ((System.ComponentModel.ISupportInitialize)(this.numLineWidthSet)).BeginInit();
            this.SuspendLayout();
            this.lblControlSizeH.AutoSize = false;
            this.lblControlSizeH.Size = new System.Drawing.Size(77, 12);
            this.lblControlSizeH.Text = "终点纵坐标：";
            this.tlpHelpButtonInfo.SetToolTip(this.lblControlSizeH, "终点纵坐标。");
            this.lblControlSizeW.AutoSize = false;
            this.lblControlSizeW.Size = new System.Drawing.Size(77, 12);
            this.lblControlSizeW.Text = "终点横坐标：";
            this.tlpHelpButtonInfo.SetToolTip(this.lblControlSizeW, "终点横坐标。");
            this.lblControlPositionX.AutoSize = false;
            this.lblControlPositionX.Size = new System.Drawing.Size(77, 12);
            this.lblControlPositionX.Text = "起点横坐标：";
            this.tlpHelpButtonInfo.SetToolTip(this.lblControlPositionX, "起点横坐标。");
            this.lblControlPositionY.AutoSize = false;
            this.lblControlPositionY.Size = new System.Drawing.Size(77, 12);
            this.lblControlPositionY.Text = "起点纵坐标：";
            this.tlpHelpButtonInfo.SetToolTip(this.lblControlPositionY, "起点纵坐标。");
            this.tlpHelpButtonInfo.SetToolTip(this.chkLocked, "是否锁定。\r\n如果锁定，则不能使用鼠标调整控件的大小和位置。");
            this.tlpHelpButtonInfo.SetToolTip(this.txtName, "控件的名称。\r\n名称忽略大小写。两个控件的名称不能相同。");
            this.tlpHelpButtonInfo.SetToolTip(this.lblName, "控件的名称。\r\n名称忽略大小写。两个控件的名称不能相同。");
            this.tlpHelpButtonInfo.SetToolTip(this.chkDisplay, "是否显示控件。\r\n用于指定在屏幕上显示模板时，是否绘制本控件。");
            this.tlpHelpButtonInfo.SetToolTip(this.chkPreview, "是否预览控件。\r\n用于指定在预览模板时，是否绘制本控件。");
            this.tlpHelpButtonInfo.SetToolTip(this.chkPrint, "是否打印。\r\n用于指定在进行打印时是否绘制本控件。");
            this.tlpHelpButtonInfo.SetToolTip(this.lblTabIndex, "Tab键次序。\r\n用于指定通过Tab键切换控件时的顺序。\r\n在设计器中可以通过Ctrl+Tab键切换控件，-1表示不接受Tab键。");
            this.tlpHelpButtonInfo.SetToolTip(this.lblAlias, "控件的别名。\r\n用于在提示信息中标识本控件。");
            this.tlpHelpButtonInfo.SetToolTip(this.txtAlias, "控件的别名。\r\n用于在提示信息中标识本控件。");
            this.grpFacade.Controls.Add(this.numLineWidthSet);
            this.grpFacade.Controls.Add(this.lblLineWidthSample);
            this.grpFacade.Controls.Add(this.cmdColorSet);
            this.grpFacade.Controls.Add(this.lblLineWidth);
            this.grpFacade.Controls.Add(this.lblColorSample);
            this.grpFacade.Controls.Add(this.label1);
            this.grpFacade.Controls.Add(this.lblLineColor);
            this.grpFacade.Controls.Add(this.label2);
            this.grpFacade.Location = new System.Drawing.Point(12, 175);
            this.grpFacade.Size = new System.Drawing.Size(426, 76);
            this.tlpHelpButtonInfo.SetToolTip(this.grpFacade, "设置控件的外观属性。");
            this.grpFacade.Visible = true;
            this.tlpHelpButtonInfo.SetToolTip(this.grpLayout, "设置控件的布局");
            this.grpAction.Location = new System.Drawing.Point(12, 257);
            this.tlpHelpButtonInfo.SetToolTip(this.grpAction, "设置控件的行为属性。");
            this.txtControlSizeH.Location = new System.Drawing.Point(293, 45);
            this.txtControlSizeH.Size = new System.Drawing.Size(87, 21);
            this.tlpHelpButtonInfo.SetToolTip(this.txtControlSizeH, "终点纵坐标。");
            this.txtControlSizeW.Location = new System.Drawing.Point(293, 18);
            this.txtControlSizeW.Size = new System.Drawing.Size(87, 21);
            this.tlpHelpButtonInfo.SetToolTip(this.txtControlSizeW, "终点横坐标。");
            this.txtControlPositionY.Location = new System.Drawing.Point(87, 45);
            this.txtControlPositionY.Size = new System.Drawing.Size(87, 21);
            this.tlpHelpButtonInfo.SetToolTip(this.txtControlPositionY, "起点纵坐标。");
            this.txtControlPositionX.Location = new System.Drawing.Point(87, 18);
            this.txtControlPositionX.Size = new System.Drawing.Size(87, 21);
            this.tlpHelpButtonInfo.SetToolTip(this.txtControlPositionX, "起点横坐标。");
            this.tlpHelpButtonInfo.SetToolTip(this.txtTabIndex, "Tab键次序。\r\n用于指定通过Tab键切换控件时的顺序。\r\n在设计器中可以通过Ctrl+Tab键切换控件，-1表示不接受Tab键。");
            this.tlpHelpButtonInfo.SetToolTip(this.grpDesign, "设置控件的设计属性。");
            this.tlpHelpButtonInfo.SetToolTip(this.tabControl, "设置控件的基本属性。");
            this.tlpHelpButtonInfo.SetToolTip(this.tpgNormal, "设置控件的基本属性。");
            this.tlpHelpButtonInfo.SetToolTip(this.btnOK, "应用属性更改并关闭窗口。");
            this.tlpHelpButtonInfo.SetToolTip(this.btnApply, "应用属性更改但不关闭窗口。");
            this.tlpHelpButtonInfo.SetToolTip(this.grpBorderBase, "设置控件的基本属性。");
            this.tlpHelpButtonInfo.SetToolTip(this.btnCancel, "取消属性更改并关闭窗口。");
            this.lblLineColor.AutoSize = true;
            this.lblLineColor.Location = new System.Drawing.Point(15, 22);
            this.lblLineColor.Name = "lblLineColor";
            this.lblLineColor.Size = new System.Drawing.Size(53, 12);
            this.lblLineColor.TabIndex = 0;
            this.lblLineColor.Text = "颜  色：";
            this.tlpHelpButtonInfo.SetToolTip(this.lblLineColor, "线的颜色。");
            this.lblColorSample.BackColor = System.Drawing.Color.White;
            this.lblColorSample.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblColorSample.Location = new System.Drawing.Point(66, 18);
            this.lblColorSample.Name = "lblColorSample";
            this.lblColorSample.Size = new System.Drawing.Size(103, 21);
            this.lblColorSample.TabIndex = 1;
            this.tlpHelpButtonInfo.SetToolTip(this.lblColorSample, "线的颜色。");
            this.cmdColorSet.Font = new System.Drawing.Font("宋体", 8F);
            this.cmdColorSet.Location = new System.Drawing.Point(175, 18);
            this.cmdColorSet.Name = "cmdColorSet";
            this.cmdColorSet.Size = new System.Drawing.Size(31, 21);
            this.cmdColorSet.TabIndex = 2;
            this.cmdColorSet.Text = "...";
            this.tlpHelpButtonInfo.SetToolTip(this.cmdColorSet, "设置线的颜色。");
            this.lblLineWidthSample.BackColor = System.Drawing.Color.White;
            this.lblLineWidthSample.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblLineWidthSample.Location = new System.Drawing.Point(263, 18);
            this.lblLineWidthSample.Name = "lblLineWidthSample";
            this.lblLineWidthSample.Size = new System.Drawing.Size(147, 48);
            this.lblLineWidthSample.TabIndex = 7;
            this.tlpHelpButtonInfo.SetToolTip(this.lblLineWidthSample, "线条示例。");
            this.lblLineWidthSample.Paint += new System.Windows.Forms.PaintEventHandler(this.lblLineWidthSample_Paint);
            this.lblLineWidth.AutoSize = true;
            this.lblLineWidth.Location = new System.Drawing.Point(15, 49);
            this.lblLineWidth.Name = "lblLineWidth";
            this.lblLineWidth.Size = new System.Drawing.Size(53, 12);
            this.lblLineWidth.TabIndex = 3;
            this.lblLineWidth.Text = "线  宽：";
            this.tlpHelpButtonInfo.SetToolTip(this.lblLineWidth, "线的宽度。");
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(175, 49);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 5;
            this.label1.Text = "毫米";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(221, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 6;
            this.label2.Text = "示例：";
            this.tlpHelpButtonInfo.SetToolTip(this.label2, "线条示例。");
            this.numLineWidthSet.DecimalPlaces = 1;
            this.numLineWidthSet.Increment = new decimal(new int[] {
            2,
            0,
            0,
            65536});
            this.numLineWidthSet.Location = new System.Drawing.Point(66, 45);
            this.numLineWidthSet.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.numLineWidthSet.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            65536});
            this.numLineWidthSet.Name = "numLineWidthSet";
            this.numLineWidthSet.Size = new System.Drawing.Size(103, 21);
            this.numLineWidthSet.TabIndex = 4;
            this.tlpHelpButtonInfo.SetToolTip(this.numLineWidthSet, "线的宽度。");
            this.numLineWidthSet.Value = new decimal(new int[] {
            2,
            0,
            0,
            65536});
            // 
            // LinePropertyForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(474, 495);
            this.Name = "LinePropertyForm";
            this.Text = "设置直线控件属性";
            this.tlpHelpButtonInfo.SetToolTip(this, "设置控件的属性。");
            this.Load += new System.EventHandler(this.LinePropertyForm_Load);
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
            ((System.ComponentModel.ISupportInitialize)(this.numLineWidthSet)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #region 成员变量

        /// <summary>
        /// 直线控件的属性。
        /// </summary>
        private LineControlProperty mLineControlProperty;

        #endregion

        #region 属性

        /// <summary>
        /// 类的名字。
        /// </summary>
        public override string ClassName
        {
            // This is a literal equal to the namespace plus the class name, so renaming or moving
            // the class does not update it.
            get { return "NordaTor.TMS.Design.Forms.PropertyForm.LinePropertyForm"; }
        }

        #endregion

        #region 初始化

        /// <summary>
        /// 构造函数。
        /// </summary>
        public LinePropertyForm()
            : base()
        {
            // Must run before any input is touched. Besides creating the colour and width inputs,
            // it relabels the base position and size inputs as start and end coordinates.
            InitializeComponent();
            mLineControlProperty = null;
        }

        /// <summary>
        /// 清除所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on the managed dispose path, while the base
            // class is disposed in both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            
            base.Dispose(disposing);
        }

        #endregion

        #region 实现基类的方法
        /// <summary>
        /// 将属性对象内的数据应用到窗口上。
        /// </summary>
        /// <param name="controlProperty">要应用的属性。</param>
        protected override void ApplyPropertyObjectToForm(ControlProperty controlProperty)
        {
            // Throws InvalidCastException for any other property type. The typed reference kept
            // here is the object that ValidateProperty later checks.
            mLineControlProperty = (LineControlProperty)controlProperty;

            base.ApplyPropertyObjectToForm(controlProperty);

            //设置线条颜色
            lblColorSample.Refresh();

            //显示线条宽度
            if (mControlProperty.BorderWidthDefined)
            {
                // NumericUpDown.Value throws ArgumentOutOfRangeException when the stored width
                // lies outside 0.2 to 100000.
                numLineWidthSet.Value = mControlProperty.BorderWidth;
            }
            else
            {
                // Falls back to MTPHelper.PTOM when the property carries no width.
                numLineWidthSet.Value = MTPHelper.PTOM;
            }
            //显示线条宽度示例
            lblLineWidthSample.Refresh();

            //显示起点横坐标
            if (mLineControlProperty.StartPositionXDefined)
            {
                
                // The base position X input stands for the start X here, and a missing value shows
                // as 0.
                SetValueOfPositionX((decimal)mLineControlProperty.StartPosition.X);
            }
            else
            {
                SetValueOfPositionX((decimal)0);
            }

            //显示起点纵坐标
            if (mLineControlProperty.StartPositionYDefined)
            {
                
                SetValueOfPositionY((decimal)mLineControlProperty.StartPosition.Y);
            }
            else
            {
                SetValueOfPositionY((decimal)0);
            }

            //显示终点横坐标
            if (mLineControlProperty.EndPositionXDefined)
            {
                
                // The base width input stands for the end X here.
                SetValueOfSizeW((decimal)mLineControlProperty.EndPosition.X);
            }
            else
            {
                // An undefined end coordinate is shown as MTPHelper.PToM(2) rather than 0.
                SetValueOfSizeW(MTPHelper.PToM(2));
            }

            //显示终点纵坐标
            if (mLineControlProperty.EndPositionYDefined)
            {
                
                SetValueOfSizeH((decimal)mLineControlProperty.EndPosition.Y);
            }
            else
            {
                SetValueOfSizeH(MTPHelper.PToM(2));
            }

            //设置ActionInfo文本框的信息
            SetActionInfoText();

            //允许触发更改事件
            //设置线条颜色
            cmdColorSet.Click += new EventHandler(cmdColorSet_Click);
            //设置线条宽度
            numLineWidthSet.ValueChanged += new EventHandler(txtLineWidthSet_TextChanged);
        }


        /// <summary>
        /// 验证窗口中输入的数据是否合法。
        /// </summary>
        /// <param name="msg">如果验证失败，则提示信息。</param>
        /// <returns>验证是否成功。</returns>
        protected override bool ValidateProperty(out string msg)
        {
            // Validation is delegated to LinePropertyOperater, which checks the line property
            // against the panel and returns the message through msg.
            LinePropertyOperater tOperater = new LinePropertyOperater();

            return tOperater.ValidateControlProperty(mLineControlProperty, ControlPanel, out msg);
        }

        /// <summary>
        /// 将窗口中设置好的属性应用到控件上。
        /// </summary>
        protected override void ApplyPropertyToControls()
        {
            // Does nothing unless at least one edit handler has set mPropertyChanged since the
            // last apply.
            if (mPropertyChanged)
            {
                //构造要被设置属性的控件组合
                Hashtable tSelectionControls = new Hashtable();
                // Keys the selected controls by their index as a string, "0", "1" and so on, and
                // an empty selection gives an empty table.
                for (int i = 0; i < ControlsList.SelectionCount; i++)
                {
                    tSelectionControls.Add(i.ToString(), ControlsList.GetSelectedObject(i));
                }

                //更新控件属性
                ModifyLineProperty tModifyLineProperty = new ModifyLineProperty(ControlPanel, tSelectionControls, (LineControlProperty)mControlProperty);
                // The command is executed before it is pushed, so CommandManager receives a change
                // that is already applied.
                tModifyLineProperty.Execute();
                CommandManager.PushCommand(tModifyLineProperty);


                // Resetting the flag keeps a second Apply with no new edits from pushing a
                // duplicate command. The panel is then marked modified and redrawn.
                mPropertyChanged = false;
                ControlPanel.SetDirty();
                ControlPanel.Refresh();
            }
        }

        #endregion

        #region 事件处理函数
        /// <summary>
        /// 当窗口装载的时候。
        /// </summary>
        /// <param name="sender">触发此事件的对象。</param>
        /// <param name="e">事件参数。</param>
        private void LinePropertyForm_Load(object sender, EventArgs e)
        {
            try
            {
                // Any error here is both logged and shown to the user, and the form stays open.
                lblColorSample.BackColor = mControlProperty.BorderColor;
            }
            catch (Exception ex)
            {
                string tErrMsg = "直线属性设置窗口加载 时出现错误！" + "\r\n" + "错误信息：" + ex.Message;
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, tErrMsg);
                MsgHelper.ShowErrorMsg(this, tErrMsg);
            }
        }

        /// <summary>
        /// 当起点横坐标更改的时候。
        /// </summary>
        protected override void OnControlPositionXChanged()
        {
            LineControlProperty tLineControlProperty;
            try
            {
                tLineControlProperty = (LineControlProperty)mControlProperty;
                // Replaces only X and keeps the old Y, after converting the decimal input to
                // float.
                tLineControlProperty.StartPosition = new PointF(Convert.ToSingle(GetValueOfPositionX()), tLineControlProperty.StartPosition.Y);
                tLineControlProperty.StartPositionXDefined = true;
                tLineControlProperty.StartPositionXChanged = true;
                mPropertyChanged = true;
                btnApply.Enabled = true;
            }
            catch (Exception ex)
            {
                string tErrMsg = "设置直线起点的水平位置 时出现错误！" + "\r\n" + "错误信息：" + ex.Message;
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, tErrMsg);
                MsgHelper.ShowErrorMsg(this, tErrMsg);
            }
        }

        /// <summary>
        /// 当起点纵坐标更改的时候。
        /// </summary>
        protected override void OnControlPositionYChanged()
        {
            LineControlProperty tLineControlProperty;
            try
            {
                tLineControlProperty = (LineControlProperty)mControlProperty;
                // Replaces only Y and keeps the start X that is already stored.
                tLineControlProperty.StartPosition = new PointF(tLineControlProperty.StartPosition.X, Convert.ToSingle(GetValueOfPositionY()));
                tLineControlProperty.StartPositionYDefined = true;
                tLineControlProperty.StartPositionYChanged = true;
                mPropertyChanged = true;
                btnApply.Enabled = true;
            }
            catch (Exception ex)
            {
                string tErrMsg = "设置直线起点的垂直位置 时出现错误！" + "\r\n" + "错误信息：" + ex.Message;
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, tErrMsg);
                MsgHelper.ShowErrorMsg(this, tErrMsg);
            }
        }

        /// <summary>
        /// 当终点横坐标更改的时候。
        /// </summary>
        protected override void OnControlWidthChanged()
        {
            LineControlProperty tLineControlProperty;
            try
            {
                tLineControlProperty = (LineControlProperty)mControlProperty;
                // The base width handler is reused for the end X, and the old end Y is kept.
                tLineControlProperty.EndPosition = new PointF(Convert.ToSingle(GetValueOfSizeW()), tLineControlProperty.EndPosition.Y);
                tLineControlProperty.EndPositionXDefined = true;
                tLineControlProperty.EndPositionXChanged = true;
                mPropertyChanged = true;
                btnApply.Enabled = true;
            }
            catch (Exception ex)
            {
                string tErrMsg = "设置直线宽度属性 时出现错误！" + "\r\n" + "错误信息：" + ex.Message;
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, tErrMsg);
                MsgHelper.ShowErrorMsg(this, tErrMsg);
            }
        }

        /// <summary>
        /// 当终点纵坐标更改的时候。
        /// </summary>
        protected override void OnControlHeightChanged()
        {
            LineControlProperty tLineControlProperty;
            try
            {
                tLineControlProperty = (LineControlProperty)mControlProperty;
                // The base height handler is reused for the end Y, and the old end X is kept.
                tLineControlProperty.EndPosition = new PointF(tLineControlProperty.EndPosition.X, Convert.ToSingle(GetValueOfSizeH()));
                tLineControlProperty.EndPositionYDefined = true;
                tLineControlProperty.EndPositionYChanged = true;
                mPropertyChanged = true;
                btnApply.Enabled = true;
            }
            catch (Exception ex)
            {
                string tErrMsg = "设置直线高度属性 时出现错误！" + "\r\n" + "错误信息：" + ex.Message;
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, tErrMsg);
                MsgHelper.ShowErrorMsg(this, tErrMsg);
            }
        }

        /// <summary>
        /// 重绘示例框(线条宽度)。
        /// </summary>
        /// <param name="sender">触发此事件的对象。</param>
        /// <param name="e">事件参数。</param>
        private void lblLineWidthSample_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                //绘制示例线
                if ((mControlProperty != null) && mControlProperty.BorderWidthDefined && mControlProperty.BorderWidth > 0)
                {
                    // Nothing is drawn unless a positive width is defined, and the millimetre
                    // width is turned into a pen width by MTPHelper.MToP. The line runs
                    // horizontally through the middle of the clip rectangle with a 10-pixel inset
                    // at each end. For example, a 140×44 clip draws from (10,22) to (130,22),
                    // using integer halving.
                    Pen tPen = new Pen(mControlProperty.BorderColor, (float)MTPHelper.MToP(mControlProperty.BorderWidth));
                    e.Graphics.DrawLine(tPen, 10, e.ClipRectangle.Height / 2, e.ClipRectangle.Width - 10, e.ClipRectangle.Height / 2);
                }
            }
            catch (Exception ex)
            {
                string tErrMsg = "显示线宽示例 时出现错误！" + "\r\n" + "错误信息：" + ex.Message;
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, tErrMsg);
                MsgHelper.ShowErrorMsg(this, tErrMsg);
            }
        }

        /// <summary>
        /// 设置线条颜色。
        /// </summary>
        /// <param name="sender">触发此事件的对象。</param>
        /// <param name="e">事件参数。</param>
        private void cmdColorSet_Click(object sender, EventArgs e)
        {
            try
            {
                ColorDialog tColorDialog = new ColorDialog();
                // The dialog opens on the current colour, or on black when none is defined.
                if (mControlProperty.BorderColorDefined)
                {
                    tColorDialog.Color = mControlProperty.BorderColor;
                }
                else
                {
                    tColorDialog.Color = Color.Black;
                }


                // Only OK commits the colour and marks the form changed, while Cancel leaves the
                // property untouched. The sample is redrawn in either case.
                if (tColorDialog.ShowDialog(this) == DialogResult.OK)
                {
                    mControlProperty.BorderColor = tColorDialog.Color;
                    mControlProperty.BorderColorDefined = true;
                    mControlProperty.BorderColorChanged = true;
                    lblColorSample.BackColor = tColorDialog.Color;
                    mPropertyChanged = true;
                    btnApply.Enabled = true;
                }
                
                //重绘示例
                lblLineWidthSample.Refresh();

            }
            
            catch (Exception ex)
            {
                string tErrMsg = "设置线条颜色属性 时出现错误！" + "\r\n" + "错误信息：" + ex.Message;
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, tErrMsg);
                MsgHelper.ShowErrorMsg(this, tErrMsg);
            }
        }

        /// <summary>
        /// 设置线条宽度。
        /// </summary>
        /// <param name="sender">触发此事件的对象。</param>
        /// <param name="e">事件参数。</param>
        private void txtLineWidthSet_TextChanged(object sender, EventArgs e)
        {
           
            try
            {
                // The decimal millimetre value is stored directly with no conversion, and the
                // NumericUpDown range has already bounded it.
                mControlProperty.BorderWidth = numLineWidthSet.Value;
                mControlProperty.BorderWidthDefined = true;
                mControlProperty.BorderWidthChanged = true;

                //重绘示例
                lblLineWidthSample.Refresh();

                mPropertyChanged = true;
                btnApply.Enabled = true;
            }
            
            catch (Exception ex)
            {
                string tErrMsg = "设置线宽属性 时出现错误！" + "\r\n" + "错误信息：" + ex.Message;
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, tErrMsg);
                MsgHelper.ShowErrorMsg(this, tErrMsg);
            }
        }
        #endregion
    }
}
