/*
 * Controller that holds the application's main form and exposes it under its more specific type.
 */
using NordaTor.TMS.Common.Forms.BaseForms;

namespace NordaTor.TMS.Common.UIController
{
    /// <summary>
    /// 系统主窗口的控制器。 
    /// 其应用程序的主窗口的行为主要由该类来控制。
    /// </summary>
    public class BaseMainUIC : BaseUIC
    {
        /// <summary>
        /// 要控制的主窗口
        /// </summary>
        private BaseMainForm m_BaseMainForm;
        /// <summary>
        /// 要控制的主窗口
        /// </summary>
        public BaseMainForm BaseMainForm
        {
            get { return m_BaseMainForm; }
            // Assigning both fields keeps the base controller's BaseForm pointing at the same main
            // form.
            set { m_BaseMainForm = value; BaseForm = value; }
        }
    }
}
