namespace NordaTor.PPConverter
{
    partial class PPConvertBaseForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        internal System.Windows.Forms.ListView lvwPictureList;
        internal System.Windows.Forms.GroupBox grpPictureList;
        internal System.Windows.Forms.ColumnHeader colFileName;
        internal System.Windows.Forms.ColumnHeader colFolder;
        internal System.Windows.Forms.GroupBox grpPictureInfo;
        internal System.Windows.Forms.Panel pnlPictureInfo;
        internal System.Windows.Forms.GroupBox grpPicturePrevier;
        internal System.Windows.Forms.GroupBox grpOutputSetting;
        internal System.Windows.Forms.Panel pnlLeft;
        internal System.Windows.Forms.GroupBox grpConvertProgress;
        internal System.Windows.Forms.ProgressBar prgConvert;
        internal System.Windows.Forms.Button btnConvert;
        internal System.Windows.Forms.Button btnClose;
        internal System.Windows.Forms.Button btnRegiste;
        internal System.Windows.Forms.Panel pnlFileContol;
        internal System.Windows.Forms.Button btnAddSourceFile;
        internal System.Windows.Forms.Button btnDeletePicture;
        internal System.Windows.Forms.Panel pnlPreview;
        internal System.Windows.Forms.TextBox txtOutputFolder;
        internal System.Windows.Forms.Label lblOutputFolder;
        internal System.Windows.Forms.Button btnSelectOutputFolder;
        internal System.Windows.Forms.Panel pnlCircumgyrate;
        internal System.Windows.Forms.ComboBox cboCricumgyrate;
        internal System.Windows.Forms.Label lblCircumgyrate;
        internal System.Windows.Forms.ToolTip toolTip;
        protected internal System.Windows.Forms.OpenFileDialog ofdSelectSourceFile;
        internal System.Windows.Forms.ListView lvwPictureInfo;
        internal System.Windows.Forms.ColumnHeader colPProperty;
        internal System.Windows.Forms.ColumnHeader colValue;
        internal System.Windows.Forms.Label lblTargetHeight;
        internal System.Windows.Forms.Label lblTargetWidth;
        internal System.Windows.Forms.NumericUpDown numScreenHeight;
        internal System.Windows.Forms.NumericUpDown numScreenWidth;
        internal System.Windows.Forms.CheckBox chkSelectAll;
        internal System.Windows.Forms.Panel pnlScreenSize;
        internal System.Windows.Forms.ComboBox cboScreenSize;
        internal System.Windows.Forms.Label lblScreenSize;
        internal System.Windows.Forms.Button btnHelp;
        internal System.Windows.Forms.Button btnAbout;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PPConvertBaseForm));
            this.lvwPictureList = new System.Windows.Forms.ListView();
            this.colFileName = new System.Windows.Forms.ColumnHeader();
            this.colFolder = new System.Windows.Forms.ColumnHeader();
            this.grpPictureList = new System.Windows.Forms.GroupBox();
            this.pnlFileContol = new System.Windows.Forms.Panel();
            this.chkSelectAll = new System.Windows.Forms.CheckBox();
            this.btnDeletePicture = new System.Windows.Forms.Button();
            this.btnAddSourceFile = new System.Windows.Forms.Button();
            this.grpPictureInfo = new System.Windows.Forms.GroupBox();
            this.lvwPictureInfo = new System.Windows.Forms.ListView();
            this.colPProperty = new System.Windows.Forms.ColumnHeader();
            this.colValue = new System.Windows.Forms.ColumnHeader();
            this.pnlPictureInfo = new System.Windows.Forms.Panel();
            this.grpPicturePrevier = new System.Windows.Forms.GroupBox();
            this.pnlPreview = new System.Windows.Forms.Panel();
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.grpOutputSetting = new System.Windows.Forms.GroupBox();
            this.numScreenHeight = new System.Windows.Forms.NumericUpDown();
            this.numScreenWidth = new System.Windows.Forms.NumericUpDown();
            this.lblTargetHeight = new System.Windows.Forms.Label();
            this.lblTargetWidth = new System.Windows.Forms.Label();
            this.pnlCircumgyrate = new System.Windows.Forms.Panel();
            this.cboCricumgyrate = new System.Windows.Forms.ComboBox();
            this.pnlScreenSize = new System.Windows.Forms.Panel();
            this.cboScreenSize = new System.Windows.Forms.ComboBox();
            this.lblCircumgyrate = new System.Windows.Forms.Label();
            this.txtOutputFolder = new System.Windows.Forms.TextBox();
            this.lblOutputFolder = new System.Windows.Forms.Label();
            this.btnSelectOutputFolder = new System.Windows.Forms.Button();
            this.lblScreenSize = new System.Windows.Forms.Label();
            this.grpConvertProgress = new System.Windows.Forms.GroupBox();
            this.prgConvert = new System.Windows.Forms.ProgressBar();
            this.btnConvert = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnRegiste = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.ofdSelectSourceFile = new System.Windows.Forms.OpenFileDialog();
            this.btnHelp = new System.Windows.Forms.Button();
            this.btnAbout = new System.Windows.Forms.Button();
            this.grpPictureList.SuspendLayout();
            this.pnlFileContol.SuspendLayout();
            this.grpPictureInfo.SuspendLayout();
            this.pnlPictureInfo.SuspendLayout();
            this.grpPicturePrevier.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            this.grpOutputSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numScreenHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numScreenWidth)).BeginInit();
            this.pnlCircumgyrate.SuspendLayout();
            this.pnlScreenSize.SuspendLayout();
            this.grpConvertProgress.SuspendLayout();
            this.SuspendLayout();
            // 
            // lvwPictureList
            // 
            this.lvwPictureList.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.lvwPictureList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lvwPictureList.CheckBoxes = true;
            this.lvwPictureList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colFileName,
            this.colFolder});
            this.lvwPictureList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvwPictureList.FullRowSelect = true;
            this.lvwPictureList.GridLines = true;
            this.lvwPictureList.HideSelection = false;
            this.lvwPictureList.Location = new System.Drawing.Point(3, 17);
            this.lvwPictureList.Name = "lvwPictureList";
            this.lvwPictureList.ShowGroups = false;
            this.lvwPictureList.ShowItemToolTips = true;
            this.lvwPictureList.Size = new System.Drawing.Size(628, 109);
            this.lvwPictureList.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lvwPictureList.TabIndex = 0;
            this.toolTip.SetToolTip(this.lvwPictureList, "图片列表");
            this.lvwPictureList.UseCompatibleStateImageBehavior = false;
            this.lvwPictureList.View = System.Windows.Forms.View.Details;
            // 
            // colFileName
            // 
            this.colFileName.Text = "文件名";
            this.colFileName.Width = 178;
            // 
            // colFolder
            // 
            this.colFolder.Text = "目录";
            this.colFolder.Width = 426;
            // 
            // grpPictureList
            // 
            this.grpPictureList.Controls.Add(this.lvwPictureList);
            this.grpPictureList.Controls.Add(this.pnlFileContol);
            this.grpPictureList.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpPictureList.Location = new System.Drawing.Point(0, 0);
            this.grpPictureList.Name = "grpPictureList";
            this.grpPictureList.Size = new System.Drawing.Size(634, 161);
            this.grpPictureList.TabIndex = 0;
            this.grpPictureList.TabStop = false;
            this.grpPictureList.Text = "图片列表";
            // 
            // pnlFileContol
            // 
            this.pnlFileContol.Controls.Add(this.chkSelectAll);
            this.pnlFileContol.Controls.Add(this.btnDeletePicture);
            this.pnlFileContol.Controls.Add(this.btnAddSourceFile);
            this.pnlFileContol.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFileContol.Location = new System.Drawing.Point(3, 126);
            this.pnlFileContol.Name = "pnlFileContol";
            this.pnlFileContol.Size = new System.Drawing.Size(628, 32);
            this.pnlFileContol.TabIndex = 1;
            // 
            // chkSelectAll
            // 
            this.chkSelectAll.AutoSize = true;
            this.chkSelectAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkSelectAll.Location = new System.Drawing.Point(195, 7);
            this.chkSelectAll.Name = "chkSelectAll";
            this.chkSelectAll.Size = new System.Drawing.Size(45, 16);
            this.chkSelectAll.TabIndex = 2;
            this.chkSelectAll.Text = "全选";
            this.toolTip.SetToolTip(this.chkSelectAll, "全部选中");
            this.chkSelectAll.UseVisualStyleBackColor = true;
            // 
            // btnDeletePicture
            // 
            this.btnDeletePicture.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDeletePicture.Location = new System.Drawing.Point(90, 4);
            this.btnDeletePicture.Name = "btnDeletePicture";
            this.btnDeletePicture.Size = new System.Drawing.Size(75, 22);
            this.btnDeletePicture.TabIndex = 1;
            this.btnDeletePicture.Text = "删  除(&D)";
            this.toolTip.SetToolTip(this.btnDeletePicture, "删除图片");
            this.btnDeletePicture.UseVisualStyleBackColor = true;
            // 
            // btnAddSourceFile
            // 
            this.btnAddSourceFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddSourceFile.Location = new System.Drawing.Point(9, 4);
            this.btnAddSourceFile.Name = "btnAddSourceFile";
            this.btnAddSourceFile.Size = new System.Drawing.Size(75, 22);
            this.btnAddSourceFile.TabIndex = 0;
            this.btnAddSourceFile.Text = "添  加(&I)";
            this.toolTip.SetToolTip(this.btnAddSourceFile, "添加图片");
            this.btnAddSourceFile.UseVisualStyleBackColor = true;
            // 
            // grpPictureInfo
            // 
            this.grpPictureInfo.Controls.Add(this.lvwPictureInfo);
            this.grpPictureInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpPictureInfo.Location = new System.Drawing.Point(0, 0);
            this.grpPictureInfo.Name = "grpPictureInfo";
            this.grpPictureInfo.Size = new System.Drawing.Size(476, 156);
            this.grpPictureInfo.TabIndex = 0;
            this.grpPictureInfo.TabStop = false;
            this.grpPictureInfo.Text = "图片信息";
            // 
            // lvwPictureInfo
            // 
            this.lvwPictureInfo.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.lvwPictureInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lvwPictureInfo.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colPProperty,
            this.colValue});
            this.lvwPictureInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvwPictureInfo.FullRowSelect = true;
            this.lvwPictureInfo.GridLines = true;
            this.lvwPictureInfo.HideSelection = false;
            this.lvwPictureInfo.Location = new System.Drawing.Point(3, 17);
            this.lvwPictureInfo.MultiSelect = false;
            this.lvwPictureInfo.Name = "lvwPictureInfo";
            this.lvwPictureInfo.ShowGroups = false;
            this.lvwPictureInfo.Size = new System.Drawing.Size(470, 136);
            this.lvwPictureInfo.TabIndex = 0;
            this.toolTip.SetToolTip(this.lvwPictureInfo, "图片信息");
            this.lvwPictureInfo.UseCompatibleStateImageBehavior = false;
            this.lvwPictureInfo.View = System.Windows.Forms.View.Details;
            // 
            // colPProperty
            // 
            this.colPProperty.Text = "属性";
            this.colPProperty.Width = 120;
            // 
            // colValue
            // 
            this.colValue.Text = "值";
            this.colValue.Width = 211;
            // 
            // pnlPictureInfo
            // 
            this.pnlPictureInfo.Controls.Add(this.grpPicturePrevier);
            this.pnlPictureInfo.Controls.Add(this.pnlLeft);
            this.pnlPictureInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlPictureInfo.Location = new System.Drawing.Point(0, 161);
            this.pnlPictureInfo.Name = "pnlPictureInfo";
            this.pnlPictureInfo.Size = new System.Drawing.Size(634, 222);
            this.pnlPictureInfo.TabIndex = 1;
            // 
            // grpPicturePrevier
            // 
            this.grpPicturePrevier.Controls.Add(this.pnlPreview);
            this.grpPicturePrevier.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpPicturePrevier.Location = new System.Drawing.Point(476, 0);
            this.grpPicturePrevier.Name = "grpPicturePrevier";
            this.grpPicturePrevier.Size = new System.Drawing.Size(158, 222);
            this.grpPicturePrevier.TabIndex = 1;
            this.grpPicturePrevier.TabStop = false;
            this.grpPicturePrevier.Text = "图片预览";
            this.toolTip.SetToolTip(this.grpPicturePrevier, "图片预览");
            // 
            // pnlPreview
            // 
            this.pnlPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPreview.Location = new System.Drawing.Point(3, 17);
            this.pnlPreview.Name = "pnlPreview";
            this.pnlPreview.Size = new System.Drawing.Size(152, 202);
            this.pnlPreview.TabIndex = 0;
            this.toolTip.SetToolTip(this.pnlPreview, "图片预览");
            // 
            // pnlLeft
            // 
            this.pnlLeft.Controls.Add(this.grpOutputSetting);
            this.pnlLeft.Controls.Add(this.grpPictureInfo);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(476, 222);
            this.pnlLeft.TabIndex = 0;
            // 
            // grpOutputSetting
            // 
            this.grpOutputSetting.Controls.Add(this.numScreenHeight);
            this.grpOutputSetting.Controls.Add(this.numScreenWidth);
            this.grpOutputSetting.Controls.Add(this.lblTargetHeight);
            this.grpOutputSetting.Controls.Add(this.lblTargetWidth);
            this.grpOutputSetting.Controls.Add(this.pnlCircumgyrate);
            this.grpOutputSetting.Controls.Add(this.pnlScreenSize);
            this.grpOutputSetting.Controls.Add(this.lblCircumgyrate);
            this.grpOutputSetting.Controls.Add(this.txtOutputFolder);
            this.grpOutputSetting.Controls.Add(this.lblOutputFolder);
            this.grpOutputSetting.Controls.Add(this.btnSelectOutputFolder);
            this.grpOutputSetting.Controls.Add(this.lblScreenSize);
            this.grpOutputSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpOutputSetting.Location = new System.Drawing.Point(0, 156);
            this.grpOutputSetting.Name = "grpOutputSetting";
            this.grpOutputSetting.Size = new System.Drawing.Size(476, 66);
            this.grpOutputSetting.TabIndex = 1;
            this.grpOutputSetting.TabStop = false;
            this.grpOutputSetting.Text = "转换设置";
            this.toolTip.SetToolTip(this.grpOutputSetting, "转换设置");
            // 
            // numScreenHeight
            // 
            this.numScreenHeight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numScreenHeight.Location = new System.Drawing.Point(329, 13);
            this.numScreenHeight.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numScreenHeight.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numScreenHeight.Name = "numScreenHeight";
            this.numScreenHeight.Size = new System.Drawing.Size(45, 21);
            this.numScreenHeight.TabIndex = 3;
            this.toolTip.SetToolTip(this.numScreenHeight, "手机屏幕高度");
            this.numScreenHeight.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numScreenWidth
            // 
            this.numScreenWidth.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numScreenWidth.Location = new System.Drawing.Point(246, 13);
            this.numScreenWidth.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numScreenWidth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numScreenWidth.Name = "numScreenWidth";
            this.numScreenWidth.Size = new System.Drawing.Size(45, 21);
            this.numScreenWidth.TabIndex = 2;
            this.toolTip.SetToolTip(this.numScreenWidth, "手机屏幕宽度");
            this.numScreenWidth.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblTargetHeight
            // 
            this.lblTargetHeight.AutoSize = true;
            this.lblTargetHeight.Location = new System.Drawing.Point(296, 17);
            this.lblTargetHeight.Name = "lblTargetHeight";
            this.lblTargetHeight.Size = new System.Drawing.Size(35, 12);
            this.lblTargetHeight.TabIndex = 9;
            this.lblTargetHeight.Text = "高度:";
            // 
            // lblTargetWidth
            // 
            this.lblTargetWidth.AutoSize = true;
            this.lblTargetWidth.Location = new System.Drawing.Point(213, 17);
            this.lblTargetWidth.Name = "lblTargetWidth";
            this.lblTargetWidth.Size = new System.Drawing.Size(35, 12);
            this.lblTargetWidth.TabIndex = 9;
            this.lblTargetWidth.Text = "宽度:";
            // 
            // pnlCircumgyrate
            // 
            this.pnlCircumgyrate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlCircumgyrate.Controls.Add(this.cboCricumgyrate);
            this.pnlCircumgyrate.Location = new System.Drawing.Point(413, 12);
            this.pnlCircumgyrate.Name = "pnlCircumgyrate";
            this.pnlCircumgyrate.Size = new System.Drawing.Size(55, 22);
            this.pnlCircumgyrate.TabIndex = 4;
            // 
            // cboCricumgyrate
            // 
            this.cboCricumgyrate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cboCricumgyrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCricumgyrate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboCricumgyrate.FormattingEnabled = true;
            this.cboCricumgyrate.Items.AddRange(new object[] {
            "0°",
            "90°",
            "180°",
            "270°"});
            this.cboCricumgyrate.Location = new System.Drawing.Point(0, 0);
            this.cboCricumgyrate.Name = "cboCricumgyrate";
            this.cboCricumgyrate.Size = new System.Drawing.Size(53, 20);
            this.cboCricumgyrate.TabIndex = 4;
            this.toolTip.SetToolTip(this.cboCricumgyrate, "图片旋转度数（快捷键W）");
            // 
            // pnlScreenSize
            // 
            this.pnlScreenSize.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlScreenSize.Controls.Add(this.cboScreenSize);
            this.pnlScreenSize.Location = new System.Drawing.Point(100, 12);
            this.pnlScreenSize.Name = "pnlScreenSize";
            this.pnlScreenSize.Size = new System.Drawing.Size(102, 22);
            this.pnlScreenSize.TabIndex = 0;
            // 
            // cboScreenSize
            // 
            this.cboScreenSize.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cboScreenSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboScreenSize.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboScreenSize.FormattingEnabled = true;
            this.cboScreenSize.Items.AddRange(new object[] {
            "0°",
            "90°",
            "180°",
            "270°"});
            this.cboScreenSize.Location = new System.Drawing.Point(0, 0);
            this.cboScreenSize.Name = "cboScreenSize";
            this.cboScreenSize.Size = new System.Drawing.Size(100, 20);
            this.cboScreenSize.TabIndex = 0;
            // 
            // lblCircumgyrate
            // 
            this.lblCircumgyrate.AutoSize = true;
            this.lblCircumgyrate.Location = new System.Drawing.Point(381, 17);
            this.lblCircumgyrate.Name = "lblCircumgyrate";
            this.lblCircumgyrate.Size = new System.Drawing.Size(41, 12);
            this.lblCircumgyrate.TabIndex = 6;
            this.lblCircumgyrate.Text = "旋转: ";
            // 
            // txtOutputFolder
            // 
            this.txtOutputFolder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtOutputFolder.Location = new System.Drawing.Point(66, 37);
            this.txtOutputFolder.Name = "txtOutputFolder";
            this.txtOutputFolder.Size = new System.Drawing.Size(368, 21);
            this.txtOutputFolder.TabIndex = 5;
            this.toolTip.SetToolTip(this.txtOutputFolder, "输出目录");
            // 
            // lblOutputFolder
            // 
            this.lblOutputFolder.AutoSize = true;
            this.lblOutputFolder.Location = new System.Drawing.Point(7, 41);
            this.lblOutputFolder.Name = "lblOutputFolder";
            this.lblOutputFolder.Size = new System.Drawing.Size(59, 12);
            this.lblOutputFolder.TabIndex = 0;
            this.lblOutputFolder.Text = "输出目录:";
            // 
            // btnSelectOutputFolder
            // 
            this.btnSelectOutputFolder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelectOutputFolder.Font = new System.Drawing.Font("宋体", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSelectOutputFolder.Location = new System.Drawing.Point(438, 37);
            this.btnSelectOutputFolder.Name = "btnSelectOutputFolder";
            this.btnSelectOutputFolder.Size = new System.Drawing.Size(30, 21);
            this.btnSelectOutputFolder.TabIndex = 6;
            this.btnSelectOutputFolder.Text = "...";
            this.toolTip.SetToolTip(this.btnSelectOutputFolder, "选择输出目录");
            this.btnSelectOutputFolder.UseVisualStyleBackColor = true;
            // 
            // lblScreenSize
            // 
            this.lblScreenSize.AutoSize = true;
            this.lblScreenSize.Location = new System.Drawing.Point(7, 17);
            this.lblScreenSize.Name = "lblScreenSize";
            this.lblScreenSize.Size = new System.Drawing.Size(101, 12);
            this.lblScreenSize.TabIndex = 6;
            this.lblScreenSize.Text = "屏幕大小(像素): ";
            // 
            // grpConvertProgress
            // 
            this.grpConvertProgress.Controls.Add(this.prgConvert);
            this.grpConvertProgress.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpConvertProgress.Location = new System.Drawing.Point(0, 383);
            this.grpConvertProgress.Name = "grpConvertProgress";
            this.grpConvertProgress.Size = new System.Drawing.Size(634, 37);
            this.grpConvertProgress.TabIndex = 2;
            this.grpConvertProgress.TabStop = false;
            this.grpConvertProgress.Text = "转换进度";
            // 
            // prgConvert
            // 
            this.prgConvert.Dock = System.Windows.Forms.DockStyle.Fill;
            this.prgConvert.Location = new System.Drawing.Point(3, 17);
            this.prgConvert.Maximum = 1000;
            this.prgConvert.Name = "prgConvert";
            this.prgConvert.Size = new System.Drawing.Size(628, 17);
            this.prgConvert.TabIndex = 0;
            // 
            // btnConvert
            // 
            this.btnConvert.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConvert.Location = new System.Drawing.Point(475, 428);
            this.btnConvert.Name = "btnConvert";
            this.btnConvert.Size = new System.Drawing.Size(75, 22);
            this.btnConvert.TabIndex = 3;
            this.btnConvert.Text = "转  换(&G)";
            this.toolTip.SetToolTip(this.btnConvert, "转换");
            this.btnConvert.UseVisualStyleBackColor = true;
            // 
            // btnClose
            // 
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Location = new System.Drawing.Point(556, 428);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 22);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "关  闭(&C)";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // btnRegiste
            // 
            this.btnRegiste.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRegiste.Location = new System.Drawing.Point(165, 428);
            this.btnRegiste.Name = "btnRegiste";
            this.btnRegiste.Size = new System.Drawing.Size(75, 22);
            this.btnRegiste.TabIndex = 5;
            this.btnRegiste.Text = "注  册(&R)";
            this.toolTip.SetToolTip(this.btnRegiste, "注册软件");
            this.btnRegiste.UseVisualStyleBackColor = true;
            // 
            // ofdSelectSourceFile
            // 
            this.ofdSelectSourceFile.FileName = "openFileDialog1";
            this.ofdSelectSourceFile.Filter = "位图文件(*.bmp)|*.bmp|JPEG(*.jpg;*.jpeg;*.jpe;*.jfif)|*.jpg;*.jpeg;*.jpe;*.jfif|G" +
                "IF(*.gif)|*.gif|PNG(*.png)|*.png|TIFF(*.tif;*.tiff)|*.tif;*.tiff";
            this.ofdSelectSourceFile.FilterIndex = 2;
            this.ofdSelectSourceFile.Multiselect = true;
            this.ofdSelectSourceFile.Title = "打开文件";
            // 
            // btnHelp
            // 
            this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHelp.Location = new System.Drawing.Point(3, 428);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(75, 22);
            this.btnHelp.TabIndex = 5;
            this.btnHelp.Text = "帮  助(&H)";
            this.btnHelp.UseVisualStyleBackColor = true;
            // 
            // btnAbout
            // 
            this.btnAbout.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAbout.Location = new System.Drawing.Point(84, 428);
            this.btnAbout.Name = "btnAbout";
            this.btnAbout.Size = new System.Drawing.Size(75, 22);
            this.btnAbout.TabIndex = 5;
            this.btnAbout.Text = "关  于(&A)";
            this.btnAbout.UseVisualStyleBackColor = true;
            // 
            // PPConvertBaseForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(634, 458);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnAbout);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnRegiste);
            this.Controls.Add(this.btnConvert);
            this.Controls.Add(this.grpConvertProgress);
            this.Controls.Add(this.pnlPictureInfo);
            this.Controls.Add(this.grpPictureList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "PPConvertBaseForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "手机图片转换器";
            this.grpPictureList.ResumeLayout(false);
            this.pnlFileContol.ResumeLayout(false);
            this.pnlFileContol.PerformLayout();
            this.grpPictureInfo.ResumeLayout(false);
            this.pnlPictureInfo.ResumeLayout(false);
            this.grpPicturePrevier.ResumeLayout(false);
            this.pnlLeft.ResumeLayout(false);
            this.grpOutputSetting.ResumeLayout(false);
            this.grpOutputSetting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numScreenHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numScreenWidth)).EndInit();
            this.pnlCircumgyrate.ResumeLayout(false);
            this.pnlScreenSize.ResumeLayout(false);
            this.grpConvertProgress.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
