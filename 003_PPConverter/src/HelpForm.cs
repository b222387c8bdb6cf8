/*
 * A fixed modal help dialog listing the converter's steps; its only button closes it as Cancel.
 */
using System.Drawing;
using System.Windows.Forms;

namespace NordaTor.PPConverter
{
    /// <summary>
    /// 帮助窗体：说明软件的使用步骤。
    /// </summary>
    public class HelpForm : Form
    {
        private TextBox txtHelp;
        private Button btnOK;

        public HelpForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.txtHelp = new TextBox();
            this.btnOK = new Button();
            this.SuspendLayout();
            // 
            // txtHelp
            // 
            this.txtHelp.Location = new Point(12, 12);
            this.txtHelp.Multiline = true;
            this.txtHelp.ReadOnly = true;
            this.txtHelp.ScrollBars = ScrollBars.Vertical;
            this.txtHelp.Size = new Size(400, 200);
            this.txtHelp.TabStop = false;
            this.txtHelp.Text =
                "1. 点击“添加”选择要转换的图片（bmp、jpg、gif、png、tif），可以多选。\r\n" +
                "2. 在列表中点击图片，查看图片信息和预览。\r\n" +
                "3. 选择旋转角度（0°、90°、180°、270°），也可以按 W 键依次旋转。\r\n" +
                "4. 选择手机的屏幕尺寸，非固定尺寸可以修改宽度和高度。\r\n" +
                "5. 选择输出路径，勾选要转换的图片，点击“转换”。\r\n" +
                "   图片按屏幕尺寸等比缩放、居中，以 JPEG 格式保存到输出路径。\r\n" +
                "6. 勾选图片后点击“删除”，可以从列表中删除图片。";
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = DialogResult.Cancel;
            this.btnOK.Location = new Point(337, 222);
            this.btnOK.Size = new Size(75, 22);
            this.btnOK.Text = "确定(&O)";
            // 
            // HelpForm
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnOK;
            this.ClientSize = new Size(424, 256);
            this.Controls.Add(this.txtHelp);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "帮助 - " + BaseAppInfo.ApplicationTitle;
            this.ResumeLayout(false);
        }
    }
}
