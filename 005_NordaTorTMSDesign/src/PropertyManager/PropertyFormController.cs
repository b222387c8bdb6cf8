/*
 * Opens the modal property dialog that matches the current selection in a design area. With
 * nothing selected, it fills a panel property object from the area and shows the template property
 * form. Otherwise it asks the control list for a single type identifier for the selection, creates
 * the matching form, and fills one property object from the selected controls. The result is true
 * only when the dialog closes with OK. Each dialog is owned by the form that contains the panel.
 */
using System;
using System.Windows.Forms;
using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Common.ControlPropertyManage;
using NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis;
using NordaTor.TMS.Common.ControlPropertyManage.PropertyOperater;
using NordaTor.TMS.Design.DesignArea;
using NordaTor.TMS.Design.Forms.PropertyForm;

namespace NordaTor.TMS.Design.PropertyManager
{
    /// <summary>
    /// 属性窗体控制器，按选中的控件打开相应的属性设置窗体。
    /// </summary>
    public class PropertyFormController : PropertyController
    {
        public PropertyFormController(ControlPanel controlPanel, PanelContainer panelContainer)
            : base(controlPanel, panelContainer)
        {
        }

        /// <summary>
        /// 显示属性设置窗体：没有选中控件时显示模板属性，否则显示选中控件的属性。
        /// </summary>
        /// <param name="controlPanel">设计区域。</param>
        /// <returns>属性是否已修改（窗体以确定关闭）。</returns>
        public bool ShowPropertiesDialog(ControlPanel controlPanel)
        {
            // Works on the panel passed in here, not the one given to the constructor.
            ControlList controlsList = controlPanel.ControlsList;

            //没有选中控件：模板属性
            if (controlsList.SelectionCount == 0)
            {
                PanelControlPropertyOperater panelOperater = new PanelControlPropertyOperater();
                ControlPanelProperty controlPanelProperty = new ControlPanelProperty();
                // The property object is filled from the panel's current state first, then loaded
                // into the form through ApplyProperObjectToForm.
                panelOperater.GetPropertyObjectFromControl(controlPanel, controlPanelProperty);

                ControlPanelPropertyForm panelForm = new ControlPanelPropertyForm(panelOperater);
                panelForm.ControlPanel = controlPanel;
                panelForm.ApplyProperObjectToForm(controlPanelProperty);
                // FindForm gives the form containing the panel, which owns the dialog. Any result
                // other than OK, such as Cancel, gives false.
                return panelForm.ShowDialog(controlPanel.FindForm()) == DialogResult.OK;
            }

            //选中的控件为同一类型时才显示属性窗体
            string typeIdentity = controlsList.GetTypeIdentityOfSelectedControls();
            BasePropertyForm form = CreatePropertyForm(typeIdentity);
            // An identifier that CreatePropertyForm does not list yields null here. The method
            // then returns false without opening any dialog.
            if (form == null)
            {
                return false;
            }

            ControlProperty controlProperty = GetControlProperty(typeIdentity);
            ControlPropertyOperater operater = GetPropertySetter(typeIdentity);
            // The first selected control, index 0, fills the property object, and every further
            // control is checked against that same object. With three selected controls, index 0
            // fills it and indices 1 and 2 are checked.
            operater.GetPropertyFromControl(controlsList.GetSelectedObject(0), controlProperty);
            for (int i = 1; i < controlsList.SelectionCount; i++)
            {
                operater.CheckPanelPropertyChanged(controlsList.GetSelectedObject(i), controlProperty);
            }

            // Both values are assigned before ShowDialog, which blocks until the form closes.
            form.ControlPanel = controlPanel;
            form.ControlProperty = controlProperty;
            return form.ShowDialog(controlPanel.FindForm()) == DialogResult.OK;
        }

        /// <summary>
        /// 按控件类型创建属性设置窗体。
        /// </summary>
        private BasePropertyForm CreatePropertyForm(string typeIdentity)
        {
            // Lists the same eleven type identifiers as GetModifyCommand, so every type that gets
            // a form here also has a modify command. Unlisted identifiers return null.
            switch (typeIdentity)
            {
                case ControlTypeIdentitys.Line:
                    return new LinePropertyForm();
                case ControlTypeIdentitys.Rectangle:
                    return new RectanglePropertyForm();
                case ControlTypeIdentitys.Ellipse:
                    return new EllipsePropertyForm();
                case ControlTypeIdentitys.Label:
                    return new LabelPropertyForm();
                case ControlTypeIdentitys.Text:
                    return new TextPropertyForm();
                case ControlTypeIdentitys.Number:
                    return new NumberPropertyForm();
                case ControlTypeIdentitys.ComboBox:
                    return new ComboBoxPropertyForm();
                case ControlTypeIdentitys.Date:
                    return new DatePropertyForm();
                case ControlTypeIdentitys.Currency:
                    return new CurrencyPropertyForm();
                case ControlTypeIdentitys.Image:
                    return new ImagePropertyForm();
                case ControlTypeIdentitys.AlignLine:
                    return new AlignLinePropertyForm();
            }
            return null;
        }
    }
}
