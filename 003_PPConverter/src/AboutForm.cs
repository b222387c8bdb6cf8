/*
 * Shows the product title, the running assembly's version and the license text held in
 * BaseAppInfo, all read once when the form is built.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace NordaTor.PPConverter
{
    /// <summary>
    /// 关于窗体：显示产品名称、版本和许可信息。
    /// </summary>
    public class AboutForm : Form
    {
        private Label lblProductName;
        private Label lblVersion;
        private TextBox txtDescription;
        private Button btnOK;

        public AboutForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblProductName = new Label();
            this.lblVersion = new Label();
            this.txtDescription = new TextBox();
            this.btnOK = new Button();
            this.SuspendLayout();
            // 
            // lblProductName
            // 
            this.lblProductName.Location = new Point(12, 12);
            this.lblProductName.Size = new Size(300, 16);
            this.lblProductName.Text = "产品名称： " + BaseAppInfo.ApplicationTitle;
            // 
            // lblVersion
            // 
            this.lblVersion.Location = new Point(12, 36);
            this.lblVersion.Size = new Size(300, 16);
            this.lblVersion.Text = "版本： " + Assembly.GetExecutingAssembly().GetName().Version.ToString();
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new Point(12, 60);
            this.txtDescription.Multiline = true;
            this.txtDescription.ReadOnly = true;
            this.txtDescription.ScrollBars = ScrollBars.Both;
            this.txtDescription.Size = new Size(300, 120);
            this.txtDescription.TabStop = false;
            if (BaseAppInfo.LicenseInfo == null || !BaseAppInfo.LicenseInfo.LicenseIsRight)
            {
                this.txtDescription.Text = "软件尚未注册！请及时注册软件。";
            }
            else
            {
                this.txtDescription.Text = BaseAppInfo.LicenseInfo.ToString();
            }
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = DialogResult.Cancel;
            this.btnOK.Location = new Point(237, 190);
            this.btnOK.Size = new Size(75, 22);
            this.btnOK.Text = "确定(&O)";
            // 
            // AboutForm
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnOK;
            this.ClientSize = new Size(324, 224);
            this.Controls.Add(this.lblProductName);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.Text = "关于 " + BaseAppInfo.ApplicationTitle;
            this.ResumeLayout(false);
        }
    }
}
