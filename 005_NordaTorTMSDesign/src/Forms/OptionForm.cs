/*
 * Shows a dialog for editing designer settings. On Load it copies the stored values from
 * DesignAppInfo and BaseAppInfo into its controls. The controls then hold the pending values until
 * OK is pressed. The two colour sample labels keep the chosen colours in their BackColor. OK
 * writes the values back and raises AutoSaveIntervalChanged and ShowStateBarChanged for
 * subscribers. Cancel and "restore initial values" write nothing to the stored settings.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using NordaTor.TMS.Common;
using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Common.Forms.BaseForms;
using NordaTor.Utility;

namespace NordaTor.TMS.Design.Forms
{
    /// <summary>
    /// 选项窗体类
    /// </summary>
    internal class OptionForm : BaseDialogForm
    {
        /// <summary>
        /// Container disposed in Dispose when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblAutoSaveInterval;
        private System.Windows.Forms.NumericUpDown numAutoSaveInterval;
        private System.Windows.Forms.Label lblAutoSaveInervalTime;
        public System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label lblTemplateFormater;
        private System.Windows.Forms.ComboBox cboTemplateFormater;
        private System.Windows.Forms.Label lblShowStataBar;
        private System.Windows.Forms.CheckBox chkShowStateBar;
        private System.Windows.Forms.Label lblDefaultPath;
        private System.Windows.Forms.TextBox txtDefaultPath;
        private System.Windows.Forms.Button btnDefault;
        private System.Windows.Forms.FolderBrowserDialog bfdSelectDefaultPath;
        private System.Windows.Forms.GroupBox grpNewTemplateOption;
        /// <summary>
        /// Despite its prefix this is a NumericUpDown; its Value is a decimal that is copied
        /// straight to DesignAppInfo.DefaultGridSize.
        /// </summary>
        private System.Windows.Forms.NumericUpDown txtGridSize;
        private System.Windows.Forms.CheckBox chkDrawGrid;
        /// <summary>
        /// BackColor of this label is the pending grid colour that is read back on OK.
        /// </summary>
        private System.Windows.Forms.Label lblGridColorSample;
        private System.Windows.Forms.Label lblGridColor;
        private System.Windows.Forms.CheckBox chkDrawPositionLine;
        /// <summary>
        /// BackColor of this label is the pending background colour that is read back on OK.
        /// </summary>
        private System.Windows.Forms.Label lblBackgroundColorSample;
        private System.Windows.Forms.Button btnSetGridColor;
        private System.Windows.Forms.Button btnSetBackgroundColor;
        private System.Windows.Forms.Label lblBackgroundColor;
        private System.Windows.Forms.Label lblGridSize;
        private System.Windows.Forms.Label lblControlPanelSize;
        private System.Windows.Forms.Button btnRestoreInitValue;
        private System.Windows.Forms.GroupBox groupBox1;
        public System.Windows.Forms.Button btnCancel;

        /// <summary>
        /// 自动保存间隔更改
        /// </summary>
        internal event AutoSaveIntervalChangedEventHandler AutoSaveIntervalChanged;	//自动保存间隔更改

        /// <summary>
        /// 是否显示状态栏更改
        /// </summary>
        internal event ShowStateBarChangedEventHandler ShowStateBarChanged;	//显示状态栏

        /// <summary>
        /// 无参数的构造函数
        /// </summary> 
        internal OptionForm()
        {
            InitializeComponent();
        }

        #region 窗体事件
        private void OptionForm_Load(object sender, System.EventArgs e)
        {
            // If loading fails, the error is logged and shown, and any controls not yet filled
            // keep their designer defaults.
            string strError = "加载选项窗口时出现错误！";
            try
            {
                this.LoadOptions();
            }
            catch (Exception exp)
            {
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, strError + "错误描述：" + exp.Message);
                MsgHelper.ShowExclamationMsg(this, strError);
            }
        }

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            string strError = "保存选项时出现错误！";
            try
            {
                //自动保存间隔
                if (Convert.ToInt32(this.numAutoSaveInterval.Value) != DesignAppInfo.AutoSaveInterval)
                {
                    if (this.AutoSaveIntervalChanged != null)
                    {
                        this.AutoSaveIntervalChanged(new AutoSaveIntervalChangedArgs(Convert.ToInt32(numAutoSaveInterval.Value)));
                    }
                }


                TemplateFileFormat emunValue = TemplateFileFormat.Xml;
                // Index 0 is the "Xml" item and any other index is taken as binary, matching the
                // order of the combo box items.
                if (cboTemplateFormater.SelectedIndex == 0)
                {
                    emunValue = TemplateFileFormat.Xml;
                }
                else
                {
                    emunValue = TemplateFileFormat.Binary;
                }

                if (emunValue != DesignAppInfo.TemplateFileFormat)
                {
                    DesignAppInfo.TemplateFileFormat = emunValue;
                }


                // The event fires on every OK whenever it has subscribers, whether or not the
                // checkbox changed.
                if (this.ShowStateBarChanged != null)
                {
                    this.ShowStateBarChanged(new ShowStateBarChangedArgs(this.chkShowStateBar.Checked));
                }

                DesignAppInfo.DefaultPath = this.txtDefaultPath.Text;
                // Choosing a default directory also moves the current path to it.
                DesignAppInfo.CurrentPath = DesignAppInfo.DefaultPath;

                DesignAppInfo.DefaultDrawGrid = this.chkDrawGrid.Checked;
                DesignAppInfo.DefaultGridColor = this.lblGridColorSample.BackColor;
                DesignAppInfo.DefaultGridSize = this.txtGridSize.Value;
                DesignAppInfo.DefaultBackColor = this.lblBackgroundColorSample.BackColor;
                DesignAppInfo.DefaultDrawPositionLine = this.chkDrawPositionLine.Checked;
            }
            catch (Exception exp)
            {
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, strError + "错误描述：" + exp.Message);
                MsgHelper.ShowExclamationMsg(this, strError);
            }

            // The dialog closes with OK even if saving threw, because these lines follow the
            // catch.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnSelectDefaultPath_Click(object sender, System.EventArgs e)
        {
            // The path box is read-only, so this folder browser is the only way to change it in
            // the UI.
            if(this.bfdSelectDefaultPath.ShowDialog(this)==System.Windows.Forms.DialogResult.OK)
            {
                this.txtDefaultPath.Text=this.bfdSelectDefaultPath.SelectedPath;
            }
        }

        private void btnSetGridColor_Click(object sender, System.EventArgs e)
        {
            try
            {
                System.Windows.Forms.ColorDialog dialog = new ColorDialog();
                // The dialog is seeded with the sample's colour; if it is cancelled, the sample
                // and the pending value stay as they were.
                dialog.Color = this.lblGridColorSample.BackColor;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    this.lblGridColorSample.BackColor = dialog.Color;
                }
            }
            catch (System.Exception exp)
            {
                string strMsg = "设置模板网格颜色 时出现错误！" + "\r\n" + "错误信息：" + exp.Message;

                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, strMsg);
                MsgHelper.ShowErrorMsg(this, strMsg);
            } 
        }

        private void btnSetBackgroundColor_Click(object sender, System.EventArgs e)
        {
            try
            {
                System.Windows.Forms.ColorDialog dialog = new ColorDialog();
                // Works the same as the grid colour picker, using the background sample label.
                dialog.Color = this.lblBackgroundColorSample.BackColor;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    this.lblBackgroundColorSample.BackColor = dialog.Color;
                }
            }
            catch (System.Exception exp)
            {
                string strMsg = "设置模板背景颜色 时出现错误！" + "\r\n" + "错误信息：" + exp.Message;

                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, strMsg);
                MsgHelper.ShowErrorMsg(this, strMsg);
            } 
        }

        private void btnRestoreInitValue_Click(object sender, EventArgs e)
        {
            // This only resets the controls; the values reach DesignAppInfo only if OK is pressed
            // afterwards, and Cancel discards them.
            this.numAutoSaveInterval.Value = 1;                 //自动保存间隔模板数
            this.cboTemplateFormater.SelectedIndex = 0;         //模板格式
            this.chkShowStateBar.Checked = true;                //显示状态栏
            this.txtDefaultPath.Text = Application.StartupPath; //默认目录设为 Application.StartupPath

            this.chkDrawGrid.Checked = true;                    //显示网格
            this.txtGridSize.Value = 5;                         //网格大小
            this.lblGridColorSample.BackColor = Color.LightGray;//网格颜色
            this.lblBackgroundColorSample.BackColor = SystemColors.Window;//背景颜色
            this.chkDrawPositionLine.Checked = false;           //显示位置线
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // btnCancel is also the form's CancelButton, so pressing Escape runs this path too.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        #endregion

        #region 载入选项
        /// <summary>
        /// 载入选项
        /// </summary>
        private void LoadOptions()
        {
            // NumericUpDown.Value throws ArgumentOutOfRangeException outside Minimum to Maximum.
            // The interval box keeps the default 0 to 100 range and the grid size allows 0 to
            // 100000, so a stored value of 150 minutes would stop loading here.
            this.numAutoSaveInterval.Value = (decimal)DesignAppInfo.AutoSaveInterval;
            if (DesignAppInfo.TemplateFileFormat == TemplateFileFormat.Xml)//模板格式
            {
                this.cboTemplateFormater.SelectedIndex = 0;
            }
            else
            {
                this.cboTemplateFormater.SelectedIndex = 1;
            }
 
            // The status bar flag is read from BaseAppInfo, but OK only reports changes to it
            // through ShowStateBarChanged.
            this.chkShowStateBar.Checked = BaseAppInfo.ShowStateBar;

            this.txtDefaultPath.Text=DesignAppInfo.DefaultPath ;

            this.chkDrawGrid.Checked = DesignAppInfo.DefaultDrawGrid;
            this.lblGridColorSample.BackColor = DesignAppInfo.DefaultGridColor;
            this.txtGridSize.Value = DesignAppInfo.DefaultGridSize;
            this.lblBackgroundColorSample.BackColor = DesignAppInfo.DefaultBackColor;
            this.chkDrawPositionLine.Checked = DesignAppInfo.DefaultDrawPositionLine;


        }
        #endregion

        #region 窗体设计器生成的代码
        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the components container before the base form cleanup.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls, with BeginInit/EndInit and SuspendLayout/ResumeLayout
        /// around the setup. It wires the Load and button handlers and sets tooltips through
        /// tlpHelpButtonInfo. The grid size steps by 5 up to 100000, and the format list is "Xml"
        /// followed by the binary item.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionForm));
            this.lblAutoSaveInterval = new System.Windows.Forms.Label();
            this.numAutoSaveInterval = new System.Windows.Forms.NumericUpDown();
            this.lblAutoSaveInervalTime = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.lblTemplateFormater = new System.Windows.Forms.Label();
            this.cboTemplateFormater = new System.Windows.Forms.ComboBox();
            this.lblShowStataBar = new System.Windows.Forms.Label();
            this.chkShowStateBar = new System.Windows.Forms.CheckBox();
            this.lblDefaultPath = new System.Windows.Forms.Label();
            this.txtDefaultPath = new System.Windows.Forms.TextBox();
            this.btnDefault = new System.Windows.Forms.Button();
            this.bfdSelectDefaultPath = new System.Windows.Forms.FolderBrowserDialog();
            this.grpNewTemplateOption = new System.Windows.Forms.GroupBox();
            this.txtGridSize = new System.Windows.Forms.NumericUpDown();
            this.chkDrawGrid = new System.Windows.Forms.CheckBox();
            this.lblGridColorSample = new System.Windows.Forms.Label();
            this.lblGridColor = new System.Windows.Forms.Label();
            this.chkDrawPositionLine = new System.Windows.Forms.CheckBox();
            this.lblBackgroundColorSample = new System.Windows.Forms.Label();
            this.btnSetGridColor = new System.Windows.Forms.Button();
            this.lblGridSize = new System.Windows.Forms.Label();
            this.lblControlPanelSize = new System.Windows.Forms.Label();
            this.btnSetBackgroundColor = new System.Windows.Forms.Button();
            this.lblBackgroundColor = new System.Windows.Forms.Label();
            this.btnRestoreInitValue = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numAutoSaveInterval)).BeginInit();
            this.grpNewTemplateOption.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtGridSize)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblAutoSaveInterval
            // 
            this.lblAutoSaveInterval.AutoSize = true;
            this.lblAutoSaveInterval.Location = new System.Drawing.Point(15, 95);
            this.lblAutoSaveInterval.Name = "lblAutoSaveInterval";
            this.lblAutoSaveInterval.Size = new System.Drawing.Size(89, 12);
            this.lblAutoSaveInterval.TabIndex = 7;
            this.lblAutoSaveInterval.Text = "自动保存间隔：";
            // 
            // numAutoSaveInterval
            // 
            this.numAutoSaveInterval.Location = new System.Drawing.Point(106, 91);
            this.numAutoSaveInterval.Name = "numAutoSaveInterval";
            this.numAutoSaveInterval.Size = new System.Drawing.Size(46, 21);
            this.numAutoSaveInterval.TabIndex = 8;
            // 
            // lblAutoSaveInervalTime
            // 
            this.lblAutoSaveInervalTime.AutoSize = true;
            this.lblAutoSaveInervalTime.Location = new System.Drawing.Point(157, 95);
            this.lblAutoSaveInervalTime.Name = "lblAutoSaveInervalTime";
            this.lblAutoSaveInervalTime.Size = new System.Drawing.Size(137, 12);
            this.lblAutoSaveInervalTime.TabIndex = 9;
            this.lblAutoSaveInervalTime.Text = "分钟 (0表示不自动保存)";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(291, 239);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 22);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "确定(&O)";
            this.tlpHelpButtonInfo.SetToolTip(this.btnOK, "应用属性更改并关闭窗口。");
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lblTemplateFormater
            // 
            this.lblTemplateFormater.AutoSize = true;
            this.lblTemplateFormater.Location = new System.Drawing.Point(15, 47);
            this.lblTemplateFormater.Name = "lblTemplateFormater";
            this.lblTemplateFormater.Size = new System.Drawing.Size(89, 12);
            this.lblTemplateFormater.TabIndex = 2;
            this.lblTemplateFormater.Text = "模板保存格式：";
            // 
            // cboTemplateFormater
            // 
            this.cboTemplateFormater.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTemplateFormater.FormattingEnabled = true;
            this.cboTemplateFormater.Items.AddRange(new object[] {
            "Xml",
            "二进制"});
            this.cboTemplateFormater.Location = new System.Drawing.Point(106, 43);
            this.cboTemplateFormater.Name = "cboTemplateFormater";
            this.cboTemplateFormater.Size = new System.Drawing.Size(71, 20);
            this.cboTemplateFormater.TabIndex = 3;
            // 
            // lblShowStataBar
            // 
            this.lblShowStataBar.AutoSize = true;
            this.lblShowStataBar.Location = new System.Drawing.Point(15, 23);
            this.lblShowStataBar.Name = "lblShowStataBar";
            this.lblShowStataBar.Size = new System.Drawing.Size(77, 12);
            this.lblShowStataBar.TabIndex = 0;
            this.lblShowStataBar.Text = "显示状态栏：";
            // 
            // chkShowStateBar
            // 
            this.chkShowStateBar.AutoSize = true;
            this.chkShowStateBar.Location = new System.Drawing.Point(106, 22);
            this.chkShowStateBar.Name = "chkShowStateBar";
            this.chkShowStateBar.Size = new System.Drawing.Size(15, 14);
            this.chkShowStateBar.TabIndex = 1;
            this.chkShowStateBar.UseVisualStyleBackColor = true;
            // 
            // lblDefaultPath
            // 
            this.lblDefaultPath.AutoSize = true;
            this.lblDefaultPath.Location = new System.Drawing.Point(15, 71);
            this.lblDefaultPath.Name = "lblDefaultPath";
            this.lblDefaultPath.Size = new System.Drawing.Size(65, 12);
            this.lblDefaultPath.TabIndex = 4;
            this.lblDefaultPath.Text = "默认目录：";
            // 
            // txtDefaultPath
            // 
            this.txtDefaultPath.BackColor = System.Drawing.SystemColors.Window;
            this.txtDefaultPath.Location = new System.Drawing.Point(106, 67);
            this.txtDefaultPath.Name = "txtDefaultPath";
            this.txtDefaultPath.ReadOnly = true;
            this.txtDefaultPath.Size = new System.Drawing.Size(283, 21);
            this.txtDefaultPath.TabIndex = 5;
            // 
            // btnDefault
            // 
            this.btnDefault.Location = new System.Drawing.Point(392, 66);
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Size = new System.Drawing.Size(32, 23);
            this.btnDefault.TabIndex = 6;
            this.btnDefault.Text = "...";
            this.btnDefault.UseVisualStyleBackColor = true;
            this.btnDefault.Click += new System.EventHandler(this.btnSelectDefaultPath_Click);
            // 
            // bfdSelectDefaultPath
            // 
            this.bfdSelectDefaultPath.Description = "选择默认目录";
            // 
            // grpNewTemplateOption
            // 
            this.grpNewTemplateOption.Controls.Add(this.txtGridSize);
            this.grpNewTemplateOption.Controls.Add(this.chkDrawGrid);
            this.grpNewTemplateOption.Controls.Add(this.lblGridColorSample);
            this.grpNewTemplateOption.Controls.Add(this.lblGridColor);
            this.grpNewTemplateOption.Controls.Add(this.chkDrawPositionLine);
            this.grpNewTemplateOption.Controls.Add(this.lblBackgroundColorSample);
            this.grpNewTemplateOption.Controls.Add(this.btnSetGridColor);
            this.grpNewTemplateOption.Controls.Add(this.lblGridSize);
            this.grpNewTemplateOption.Controls.Add(this.lblControlPanelSize);
            this.grpNewTemplateOption.Controls.Add(this.btnSetBackgroundColor);
            this.grpNewTemplateOption.Controls.Add(this.lblBackgroundColor);
            this.grpNewTemplateOption.Location = new System.Drawing.Point(15, 125);
            this.grpNewTemplateOption.Name = "grpNewTemplateOption";
            this.grpNewTemplateOption.Size = new System.Drawing.Size(409, 82);
            this.grpNewTemplateOption.TabIndex = 10;
            this.grpNewTemplateOption.TabStop = false;
            this.grpNewTemplateOption.Text = "默认的模板外观设置";
            // 
            // txtGridSize
            // 
            this.txtGridSize.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.txtGridSize.Location = new System.Drawing.Point(324, 20);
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
            // chkDrawGrid
            // 
            this.chkDrawGrid.AutoSize = true;
            this.chkDrawGrid.Location = new System.Drawing.Point(7, 22);
            this.chkDrawGrid.Name = "chkDrawGrid";
            this.chkDrawGrid.Size = new System.Drawing.Size(72, 16);
            this.chkDrawGrid.TabIndex = 0;
            this.chkDrawGrid.Text = "显示网格";
            this.chkDrawGrid.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tlpHelpButtonInfo.SetToolTip(this.chkDrawGrid, "是否显示网格。");
            // 
            // lblGridColorSample
            // 
            this.lblGridColorSample.BackColor = System.Drawing.Color.White;
            this.lblGridColorSample.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblGridColorSample.Location = new System.Drawing.Point(164, 20);
            this.lblGridColorSample.Name = "lblGridColorSample";
            this.lblGridColorSample.Size = new System.Drawing.Size(44, 20);
            this.lblGridColorSample.TabIndex = 2;
            this.tlpHelpButtonInfo.SetToolTip(this.lblGridColorSample, "网格颜色。");
            // 
            // lblGridColor
            // 
            this.lblGridColor.AutoSize = true;
            this.lblGridColor.Location = new System.Drawing.Point(100, 24);
            this.lblGridColor.Name = "lblGridColor";
            this.lblGridColor.Size = new System.Drawing.Size(65, 12);
            this.lblGridColor.TabIndex = 1;
            this.lblGridColor.Text = "网格颜色：";
            this.tlpHelpButtonInfo.SetToolTip(this.lblGridColor, "网格颜色。");
            // 
            // chkDrawPositionLine
            // 
            this.chkDrawPositionLine.Location = new System.Drawing.Point(7, 44);
            this.chkDrawPositionLine.Name = "chkDrawPositionLine";
            this.chkDrawPositionLine.Size = new System.Drawing.Size(85, 24);
            this.chkDrawPositionLine.TabIndex = 7;
            this.chkDrawPositionLine.Text = "显示位置线";
            this.tlpHelpButtonInfo.SetToolTip(this.chkDrawPositionLine, "是否显式位置延长线。");
            // 
            // lblBackgroundColorSample
            // 
            this.lblBackgroundColorSample.BackColor = System.Drawing.Color.White;
            this.lblBackgroundColorSample.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblBackgroundColorSample.Location = new System.Drawing.Point(164, 45);
            this.lblBackgroundColorSample.Name = "lblBackgroundColorSample";
            this.lblBackgroundColorSample.Size = new System.Drawing.Size(44, 20);
            this.lblBackgroundColorSample.TabIndex = 9;
            this.tlpHelpButtonInfo.SetToolTip(this.lblBackgroundColorSample, "设计器背景颜色。");
            // 
            // btnSetGridColor
            // 
            this.btnSetGridColor.Font = new System.Drawing.Font("宋体", 8F);
            this.btnSetGridColor.Location = new System.Drawing.Point(212, 20);
            this.btnSetGridColor.Name = "btnSetGridColor";
            this.btnSetGridColor.Size = new System.Drawing.Size(29, 21);
            this.btnSetGridColor.TabIndex = 3;
            this.btnSetGridColor.Text = "...";
            this.tlpHelpButtonInfo.SetToolTip(this.btnSetGridColor, "选择网格颜色。");
            this.btnSetGridColor.Click += new System.EventHandler(this.btnSetGridColor_Click);
            // 
            // lblGridSize
            // 
            this.lblGridSize.AutoSize = true;
            this.lblGridSize.Location = new System.Drawing.Point(261, 24);
            this.lblGridSize.Name = "lblGridSize";
            this.lblGridSize.Size = new System.Drawing.Size(65, 12);
            this.lblGridSize.TabIndex = 4;
            this.lblGridSize.Text = "网格大小：";
            this.tlpHelpButtonInfo.SetToolTip(this.lblGridSize, "网格大小。");
            // 
            // lblControlPanelSize
            // 
            this.lblControlPanelSize.AutoSize = true;
            this.lblControlPanelSize.Location = new System.Drawing.Point(373, 24);
            this.lblControlPanelSize.Name = "lblControlPanelSize";
            this.lblControlPanelSize.Size = new System.Drawing.Size(29, 12);
            this.lblControlPanelSize.TabIndex = 6;
            this.lblControlPanelSize.Text = "毫米";
            this.tlpHelpButtonInfo.SetToolTip(this.lblControlPanelSize, "网格大小。");
            // 
            // btnSetBackgroundColor
            // 
            this.btnSetBackgroundColor.Font = new System.Drawing.Font("宋体", 8F);
            this.btnSetBackgroundColor.Location = new System.Drawing.Point(212, 45);
            this.btnSetBackgroundColor.Name = "btnSetBackgroundColor";
            this.btnSetBackgroundColor.Size = new System.Drawing.Size(29, 21);
            this.btnSetBackgroundColor.TabIndex = 10;
            this.btnSetBackgroundColor.Text = "...";
            this.tlpHelpButtonInfo.SetToolTip(this.btnSetBackgroundColor, "选择背景颜色。");
            this.btnSetBackgroundColor.Click += new System.EventHandler(this.btnSetBackgroundColor_Click);
            // 
            // lblBackgroundColor
            // 
            this.lblBackgroundColor.AutoSize = true;
            this.lblBackgroundColor.Location = new System.Drawing.Point(100, 49);
            this.lblBackgroundColor.Name = "lblBackgroundColor";
            this.lblBackgroundColor.Size = new System.Drawing.Size(65, 12);
            this.lblBackgroundColor.TabIndex = 8;
            this.lblBackgroundColor.Text = "背景颜色：";
            this.tlpHelpButtonInfo.SetToolTip(this.lblBackgroundColor, "设计器背景颜色。");
            // 
            // btnRestoreInitValue
            // 
            this.btnRestoreInitValue.Location = new System.Drawing.Point(210, 239);
            this.btnRestoreInitValue.Name = "btnRestoreInitValue";
            this.btnRestoreInitValue.Size = new System.Drawing.Size(75, 23);
            this.btnRestoreInitValue.TabIndex = 1;
            this.btnRestoreInitValue.Text = "恢复初始值";
            this.btnRestoreInitValue.UseVisualStyleBackColor = true;
            this.btnRestoreInitValue.Click += new System.EventHandler(this.btnRestoreInitValue_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblAutoSaveInterval);
            this.groupBox1.Controls.Add(this.lblTemplateFormater);
            this.groupBox1.Controls.Add(this.grpNewTemplateOption);
            this.groupBox1.Controls.Add(this.lblShowStataBar);
            this.groupBox1.Controls.Add(this.btnDefault);
            this.groupBox1.Controls.Add(this.lblDefaultPath);
            this.groupBox1.Controls.Add(this.txtDefaultPath);
            this.groupBox1.Controls.Add(this.lblAutoSaveInervalTime);
            this.groupBox1.Controls.Add(this.chkShowStateBar);
            this.groupBox1.Controls.Add(this.numAutoSaveInterval);
            this.groupBox1.Controls.Add(this.cboTemplateFormater);
            this.groupBox1.Location = new System.Drawing.Point(8, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(439, 224);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "设计器选项";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(373, 240);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 22);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消(&C)";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // OptionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(455, 271);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnRestoreInitValue);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "OptionForm";
            this.Text = "选项";
            this.Load += new System.EventHandler(this.OptionForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numAutoSaveInterval)).EndInit();
            this.grpNewTemplateOption.ResumeLayout(false);
            this.grpNewTemplateOption.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtGridSize)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

    }
}
