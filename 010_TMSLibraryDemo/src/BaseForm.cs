using System;
using System.Windows.Forms;

namespace NordaTor.TMS.LibraryDemo
{
    /// <summary>
    /// 演示程序窗体的基类
    /// </summary>
    internal class BaseForm : Form
    {
        /// <summary>
        /// 示例模板所在的目录（“示例模板”目录的上级目录），即程序所在目录
        /// </summary>
        protected string TemplateBasePath
        {
            // Taken from the app domain rather than the working directory, so templates resolve
            // the same way wherever the program is started.
            get { return AppDomain.CurrentDomain.BaseDirectory; }
        }

        /// <summary>
        /// 演示用的认证字符串。
        /// 演示程序不带认证信息：TicketPanel 按其规则拒绝加载模板，ITicketService 以“未注册”标记显示、打印。
        /// </summary>
        protected string DemoLicenseString
        {
            get { return ""; }
        }

        /// <summary>
        /// 显示提示信息
        /// </summary>
        /// <param name="info">提示信息</param>
        protected void ShowInfo(string info)
        {
            // Passing this form as the owner keeps the box modal to it.
            MessageBox.Show(this, info, "提示");
        }
    }
}
