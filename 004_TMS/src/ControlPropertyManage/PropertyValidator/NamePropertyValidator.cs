/*
 * Checks a proposed control name against the design panel and fixed rule lists. It returns true
 * only when every rule passes, and builds a user-facing message listing each failure it finds.
 * ValidateProperty is the entry point for a changed property; it passes the first related control
 * and the new name to ValiateName. ValiateName checks, in order, for clashes with other controls,
 * data-source items and template variables, then forbidden characters, reserved words, built-in
 * function names, and length and blank rules. Each failure appends a message, separated from
 * earlier ones by a line break, so several problems are reported together. Any exception is logged
 * and rethrown as a TMSException.
 */
using System;
using System.Collections.Generic;
using NordaTor.TMS.Common.DesignArea;

namespace NordaTor.TMS.Common.ControlPropertyManage.PropertyValidator
{
    /// <summary>
    /// 名称属性验证器。检查名称属性是否满足要求。
    /// </summary>
    public class NamePropertyValidator : IPropertyValidator
    {
        /// <summary>
        /// Substrings that may not appear anywhere in a name; each one found adds its own message.
        /// </summary>
        private string[] mValidateCharacter;
        /// <summary>
        /// Reserved words, matched against the whole name after both sides are trimmed and
        /// lowercased, so " Class " counts as "class".
        /// </summary>
        private string[] mValidateNames;
        /// <summary>
        /// Names from the expression engine's function-definition list, copied once in the
        /// constructor; functions added to that list afterwards are not seen by this instance.
        /// </summary>
        private string[] mFunctionNames;

        /// <summary>
        /// 初始化 NordaTor.TMS.Common.ControlPropertyManage.PropertyValidator.NamePropertyValidator 类的实例。
        /// </summary>
        public NamePropertyValidator()
        {
            mValidateCharacter = new string[] { "!", "@", "#", "$", "%", "^", "&", "*", "(", ")", ",", "-", "+", "=", "]", "[", "{", "}", "'", ";", ":", "\"", "/", "?", ".", ",", "<", ">", "\\", "|" };
            mValidateNames = new string[] { "abstract", "event", "new", "struct", "as", "explicit", "null", "switch", "base", "extern", "object", "this", "bool", "false", "operator", "throw", "break", "finally", "out", "true", "byte", "fixed", "override", "try", "case", "float", "params", "typeof", "catch", "for", "private", "uint", "char", "foreach", "protected", "ulong", "checked", "goto", "public", "unchecked", "class", "if", "readonly", "unsafe", "const", "implicit", "ref", "ushort", "continue", "in", "return", "using", "decimal", "int", "sbyte", "virtual", "default", "interface", "sealed", "volatile", "delegate", "internal", "short", "void", "do", "is", "sizeof", "while", "double", "lock", "stackalloc", "else", "long", "static", "enum", "namespace", "string", "get", "partial", "set", "value", "where", "yield", "rownumber", "printed", "printedata", "memo", "~!@#$%0", "~!@#$%1", "~!@#$%2", "not", "and", "or", "xor" };
            // A fresh function list is built here only so its keys can be read into
            // mFunctionNames.
            NordaTor.Common.Expression.PhraseAnalyzer.FunctionDefInfoList funcList = new NordaTor.Common.Expression.PhraseAnalyzer.FunctionDefInfoList();
            this.mFunctionNames = new string[funcList.Keys.Count];
            funcList.Keys.CopyTo(this.mFunctionNames, 0);
        }

        #region IPropertyValidator 成员

        /// <summary>
        /// 验证指定的控件属性是否可以应用。
        /// </summary>
        /// <param name="controlProperty">指定要验证的控件属性。</param>
        /// <param name="baseControlPanel">传入控件工作面板。</param>
        /// <param name="msg">输出消息。</param>
        /// <returns>假设属性可以使用，返回 true，否则为 false。...</returns>
        public bool ValidateProperty(NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis.ControlProperty controlProperty, BaseControlPanel baseControlPanel, out string msg)
        {
            try
            {
                bool flag = true;
                msg = "";

                // Only a changed name is checked; otherwise the property passes with an empty
                // message.
                if (controlProperty.NameChanged)
                {
                    // The first related control is treated as the one being renamed, so its own
                    // current name is not reported as a clash.
                    flag = ValiateName(controlProperty.RelatedControls.Values[0], controlProperty.Name, baseControlPanel, ref msg);
                }

                return flag;
            }
            catch (Exception ex)
            {
                // The text names the concrete type and method so the log entry can be traced; the
                // caught exception's message is appended to both the log entry and the new
                // TMSException.
                string msg2 = this.GetType().FullName + ".ValidateProperty()在 验证控件的名称属性 时出现错误！";
                NordaTor.Utility.ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, msg2 + "\r\n错误信息：" + ex.Message);
                Common.AppException.TMSException exp = new Common.AppException.TMSException(msg2 + "错误描述： " + ex.Message);
                throw exp;
            }

        }

