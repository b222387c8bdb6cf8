/*
 * Lets the user choose an installed printer, one of its paper sizes and, unless the setting type
 * is 1, a horizontal and a vertical print offset in millimetres. The caller sets PrinterName,
 * PaperName and the offsets before showing the dialog. Load fills the printer list and selects the
 * stored printer; that fires the printer handler, which loads and selects the papers, and that in
 * turn fires the paper handler, which shows the size. OK writes the choices back into the same
 * properties. Printer names are read once per process, and paper lists are cached per printer in
 * static state that every instance shares.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Drawing.Printing;
using System.Windows.Forms;
using NordaTor.Utility;
using NordaTor.TMS.Common;
using NordaTor.TMS.Common.Forms.BaseForms;


namespace NordaTor.TMS.Common.Forms
{
    /// <summary>
    /// 打印设置窗体类。
    /// </summary>
    public partial class PrintSettingForm : BaseDialogForm
    {
        /// <summary>
        /// Holds one paper's name and its size converted to centimetres. ToString lets the paper
        /// combo box show the name while the whole object stays the selected item.
        /// </summary>
        private class PaperInfo
        {
            internal PaperInfo(string paperName, int width, int height)
            {
                mPaperName = paperName;
                // PaperSize reports its size in hundredths of an inch, so multiplying by 2.54 and
                // dividing by 100 gives centimetres, rounded to 2 places; for example, a width of
                // 850 becomes 21.59.
                mPaperWidth = Math.Round(width * 2.54M / 100, 2);
                mPaperHeight = Math.Round(height * 2.54M / 100, 2);
            }

            private string mPaperName;
            internal string PaperName
            {
                get { return mPaperName; }
            }

            private decimal mPaperWidth;
            internal decimal PaperWidth
            {
                get { return mPaperWidth; }
            }

            private decimal mPaperHeight;
            internal decimal PaperHeight
            {
                get { return mPaperHeight; }
            }

            public override string ToString()
            {
                return this.PaperName;
            }
        }

        /// <summary>
        /// Runs once before the first use of the form, so a printer installed later does not appear
        /// until the process restarts.
        /// </summary>
        static PrintSettingForm()
        {
            PrinterNameList = new List<string>();
            for (int i = 0; i < PrinterSettings.InstalledPrinters.Count; i++)
            {
                PrinterNameList.Add(PrinterSettings.InstalledPrinters[i]);
            }
            PaperInfoList = new Dictionary<string, List<PaperInfo>>();
        }

        #region 静态成员
        /// <summary>
        /// 已安装的打印机的名称列表。
        /// </summary>
        private static List<string> m_PrinterNameList;
        public static List<string> PrinterNameList
        {
            get { return PrintSettingForm.m_PrinterNameList; }
            set { PrintSettingForm.m_PrinterNameList = value; }
        }

        /// <summary>
        /// 已安装的各个打印机的纸张信息列表（使用字典进行，实现缓存功能。）。
        /// </summary>
        private static Dictionary<string, List<PaperInfo>> m_PaperCache;
        /// <summary>
        /// Keyed by printer name; each printer's paper sizes are enumerated only on the first
        /// selection of that printer, and later forms reuse the cached list.
        /// </summary>
        private static Dictionary<string, List<PaperInfo>> PaperInfoList
        {
            get { return PrintSettingForm.m_PaperCache; }
            set { PrintSettingForm.m_PaperCache = value; }
        }
        #endregion

        #region 属性
        /// <summary>
        /// 获取或设置当前已选择的打印机的名称。
        /// </summary>
        private string m_PrinterName;
        public string PrinterName
        {
            get { return this.m_PrinterName; }
            set { this.m_PrinterName = value; }
        }

        /// <summary>
        /// 获取或设置当前已选择的纸张的名称。
        /// </summary>
        private string m_PaperName;
        public string PaperName
        {
            get { return this.m_PaperName; }
            set { this.m_PaperName = value; }
        }

        private decimal mOffsetX;
        public decimal OffsetX
        {
            get { return mOffsetX; }
            set { mOffsetX = value; }
        }

        private decimal mOffsetY;
        public decimal OffsetY
        {
            get { return mOffsetY; }
            set { mOffsetY = value; }
        }
        #endregion

        /// <summary>
        /// 初始化 PrintSettingForm 类的新实例。
        /// </summary>
        public PrintSettingForm(int settingType)
        {
            this.InitializeComponent();
            this.m_SettingType = settingType;
        }
        /// <summary>
        /// The value 1 hides the offset group and shortens the form; any other value shows the
        /// offsets.
        /// </summary>
        private int m_SettingType;

        /// <summary>
        /// 窗体的Load事件。
        /// </summary>
        private void PrintSettingForm_Load(object sender, EventArgs e)
        {
            try
            {
                if (this.m_SettingType == 1)
                {
                    this.grpOffset.Visible = false;
                    this.Height = 160;
                }

                this.cboPrinterList.Items.Clear();
                for (int i = 0; i < PrinterNameList.Count; i++)
                {
                    this.cboPrinterList.Items.Add(PrinterNameList[i]);
                }

                if (PrinterName.Length > 0)
                {
                    for (int i = 0; i < this.cboPrinterList.Items.Count; i++)
                    {
                        if (this.cboPrinterList.Items[i].ToString() == this.PrinterName)
                        {
                            // Setting SelectedIndex raises cboPrinterList_SelectedIndexChanged, so
                            // PaperName must already be set for the paper to be preselected. The
                            // loop does not stop at a match, so with duplicate names the last one
                            // wins.
                            this.cboPrinterList.SelectedIndex = i;
                        }
                    }
                }

                // The offsets are set after the printer is selected. A value outside the spin box
                // range throws into the catch below, but the printer and paper are already chosen
                // by then.
                txtOffsetX.Value = OffsetX;
                txtOffsetY.Value = OffsetY;
            }
            catch (Exception ex)
            {
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, "打印设置窗口的Load事件()  " + ex.Message);
                MsgHelper.ShowErrorMsg(this, "打印设置窗口的Load事件出现错误！\r\n错误信息：" + ex.Message);
            }
        }

        /// <summary>
        /// 打印机选择改变后的事件。
        /// </summary>
        private void cboPrinterList_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.cboPrinterList.SelectedItem != null)
                {
                    this.Cursor = Cursors.WaitCursor;
                    string printerName = this.cboPrinterList.SelectedItem.ToString();
                    List<PaperInfo> paperList = null;
                    // ContainsKey guards the Add below, so each printer name is stored only once.
                    if (PaperInfoList.ContainsKey(printerName))
                    {
                        paperList = PaperInfoList[printerName];
                    }
                    else
                    {
                        paperList = new List<PaperInfo>();
                        PrinterSettings printer = new PrinterSettings();
                        printer.PrinterName = printerName;
                        for (int i = 0; i < printer.PaperSizes.Count; i++)
                        {
                            paperList.Add(new PaperInfo(printer.PaperSizes[i].PaperName, printer.PaperSizes[i].Width, printer.PaperSizes[i].Height));
                        }
                        PaperInfoList.Add(printerName, paperList);
                    }
                    // Clearing the papers also clears the paper selection. It is then restored by
                    // name from the PaperName property, not from the user's last pick, so
                    // switching printers reselects the paper the caller passed in, if the new
                    // printer has it.
                    this.cboPaperList.Items.Clear();
                    for (int i = 0; i < paperList.Count; i++)
                    {
                        this.cboPaperList.Items.Add(paperList[i]);
                    }
                    for (int i = 0; i < this.cboPaperList.Items.Count; i++)
                    {
                        if (this.cboPaperList.Items[i].ToString() == this.PaperName)
                        {
                            this.cboPaperList.SelectedIndex = i;
                        }
                    }
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, "打印机下拉列表的改变事件  " + ex.Message);
                MsgHelper.ShowErrorMsg(this, "更改打印机时出现错误！\r\n错误信息：" + ex.Message);
            }
        }
        /// <summary>
        /// 纸张选择改变后的事件。
        /// </summary>
        private void cboPaperList_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.cboPaperList.SelectedItem != null)
                {
                    // The cast holds because the handler above puts only PaperInfo objects into
                    // this list.
                    PaperInfo paper = (PaperInfo)this.cboPaperList.SelectedItem;
                    // The decimal is formatted with the current culture, for example "21.59cm".
                    this.lblWidth.Text = paper.PaperWidth.ToString() + "cm";
                    this.lblHeight.Text = paper.PaperHeight.ToString() + "cm";
                }
            }
            catch (Exception ex)
            {
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, "纸张下拉列表的改变事件  " + ex.Message);
                MsgHelper.ShowErrorMsg(this, "更改纸张时出现错误！\r\n错误信息：" + ex.Message);
            }
        }

        /// <summary>
        /// “确定”按钮单击后的事件。
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            string errorMsg = "确定按钮的处理出现错误！";
            try
            {
                // An empty selection is stored as an empty string rather than null, so callers can
                // test Length.
                if (this.cboPrinterList.SelectedItem != null)
                {
                    this.PrinterName = cboPrinterList.SelectedItem.ToString();
                }
                else
                {
                    this.PrinterName = "";
                }
                if (this.cboPaperList.SelectedItem != null)
                {
                    // The stored value is the paper name alone, which is what the Load path
                    // matches against on the next opening.
                    this.PaperName = ((PaperInfo)this.cboPaperList.SelectedItem).PaperName;
                }
                else
                {
                    this.PaperName = "";
                }
                this.OffsetX = txtOffsetX.Value;
                this.OffsetY = txtOffsetY.Value;
                // Setting DialogResult tells the caller of ShowDialog that the properties now hold
                // the new choices.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, errorMsg + "错误描述：" + ex.Message);
                MsgHelper.ShowExclamationMsg(this, errorMsg);
            }
        }
        /// <summary>
        /// “取消”按钮单击后的事件。
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // On Cancel the properties keep the values the caller set, because only OK writes
            // them.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void cboPrinterList_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyChar 13 is the carriage return that Enter produces; it moves the focus on to the
            // paper list.
            if (e.KeyChar == 13)
            {
                this.cboPaperList.Focus();
            }
        }
        private void cboPaperList_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the paper list moves the focus to the OK button, finishing the keyboard
            // path through the form.
            if (e.KeyChar == 13)
            {
                this.btnOK.Focus();
            }
        }
    }
}
