/*
 * Shows three teacher records, held either as objects in a list or as rows in a table, in a grid
 * beside a ticket panel that renders a template against the chosen source. The radio buttons
 * choose which collection feeds both the grid and the panel. The display index and the grid
 * selection drive each other, with the grid handler detached while the index moves the selection.
 * The preview and print buttons either pass one index from the second numeric box or call the
 * overloads with no index.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;

using NordaTor.TMS.DevLibrary;

namespace NordaTor.TMS.LibraryDemo.TicketPanel
{
    internal partial class BatOperatorForm : BaseForm
    {
        /// <summary>
        /// Three TeacherInfo objects built in the constructor; bound to the grid and the panel
        /// while the object option is checked.
        /// </summary>
        private List<TeacherInfo> m_TeacherList;
        /// <summary>
        /// Four typed columns filled with three rows; the header renames in
        /// optDataRowCollection_CheckedChanged depend on this column order.
        /// </summary>
        private DataTable m_TeacherTable;
        /// <summary>
        /// Held so numIndex_Display_ValueChanged can detach it before moving the grid selection and
        /// reattach it afterwards; that method is what subscribes it to SelectionChanged.
        /// </summary>
        private EventHandler gridSelectionChangedHandler;

        internal BatOperatorForm()
        {
            InitializeComponent();

            // 初始化内容
            m_TeacherList = new List<TeacherInfo>();
            this.TeacherList.Add(new TeacherInfo("张三", 28, new DateTime(1980, 12, 21), 2550));
            this.TeacherList.Add(new TeacherInfo("李四", 33, new DateTime(1975, 2, 3), 2913));
            this.TeacherList.Add(new TeacherInfo("王五", 39, new DateTime(1970, 3, 22), 3410));

            m_TeacherTable = new DataTable();
            this.TeacherTable.Columns.Add("Name", typeof(string));
            this.TeacherTable.Columns.Add("Age", typeof(int));
            this.TeacherTable.Columns.Add("Birthday", typeof(DateTime));
            this.TeacherTable.Columns.Add("Wage", typeof(decimal));
            DataRow aRow = this.TeacherTable.NewRow();
            aRow.ItemArray = new object[] { "甲", 29, new DateTime(1979, 6, 9), 2600m };
            this.TeacherTable.Rows.Add(aRow);
            aRow = this.TeacherTable.NewRow();
            aRow.ItemArray = new object[] { "乙", 32, new DateTime(1976, 9, 23), 2800m };
            this.TeacherTable.Rows.Add(aRow);
            aRow = this.TeacherTable.NewRow();
            aRow.ItemArray = new object[] { "丙", 40, new DateTime(1969, 4, 12), 3500m };
            this.TeacherTable.Rows.Add(aRow);

            gridSelectionChangedHandler = new EventHandler(this.grdDataSource_SelectionChanged);
        }

        private List<TeacherInfo> TeacherList
        {
            get { return m_TeacherList; }
        }

        private DataTable TeacherTable
        {
            get { return m_TeacherTable; }
        }

        private void BatOperatorForm_Load(object sender, EventArgs e)
        {
            // A failure while setting the license or template is only reported in a message box,
            // and the initial selection below still runs.
            try
            {
                ticketPanel.LicString = DemoLicenseString;
                // 给模板赋值
                string filePath = System.IO.Path.Combine(this.TemplateBasePath, "示例模板", "批量处理示例.tic");
                ticketPanel.TemplateFileName = filePath;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "加载出现错误！\r\n\r\n错误信息：" + ex.Message, "提示");
            }

            // 初始选择
            this.optObjectList_CheckedChanged(null, null);
        }

        /// <summary>
        /// Load calls this directly because the designer sets optObjectList.Checked before wiring
        /// CheckedChanged, so no event fires at startup. Radio buttons raise CheckedChanged on
        /// uncheck too, hence the guard.
        /// </summary>
        private void optObjectList_CheckedChanged(object sender, EventArgs e)
        {
            if (optObjectList.Checked)
            {
                grdDataSource.DataSource = TeacherList;
                // Renames the first four generated columns by position; a source with fewer than
                // four columns would throw here.
                grdDataSource.Columns[0].HeaderText = "姓名";
                grdDataSource.Columns[1].HeaderText = "年龄";
                grdDataSource.Columns[2].HeaderText = "出生日期";
                grdDataSource.Columns[3].HeaderText = "月工资";
                // 选择集合对象作为TicketPanel的数据源
                this.ticketPanel.DataSource = TeacherList;
                this.ticketPanel.DataSourceIndex = 0;
                this.ticketPanel.Refresh();
                // The designer's initial value is 1, so on first load this changes the value and
                // raises ValueChanged, which selects row 0 and refreshes the panel again. If the
                // value is already 0, no event fires.
                this.numIndex_Display.Value = 0;
            }
        }

        private void optDataRowCollection_CheckedChanged(object sender, EventArgs e)
        {
            if (optDataRowCollection.Checked)
            {
                grdDataSource.DataSource = TeacherTable;
                grdDataSource.Columns[0].HeaderText = "姓名";
                grdDataSource.Columns[1].HeaderText = "年龄";
                grdDataSource.Columns[2].HeaderText = "出生日期";
                grdDataSource.Columns[3].HeaderText = "月工资";
                // 选择集合对象作为TicketPanel的数据源
                this.ticketPanel.DataSource = TeacherTable;
                this.ticketPanel.DataSourceIndex = 0;
                this.ticketPanel.Refresh();
                this.numIndex_Display.Value = 0;
            }
        }

        private void optNone_CheckedChanged(object sender, EventArgs e)
        {
            if (optNone.Checked)
            {
                // The display index is left as it is; numIndex_Display_ValueChanged ignores
                // changes while this option is checked.
                grdDataSource.DataSource = null;
                this.ticketPanel.DataSource = null;
                this.ticketPanel.Refresh();
            }
        }

        private void numIndex_Display_ValueChanged(object sender, EventArgs e)
        {
            if (optNone.Checked)
            {
                return;
            }

            // Setting CurrentCell raises SelectionChanged, which would write the row index back
            // into this control while its own handler is running.
            grdDataSource.SelectionChanged -= this.gridSelectionChangedHandler;

            // The value is limited to 0 to 2 by the designer's Maximum, which matches the three
            // rows. For example, a value of 2 selects the first cell of row 2 and sets the panel's
            // DataSourceIndex to 2.
            int selectedIndex = (int)numIndex_Display.Value;
            grdDataSource.Rows[selectedIndex].Cells[0].Selected = true; 
            this.grdDataSource.CurrentCell = grdDataSource.Rows[selectedIndex].Cells[0];
            this.ticketPanel.DataSourceIndex = selectedIndex;
            this.ticketPanel.Refresh();

            grdDataSource.SelectionChanged += this.gridSelectionChangedHandler;
        }

        private void grdDataSource_SelectionChanged(object sender, EventArgs e)
        {
            // CurrentCell is null when the grid has no rows. Assigning an unchanged value to
            // numIndex_Display raises no ValueChanged.
            if (grdDataSource.CurrentCell!=null)
            {
                numIndex_Display.Value = grdDataSource.CurrentCell.RowIndex;    
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnPreview_Index_Click(object sender, EventArgs e)
        {
            if (ticketPanel.DataSource != null)
            {
                // Uses the second numeric box, so the previewed row can differ from the row on
                // display.
                ticketPanel.Preview(ticketPanel.DataSource, Convert.ToInt32(numIndex_PreviewPrint.Value));
            }
            else
            {
                ShowInfo("模板的数据源为空。");
            }
        }

        private void btnPrint_Index_Click(object sender, EventArgs e)
        {
            if (ticketPanel.DataSource != null)
            {
                ticketPanel.Print(@"批量处理示例：打印数据源中指定行", ticketPanel.DataSource, Convert.ToInt32(numIndex_PreviewPrint.Value));
            }
            else
            {
                ShowInfo("模板的数据源为空。");
            }
        }

        private void btnPreview_All_Click(object sender, EventArgs e)
        {
            if (ticketPanel.DataSource != null)
            {
                // Called with no index; these buttons are labelled as covering the whole data
                // source, unlike the index buttons above.
                ticketPanel.Preview();
            }
            else
            {
                ShowInfo("模板的数据源为空。");
            }
        }

        private void btnPrint_All_Click(object sender, EventArgs e)
        {
            if (ticketPanel.DataSource != null)
            {
                ticketPanel.Print(@"批量处理示例：打印数据源中指定行", ticketPanel.DataSource);
            }
            else
            {
                ShowInfo("模板的数据源为空。");
            }
        }
    }
}