        /// <summary>
        /// 验证指定的名称属性是否满足控件属性要求。
        /// </summary>
        /// <param name="releateControl">指定要验证的控件。</param>
        /// <param name="name">指定要验证的名称。</param>
        /// <param name="baseControlPanel">传入控件工作面板。</param>
        /// <param name="msg">输出消息。</param>
        /// <returns>假设属性可以使用，返回 true，否则为 false。...</returns>
        public bool ValiateName(Common.Controls.BaseControl releateControl, string name, BaseControlPanel baseControlPanel, ref string msg)
        {
            try
            {
                bool flag = true;
                // Clears any text the caller passed in, so msg holds only this call's messages.
                msg = "";

                for (int r = 0; r < baseControlPanel.BaseControlsList.Count; r++)
                {
                    // Skips the control whose name equals the renamed control's current name,
                    // ignoring case; with a null control, every control on the panel is compared.
                    // Example: renaming "Label1" to "LABEL1" does not clash with Label1 itself.
                    if (releateControl == null || baseControlPanel.BaseControlsList[r].Name.ToUpper() != releateControl.Name.ToUpper())
                    {
                        // This comparison ignores case but not surrounding spaces, unlike the
                        // keyword and function checks below.
                        if (name.ToUpper() == baseControlPanel.BaseControlsList[r].Name.ToUpper())
                        {
                            flag = false;
                            msg = msg + string.Format("{2}名称“ {0} ”已经被现有控件使用，控件类型为：{1}。\r\n\r\n请重新指定名称。", name, baseControlPanel.BaseControlsList[r].ControlTypeName, msg.Length == 0 ? "" : "\r\n");
                            // Stops at the first clash, so at most one control message is
                            // produced.
                            break;
                        }
                    }
                }

                // Data-source items are checked even after a control clash has been found.
                for (int i = 0; i < baseControlPanel.DataSource.DataSourceItems.Count; i++)
                {
                    if (name.ToUpper() == baseControlPanel.DataSource.DataSourceItems[i].Name.ToUpper())
                    {
                        flag = false;
                        msg = msg + string.Format("{1}名称“ {0} ”已经被数据源项使用，请重新指定名称。", name, msg.Length == 0 ? "" : "\r\n");
                        break;
                    }
                }

                // Template variables are compared only when no control or data-source clash has
                // already set flag to false.
                if (flag)
                {
                    for (int i = 0; i < baseControlPanel.TemplateVariables.Count; i++)
                    {
                        if (name.ToUpper() == baseControlPanel.TemplateVariables[i].Name.ToUpper())
                        {
                            flag = false;
                            msg = msg + string.Format("{1}名称“ {0} ”已经被模板变量使用，请重新指定名称。", name, msg.Length == 0 ? "" : "\r\n");
                            break;
                        }
                    }
                }


                // Does not stop at the first hit: a name such as "a.b-c" collects one message for
                // "." and another for "-".
                for (int n = 0; n < this.mValidateCharacter.Length; n++)
                {
                    if (name.IndexOf(this.mValidateCharacter[n]) != -1)
                    {
                        flag = false;
                        msg = msg + string.Format("{1}名称中不能包含字符“ {0} ”。", this.mValidateCharacter[n], msg.Length == 0 ? "" : "\r\n");
                    }
                }

                // Because of the trimming, a name with leading or trailing spaces still matches a
                // keyword.
                for (int n = 0; n < this.mValidateNames.Length; n++)
                {
                    if (name.ToLower().Trim() == this.mValidateNames[n].ToLower().Trim())
                    {
                        flag = false;
                        msg = msg + string.Format("{1}“ {0} ”为系统关键字，不能直接作为控件名称。", name, msg.Length == 0 ? "" : "\r\n");
                    }
                }

                for (int n = 0; n < this.mFunctionNames.Length; n++)
                {
                    if (name.ToLower().Trim() == this.mFunctionNames[n].ToLower().Trim())
                    {
                        flag = false;
                        msg = msg + string.Format("{1}“ {0} ”为系统预置函数的名称，不能直接作为控件名称。", name, msg.Length == 0 ? "" : "\r\n");
                    }
                }

                // An empty name fails here with its own message.
                if (name.Length == 0)
                {
                    flag = false;
                    msg = msg + string.Format("{1}名称长度不能为零。", name, msg.Length == 0 ? "" : "\r\n");                    
                }
                // Catches names such as "   " that are not empty but trim to zero length.
                if (name.Length > 0 && name.Trim().Length == 0)
                {
                    flag = false;
                    msg = msg + string.Format("{1}名称不能全部由空格组成。", name, msg.Length == 0 ? "" : "\r\n");                     
                }
                // Names of 50 or more characters are rejected, so an accepted name has at most 49
                // characters.
                if (name.Length >= 50)
                {
                    flag = false;
                    msg = msg + string.Format("{1}名称长度最大为50。", name, msg.Length == 0 ? "" : "\r\n");
                }

                // True only if every check above passed, in which case msg is still empty.
                return flag;
            }
            catch (Exception ex)
            {
                string msg2 = this.GetType().FullName + ".ValiateName()在 验证控件的名称属性是否正确 时出现错误！";
                NordaTor.Utility.ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, msg2 + "\r\n错误信息：" + ex.Message);
                Common.AppException.TMSException exp = new Common.AppException.TMSException(msg2 + "错误描述： " + ex.Message);
                throw exp;
            }
        }

        #endregion
    }
}
