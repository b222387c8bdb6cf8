/*
 * Loads a ticket template into a ticket service, previews it on a scrollable panel, and lets the
 * user point the service's data source at an object list, a DataTable or nothing, and pick which
 * record fills the preview. The constructor builds both three-record sample sources. The Load
 * handler creates the service and sizes the panel's scroll area to the template, then binds the
 * initial source. Each radio handler binds the grid and the service to the same source and resets
 * the index to 0. The numeric index and the grid selection update each other, and index changes
 * repaint the panel through the Paint handler.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using NordaTor.TMS.DevLibrary;
using System.IO;
using NordaTor.TMS.DevLibrary.Property;

namespace NordaTor.TMS.LibraryDemo.TicketService
{
    partial class BatOperatorForm : BaseForm
    {
        List<TeacherInfo> m_TeacherList;
        private List<TeacherInfo> TeacherList
        {
            get { return m_TeacherList; }
            set { m_TeacherList = value; }
        }

        DataTable m_TeacherTable;
        /// <summary>
        /// Its columns are added in the order Name, Age, Birthday, Wage; the radio handlers rename
        /// grid headers by that position.
        /// </summary>
        private DataTable TeacherTable
        {
            get { return m_TeacherTable; }
            set { m_TeacherTable = value; }
        }

        ITicketService mTicketService;
        /// <summary>
        /// Assigned in the Load handler and used by every data-source, index and paint handler
        /// afterwards.
        /// </summary>
        private ITicketService TicketService
        {
            get { return mTicketService; }
            set { mTicketService = value; }
        }

        TemplateProperty mTemplateProperty;
        private TemplateProperty TemplateProperty
        {
            get { return mTemplateProperty; }
            set { mTemplateProperty = value; }
        }

        /// <summary>
        /// Both sample sources hold three records, which matches the index control's range of 0 to
        /// 2.
        /// </summary>
        internal BatOperatorForm()
        {
            InitializeComponent();

            //对象列表
            TeacherList = new List<TeacherInfo>();
            TeacherList.Add(new TeacherInfo("张三", 28, new DateTime(1980, 12, 21), 2550));
            TeacherList.Add(new TeacherInfo("李四", 33, new DateTime(1975, 2, 3), 2913));
            TeacherList.Add(new TeacherInfo("王五", 39, new DateTime(1970, 3, 22), 3410));

            //记录行数组
            TeacherTable = new DataTable();
            TeacherTable.Columns.Add("Name", typeof(string));
            TeacherTable.Columns.Add("Age", typeof(int));
            TeacherTable.Columns.Add("Birthday", typeof(DateTime));
            TeacherTable.Columns.Add("Wage", typeof(decimal));

            // One row variable is reused, so each row is added to the table before the next NewRow
            // call replaces it.
            DataRow lvRow = TeacherTable.NewRow();
            lvRow[0] = "甲";
            lvRow[1] = 29;
            lvRow[2] = new DateTime(1979, 6, 9);
            lvRow[3] = 2600m;
            TeacherTable.Rows.Add(lvRow);
            lvRow = TeacherTable.NewRow();
            lvRow[0] = "乙";
            lvRow[1] = 32;
            lvRow[2] = new DateTime(1976, 9, 23);
            lvRow[3] = 2800m;
            TeacherTable.Rows.Add(lvRow);
            lvRow = TeacherTable.NewRow();
            lvRow[0] = "丙";
            lvRow[1] = 40;
            lvRow[2] = new DateTime(1969, 4, 12);
            lvRow[3] = 3500m;
            TeacherTable.Rows.Add(lvRow);
        }

        private void BatOperatorForm_Load(object sender, EventArgs e)
        {
            //读取并解析票据模版
            try
            {
                String templateFile = Path.Combine(TemplateBasePath, "示例模板", "批量处理示例.tic");
                // The form itself is passed as the first argument together with the template path
                // under the template base folder.
                TicketService = TicketServiceFactory.GetTicketService(this, templateFile, DemoLicenseString);
                TemplateProperty = TicketService.GetTemplateProperty();
                // Setting the minimum scroll size to the template's pixel size makes the panel
                // show scrollbars whenever it is smaller than the ticket.
                pnlTicket.AutoScrollMinSize = new Size(TemplateProperty.GetPixWidth(), TemplateProperty.GetPixHeight());
                pnlTicket.Refresh();
            }
            catch (Exception lvExc)
            {
                MessageBox.Show(this, "加载出现错误！\r\n\r\n错误信息：" + lvExc.Message, "提示");
            }

            // Called directly because the object-list option starts checked, and setting that in
            // the designer binds nothing; this runs even when the try block above failed.
            optObjectList_CheckedChanged(null, null);
        }

        /// <summary>
        /// Errors are only written to the console because Paint runs on every repaint, and a dialog
        /// here would keep reappearing.
        /// </summary>
        private void pnlTicket_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                //设置画布滚动的偏移量
                Size offset = new Size(pnlTicket.AutoScrollPosition);
                // The transform is reset first so the scroll offset never stacks on one left from
                // an earlier paint.
                e.Graphics.ResetTransform();
                e.Graphics.TranslateTransform(offset.Width, offset.Height);

                //填充背景色
                e.Graphics.FillRectangle(new SolidBrush(pnlTicket.BackColor), e.ClipRectangle);             //画布背景色
                // Drawn at the origin after translation, so the ticket background scrolls with the
                // ticket: scrolled 50 px down, AutoScrollPosition is (0,-50) and template y=50
                // lands at the panel top.
                e.Graphics.FillRectangle(new SolidBrush(TemplateProperty.BackColor), 
                    new Rectangle(0, 0, TemplateProperty.GetPixWidth(), TemplateProperty.GetPixHeight()));   //票据本身背景色

                //显示票据Preview
                TicketService.Display(e.Graphics);
            }
            catch (Exception lvExc)
            {
                Console.WriteLine("显示票据出现错误！\r\n\r\n错误信息：" + lvExc.Message);
            }
        }

        private void optObjectList_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires for the button losing its check too, so only the one being
            // checked rebinds.
            if (optObjectList.Checked)
            {
                grdDataSource.DataSource = TeacherList;
                // Headers are renamed by index after binding has generated the columns.
                grdDataSource.Columns[0].HeaderText = "姓名";
                grdDataSource.Columns[1].HeaderText = "年龄";
                grdDataSource.Columns[2].HeaderText = "出生日期";
                grdDataSource.Columns[3].HeaderText = "月工资";

                TicketService.DataSource = TeacherList;
                TicketService.DataSourceIndex = 0;
                pnlTicket.Refresh();
                numIndex.Value = 0;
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

                TicketService.DataSource = TeacherTable;
                TicketService.DataSourceIndex = 0;
                pnlTicket.Refresh();
                numIndex.Value = 0;
            }
        }

        private void optNone_CheckedChanged(object sender, EventArgs e)
        {
            if (optNone.Checked)
            {
                // The index control is left at its current value; only the grid and the service
                // are unbound.
                grdDataSource.DataSource = null;
                TicketService.DataSource = null;
                pnlTicket.Refresh();
            }
        }

        private void numIndex_ValueChanged(object sender, EventArgs e)
        {
            int lvIndex = (int)numIndex.Value;

            // With no bound source the grid has no rows, so selection is skipped while the service
            // still receives the index.
            if (lvIndex < grdDataSource.Rows.Count) grdDataSource.Rows[lvIndex].Cells[0].Selected = true;
            TicketService.DataSourceIndex = lvIndex;
            pnlTicket.Refresh();
        }

        private void grdDataSource_SelectionChanged(object sender, EventArgs e)
        {
            // CurrentCell is null when the grid is unbound or empty; setting the value raises
            // ValueChanged only if it differs, so the two handlers do not loop.
            if(grdDataSource.CurrentCell!=null) numIndex.Value = grdDataSource.CurrentCell.RowIndex;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void pnlTicket_Scroll(object sender, ScrollEventArgs e)
        {
            // Scrolling and resizing change AutoScrollPosition and the visible area, so the panel
            // is repainted to recompute the translation.
            pnlTicket.Refresh();
        }

        private void pnlTicket_SizeChanged(object sender, EventArgs e)
        {
            pnlTicket.Refresh();
        }

        private void pnlTicket_Resize(object sender, EventArgs e)
        {
            pnlTicket.Refresh();
        }
    }
}
