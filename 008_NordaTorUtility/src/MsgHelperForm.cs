/*
 * Shows a modal message box built from designer-placed controls: every button set and icon already
 * exists, and SetMessgeInfo shows only those whose Tag equals the numeric MessageBoxButtons or
 * MessageBoxIcon value. ShowMsg fills the form, optionally arms a one-shot close timer, and
 * returns the DialogResult of the button that closed the dialog. A details button expands the form
 * by 135 pixels to reveal a text box that can be saved to a file, and FormClosed collapses it
 * again.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace NordaTor.Utility
{
    public partial class MsgHelperForm : Form
    {
        /// <summary>
        /// Windows Forms timer, so its Tick and the Close it triggers run on the UI thread; it
        /// stays off unless ShowMsg gets a positive closeSecond.
        /// </summary>
        private Timer tmrCloseCtrl;

        internal MsgHelperForm()
        {
            InitializeComponent();

            tmrCloseCtrl = new Timer();
            tmrCloseCtrl.Tick += new EventHandler(tmrCloseCtrl_Tick);
            tmrCloseCtrl.Enabled = false;
        }

        internal DialogResult ShowMsg(IWin32Window ownerForm, string title, string msg, string detailMsg, MessageBoxButtons button, MessageBoxDefaultButton defaultButton, MessageBoxIcon icon, int closeSecond)
        {
            SetMessgeInfo(title, msg, detailMsg, button, defaultButton, icon);
            if (closeSecond > 0)
            {
                // Seconds become milliseconds, e.g. 5 gives 5000; zero or a negative value leaves
                // the dialog open until a button is pressed.
                tmrCloseCtrl.Interval = closeSecond * 1000;
                tmrCloseCtrl.Enabled = true;
            }
            if (ownerForm == null)
            {
                return ShowDialog();
            }
            else
            {
                return ShowDialog(ownerForm);
            }
        }

        public void SetMessgeInfo(string title, string msg, string detailMsg, MessageBoxButtons button, MessageBoxDefaultButton defaultButton, MessageBoxIcon icon)
        {
            this.Text = title;
            lblMsg.Text = msg;
            txtDetail.Text = detailMsg;

            // MessageBoxDefaultButton values are 0, 256 and 512, which match the name suffixes of
            // the designer buttons, e.g. Button2 selects btnYesNoCancel_256. If no visible button
            // has that suffix, none is selected.
            string strDefaultButton = Convert.ToInt32(defaultButton).ToString();
            bool exeFind = false;
            foreach (Control ctrl in this.Controls)
            {
                if (ctrl is Button)
                {
                    // Tags hold MessageBoxButtons values, OK 0 through RetryCancel 5, so exactly
                    // one button group becomes visible.
                    exeFind = Convert.ToInt32(ctrl.Tag) == (int)button;
                    ctrl.Visible = exeFind;
                    if (exeFind && ctrl.Name.EndsWith(strDefaultButton))
                    {
                        ctrl.Select();
                    }
                }
                else if (ctrl is PictureBox)
                {
                    // Picture tags are 16, 32, 48 and 64, the Error, Question, Exclamation and
                    // Information values; MessageBoxIcon.None matches none of them, so no icon
                    // shows.
                    ctrl.Visible = Convert.ToInt32(ctrl.Tag) == (int)icon;
                }
            }
            // btnDetail and btnSaveAs carry no Tag, so the loop read them as 0 and showed them
            // whenever the OK group was chosen; these lines set their real visibility afterwards.
            btnDetail.Visible = !string.IsNullOrEmpty(txtDetail.Text);
            btnSaveAs.Visible = false;
            // The label is at least 60 high and only grows, so the form grows by the same amount,
            // e.g. a 90-high label gives a height of 165.
            this.Height = 135 + (lblMsg.Height - 60);
        }


        private class MsgLabel : Label
        {
            public MsgLabel()
            {
                // GrowOnly lets auto-sizing enlarge the label past its 60-pixel minimum for long
                // text but never shrink it below its size.
                this.SetAutoSizeMode(AutoSizeMode.GrowOnly);
            }
        }

        private void Button_Click(object sender, EventArgs e)
        {
            // ShowDialog returns this value to the caller of ShowMsg.
            this.DialogResult = ((Button)sender).DialogResult;
            this.Close();
        }


        private void btnDetail_Click(object sender, EventArgs e)
        {
            if (txtDetail.Visible)
            {
                // Each toggle moves the height by 135 in one direction or the other, keeping the
                // expanded and collapsed heights paired.
                this.Height -= 135;
                lblDetailTitle.Visible = false;
                txtDetail.Visible = false;
                btnSaveAs.Visible = false;
            }
            else
            {
                this.Height += 135;
                lblDetailTitle.Visible = true;
                txtDetail.Visible = true;
                btnSaveAs.Visible = true;
            }
        }

        private void MsgHelperForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            lblDetailTitle.Visible = false;
            txtDetail.Visible = false;
            btnSaveAs.Visible = false;
            // The form is put back to collapsed so that a later ShowMsg on this instance starts
            // without the details panel.
            this.Height = 135;
        }

        private void btnSaveAs_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.AddExtension = true;
            dlg.CheckPathExists = true;
            // CreatePrompt asks before creating a file that does not exist yet.
            dlg.CreatePrompt = true;
            dlg.DefaultExt = "txt";
            dlg.Filter = "Text files (*.txt)|*.txt";
            dlg.FileName = "详细信息.txt";
            dlg.Title = "另存详细信息";
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                // Overwrites any existing file and writes the details as UTF-16.
                using (StreamWriter sw = new StreamWriter(dlg.FileName, false, System.Text.Encoding.Unicode))
                {
                    sw.Write(txtDetail.Text);
                }
                // Confirmation is shown by a separate instance owned by this dialog, so this one
                // stays open.
                new MsgHelperForm().ShowMsg(this, this.Text, "详细信息保存成功。", "", MessageBoxButtons.OK, MessageBoxDefaultButton.Button1, MessageBoxIcon.Asterisk, 0);
            }

            btnOK_0.Select();
        }

        private void tmrCloseCtrl_Tick(object sender, EventArgs e)
        {
            // Turned off first so the timer fires once only.
            this.tmrCloseCtrl.Enabled = false;
            this.Close();
        }

        private delegate void CloseDelegate();
    }
}
