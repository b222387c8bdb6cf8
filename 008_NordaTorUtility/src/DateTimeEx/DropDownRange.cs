/*
 * Pops up a content control, such as a date grid, directly beneath an owner control by hosting it
 * in a ToolStripDropDown. The constructor wraps the content in a margin-free ToolStripControlHost
 * and sizes the drop-down to the content. ShowDropDown shows it at the owner's bottom edge and
 * then raises DropDownOpen. Every close, whether from CloseDropDown or from the drop-down closing
 * by itself, is forwarded through the Closed handler as DropDownClosed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NordaTor.Utility.DateTimeEx
{/*namespaceNordaTor.Utility.DateTimeEx开始。*/
    /// <summary>
    /// 下拉区域：在所有者控件下方弹出显示内容控件（如日期表格）。
    /// </summary>
    internal class DropDownRange : ToolStripDropDown
    {
        private Control m_Owner;
        private Form m_ParentForm;

        /// <summary>
        /// 下拉区域打开事件。
        /// </summary>
        public event EventHandler DropDownOpen;

        /// <summary>
        /// 下拉区域关闭事件。
        /// </summary>
        public event EventHandler DropDownClosed;

        /// <param name="content">下拉区域中显示的控件。</param>
        /// <param name="owner">所有者控件，下拉区域显示在它的下方。</param>
        /// <param name="parentForm">所有者所在的窗体。</param>
        public DropDownRange(Control content, Control owner, Form parentForm)
        {
            m_Owner = owner;
            m_ParentForm = parentForm;
            // With AutoSize off and all margins and padding zero, the drop-down's size can be set
            // to exactly content.Size below.
            this.AutoSize = false;
            this.Padding = Padding.Empty;
            this.Margin = Padding.Empty;
            content.Location = Point.Empty;
            ToolStripControlHost host = new ToolStripControlHost(content);
            host.Margin = Padding.Empty;
            host.Padding = Padding.Empty;
            host.AutoSize = false;
            host.Size = content.Size;
            this.Items.Add(host);
            this.Size = content.Size;
            this.Closed += delegate(object sender, ToolStripDropDownClosedEventArgs e)
            {
                if (DropDownClosed != null)
                    DropDownClosed(this, EventArgs.Empty);
            };
            // Creating the control here builds the window and hosted content before the first
            // Show.
            this.CreateControl();
        }

        /// <summary>
        /// 在所有者控件下方显示下拉区域。
        /// </summary>
        public void ShowDropDown()
        {
            // The point is in the owner's client coordinates, so an owner 20 pixels high puts the
            // drop-down's top-left 20 pixels below the owner's top-left, just under its bottom
            // edge.
            this.Show(m_Owner, new Point(0, m_Owner.Height));
            if (DropDownOpen != null)
                DropDownOpen(this, EventArgs.Empty);
        }

        /// <summary>
        /// 关闭下拉区域。
        /// </summary>
        public void CloseDropDown()
        {
            this.Close();
        }
    }
}/*namespace结束。*/
