/*
 * A ComboBox that, when RaiseTabEvent is true and a KeyTab handler is attached, consumes the Tab
 * key and calls that handler instead of moving focus. Both constructors create an empty components
 * container and leave the feature switched off. Dispose releases that container before the base
 * control.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace NordaTor.Utility
{
    /// <summary>
    /// 处理Tab键消息的combobox
    /// </summary>
    public class TabEventComboBox : System.Windows.Forms.ComboBox
    {
        private System.ComponentModel.IContainer components;
        
        public TabEventComboBox(System.ComponentModel.IContainer container) 
        {
            // Adding the control to the given container lets the owner dispose of it along with
            // its other components.
            container.Add(this);
            InitializeComponent();
            mRaiseTabEvent = false;
        }

        public TabEventComboBox() 
        {
            InitializeComponent();
            mRaiseTabEvent = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) 
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            if (keyData == System.Windows.Forms.Keys.Tab)                
            {
                // Both conditions must hold. Otherwise Tab goes to the base class and focus moves
                // as usual. Returning true tells Windows Forms that the key has been handled.
                if (mRaiseTabEvent && this.KeyTab!=null)
                {
                    this.KeyTab();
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

        private bool mRaiseTabEvent;
        public bool RaiseTabEvent
        {
            get { return mRaiseTabEvent; }
            set { mRaiseTabEvent = value; }
        }

        /// <summary>
        /// Raised with no arguments when Tab is pressed and RaiseTabEvent is true.
        /// </summary>
        public event KeyTabEvnetHandle KeyTab;
    }


}
