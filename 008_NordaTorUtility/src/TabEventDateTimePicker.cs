using System.Windows.Forms;
using System.ComponentModel;

namespace NordaTor.Utility
{
    /// <summary>
    /// Date picker that can hand the Tab key to a KeyTab handler instead of moving focus.
    /// </summary>
    public class TabEventDateTimePicker : NordaTor.Utility.DateTimeEx.DateTimePickerEx
    {
        private System.ComponentModel.IContainer components;
        private bool mRaiseTabEvent;
        public TabEventDateTimePicker(System.ComponentModel.IContainer container)
        {
            // Required for Windows.Forms Class Composition Designer support
            container.Add(this);
            InitializeComponent();
            // Tab stays ordinary navigation until RaiseTabEvent is set.
            mRaiseTabEvent = false;
        }

        public TabEventDateTimePicker()
        {
            InitializeComponent();
            mRaiseTabEvent = false;
        }

        /// <summary>
        /// Component overrides dispose to clean up the component list.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        /// <summary>
        /// TabKey处理事件
        /// </summary>
        public event KeyTabEvnetHandle KeyTab;

        /// <summary>
        /// 是否触发TabKey事件
        /// </summary>
        public bool RaiseTabEvent
        {
            get { return mRaiseTabEvent; }
            set { mRaiseTabEvent = value; }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Tab)
            {
                // Tab is taken over only when the flag is on and a handler is attached; otherwise
                // normal focus navigation applies.
                if (mRaiseTabEvent && KeyTab != null)
                {
                    KeyTab();
                    // Returning true marks Tab as handled, so focus does not move to the next
                    // control after KeyTab runs.
                    return true;
                }
                else
                {
                    return base.ProcessCmdKey(ref msg, keyData);
                }
            }
            else
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }
    }
}
