/*
 * Drop-down editor for a DateTimeEx value, hosted through IWindowsFormsEditorService. It is built
 * with the current value and the service. After loading it shows the picker's date grid, and it
 * closes the service's drop-down when the picker closes or focus leaves. The caller then reads the
 * chosen value with GetNewDatetimeEx.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel.Design;
using NordaTor.TMS.Common.Controls;
using System.Drawing.Design;
using NordaTor.Utility;
using NordaTor.Utility.DateTimeEx;

namespace NordaTor.TMS.Common.ControlPropertyManage.UIEditors.DateTimeExEditor
{
    internal partial class EditDateTimeExControl : UserControl
    {
        delegate void SetFocusControlDelegate();
        IWindowsFormsEditorService m_EDSvc;

        public EditDateTimeExControl(DateTimeEx oldDateTimeEX,IWindowsFormsEditorService edSvc)
        {
            InitializeComponent();

            this.dateTimePickerEx.Value=oldDateTimeEX;

            m_EDSvc=edSvc;
        }

        public DateTimeEx GetNewDatetimeEx()
        {
            return this.dateTimePickerEx.Value;
        }

        private void EditDateTimeExControl_Load(object sender, EventArgs e)
        {
            // BeginInvoke defers the resize and grid display until Load has returned, so the
            // picker's drop-down size is applied after the hosting service positions the control.
            this.BeginInvoke(new SetFocusControlDelegate(delegate()
            {
                this.Size = this.dateTimePickerEx.GetDrowdownRangeSize();   //只有放在这里才起作用
                dateTimePickerEx.ShowDateGrid();
            }));

        }

        private void dateTimePickerEx_DropDownClosed(object sender, EventArgs e)
        {
            m_EDSvc.CloseDropDown();
        }

        private void EditDateTimeExControl_Leave(object sender, EventArgs e)
        {
            // The picker's pending value is committed before the drop-down closes, so
            // GetNewDatetimeEx returns the date chosen in the grid.
            dateTimePickerEx.CloseDropDownRangeAndSetDateValue(); 

            m_EDSvc.CloseDropDown();
        }
    }
}
