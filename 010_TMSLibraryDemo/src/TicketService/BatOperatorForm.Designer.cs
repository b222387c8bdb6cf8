namespace NordaTor.TMS.LibraryDemo.TicketService
{
    partial class BatOperatorForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.optNone = new System.Windows.Forms.RadioButton();
            this.lblDataSourceIndex = new System.Windows.Forms.Label();
            this.lblDataSourceType = new System.Windows.Forms.Label();
            this.numIndex = new System.Windows.Forms.NumericUpDown();
            this.optDataRowCollection = new System.Windows.Forms.RadioButton();
            this.optObjectList = new System.Windows.Forms.RadioButton();
            this.btnClose = new System.Windows.Forms.Button();
            this.splMiddle = new System.Windows.Forms.Splitter();
            this.grdDataSource = new System.Windows.Forms.DataGridView();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.pnlTicket = new System.Windows.Forms.Panel();
            this.pnlButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDataSource)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlButtons
            // 
            this.pnlButtons.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlButtons.Controls.Add(this.optNone);
            this.pnlButtons.Controls.Add(this.lblDataSourceIndex);
            this.pnlButtons.Controls.Add(this.lblDataSourceType);
            this.pnlButtons.Controls.Add(this.numIndex);
            this.pnlButtons.Controls.Add(this.optDataRowCollection);
            this.pnlButtons.Controls.Add(this.optObjectList);
            this.pnlButtons.Controls.Add(this.btnClose);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlButtons.Location = new System.Drawing.Point(0, 0);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(788, 39);
            this.pnlButtons.TabIndex = 1;
            // 
            // optNone
            // 
            this.optNone.AutoSize = true;
            this.optNone.Location = new System.Drawing.Point(285, 10);
            this.optNone.Name = "optNone";
            this.optNone.Size = new System.Drawing.Size(35, 16);
            this.optNone.TabIndex = 3;
            this.optNone.Text = "无";
            this.optNone.UseVisualStyleBackColor = true;
            this.optNone.CheckedChanged += new System.EventHandler(this.optNone_CheckedChanged);
            // 
            // lblDataSourceIndex
            // 
            this.lblDataSourceIndex.AutoSize = true;
            this.lblDataSourceIndex.Location = new System.Drawing.Point(337, 12);
            this.lblDataSourceIndex.Name = "lblDataSourceIndex";
            this.lblDataSourceIndex.Size = new System.Drawing.Size(77, 12);
            this.lblDataSourceIndex.TabIndex = 4;
            this.lblDataSourceIndex.Text = "数据源索引：";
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
            // numIndex
            // 
            this.numIndex.Location = new System.Drawing.Point(416, 8);
            this.numIndex.Maximum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numIndex.Name = "numIndex";
            this.numIndex.Size = new System.Drawing.Size(97, 21);
            this.numIndex.TabIndex = 5;
            this.numIndex.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numIndex.ValueChanged += new System.EventHandler(this.numIndex_ValueChanged);
            // 
            // optDataRowCollection
            // 
            this.optDataRowCollection.AutoSize = true;
            this.optDataRowCollection.Location = new System.Drawing.Point(166, 10);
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
            this.optObjectList.Location = new System.Drawing.Point(89, 10);
            this.optObjectList.Name = "optObjectList";
            this.optObjectList.Size = new System.Drawing.Size(71, 16);
            this.optObjectList.TabIndex = 1;
            this.optObjectList.TabStop = true;
            this.optObjectList.Text = "对象集合";
            this.optObjectList.UseVisualStyleBackColor = true;
            this.optObjectList.CheckedChanged += new System.EventHandler(this.optObjectList_CheckedChanged);
            // 
            // btnClose
            // 
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Location = new System.Drawing.Point(566, 5);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(85, 27);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "关  闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // splMiddle
            // 
            this.splMiddle.Dock = System.Windows.Forms.DockStyle.Top;
            this.splMiddle.Location = new System.Drawing.Point(0, 39);
            this.splMiddle.Name = "splMiddle";
            this.splMiddle.Size = new System.Drawing.Size(788, 3);
            this.splMiddle.TabIndex = 3;
            this.splMiddle.TabStop = false;
            // 
            // grdDataSource
            // 
            this.grdDataSource.AllowUserToAddRows = false;
            this.grdDataSource.AllowUserToDeleteRows = false;
            this.grdDataSource.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdDataSource.Dock = System.Windows.Forms.DockStyle.Left;
            this.grdDataSource.Location = new System.Drawing.Point(0, 42);
            this.grdDataSource.MultiSelect = false;
            this.grdDataSource.Name = "grdDataSource";
            this.grdDataSource.ReadOnly = true;
            this.grdDataSource.RowTemplate.Height = 23;
            this.grdDataSource.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdDataSource.Size = new System.Drawing.Size(409, 595);
            this.grdDataSource.TabIndex = 5;
            this.grdDataSource.SelectionChanged += new System.EventHandler(this.grdDataSource_SelectionChanged);
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(409, 42);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(6, 595);
            this.splitter1.TabIndex = 6;
            this.splitter1.TabStop = false;
            // 
            // pnlTicket
            // 
            this.pnlTicket.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlTicket.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTicket.Location = new System.Drawing.Point(415, 42);
            this.pnlTicket.Name = "pnlTicket";
            this.pnlTicket.Size = new System.Drawing.Size(373, 595);
            this.pnlTicket.TabIndex = 7;
            this.pnlTicket.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlTicket_Paint);
            this.pnlTicket.Scroll += new System.Windows.Forms.ScrollEventHandler(this.pnlTicket_Scroll);
            this.pnlTicket.Resize += new System.EventHandler(this.pnlTicket_Resize);
            this.pnlTicket.SizeChanged += new System.EventHandler(this.pnlTicket_SizeChanged);
            // 
            // BatOperatorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(788, 637);
            this.Controls.Add(this.pnlTicket);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.grdDataSource);
            this.Controls.Add(this.splMiddle);
            this.Controls.Add(this.pnlButtons);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Name = "BatOperatorForm";
            this.Text = "数据源批量处理示例数据源批量处理示例";
            this.Load += new System.EventHandler(this.BatOperatorForm_Load);
            this.pnlButtons.ResumeLayout(false);
            this.pnlButtons.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDataSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.Splitter splMiddle;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.DataGridView grdDataSource;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.RadioButton optDataRowCollection;
        private System.Windows.Forms.RadioButton optObjectList;
        private System.Windows.Forms.NumericUpDown numIndex;
        private System.Windows.Forms.Label lblDataSourceIndex;
        private System.Windows.Forms.Label lblDataSourceType;
        private System.Windows.Forms.RadioButton optNone;
        private System.Windows.Forms.Panel pnlTicket;
    }
}
