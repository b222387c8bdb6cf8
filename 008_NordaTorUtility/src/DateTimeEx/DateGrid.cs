/*
 * A calendar control that shows one month as a fixed 6-by-7 grid of day labels. Buttons step
 * CurDate by a month or a year, and a bottom label jumps to today. Every navigation path changes
 * CurDate, calls UpdateCurDate to refill all 42 labels from it, then raises DateChanged with
 * CurDate; clicking a day also raises DateSelected afterwards. InitializeDate supplies the first
 * date. When CurDate reports IsThirteenMonth, the grid shows the following January but stamps its
 * in-month cells as month 13 of CurDate's year. Handler errors are caught and written to the
 * console, not rethrown.
 */
namespace NordaTor.Utility.DateTimeEx
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Collections.Generic;

    /// <summary>
    /// 日期控件的日期表格类
    /// </summary>
    internal class DateGrid : UserControl
    {
        private Label lblCurrentYearMonth;
        private Button btnSubMonth;
        private Button btnAddMonth;
        private Button btnAddYear;
        private Button btnSubYear;
        private Label lblWeekTitle;
        private Label lblToday;
        /// <summary>
        /// Six rows of seven labels built once by InitializeLabelGrid. UpdateCurDate and the click
        /// handler index it as [row][col] and rely on that exact shape.
        /// </summary>
        private List<List<DateGridItemLabel>> mDateGridItems;

        /// <summary>
        /// The date the grid shows and highlights. Every button and label handler replaces or
        /// adjusts it and then redraws from it.
        /// </summary>
        private DateTimeEx m_CurDate;
        private DateTimeEx m_OriDate;
        /// <summary>
        /// Decides how the month buttons treat months 12 and 1. The constructor sets it to true,
        /// and it stays so until InitializeDate overrides it.
        /// </summary>
        private bool m_supportThirteenMonth;
        
        public DateTimeEx CurDate
        {
            get
            {
                return m_CurDate;
            }
            set
            {
                m_CurDate = value;
            }
        }

        public DateTimeEx OriDate
        {
            get
            {
                return m_OriDate;
            }
            set
            {
                m_OriDate = value;
            }
        }

        public List<List<DateGridItemLabel>> DateGridItems
        {
            get
            {
                return this.mDateGridItems;
            }
        }

        private IContainer components;

        /// <summary>
        /// Raised only when the user clicks a day label, and always after DateChanged.
        /// </summary>
        public event EventHandler DateSelected;

        /// <summary>
        /// Raised with the current CurDate after every redraw triggered by InitializeDate, a day
        /// click, a month or year button, or the today label.
        /// </summary>
        public event DateChangedEventHandler DateChanged;

        public DateGrid()
            : base()
        {
            try
            {
                this.InitializeComponent();
                // Replaces the placeholder text with today's date. lblToday_Paint draws its red
                // frame over this label.
                this.lblToday.Text = "今天：" + DateTimeEx.Now.ToString();

                this.m_supportThirteenMonth = true;

                // Runs after InitializeComponent so the grid labels join the same control
                // collection. It must also run before any UpdateCurDate call, which assumes all 42
                // labels exist.
                this.InitializeLabelGrid();
            }
            catch (Exception ex)
            {
                Console.WriteLine("DateGrid 在初始化时出现错误！错误信息：" + ex.Message);
            }
        }

        public void InitializeDate(DateTimeEx oriDate, bool supportThirteenMonth)
        {
            try
            {
                this.OriDate = oriDate;
                this.CurDate = oriDate;
                // The flag is stored here because the month buttons read it on later clicks.
                // UpdateCurDate itself goes by curDate.IsThirteenMonth.
                this.m_supportThirteenMonth = supportThirteenMonth;

                this.UpdateCurDate(this.CurDate);

                if (this.DateChanged != null)
                {
                    this.DateChanged(new DateChangedEventArgs(this.CurDate));
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("初始化日期时出现错误！错误信息：" + ex.Message);
            }
        }

        #region Event Handlers

        private void DateGrid_Load(Object sender, EventArgs e)
        {
            try
            {
                // Redraws from CurDate when the control loads. If InitializeDate has not run yet,
                // CurDate still holds its default value and any resulting error is only written to
                // the console.
                this.UpdateCurDate(this.CurDate);
            }
            catch (Exception ex)
            {
                Console.WriteLine("日期表格的Load事件出现错误！错误信息：" + ex.Message);
            }
        }

        private void lblToday_Paint(Object sender, PaintEventArgs e)
        {
            try
            {
                //给 今天 标签画上红框
                Pen p = Pens.Red;
                // A fixed rectangle (x 50, y 3, 43 by 12) drawn on every paint of the today label,
                // whatever the width of its text.
                e.Graphics.DrawRectangle(p, 50, 3, 43, 12);
            }
            catch (Exception ex)
            {
                Console.WriteLine("绘制红框时出现错误！错误信息：" + ex.Message);
            }
        }

        private void DateGrid_Resize(Object sender, EventArgs e)
        {
            try
            {
                // Any resize snaps the control back to 301 by 165. The width equals seven 43-pixel
                // day columns (7 × 43 = 301).
                this.Size = new Size(301, 165);
            }
            catch (Exception ex)
            {
                Console.WriteLine("控件大小改变事件出现错误！错误信息：" + ex.Message);
            }
        }

        private void dateGridItem_Click(Object sender, EventArgs e)
        {
            try
            {
                this.lblCurrentYearMonth.Select();

                // Resets every cell to its unselected look first, black for days of the shown
                // month and grey for the others. Only the clicked cell then gets the highlight.
                for (int row = 0; row < this.mDateGridItems.Count; row++)
                {
                    for (int col = 0; col < this.mDateGridItems[row].Count; col++)
                    {
                        //非高亮, 区分当月与非当月日期, 当月为黑色, 非当月为灰色
                        if (this.mDateGridItems[row][col].IsCurMonthDate)
                        {
                            this.mDateGridItems[row][col].BackColor = System.Drawing.Color.White;
                            this.mDateGridItems[row][col].ForeColor = System.Drawing.SystemColors.ControlText;
                        }
                        else
                        {
                            this.mDateGridItems[row][col].BackColor = System.Drawing.Color.White;
                            this.mDateGridItems[row][col].ForeColor = System.Drawing.Color.Gray;
                        }
                    }
                }

                //Label点击事件处理程序开始
                DateGridItemLabel lbl = (DateGridItemLabel)sender;
                //选中项高亮
                lbl.BackColor = System.Drawing.SystemColors.ActiveCaption;
                // The clicked label's DateTimeValue then becomes CurDate, and UpdateCurDate
                // recolors the whole grid from it.
                lbl.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
                //重设当前日期
                this.CurDate = lbl.DateTimeValue;
                //刷新界面
                this.UpdateCurDate(this.CurDate);

                //当前日期改变事件
                if (this.DateChanged != null)
                {
                    // DateChanged is raised before DateSelected, so a DateSelected listener
                    // already sees the grid redrawn for the clicked date.
                    this.DateChanged(new DateChangedEventArgs(this.CurDate));
                }
                //用户选择了某天事件
                if (this.DateSelected != null)
                {
                    this.DateSelected(this, new EventArgs());
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("日期表格项单击事件出现错误！错误信息：" + ex.Message);
            }
        }

        private void btnAddMonth_Click(Object sender, EventArgs e)
        {
            try
            {
                //主动修改当前月份日期
                if (!this.m_supportThirteenMonth)
                {
                    // With thirteen-month support off, stepping forward from month 12 adds two
                    // months instead of one. With it on, every click adds exactly one.
                    if (this.CurDate.Month == 12)
                    {
                        this.CurDate.AddMonth(2);
                    }
                    else
                    {
                        this.CurDate.AddMonth(1);
                    }
                }
                else
                {
                    this.CurDate.AddMonth(1);
                }


                this.UpdateCurDate(this.CurDate);
                if (this.DateChanged != null)
                {
                    this.DateChanged(new DateChangedEventArgs(this.CurDate));
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("增加月份按钮单击事件出现错误！错误信息：" + ex.Message);
            }
        }

        private void btnSubMonth_Click(Object sender, EventArgs e)
        {
            try
            {
                //主动修改当前月份日期
                if (!this.m_supportThirteenMonth)
                {
                    // Mirror of the forward button: with thirteen-month support off, it steps back
                    // two months from month 1.
                    if (this.CurDate.Month == 1)
                    {
                        this.CurDate.AddMonth(-2);
                    }
                    else
                    {
                        this.CurDate.AddMonth(-1);
                    }
                }
                else
                {
                    this.CurDate.AddMonth(-1);
                }

                this.UpdateCurDate(this.CurDate);
                if (this.DateChanged != null)
                {
                    this.DateChanged(new DateChangedEventArgs(this.CurDate));
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("减少月份按钮单击事件出现错误！错误信息：" + ex.Message);
            }
        }

        private void btnAddYear_Click(Object sender, EventArgs e)
        {
            try
            {
                //主动修改当前月份日期
                this.CurDate.AddYear(1);

                // The year buttons ignore the thirteen-month flag and call AddYear on CurDate
                // directly before redrawing.
                this.UpdateCurDate(this.CurDate);
                if (this.DateChanged != null)
                {
                    this.DateChanged(new DateChangedEventArgs(this.CurDate));
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("增加年份按钮单击事件出现错误！错误信息：" + ex.Message);
            }
        }

        private void btnSubYear_Click(Object sender, EventArgs e)
        {
            try
            {
                //主动修改当前月份日期
                this.CurDate.AddYear(-1);

                this.UpdateCurDate(this.CurDate);
                if (this.DateChanged != null)
                {
                    this.DateChanged(new DateChangedEventArgs(this.CurDate));
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("减少年份按钮单击事件出现错误！错误信息：" + ex.Message);
            }
        }

        private void lblToday_Click(Object sender, EventArgs e)
        {
            try
            {
                //显示当前日期对应的月份
                this.CurDate = new DateTimeEx(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
                // Only the year, month and day of DateTime.Now are passed in before the grid jumps
                // to that date.
                this.UpdateCurDate(this.CurDate);
                if (this.DateChanged != null)
                {
                    this.DateChanged(new DateChangedEventArgs(this.CurDate));
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("今天 标签单击事件出现错误！错误信息：" + ex.Message);
            }
        }
        #endregion

        private void InitializeLabelGrid()
        {
            try
            {
                //增加一个标签网格（6行7列）
                this.SuspendLayout();

                // A new list replaces any earlier grid. Labels go into Controls and into the list
                // in the same row-by-row order.
                this.mDateGridItems = new List<List<DateGridItemLabel>>();

                DateGridItemLabel lbl = null;
                for (int row = 0; row < 6; row++)
                {
                    this.mDateGridItems.Add(new List<DateGridItemLabel>());
                    for (int col = 0; col < 7; col++)
                    {
                        lbl = this.CreateLabel(row, col);
                        this.Controls.Add(lbl);
                        this.mDateGridItems[row].Add(lbl);
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("InitializeLabelGrid方法在使用Label初始化日期表格时出现错误！错误信息：" + ex.Message);
            }
            finally
            {
                // Layout resumes, with a pending layout performed, even if building a label fails
                // partway.
                this.ResumeLayout(true);
            }
        }

        private DateGridItemLabel CreateLabel(int row, int col)
        {
            try
            {
                //创建一行7列的日期格
                DateGridItemLabel lbl = new DateGridItemLabel();

                lbl.BackColor = System.Drawing.Color.White;
                // Cells sit 43 pixels apart. Row 0 starts at y 49, just under the 33-pixel month
                // header and the 16-pixel weekday title (33 + 16 = 49). Row 5 ends at 49 + 6 × 16
                // = 145.
                lbl.Location = new System.Drawing.Point(col * 43, 49 + row * 16);
                // Produces names such as lblNormal2_5 for row 2, column 5.
                lbl.Name = "lblNormal" + string.Format("{0}_{1}", row, col);
                lbl.Size = new System.Drawing.Size(43, 16);
                lbl.TabIndex = 0;
                lbl.Text = "";
                lbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                lbl.BorderStyle = System.Windows.Forms.BorderStyle.None;
                //添加Label的Click处理程序
                lbl.Click += new System.EventHandler(this.dateGridItem_Click);

                // Every cell shares dateGridItem_Click, which finds the clicked cell through its
                // sender argument.
                return lbl;
            }
            catch (Exception ex)
            {
                Console.WriteLine("创建Label时出现错误！错误信息：" + ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// Rewrites the header and all 42 cells from curDate. Each cell gets its day number,
        /// colors, IsCurMonthDate, IsTodayDate and the DateTimeValue that a click copies into
        /// CurDate. The cell matching curDate's day is highlighted, days outside the shown month
        /// are grey, and today's cell gets its red frame through IsTodayDate.
        /// </summary>
        private void UpdateCurDate(DateTimeEx curDate)
        {
            try
            {
                //刷新界面
                this.SuspendLayout();
                //设置年与月
                this.lblCurrentYearMonth.Text = string.Format("{0}年{1}月", curDate.Year, curDate.Month);

                if (curDate.IsThirteenMonth)
                { //支持十三月
                    if (true)
                    {
                        // In thirteen-month mode the layout is that of January of the following
                        // year, on curDate's day. That day always exists, since January has 31
                        // days.
                        DateTime dt = new DateTime(curDate.Year + 1, 1, curDate.Day);

                        //将dt转换为其所在星期的星期天
                        //1. 1号所在的星期的星期天
                        DateTime dt_first_day = new DateTime(dt.Year, 1, 1);
                        // Backs up from January 1 to the Sunday before it. When January 1 is
                        // itself a Sunday it backs up a full week, so the first row always holds
                        // at least one December day.
                        dt_first_day = dt_first_day.AddDays(-(dt_first_day.DayOfWeek == DayOfWeek.Sunday ? 7 : Convert.ToInt32(dt_first_day.DayOfWeek)));

                        //输出日期表
                        for (int row = 0; row < 6; row++)
                        {
                            for (int col = 0; col < 7; col++)
                            {
                                this.DateGridItems[row][col].Text = dt_first_day.Day.ToString();
                                if (dt_first_day.Month != dt.Month)
                                {
                                    this.DateGridItems[row][col].BackColor = System.Drawing.Color.White;
                                    this.DateGridItems[row][col].ForeColor = System.Drawing.Color.Gray;
                                    this.DateGridItems[row][col].IsCurMonthDate = false;
                                    // Grey cells in curDate's year, the December days, keep their
                                    // real date. Later grey cells, in the next February, are
                                    // stored with the month lowered by one, so 3 February becomes
                                    // month 1, day 3. These are never marked as today.
                                    if (dt_first_day.Year == curDate.Year)
                                    {
                                        this.DateGridItems[row][col].DateTimeValue = new DateTimeEx(dt_first_day.Year, dt_first_day.Month, dt_first_day.Day);
                                        this.DateGridItems[row][col].IsTodayDate = (dt_first_day.Year == DateTime.Now.Year && dt_first_day.Month == DateTime.Now.Month && dt_first_day.Day == DateTime.Now.Day);
                                    }
                                    else
                                    {
                                        this.DateGridItems[row][col].DateTimeValue = new DateTimeEx(dt_first_day.Year, dt_first_day.Month - 1, dt_first_day.Day);
                                        this.DateGridItems[row][col].IsTodayDate = false;
                                    }
                                }
                                else
                                {
                                    this.DateGridItems[row][col].ForeColor = System.Drawing.SystemColors.ControlText;
                                    this.DateGridItems[row][col].IsCurMonthDate = true;
                                    if (dt_first_day.Year == dt.Year && dt_first_day.Month == dt.Month && dt_first_day.Day == dt.Day)
                                    {
                                        this.DateGridItems[row][col].BackColor = System.Drawing.SystemColors.ActiveCaption;
                                        this.DateGridItems[row][col].ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
                                    }
                                    else
                                    {
                                        this.DateGridItems[row][col].BackColor = System.Drawing.Color.White;
                                        this.DateGridItems[row][col].ForeColor = System.Drawing.SystemColors.ControlText;
                                    }
                                    // Days of the displayed January are stored as month 13 of the
                                    // year before, which is curDate's year. Clicking one sets
                                    // CurDate to that month-13 value.
                                    this.DateGridItems[row][col].DateTimeValue = new DateTimeEx(dt_first_day.Year - 1, 13, dt_first_day.Day);
                                    this.DateGridItems[row][col].IsTodayDate = (dt_first_day.Year == DateTime.Now.Year && dt_first_day.Month == DateTime.Now.Month && dt_first_day.Day == DateTime.Now.Day);
                                }
                                dt_first_day = dt_first_day.AddDays(1);
                            }
                        }
                    }
                }
                else
                {//不支持十三月
                    if (true)
                    {
                        // Normal months use curDate directly, and the cell equal to this date gets
                        // the selection highlight.
                        DateTime dt = new DateTime(curDate.Year, curDate.Month, curDate.Day);

                        //将dt转换为其所在星期的星期天

                        //1. 1号所在的星期的星期天
                        DateTime dt_first_day = new DateTime(dt.Year, dt.Month, 1);
                        // Same Sunday alignment as above: if the 1st is a Wednesday (DayOfWeek 3),
                        // the grid starts three days earlier, and a Sunday 1st starts seven days
                        // earlier. Even then, 7 + 31 = 38 cells cover the longest month, leaving
                        // the rest of the 42 for the next month.
                        dt_first_day = dt_first_day.AddDays(-(dt_first_day.DayOfWeek == DayOfWeek.Sunday ? 7 : Convert.ToInt32(dt_first_day.DayOfWeek)));

                        //输出日期表
                        for (int row = 0; row < 6; row++)
                        {
                            for (int col = 0; col < 7; col++)
                            {
                                this.DateGridItems[row][col].Text = dt_first_day.Day.ToString();
                                // The month number alone decides grey versus black, so leading and
                                // trailing days of neighbouring months are grey.
                                if (dt_first_day.Month != dt.Month)
                                {
                                    this.DateGridItems[row][col].BackColor = System.Drawing.Color.White;
                                    this.DateGridItems[row][col].ForeColor = System.Drawing.Color.Gray;
                                    this.DateGridItems[row][col].IsCurMonthDate = false;
                                }
                                else
                                {
                                    this.DateGridItems[row][col].ForeColor = System.Drawing.SystemColors.ControlText;
                                    this.DateGridItems[row][col].IsCurMonthDate = true;
                                    if (dt_first_day.Year == dt.Year && dt_first_day.Month == dt.Month && dt_first_day.Day == dt.Day)
                                    {
                                        this.DateGridItems[row][col].BackColor = System.Drawing.SystemColors.ActiveCaption;
                                        this.DateGridItems[row][col].ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
                                    }
                                    else
                                    {
                                        this.DateGridItems[row][col].BackColor = System.Drawing.Color.White;
                                        this.DateGridItems[row][col].ForeColor = System.Drawing.SystemColors.ControlText;
                                    }
                                }

                                // Unlike the thirteen-month branch, every cell here stores its
                                // real calendar date.
                                this.DateGridItems[row][col].DateTimeValue = new DateTimeEx(dt_first_day.Year, dt_first_day.Month, dt_first_day.Day);
                                this.DateGridItems[row][col].IsTodayDate = (dt_first_day.Year == DateTime.Now.Year && dt_first_day.Month == DateTime.Now.Month && dt_first_day.Day == DateTime.Now.Day);

                                // Advancing one day per cell in row-major order fills 42
                                // consecutive days.
                                dt_first_day = dt_first_day.AddDays(1);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("更新日期显示时出现错误！错误信息：" + ex.Message);
            }
            finally
            {
                // Runs even when filling fails, matching the SuspendLayout at the start.
                this.ResumeLayout(true);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the component container when disposing managed resources. The grid labels
            // are children in Controls and are disposed by the base control.
            if (disposing)
            {
                if (!(this.components == null))
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the header, navigation buttons, weekday title and today label and wires their
        /// handlers. The texts set here are placeholders, overwritten by the constructor and
        /// UpdateCurDate.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblCurrentYearMonth = new System.Windows.Forms.Label();
            this.btnSubMonth = new System.Windows.Forms.Button();
            this.btnAddMonth = new System.Windows.Forms.Button();
            this.btnAddYear = new System.Windows.Forms.Button();
            this.btnSubYear = new System.Windows.Forms.Button();
            this.lblWeekTitle = new System.Windows.Forms.Label();
            this.lblToday = new System.Windows.Forms.Label();
            this.SuspendLayout();
            //
            //lblCurrentYearMonth
            //
            this.lblCurrentYearMonth.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblCurrentYearMonth.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblCurrentYearMonth.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCurrentYearMonth.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblCurrentYearMonth.Location = new System.Drawing.Point(0, 0);
            this.lblCurrentYearMonth.Name = "lblCurrentYearMonth";
            this.lblCurrentYearMonth.Size = new System.Drawing.Size(299, 33);
            this.lblCurrentYearMonth.TabIndex = 0;
            this.lblCurrentYearMonth.Text = "2006年10月";
            this.lblCurrentYearMonth.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //btnSubMonth
            //
            this.btnSubMonth.Location = new System.Drawing.Point(32, 6);
            this.btnSubMonth.Name = "btnSubMonth";
            this.btnSubMonth.Size = new System.Drawing.Size(25, 18);
            this.btnSubMonth.TabIndex = 1;
            this.btnSubMonth.TabStop = false;
            this.btnSubMonth.Text = "<";
            this.btnSubMonth.UseVisualStyleBackColor = true;
            this.btnSubMonth.Click += new System.EventHandler(this.btnSubMonth_Click);
            //
            //btnAddMonth
            //
            this.btnAddMonth.Location = new System.Drawing.Point(242, 6);
            this.btnAddMonth.Name = "btnAddMonth";
            this.btnAddMonth.Size = new System.Drawing.Size(25, 18);
            this.btnAddMonth.TabIndex = 2;
            this.btnAddMonth.TabStop = false;
            this.btnAddMonth.Text = ">";
            this.btnAddMonth.UseVisualStyleBackColor = true;
            this.btnAddMonth.Click += new System.EventHandler(this.btnAddMonth_Click);
            //
            //btnAddYear
            //
            this.btnAddYear.Location = new System.Drawing.Point(269, 6);
            this.btnAddYear.Name = "btnAddYear";
            this.btnAddYear.Size = new System.Drawing.Size(25, 18);
            this.btnAddYear.TabIndex = 3;
            this.btnAddYear.TabStop = false;
            this.btnAddYear.Text = ">>";
            this.btnAddYear.UseVisualStyleBackColor = true;
            this.btnAddYear.Click += new System.EventHandler(this.btnAddYear_Click);
            //
            //btnSubYear
            //
            this.btnSubYear.Location = new System.Drawing.Point(5, 6);
            this.btnSubYear.Name = "btnSubYear";
            this.btnSubYear.Size = new System.Drawing.Size(25, 18);
            this.btnSubYear.TabIndex = 0;
            this.btnSubYear.TabStop = false;
            this.btnSubYear.Text = "<<";
            this.btnSubYear.UseVisualStyleBackColor = true;
            this.btnSubYear.Click += new System.EventHandler(this.btnSubYear_Click);
            //
            //lblWeekTitle
            //
            this.lblWeekTitle.BackColor = System.Drawing.Color.White;
            this.lblWeekTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblWeekTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblWeekTitle.Location = new System.Drawing.Point(0, 33);
            this.lblWeekTitle.Name = "lblWeekTitle";
            this.lblWeekTitle.Size = new System.Drawing.Size(299, 16);
            this.lblWeekTitle.TabIndex = 2;
            this.lblWeekTitle.Text = "星期日 星期一 星期二 星期三 星期四 星期五 星期六";
            this.lblWeekTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //lblToday
            //
            this.lblToday.BackColor = System.Drawing.Color.White;
            this.lblToday.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblToday.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblToday.Location = new System.Drawing.Point(0, 143);
            this.lblToday.Name = "lblToday";
            this.lblToday.Size = new System.Drawing.Size(299, 20);
            this.lblToday.TabIndex = 14;
            this.lblToday.Text = "今天：2006-10-8";
            this.lblToday.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblToday.Click += new System.EventHandler(this.lblToday_Click);
            this.lblToday.Paint += new System.Windows.Forms.PaintEventHandler(this.lblToday_Paint);
            //
            //DateGrid
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.lblToday);
            this.Controls.Add(this.lblWeekTitle);
            this.Controls.Add(this.btnAddYear);
            this.Controls.Add(this.btnAddMonth);
            this.Controls.Add(this.btnSubYear);
            this.Controls.Add(this.btnSubMonth);
            this.Controls.Add(this.lblCurrentYearMonth);
            this.Name = "DateGrid";
            this.Size = new System.Drawing.Size(299, 163);
            this.Load += new System.EventHandler(this.DateGrid_Load);
            this.Resize += new System.EventHandler(this.DateGrid_Resize);
            this.ResumeLayout(false);
        }
    }
}
