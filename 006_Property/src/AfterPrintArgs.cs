/*
 * Event data for the end of printing, adding nothing to EventArgs.
 */
using System;

namespace NordaTor.TMS.DevLibrary
{
    /// <summary>
    /// 打印结尾参数
    /// </summary>
    public class AfterPrintArgs : EventArgs
    {
       public AfterPrintArgs()
        {
        }
    }
}
