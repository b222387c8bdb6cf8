using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace NordaTor.TMS.Design.Forms
{
    public partial class DSAndTVItemInputForm
    {
        #region "新增、修改数据源项 - InitializeComponent"

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region "Windows 窗体设计器生成的代码"

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DSAndTVItemInputForm));
            this.cboItemType = new System.Windows.Forms.ComboBox();
            this.txtItemName = new System.Windows.Forms.TextBox();
            this.txtItemCaption = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lblItemName = new System.Windows.Forms.Label();
            this.lblItemCaption = new System.Windows.Forms.Label();
            this.lblItemType = new System.Windows.Forms.Label();
            this.cboDefaultValue = new System.Windows.Forms.ComboBox();
            this.txtDefaultValue = new System.Windows.Forms.TextBox();
            this.numDefaultValue = new System.Windows.Forms.NumericUpDown();
            this.datDefaultValue = new NordaTor.Utility.DateTimeEx.DateTimePickerEx();
            this.grpItem = new System.Windows.Forms.GroupBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numDefaultValue)).BeginInit();
            this.grpItem.SuspendLayout();
            this.SuspendLayout();
            // 
            // cboItemType
            // 
            this.cboItemType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboItemType.FormattingEnabled = true;
            this.cboItemType.Location = new System.Drawing.Point(71, 38);
            this.cboItemType.Name = "cboItemType";
            this.cboItemType.Size = new System.Drawing.Size(265, 20);
            this.cboItemType.TabIndex = 3;
            this.tlpHelpButtonInfo.SetToolTip(this.cboItemType, "数据源项的类型");
            this.cboItemType.SelectedIndexChanged += new System.EventHandler(this.cboItemType_SelectedIndexChanged);
            this.cboItemType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.control_KeyPress);
            // 
            // txtItemName
            // 
            this.txtItemName.Location = new System.Drawing.Point(71, 13);
            this.txtItemName.MaxLength = 50;
            this.txtItemName.Name = "txtItemName";
            this.txtItemName.Size = new System.Drawing.Size(265, 21);
            this.txtItemName.TabIndex = 1;
            this.tlpHelpButtonInfo.SetToolTip(this.txtItemName, "数据源项的名称（名称忽略大小写）");
            this.txtItemName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.control_KeyPress);
            // 
            // txtItemCaption
            // 
            this.txtItemCaption.Location = new System.Drawing.Point(71, 61);
            this.txtItemCaption.MaxLength = 100;
            this.txtItemCaption.Name = "txtItemCaption";
            this.txtItemCaption.Size = new System.Drawing.Size(265, 21);
            this.txtItemCaption.TabIndex = 5;
            this.tlpHelpButtonInfo.SetToolTip(this.txtItemCaption, "数据源项的标题");
            this.txtItemCaption.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.control_KeyPress);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 90);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 6;
            this.label3.Text = "默认值：";
            // 
            // lblItemName
            // 
            this.lblItemName.AutoSize = true;
            this.lblItemName.Location = new System.Drawing.Point(15, 17);
            this.lblItemName.Name = "lblItemName";
            this.lblItemName.Size = new System.Drawing.Size(53, 12);
            this.lblItemName.TabIndex = 0;
            this.lblItemName.Text = "名  称：";
            // 
            // lblItemCaption
            // 
            this.lblItemCaption.AutoSize = true;
            this.lblItemCaption.Location = new System.Drawing.Point(15, 65);
            this.lblItemCaption.Name = "lblItemCaption";
            this.lblItemCaption.Size = new System.Drawing.Size(53, 12);
            this.lblItemCaption.TabIndex = 4;
            this.lblItemCaption.Text = "标  题：";
            // 
            // lblItemType
            // 
            this.lblItemType.AutoSize = true;
            this.lblItemType.Location = new System.Drawing.Point(15, 41);
            this.lblItemType.Name = "lblItemType";
            this.lblItemType.Size = new System.Drawing.Size(53, 12);
            this.lblItemType.TabIndex = 2;
            this.lblItemType.Text = "类  型：";
            // 
            // cboDefaultValue
            // 
            this.cboDefaultValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDefaultValue.FormattingEnabled = true;
            this.cboDefaultValue.Items.AddRange(new object[] {
            "true",
            "false"});
            this.cboDefaultValue.Location = new System.Drawing.Point(71, 87);
            this.cboDefaultValue.Name = "cboDefaultValue";
            this.cboDefaultValue.Size = new System.Drawing.Size(265, 20);
            this.cboDefaultValue.TabIndex = 7;
            this.tlpHelpButtonInfo.SetToolTip(this.cboDefaultValue, "数据源项的类型");
            this.cboDefaultValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.control_KeyPress);
            // 
            // txtDefaultValue
            // 
            this.txtDefaultValue.Location = new System.Drawing.Point(71, 86);
            this.txtDefaultValue.MaxLength = 100;
            this.txtDefaultValue.Name = "txtDefaultValue";
            this.txtDefaultValue.Size = new System.Drawing.Size(265, 21);
            this.txtDefaultValue.TabIndex = 7;
            this.txtDefaultValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.control_KeyPress);
            // 
            // numDefaultValue
            // 
            this.numDefaultValue.Location = new System.Drawing.Point(71, 86);
            this.numDefaultValue.Name = "numDefaultValue";
            this.numDefaultValue.Size = new System.Drawing.Size(265, 21);
            this.numDefaultValue.TabIndex = 7;
            this.numDefaultValue.Visible = false;
            this.numDefaultValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.control_KeyPress);
            // 
            // datDefaultValue
            // 
            this.datDefaultValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.datDefaultValue.Location = new System.Drawing.Point(71, 87);
            this.datDefaultValue.Name = "datDefaultValue";
            this.datDefaultValue.Size = new System.Drawing.Size(265, 20);
            this.datDefaultValue.TabIndex = 7;
            this.datDefaultValue.Value = ((NordaTor.Utility.DateTimeEx.DateTimeEx)(resources.GetObject("datDefaultValue.Value")));
            this.datDefaultValue.Visible = false;
            this.datDefaultValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.control_KeyPress);
            // 
            // grpItem
            // 
            this.grpItem.Controls.Add(this.lblItemName);
            this.grpItem.Controls.Add(this.datDefaultValue);
            this.grpItem.Controls.Add(this.numDefaultValue);
            this.grpItem.Controls.Add(this.txtItemName);
            this.grpItem.Controls.Add(this.txtDefaultValue);
            this.grpItem.Controls.Add(this.txtItemCaption);
            this.grpItem.Controls.Add(this.cboDefaultValue);
            this.grpItem.Controls.Add(this.label3);
            this.grpItem.Controls.Add(this.lblItemType);
            this.grpItem.Controls.Add(this.lblItemCaption);
            this.grpItem.Controls.Add(this.cboItemType);
            this.grpItem.Location = new System.Drawing.Point(12, 6);
            this.grpItem.Name = "grpItem";
            this.grpItem.Size = new System.Drawing.Size(351, 116);
            this.grpItem.TabIndex = 0;
            this.grpItem.TabStop = false;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(207, 131);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "确 定(&O)";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(288, 131);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取 消(&C)";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // DSAndTVItemInputForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(375, 161);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grpItem);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DSAndTVItemInputForm";
            ((System.ComponentModel.ISupportInitialize)(this.numDefaultValue)).EndInit();
            this.grpItem.ResumeLayout(false);
            this.grpItem.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        #endregion
        private Label label3;
        private Label lblItemName;
        private Label lblItemCaption;
        private Label lblItemType;
        private GroupBox grpItem;
        private Button btnOK;
        private Button btnCancel;
        internal ComboBox cboItemType;
        internal TextBox txtItemName;
        internal TextBox txtItemCaption;
        internal ComboBox cboDefaultValue;
        internal TextBox txtDefaultValue;
        internal NumericUpDown numDefaultValue;
        internal NordaTor.Utility.DateTimeEx.DateTimePickerEx datDefaultValue;
    }
}
