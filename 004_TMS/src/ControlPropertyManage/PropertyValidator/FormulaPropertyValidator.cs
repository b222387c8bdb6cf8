/*
 * Checks a label control's formula before it is accepted. First it builds a map of every name a
 * formula can refer to: formula-capable controls, data source items and template variables, all
 * keyed by upper-cased name. Then it runs the word analyzer to split the formula into symbols. It
 * rejects a formula that names its own control, follows other label formulas to find circular
 * references, and finally runs the grammar analyzer. A shared stack, reset on each dependency
 * check, holds the chain of names being followed. Results come back as a bool plus a message. An
 * unexpected error is wrapped in TMSException with context added.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis;
using NordaTor.TMS.Common.DesignArea;
using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Common.DataSourceDefine;
using NordaTor.Common.Expression.PhraseAnalyzer;
using NordaTor.TMS.Common.AppException;


namespace NordaTor.TMS.Common.ControlPropertyManage.PropertyValidator
{
    /// <summary>
    /// 公式属性验证器，重点完成对公式的语法分析。
    /// </summary>
    public class FormulaPropertyValidator : IPropertyValidator
    {
        /// <summary>
        /// Used only as the prefix of error messages.
        /// </summary>
        private string mClassName;
        /// <summary>
        /// 默认构造方法
        /// </summary>
        public FormulaPropertyValidator()
        {
            mClassName = "NordaTor.TMS.Design.PropertyManager.PropertyValidator.FormulaPropertyValidator";
        }

        /// <summary>
        /// 属性是否合法。错误信息为空表示属性合法，否则表示不合法。
        /// </summary>
        /// <param name="controlProperty">进行校验的控件的属性</param>
        /// <param name="baseControlPanel">控件面板</param>
        /// <param name="msg">校验不合法时返回错误信息</param>
        /// <returns>属性是否合法。</returns>
        public bool ValidateProperty(ControlProperty controlProperty, BaseControlPanel baseControlPanel, out string msg)
        {
            // Built before the try so both catch blocks can add it to what they report.
            string ctr = mClassName + ".ValidateProperty() 在 验证控件的公式属性 时出现错误！";
            try
            {
                bool result = true;
                msg = "";
                // A property that isn't a LabelControlProperty throws InvalidCastException, which
                // is logged and wrapped as TMSException below.
                LabelControlProperty labelCP = (LabelControlProperty)controlProperty;

                // An empty formula is valid without any analysis, and msg stays empty.
                if (labelCP.Formula.Length > 0)
                {
                    // Takes the controls, data source and template variables from the panel, so
                    // the check uses the panel's current state.
                    return this.ValidateFormula(labelCP.Formula, labelCP.Name, baseControlPanel.BaseControlsList, baseControlPanel.DataSource, baseControlPanel.TemplateVariables, out msg);
                }
                return result;
            }
            catch (TMSException tmsee)
            {
                // Adds this method's context to an existing TMSException instead of wrapping it
                // again, so the inner details are kept.
                tmsee.AddtionalInfo.Add(ctr);
                throw tmsee;
            }
            catch (Exception ee)
            {
                // Any other error is logged, then replaced by a TMSException that carries the
                // message.
                Utility.ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, ctr + "\r\n错误信息：" + ee.Message);
                throw new TMSException(ctr + "错误描述： " + ee.Message);
            }
        }

        /// <summary>
        /// 属性是否合法
        /// </summary>
        /// <param name="formula">公式</param>
        /// <param name="controlName">控件名称</param>
        /// <param name="baseControlList">控件容器</param>
        /// <param name="dataSource">数据源</param>
        /// <param name="templateVariables">模板变量</param>
        /// <param name="msg">校验不合法时返回错误信息</param>
        /// <returns></returns>
        public bool ValidateFormula(string formula, string controlName, BaseControlList baseControlList, DataSource dataSource, List<TemplateVariable> templateVariables, out string msg)
        {
            string ctr = mClassName + ".ValidateFormula() 在 验证公式 时出现错误！";
            try
            {
                bool result = true;

                msg = "";

                // Keys are upper-cased so names match regardless of case. Dictionary.Add throws on
                // a duplicate key, so two sources sharing a name (for example a control "Total"
                // and a template variable "TOTAL") end up as a TMSException.
                Dictionary<string, ExpressionValue> variableMapping = new Dictionary<string, ExpressionValue>();
                // Only the controls returned here become variables; types not listed below are
                // skipped.
                SortedList<string, BaseControl> controls = baseControlList.GetFormulaControls();
                for (int i = 0; i < controls.Count; i++)
                {
                    // The branch is chosen by the TypeIdentity string, and each control type
                    // supplies its current value, so the analyzer can check it against the right
                    // value type.
                    if (controls.Values[i].TypeIdentity == "Text")
                    {
                        variableMapping.Add(controls.Keys[i].ToUpper(), new ExpressionValue(((TextControl)controls.Values[i]).Text));
                    }
                    else if (controls.Values[i].TypeIdentity == "Number")
                    {
                        NumberControl nc = (NumberControl)controls.Values[i];
                        // With no decimal places the value is given as an int, so the analyzer
                        // treats it as an integer. Otherwise the value is passed as it is.
                        if (nc.DecimalPlaces == 0)
                        {
                            variableMapping.Add(controls.Keys[i].ToUpper(), new ExpressionValue(Convert.ToInt32(nc.Value)));
                        }
                        else
                        {
                            variableMapping.Add(controls.Keys[i].ToUpper(), new ExpressionValue(nc.Value));
                        }
                    }
                    else if (controls.Values[i].TypeIdentity == "Currency")
                    {
                        variableMapping.Add(controls.Keys[i].ToUpper(), new ExpressionValue(((CurrencyControl)controls.Values[i]).Value));
                    }
                    else if (controls.Values[i].TypeIdentity == "Label")
                    {
                        variableMapping.Add(controls.Keys[i].ToUpper(), new ExpressionValue(((LabelControl)controls.Values[i]).Text));
                    }
                    else if (controls.Values[i].TypeIdentity == "ComboBox")
                    {
                        variableMapping.Add(controls.Keys[i].ToUpper(), new ExpressionValue(((ComboBoxControl)controls.Values[i]).Text));
                    }
                    else if (controls.Values[i].TypeIdentity == "Date")
                    {
                        variableMapping.Add(controls.Keys[i].ToUpper(), new ExpressionValue(((DateControl)controls.Values[i]).Date));
                    }
                }
                // Data source items give only their data type, with no value.
                for (int i = 0; i < dataSource.DataSourceItems.Count; i++)
                {
                    variableMapping.Add(dataSource.DataSourceItems[i].Name.ToUpper(), new ExpressionValue(dataSource.DataSourceItems[i].DataType));
                }
                // Template variables give both a data type and their default value.
                for (int i = 0; i < templateVariables.Count; i++)
                {
                    variableMapping.Add(templateVariables[i].Name.ToUpper(), new ExpressionValue(templateVariables[i].DataType, templateVariables[i].DefaultValue));
                }

                Analyzer phraseAnalyzer = new Analyzer();
                ArrayList symbolList = new ArrayList();
                ErrorInfo ei = new ErrorInfo();

                // The word analyzer fills symbolList and reports failures through ei. On failure
                // the formula is rejected at once, before the self and dependency checks.
                if (!phraseAnalyzer.WordAnalyze(formula, symbolList, variableMapping, ei))
                {
                    msg = "公式定义错误！\r\n" + ei.ToString();
                    return false;
                }

                // Case-insensitive compare, so a formula "total+1" on control "Total" is rejected.
                for (int i = 0; i < symbolList.Count; i++)
                {
                    if (((Symbol)symbolList[i]).SymbolString.ToUpper() == controlName.ToUpper())
                    {
                        msg = "公式定义错误！\r\n不能包含自身：[ " + controlName + " ]。";
                        return false;
                    }
                }

                // A non-empty result is the circular-reference message, which is returned as is.
                string tempMsg = this.ValidateDependance(controlName, symbolList, variableMapping, baseControlList);
                if (tempMsg.Length > 0)
                {
                    msg = tempMsg;
                    return false;
                }

                // A new ErrorInfo is made so the grammar check doesn't report the word analyzer's
                // state.
                ei = new ErrorInfo();
                if (!phraseAnalyzer.GrammarAnalyze(symbolList, variableMapping, ei))
                {
                    result = false;
                    msg = "公式定义错误！\r\n" + ei.ToString();
                }

                return result;
            }
            catch (TMSException tmsee)
            {
                // Adds the formula and control name so the outer report shows what was being
                // checked.
                tmsee.AddtionalInfo.Add("公式定义：" + formula);
                tmsee.AddtionalInfo.Add("控件名称：" + controlName);
                tmsee.AddtionalInfo.Add(ctr);
                throw tmsee;
            }
            catch (Exception ee)
            {
                Utility.ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, ctr + "\r\n错误信息：" + ee.Message);
                throw new TMSException(ctr + "错误描述： " + ee.Message);
            }
        }

        /// <summary>
        /// Seeds the stack with the control being checked, then follows every identifier in its
        /// formula that names a known variable. It returns the first cycle message, or "" if there
        /// is none.
        /// </summary>
        private string ValidateDependance(string controlName, ArrayList symbolList, Dictionary<string, ExpressionValue> variableMapping, BaseControlList controlsList)
        {
            try
            {
                // A new stack for each call, so entries left by an early return in the recursion
                // never carry over.
                this.mRecursiveValidateStack = new Stack();
                this.mRecursiveValidateStack.Push(controlName);
                string msg = "";

                for (int i = 0; i < symbolList.Count; i++)
                {
                    Symbol symbol = (Symbol)symbolList[i];
                    // Only identifiers found in the map are followed; literals, operators and
                    // unknown names are skipped.
                    if (symbol.SymbolType == SympolTypes.Identifier && variableMapping.ContainsKey(symbol.SymbolString.ToUpper()))
                    {
                        msg = this.RecursiveValidateSymbol((Symbol)symbolList[i], controlsList, variableMapping);
                        if (msg.Length > 0)
                            return msg;
                    }
                }

                return "";
            }
            catch (Exception ee)
            {
                string ctr = this.GetType().FullName + ".ValidateDependance()在 验证是否存在循环引用 时出现错误！";
                Utility.ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, ctr + "\r\n错误信息：" + ee.Message);
                throw new TMSException(ctr + "错误描述： " + ee.Message);
            }
        }

        /// <summary>
        /// Holds the chain of names from the checked control down to the current symbol. It is
        /// instance state shared between the two methods below.
        /// </summary>
        private Stack mRecursiveValidateStack;

        /// <summary>
        /// Depth-first walk. Example: checking A = "B+1", where B = "C*2" and C = "B". The stack
        /// goes [A], then [A,B], then [A,B,C]. C refers to B, which is already on the stack, so it
        /// is cut back to [A,B] and B is reported.
        /// </summary>
        private string RecursiveValidateSymbol(Symbol symbol, BaseControlList controlList, Dictionary<string, ExpressionValue> variableMapping)
        {
            try
            {
                string msg = "";

                // Stack.Contains uses exact string equality, so this compare is case-sensitive,
                // unlike the map lookup.
                if (this.mRecursiveValidateStack.Contains(symbol.SymbolString))
                {
                    // Pops down to two entries and then pops once more. The name reported is
                    // always the first dependency taken from the checked control, not the deepest
                    // name in the cycle.
                    while (this.mRecursiveValidateStack.Count > 2)
                        this.mRecursiveValidateStack.Pop();

                    return "存在循环引用！相关标识符为：[ " + this.mRecursiveValidateStack.Pop().ToString() + " ]。";
                }

                // Pushed before following this symbol's own formula, so a path that returns to it
                // is caught.
                this.mRecursiveValidateStack.Push(symbol.SymbolString);

                // Only a LabelControl with a non-empty formula is followed further. Any other
                // symbol ends its branch with "".
                BaseControl control = controlList.GetControlByName(symbol.SymbolString, true);
                if (control is LabelControl && ((LabelControl)control).Formula.Length > 0)
                {
                    Analyzer phraseAnalyzer = new Analyzer();
                    ArrayList symbolList = new ArrayList();
                    ErrorInfo ei = new ErrorInfo();
                    // The analyzer's return value and errors are not checked here; whatever
                    // symbols it produced are followed.
                    phraseAnalyzer.WordAnalyze(((LabelControl)control).Formula, symbolList, variableMapping, ei);

                    msg = "";
                    for (int i = 0; i < symbolList.Count; i++)
                    {
                        Symbol symb = (Symbol)symbolList[i];
                        if (symb.SymbolType == SympolTypes.Identifier && variableMapping.ContainsKey(symb.SymbolString.ToUpper()))
                        {
                            msg = this.RecursiveValidateSymbol((Symbol)symbolList[i], controlList, variableMapping);
                            if (msg.Length > 0)
                                return msg;
                        }
                    }
                }

                // Popped when this symbol's branch finishes with no cycle, so names from other
                // branches don't count as ancestors. A branch that returns a message leaves its
                // entries on the stack.
                this.mRecursiveValidateStack.Pop();
                return msg;
            }
            catch (Exception ee)
            {
                string ctr = this.GetType().FullName + ".RecursiveValidateSymbol()在 递归校验指定的符号，是否存在循环引用 时出现错误！";
                Utility.ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, ctr + "\r\n错误信息：" + ee.Message);
                throw new TMSException(ctr + "错误描述： " + ee.Message);
            }
        }

    }
}
