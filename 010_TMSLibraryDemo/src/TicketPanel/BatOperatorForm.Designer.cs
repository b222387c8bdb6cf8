#pragma warning disable 1591

namespace NordaTor.TMS.LibraryDemo.TicketPanel
{
    partial class BatOperatorForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.numIndex_PreviewPrint = new System.Windows.Forms.NumericUpDown();
            this.numIndex_Display = new System.Windows.Forms.NumericUpDown();
            this.optNone = new System.Windows.Forms.RadioButton();
            this.optDataRowCollection = new System.Windows.Forms.RadioButton();
            this.optObjectList = new System.Windows.Forms.RadioButton();
            this.btnPrint_All = new System.Windows.Forms.Button();
            this.btnPreview_All = new System.Windows.Forms.Button();
            this.btnPrint_Index = new System.Windows.Forms.Button();
            this.btnPreview_Index = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.lblDataSourceIndex = new System.Windows.Forms.Label();
            this.lblDataSourceType = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.splMiddle = new System.Windows.Forms.Splitter();
            this.ticketPanel = new NordaTor.TMS.DevLibrary.TicketPanel();
            this.grdDataSource = new System.Windows.Forms.DataGridView();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.pnlButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numIndex_PreviewPrint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numIndex_Display)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDataSource)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlButtons
            // 
            this.pnlButtons.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlButtons.Controls.Add(this.numIndex_PreviewPrint);
            this.pnlButtons.Controls.Add(this.numIndex_Display);
            this.pnlButtons.Controls.Add(this.optNone);
            this.pnlButtons.Controls.Add(this.optDataRowCollection);
            this.pnlButtons.Controls.Add(this.optObjectList);
            this.pnlButtons.Controls.Add(this.btnPrint_All);
            this.pnlButtons.Controls.Add(this.btnPreview_All);
            this.pnlButtons.Controls.Add(this.btnPrint_Index);
            this.pnlButtons.Controls.Add(this.btnPreview_Index);
            this.pnlButtons.Controls.Add(this.label1);
            this.pnlButtons.Controls.Add(this.lblDataSourceIndex);
            this.pnlButtons.Controls.Add(this.lblDataSourceType);
            this.pnlButtons.Controls.Add(this.btnClose);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlButtons.Location = new System.Drawing.Point(0, 0);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(783, 74);
            this.pnlButtons.TabIndex = 0;
            // 
            // numIndex_PreviewPrint
            // 
            this.numIndex_PreviewPrint.Location = new System.Drawing.Point(246, 37);
            this.numIndex_PreviewPrint.Maximum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numIndex_PreviewPrint.Name = "numIndex_PreviewPrint";
            this.numIndex_PreviewPrint.Size = new System.Drawing.Size(53, 21);
            this.numIndex_PreviewPrint.TabIndex = 10;
            this.numIndex_PreviewPrint.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numIndex_Display
            // 
            this.numIndex_Display.Location = new System.Drawing.Point(71, 37);
            this.numIndex_Display.Maximum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numIndex_Display.Name = "numIndex_Display";
            this.numIndex_Display.Size = new System.Drawing.Size(53, 21);
            this.numIndex_Display.TabIndex = 5;
            this.numIndex_Display.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numIndex_Display.ValueChanged += new System.EventHandler(this.numIndex_Display_ValueChanged);
            // 
            // optNone
            // 
            this.optNone.AutoSize = true;
            this.optNone.Location = new System.Drawing.Point(264, 10);
            this.optNone.Name = "optNone";
            this.optNone.Size = new System.Drawing.Size(35, 16);
            this.optNone.TabIndex = 3;
            this.optNone.Text = "无";
            this.optNone.UseVisualStyleBackColor = true;
            this.optNone.CheckedChanged += new System.EventHandler(this.optNone_CheckedChanged);
            // 
            // optDataRowCollection
            // 
            this.optDataRowCollection.AutoSize = true;
            this.optDataRowCollection.Location = new System.Drawing.Point(152, 10);
            this.optDataRowCollection.Name = "optDataRowCollection";
            this.optDataRowCollection.Size = new System.Drawing.Size(113, 16);
            this.optDataRowCollection.TabIndex = 2;
            this.optDataRowCollection.Text = "行(DataRow)集合";
            this.optDataRowCollection.UseVisualStyleBackColor = true;
            this.optDataRowCollection.CheckedChanged += new System.EventHandler(this.optDataRowCollection_CheckedChanged);
            // 
            // optObjectList
            // 
            this.optObjectList.AutoSize = true;
            this.optObjectList.Checked = true;
            this.optObjectList.Location = new System.Drawing.Point(82, 10);
            this.optObjectList.Name = "optObjectList";
            this.optObjectList.Size = new System.Drawing.Size(71, 16);
            this.optObjectList.TabIndex = 1;
            this.optObjectList.TabStop = true;
            this.optObjectList.Text = "对象集合";
            this.optObjectList.UseVisualStyleBackColor = true;
            this.optObjectList.CheckedChanged += new System.EventHandler(this.optObjectList_CheckedChanged);
            // 
            // btnPrint_All
            // 
            this.btnPrint_All.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrint_All.Location = new System.Drawing.Point(438, 6);
            this.btnPrint_All.Name = "btnPrint_All";
            this.btnPrint_All.Size = new System.Drawing.Size(116, 25);
            this.btnPrint_All.TabIndex = 8;
            this.btnPrint_All.Text = "打印全部数据源";
            this.btnPrint_All.UseVisualStyleBackColor = true;
            this.btnPrint_All.Click += new System.EventHandler(this.btnPrint_All_Click);
            // 
            // btnPreview_All
            // 
            this.btnPreview_All.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPreview_All.Location = new System.Drawing.Point(312, 6);
            this.btnPreview_All.Name = "btnPreview_All";
            this.btnPreview_All.Size = new System.Drawing.Size(116, 25);
            this.btnPreview_All.TabIndex = 7;
            this.btnPreview_All.Text = "预览全部数据源";
            this.btnPreview_All.UseVisualStyleBackColor = true;
            this.btnPreview_All.Click += new System.EventHandler(this.btnPreview_All_Click);
            // 
            // btnPrint_Index
            // 
            this.btnPrint_Index.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrint_Index.Location = new System.Drawing.Point(438, 35);
            this.btnPrint_Index.Name = "btnPrint_Index";
            this.btnPrint_Index.Size = new System.Drawing.Size(116, 25);
            this.btnPrint_Index.TabIndex = 12;
            this.btnPrint_Index.Text = "按索引打印数据源";
            this.btnPrint_Index.UseVisualStyleBackColor = true;
            this.btnPrint_Index.Click += new System.EventHandler(this.btnPrint_Index_Click);
            // 
            // btnPreview_Index
            // 
            this.btnPreview_Index.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPreview_Index.Location = new System.Drawing.Point(312, 35);
            this.btnPreview_Index.Name = "btnPreview_Index";
            this.btnPreview_Index.Size = new System.Drawing.Size(116, 25);
            this.btnPreview_Index.TabIndex = 11;
            this.btnPreview_Index.Text = "按索引预览数据源";
            this.btnPreview_Index.UseVisualStyleBackColor = true;
            this.btnPreview_Index.Click += new System.EventHandler(this.btnPreview_Index_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(159, 41);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 12);
            this.label1.TabIndex = 9;
            this.label1.Text = "预览打印索引：";
            // 
            // lblDataSourceIndex
            // 
            this.lblDataSourceIndex.AutoSize = true;
            this.lblDataSourceIndex.Location = new System.Drawing.Point(8, 41);
            this.lblDataSourceIndex.Name = "lblDataSourceIndex";
            this.lblDataSourceIndex.Size = new System.Drawing.Size(65, 12);
            this.lblDataSourceIndex.TabIndex = 4;
            this.lblDataSourceIndex.Text = "显示索引：";
            // 
            // lblDataSourceType
            // 
            this.lblDataSourceType.AutoSize = true;
            this.lblDataSourceType.Location = new System.Drawing.Point(11, 12);
            this.lblDataSourceType.Name = "lblDataSourceType";
            this.lblDataSourceType.Size = new System.Drawing.Size(77, 12);
            this.lblDataSourceType.TabIndex = 0;
            this.lblDataSourceType.Text = "数据源类型：";
            // 
            // btnClose
            // 
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Location = new System.Drawing.Point(573, 6);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(85, 25);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "关  闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // splMiddle
            // 
            this.splMiddle.Dock = System.Windows.Forms.DockStyle.Top;
            this.splMiddle.Location = new System.Drawing.Point(0, 74);
            this.splMiddle.Name = "splMiddle";
            this.splMiddle.Size = new System.Drawing.Size(783, 3);
            this.splMiddle.TabIndex = 3;
            this.splMiddle.TabStop = false;
            // 
            // ticketPanel
            // 
            this.ticketPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ticketPanel.DataSource = null;
            this.ticketPanel.DataSourceIndex = -1;
            this.ticketPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ticketPanel.Location = new System.Drawing.Point(429, 77);
            this.ticketPanel.Name = "ticketPanel";
            this.ticketPanel.PrintOffsetX = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ticketPanel.PrintOffsetY = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ticketPanel.Size = new System.Drawing.Size(354, 560);
            this.ticketPanel.TabIndex = 2;
            // 
            // grdDataSource
            // 
            this.grdDataSource.AllowUserToAddRows = false;
            this.grdDataSource.AllowUserToDeleteRows = false;
            this.grdDataSource.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdDataSource.Dock = System.Windows.Forms.DockStyle.Left;
            this.grdDataSource.Location = new System.Drawing.Point(0, 77);
            this.grdDataSource.MultiSelect = false;
            this.grdDataSource.Name = "grdDataSource";
            this.grdDataSource.ReadOnly = true;
            this.grdDataSource.RowTemplate.Height = 23;
            this.grdDataSource.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdDataSource.Size = new System.Drawing.Size(423, 560);
            this.grdDataSource.TabIndex = 1;
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(423, 77);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(6, 560);
            this.splitter1.TabIndex = 6;
            this.splitter1.TabStop = false;
            // 
            // BatOperatorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(783, 637);
            this.Controls.Add(this.ticketPanel);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.grdDataSource);
            this.Controls.Add(this.splMiddle);
            this.Controls.Add(this.pnlButtons);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Name = "BatOperatorForm";
            this.Text = "数据源批量处理示例";
            this.Load += new System.EventHandler(this.BatOperatorForm_Load);
            this.pnlButtons.ResumeLayout(false);
            this.pnlButtons.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numIndex_PreviewPrint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numIndex_Display)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDataSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.Splitter splMiddle;
        private System.Windows.Forms.Button btnClose;
        private NordaTor.TMS.DevLibrary.TicketPanel ticketPanel;
        private System.Windows.Forms.DataGridView grdDataSource;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.RadioButton optDataRowCollection;
        private System.Windows.Forms.RadioButton optObjectList;
        private System.Windows.Forms.NumericUpDown numIndex_Display;
        private System.Windows.Forms.Label lblDataSourceIndex;
        private System.Windows.Forms.Label lblDataSourceType;
        private System.Windows.Forms.RadioButton optNone;
        private System.Windows.Forms.Button btnPreview_Index;
        private System.Windows.Forms.NumericUpDown numIndex_PreviewPrint;
        private System.Windows.Forms.Button btnPrint_All;
        private System.Windows.Forms.Button btnPreview_All;
        private System.Windows.Forms.Button btnPrint_Index;
        private System.Windows.Forms.Label label1;
    }
}
#pragma warning restore 1591
