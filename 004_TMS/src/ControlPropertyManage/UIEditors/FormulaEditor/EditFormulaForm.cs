/*
 * Shows a dialog for building a formula. The constructor gathers the formula items into
 * categories: controls, data source items, template variables, then one category per function
 * type. Each category's name goes into lstCategory and its item list goes into mCategoryItems at
 * the same index. Picking a category fills lstItems, and picking an item shows its Detail text.
 * Double-clicking an item, or pressing Insert, writes the item's Content into txtFormula at the
 * caret, and GetFormula returns the edited text.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using NordaTor.Utility;
using NordaTor.Common.Expression.PhraseAnalyzer;
using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Common.DesignArea;
using NordaTor.TMS.Common.DataSourceDefine;
using NordaTor.TMS.Common.Forms.BaseForms;
using NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis;

namespace NordaTor.TMS.Common.ControlPropertyManage.UIEditors.FormulaEditor
{
    /// <summary>
    /// 公式编辑窗口：按类别（控件、数据源项、模板变量、各类函数）列出可用的公式项，
    /// 选中公式项时显示其详细信息，双击或点击“插入”时把公式项的内容插入到公式的光标处。
    /// </summary>
    public class EditFormulaForm : BaseDialogForm
    {
        private System.Windows.Forms.Label lblFormula;
        private System.Windows.Forms.TextBox txtFormula;
        private System.Windows.Forms.Label lblCategory;
        private System.Windows.Forms.ListBox lstCategory;
        private System.Windows.Forms.Label lblItems;
        private System.Windows.Forms.ListBox lstItems;
        private System.Windows.Forms.Label lblDetail;
        private System.Windows.Forms.TextBox txtDetail;
        private System.Windows.Forms.Button btnInsert;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

        // 各类别的公式项，与 lstCategory 的项一一对应
        private List<List<IFormulaItem>> mCategoryItems = new List<List<IFormulaItem>>();

        /// <summary>
        /// 构造函数。
        /// </summary>
        /// <param name="controls">模板中的所有控件</param>
        /// <param name="controlProperty">编辑公式的控件的属性</param>
        /// <param name="dataSource">数据源</param>
        /// <param name="templateVariables">模板变量</param>
        /// <param name="formula">原公式</param>
        public EditFormulaForm(BaseControlList controls, ControlProperty controlProperty, DataSource dataSource, List<TemplateVariable> templateVariables, string formula)
        {
            // The controls used below are created inside InitializeComponent, so it has to run
            // before anything touches txtFormula or the lists.
            InitializeComponent();

            txtFormula.Text = formula;

            // 控件（不含编辑公式的控件本身）
            List<IFormulaItem> items = new List<IFormulaItem>();
            // A null list still adds an empty "控件" category, so the three fixed categories always
            // hold indexes 0 to 2.
            if (controls != null)
            {
                foreach (BaseControl control in controls.GetFormulaControls().Values)
                {
                    // Controls are matched by Name, so any control with the same name as the
                    // edited property is left out; when controlProperty is null every formula
                    // control is listed.
                    if (controlProperty == null || control.Name != controlProperty.Name)
                        items.Add(new ControlFormulaItem(control));
                }
            }
            AddCategory("控件", items);

            // 数据源项
            items = new List<IFormulaItem>();
            if (dataSource != null)
            {
                foreach (DataSourceItem dataSourceItem in dataSource.DataSourceItems)
                    items.Add(new DataSourceItemFormulaItem(dataSourceItem));
            }
            AddCategory("数据源项", items);

            // 模板变量
            items = new List<IFormulaItem>();
            if (templateVariables != null)
            {
                foreach (TemplateVariable templateVariable in templateVariables)
                    items.Add(new TemplateVariableFormulaItem(templateVariable));
            }
            AddCategory("模板变量", items);

            // 各类函数
            FunctionDefInfoList functions = new FunctionDefInfoList();
            // Each FormulaTypeList entry becomes one category, named by its string value and
            // placed after the three fixed ones, from index 3 on.
            foreach (KeyValuePair<FunctionTypes, string> functionType in functions.FormulaTypeList)
            {
                items = new List<IFormulaItem>();
                foreach (FunctionDefInfo function in functions.GetFunctionsByType(functionType.Key))
                    items.Add(new FunctionFormulaItem(function));
                AddCategory(functionType.Value, items);
            }

            // Setting index 0 raises SelectedIndexChanged, which fills lstItems with the controls
            // category; index 0 always exists because the fixed categories are always added.
            lstCategory.SelectedIndex = 0;

            // 光标放在公式末尾，插入的公式项接在原公式之后
            txtFormula.SelectionStart = txtFormula.Text.Length;
            // Focus starts on the category list, while txtFormula keeps its caret at the end for
            // later inserts.
            this.ActiveControl = lstCategory;
        }

        /// <summary>
        /// 得到编辑后的公式。
        /// </summary>
        public string GetFormula()
        {
            // Whitespace and line breaks at either end are dropped, so a formula of only spaces
            // comes back as "".
            return txtFormula.Text.Trim();
        }

        /// <summary>
        /// Both lists are appended together, so lstCategory index i always maps to
        /// mCategoryItems[i]; adding a category any other way would break that lookup.
        /// </summary>
        private void AddCategory(string name, List<IFormulaItem> items)
        {
            lstCategory.Items.Add(name);
            mCategoryItems.Add(items);
        }

        private void InitializeComponent()
        {
            this.lblFormula = new System.Windows.Forms.Label();
            this.txtFormula = new System.Windows.Forms.TextBox();
            this.lblCategory = new System.Windows.Forms.Label();
            this.lstCategory = new System.Windows.Forms.ListBox();
            this.lblItems = new System.Windows.Forms.Label();
            this.lstItems = new System.Windows.Forms.ListBox();
            this.lblDetail = new System.Windows.Forms.Label();
            this.txtDetail = new System.Windows.Forms.TextBox();
            this.btnInsert = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblFormula
            // 
            this.lblFormula.Location = new System.Drawing.Point(12, 9);
            this.lblFormula.Name = "lblFormula";
            this.lblFormula.Size = new System.Drawing.Size(100, 16);
            this.lblFormula.Text = "公式：";
            // 
            // txtFormula
            // 
            this.txtFormula.Location = new System.Drawing.Point(12, 28);
            this.txtFormula.Multiline = true;
            this.txtFormula.Name = "txtFormula";
            this.txtFormula.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtFormula.Size = new System.Drawing.Size(576, 60);
            this.txtFormula.TabIndex = 0;
            // 
            // lblCategory
            // 
            this.lblCategory.Location = new System.Drawing.Point(12, 96);
            this.lblCategory.Name = "lblCategory";
            this.lblCategory.Size = new System.Drawing.Size(120, 16);
            this.lblCategory.Text = "类别：";
            // 
            // lstCategory
            // 
            this.lstCategory.Location = new System.Drawing.Point(12, 115);
            this.lstCategory.Name = "lstCategory";
            this.lstCategory.Size = new System.Drawing.Size(120, 220);
            this.lstCategory.TabIndex = 1;
            this.lstCategory.SelectedIndexChanged += new System.EventHandler(this.lstCategory_SelectedIndexChanged);
            // 
            // lblItems
            // 
            this.lblItems.Location = new System.Drawing.Point(140, 96);
            this.lblItems.Name = "lblItems";
            this.lblItems.Size = new System.Drawing.Size(200, 16);
            this.lblItems.Text = "公式项（双击插入）：";
            // 
            // lstItems
            // 
            this.lstItems.Location = new System.Drawing.Point(140, 115);
            this.lstItems.Name = "lstItems";
            this.lstItems.Size = new System.Drawing.Size(200, 220);
            this.lstItems.TabIndex = 2;
            this.lstItems.UseTabStops = true;
            this.lstItems.SelectedIndexChanged += new System.EventHandler(this.lstItems_SelectedIndexChanged);
            this.lstItems.DoubleClick += new System.EventHandler(this.btnInsert_Click);
            // 
            // lblDetail
            // 
            this.lblDetail.Location = new System.Drawing.Point(348, 96);
            this.lblDetail.Name = "lblDetail";
            this.lblDetail.Size = new System.Drawing.Size(120, 16);
            this.lblDetail.Text = "说明：";
            // 
            // txtDetail
            // 
            this.txtDetail.Location = new System.Drawing.Point(348, 115);
            this.txtDetail.Multiline = true;
            this.txtDetail.Name = "txtDetail";
            this.txtDetail.ReadOnly = true;
            this.txtDetail.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDetail.Size = new System.Drawing.Size(240, 220);
            this.txtDetail.TabIndex = 3;
            // 
            // btnInsert
            // 
            this.btnInsert.Location = new System.Drawing.Point(12, 347);
            this.btnInsert.Name = "btnInsert";
            this.btnInsert.Size = new System.Drawing.Size(75, 23);
            this.btnInsert.TabIndex = 4;
            this.btnInsert.Text = "插入(&I)";
            this.btnInsert.Click += new System.EventHandler(this.btnInsert_Click);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(432, 347);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "确定(&O)";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(513, 347);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "取消(&C)";
            // 
            // EditFormulaForm
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(600, 381);
            this.Controls.Add(this.lblFormula);
            this.Controls.Add(this.txtFormula);
            this.Controls.Add(this.lblCategory);
            this.Controls.Add(this.lstCategory);
            this.Controls.Add(this.lblItems);
            this.Controls.Add(this.lstItems);
            this.Controls.Add(this.lblDetail);
            this.Controls.Add(this.txtDetail);
            this.Controls.Add(this.btnInsert);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Name = "EditFormulaForm";
            this.Text = "编辑公式";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        //选择类别：列出该类别的公式项
        private void lstCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Items and detail are cleared first, so a selection of -1 leaves both empty instead
            // of showing the previous category.
            lstItems.Items.Clear();
            txtDetail.Text = "";
            if (lstCategory.SelectedIndex < 0)
                return;
            // The ListBox holds the item objects themselves and shows each one through its
            // ToString.
            foreach (IFormulaItem item in mCategoryItems[lstCategory.SelectedIndex])
                lstItems.Items.Add(item);
        }

        //选择公式项：显示其详细信息
        private void lstItems_SelectedIndexChanged(object sender, EventArgs e)
        {
            IFormulaItem item = lstItems.SelectedItem as IFormulaItem;
            // With no selection the detail box is cleared.
            txtDetail.Text = (item == null) ? "" : item.Detail;
        }

        //插入：把选中公式项的内容插入到公式的光标处
        private void btnInsert_Click(object sender, EventArgs e)
        {
            try
            {
                IFormulaItem item = lstItems.SelectedItem as IFormulaItem;
                if (item == null)
                    return;
                // SelectedText replaces any selected text, or inserts at the caret when nothing is
                // selected; e.g. with "A+" and the caret at the end, inserting content "B" gives
                // "A+B" and leaves the caret after "B".
                txtFormula.SelectedText = item.Content;
                txtFormula.Focus();
            }
            catch (Exception ex)
            {
                // The error is logged and shown, and the dialog stays open with the formula
                // unchanged.
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, this.GetType().FullName + ".btnInsert_Click()在 插入公式项 时出现错误！\r\n错误信息：" + ex.Message);
                MsgHelper.ShowErrorMsg(this, "插入公式项时出现错误！", ex.Message);
            }
        }
    }
}
