/*
 * Text box that, when IsLetterOrDigit is false, filters typed keys down to digits, '.', '-' and
 * control characters. It also reads and writes its text as int, decimal or float. Each getter
 * parses the current Text and returns 0 when parsing fails, so an empty box and a non-numeric one
 * both read as 0. Each setter writes the value's ToString() back to Text.
 */
using System.Windows.Forms;

namespace NordaTor.Utility
{
    /// <summary>
    /// 数值文本框：IsLetterOrDigit为false时只接受数字。
    /// </summary>
    public class NumberTextBox : System.Windows.Forms.TextBox
    {
        public NumberTextBox(System.ComponentModel.IContainer container)
        {
            // The box is registered with the container so it is disposed along with it. It starts
            // with letters allowed and RaiseTabEvent off.
            container.Add(this);
            mIsLetterOrDigit = true;
            mRaiseTabEvent = false;
        }

        private bool mIsLetterOrDigit;
        /// <summary>
        /// 是否允许输入字母（false时只能输入数字）
        /// </summary>
        public bool IsLetterOrDigit
        {
            get { return mIsLetterOrDigit; }
            set { mIsLetterOrDigit = value; }
        }

        private bool mRaiseTabEvent;
        /// <summary>
        /// 是否触发TabKey事件
        /// </summary>
        public bool RaiseTabEvent
        {
            get { return mRaiseTabEvent; }
            set { mRaiseTabEvent = value; }
        }

        /// <summary>
        /// 整数值（内容不是整数时为0）
        /// </summary>
        public int IntValue
        {
            get
            {
                int value;
                return int.TryParse(this.Text, out value) ? value : 0;
            }
            set { this.Text = value.ToString(); }
        }

        /// <summary>
        /// 实数值（内容不是数值时为0）
        /// </summary>
        public decimal DecimalValue
        {
            get
            {
                decimal value;
                return decimal.TryParse(this.Text, out value) ? value : 0;
            }
            set { this.Text = value.ToString(); }
        }

        /// <summary>
        /// 浮点值（内容不是数值时为0）
        /// </summary>
        public float FloatValue
        {
            get
            {
                float value;
                return float.TryParse(this.Text, out value) ? value : 0;
            }
            set { this.Text = value.ToString(); }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            // Only single keystrokes are checked, not their position or count. With
            // IsLetterOrDigit false, 'a' is swallowed while '1', '.', '-' and Backspace pass.
            // Typing '1-.2' is therefore possible, and all three getters then read it as 0.
            if (!mIsLetterOrDigit && !char.IsDigit(e.KeyChar) && e.KeyChar != '.' && e.KeyChar != '-' && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }
    }
}
