/*
 * Lets the user list, add, modify, delete, export and import template variables, editing in place
 * the List<TemplateVariable> the caller passes in. Each ListView row shows one variable in four
 * columns: name, type display name, caption and default value. The row's Tag holds the variable
 * object itself, so handlers go straight from a selected row to the variable. mCurItem tracks the
 * row whose variable is shown in the detail text boxes and is the target of Modify. Deleting a
 * variable clears the formulas of controls that reference it, through
 * ControlPanel.BindingInformation. Export writes the whole list with BinaryFormatter, and import
 * reads it back through a SerializationBinder that admits only a restricted set of types.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

using NordaTor.TMS.Common;
using NordaTor.TMS.Common.Forms.BaseForms;
using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Common.DataSourceDefine;
using NordaTor.TMS.Common.ControlPropertyManage.PropertyValidator;
using NordaTor.TMS.Design.DesignArea;

using NordaTor.Utility;

using HX_ExpressionValue = NordaTor.Common.Expression.PhraseAnalyzer.ExpressionValue;

namespace NordaTor.TMS.Design.Forms
{
    /// <summary>
    /// 模板变量设置窗口
    /// </summary>
    /// <remarks>
    /// 模板变量为报表文件（.rpx）外部数据部分定义
    /// 模板变量一般用于：参数方式数据源的SQL语句变量；表式报表表头控件，预览打印上下文件中公式，报表文件的选择条件公式；图形化报表中的公式；打印向导。
    /// </remarks>
    internal class TemplateVariableForm : BaseDialogForm
    {
        #region 成员
        /// <summary>
        /// 模板变量集合
        /// </summary>
        private List<TemplateVariable> m_TemplateVariables;

        /// <summary>
        /// 绑定信息管理
        /// </summary>
        private ControlPanel m_ControlPanel = null;

        /// <summary>
        /// Row whose variable is shown in the detail boxes and edited by Modify. It is set on
        /// selection change, add, import and delete, and it becomes null once the list is empty.
        /// </summary>
        private ListViewItem mCurItem = null;

        /// <summary>
        /// Container for components created by InitializeComponent; Dispose releases it when the
        /// form is disposed with disposing true.
        /// </summary>
        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.Button btnOK;
        private Label lblTVInfo;
        private GroupBox grpTV;
        private Button btnAddTV;
        private Button btnDelTV;
        private ListView lvwTVLists;
        private ColumnHeader colName;
        private ColumnHeader colType;
        private ColumnHeader colCaption;
        private Button btnImportTV;
        private Button btnSaveTV;
        private Label lblItemName;
        private TextBox txtTVName;
        private Label lblItemCaption;
        private TextBox txtTVCaption;
        private Label lblItemType;
        private ColumnHeader colDefaultValue;
        private Label label1;
        private Button btnExport;
        private SaveFileDialog saveFileDialog;
        private OpenFileDialog openFileDialog;
        private TextBox txtTVDefaultValue;
        private TextBox txtTVType;
        #endregion

        #region 属性
        /// <summary>
        /// 模板变量集合
        /// </summary>
        private List<TemplateVariable> TemplateVariables
        {
            get { return m_TemplateVariables; }
        }

        /// <summary>
        /// 当前操作环境（注册信息管理）
        /// </summary>
        private ControlPanel ControlPanel
        {
            get { return m_ControlPanel; }
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// Keeps the caller's list reference rather than a copy, so every add, modify, delete and
        /// import changes the caller's collection directly. controlPanel supplies the binding
        /// information used for reference checks and name validation.
        /// </summary>
        internal TemplateVariableForm(List<TemplateVariable> templateVariables, ControlPanel controlPanel)
            : base()
        {
            this.InitializeComponent();
            m_TemplateVariables = templateVariables;
            m_ControlPanel = controlPanel;
            mCurItem = null;
        }
        #endregion

        #region 事件处理
        //以下是事件处理程序
        //-------------------
        private void TemplateVariableForm_Load(object sender, EventArgs e)
        {
            string sErrorInfo = "加载模板变量窗口时出现错误！";
            try
            {
                ListViewItem item = null;

                // Builds one row per variable, in list order. The Tag stores the variable object
                // so later handlers can recover it from the row without looking it up by name.
                for (int i = 0; i < TemplateVariables.Count; i++)
                {
                    item = new ListViewItem(TemplateVariables[i].Name);
                    // The type column shows the display name of DataType, not the raw value. Every
                    // other place that builds or refreshes a row does the same.
                    item.SubItems.Add(HX_ExpressionValue.GetTypeName(TemplateVariables[i].DataType));
                    item.SubItems.Add(TemplateVariables[i].Caption);
                    item.SubItems.Add(TemplateVariables[i].DefaultValue);
                    item.Tag = TemplateVariables[i];
                    lvwTVLists.Items.Add(item);
                }
                // Stripes the rows once, after all of them are added, because each row's color
                // depends on its index.
                SetRowColor();

                if (lvwTVLists.Items.Count > 0)
                {
                    // Selecting row 0 raises SelectedIndexChanged, which sets mCurItem and fills
                    // the detail boxes. With an empty list nothing is selected and mCurItem stays
                    // null.
                    lvwTVLists.Items[0].Selected = true;
                    lvwTVLists.EnsureVisible(0);
                }

            }
            catch (Exception ex)
            {
                // The exception message goes only to the error log; the user sees the generic
                // text.
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, sErrorInfo + "错误描述：" + ex.Message);
                MsgHelper.ShowExclamationMsg(this, sErrorInfo);
            }
        }

        private void btnAddTV_Click(object sender, EventArgs e)
        {
            string sErrorInfo = "添加模板变量时出现错误！";
            try
            {
                // Opens the input dialog with no existing variable and false as the last argument.
                // The Modify handler opens the same dialog with the current variable and true.
                DSAndTVItemInputForm frm = new DSAndTVItemInputForm("输入模板变量", this.ControlPanel, null, false);
                if (frm.ShowDialog(this) == DialogResult.OK)
                {

                    // The variable is built from the dialog's four values and added to the shared
                    // list before its row is appended. This keeps the list and the ListView in the
                    // same order.
                    TemplateVariable tv = new TemplateVariable(frm.GetItemName(), frm.GetItemType(), 
                        frm.GetItemCaption(), frm.GetDefaultValue());
                    TemplateVariables.Add(tv);

                    ListViewItem item = new ListViewItem(tv.Name);
                    item.SubItems.Add(HX_ExpressionValue.GetTypeName(tv.DataType));
                    item.SubItems.Add(tv.Caption);
                    item.SubItems.Add(tv.DefaultValue);
                    item.Tag = tv;
                    // mCurItem is set directly here. Selecting the row a few lines later also
                    // raises SelectedIndexChanged, which sets it again and shows the new
                    // variable's details.
                    mCurItem = item;
                    lvwTVLists.Items.Add(item);
                    lvwTVLists.EnsureVisible(item.Index);
                    item.Selected = true;
                    // Restripes the rows because one was appended.
                    SetRowColor();
                }
            }
            catch (Exception ex)
            {
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, sErrorInfo + "错误描述：" + ex.Message);
                MsgHelper.ShowExclamationMsg(this, sErrorInfo);
            }
        }

        private void btnModifyTV_Click(object sender, EventArgs e)
        {
            try
            {
                // Requires a current row, which load, add, import, delete or a selection change
                // provides. If mCurItem is null, the cast throws and the catch block below reports
                // the error.
                TemplateVariable tv = (TemplateVariable)mCurItem.Tag;

                // Passing the existing variable and true opens the dialog prefilled for
                // modification.
                DSAndTVItemInputForm frm = new DSAndTVItemInputForm("输入模板变量", this.ControlPanel, tv, true);
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    // The fields change on the same object that the shared list and the row's Tag
                    // both hold, so nothing in the list is replaced. The row's four subitems and
                    // the detail boxes are then refreshed to match.
                    tv.Caption = frm.GetItemCaption();
                    tv.Name = frm.GetItemName();
                    tv.DataType = frm.GetItemType();
                    tv.DefaultValue = frm.GetDefaultValue();

                    mCurItem.SubItems[0].Text = tv.Name;
                    mCurItem.SubItems[1].Text = HX_ExpressionValue.GetTypeName(tv.DataType);
                    mCurItem.SubItems[2].Text = tv.Caption;
                    mCurItem.SubItems[3].Text = tv.DefaultValue;

                    ShowTemplateVariableInfo(tv);
                }

            }
            catch (Exception ex)
            {
                // Unlike the other handlers, this one shows the exception message to the user as
                // well as logging it.
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, "模板变量维护窗体中修改按钮的 Click 事件()  " + ex.Message);
                MsgHelper.ShowErrorMsg(this, "修改模板变量出现错误！\r\n错误信息：" + ex.Message);
            }
        }

        private void btnDelTV_Click(object sender, EventArgs e)
        {
            string sErrorInfo = "删除模板变量时出现错误！";
            try
            {
                // Two guards come first. An empty list moves focus to Add; a list with no
                // selection moves focus to the list. In both cases nothing is deleted.
                if (lvwTVLists.Items.Count == 0)
                {
                    MsgHelper.ShowInformationMsg(this, "没有要删除的模板变量。");
                    this.btnAddTV.Select();
                    return;
                }

                if (lvwTVLists.SelectedItems.Count == 0)
                {
                    MsgHelper.ShowInformationMsg(this, "请选择要删除的模板变量。");
                    this.lvwTVLists.Select();
                    return;
                }

                // MultiSelect is off, so at most one row is selected, and only the first selected
                // row is taken.
                ListViewItem item = lvwTVLists.SelectedItems[0];
                TemplateVariable tv = (TemplateVariable)item.Tag;

                string str;
                // If any control formula refers to the name, the user must confirm the delete. The
                // default button is No, and answering No leaves both the list and the formulas
                // untouched.
                if (this.ControlPanel.BindingInformation.ControlBeRefrenced(tv.Name))
                {
                    str = "要删除的模板变量：" + tv.Name + " 被其他控件的公式引用。\r\n\r\n删除该模板变量将会清空相关控件的公式定义。\r\n\r\n继续删除吗？";
                    if (MsgHelper.ShowQuestionMsg(this, str, MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    {
                        return;
                    }
                }

                // Index of the row above the deleted one, captured before removal because Index
                // changes once the row leaves the ListView. Deleting row 2 of 3 gives 1, so the
                // row above is selected. Deleting row 0 gives -1, which is raised to 0, the row
                // that moves into first place.
                int index = item.Index - 1;
                // The row and the variable are removed together so the ListView and the shared
                // list keep matching.
                lvwTVLists.Items.Remove(item);
                TemplateVariables.Remove(tv);
                SetRowColor();

                if (index < 0)
                {
                    index = 0;
                }

                if (lvwTVLists.Items.Count > 0)
                {
                    if (index < lvwTVLists.Items.Count)
                    {
                        lvwTVLists.Items[index].Selected = true;
                        lvwTVLists.EnsureVisible(index);
                        mCurItem = lvwTVLists.Items[index];
                    }
                    else
                    {
                        lvwTVLists.Items[0].Selected = true;
                        lvwTVLists.EnsureVisible(0);
                        mCurItem = lvwTVLists.Items[0];
                    }

                }
                else
                {
                    // With no rows left, the current row and all four detail boxes are cleared.
                    mCurItem = null;
                    this.txtTVName.Text = "";
                    this.txtTVCaption.Text = "";
                    this.txtTVType.Text = "";
                    this.txtTVDefaultValue.Text = "";
                }


                // Formula clearing runs after removal, using the saved variable's name. Every
                // referencing control gets an empty formula, and SetFormulaBinding is called once
                // after all of them are cleared.
                List<LabelControl> list = this.ControlPanel.BindingInformation.GetRefrenceControls(tv.Name);
                for (int i = 0; i < list.Count; i++)
                {
                    list[i].Formula = "";
                }
                this.ControlPanel.BindingInformation.SetFormulaBinding();
            }
            catch (Exception ex)
            {
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, sErrorInfo + "错误描述：" + ex.Message);
                MsgHelper.ShowExclamationMsg(this, sErrorInfo);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Only closes the form, since edits were already applied to the caller's list as they
            // happened. InitializeComponent gives this button DialogResult Cancel and makes it the
            // CancelButton, so Esc closes the form the same way.
            this.Close();
        }

        #region 文本框回车跳格键
        private void control_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter (character code 13) is turned into a Tab key press, so focus moves to the next
            // control in tab order. InitializeComponent attaches this handler to the name and
            // caption boxes.
            if (e.KeyChar == 13)
            {
                SendKeys.Send("{TAB}");
            }
        }
        #endregion

        #region 列表项目改变事件
        private void lvwTVLists_SelectedIndexChanged(object sender, EventArgs e)
        {
            string sErrorInfo = "切换模板变量时出现错误！";
            try
            {
                // The event also fires when a row is deselected, leaving zero selected items. That
                // case is ignored, so mCurItem and the detail boxes keep the previous variable.
                if (lvwTVLists.SelectedItems.Count > 0)
                {
                    mCurItem = lvwTVLists.SelectedItems[0];
                    ShowTemplateVariableInfo((TemplateVariable)mCurItem.Tag);
                }
            }
            catch (Exception ex)
            {
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, sErrorInfo + "错误描述：" + ex.Message);
                MsgHelper.ShowExclamationMsg(this, sErrorInfo);
            }
        }
        #endregion

        #region 导出、导入
        private void btnExport_Click(object sender, EventArgs e)
        {
            try
            {
                // Exporting an empty list is refused, and focus moves to Add.
                if (TemplateVariables.Count == 0)
                {
                    MsgHelper.ShowInformationMsg(this, "尚未添加模板变量。");
                    this.btnAddTV.Select();
                    return;
                }

                // The save dialog starts in the remembered folder, and a chosen file updates that
                // folder for the next import or export. Cancelling, or choosing an empty name,
                // ends without writing anything.
                saveFileDialog.InitialDirectory = DesignAppInfo.CurrentPath;
                saveFileDialog.FileName = "";

                if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    if (saveFileDialog.FileName.Length == 0)
                    {
                        return;
                    }
                    DesignAppInfo.CurrentPath = Path.GetDirectoryName(saveFileDialog.FileName);
                }
                else
                {
                    return;
                }

                // FileMode.Create overwrites an existing file. The whole shared list is written as
                // one BinaryFormatter graph, which is the shape import expects to read back.
                using (Stream stream = File.Open(saveFileDialog.FileName, FileMode.Create))
                {
                    BinaryFormatter bFormatter = new BinaryFormatter();

                    bFormatter.Serialize(stream, TemplateVariables);
                }

                MsgHelper.ShowInformationMsg(this, "模板变量导出成功！");

            }
            catch (Exception ex)
            {
                MsgHelper.ShowErrorMsg(this, "导出模板变量时出现错误！错误信息：" + ex.Message);
            }
        }

        private void btnImportTV_Click(object sender, EventArgs e)
        {
            try
            {
                // Same remembered-folder handling as export; cancelling the dialog ends without
                // changes.
                openFileDialog.InitialDirectory = DesignAppInfo.CurrentPath;
                openFileDialog.FileName = "";
                if (openFileDialog.ShowDialog(this) == DialogResult.OK)
                {                   
                    DesignAppInfo.CurrentPath = Path.GetDirectoryName(openFileDialog.FileName);

                    using (Stream stream = File.Open(openFileDialog.FileName, FileMode.Open))
                    {
                        BinaryFormatter binFormatter = new BinaryFormatter();
                        // The binder is assigned before Deserialize, so every type named in the
                        // file passes through TemplateVariableBinder.BindToType first.
                        binFormatter.Binder = new TemplateVariableBinder();

                        try
                        {
                            object obj = binFormatter.Deserialize(stream);
                            if (obj == null)
                            {
                                MsgHelper.ShowExclamationMsg(this, "模板变量文件解析错误");
                                return;
                            }

                            // Only a List<TemplateVariable> is accepted as the root object; any
                            // other root is reported as a format error.
                            if (obj is List<TemplateVariable>)
                            {
                                List<TemplateVariable> list = (List<TemplateVariable>)obj;
                                NamePropertyValidator checker = new NamePropertyValidator();

                                string sErrorInfo = "";
                                bool bExist = false;
                                foreach (TemplateVariable tv in list)
                                {
                                    sErrorInfo = "";
                                    // Each imported name is checked with NamePropertyValidator
                                    // against the control panel. The first failure shows its
                                    // message and ends the import, while variables already added
                                    // from the same file remain.
                                    if (!checker.ValiateName(null, tv.Name, this.ControlPanel, ref sErrorInfo))
                                    {
                                        MsgHelper.ShowInformationMsg(this, sErrorInfo);
                                        return;
                                    }
                                    bExist = false;
                                    // The duplicate check compares upper-cased names against the
                                    // row texts. Those rows include variables added earlier in
                                    // this same loop, so a name repeated inside the file is added
                                    // only once. For example, an existing row "Year" blocks an
                                    // imported "YEAR".
                                    for (int i = 0; i < this.lvwTVLists.Items.Count; i++)
                                    {
                                        if (this.lvwTVLists.Items[i].Text.Trim().ToUpper() == tv.Name.ToUpper())
                                        {
                                            MsgHelper.ShowInformationMsg(this, "模板变量“" + tv.Name + "”已经添加。");
                                            bExist = true;
                                            break;
                                        }
                                    }
                                    // Each duplicate is reported and skipped, and the loop goes on
                                    // with the next variable.
                                    if (!bExist)
                                    {
                                        AddOneTemplateVariable(tv);
                                    }
                                }
                            }
                            else
                            {
                                MsgHelper.ShowExclamationMsg(this, "模板变量格式解析错误");
                                return;
                            }
                        }
                        catch (ArgumentNullException)
                        {
                            MsgHelper.ShowExclamationMsg(this, "文件读取错误。");
                            return;
                        }
                        catch (System.Runtime.Serialization.SerializationException)
                        {
                            MsgHelper.ShowExclamationMsg(this, "文件长度为0。");
                            return;
                        }
                        catch (System.Security.SecurityException)
                        {
                            MsgHelper.ShowExclamationMsg(this, "没有读取文件的权限。");
                            return;
                        }
                    }
                }
                else
                {
                    return;
                }
            }
            catch (Exception ex)
            {
                // Errors raised outside the inner handlers, such as failing to open the file, end
                // up here with the exception message shown.
                MsgHelper.ShowErrorMsg(this, "导入模板变量时出现错误！错误信息：" + ex.Message);
            }
        }

        /// <summary>
        /// 限制模板变量文件中可反序列化的类型
        /// </summary>
        private sealed class TemplateVariableBinder : SerializationBinder
        {
            /// <summary>
            /// Full names of core-library types that are allowed on their own, compared exactly
            /// with the type name the file supplies.
            /// </summary>
            private static readonly string[] s_PrimitiveTypes = new string[]
            {
                "System.String", "System.Int16", "System.Int32", "System.Int64", "System.Byte",
                "System.Boolean", "System.Char", "System.Double", "System.Single", "System.Decimal",
                "System.DateTime", "System.TimeSpan", "System.Guid"
            };

            /// <summary>
            /// Decides by the simple assembly name. Any type from the assemblies of
            /// TemplateVariable, ExpressionValue or ErrorLog is allowed. From the core library,
            /// only the listed primitive names or System.Collections.Generic types whose arguments
            /// pass IsAllowedGenericArguments are allowed. Any other assembly throws
            /// SerializationException. Example: List&lt;TemplateVariable&gt; is a
            /// System.Collections.Generic type whose one argument comes from TemplateVariable's
            /// assembly, so it passes.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                // Parsing with AssemblyName drops version, culture and public key, so only the
                // simple name is compared.
                string asmName = new System.Reflection.AssemblyName(assemblyName).Name;
                bool allowed;
                if (asmName == typeof(TemplateVariable).Assembly.GetName().Name
                    || asmName == typeof(HX_ExpressionValue).Assembly.GetName().Name
                    || asmName == typeof(ErrorLog).Assembly.GetName().Name)
                {
                    allowed = true;
                }
                else if (asmName == typeof(object).Assembly.GetName().Name)
                {
                    allowed = Array.IndexOf(s_PrimitiveTypes, typeName) >= 0;
                    if (!allowed && typeName.StartsWith("System.Collections.Generic.", StringComparison.Ordinal))
                    {
                        // The generic type is resolved without throwing; a name that cannot be
                        // loaded gives null and is rejected.
                        Type genericType = Type.GetType(typeName + ", " + assemblyName, false);
                        allowed = genericType != null
                            && genericType.Namespace == "System.Collections.Generic"
                            && IsAllowedGenericArguments(genericType);
                    }
                }
                else
                {
                    allowed = false;
                }

                if (!allowed)
                {
                    throw new SerializationException("模板变量文件中包含不允许的类型。");
                }
                // The type is loaded only after the checks pass. throwOnError true makes an
                // unloadable type fail deserialization.
                return Type.GetType(typeName + ", " + assemblyName, true);
            }

            /// <summary>
            /// Checks each type argument recursively, and an open generic parameter is rejected. An
            /// argument must come from one of the three allowed assemblies, or be a listed
            /// primitive or a System.Collections.Generic generic from the core library. Its own
            /// arguments must then pass the same test. A non-generic argument has none, so the
            /// recursion stops there with true.
            /// </summary>
            private static bool IsAllowedGenericArguments(Type type)
            {
                foreach (Type arg in type.GetGenericArguments())
                {
                    if (arg.IsGenericParameter)
                    {
                        return false;
                    }
                    bool ok = arg.Assembly == typeof(TemplateVariable).Assembly
                        || arg.Assembly == typeof(HX_ExpressionValue).Assembly
                        || arg.Assembly == typeof(ErrorLog).Assembly
                        || (arg.Assembly == typeof(object).Assembly
                            && (Array.IndexOf(s_PrimitiveTypes, arg.FullName) >= 0
                                || (arg.IsGenericType && arg.Namespace == "System.Collections.Generic")));
                    if (!ok || !IsAllowedGenericArguments(arg))
                    {
                        return false;
                    }
                }
                return true;
            }
        }
        #endregion

        #endregion

        #region 自定义过程、函数
        //以下是自定义过程、函数
        //-------------------

        #region 隔行颜色设置
        private void SetRowColor()
        {
            // Recolors every row by position: even indices get light cyan and odd ones the window
            // color. It must run after any insert or removal, because both shift indices. For
            // example, after row 1 of 4 is deleted, the former row 2 becomes row 1 and changes
            // from cyan to the window color.
            for (int j = 0; j < lvwTVLists.Items.Count; j++)
            {
                if ((j % 2) == 0)
                {
                    lvwTVLists.Items[j].BackColor = Color.LightCyan;
                }
                else
                {
                    lvwTVLists.Items[j].BackColor = SystemColors.Window;
                }
            }
        }
        #endregion

        #region 显示模板变量信息
        /// <summary>
        /// 显示模板变量信息
        /// </summary>
        /// <param name="tv">模板变量</param>
        private void ShowTemplateVariableInfo(TemplateVariable tv)
        {
            // Fills the four detail boxes from the variable, using the same type display name as
            // the list's type column.
            this.txtTVName.Text = tv.Name;
            this.txtTVCaption.Text = tv.Caption;
            this.txtTVType.Text = HX_ExpressionValue.GetTypeName(tv.DataType);
            this.txtTVDefaultValue.Text = tv.DefaultValue;
        }
        #endregion

        #region 增加一个模板变量
        /// <summary>
        /// Used by import. It adds to the shared list and appends a selected, visible row the same
        /// way the Add handler does. It then enables the Modify (btnSaveTV), Add, Import and Delete
        /// buttons.
        /// </summary>
        private void AddOneTemplateVariable(TemplateVariable tv)
        {
            TemplateVariables.Add(tv);

            ListViewItem item = new ListViewItem(tv.Name);
            item.SubItems.Add(HX_ExpressionValue.GetTypeName(tv.DataType));
            item.SubItems.Add(tv.Caption);
            item.SubItems.Add(tv.DefaultValue);
            item.Tag = tv;
            mCurItem = item;
            lvwTVLists.Items.Add(item);
            lvwTVLists.EnsureVisible(item.Index);
            item.Selected = true;
            SetRowColor();

            this.btnSaveTV.Enabled = true;
            this.btnAddTV.Enabled = true;
            this.btnImportTV.Enabled = true;
            this.btnDelTV.Enabled = true;
        }
        #endregion
        #endregion

        #region 设计代码
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the component container only on an explicit Dispose, then lets the base
            // form release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器 
        /// 修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TemplateVariableForm));
            this.btnOK = new System.Windows.Forms.Button();
            this.lblTVInfo = new System.Windows.Forms.Label();
            this.grpTV = new System.Windows.Forms.GroupBox();
            this.txtTVDefaultValue = new System.Windows.Forms.TextBox();
            this.txtTVType = new System.Windows.Forms.TextBox();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnAddTV = new System.Windows.Forms.Button();
            this.btnDelTV = new System.Windows.Forms.Button();
            this.lvwTVLists = new System.Windows.Forms.ListView();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.colType = new System.Windows.Forms.ColumnHeader();
            this.colCaption = new System.Windows.Forms.ColumnHeader();
            this.colDefaultValue = new System.Windows.Forms.ColumnHeader();
            this.btnImportTV = new System.Windows.Forms.Button();
            this.btnSaveTV = new System.Windows.Forms.Button();
            this.lblItemName = new System.Windows.Forms.Label();
            this.txtTVName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblItemCaption = new System.Windows.Forms.Label();
            this.txtTVCaption = new System.Windows.Forms.TextBox();
            this.lblItemType = new System.Windows.Forms.Label();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.grpTV.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnOK.Location = new System.Drawing.Point(265, 355);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 22);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "关 闭(&C)";
            this.tlpHelpButtonInfo.SetToolTip(this.btnOK, "应用属性更改并关闭窗口。");
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lblTVInfo
            // 
            this.lblTVInfo.AutoSize = true;
            this.lblTVInfo.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblTVInfo.Location = new System.Drawing.Point(11, 360);
            this.lblTVInfo.Name = "lblTVInfo";
            this.lblTVInfo.Size = new System.Drawing.Size(185, 12);
            this.lblTVInfo.TabIndex = 2;
            this.lblTVInfo.Text = "说明：模板变量可用于控件公式。";
            // 
            // grpTV
            // 
            this.grpTV.Controls.Add(this.txtTVDefaultValue);
            this.grpTV.Controls.Add(this.txtTVType);
            this.grpTV.Controls.Add(this.btnExport);
            this.grpTV.Controls.Add(this.btnAddTV);
            this.grpTV.Controls.Add(this.btnDelTV);
            this.grpTV.Controls.Add(this.lvwTVLists);
            this.grpTV.Controls.Add(this.btnImportTV);
            this.grpTV.Controls.Add(this.btnSaveTV);
            this.grpTV.Controls.Add(this.lblItemName);
            this.grpTV.Controls.Add(this.txtTVName);
            this.grpTV.Controls.Add(this.label1);
            this.grpTV.Controls.Add(this.lblItemCaption);
            this.grpTV.Controls.Add(this.txtTVCaption);
            this.grpTV.Controls.Add(this.lblItemType);
            this.grpTV.Location = new System.Drawing.Point(10, 5);
            this.grpTV.Name = "grpTV";
            this.grpTV.Size = new System.Drawing.Size(338, 342);
            this.grpTV.TabIndex = 0;
            this.grpTV.TabStop = false;
            this.grpTV.Text = "模板变量";
            // 
            // txtTVDefaultValue
            // 
            this.txtTVDefaultValue.Location = new System.Drawing.Point(75, 124);
            this.txtTVDefaultValue.MaxLength = 50;
            this.txtTVDefaultValue.Name = "txtTVDefaultValue";
            this.txtTVDefaultValue.Size = new System.Drawing.Size(243, 21);
            this.txtTVDefaultValue.TabIndex = 11;
            // 
            // txtTVType
            // 
            this.txtTVType.Location = new System.Drawing.Point(75, 53);
            this.txtTVType.MaxLength = 50;
            this.txtTVType.Name = "txtTVType";
            this.txtTVType.Size = new System.Drawing.Size(243, 21);
            this.txtTVType.TabIndex = 6;
            this.tlpHelpButtonInfo.SetToolTip(this.txtTVType, "数据源项的名称（名称忽略大小写）");
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(266, 21);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(58, 22);
            this.btnExport.TabIndex = 4;
            this.btnExport.Text = "导出(&E)";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnAddTV
            // 
            this.btnAddTV.Location = new System.Drawing.Point(14, 21);
            this.btnAddTV.Name = "btnAddTV";
            this.btnAddTV.Size = new System.Drawing.Size(58, 22);
            this.btnAddTV.TabIndex = 0;
            this.btnAddTV.Text = "添加(&A)";
            this.btnAddTV.UseVisualStyleBackColor = true;
            this.btnAddTV.Click += new System.EventHandler(this.btnAddTV_Click);
            // 
            // btnDelTV
            // 
            this.btnDelTV.Location = new System.Drawing.Point(140, 21);
            this.btnDelTV.Name = "btnDelTV";
            this.btnDelTV.Size = new System.Drawing.Size(58, 22);
            this.btnDelTV.TabIndex = 2;
            this.btnDelTV.Text = "删除(&D)";
            this.btnDelTV.UseVisualStyleBackColor = true;
            this.btnDelTV.Click += new System.EventHandler(this.btnDelTV_Click);
            // 
            // lvwTVLists
            // 
            this.lvwTVLists.BackColor = System.Drawing.SystemColors.Window;
            this.lvwTVLists.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colName,
            this.colType,
            this.colCaption,
            this.colDefaultValue});
            this.lvwTVLists.FullRowSelect = true;
            this.lvwTVLists.GridLines = true;
            this.lvwTVLists.HideSelection = false;
            this.lvwTVLists.Location = new System.Drawing.Point(9, 152);
            this.lvwTVLists.MultiSelect = false;
            this.lvwTVLists.Name = "lvwTVLists";
            this.lvwTVLists.Size = new System.Drawing.Size(321, 181);
            this.lvwTVLists.TabIndex = 12;
            this.tlpHelpButtonInfo.SetToolTip(this.lvwTVLists, "数据源项列表");
            this.lvwTVLists.UseCompatibleStateImageBehavior = false;
            this.lvwTVLists.View = System.Windows.Forms.View.Details;
            this.lvwTVLists.SelectedIndexChanged += new System.EventHandler(this.lvwTVLists_SelectedIndexChanged);
            // 
            // colName
            // 
            this.colName.Text = "名称";
            this.colName.Width = 80;
            // 
            // colType
            // 
            this.colType.Text = "类型";
            this.colType.Width = 51;
            // 
            // colCaption
            // 
            this.colCaption.Text = "标题";
            this.colCaption.Width = 114;
            // 
            // colDefaultValue
            // 
            this.colDefaultValue.Text = "默认值";
            this.colDefaultValue.Width = 72;
            // 
            // btnImportTV
            // 
            this.btnImportTV.Location = new System.Drawing.Point(203, 21);
            this.btnImportTV.Name = "btnImportTV";
            this.btnImportTV.Size = new System.Drawing.Size(58, 22);
            this.btnImportTV.TabIndex = 3;
            this.btnImportTV.Text = "导入(&I)";
            this.btnImportTV.UseVisualStyleBackColor = true;
            this.btnImportTV.Click += new System.EventHandler(this.btnImportTV_Click);
            // 
            // btnSaveTV
            // 
            this.btnSaveTV.Location = new System.Drawing.Point(77, 21);
            this.btnSaveTV.Name = "btnSaveTV";
            this.btnSaveTV.Size = new System.Drawing.Size(58, 22);
            this.btnSaveTV.TabIndex = 1;
            this.btnSaveTV.Text = "修改(&M)";
            this.btnSaveTV.UseVisualStyleBackColor = true;
            this.btnSaveTV.Click += new System.EventHandler(this.btnModifyTV_Click);
            // 
            // lblItemName
            // 
            this.lblItemName.AutoSize = true;
            this.lblItemName.Location = new System.Drawing.Point(20, 81);
            this.lblItemName.Name = "lblItemName";
            this.lblItemName.Size = new System.Drawing.Size(53, 12);
            this.lblItemName.TabIndex = 7;
            this.lblItemName.Text = "名  称：";
            // 
            // txtTVName
            // 
            this.txtTVName.Location = new System.Drawing.Point(75, 77);
            this.txtTVName.MaxLength = 50;
            this.txtTVName.Name = "txtTVName";
            this.txtTVName.Size = new System.Drawing.Size(243, 21);
            this.txtTVName.TabIndex = 8;
            this.tlpHelpButtonInfo.SetToolTip(this.txtTVName, "数据源项的名称（名称忽略大小写）");
            this.txtTVName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.control_KeyPress);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 128);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 10;
            this.label1.Text = "默认值：";
            // 
            // lblItemCaption
            // 
            this.lblItemCaption.AutoSize = true;
            this.lblItemCaption.Location = new System.Drawing.Point(20, 104);
            this.lblItemCaption.Name = "lblItemCaption";
            this.lblItemCaption.Size = new System.Drawing.Size(53, 12);
            this.lblItemCaption.TabIndex = 13;
            this.lblItemCaption.Text = "标  题：";
            // 
            // txtTVCaption
            // 
            this.txtTVCaption.Location = new System.Drawing.Point(75, 100);
            this.txtTVCaption.MaxLength = 100;
            this.txtTVCaption.Name = "txtTVCaption";
            this.txtTVCaption.Size = new System.Drawing.Size(243, 21);
            this.txtTVCaption.TabIndex = 9;
            this.tlpHelpButtonInfo.SetToolTip(this.txtTVCaption, "数据源项的标题");
            this.txtTVCaption.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.control_KeyPress);
            // 
            // lblItemType
            // 
            this.lblItemType.AutoSize = true;
            this.lblItemType.Location = new System.Drawing.Point(20, 57);
            this.lblItemType.Name = "lblItemType";
            this.lblItemType.Size = new System.Drawing.Size(53, 12);
            this.lblItemType.TabIndex = 5;
            this.lblItemType.Text = "类  型：";
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "tv";
            this.saveFileDialog.Filter = "模板变量文件|*.tv";
            this.saveFileDialog.Title = "导出模板变量文件";
            // 
            // openFileDialog
            // 
            this.openFileDialog.DefaultExt = "tv";
            this.openFileDialog.Filter = "模板变量文件|*.tv";
            this.openFileDialog.Title = "选择模板变量文件";
            // 
            // TemplateVariableForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(358, 387);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblTVInfo);
            this.Controls.Add(this.grpTV);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "TemplateVariableForm";
            this.Text = "设置模板变量";
            this.Load += new System.EventHandler(this.TemplateVariableForm_Load);
            this.grpTV.ResumeLayout(false);
            this.grpTV.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #endregion


    }
}
