/*
 * Contract for writing a design panel to a file, rewriting a file's print settings or offset, and
 * serializing copied controls to a string.
 */
using NordaTor.TMS.Common.DesignArea;
using NordaTor.TMS.Common.Controls;

namespace NordaTor.TMS.Common.SaversAndLoaders
{
    public interface ISaver
    {
        void Save(string fileName, BaseControlPanel baseControlPanel);

        string UpdatePrintSetting(string fileName, string printerName, string paperName);

        string UpdatePrintOffset(string fileName, decimal vertical, decimal horizontal);
        /// <summary>
        /// 返回copy 控件的字符串
        /// </summary>
        string GetCopyControlString(BaseControlPanel mControlPanel);
    }
}
