/*
 * Base dialog for editing one control's property object. Assigning ControlProperty runs the
 * virtual ApplyPropertyObjectToForm, which stores the object, clears mPropertyChanged and disables
 * Apply, and derived forms override it to fill their inputs. SetTextBoxFocus moves to a given
 * input and selects its text. ControlsList reads through ControlPanel, so ControlPanel must be set
 * before ControlsList is used.
 */
using System;
using System.Windows.Forms;
using NordaTor.TMS.Common.Forms.BaseForms;
using NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis;
using NordaTor.TMS.Design.DesignArea;

namespace NordaTor.TMS.Design.Forms.PropertyForm
{
    /// <summary>
    /// 属性设置窗体的基类。
    /// 提供确定、取消、应用按钮和属性页，派生窗体在 grpBorderBase 中添加各自的属性控件。
    /// </summary>
    public partial class BasePropertyForm : BaseDialogForm
    {
        #region 成员变量

        /// <summary>
        /// 属性是否已修改（尚未应用到控件）。
        /// </summary>
        protected bool mPropertyChanged;

        /// <summary>
        /// 窗体中编辑的控件属性对象。
        /// </summary>
        protected ControlProperty mControlProperty;

        /// <summary>
        /// 控件所在的设计区域。
        /// </summary>
        private ControlPanel mControlPanel;

        #endregion

        #region 属性

        /// <summary>
        /// 获取或设置控件所在的设计区域。
        /// </summary>
        public ControlPanel ControlPanel
        {
            get { return mControlPanel; }
            set { mControlPanel = value; }
        }

        /// <summary>
        /// 获取设计区域的控件列表。
        /// </summary>
        public ControlList ControlsList
        {
            // Throws NullReferenceException while ControlPanel is still null.
            get { return mControlPanel.ControlsList; }
        }

        /// <summary>
        /// 获取或设置窗体中编辑的控件属性对象，设置时将属性对象显示到窗体上。
        /// </summary>
        public ControlProperty ControlProperty
        {
            get { return mControlProperty; }
            // The getter returns only what ApplyPropertyObjectToForm stored, so an override that
            // skips the base call leaves it returning the previous object.
            set { ApplyPropertyObjectToForm(value); }
        }

        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数。
        /// </summary>
        public BasePropertyForm()
        {
            InitializeComponent();
        }

        #endregion

        #region 保护方法

        /// <summary>
        /// 应用属性对象到窗体。
        /// </summary>
        /// <param name="controlProperty">控件属性。</param>
        protected virtual void ApplyPropertyObjectToForm(ControlProperty controlProperty)
        {
            mControlProperty = controlProperty;
            mPropertyChanged = false;
            // Apply starts disabled because nothing has been edited right after loading.
            btnApply.Enabled = false;
        }

        /// <summary>
        /// 将焦点设置到输入控件上，并选中其中的文本。
        /// </summary>
        /// <param name="control">输入控件。</param>
        protected void SetTextBoxFocus(Control control)
        {
            // tpgNormal is selected first because a control on a tab page that isn't shown cannot
            // take focus, so this assumes the control sits on that page.
            tabControl.SelectedTab = tpgNormal;
            control.Focus();
            // Text boxes select all their text, and up-down controls have no SelectAll, so their
            // whole text is selected by range; any other control only gets focus.
            if (control is TextBoxBase)
            {
                ((TextBoxBase)control).SelectAll();
            }
            else if (control is UpDownBase)
            {
                ((UpDownBase)control).Select(0, control.Text.Length);
            }
        }

        #endregion
    }
}
