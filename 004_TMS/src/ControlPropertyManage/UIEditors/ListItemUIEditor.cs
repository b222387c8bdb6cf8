/*
 * Edits a string property from the property grid in a small modal window built in code. The window
 * has a multiline text box seeded with the current value and OK and Cancel buttons. OK returns the
 * new text, while Cancel, a non-string value or an error returns the original value.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

using NordaTor.Utility;
using NordaTor.TMS.Common.Forms.BaseForms;

namespace NordaTor.TMS.Common.ControlPropertyManage.UIEditors
{
    /// <summary>
    /// 多行文本（标签的文本、下拉列表的列表项，每行一项）的属性编辑器，以模式窗口编辑。
    /// </summary>
    public class ListItemUIEditor : UITypeEditor
    {
        /// <summary>
        /// 获取要编辑的 属性 值的 编辑风格
        /// </summary>
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            // Modal makes the property grid show an ellipsis button, and clicking it calls
            // EditValue.
            return UITypeEditorEditStyle.Modal;
        }

        /// <summary>
        /// 在多行文本窗口中编辑属性值
        /// </summary>
        /// <param name="context">提供上下文信息</param>
        /// <param name="provider">IServiceProvider的一个实例</param>
        /// <param name="value">对象被编辑的当前值</param>
        /// <returns>被改变后的对象值</returns>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            try
            {
                IWindowsFormsEditorService edSvc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
                // Without the editor service, or for a value that isn't a string, no window is
                // shown and the value is returned unchanged.
                if (edSvc != null && value is string)
                {
                    BaseDialogForm form = new BaseDialogForm();
                    // The title depends only on the property name: "Text" gets the plain-text
                    // title, and any other property gets the list-item title.
                    form.Text = ("Text" == context.PropertyDescriptor.Name) ? "编辑文本" : "编辑列表项（每行一项）";
                    form.ClientSize = new System.Drawing.Size(360, 260);

                    TextBox txtItems = new TextBox();
                    // Anchoring to all four sides lets the text box grow with the window, while
                    // the buttons, anchored bottom-right, stay in the corner.
                    txtItems.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                    txtItems.Location = new System.Drawing.Point(8, 8);
                    txtItems.Size = new System.Drawing.Size(344, 210);
                    txtItems.Multiline = true;
                    // AcceptsReturn makes Enter start a new line in the box instead of closing the
                    // window, which allows one entry per line.
                    txtItems.AcceptsReturn = true;
                    txtItems.ScrollBars = ScrollBars.Both;
                    txtItems.Text = value.ToString();

                    Button btnOK = new Button();
                    btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
                    btnOK.DialogResult = DialogResult.OK;
                    btnOK.Location = new System.Drawing.Point(196, 228);
                    btnOK.Size = new System.Drawing.Size(75, 23);
                    btnOK.Text = "确定(&O)";

                    Button btnCancel = new Button();
                    btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
                    btnCancel.DialogResult = DialogResult.Cancel;
                    btnCancel.Location = new System.Drawing.Point(277, 228);
                    btnCancel.Size = new System.Drawing.Size(75, 23);
                    btnCancel.Text = "取消(&C)";

                    form.Controls.Add(txtItems);
                    form.Controls.Add(btnOK);
                    form.Controls.Add(btnCancel);
                    // Esc closes the window with Cancel; no AcceptButton is set, so OK has to be
                    // clicked or reached with Alt+O.
                    form.CancelButton = btnCancel;

                    // The window is shown through the designer's editor service rather than on its
                    // own.
                    if (edSvc.ShowDialog(form) == DialogResult.OK)
                    {
                        // The text is returned as one string with its line breaks kept; nothing
                        // here splits it into items.
                        return txtItems.Text;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged, with no message box, and control falls through to return
                // the original value.
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, this.GetType().FullName + ".EditValue()在 编辑多行文本 时出现错误！\r\n错误信息：" + ex.Message);
            }
            return value;
        }
    }
}
