/*
 * Collects a data source item's name, caption, type and default value in a dialog, either for a
 * new item or for editing an existing one. The constructor fills the controls from an existing
 * item. Changing the type combo calls SetDefaultValueControl to show the one editor that suits
 * that type, and GetDefaultValue later reads that same editor back as a string. The OK button
 * validates the input and closes with DialogResult.OK, after which the caller reads the results
 * through the internal Get methods. The modify flag makes the name read-only and also skips name
 * validation.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using NordaTor.TMS.Common.DataSourceDefine;
using NordaTor.Common.Expression.PhraseAnalyzer;
using NordaTor.Utility;
using NordaTor.Utility.DateTimeEx;
using NordaTor.TMS.Common.ControlPropertyManage.PropertyValidator;
using NordaTor.TMS.Common;

namespace NordaTor.TMS.Design.Forms
{
    /// <summary>
    /// 数据源项输入窗口
    /// </summary>
    public partial class DSAndTVItemInputForm : NordaTor.TMS.Common.Forms.BaseForms.BaseDialogForm
    {
        #region "成员变量"
        /// <summary>
        /// 控件面板控制对象
        /// </summary>
        DesignArea.ControlPanel m_ControlPanel;
        /// <summary>
        /// 是否是修改
        /// </summary>
        bool m_IsModify;
        #endregion

        #region "属性"
        /// <summary>
        /// 控件面板控制对象
        /// </summary>
        DesignArea.ControlPanel ControlPanel
        {
            get { return m_ControlPanel; }
        }
        /// <summary>
        /// 是否是修改
        /// </summary>
        bool IsModify
        {
            get { return m_IsModify; }
        }
        #endregion

        #region "构造方法"
        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="formText">窗口标题</param>
        /// <param name="controlPanel">控件面板</param>
        /// <param name="dsi">数据源项</param>
        /// <param name="isModify">是否修改</param>
        public DSAndTVItemInputForm(string formText, DesignArea.ControlPanel controlPanel, DataSourceItem dsi, bool isModify)
        {
            InitializeComponent();

            // Both fields are set before anything else because IsModify reads m_IsModify on the
            // next lines.
            m_ControlPanel = controlPanel;
            m_IsModify = isModify;

            this.Text = formText;

            // An existing item keeps its name, which is why btnOK_Click skips the name checks in
            // modify mode.
            txtItemName.ReadOnly = IsModify;

            //添加用户定义变量类型
            cboItemType.Items.AddRange(ExpressionValue.GetAllTypeName());

            // With no item, the fields stay empty and no type is selected, so btnOK_Click forces
            // the user to pick one.
            if (dsi != null)
            {
                txtItemName.Text = dsi.Name;
                txtItemCaption.Text = dsi.Caption;
                // If this selects a combo item and raises SelectedIndexChanged, that handler
                // resets the editor with an empty default. The call below runs afterwards, so the
                // stored default is what ends up shown.
                cboItemType.Text = ExpressionValue.GetTypeName(dsi.DataType);
                SetDefaultValueControl(dsi.DataType, dsi.DefaultValue);
            }
        }
        #endregion

        #region "成员方法"

        /// <summary>
        /// 获取数据源项的类型
        /// </summary>
        /// <returns>数据源项的类型</returns>
        internal ExpressionValueTypes GetItemType()
        {
            // Every other read depends on this value, including GetDefaultValue, which uses it to
            // pick which editor to read.
            return ExpressionValue.GetTypeByName(cboItemType.Text);
        }
        /// <summary>
        /// 获取数据源项的名称
        /// </summary>
        /// <returns>数据源项的名称</returns>
        internal string GetItemName()
        {
            return txtItemName.Text;
        }
        /// <summary>
        /// 获取数据源项的标题
        /// </summary>
        /// <returns>数据源项的标题</returns>
        internal string GetItemCaption()
        {
            return txtItemCaption.Text;
        }
        /// <summary>
        /// 获取数据源项的默认值
        /// </summary>
        /// <returns>数据源项的默认值</returns>
        internal string GetDefaultValue()
        {
            // Reads the editor that SetDefaultValueControl made visible for the same type. If the
            // two switches disagree, a hidden control's stale value would be returned.
            switch (GetItemType())
            {
                case ExpressionValueTypes.Integer:
                    // Convert.ToInt32 rounds a decimal to the nearest even integer, so 2.5 gives
                    // "2". With DecimalPlaces 0 the value is normally whole already.
                    return Convert.ToInt32(numDefaultValue.Value).ToString();
                case ExpressionValueTypes.Decimal:
                    // decimal.ToString uses the current culture, as does Convert.ToDecimal when
                    // the value is parsed back in SetDefaultValueControl.
                    return numDefaultValue.Value.ToString();
                case ExpressionValueTypes.String:
                    return txtDefaultValue.Text;
                case ExpressionValueTypes.Boolean:
                    return cboDefaultValue.Text;
                case ExpressionValueTypes.Date:
                    return datDefaultValue.Value.ToString();
                // The Null type and any unlisted type store an empty default.
                case ExpressionValueTypes.Null:
                    return "";
                default:
                    return "";
            }
        }
        #endregion

        #region "窗体事件"

        /// <summary>
        /// 输入框回车后进行切换焦点事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void control_KeyPress(object sender, KeyPressEventArgs e)
        {
            // '\r' is the Enter key. Sending TAB moves focus to the next control in tab order, so
            // Enter steps through the fields.
            if (e.KeyChar == '\r')
            {
                SendKeys.Send("{TAB}");
            }
        }

        /// <summary>
        /// 确定按钮的单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (IsModify == false)
            {
                // The length is checked on the untrimmed text. A name made only of spaces passes
                // here but reaches the validator as an empty trimmed string.
                if (txtItemName.Text.Length == 0)
                {
                    MsgHelper.ShowInformationMsg(this, "请输入数据源项的名称。");
                    txtItemName.Select();

                    return;
                }

                NamePropertyValidator validator = new NamePropertyValidator();
                string errorInfo = "";

                // The validator receives the trimmed name and the control panel. On failure it
                // fills errorInfo through the ref parameter, and that text is shown as the
                // message.
                if (validator.ValiateName(null, txtItemName.Text.Trim(), ControlPanel, ref errorInfo) == false)
                {
                    MsgHelper.ShowInformationMsg(this, errorInfo);
                    txtItemName.Select();

                    return;
                }
            }

            // A type is required in both modes, because GetItemType and GetDefaultValue depend on
            // it.
            if (cboItemType.SelectedIndex == -1)
            {
                MsgHelper.ShowInformationMsg(this, "请选择数据源项的类型。");
                cboItemType.Select();

                return;
            }

            // Setting DialogResult before Close lets ShowDialog return OK, which tells the caller
            // to read the Get methods.
            this.DialogResult = DialogResult.OK;

            this.Close();
        }

        /// <summary>
        /// 取消按钮的单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;

            this.Close();
        }

        /// <summary>
        /// 数据源类型下拉框的选项改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboItemType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The message is both logged and shown when switching the editor fails.
            const string ERRORINFO = "修改数据源类型时出现错误！";

            try
            {
                if (cboItemType.Text.Length > 0)
                {
                    // An empty default resets the chosen editor to its baseline: 0 for numbers,
                    // blank text, the current time, or the first boolean item. Choosing Null
                    // throws, which the catch below handles.
                    SetDefaultValueControl(ExpressionValue.GetTypeByName(cboItemType.Text), "");
                }
            }
            catch (Exception ex)
            {
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, ERRORINFO + "错误描述：" + ex.Message);
                MsgHelper.ShowExclamationMsg(this, ERRORINFO);
            }
        }
        #endregion

        #region "控制方法"

        /// <summary>
        /// 设置获取用户输入默认值的控件
        /// </summary>
        /// <param name="expressionValueType">类型</param>
        /// <param name="defaultValue">默认值</param>
        private void SetDefaultValueControl(ExpressionValueTypes expressionValueType, string defaultValue)
        {
            // Exactly one of the four editors is left visible for each handled type.
            switch (expressionValueType)
            {
                case ExpressionValueTypes.Decimal:
                    {
                        txtDefaultValue.Visible = false;
                        numDefaultValue.Visible = true;
                        // Two decimal places and a maximum of decimal.MaxValue. Assigning a Value
                        // outside Minimum..Maximum throws ArgumentOutOfRangeException.
                        numDefaultValue.DecimalPlaces = 2;
                        numDefaultValue.Maximum = decimal.MaxValue;
                        datDefaultValue.Visible = false;
                        cboDefaultValue.Visible = false;

                        if (defaultValue.Length > 0)
                        {
                            // Convert.ToDecimal throws on non-numeric text. From the constructor
                            // that exception propagates to the caller; from the type-change
                            // handler it is caught and logged.
                            numDefaultValue.Value = Convert.ToDecimal(defaultValue);
                        }
                        else
                        {
                            numDefaultValue.Value = 0;
                        }

                        break;
                    }
                case ExpressionValueTypes.Integer:
                    {
                        txtDefaultValue.Visible = false;
                        numDefaultValue.Visible = true;
                        numDefaultValue.DecimalPlaces = 0;
                        // Lowering Maximum to int.MaxValue clamps any larger leftover value, so
                        // the Convert.ToInt32 on the next line cannot overflow.
                        numDefaultValue.Maximum = int.MaxValue;
                        numDefaultValue.Value = Convert.ToInt32(numDefaultValue.Value);
                        datDefaultValue.Visible = false;
                        cboDefaultValue.Visible = false;

                        if (defaultValue.Length > 0)
                        {
                            // Convert.ToInt32(string) rejects "3.5" with a FormatException.
                            // Integer defaults must therefore be stored as whole numbers, which is
                            // the form GetDefaultValue produces.
                            numDefaultValue.Value = Convert.ToInt32(defaultValue);
                        }
                        else
                        {
                            numDefaultValue.Value = 0;
                        }

                        break;
                    }
                case ExpressionValueTypes.String:
                    {
                        txtDefaultValue.Visible = true;
                        numDefaultValue.Visible = false;
                        datDefaultValue.Visible = false;
                        cboDefaultValue.Visible = false;

                        txtDefaultValue.Text = defaultValue;

                        break;
                    }
                case ExpressionValueTypes.Date:
                    {
                        txtDefaultValue.Visible = false;
                        numDefaultValue.Visible = false;
                        datDefaultValue.Visible = true;
                        cboDefaultValue.Visible = false;

                        if (defaultValue.Length > 0)
                        {
                            datDefaultValue.Value = DateTimeEx.ConvertToDateTimeEx(defaultValue);
                        }
                        else
                        {
                            // A new date default starts at the current time.
                            datDefaultValue.Value = DateTimeEx.Now;
                        }

                        break;
                    }
                case ExpressionValueTypes.Boolean:
                    {
                        txtDefaultValue.Visible = false;
                        numDefaultValue.Visible = false;
                        datDefaultValue.Visible = false;
                        cboDefaultValue.Visible = true;

                        if (defaultValue.Length > 0)
                        {
                            // If the text matches no list item, SelectedIndex stays -1, for
                            // example with "abc". The check below then falls back to the first
                            // item.
                            cboDefaultValue.Text = defaultValue;
                        }
                        else
                        {
                            cboDefaultValue.SelectedIndex = 0;
                        }

                        // This guarantees that an item is selected, so GetDefaultValue never
                        // returns a boolean that is not in the list.
                        if (cboDefaultValue.SelectedIndex == -1)
                        {
                            cboDefaultValue.SelectedIndex = 0;
                        }

                        break;
                    }
                case ExpressionValueTypes.Null:
                    {
                        // Null has no editor, so it throws just like an unknown type. Only the
                        // type-change handler catches this; from the constructor it propagates.
                        throw new Exception("未处理的模板变量的类型：" + expressionValueType + "。");
                    }
                default:
                    {
                        throw new Exception("未处理的模板变量的类型：" + expressionValueType + "。");
                    }
            }
        }
        #endregion
    }
}
