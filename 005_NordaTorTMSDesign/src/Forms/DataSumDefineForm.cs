/*
 * Edits the caller's list of summary definitions in place. The list box shows each item's Name at
 * the same index as the item in mDataSumDefines, and the property grid edits the selected item.
 * Add and Delete change the ArrayList directly, so all changes persist once made. The close button
 * only returns OK.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using NordaTor.TMS.Common.Forms.BaseForms;
using NordaTor.TMS.Common.TicketPropertis;

namespace NordaTor.TMS.Design.Forms
{
    /// <summary>
    /// 定义模板数据汇总规则的窗体。
    /// </summary>
    public class DataSumDefineForm : BaseDialogForm
    {
        private System.Windows.Forms.ListBox lstDataSumDefines;
        private System.Windows.Forms.PropertyGrid pgdDataSumDefine;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnClose;

        /// <summary>
        /// 模板的汇总功能定义列表。
        /// </summary>
        private ArrayList mDataSumDefines;

        /// <param name="dataSumDefines">模板的汇总功能定义列表（SumFunctionDefineProperty）。</param>
        public DataSumDefineForm(ArrayList dataSumDefines)
        {
            InitializeComponent();
            // The list is kept by reference and not copied, so every edit lands in the caller's
            // list. Every item must be a SumFunctionDefineProperty, or the typed foreach in
            // RefreshList throws.
            mDataSumDefines = dataSumDefines;
            RefreshList();
        }

        //显示汇总功能定义列表
        private void RefreshList()
        {
            // The list box is rebuilt from scratch, which keeps list index i matched to
            // mDataSumDefines[i], the pairing the other handlers rely on. Clearing also drops the
            // current selection.
            lstDataSumDefines.Items.Clear();
            foreach (SumFunctionDefineProperty define in mDataSumDefines)
            {
                lstDataSumDefines.Items.Add(define.Name);
            }
        }

        private void lstDataSumDefines_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An index of -1, meaning nothing is selected (for example just after Clear), leaves
            // the grid empty.
            pgdDataSumDefine.SelectedObject = lstDataSumDefines.SelectedIndex < 0 ? null : mDataSumDefines[lstDataSumDefines.SelectedIndex];
        }

        private void pgdDataSumDefine_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            int index = lstDataSumDefines.SelectedIndex;
            // Only the edited row's text is replaced, so the selection stays in place. The grid
            // shows an object only while a row is selected, so the index here is valid.
            lstDataSumDefines.Items[index] = ((SumFunctionDefineProperty)mDataSumDefines[index]).Name;
        }

        //添加汇总功能定义
        private void btnAdd_Click(object sender, EventArgs e)
        {
            SumFunctionDefineProperty define = new SumFunctionDefineProperty();
            define.ID = System.Guid.NewGuid().ToString();
            // The default name counts from the current size: with 2 definitions, the new one is
            // named 汇总3.
            define.Name = "汇总" + (mDataSumDefines.Count + 1).ToString();
            mDataSumDefines.Add(define);
            RefreshList();
            // Selecting the new last row raises SelectedIndexChanged, which puts the new
            // definition into the property grid.
            lstDataSumDefines.SelectedIndex = mDataSumDefines.Count - 1;
        }

        //删除选中的汇总功能定义
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (lstDataSumDefines.SelectedIndex < 0)
            {
                return;
            }
            mDataSumDefines.RemoveAt(lstDataSumDefines.SelectedIndex);
            RefreshList();
            // RefreshList has already cleared the selection, so the grid is emptied to match.
            pgdDataSumDefine.SelectedObject = null;
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.lstDataSumDefines = new System.Windows.Forms.ListBox();
            this.pgdDataSumDefine = new System.Windows.Forms.PropertyGrid();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lstDataSumDefines
            // 
            this.lstDataSumDefines.ItemHeight = 12;
            this.lstDataSumDefines.Location = new System.Drawing.Point(12, 12);
            this.lstDataSumDefines.Name = "lstDataSumDefines";
            this.lstDataSumDefines.Size = new System.Drawing.Size(160, 280);
            this.lstDataSumDefines.TabIndex = 0;
            this.lstDataSumDefines.SelectedIndexChanged += new System.EventHandler(this.lstDataSumDefines_SelectedIndexChanged);
            // 
            // pgdDataSumDefine
            // 
            this.pgdDataSumDefine.Location = new System.Drawing.Point(180, 12);
            this.pgdDataSumDefine.Name = "pgdDataSumDefine";
            this.pgdDataSumDefine.Size = new System.Drawing.Size(320, 280);
            this.pgdDataSumDefine.TabIndex = 1;
            this.pgdDataSumDefine.ToolbarVisible = false;
            this.pgdDataSumDefine.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.pgdDataSumDefine_PropertyValueChanged);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(12, 302);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 2;
            this.btnAdd.Text = "添加(&A)";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(97, 302);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 3;
            this.btnDelete.Text = "删除(&D)";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnClose.Location = new System.Drawing.Point(425, 302);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "关闭(&C)";
            // 
            // DataSumDefineForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(512, 337);
            this.Controls.Add(this.lstDataSumDefines);
            this.Controls.Add(this.pgdDataSumDefine);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnClose);
            this.Name = "DataSumDefineForm";
            this.Text = "数据汇总定义";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
