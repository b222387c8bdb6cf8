/*
 * A TextBox that accepts only typed digits and Backspace, undoes the last edit on Escape, and
 * steps its integer text up or down by one with the Up and Down arrow keys while staying inside
 * MinValue and MaxValue. OnKeyPress filters typed characters. WndProc intercepts the raw key-down
 * and key-up messages before the base control sees them, so the arrows change the number instead
 * of moving the caret. Both methods swallow any exception, so a bad keystroke is simply ignored.
 */
using System;
using System.Windows.Forms;

namespace NordaTor.Utility.DateTimeEx
{
    internal class NumberTextEx : TextBox
    {
        public NumberTextEx()
        {
            // The default range is 0 to 9999. The bounds limit only arrow stepping; typed digits
            // are not checked against them, so typed text can go past MaxValue.
            this.MinValue = 0;
            this.MaxValue = 9999;
        }

        /// <summary>
        /// These are the Windows key-down and key-up message IDs, compared against Message.Msg in
        /// WndProc.
        /// </summary>
        protected const int WM_KEYDOWN = 0x0100;
        protected const int WM_KEYUP = 0x0101;
        private int m_MinValue;

        public int MinValue
        {
            get { return m_MinValue; }
            set { m_MinValue = value; }
        }
        private int m_MaxValue;

        public int MaxValue
        {
            get { return m_MaxValue; }
            set { m_MaxValue = value; }
        }

        protected override void OnKeyPress(System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                base.OnKeyPress(e);
                // Digits and Backspace ('\b') get Handled = false, so the base TextBox inserts
                // them or deletes with them.
                if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == '\b')
                {
                    e.Handled = false;
                }
                else if (e.KeyChar == 27)
                {
                    // Character 27 is Escape, which rolls back the control's last edit.
                    this.Undo();
                }
                else
                {
                    // Every other character is marked handled and dropped, including a minus sign
                    // or decimal point. Text therefore holds only digits unless code sets it.
                    e.Handled = true;
                }
            }
            catch (Exception error)
            {
                Console.WriteLine("处理键盘消息时出现错误！错误信息：" + error);
            }
        }

        protected override void WndProc(ref Message m)
        {
            try
            {
                if (m.Msg == WM_KEYDOWN)
                {
                    // For a key-down message, WParam is the virtual-key code. The characters '&'
                    // and '(' equal 38 and 40, the Up and Down arrow key codes.
                    char key = (char)((IntPtr)m.WParam);
                    if (key == '&')
                    {
                        // Convert.ToInt32 throws on empty or non-numeric text; the outer catch
                        // then swallows the error and the key does nothing. Example: Text "5" with
                        // MaxValue 9999 becomes "6", while Text "9999" stays unchanged.
                        if (Convert.ToInt32(this.Text) < this.MaxValue)
                        {
                            // Assigning Text resets the caret, so its position is saved first and
                            // put back afterwards.
                            int selectIndex = this.SelectionStart;
                            this.Text = (Convert.ToInt32(this.Text) + 1).ToString();
                            this.SelectionStart = selectIndex;
                            // Returning without calling base.WndProc keeps the arrow from reaching
                            // the control. The at-bound branch does the same, so the key is
                            // consumed either way.
                            return;
                        }
                        else
                        {
                            // 返回之前的内容
                            return;
                        }
                    }
                    else if (key == '(')
                    {
                        // Stepping down mirrors stepping up. Example: with MinValue 0, "1" becomes
                        // "0" and a further Down leaves "0".
                        if (Convert.ToInt32(this.Text) > this.MinValue)
                        {
                            int selectIndex = this.SelectionStart;
                            this.Text = (Convert.ToInt32(this.Text) - 1).ToString();
                            this.SelectionStart = selectIndex;
                            return;
                        }
                        else
                        {
                            // 返回之前的内容
                            return;
                        }
                    }
                    else
                    {
                        base.WndProc(ref m);
                    }
                }
                else if (m.Msg == WM_KEYUP)
                {
                    char key = (char)((IntPtr)m.WParam);
                    // The matching key-up messages are swallowed as well, so the control sees
                    // neither half of an arrow keystroke.
                    if (key == '&' || key == '(')
                    {
                        return;
                    }
                    base.WndProc(ref m);
                }
                else
                {
                    base.WndProc(ref m);
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
