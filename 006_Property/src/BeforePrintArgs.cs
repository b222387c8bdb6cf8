/*
 * Event data for the start of printing, adding nothing to EventArgs.
 */
using System;

namespace NordaTor.TMS.DevLibrary
{
    /// <summary>
    /// 打印预览时一页的开始参数
    /// </summary>
    public class BeforePrintArgs : EventArgs
    {
        public BeforePrintArgs()
        {
        }
    }
}
