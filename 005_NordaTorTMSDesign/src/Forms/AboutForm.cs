/*
 * Fills the about box with text from the executing assembly's title, version, description, product
 * and company attributes, plus a license line. It does this by overriding the properties and
 * GetDetailInfo of BaseAboutForm; each value is read again on every access.
 */
using System;
using NordaTor.TMS.Common.Forms.BaseForms;

namespace NordaTor.TMS.Design.Forms
{
    public class AboutForm : BaseAboutForm
    {
        /// <summary>
        /// Created in InitializeComponent and disposed only when Dispose is called with disposing
        /// set to true.
        /// </summary>
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "AboutForm";
        }

        public AboutForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Uses the first title attribute if its text is not empty; otherwise it falls back to the
        /// assembly's CodeBase file name without its extension.
        /// </summary>
        public override string AssemblyTitle
        {
            get
            {
                // 获取此应用程序的标题
                object[] attributes = System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(System.Reflection.AssemblyTitleAttribute), false);
                if (attributes.Length > 0)
                {
                    System.Reflection.AssemblyTitleAttribute titleAttribute = (System.Reflection.AssemblyTitleAttribute)attributes[0];
                    if (titleAttribute.Title != "")
                    {
                        return titleAttribute.Title;
                    }
                }
                return System.IO.Path.GetFileNameWithoutExtension(System.Reflection.Assembly.GetExecutingAssembly().CodeBase);
            }
        }

        /// <summary>
        /// Needs no attribute lookup, because the value comes from the version in the assembly's
        /// name.
        /// </summary>
        public override string AssemblyVersion
        {
            get
            {
                // 获取此应用程序的版本号
                return System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
        }

        public override string AssemblyDescription
        {
            get
            {
                // 获取此应用程序的说明
                object[] attributes = System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(System.Reflection.AssemblyDescriptionAttribute), false);
                // A missing attribute yields an empty string; the product and company properties
                // below follow the same rule.
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((System.Reflection.AssemblyDescriptionAttribute)attributes[0]).Description;
            }
        }

        public override string AssemblyProduct
        {
            get
            {
                // 获取此应用程序的产品名称
                object[] attributes = System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(System.Reflection.AssemblyProductAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((System.Reflection.AssemblyProductAttribute)attributes[0]).Product;
            }
        }

        public override string AssemblyCompany
        {
            get
            {
                // 获取此应用程序的公司名称
                object[] attributes = System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(System.Reflection.AssemblyCompanyAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((System.Reflection.AssemblyCompanyAttribute)attributes[0]).Company;
            }
        }

        protected override string GetDetailInfo()
        {   
            // A missing license object, or one whose LicenseIsRight is false, gets the prompt to
            // register the software; a valid license is described by its own ToString.
            if (DesignAppInfo.LicenseInfo == null || !DesignAppInfo.LicenseInfo.LicenseIsRight)
            {
                return "软件尚未注册！请及时注册软件。";
            }
            else if (DesignAppInfo.LicenseInfo.LicenseIsRight)
            {
                return DesignAppInfo.LicenseInfo.ToString();
            }
            return "许可文件不合法！请从正式渠道获取许可文件！";
        }
    }
}
