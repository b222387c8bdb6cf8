/*
 * Contract for loading template files into a design panel and turning clip content into controls;
 * its checks return bool, the clip check also an error message.
 */
using System.Collections.Generic;
using NordaTor.TMS.Common.DesignArea;
using NordaTor.TMS.Common.Controls;
namespace NordaTor.TMS.Common.SaversAndLoaders
{
    public  interface ILoader
    {
        string  GetEditPwd(string ticketFileName);
       
        string Load(string fileName, BaseControlPanel baseControlPanel, ApplicationTypes applicationType);
        List<BaseControl> GetControlsInClip(BaseControlPanel mControlPanel, out string errMsg);

        bool ValidateDefineFromClip(out string errMsg);

        bool ValidateTemplateFile(string fileName);
    }
}
