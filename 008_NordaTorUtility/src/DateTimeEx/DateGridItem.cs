/*
 * A Label subclass that carries the date a grid cell stands for plus two flags, and an EventArgs
 * type that carries a new date. DateGrid sets these properties on each redraw, copies
 * DateTimeValue into its current date when a cell is clicked, and raises DateChanged with
 * DateChangedEventArgs.
 */
namespace NordaTor.Utility.DateTimeEx
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;


    internal class DateGridItemLabel : Label
    {
        /// <summary>
        /// When true, OnPaint adds a red one-pixel frame around the cell.
        /// </summary>
        private bool m_IsTodayDate;
        /// <summary>
        /// True for days of the displayed month. DateGrid uses it to choose black or grey text when
        /// clearing a selection.
        /// </summary>
        private bool m_IsCurMonthDate;
        private DateTimeEx m_DateTimeValue;
       

        public bool IsTodayDate
        {
            get
            {
                return m_IsTodayDate;
            }
            set
            {
                m_IsTodayDate = value;
            }
        }

        public bool IsCurMonthDate
        {
            get
            {
                return m_IsCurMonthDate;
            }
            set
            {
                m_IsCurMonthDate = value;
            }
        }

        public DateTimeEx DateTimeValue
        {
            get
            {
                return m_DateTimeValue;
            }
            set
            {
                m_DateTimeValue = value;
            }
        }

        public DateGridItemLabel()
            : base()
        {
            m_IsTodayDate = false;
            m_IsCurMonthDate = false;
            // Every new cell holds today's date until DateGrid assigns its real value.
            m_DateTimeValue = new DateTimeEx(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
        }

        /// <summary>
        /// 绘制日期项边框
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            try
            {
                base.OnPaint(e);
                if (this.IsTodayDate)
                {
                    //画出红框
                    Pen p = Pens.Red;
                    // Width - 1 and Height - 1 keep the frame's right and bottom edges inside the
                    // label.
                    e.Graphics.DrawRectangle(p, 0, 0, this.Width - 1, this.Height - 1);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("绘制当前日期的红框时出现错误！错误信息：" + ex.Message);
            }
        }
    }

    internal class DateChangedEventArgs : EventArgs
    {

        private DateTimeEx m_NewDate;

        public DateTimeEx NewDate
        {
            get
            {
                return m_NewDate;
            }
            set
            {
                m_NewDate = value;
            }
        }

        public DateChangedEventArgs(DateTimeEx newDate)
        {
            m_NewDate = newDate;
        }
    }
}
