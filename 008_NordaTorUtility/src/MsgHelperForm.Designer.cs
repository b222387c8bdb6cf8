namespace NordaTor.Utility
{
    partial class MsgHelperForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MsgHelperForm));
            this.btnOK_0 = new System.Windows.Forms.Button();
            this.btnOKCancel_0 = new System.Windows.Forms.Button();
            this.btnOKCancel_256 = new System.Windows.Forms.Button();
            this.btnAbortRetryIgnore_0 = new System.Windows.Forms.Button();
            this.btnAbortRetryIgnore_256 = new System.Windows.Forms.Button();
            this.btnAbortRetryIgnore_512 = new System.Windows.Forms.Button();
            this.btnYesNoCancel_0 = new System.Windows.Forms.Button();
            this.btnYesNoCancel_256 = new System.Windows.Forms.Button();
            this.btnYesNoCancel_512 = new System.Windows.Forms.Button();
            this.lblMsg = new NordaTor.Utility.MsgHelperForm.MsgLabel();
            this.btnYesNo_0 = new System.Windows.Forms.Button();
            this.btnYesNo_256 = new System.Windows.Forms.Button();
            this.btnRetryCancel_0 = new System.Windows.Forms.Button();
            this.btnRetryCancel_256 = new System.Windows.Forms.Button();
            this.btnDetail = new System.Windows.Forms.Button();
            this.picExclamation = new System.Windows.Forms.PictureBox();
            this.picQuestion = new System.Windows.Forms.PictureBox();
            this.picError = new System.Windows.Forms.PictureBox();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.lblDetailTitle = new System.Windows.Forms.Label();
            this.txtDetail = new System.Windows.Forms.TextBox();
            this.picInformation = new System.Windows.Forms.PictureBox();
            this.btnSaveAs = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.picExclamation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picQuestion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picError)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picInformation)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK_0
            // 
            this.btnOK_0.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnOK_0.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK_0.Location = new System.Drawing.Point(312, 82);
            this.btnOK_0.Name = "btnOK_0";
            this.btnOK_0.Size = new System.Drawing.Size(75, 23);
            this.btnOK_0.TabIndex = 0;
            this.btnOK_0.Tag = "0";
            this.btnOK_0.Text = "确定(&O)";
            this.btnOK_0.UseVisualStyleBackColor = true;
            this.btnOK_0.Click += new System.EventHandler(this.Button_Click);
            // 
            // btnOKCancel_0
            // 
            this.btnOKCancel_0.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnOKCancel_0.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOKCancel_0.Location = new System.Drawing.Point(231, 82);
            this.btnOKCancel_0.Name = "btnOKCancel_0";
            this.btnOKCancel_0.Size = new System.Drawing.Size(75, 23);
            this.btnOKCancel_0.TabIndex = 0;
            this.btnOKCancel_0.Tag = "1";
            this.btnOKCancel_0.Text = "确定(&O)";
            this.btnOKCancel_0.UseVisualStyleBackColor = true;
            this.btnOKCancel_0.Click += new System.EventHandler(this.Button_Click);
            // 
            // btnOKCancel_256
            // 
            this.btnOKCancel_256.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnOKCancel_256.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnOKCancel_256.Location = new System.Drawing.Point(312, 82);
            this.btnOKCancel_256.Name = "btnOKCancel_256";
            this.btnOKCancel_256.Size = new System.Drawing.Size(75, 23);
            this.btnOKCancel_256.TabIndex = 0;
            this.btnOKCancel_256.Tag = "1";
            this.btnOKCancel_256.Text = "取消(&C)";
            this.btnOKCancel_256.UseVisualStyleBackColor = true;
            this.btnOKCancel_256.Click += new System.EventHandler(this.Button_Click);
            // 
            // btnAbortRetryIgnore_0
            // 
            this.btnAbortRetryIgnore_0.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnAbortRetryIgnore_0.DialogResult = System.Windows.Forms.DialogResult.Abort;
            this.btnAbortRetryIgnore_0.Location = new System.Drawing.Point(150, 82);
            this.btnAbortRetryIgnore_0.Name = "btnAbortRetryIgnore_0";
            this.btnAbortRetryIgnore_0.Size = new System.Drawing.Size(75, 23);
            this.btnAbortRetryIgnore_0.TabIndex = 0;
            this.btnAbortRetryIgnore_0.Tag = "2";
            this.btnAbortRetryIgnore_0.Text = "中止(&A)";
            this.btnAbortRetryIgnore_0.UseVisualStyleBackColor = true;
            this.btnAbortRetryIgnore_0.Click += new System.EventHandler(this.Button_Click);
            // 
            // btnAbortRetryIgnore_256
            // 
            this.btnAbortRetryIgnore_256.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnAbortRetryIgnore_256.DialogResult = System.Windows.Forms.DialogResult.Retry;
            this.btnAbortRetryIgnore_256.Location = new System.Drawing.Point(231, 82);
            this.btnAbortRetryIgnore_256.Name = "btnAbortRetryIgnore_256";
            this.btnAbortRetryIgnore_256.Size = new System.Drawing.Size(75, 23);
            this.btnAbortRetryIgnore_256.TabIndex = 0;
            this.btnAbortRetryIgnore_256.Tag = "2";
            this.btnAbortRetryIgnore_256.Text = "重试(&R)";
            this.btnAbortRetryIgnore_256.UseVisualStyleBackColor = true;
            this.btnAbortRetryIgnore_256.Click += new System.EventHandler(this.Button_Click);
            // 
            // btnAbortRetryIgnore_512
            // 
            this.btnAbortRetryIgnore_512.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnAbortRetryIgnore_512.DialogResult = System.Windows.Forms.DialogResult.Ignore;
            this.btnAbortRetryIgnore_512.Location = new System.Drawing.Point(312, 82);
            this.btnAbortRetryIgnore_512.Name = "btnAbortRetryIgnore_512";
            this.btnAbortRetryIgnore_512.Size = new System.Drawing.Size(75, 23);
            this.btnAbortRetryIgnore_512.TabIndex = 0;
            this.btnAbortRetryIgnore_512.Tag = "2";
            this.btnAbortRetryIgnore_512.Text = "忽略(&I)";
            this.btnAbortRetryIgnore_512.UseVisualStyleBackColor = true;
            this.btnAbortRetryIgnore_512.Click += new System.EventHandler(this.Button_Click);
            // 
            // btnYesNoCancel_0
            // 
            this.btnYesNoCancel_0.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnYesNoCancel_0.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.btnYesNoCancel_0.Location = new System.Drawing.Point(150, 82);
            this.btnYesNoCancel_0.Name = "btnYesNoCancel_0";
            this.btnYesNoCancel_0.Size = new System.Drawing.Size(75, 23);
            this.btnYesNoCancel_0.TabIndex = 0;
            this.btnYesNoCancel_0.Tag = "3";
            this.btnYesNoCancel_0.Text = "是(&Y)";
            this.btnYesNoCancel_0.UseVisualStyleBackColor = true;
            this.btnYesNoCancel_0.Click += new System.EventHandler(this.Button_Click);
            // 
            // btnYesNoCancel_256
            // 
            this.btnYesNoCancel_256.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnYesNoCancel_256.DialogResult = System.Windows.Forms.DialogResult.No;
            this.btnYesNoCancel_256.Location = new System.Drawing.Point(231, 82);
            this.btnYesNoCancel_256.Name = "btnYesNoCancel_256";
            this.btnYesNoCancel_256.Size = new System.Drawing.Size(75, 23);
            this.btnYesNoCancel_256.TabIndex = 0;
            this.btnYesNoCancel_256.Tag = "3";
            this.btnYesNoCancel_256.Text = "否(&N)";
            this.btnYesNoCancel_256.UseVisualStyleBackColor = true;
            this.btnYesNoCancel_256.Click += new System.EventHandler(this.Button_Click);
            // 
            // btnYesNoCancel_512
            // 
            this.btnYesNoCancel_512.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnYesNoCancel_512.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnYesNoCancel_512.Location = new System.Drawing.Point(312, 82);
            this.btnYesNoCancel_512.Name = "btnYesNoCancel_512";
            this.btnYesNoCancel_512.Size = new System.Drawing.Size(75, 23);
            this.btnYesNoCancel_512.TabIndex = 0;
            this.btnYesNoCancel_512.Tag = "3";
            this.btnYesNoCancel_512.Text = "取消(&C)";
            this.btnYesNoCancel_512.UseVisualStyleBackColor = true;
            this.btnYesNoCancel_512.Click += new System.EventHandler(this.Button_Click);
            // 
            // lblMsg
            // 
            this.lblMsg.AutoSize = true;
            this.lblMsg.Location = new System.Drawing.Point(49, 11);
            this.lblMsg.MaximumSize = new System.Drawing.Size(338, 1000);
            this.lblMsg.MinimumSize = new System.Drawing.Size(338, 60);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(338, 60);
            this.lblMsg.TabIndex = 4;
            this.lblMsg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnYesNo_0
            // 
            this.btnYesNo_0.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnYesNo_0.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.btnYesNo_0.Location = new System.Drawing.Point(231, 82);
            this.btnYesNo_0.Name = "btnYesNo_0";
            this.btnYesNo_0.Size = new System.Drawing.Size(75, 23);
            this.btnYesNo_0.TabIndex = 0;
            this.btnYesNo_0.Tag = "4";
            this.btnYesNo_0.Text = "是(&Y)";
            this.btnYesNo_0.UseVisualStyleBackColor = true;
            this.btnYesNo_0.Click += new System.EventHandler(this.Button_Click);
            // 
            // btnYesNo_256
            // 
            this.btnYesNo_256.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnYesNo_256.DialogResult = System.Windows.Forms.DialogResult.No;
            this.btnYesNo_256.Location = new System.Drawing.Point(312, 82);
            this.btnYesNo_256.Name = "btnYesNo_256";
            this.btnYesNo_256.Size = new System.Drawing.Size(75, 23);
            this.btnYesNo_256.TabIndex = 0;
            this.btnYesNo_256.Tag = "4";
            this.btnYesNo_256.Text = "否(&N)";
            this.btnYesNo_256.UseVisualStyleBackColor = true;
            this.btnYesNo_256.Click += new System.EventHandler(this.Button_Click);
            // 
            // btnRetryCancel_0
            // 
            this.btnRetryCancel_0.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnRetryCancel_0.DialogResult = System.Windows.Forms.DialogResult.Retry;
            this.btnRetryCancel_0.Location = new System.Drawing.Point(231, 82);
            this.btnRetryCancel_0.Name = "btnRetryCancel_0";
            this.btnRetryCancel_0.Size = new System.Drawing.Size(75, 23);
            this.btnRetryCancel_0.TabIndex = 0;
            this.btnRetryCancel_0.Tag = "5";
            this.btnRetryCancel_0.Text = "重试(&R)";
            this.btnRetryCancel_0.UseVisualStyleBackColor = true;
            this.btnRetryCancel_0.Click += new System.EventHandler(this.Button_Click);
            // 
            // btnRetryCancel_256
            // 
            this.btnRetryCancel_256.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnRetryCancel_256.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnRetryCancel_256.Location = new System.Drawing.Point(312, 82);
            this.btnRetryCancel_256.Name = "btnRetryCancel_256";
            this.btnRetryCancel_256.Size = new System.Drawing.Size(75, 23);
            this.btnRetryCancel_256.TabIndex = 0;
            this.btnRetryCancel_256.Tag = "5";
            this.btnRetryCancel_256.Text = "取消(&C)";
            this.btnRetryCancel_256.UseVisualStyleBackColor = true;
            this.btnRetryCancel_256.Click += new System.EventHandler(this.Button_Click);
            // 
            // btnDetail
            // 
            this.btnDetail.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnDetail.Location = new System.Drawing.Point(7, 82);
            this.btnDetail.Name = "btnDetail";
            this.btnDetail.Size = new System.Drawing.Size(79, 23);
            this.btnDetail.TabIndex = 5;
            this.btnDetail.Text = "详细信息(&D)";
            this.btnDetail.UseVisualStyleBackColor = true;
            this.btnDetail.Click += new System.EventHandler(this.btnDetail_Click);
            // 
            // picExclamation
            // 
            this.picExclamation.Image = global::NordaTor.Utility.Properties.Resources.warning;
            this.picExclamation.Location = new System.Drawing.Point(7, 24);
            this.picExclamation.Name = "picExclamation";
            this.picExclamation.Size = new System.Drawing.Size(32, 32);
            this.picExclamation.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picExclamation.TabIndex = 2;
            this.picExclamation.TabStop = false;
            this.picExclamation.Tag = "48";
            // 
            // picQuestion
            // 
            this.picQuestion.Image = global::NordaTor.Utility.Properties.Resources.question;
            this.picQuestion.Location = new System.Drawing.Point(7, 24);
            this.picQuestion.Name = "picQuestion";
            this.picQuestion.Size = new System.Drawing.Size(32, 32);
            this.picQuestion.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picQuestion.TabIndex = 2;
            this.picQuestion.TabStop = false;
            this.picQuestion.Tag = "32";
            // 
            // picError
            // 
            this.picError.ErrorImage = global::NordaTor.Utility.Properties.Resources.error;
            this.picError.Image = global::NordaTor.Utility.Properties.Resources.error;
            this.picError.InitialImage = global::NordaTor.Utility.Properties.Resources.error;
            this.picError.Location = new System.Drawing.Point(7, 24);
            this.picError.Name = "picError";
            this.picError.Size = new System.Drawing.Size(32, 32);
            this.picError.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picError.TabIndex = 2;
            this.picError.TabStop = false;
            this.picError.Tag = "16";
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "question.ico");
            this.imageList.Images.SetKeyName(1, "warning.ico");
            this.imageList.Images.SetKeyName(2, "error.ico");
            this.imageList.Images.SetKeyName(3, "INFO.ICO");
            // 
            // lblDetailTitle
            // 
            this.lblDetailTitle.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lblDetailTitle.AutoSize = true;
            this.lblDetailTitle.Location = new System.Drawing.Point(10, -51);
            this.lblDetailTitle.Name = "lblDetailTitle";
            this.lblDetailTitle.Size = new System.Drawing.Size(65, 12);
            this.lblDetailTitle.TabIndex = 6;
            this.lblDetailTitle.Text = "详细信息：";
            this.lblDetailTitle.Visible = false;
            // 
            // txtDetail
            // 
            this.txtDetail.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.txtDetail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDetail.Location = new System.Drawing.Point(8, -32);
            this.txtDetail.Multiline = true;
            this.txtDetail.Name = "txtDetail";
            this.txtDetail.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtDetail.Size = new System.Drawing.Size(379, 106);
            this.txtDetail.TabIndex = 7;
            this.txtDetail.Visible = false;
            this.txtDetail.WordWrap = false;
            // 
            // picInformation
            // 
            this.picInformation.Image = ((System.Drawing.Image)(resources.GetObject("picInformation.Image")));
            this.picInformation.Location = new System.Drawing.Point(7, 24);
            this.picInformation.Name = "picInformation";
            this.picInformation.Size = new System.Drawing.Size(32, 32);
            this.picInformation.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picInformation.TabIndex = 8;
            this.picInformation.TabStop = false;
            this.picInformation.Tag = "64";
            // 
            // btnSaveAs
            // 
            this.btnSaveAs.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnSaveAs.Location = new System.Drawing.Point(90, 82);
            this.btnSaveAs.Name = "btnSaveAs";
            this.btnSaveAs.Size = new System.Drawing.Size(75, 23);
            this.btnSaveAs.TabIndex = 9;
            this.btnSaveAs.Text = "另存(&A)";
            this.btnSaveAs.UseVisualStyleBackColor = true;
            this.btnSaveAs.Click += new System.EventHandler(this.btnSaveAs_Click);
            // 
            // MsgHelperForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(396, 110);
            this.Controls.Add(this.btnSaveAs);
            this.Controls.Add(this.picInformation);
            this.Controls.Add(this.btnDetail);
            this.Controls.Add(this.lblMsg);
            this.Controls.Add(this.btnRetryCancel_256);
            this.Controls.Add(this.btnYesNoCancel_512);
            this.Controls.Add(this.btnAbortRetryIgnore_512);
            this.Controls.Add(this.btnYesNo_256);
            this.Controls.Add(this.btnRetryCancel_0);
            this.Controls.Add(this.btnYesNoCancel_256);
            this.Controls.Add(this.btnAbortRetryIgnore_256);
            this.Controls.Add(this.btnOKCancel_256);
            this.Controls.Add(this.btnYesNo_0);
            this.Controls.Add(this.btnYesNoCancel_0);
            this.Controls.Add(this.btnAbortRetryIgnore_0);
            this.Controls.Add(this.btnOKCancel_0);
            this.Controls.Add(this.btnOK_0);
            this.Controls.Add(this.picExclamation);
            this.Controls.Add(this.picQuestion);
            this.Controls.Add(this.picError);
            this.Controls.Add(this.lblDetailTitle);
            this.Controls.Add(this.txtDetail);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MsgHelperForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MsgHelperForm_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.picExclamation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picQuestion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picError)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picInformation)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button btnOK_0;
        private System.Windows.Forms.Button btnOKCancel_0;
        private System.Windows.Forms.Button btnOKCancel_256;
        private System.Windows.Forms.Button btnAbortRetryIgnore_0;
        private System.Windows.Forms.Button btnAbortRetryIgnore_256;
        private System.Windows.Forms.Button btnAbortRetryIgnore_512;
        private System.Windows.Forms.Button btnYesNoCancel_0;
        private System.Windows.Forms.Button btnYesNoCancel_256;
        private System.Windows.Forms.Button btnYesNoCancel_512;
        private System.Windows.Forms.PictureBox picError;
        private System.Windows.Forms.PictureBox picQuestion;
        private System.Windows.Forms.PictureBox picExclamation;
        private MsgHelperForm.MsgLabel lblMsg;
        private System.Windows.Forms.Button btnYesNo_0;
        private System.Windows.Forms.Button btnYesNo_256;
        private System.Windows.Forms.Button btnRetryCancel_0;
        private System.Windows.Forms.Button btnRetryCancel_256;
        private System.Windows.Forms.Button btnDetail;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.Label lblDetailTitle;
        private System.Windows.Forms.TextBox txtDetail;
        private System.Windows.Forms.PictureBox picInformation;
        private System.Windows.Forms.Button btnSaveAs;
    }
}
