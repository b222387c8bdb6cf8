/*
 * Lets the property grid change the panel's edit password through a modal dialog instead of typing
 * the value. GetEditStyle makes the grid show a button, and EditValue opens EditPwdForm seeded
 * with the current password of the ControlPanelProperty being edited, returning the new password
 * on OK.
 */
using System;
using System.Drawing.Design;
using System.ComponentModel;
using System.Windows.Forms.Design;
using System.Windows.Forms;

using NordaTor.TMS.Common.AppException;
using NordaTor.Utility;

namespace NordaTor.TMS.Common.ControlPropertyManage.UIEditors.EditPwdEditor
{
    public class EidtPwdUIEditor : System.Drawing.Design.UITypeEditor
    {
        
        #region 公共方法
        /// <summary>
        /// 获取要编辑的 属性 值的 编辑风格
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public override UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }
        /// <summary>
        /// 编辑要编辑的 属性 值
        /// </summary>
        /// <param name="context"></param>
        /// <param name="provider"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
             
            IWindowsFormsEditorService service1 = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
             
            try
            {
                // Without the editor service, or when the current value isn't a string, no dialog
                // is shown and the value passes through unchanged; context.Instance is assumed to
                // be a ControlPanelProperty.
                if ((service1 != null) && (value is string))
                {
                    ControlPanelProperty controlPanelProperty = (ControlPanelProperty)context.Instance;
                    string oldPassword = controlPanelProperty.EditPwd as string;
                    EditPwdForm setEditPwdForm = new EditPwdForm(oldPassword);

                    if (service1.ShowDialog(setEditPwdForm) == DialogResult.OK)
                    {
                        return setEditPwdForm.NewEditPwd; //修改后的密码
                    }
                    // Returning the incoming value on Cancel leaves the property as it was.
                    return value;
                }
            }
            catch (Exception e)
            {
                // Errors are written to the console and shown in a message box through the same
                // editor service, then the old value is returned so the grid keeps it.
                System.Console.WriteLine("PropertyGridRichText Error : " + e.Message);

                NordaTor.Utility.MsgHelper.MsgForm.SetMessgeInfo(NordaTor.Utility.MsgHelper.Title, "显示设置编辑时密码窗口时出现错误。", e.Message
                                , MessageBoxButtons.OK, MessageBoxDefaultButton.Button1, MessageBoxIcon.Error);
                service1.ShowDialog(NordaTor.Utility.MsgHelper.MsgForm);
                return value;
            }

            return value;
        }
        #endregion
    }
}
