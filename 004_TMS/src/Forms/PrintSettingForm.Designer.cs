namespace NordaTor.TMS.Common.Forms
{
    partial class PrintSettingForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.grpOffset = new System.Windows.Forms.GroupBox();
            this.txtOffsetY = new System.Windows.Forms.NumericUpDown();
            this.txtOffsetX = new System.Windows.Forms.NumericUpDown();
            this.lblInfo = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.cboPrinterList = new System.Windows.Forms.ComboBox();
            this.lblPrinter = new System.Windows.Forms.Label();
            this.lblPaper = new System.Windows.Forms.Label();
            this.cboPaperList = new System.Windows.Forms.ComboBox();
            this.grpPaperSize = new System.Windows.Forms.GroupBox();
            this.lblWidth = new System.Windows.Forms.Label();
            this.lblHeight = new System.Windows.Forms.Label();
            this.lblPaperWidth = new System.Windows.Forms.Label();
            this.lblPaperHeight = new System.Windows.Forms.Label();
            this.grpOffset.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtOffsetY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOffsetX)).BeginInit();
            this.grpPaperSize.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpOffset
            // 
            this.grpOffset.Controls.Add(this.txtOffsetY);
            this.grpOffset.Controls.Add(this.txtOffsetX);
            this.grpOffset.Controls.Add(this.lblInfo);
            this.grpOffset.Controls.Add(this.label2);
            this.grpOffset.Controls.Add(this.label3);
            this.grpOffset.Controls.Add(this.label4);
            this.grpOffset.Controls.Add(this.label1);
            this.grpOffset.Location = new System.Drawing.Point(6, 100);
            this.grpOffset.Name = "grpOffset";
            this.grpOffset.Size = new System.Drawing.Size(238, 107);
            this.grpOffset.TabIndex = 1;
            this.grpOffset.TabStop = false;
            this.grpOffset.Text = "打印偏移量";
            // 
            // txtOffsetY
            // 
            this.txtOffsetY.DecimalPlaces = 1;
            this.txtOffsetY.Location = new System.Drawing.Point(54, 46);
            this.txtOffsetY.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.txtOffsetY.Name = "txtOffsetY";
            this.txtOffsetY.Size = new System.Drawing.Size(143, 21);
            this.txtOffsetY.TabIndex = 4;
            // 
            // txtOffsetX
            // 
            this.txtOffsetX.DecimalPlaces = 1;
            this.txtOffsetX.Location = new System.Drawing.Point(54, 21);
            this.txtOffsetX.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.txtOffsetX.Name = "txtOffsetX";
            this.txtOffsetX.Size = new System.Drawing.Size(143, 21);
            this.txtOffsetX.TabIndex = 1;
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = true;
            this.lblInfo.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblInfo.Location = new System.Drawing.Point(6, 75);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(221, 24);
            this.lblInfo.TabIndex = 6;
            this.lblInfo.Text = "说明：偏移量录入负数，将会使打印内容\r\n      向左或向上偏移。";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "纵  向：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 25);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "横  向：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(202, 25);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 12);
            this.label4.TabIndex = 2;
            this.label4.Text = "毫米";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(202, 50);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 5;
            this.label1.Text = "毫米";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOK.Location = new System.Drawing.Point(89, 215);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 22);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "确定(&O)";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(169, 215);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 22);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消(&C)";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // cboPrinterList
            // 
            this.cboPrinterList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPrinterList.Location = new System.Drawing.Point(54, 20);
            this.cboPrinterList.Name = "cboPrinterList";
            this.cboPrinterList.Size = new System.Drawing.Size(177, 20);
            this.cboPrinterList.TabIndex = 1;
            this.cboPrinterList.SelectedIndexChanged += new System.EventHandler(this.cboPrinterList_SelectedIndexChanged);
            // 
            // lblPrinter
            // 
            this.lblPrinter.AutoSize = true;
            this.lblPrinter.Location = new System.Drawing.Point(7, 23);
            this.lblPrinter.Name = "lblPrinter";
            this.lblPrinter.Size = new System.Drawing.Size(53, 12);
            this.lblPrinter.TabIndex = 0;
            this.lblPrinter.Text = "打印机：";
            // 
            // lblPaper
            // 
            this.lblPaper.AutoSize = true;
            this.lblPaper.Location = new System.Drawing.Point(7, 46);
            this.lblPaper.Name = "lblPaper";
            this.lblPaper.Size = new System.Drawing.Size(53, 12);
            this.lblPaper.TabIndex = 2;
            this.lblPaper.Text = "纸  张：";
            // 
            // cboPaperList
            // 
            this.cboPaperList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPaperList.Location = new System.Drawing.Point(54, 43);
            this.cboPaperList.Name = "cboPaperList";
            this.cboPaperList.Size = new System.Drawing.Size(177, 20);
            this.cboPaperList.TabIndex = 3;
            this.cboPaperList.SelectedIndexChanged += new System.EventHandler(this.cboPaperList_SelectedIndexChanged);
            // 
            // grpPaperSize
            // 
            this.grpPaperSize.Controls.Add(this.lblWidth);
            this.grpPaperSize.Controls.Add(this.lblHeight);
            this.grpPaperSize.Controls.Add(this.cboPaperList);
            this.grpPaperSize.Controls.Add(this.lblPaperWidth);
            this.grpPaperSize.Controls.Add(this.cboPrinterList);
            this.grpPaperSize.Controls.Add(this.lblPrinter);
            this.grpPaperSize.Controls.Add(this.lblPaperHeight);
            this.grpPaperSize.Controls.Add(this.lblPaper);
            this.grpPaperSize.Location = new System.Drawing.Point(6, 5);
            this.grpPaperSize.Name = "grpPaperSize";
            this.grpPaperSize.Size = new System.Drawing.Size(238, 92);
            this.grpPaperSize.TabIndex = 0;
            this.grpPaperSize.TabStop = false;
            this.grpPaperSize.Text = "打印机和纸张";
            // 
            // lblWidth
            // 
            this.lblWidth.AutoSize = true;
            this.lblWidth.Location = new System.Drawing.Point(88, 72);
            this.lblWidth.Name = "lblWidth";
            this.lblWidth.Size = new System.Drawing.Size(11, 12);
            this.lblWidth.TabIndex = 5;
            this.lblWidth.Text = "0";
            // 
            // lblHeight
            // 
            this.lblHeight.AutoSize = true;
            this.lblHeight.Location = new System.Drawing.Point(176, 72);
            this.lblHeight.Name = "lblHeight";
            this.lblHeight.Size = new System.Drawing.Size(11, 12);
            this.lblHeight.TabIndex = 7;
            this.lblHeight.Text = "0";
            // 
            // lblPaperWidth
            // 
            this.lblPaperWidth.AutoSize = true;
            this.lblPaperWidth.Location = new System.Drawing.Point(53, 72);
            this.lblPaperWidth.Name = "lblPaperWidth";
            this.lblPaperWidth.Size = new System.Drawing.Size(41, 12);
            this.lblPaperWidth.TabIndex = 4;
            this.lblPaperWidth.Text = "宽度：";
            // 
            // lblPaperHeight
            // 
            this.lblPaperHeight.AutoSize = true;
            this.lblPaperHeight.Location = new System.Drawing.Point(141, 72);
            this.lblPaperHeight.Name = "lblPaperHeight";
            this.lblPaperHeight.Size = new System.Drawing.Size(41, 12);
            this.lblPaperHeight.TabIndex = 6;
            this.lblPaperHeight.Text = "高度：";
            // 
            // PrintSettingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(251, 245);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.grpPaperSize);
            this.Controls.Add(this.grpOffset);
            this.Name = "PrintSettingForm";
            this.Text = "打印设置";
            this.Load += new System.EventHandler(this.PrintSettingForm_Load);
            this.grpOffset.ResumeLayout(false);
            this.grpOffset.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtOffsetY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOffsetX)).EndInit();
            this.grpPaperSize.ResumeLayout(false);
            this.grpPaperSize.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox grpOffset;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ComboBox cboPrinterList;
        private System.Windows.Forms.Label lblPrinter;
        private System.Windows.Forms.Label lblPaper;
        private System.Windows.Forms.ComboBox cboPaperList;
        private System.Windows.Forms.GroupBox grpPaperSize;
        private System.Windows.Forms.Label lblPaperWidth;
        private System.Windows.Forms.Label lblPaperHeight;
        private System.Windows.Forms.Label lblHeight;
        private System.Windows.Forms.Label lblWidth;
        private System.Windows.Forms.NumericUpDown txtOffsetX;
        private System.Windows.Forms.NumericUpDown txtOffsetY;
    }
}
