/*
 * Lets a UI handler hold its dialog form under its own type while the BaseUIC base sees the same
 * object.
 */
using NordaTor.TMS.Common;
using NordaTor.TMS.Common.Forms.BaseForms;

namespace NordaTor.TMS.Common.UIController
{
    /// <summary>
    /// 从BaseDialogForm继承的窗口的UI处理器基类。
    /// </summary>
    public class BaseDialogUIC : BaseUIC
    {
        public BaseDialogUIC()
        {
        }

        #region 属性

        /// <summary>
        /// 对应窗口的访问对象。
        /// </summary>
        public BaseDialogForm BaseDialogForm
        {
            get
            {
                return m_BaseDialogForm;
            }
            set
            {
                m_BaseDialogForm = value;
                // Also sets the inherited BaseForm, so code working through the base class reaches
                // the same form.
                this.BaseForm = value;
            }
        }
        #endregion

        #region 私有变量

        private BaseDialogForm m_BaseDialogForm;//对应窗口的访问对象。
        #endregion

    }
}
