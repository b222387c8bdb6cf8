/*
 * Supplies the behaviour behind an About dialog. On load it fills the title, product name, version
 * and description box from virtual members, which return empty strings here and which subclasses
 * can override. Each of the three link labels starts an external handler through Process.Start,
 * and every failure is swallowed, so a click never raises an error.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;

namespace NordaTor.TMS.Common.Forms.BaseForms
{
    public partial class BaseAboutForm :  BaseDialogForm
    {
        #region Assembly 属性访问器
        /// <summary>
        /// These base values are empty, so without an override the dialog shows only its fixed
        /// prefixes, such as the version label with nothing after it.
        /// </summary>
        public virtual string AssemblyTitle
        {
            get
            {
                return "";
            }
        }

        public virtual string AssemblyVersion
        {
            get
            {
                return "";
            }
        }

        public virtual string AssemblyDescription
        {
            get
            {
                return "";
            }
        }

        public virtual string AssemblyProduct
        {
            get
            {
                return "";
            }
        }

        public virtual string AssemblyCompany
        {
            get
            {
                return "";
            }
        }
        #endregion

        public BaseAboutForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Its result fills the read-only multiline description box on load.
        /// </summary>
        protected virtual string GetDetailInfo()
        {
            return "";
        }

        private void BaseAboutForm_Load(object sender, EventArgs e)
        {
            // Runs on Load instead of in the constructor, so a subclass's overrides are read only
            // after the object is fully constructed.
            this.Text = string.Format("关于 {0}", AssemblyTitle);
            this.labelProductName.Text = "产品名称： " + AssemblyProduct;
            this.labelVersion.Text = string.Format("版本： {0}", AssemblyVersion);
            this.textBoxDescription.Text = this.GetDetailInfo();
        }

        private void lnkSite_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // The shown link text is itself the target, so changing the label text changes
                // what the click opens.
                System.Diagnostics.Process.Start(lnkSite.Text);
            }
            catch
            {
            }
        }

        private void lblQQ_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Uses a fixed URI that does not depend on the label's text.
                System.Diagnostics.Process.Start("tencent://message/?uin=10000001");
            }
            catch
            {
            }

        }

        private void lblMail_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("mailto:support@mail.example");
            }
            catch
            {
            }
        }
    }
}
