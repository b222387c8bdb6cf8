/*
 * Read-only pair of printer name and paper size name, passed to handlers when the print setup
 * changes.
 */
using System;

namespace NordaTor.TMS.Common
{
    /// <summary>
    /// 打印信息改变的相关信息
    /// </summary>
    public class ChangePrintInfoArgs : EventArgs
    {
        /// <summary>
        /// Both names are set only by the constructor and have getter-only properties, so handlers
        /// can read them but not change them.
        /// </summary>
        private string mPrinterName;
        /// <summary>
        /// 打印机名
        /// </summary>
        public string PrinterName
        {
            get { return mPrinterName; }
        }

        private string mPaperSizeName;
        /// <summary>
        /// 纸张型号
        /// </summary>
        public string PaperSizeName
        {
            get { return mPaperSizeName; }
        }

        /// <summary>
        /// 默认构造方法
        /// </summary>
        /// <param name="printerName">打印机名</param>
        /// <param name="paperSizeName">纸张型号</param>
        public ChangePrintInfoArgs(string printerName, string paperSizeName)
        {
            // Stored as given, with no check for null or empty strings.
            this.mPrinterName = printerName;
            this.mPaperSizeName = paperSizeName;
        }
    }
}
