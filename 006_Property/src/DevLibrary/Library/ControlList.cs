using NordaTor.TMS.Common;
using System.Windows.Forms;
using NordaTor.TMS.Design;
using NordaTor.TMS.DevLibrary.Button;
using NordaTor.TMS.DevLibrary.CheckBox;
using NordaTor.TMS.DevLibrary.DataGrid;
using NordaTor.TMS.DevLibrary.DateTimePicker;
using NordaTor.TMS.DevLibrary.Label;
using NordaTor.TMS.DevLibrary.ListBox;
using NordaTor.TMS.DevLibrary.PictureBox;
using NordaTor.TMS.DevLibrary.ProgressBar;
using NordaTor.TMS.DevLibrary.RadioBox;
using NordaTor.TMS.DevLibrary.TextBox;
using NordaTor.TMS.DevLibrary.ComboBox;
using NordaTor.TMS.DevLibrary.Tab;

namespace NordaTor.TMS.DevLibrary
{
    internal class ControlList : NordaTor.TMS.Common.DesignArea.BaseControlList
    {
        public ControlList():base() 
        {}
    }
}
