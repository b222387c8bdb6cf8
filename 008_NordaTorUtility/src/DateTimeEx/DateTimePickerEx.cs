/*
 * Edits a DateTimeEx through three numeric text boxes for year, month and day, with a DateGrid
 * drop-down as a second way to pick. Value is the shared state: typing in a box calls
 * UpdateDateWhenTextChanged, which writes all three boxes into Value and then raises ValueChanged.
 * Setting Value calls UpdateDate, which fills the boxes with their TextChanged handlers detached,
 * so the two directions do not trigger each other. ShowDateGrid builds the drop-down when it is
 * needed; while it is open, entering a box or clicking a label commits the grid's date. A
 * DateSelected from the grid also commits and closes, while DateChanged only copies the grid's
 * date into Value; most handlers log exceptions to the console instead of passing them on.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace NordaTor.Utility.DateTimeEx
{
    /// <summary>
    /// 提供日期时间的编辑支持的控件。
    /// </summary>
    [ToolboxBitmap("DateTimeEx .ICO"), DefaultEvent("ValueChanged")]
    public class DateTimePickerEx : UserControl
    {
        #region 界面控件
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Year box; InitializeComponent limits it to four characters and the range 0 to 9999, the
        /// month box to two characters and 1 to 13, and the day box to two characters and 1 to 31.
        /// </summary>
        private NumberTextEx txtYearValue;
        private NumberTextEx txtMonthValue;
        private NumberTextEx txtDayValue;
        /// <summary>
        /// Disabled button that is not a tab stop; it shares the click handler with
        /// btnShowDropDownRange and draws its own arrow in btnShowDropDownRange_Paint.
        /// </summary>
        private System.Windows.Forms.Button btnShowDropDownRange1;
        private System.Windows.Forms.Label lblTop;
        /// <summary>
        /// Calendar grid handed to DropDownRange in ShowDateGrid; its CurDate is what
        /// CloseDropDownRangeAndSetDateValue and dateGrid_DateChanged copy into Value.
        /// </summary>
        private DateGrid dateGrid;
        private System.Windows.Forms.Label lblYearName;
        private System.Windows.Forms.Panel pnlDataControl;
        private System.Windows.Forms.Label lblMonthName;
        /// <summary>
        /// Fill-docked label after the day label; the show button's click selects it before opening
        /// the drop-down, and clicking it while the drop-down is open commits the grid's date.
        /// </summary>
        private System.Windows.Forms.Label lblEmpty;
        private System.Windows.Forms.Label lblDayName;
        /// <summary>
        /// Visible drop-down button; DateTimePickerEx_Resize keeps it against the control's right
        /// edge.
        /// </summary>
        private DropDownButton btnShowDropDownRange;
        #endregion

        #region 私有成员
        /// <summary>
        /// 支持下拉区域打开的按钮的弹出层。
        /// </summary>
        private DropDownRange m_DropDownRange;
        /// <summary>
        /// 为右方向键移动光标到年份值标记。
        /// </summary>
        private bool m_RightMoveFlag;
        /// <summary>
        /// 为左方向键移动光标到年份值标记。
        /// </summary>
        private bool m_LeftMoveFlag;
        /// <summary>
        /// 日期值。
        /// </summary>
        private DateTimeEx m_Value;
        /// <summary>
        /// 指示本控件是否支持十三月。
        /// </summary>
        private bool m_supportThirteenMonth;
        /// <summary>
        /// 月份文本改变事件处理方法。
        /// </summary>
        private EventHandler mMonthTextChanged;
        /// <summary>
        /// 日子文本改变事件处理方法。
        /// </summary>
        private EventHandler mDayTextChanged;
        /// <summary>
        /// 年份文本改变事件处理方法。
        /// </summary>
        private EventHandler mYearTextChanged;
        #endregion

        #region 事件
        /// <summary>
        /// 下拉区域关闭事件。
        /// </summary>
        public event EventHandler DropDownClosed;
        /// <summary>
        /// 下拉区域打开事件。
        /// </summary>
        public event EventHandler DropDownOpen;
        #endregion

        #region 属性
        /// <summary>
        /// 获取或设置支持下拉区域打开的按钮的弹出层。
        /// </summary>
        private DropDownRange DropDownRange
        {
            get
            {
                // Stays null until ShowDateGrid first runs.
                return m_DropDownRange;
            }
            set
            {
                m_DropDownRange = value;
            }
        }
        /// <summary>
        /// 控制为右方向键移动光标到年份值标记。
        /// </summary>
        private bool RightMoveFlag
        {
            get
            {
                // Shared by the year and month boxes: a first Right press at a box's end sets it,
                // the second consecutive press consumes it, and most other keys clear it.
                return m_RightMoveFlag;
            }
            set
            {
                m_RightMoveFlag = value;
            }
        }
        /// <summary>
        /// 控制为左方向键移动光标到年份值标记。
        /// </summary>
        private bool LeftMoveFlag
        {
            get
            {
                // Shared by the month and day boxes in the same two-press way, for the Left key at
                // caret position 0.
                return m_LeftMoveFlag;
            }
            set
            {
                m_LeftMoveFlag = value;
            }
        }
        /// <summary>
        /// 获取或设置分配给控件的日期/时间值。
        /// </summary>
        [Description("获取或设置分配给控件的日期/时间值。")]
        public DateTimeEx Value
        {
            get
            {
                return m_Value;
            }
            set
            {
                // With thirteen-month support off, a thirteen-month value is rejected before
                // anything is stored, so the boxes keep showing the old date.
                if (!this.SupportThirteenMonth && value.IsThirteenMonth)
                {
                    throw new Exception("当前控件被设置为不支持十三月，但试图为当前控件的Value属性设置十三月的日期值。");
                }

                // The reference is kept as given; UpdateDateWhenTextChanged later edits this same
                // object in place.
                m_Value = value;
                // Refreshes the three boxes without raising ValueChanged, because UpdateDate
                // detaches the TextChanged handlers first.
                this.UpdateDate();
            }
        }
        /// <summary>
        /// 获取或设置是否支持十三月。
        /// </summary>
        [Description("获取或设置是否支持十三月。"), DefaultValue(true)]
        public bool SupportThirteenMonth
        {
            get
            {
                return m_supportThirteenMonth;
            }
            set
            {
                // Only the flag changes: the current Value is not rechecked and the month box's
                // upper bound stays 13. The check applies on the next Value set, drop-down opening
                // or month edit.
                m_supportThirteenMonth = value;
            }
        }
        #endregion

        #region 事件声明
        /// <summary>
        /// 当 Value 属性更改时发生。
        /// </summary>
        [Description("当值属性更改时发生。")]
        public event EventHandler ValueChanged;
        #endregion

        #region 成员方法
        #region 构造函数
        public DateTimePickerEx()
        {
            try
            {
                // Creates the child controls that every later step uses.
                InitializeComponent();
                //设置窗体样式
                this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
                this.SetStyle(ControlStyles.UserMouse, true);
                this.SetStyle(ControlStyles.UserPaint, true);
                this.SetStyle(ControlStyles.DoubleBuffer, false);
                this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
                this.SetStyle(ControlStyles.ResizeRedraw, true);

                m_RightMoveFlag = false;
                m_LeftMoveFlag = false;
                // Set before the first Value assignment so that the setter's thirteen-month check
                // cannot reject the starting date.
                this.m_supportThirteenMonth = true;

                // Built from today's year, month and day only; the setter already fills the boxes.
                this.Value = new DateTimeEx(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);

                //初始化日期表格控件
                dateGrid.CurDate = this.Value.Clone();
                // The grid gets clones rather than Value itself, so its edits start on separate
                // objects.
                dateGrid.OriDate = this.Value.Clone();

                // The delegates are kept in fields so that UpdateDate and
                // UpdateDateWhenTextChanged can detach and reattach these exact instances.
                mMonthTextChanged = new EventHandler(txtMonthValue_TextChanged);
                mDayTextChanged = new EventHandler(txtDayValue_TextChanged);
                mYearTextChanged = new EventHandler(txtYearValue_TextChanged);

                txtMonthValue.TextChanged += mMonthTextChanged;
                txtDayValue.TextChanged += mDayTextChanged;
                txtYearValue.TextChanged += mYearTextChanged;
                // Runs again now that the handlers are attached; it detaches them while writing,
                // so construction raises no ValueChanged.
                this.UpdateDate();
            }
            catch (Exception ex)
            {
                // A failure anywhere above is only written to the console, and the control is
                // still created in whatever state it reached.
                Console.WriteLine("DateTimePickerEx的构造函数出现错误！错误信息：" + ex);
            }
        }
        #endregion

        #region 组件设计器生成的代码
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">是否释放托管资源。</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when managed resources are being released and the field
            // was assigned.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法。
        /// </summary>
        private void InitializeComponent()
        {
            this.txtMonthValue = new NumberTextEx();
            this.txtDayValue = new NumberTextEx();
            this.btnShowDropDownRange1 = new System.Windows.Forms.Button();
            this.lblTop = new System.Windows.Forms.Label();
            this.lblYearName = new System.Windows.Forms.Label();
            this.pnlDataControl = new System.Windows.Forms.Panel();
            this.lblEmpty = new System.Windows.Forms.Label();
            this.lblDayName = new System.Windows.Forms.Label();
            this.lblMonthName = new System.Windows.Forms.Label();
            this.txtYearValue = new NumberTextEx();
            this.btnShowDropDownRange = new DropDownButton();
            this.dateGrid = new DateGrid();
            this.pnlDataControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtMonthValue
            // 
            this.txtMonthValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtMonthValue.Dock = System.Windows.Forms.DockStyle.Left;
            this.txtMonthValue.Location = new System.Drawing.Point(40, 0);
            this.txtMonthValue.MaxLength = 2;
            this.txtMonthValue.Name = "txtMonthValue";
            this.txtMonthValue.Size = new System.Drawing.Size(14, 14);
            this.txtMonthValue.TabIndex = 2;
            this.txtMonthValue.MinValue = 1;
            this.txtMonthValue.MaxValue = 13;
            this.txtMonthValue.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtMonthValue_KeyUp);
            // 
            // txtDayValue
            // 
            this.txtDayValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtDayValue.Dock = System.Windows.Forms.DockStyle.Left;
            this.txtDayValue.Location = new System.Drawing.Point(66, 0);
            this.txtDayValue.MaxLength = 2;
            this.txtDayValue.Name = "txtDayValue";
            this.txtDayValue.Size = new System.Drawing.Size(14, 14);
            this.txtDayValue.TabIndex = 4;
            this.txtDayValue.MinValue = 1;
            this.txtDayValue.MaxValue = 31;
            this.txtDayValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtDayValue.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtDayValue_KeyUp);
            // 
            // btnShowDropDownRange1
            // 
            this.btnShowDropDownRange1.Enabled = false;
            this.btnShowDropDownRange1.Location = new System.Drawing.Point(9, 53);
            this.btnShowDropDownRange1.Name = "btnShowDropDownRange1";
            this.btnShowDropDownRange1.Size = new System.Drawing.Size(16, 15);
            this.btnShowDropDownRange1.TabIndex = 6;
            this.btnShowDropDownRange1.TabStop = false;
            this.btnShowDropDownRange1.UseVisualStyleBackColor = true;
            this.btnShowDropDownRange1.Paint += new System.Windows.Forms.PaintEventHandler(this.btnShowDropDownRange_Paint);
            this.btnShowDropDownRange1.Click += new System.EventHandler(this.btnShowDropDownRange_Click);
            // 
            // lblTop
            // 
            this.lblTop.BackColor = System.Drawing.SystemColors.Window;
            this.lblTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTop.Location = new System.Drawing.Point(0, 0);
            this.lblTop.Name = "lblTop";
            this.lblTop.Size = new System.Drawing.Size(116, 2);
            this.lblTop.TabIndex = 8;
            // 
            // lblYearName
            // 
            this.lblYearName.BackColor = System.Drawing.Color.White;
            this.lblYearName.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblYearName.Location = new System.Drawing.Point(28, 0);
            this.lblYearName.Name = "lblYearName";
            this.lblYearName.Size = new System.Drawing.Size(12, 18);
            this.lblYearName.TabIndex = 10;
            this.lblYearName.Text = "年";
            this.lblYearName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // pnlDataControl
            // 
            this.pnlDataControl.BackColor = System.Drawing.SystemColors.Window;
            this.pnlDataControl.Controls.Add(this.lblEmpty);
            this.pnlDataControl.Controls.Add(this.lblDayName);
            this.pnlDataControl.Controls.Add(this.txtDayValue);
            this.pnlDataControl.Controls.Add(this.lblMonthName);
            this.pnlDataControl.Controls.Add(this.txtMonthValue);
            this.pnlDataControl.Controls.Add(this.lblYearName);
            this.pnlDataControl.Controls.Add(this.txtYearValue);
            this.pnlDataControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlDataControl.Location = new System.Drawing.Point(0, 2);
            this.pnlDataControl.Name = "pnlDataControl";
            this.pnlDataControl.Size = new System.Drawing.Size(116, 18);
            this.pnlDataControl.TabIndex = 11;
            // 
            // lblEmpty
            // 
            this.lblEmpty.BackColor = System.Drawing.Color.White;
            this.lblEmpty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblEmpty.Location = new System.Drawing.Point(92, 0);
            this.lblEmpty.Name = "lblEmpty";
            this.lblEmpty.Size = new System.Drawing.Size(24, 18);
            this.lblEmpty.TabIndex = 13;
            this.lblEmpty.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDayName
            // 
            this.lblDayName.BackColor = System.Drawing.Color.White;
            this.lblDayName.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblDayName.Location = new System.Drawing.Point(80, 0);
            this.lblDayName.Name = "lblDayName";
            this.lblDayName.Size = new System.Drawing.Size(12, 18);
            this.lblDayName.TabIndex = 12;
            this.lblDayName.Text = "日";
            this.lblDayName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblMonthName
            // 
            this.lblMonthName.BackColor = System.Drawing.Color.White;
            this.lblMonthName.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblMonthName.Location = new System.Drawing.Point(54, 0);
            this.lblMonthName.Name = "lblMonthName";
            this.lblMonthName.Size = new System.Drawing.Size(12, 18);
            this.lblMonthName.TabIndex = 11;
            this.lblMonthName.Text = "月";
            this.lblMonthName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // txtYearValue
            // 
            this.txtYearValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtYearValue.Dock = System.Windows.Forms.DockStyle.Left;
            this.txtYearValue.Location = new System.Drawing.Point(0, 0);
            this.txtYearValue.MaxLength = 4;
            this.txtYearValue.Name = "txtYearValue";
            this.txtYearValue.Size = new System.Drawing.Size(28, 14);
            this.txtYearValue.TabIndex = 0;
            this.txtYearValue.Text = "0";
            this.txtYearValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtYearValue.MinValue = 0;
            this.txtYearValue.MaxValue = 9999;
            this.txtYearValue.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtYearValue_KeyUp);
            // 
            // btnShowDropDownRange
            // 
            this.btnShowDropDownRange.BackColor = System.Drawing.Color.Transparent;
            this.btnShowDropDownRange.Location = new System.Drawing.Point(96, 0);
            this.btnShowDropDownRange.Name = "btnShowDropDownRange";
            this.btnShowDropDownRange.Size = new System.Drawing.Size(20, 20);
            this.btnShowDropDownRange.TabIndex = 12;
            this.btnShowDropDownRange.TabStop = false;
            this.btnShowDropDownRange.Text = "dropDownButton1";
            this.btnShowDropDownRange.Click += new System.EventHandler(this.btnShowDropDownRange_Click);
            // 
            // dateGrid
            // 
            this.dateGrid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dateGrid.CurDate = null;
            this.dateGrid.Location = new System.Drawing.Point(49, 53);
            this.dateGrid.Name = "dateGrid";
            this.dateGrid.OriDate = null;
            this.dateGrid.Size = new System.Drawing.Size(301, 165);
            this.dateGrid.TabIndex = 9;
            this.dateGrid.TabStop = false;
            this.dateGrid.DateSelected += new System.EventHandler(this.dateGrid_DateSelected);
            this.dateGrid.DateChanged += new DateChangedEventHandler(this.dateGrid_DateChanged);
            // 
            // DateTimePickerEx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Controls.Add(this.btnShowDropDownRange);
            this.Controls.Add(this.btnShowDropDownRange1);
            this.Controls.Add(this.pnlDataControl);
            this.Controls.Add(this.dateGrid);
            this.Controls.Add(this.lblTop);
            this.DoubleBuffered = true;
            this.Name = "DateTimePickerEx";
            this.Size = new System.Drawing.Size(116, 20);
            this.Load += new System.EventHandler(this.DateTimePickerEx_Load);
            this.Resize += new System.EventHandler(this.DateTimePickerEx_Resize);
            this.pnlDataControl.ResumeLayout(false);
            this.pnlDataControl.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        #region 方法声明
        /// <summary>
        /// 显示下拉区域。
        /// </summary>
        public void ShowDateGrid()
        {
            try
            {
                // A range that is disposed or has no handle is replaced by a fresh one, and its
                // open and close events are wired again; the same dateGrid instance is passed each
                // time.
                if ((this.DropDownRange == null) || (this.DropDownRange.IsDisposed) || (!this.DropDownRange.IsHandleCreated))
                {
                    //创建下拉区域，即对象菜单
                    this.DropDownRange = new DropDownRange(dateGrid, this, this.ParentForm);
                    //注册事件处理方法
                    this.DropDownRange.DropDownClosed += new EventHandler(m_DropDown_DropDownClosed);
                    this.DropDownRange.DropDownOpen += new EventHandler(m_DropDown_DropDownOpen);
                }

                // A thirteen-month Value with support off is only logged and the drop-down stays
                // closed. This can happen because turning SupportThirteenMonth off does not
                // recheck Value.
                if (this.Value.IsThirteenMonth && !this.SupportThirteenMonth)
                {
                    Console.WriteLine("当前控件被设置为不支持十三月，当要显示的值在十三月范围内。");
                }
                else
                {
                    // Before each opening, the grid is reinitialised from the current Value and
                    // the support flag.
                    dateGrid.InitializeDate(this.Value, this.SupportThirteenMonth);
                    this.DropDownRange.ShowDropDown();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("显示日期表格时出现错误！错误信息：" + ex);
            }
        }
        /// <summary>
        /// 关闭下拉区域并设置日期值。
        /// </summary>
        public void CloseDropDownRangeAndSetDateValue()
        {
            try
            {
                // If ShowDateGrid has never run, DropDownRange is null, so the call ends in the
                // catch block and nothing changes.
                this.DropDownRange.CloseDropDown();
                // Goes through the Value setter, so with support off a thirteen-month grid date is
                // rejected here; this method itself raises no ValueChanged.
                this.Value = dateGrid.CurDate;
                this.UpdateDate();
            }
            catch (Exception ex)
            {
                Console.WriteLine("关闭下拉区域并设置日期值时出现错误！错误信息：" + ex);
            }
        }
        /// <summary>
        /// 获取下拉区域的大小。
        /// </summary>
        /// <returns>返回下拉区域的大小，即下拉区域大小。</returns>
        public Size GetDrowdownRangeSize()
        {
            // The drop-down's size is the grid's own size.
            return this.dateGrid.Size;
        }
        /// <summary>
        /// 获取到焦点时的处理。
        /// </summary>
        /// <param name="e">事件参数。</param>
        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);

            // Entering the control always puts the caret in the year box first.
            txtYearValue.Focus();
        }
        /// <summary>
        /// 设置背景色。
        /// </summary>
        /// <param name="backColor">背景色。</param>
        public void SetBackColor(Color backColor)
        {
            // The boxes and labels set their own white or window colours in InitializeComponent,
            // so each one is recoloured here to match; the drop-down buttons are left as they are.
            this.BackColor = backColor;
            this.pnlDataControl.BackColor = backColor;
            this.lblEmpty.BackColor = backColor;
            this.lblDayName.BackColor = backColor;
            this.txtDayValue.BackColor = backColor;
            this.lblMonthName.BackColor = backColor;
            this.txtMonthValue.BackColor = backColor;
            this.lblYearName.BackColor = backColor;
            this.txtYearValue.BackColor = backColor;
        }
        #endregion
        #region 事件处理方法定义
        /// <summary>
        /// 下拉区域关闭，则需要重设值。
        /// </summary>
        /// <param name="sender">事件源对象。</param>
        /// <param name="e">事件参数。</param>
        private void m_DropDown_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                // Listeners are told about the close before the temporary Enter and Click handlers
                // are removed.
                this.OnDropDownClosed(e);
                //重新设置事件默认处理方法
                txtYearValue.Enter -= new EventHandler(txtDateValue_Enter);
                // Removing a newly built delegate works because delegates compare equal by target
                // and method, so each line undoes one subscription made in
                // m_DropDown_DropDownOpen.
                txtMonthValue.Enter -= new EventHandler(txtDateValue_Enter);
                txtDayValue.Enter -= new EventHandler(txtDateValue_Enter);
                lblYearName.Click -= new EventHandler(lblDateNameAndEmpty_Click);
                lblEmpty.Click -= new EventHandler(lblDateNameAndEmpty_Click);
                lblDayName.Click -= new EventHandler(lblDateNameAndEmpty_Click);
                lblMonthName.Click -= new EventHandler(lblDateNameAndEmpty_Click);
            }
            catch (Exception ex)
            {
                Console.WriteLine("下拉区域关闭事件出现错误！错误信息：" + ex);
            }
        }
        /// <summary>
        /// 下拉区域打开，则需要设置文本选择。
        /// </summary>
        /// <param name="sender">事件源对象。</param>
        /// <param name="e">事件参数。</param>
        private void m_DropDown_DropDownOpen(object sender, EventArgs e)
        {
            try
            {
                // Each opening adds one set of handlers and each close removes one. As a result,
                // focusing a box or clicking a label commits the grid's date only while the
                // drop-down is shown.
                this.OnDropDownOpen(e);
                //判断应该文本区域获得焦点时的处理事件
                txtYearValue.Enter += new EventHandler(txtDateValue_Enter);
                txtMonthValue.Enter += new EventHandler(txtDateValue_Enter);
                txtDayValue.Enter += new EventHandler(txtDateValue_Enter);
                lblYearName.Click += new EventHandler(lblDateNameAndEmpty_Click);
                lblEmpty.Click += new EventHandler(lblDateNameAndEmpty_Click);
                lblDayName.Click += new EventHandler(lblDateNameAndEmpty_Click);
                lblMonthName.Click += new EventHandler(lblDateNameAndEmpty_Click);
            }
            catch (Exception ex)
            {
                Console.WriteLine("下拉区域打开事件出现错误！错误信息：" + ex);
            }
        }
        /// <summary>
        /// 下拉区域显示按钮单击事件处理代码。
        /// </summary>
        /// <param name="sender">事件源对象。</param>
        /// <param name="e">事件参数。</param>
        private void btnShowDropDownRange_Click(object sender, EventArgs e)
        {
            try
            {
                //触发这个事件后，会首先让子控件获得页面的焦点。
                //这时，需要让这个控件文本区域获得焦点。
                //这样控制在下拉区域关闭时不会再设置一遍这个控件的日期值了。
                lblEmpty.Select();
                this.ShowDateGrid();
            }
            catch (Exception ex)
            {
                Console.WriteLine("单击按钮显示下拉区域时出现错误！错误信息：" + ex);
            }
        }
        /// <summary>
        /// 调整本控件大小时的处理代码。
        /// </summary>
        /// <param name="sender">事件源对象。</param>
        /// <param name="e">事件参数。</param>
        private void DateTimePickerEx_Resize(object sender, EventArgs e)
        {
            try
            {
                // Height always follows the year box plus a fixed margin, whatever height is
                // requested.
                this.Height = txtYearValue.Height + 6;
                // Keeps the drop-down button against the right edge when the width changes.
                btnShowDropDownRange.Left = this.Width - btnShowDropDownRange.Width;
            }
            catch (Exception ex)
            {
                Console.WriteLine("调整本控件大小时出现错误！错误信息：" + ex);
            }
        }
        /// <summary>
        /// 日期选择事件处理代码。
        /// </summary>
        /// <param name="sender">事件源对象。</param>
        /// <param name="e">事件参数。</param>
        private void dateGrid_DateSelected(object sender, EventArgs e)
        {
            try
            {
                // A pick in the grid commits and closes in one step.
                this.CloseDropDownRangeAndSetDateValue();
            }
            catch (Exception ex)
            {
                Console.WriteLine("日期选择事件在关闭下拉区域时出现错误！错误信息：" + ex);
            }
        }
        /// <summary>
        /// 控件加载时的处理代码。
        /// </summary>
        /// <param name="sender">事件源对象。</param>
        /// <param name="e">事件参数。</param>
        private void DateTimePickerEx_Load(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// 年份文本框中键盘弹起的处理代码。
        /// </summary>
        /// <param name="sender">事件源对象。</param>
        /// <param name="e">事件参数。</param>
        private void txtYearValue_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // 39 is the Right arrow key code. The caret must sit at MaxLength 4, so a shorter
                // year such as 99, with the caret at 2, never leaves by the Right arrow.
                if ((e.KeyValue == 39) && (txtYearValue.SelectionStart == txtYearValue.MaxLength))
                {
                    // The first Right press at the end only sets the flag; the second selects the
                    // whole month box and clears the flag.
                    if (RightMoveFlag)
                    {
                        txtMonthValue.Select();
                        txtMonthValue.SelectionStart = 0;
                        txtMonthValue.SelectionLength = txtMonthValue.MaxLength;
                        RightMoveFlag = false;
                    }
                    else
                    {
                        RightMoveFlag = true;
                    }
                }
                else if (e.KeyValue == 13)//如果敲击了enter键，则相应一次tab键（应为tab在这里没用）。
                {
                    txtMonthValue.Select();
                }
                else
                {
                    // Any other key, including Right away from the end, disarms the move, so the
                    // two presses must come one after the other.
                    RightMoveFlag = false;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("处理年度值的改变事件时出现错误！错误信息：" + ex);
            }
        }
        /// <summary>
        /// 修改Value对象的年份值，并更新月份和日子的有效范围。
        /// </summary>
        /// <param name="sender">事件源对象。</param>
        /// <param name="e">事件参数。</param>
        private void txtYearValue_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // If UpdateDateWhenTextChanged throws, ValueChanged is skipped, though fields
                // parsed before the failure remain in Value.
                this.UpdateDateWhenTextChanged();

                //触发值改变事件
                if (ValueChanged != null)
                {
                    ValueChanged(this, new EventArgs());
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("修改年份时出现错误！错误信息：" + ex);
            }
        }

        /// <summary>
        /// 月份文本框中键盘弹起的处理代码。
        /// </summary>
        /// <param name="sender">事件源对象。</param>
        /// <param name="e">事件参数。</param>
        private void txtMonthValue_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Right at the end of a two-digit month, or after the only digit of a one-digit
                // month, counts toward moving to the day box, so a short month still qualifies,
                // unlike a short year.
                if (((e.KeyValue == 39) && (txtMonthValue.Text.Length == txtMonthValue.MaxLength) && (txtMonthValue.SelectionStart == txtMonthValue.MaxLength))
                    || ((e.KeyValue == 39) && (txtMonthValue.Text.Length == 1) && (txtMonthValue.SelectionStart == 1)))
                {
                    if (RightMoveFlag)
                    {
                        txtDayValue.Select();
                        txtDayValue.SelectionStart = 0;
                        //因为默认文本是“  ”，所以需要再选择文本之前设置一下，否则将调用
                        //默认的文本框的处理方法来选择“  ”的文本。
                        //注意：这里对给这个文本框初始化文本无效。
                        txtDayValue.SelectionStart = txtDayValue.MaxLength;
                        RightMoveFlag = false;
                    }
                    else
                    {
                        RightMoveFlag = true;
                    }
                }
                else if ((e.KeyValue == 37) && (txtMonthValue.SelectionStart == 0))
                {
                    // Left at position 0 sets LeftMoveFlag on the first press; the second
                    // consecutive press selects the whole year box.
                    if (LeftMoveFlag)
                    {
                        txtYearValue.Select();
                        txtYearValue.SelectionStart = 0;
                        txtYearValue.SelectionLength = txtYearValue.MaxLength;
                        LeftMoveFlag = false;
                    }
                    else
                    {
                        LeftMoveFlag = true;
                    }
                }
                else if (e.KeyValue == 13)//如果敲击了enter键，则相应一次tab键（应为tab在这里没用）。
                {
                    txtDayValue.Select();
                }
                else
                {
                    // Any other key resets both flags.
                    RightMoveFlag = false;
                    LeftMoveFlag = false;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("处理月份值的改变事件时出现错误！错误信息：" + ex);
            }
        }
        /// <summary>
        /// 修改Value对象的月份值，并更新日子的有效范围。
        /// </summary>
        /// <param name="sender">事件源对象。</param>
        /// <param name="e">事件参数。</param>
        private void txtMonthValue_TextChanged(object sender, EventArgs e)
        {
            try
            {
                this.UpdateDateWhenTextChanged();

                //触发值改变事件
                if (ValueChanged != null)
                {
                    ValueChanged(this, new EventArgs());
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("修改月份时出现错误！错误信息：" + ex);
            }
        }
        /// <summary>
        /// 天份文本框中键盘弹起的处理代码。
        /// </summary>
        /// <param name="sender">事件源对象。</param>
        /// <param name="e">事件参数。</param>
        private void txtDayValue_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // The day box can only be left leftward; Right and Enter fall to the else branch
                // and just reset the flags.
                if ((e.KeyValue == 37) && (txtDayValue.SelectionStart == 0))
                {
                    if (LeftMoveFlag)
                    {
                        txtMonthValue.Select();
                        txtMonthValue.SelectionStart = 0;
                        txtMonthValue.SelectionLength = txtMonthValue.MaxLength;
                        LeftMoveFlag = false;
                    }
                    else
                    {
                        LeftMoveFlag = true;
                    }
                }
                else
                {
                    RightMoveFlag = false;
                    LeftMoveFlag = false;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("处理日子值的改变事件时出现错误！错误信息：" + ex);
            }
        }
        /// <summary>
        /// 修改Value对象的日子值。
        /// </summary>
        /// <param name="sender">事件源对象。</param>
        /// <param name="e">事件参数。</param>
        private void txtDayValue_TextChanged(object sender, EventArgs e)
        {
            try
            {
                this.UpdateDateWhenTextChanged();

                //触发值改变事件
                if (ValueChanged != null)
                {
                    ValueChanged(this, new EventArgs());
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("修改日时出现错误！错误信息：" + ex);
            }
        }
        /// <summary>
        /// 文本区域获取焦点时的处理代码。
        /// </summary>
        /// <param name="sender">事件源对象。</param>
        /// <param name="e">事件参数。</param>
        private void txtDateValue_Enter(object sender, EventArgs e)
        {
            try
            {
                // When focus reaches a box while the drop-down is open, the grid's date is
                // committed; this handler is attached only between opening and closing.
                this.CloseDropDownRangeAndSetDateValue();
            }
            catch (Exception ex)
            {
                Console.WriteLine("日期值控件在获得焦点时关闭下拉区域时出现错误！错误信息：" + ex);
            }
        }
        /// <summary>
        /// 日期名称和空Label单击事件处理代码。
        /// </summary>
        /// <param name="sender">事件源对象。</param>
        /// <param name="e">事件参数。</param>
        private void lblDateNameAndEmpty_Click(object sender, EventArgs e)
        {
            try
            {
                // Same commit as txtDateValue_Enter, for clicks on the labels.
                this.CloseDropDownRangeAndSetDateValue();
            }
            catch (Exception ex)
            {
                Console.WriteLine("日期名称和空Label单击事件处理代码时出现错误！错误信息：" + ex);
            }
        }
        /// <summary>
        /// 下拉区域显示按钮的绘制事件
        /// </summary>
        /// <param name="sender">事件源对象。</param>
        /// <param name="e">事件参数。</param>
        private void btnShowDropDownRange_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Draws a small downward arrow: rows 5 to 8 are 7, 5, 3 and 1 pixels wide, centred
                // on x = 7.
                Pen pen = new Pen(Color.Black);
                e.Graphics.DrawLine(pen, 4, 5, 10, 5);
                e.Graphics.DrawLine(pen, 5, 6, 9, 6);
                e.Graphics.DrawLine(pen, 6, 7, 8, 7);
                e.Graphics.DrawLine(pen, 7, 8, 7, 8);
                e.Graphics.DrawLine(pen, 7, 8, 7, (float)(8.5));
            }
            catch (Exception ex)
            {
                Console.WriteLine("下拉区域显示按钮的绘制事件 出现错误！错误信息：" + ex.Message);
            }
        }
        /// <summary>
        /// 日期改变后的处理。
        /// </summary>
        /// <param name="e">事件参数</param>
        private void dateGrid_DateChanged(DateChangedEventArgs e)
        {
            // Unlike a grid pick, a date change leaves the drop-down open; the setter refreshes
            // the boxes without raising an event, so ValueChanged is raised once, below.
            this.Value = dateGrid.CurDate;
            this.UpdateDate();

            //触发值改变事件
            if (ValueChanged != null)
            {
                ValueChanged(this, new EventArgs());
            }
        }
        #endregion
        #region 事件触发辅助方法
        /// <summary>
        /// 触发下拉区域关闭事件。
        /// </summary>
        /// <param name="e">事件参数</param>
        private void OnDropDownClosed(EventArgs e)
        {
            try
            {
                // Exceptions from listeners are logged and swallowed here, so the caller still
                // goes on to attach or detach its handlers.
                if (DropDownClosed != null)
                {
                    DropDownClosed(this, e);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("触发下拉区域关闭事件时出现错误！错误信息：" + ex);
            }
        }
        /// <summary>
        /// 触发下拉区域打开事件。
        /// </summary>
        /// <param name="e">事件参数</param>
        private void OnDropDownOpen(EventArgs e)
        {
            try
            {
                // Same pattern as OnDropDownClosed, for the open event.
                if (DropDownOpen != null)
                {
                    DropDownOpen(this, e);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("触发下拉区域打开事件时出现错误！错误信息：" + ex);
            }
        }
        #endregion
        #region 辅助实施方法
        /// <summary>
        /// 更新日期。
        /// </summary>
        private void UpdateDate()
        {
            //因为下面三步操作可能导致进行无效的逻辑处理。
            txtMonthValue.TextChanged -= this.mMonthTextChanged;
            // Without detaching, each assignment below would fire its handler, which re-parses all
            // three boxes while only some are updated. For example, going from month 1 day 31 to
            // month 2 day 28 would write the old day 31 back with month 2, and ValueChanged would
            // be raised.
            txtDayValue.TextChanged -= this.mDayTextChanged;
            txtYearValue.TextChanged -= this.mYearTextChanged;

            // Plain ToString, so month 5 shows as 5 rather than 05, and the year is not padded.
            txtYearValue.Text = this.Value.Year.ToString();
            txtMonthValue.Text = this.Value.Month.ToString();
            txtDayValue.Text = this.Value.Day.ToString();

            txtMonthValue.TextChanged += this.mMonthTextChanged;
            txtDayValue.TextChanged += this.mDayTextChanged;
            txtYearValue.TextChanged += this.mYearTextChanged;
        }
        /// <summary>
        /// 当文本框值改变后日期值的实际更新处理。
        /// </summary>
        private void UpdateDateWhenTextChanged()
        {
            //因为下面三步操作可能导致进行无效的逻辑处理。
            txtMonthValue.TextChanged -= this.mMonthTextChanged;
            txtDayValue.TextChanged -= this.mDayTextChanged;
            txtYearValue.TextChanged -= this.mYearTextChanged;

            try
            {
                // Fields are applied in the order year, month, day. Convert.ToInt32 throws on an
                // empty or non-numeric box, and the fields after the failing one keep their
                // previous values.
                this.Value.Year = Convert.ToInt32(txtYearValue.Text);
                // The old month is saved so it can be restored below.
                int month = this.Value.Month;
                this.Value.Month = Convert.ToInt32(txtMonthValue.Text);
                // With support off and month 5 stored, a month that makes IsThirteenMonth true is
                // undone: Value.Month goes back to 5 and the box shows 5 again, without recursion
                // because the handlers are detached.
                if (!this.SupportThirteenMonth && this.Value.IsThirteenMonth)
                {
                    this.Value.Month = month;
                    txtMonthValue.Text = month.ToString();
                }
                this.Value.Day = Convert.ToInt32(txtDayValue.Text);
            }
            finally
            {
                // The finally block reattaches the handlers even when parsing throws, so the boxes
                // keep reporting edits after a bad entry.
                txtMonthValue.TextChanged += this.mMonthTextChanged;
                txtDayValue.TextChanged += this.mDayTextChanged;
                txtYearValue.TextChanged += this.mYearTextChanged;
            }
        }
        #endregion
        #endregion
    }
}
