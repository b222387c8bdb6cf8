/*
 * Prints and previews the ticket template laid out on a design panel. The constructor hands the
 * template name, control list and print offsets to PrintManagerBase and applies the panel's
 * printer and paper. Print and Preview reapply those settings, set PrintOrPreview, then either
 * start the print document or show the preview dialog. The overridden print-document handlers copy
 * the paper size and zero margins into each page and draw every control in millimetres, shifted by
 * the print offset. They also overlay a watermark for an unregistered, test, trial or demo
 * license, and record success in mPrintSucess for the end-of-print handler.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Printing;
using System.Drawing.Imaging;
using NordaTor.TMS.Common.DesignArea;
using NordaTor.TMS.Common;
using NordaTor.TMS.Common.Controls;
using NordaTor.Utility;
using NordaTor.TMS.Common.Forms.BaseForms;

using NordaTor.TMS.Design.DesignArea;
using NordaTor.Lic.LicensesMana;

using NordaTor.TMS.Common.AppException;

namespace NordaTor.TMS.Design.PrintManage
{
    /// <summary>
    /// Class: DesignPrintManager
    /// Description: 打印管理器
    /// 包含：1.打印票据，2.打印预览
    /// Inherit: PrintManagerBase
    /// </summary>
    public class DesignPrintManager : PrintManagerBase
    {
        #region member variables
        /// <summary>
        /// 设计工具Control容器控件
        /// </summary>
        private ControlPanel mControlPanel = null;
        /// <summary>
        /// 表示打印是否成功
        /// </summary>
        private bool mPrintSucess = false;
        /// <summary>
        /// 设计工具Control容器控件
        /// </summary>
        public ControlPanel ControlPanel 
        {
            set { mControlPanel = value; }
            get { return mControlPanel; } 
        }
        #endregion member variables

        #region ctor and initialize
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="releateForm">相关的窗体</param>
        /// <param name="controlPanel">相关的Panel</param>
        public DesignPrintManager(BaseForm releateForm, ControlPanel controlPanel)
            : base(releateForm,
            controlPanel.TicketTemplateName,
            controlPanel.ControlsList,
            controlPanel.PrintOffsetX, controlPanel.PrintOffsetY)
        {
            //相关的Panel
            mControlPanel = controlPanel;
            //默认是打印
            PrintOrPreview = PrintOrPreview.Print;
            // Resolves printer and paper once, so the dialogs hold the panel's choices before any
            // print or preview.
            this.InitSet(controlPanel);
        }
        #endregion ctor and initialize

        #region event methods

        #endregion event methods

        #region public methods

        /// <summary>
        /// Reapplies the panel's printer and paper choices to the dialogs, with the same effect as
        /// InitSet.
        /// </summary>
        public void InitPrintManage()
        {
            SetPrinterAndPaper(mControlPanel);
        }

        /// <summary>
        /// 打印视图
        /// </summary>
        /// <param name="validatePrint">是否校验打印</param>
        public void Print(bool validatePrint)
        {
            string titleMsg = "PrintManager.Print() 在 打印票据 时出现错误！";
            try
            {
                // Reapplied on every print, so a printer or paper change made on the panel after
                // construction takes effect.
                this.SetPrinterAndPaper(mControlPanel);
                this.PrintDocument.DocumentName = this.TicketTemplateName;

                // The PrintPage handler reads this mode to choose between DrawForPrint and
                // DrawForPreview.
                this.PrintOrPreview = PrintOrPreview.Print;

                // Raises the QueryPageSettings, PrintPage and EndPrint handlers below. Errors
                // thrown while drawing a page are caught inside PrintPage and do not reach these
                // catch blocks.
                this.PrintDocument.Print();
            }
            catch (TMSException ex)
            {
                // A TMSException is rethrown with this context appended. Any other exception
                // becomes a new TMSException whose text carries the original message.
                ex.AddtionalInfo.Add(titleMsg);
                throw ex;
            }
            catch (Exception ex)
            {
                TMSException e = new TMSException(titleMsg + "错误描述： " + ex.Message);
                throw e;
            }
        }
        /// <summary>
        /// 打印预览
        /// </summary>
        public void Preview()
        {
            this.SetPrinterAndPaper(mControlPanel);

            //打印预览
            this.PrintPreviewDialog.Icon = this.RelateForm.Icon;
            // A zoom of 1.0 shows the page at 100 percent.
            this.PrintPreviewDialog.PrintPreviewControl.Zoom = 1.0;
            this.PrintPreviewDialog.WindowState = FormWindowState.Maximized;

            // Set before ShowDialog so any page rendered for the preview takes the preview drawing
            // path.
            this.PrintOrPreview = PrintOrPreview.Preview;
            // Modal, with RelateForm as owner.
            this.PrintPreviewDialog.ShowDialog(this.RelateForm);
        }
        #endregion public methods

        #region private methods        
        /// <summary>
        /// 打印页面设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void OnPrintDocument_QueryPageSettings(object sender, QueryPageSettingsEventArgs e)
        {
            //打印时，读取纸张，设置成与页面纸张设置相同
             e.PageSettings.PaperSize = PageSetupDialog.PageSettings.PaperSize; 

            //打印时，边界设置0
            e.PageSettings.Margins = PageSetupDialog.PageSettings.Margins;            
        }

        /// <summary>
        /// 打印文档对象:开始打印
        /// </summary>
        protected override void OnPrintDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            // This text serves as both the log title and the message shown to the user. Failures
            // are reported here, are not rethrown, and leave mPrintSucess false.
            string titleMsg = "执行打印过程中出现错误！请重新尝试打印，如果错误依旧存在，请与开发人员联系。";
            try
            {                
                // The wait cursor is restored in the finally block whether drawing succeeds or
                // fails.
                this.RelateForm.Cursor = Cursors.WaitCursor;
                //解决GDI+中有效描述页单元时出错问题。
                //这是因为宽mm值没有传过去,默认单位是display(1/75寸)
                //设置了电子笔记本1/100寸 打印页面要求转换成 像素 坐标给打印对象中
                System.Drawing.GraphicsUnit oldGraphicsUnit = e.Graphics.PageUnit;
                // All later drawing, including the offset translation below, is measured in
                // millimetres.
                e.Graphics.PageUnit = GraphicsUnit.Millimeter;

                // Index-aligned with ControlsList: a slot holds the control if it was selected and
                // null otherwise, so the selection can be restored after drawing.
                BaseControl[] selectControls = new BaseControl[mControlPanel.ControlsList.Count];
                int i;
                for (i=0;i<mControlPanel.ControlsList.Count;i++)
                {                    
                    if (mControlPanel.ControlsList[i].Selected)
                    {
                        selectControls[i] = mControlPanel.ControlsList[i];
                        // Cleared so drawing treats every control as unselected.
                        selectControls[i].Selected = false;
                    }
                    else
                        selectControls[i] = null;
                }

                //对坐标进行平移
                e.Graphics.TranslateTransform((System.Convert.ToSingle(mControlPanel.PrintOffsetX)), (System.Convert.ToSingle(mControlPanel.PrintOffsetY)));
                
                if (this.mControlPanel.ControlsList != null)
                {
                    if (PrintOrPreview == PrintOrPreview.Preview)
                    {
                        // PageBounds is in hundredths of an inch, so dividing by 100 and
                        // multiplying by 25.4 gives millimetres. For example, a width of 827
                        // becomes about 210.1 mm.
                        mControlPanel.ControlsList.DrawForPreview(new RectangleF(0, 0, System.Convert.ToSingle(e.PageBounds.Width) / 100.0f * 25.4f, System.Convert.ToSingle(e.PageBounds.Height) / 100.0f * 25.4f)
                            , e.Graphics);
                    }
                    else
                    {
                        // Uses the same page rectangle as the preview branch, drawn through the
                        // print path.
                        mControlPanel.ControlsList.DrawForPrint(new RectangleF(0, 0, System.Convert.ToSingle(e.PageBounds.Width) / 100.0f * 25.4f, System.Convert.ToSingle(e.PageBounds.Height) / 100.0f * 25.4f)
                            , e.Graphics);
                    }

                }
                
                // Restores the Selected flag on each control that was cleared above.
                for(i=0;i<selectControls.Length;i++)
                {
                    if(selectControls[i] != null)
                       selectControls[i].Selected = true;
                }
                // The unit is restored before the watermark, so ShowLicenseInfo measures and
                // places text in the Graphics object's original unit against PageBounds.
                e.Graphics.PageUnit = oldGraphicsUnit;

                //平移原来的坐标,防止打印多页时X,Y是打印偏置的2倍
                e.Graphics.TranslateTransform(((-1)* System.Convert.ToSingle(PrintOffsetX)), (-1) * System.Convert.ToSingle(PrintOffsetY));
                
                // Drawn after the controls, so the watermark lies on top of them.
                this.ShowLicenseInfo(e.Graphics, e.PageBounds.Width, e.PageBounds.Height);
                
                //printed.
                this.mPrintSucess = true;
            }
            catch (TMSException ex)
            {
                //相关错误信息
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, titleMsg, ex);
                //提示用户
                MsgHelper.ShowExclamationMsg(this.RelateForm, titleMsg);
                
                //not Printed.
                this.mPrintSucess = false;
            }
            catch (Exception ex)
            {
                //相关错误信息
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, titleMsg + "错误描述：" + ex.Message);
                //提示用户
                MsgHelper.ShowExclamationMsg(this.RelateForm, titleMsg);

                //not Printed.
                this.mPrintSucess = false;
            }
            finally
            {
                // Runs on success and on both failure paths.
                this.RelateForm.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 结束打印
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void OnPrintDocument_EndPrint(object sender, PrintEventArgs e)
        {
            // mPrintSucess reflects the last PrintPage call; after a failed page the rest is
            // skipped.
            if (mPrintSucess == false)
                return;

            // Both modes end here with no further work.
            switch (PrintOrPreview)
            {
                case PrintOrPreview.Print:
                    break;
                case PrintOrPreview.Preview:
                    break;
            }
        }
       
        /// <summary>
        /// 初始化,加载打印机时执行
        /// </summary>
        private void InitSet(ControlPanel controlPanel)
        {

            // The same routine runs again on every Print and Preview.
            SetPrinterAndPaper(controlPanel);
        }

        /// <summary>
        /// Resolves printer and paper from the panel's PrinterMame and PaperName into PrintDialog
        /// and PageSetupDialog, then forces zero margins.
        /// </summary>
        private void SetPrinterAndPaper(ControlPanel controlPanel)
        {
            if (controlPanel.PrinterMame.Length > 0)
            {
                string printerName = "";

                // Compares exactly, with case, against the installed printers and stops at the
                // first match.
                for (int i = 0; i < System.Drawing.Printing.PrinterSettings.InstalledPrinters.Count; i++)
                {
                    if (controlPanel.PrinterMame == System.Drawing.Printing.PrinterSettings.InstalledPrinters[i])
                    {
                        printerName = controlPanel.PrinterMame;
                        break;
                    }
                }

                if (printerName.Length > 0)
                {
                    // Assigned only when it differs from the current printer.
                    if (PrintDialog.PrinterSettings.PrinterName != printerName)
                    {
                        PrintDialog.PrinterSettings.PrinterName = printerName;
                    }
                }
                else
                {
                    // A new PrinterSettings refers to the system default printer. A saved printer
                    // that is not installed therefore falls back to that printer and its default
                    // paper size.
                    PrinterSettings printerSettings = new PrinterSettings();

                    PrintDialog.PrinterSettings.PrinterName = printerSettings.PrinterName;

                    PageSetupDialog.PageSettings.PaperSize = printerSettings.DefaultPageSettings.PaperSize;

                    PageSetupDialog.PrinterSettings.DefaultPageSettings.PaperSize = printerSettings.DefaultPageSettings.PaperSize;
                }
            }
            else
            {
                // With no printer saved on the panel, the base class's DefaultPrinterName is used.
                PrintDialog.PrinterSettings.PrinterName = this.DefaultPrinterName;
            }

            if (PrintDialog.PrinterSettings.PrinterName.Length > 0)
            {
                if (controlPanel.PaperName.Length > 0)
                {
                    // Paper is matched by exact name among the chosen printer's paper sizes. When
                    // none matches, the paper size stays as it was.
                    for (int j = 0; j < PrintDialog.PrinterSettings.PaperSizes.Count; j++)
                    {
                        if (PrintDialog.PrinterSettings.PaperSizes[j].PaperName == controlPanel.PaperName)
                        {
                            PageSetupDialog.PageSettings.PaperSize = PrintDialog.PrinterSettings.PaperSizes[j];

                            PageSetupDialog.PrinterSettings.DefaultPageSettings.PaperSize = PrintDialog.PrinterSettings.PaperSizes[j];

                            break;
                        }
                    }
                }
                else
                {
                    // This default paper comes from the system default printer, which may differ
                    // from the printer chosen above.
                    PrinterSettings printerSettings = new PrinterSettings();

                    PageSetupDialog.PageSettings.PaperSize = printerSettings.DefaultPageSettings.PaperSize;

                    PageSetupDialog.PrinterSettings.DefaultPageSettings.PaperSize = printerSettings.DefaultPageSettings.PaperSize;
                }
            }
            // QueryPageSettings copies these zero margins into each page.
            PageSetupDialog.PrinterSettings.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);
            PageSetupDialog.PageSettings.Margins = new Margins(0, 0, 0, 0);
        }
        /// <summary>
        /// Draws a translucent license label at the centre of each quadrant of the page. A valid
        /// license of any type other than the three listed draws nothing.
        /// </summary>
        private void ShowLicenseInfo(Graphics g, int areaWidth, int areaHeight)
        {
            string licInfo = "";
            // A missing or invalid license gets the unregistered label.
            if (DesignAppInfo.LicenseInfo == null || DesignAppInfo.LicenseInfo.LicenseIsRight == false)
            {
                licInfo = "未注册";
            }
            else
            {
                switch (DesignAppInfo.LicenseInfo.LicenseType)
                {
                    case LicenseTypes.UnOfficialVersion:
                        licInfo = "测试版";
                        break;
                    case LicenseTypes.ExperienceVersion:
                        licInfo = "试用版";
                        break;
                    case LicenseTypes.PresentationVersion:
                        licInfo = "演示版";
                        break;
                    default:
                        return;
                }
            }
            // Every path that reaches this point has already set a label.
            if (string.IsNullOrEmpty(licInfo))
            {
                return;
            }

            // Sizes are tried from largest to smallest in steps of 2. The first size whose
            // measured text fits inside half the width and half the height is kept; if none fits,
            // the loop ends on 4.
            int[] iFontSize = new int[] {60, 58, 56, 54, 52, 50, 48, 46, 44, 42, 40, 38, 36, 34, 32, 30, 28, 26, 24, 22, 20, 18, 16, 14, 12, 10, 8, 6, 4 };

            // This 30-point font and its measurement are replaced on the first pass of the loop.
            Font f = new Font("宋体", 30, (FontStyle.Bold | FontStyle.Italic));
            SizeF s = g.MeasureString(licInfo, f);

            // Each quadrant is w by h. For an 827 by 1169 area, w is 413 and h is 584, and integer
            // division then puts the label centres at x 206 and 619.
            int w = areaWidth / 2;
            int h = areaHeight / 2;

            for (int i = 0; i < iFontSize.Length; i++)
            {
                f = new Font("宋体", iFontSize[i], (FontStyle.Bold | FontStyle.Italic));
                s = g.MeasureString(licInfo, f);

                if (s.Width < w && s.Height < h)
                    break;
            }

            StringFormat strformat = new StringFormat();
            strformat.Alignment = StringAlignment.Center;

            // An alpha of 50 out of 255 keeps both layers faint. The dark copy, offset by one
            // unit, acts as a shadow under the light copy.
            SolidBrush blackBrush = new SolidBrush(Color.FromArgb(50, 0, 0, 0));
            SolidBrush whiteBrush = new SolidBrush(Color.FromArgb(50, 255, 255, 255));

            // 左上
            float y = ((h - s.Height) / 2);
            // Centre alignment makes x the horizontal middle of the text. y is the text's top,
            // placed so the text sits vertically centred in the quadrant.
            float x = w / 2;
            g.DrawString(licInfo, f, blackBrush, new PointF(x + 1, y + 1), strformat);
            g.DrawString(licInfo, f, whiteBrush, new PointF(x, y), strformat);
            // 右上 
            x = w + w / 2;
            g.DrawString(licInfo, f, blackBrush, new PointF(x + 1, y + 1), strformat);
            g.DrawString(licInfo, f, whiteBrush, new PointF(x, y), strformat);

            // 左下上
            y = h + ((h - s.Height) / 2);
            x = w / 2;
            g.DrawString(licInfo, f, blackBrush, new PointF(x + 1, y + 1), strformat);
            g.DrawString(licInfo, f, whiteBrush, new PointF(x, y), strformat);
            // 右下 
            x = w + w / 2;
            g.DrawString(licInfo, f, blackBrush, new PointF(x + 1, y + 1), strformat);
            g.DrawString(licInfo, f, whiteBrush, new PointF(x, y), strformat);

            whiteBrush.Dispose();
            blackBrush.Dispose();
        }
        #endregion private methods
    }
}
