/*
 * Moves template-level settings between a BaseControlPanel and its ControlPanelProperty, and
 * checks those settings. GetPropertyObjectFromControl and SetPropertyObjectToControlPanel are
 * public wrappers around GetProperty and SetProperty. GetProperty copies eighteen panel values
 * into the property object and clears the changed flag of each one; SetProperty writes all
 * eighteen back whether or not they changed. ValidateControlProperty checks the printer, grid size
 * and template size, and SetChangedToFalse clears the same eighteen flags. Several property names
 * differ from the panel names they map to, such as TemplateHeight and DesignAreaHeight,
 * ShowPositionLine and DrawPositionLine, and TemplateName and TicketTemplateName.
 */
using System;

using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis;
using NordaTor.Utility;
using NordaTor.TMS.Common.AppException;
using NordaTor.TMS.Common.DesignArea;

namespace NordaTor.TMS.Common.ControlPropertyManage.PropertyOperater
{
    /// <summary>
    /// 控件模板的属性操作器
    /// </summary>
    public class PanelControlPropertyOperater : BasePropertyOperater
    {
        /// <summary>
        /// 获取模板的属性，应用到属性对象上
        /// </summary>
        /// <param name="baseContrlPanel">控件模板</param>
        /// <param name="controlPanelProperty">要赋值的控件属性对象</param>
        public void GetPropertyObjectFromControl(BaseControlPanel baseContrlPanel, ControlPanelProperty controlPanelProperty)
        {
            try
            {
                // GetProperty already logs and wraps its own errors, so a failure there is logged
                // again here and its message carries both context strings.
                this.GetProperty(baseContrlPanel, controlPanelProperty);
            }
            catch (Exception exc)
            {
                // The context string uses the runtime type's full name, so a derived operator's
                // errors name the derived class.
                string refCurMethodName = GetType().FullName + ".GetPropertyObjectFromControl()在 " + "获取模板的属性，应用到属性对象上" + " 时出现错误！";


                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, refCurMethodName + "\r\n错误信息：" + exc.Message);
                TMSException tmsExc = new TMSException(refCurMethodName + "错误描述： " + exc.Message);
                throw tmsExc;
            }
        }

        /// <summary>
        /// 将属性设置到模板上
        /// </summary>
        /// <param name="baseControlArea">控件模板</param>
        /// <param name="controlProperty">控件属性对象</param>
        public void SetPropertyObjectToControlPanel(BaseControlPanel baseControlArea, ControlPanelProperty controlProperty)
        {
            try
            {
                // SetProperty also logs and wraps its own errors before they reach this catch.
                this.SetProperty(baseControlArea, controlProperty);
            }
            catch (Exception exc)
            {
                string refCurMethodName = GetType().FullName + ".SetPropertyObjectToControlPanel()在 " + "将属性设置到模板上" + " 时出现错误！";

                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, refCurMethodName + "\r\n错误信息：" + exc.Message);
                TMSException tmsExc = new TMSException(refCurMethodName + "错误描述： " + exc.Message);
                throw tmsExc;
            }
        }

        /// <summary>
        /// 验证属性是否合乎要求
        /// </summary>
        /// <param name="controlProperty">控件模板的属性</param>
        /// <param name="baseControlPanel">控件模板</param>
        /// <param name="msg">用于存放验证不通过时的提示信息。验证不通过时，函数返回 false。</param>
        /// <returns></returns>
        public bool ValidateControlProperty(ControlPanelProperty controlProperty, BaseControlPanel baseControlPanel, out string msg)
        {
            try
            {
                // Validity is false when any check fails. The grid and template-size checks return
                // at once, so later checks are skipped once one of them fails.
                bool isValid = true;
                msg = "";

                //验证打印机是否存在
                if (controlProperty.PrinterName.Length > 0)
                {
                    // The printer check runs only for a non-empty PrinterName; an empty name means
                    // no printer is chosen and is accepted.
                    bool hasPrinter = false;
                    // Scans every installed printer name with exact, case-sensitive string
                    // equality; the loop does not stop at the first match.
                    for (int i = 0; i < System.Drawing.Printing.PrinterSettings.InstalledPrinters.Count; i++)
                    {
                        if (controlProperty.PrinterName == System.Drawing.Printing.PrinterSettings.InstalledPrinters[i])
                        {
                            hasPrinter = true;
                        }
                    }
                    // A missing printer sets the message and marks the result invalid but does not
                    // return, so a grid or size error can still be added after it.
                    if (!hasPrinter)
                    {
                        msg = "打印机名称不存在！";
                        isValid = false;
                    }
                }

                //验证网格大小是否为0
                if (controlProperty.GridSize == 0)
                {
                    // Adds a line break before the text only if a printer message is already
                    // present. For example, an unknown printer with GridSize 0 gives the printer
                    // message and this one on two lines.
                    if (msg.Length == 0)//字符串拼接处理
                    {
                        msg = "网格大小不能为0。如果不希望显示网格，可以将【是否显示网格】属性设置为“否”。";
                    }
                    else
                    {
                        msg += "\r\n网格大小不能为0。如果不希望显示网格，可以将【是否显示网格】属性设置为“否”。";
                    }
                    // Returning here means that width and height are not checked when the grid
                    // size is 0, so at most two messages are ever reported.
                    return false;//直接返回
                }

                //验证模板的宽度是否为0
                if (controlProperty.TemplateWidth == 0)
                {
                    // Reached only when the grid size is valid. The message may already hold the
                    // printer error, for example "打印机名称不存在！" followed by a line break and this
                    // text.
                    if (msg.Length == 0)//字符串拼接处理
                    {
                        msg = "模板宽度不能为0。";
                    }
                    else
                    {
                        msg += "\r\n模板宽度不能为0。";
                    }
                    // Returns before the height check, so a template with zero width and zero
                    // height reports only the width.
                    return false;//直接返回
                }

                //验证模板的高度是否为0
                if (controlProperty.TemplateHeight == 0)
                {
                    if (msg.Length == 0)//字符串拼接处理
                    {
                        msg = "模板高度不能为0。";
                    }
                    else
                    {
                        msg += "\r\n模板高度不能为0。";
                    }
                    // The height check runs only when the grid size and width are nonzero.
                    return false;//直接返回
                }


                // Reached only when all three returning checks pass, so the result here depends
                // only on the printer check.
                return isValid;
            }
            catch (Exception exc)
            {
                string refCurMethodName = GetType().FullName + ".ValidateControlProperty()在 " + "验证属性是否合乎要求" + " 时出现错误！";

                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, refCurMethodName + "\r\n错误信息：" + exc.Message);
                TMSException tmsExc = new TMSException(refCurMethodName + "错误描述： " + exc.Message);
                throw tmsExc;
            }
        }

        /// <summary>
        /// 设置属性对象的各个 *Changed 属性为false。
        /// </summary>
        /// <param name="property">属性对象</param>
        public override void SetChangedToFalse(BaseProperty property)
        {
            // The base class clears its own flags first; the cast below requires a
            // ControlPanelProperty and throws for any other BaseProperty.
            base.SetChangedToFalse(property);
            ControlPanelProperty tempority = (ControlPanelProperty)property;
            // The same eighteen flags that GetProperty clears; a new template setting needs its
            // flag cleared in both places.
            tempority.BackColorChanged = false;
            tempority.TemplateHeightChanged = false;
            tempority.TemplateWidthChanged = false;
            tempority.ShowGridChanged = false;
            tempority.ShowPositionLineChanged = false;
            tempority.GridColorChanged = false;
            tempority.GridSizeChanged = false;
            tempority.HSeparatorCountChanged = false;
            tempority.PaperNameChanged = false;
            tempority.PrinterNameChanged = false;
            tempority.PrintOffsetXChanged = false;
            tempority.PrintOffsetYChanged = false;
            tempority.TemplateNameChanged = false;
            tempority.TemplateDetailChanged = false;
            tempority.TicketNOControlChanged = false;
            tempority.DataSourceChanged = false;
            tempority.TemplateVariablesChanged = false;
            tempority.EditPwdChanged = false;


        }

        /// <summary>
        /// 获取模板的属性，应用到属性对象上
        /// </summary>
        /// <param name="controlPanel">控件模板</param>
        /// <param name="panelControlProperty">要赋值的控件属性对象</param>
        protected virtual void GetProperty(BaseControlPanel controlPanel, ControlPanelProperty panelControlProperty)
        {
            try
            {
                // Each value is assigned and its changed flag is cleared right after it, so a
                // freshly loaded property object reports no changes.
                panelControlProperty.BackColor = controlPanel.BackColor;
                panelControlProperty.BackColorChanged = false;
                // The template size comes from the panel's design-area height and width.
                panelControlProperty.TemplateHeight = controlPanel.DesignAreaHeight;
                panelControlProperty.TemplateHeightChanged = false;
                panelControlProperty.TemplateWidth = controlPanel.DesignAreaWidth;
                panelControlProperty.TemplateWidthChanged = false;
                panelControlProperty.ShowGrid = controlPanel.ShowGrid;
                panelControlProperty.ShowGridChanged = false;
                panelControlProperty.ShowPositionLine = controlPanel.DrawPositionLine;
                panelControlProperty.ShowPositionLineChanged = false;
                panelControlProperty.GridColor = controlPanel.GridColor;
                panelControlProperty.GridColorChanged = false;
                panelControlProperty.GridSize = controlPanel.GridSize;
                panelControlProperty.GridSizeChanged = false;
                panelControlProperty.HSeparatorCount = controlPanel.HSeparatorCount;
                panelControlProperty.HSeparatorCountChanged = false;
                panelControlProperty.PaperName = controlPanel.PaperName;
                panelControlProperty.PaperNameChanged = false;
                // The panel member is PrinterMame; it maps to PrinterName on the property object.
                panelControlProperty.PrinterName = controlPanel.PrinterMame;
                panelControlProperty.PrinterNameChanged = false;
                panelControlProperty.PrintOffsetX = controlPanel.PrintOffsetX;
                panelControlProperty.PrintOffsetXChanged = false;
                panelControlProperty.PrintOffsetY = controlPanel.PrintOffsetY;
                panelControlProperty.PrintOffsetYChanged = false;
                // TemplateName and TemplateDetail are read from the panel's TicketTemplateName and
                // TicketDetail.
                panelControlProperty.TemplateName = controlPanel.TicketTemplateName;
                panelControlProperty.TemplateNameChanged = false;
                panelControlProperty.TemplateDetail = controlPanel.TicketDetail;
                panelControlProperty.TemplateDetailChanged = false;
                panelControlProperty.TicketNOControl = controlPanel.TicketNOControl;
                panelControlProperty.TicketNOControlChanged = false;
                panelControlProperty.DataSource = controlPanel.DataSource;
                panelControlProperty.DataSourceChanged = false;
                panelControlProperty.TemplateVariables = controlPanel.TemplateVariables;
                panelControlProperty.TemplateVariablesChanged = false;
                panelControlProperty.EditPwd = controlPanel.EditPwd;
                panelControlProperty.EditPwdChanged = false;
            }
            catch (Exception exc)
            {
                string refCurMethodName = GetType().FullName + ".GetProperty()在 " + "获取模板的属性，应用到属性对象上" + " 时出现错误！";


                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, refCurMethodName + "\r\n错误信息：" + exc.Message);
                TMSException tmsExc = new TMSException(refCurMethodName + "错误描述： " + exc.Message);
                throw tmsExc;
            }
        }

        /// <summary>
        /// 将属性设置到模板上
        /// </summary>
        /// <param name="controlPanel">控件模板</param>
        /// <param name="controlProperty">控件属性对象</param>
        protected void SetProperty(BaseControlPanel controlPanel, ControlPanelProperty controlProperty)
        {
            try
            {
                // All eighteen values are written every time; the changed flags are not consulted,
                // and nothing here validates them, so ValidateControlProperty should be called
                // first.
                controlPanel.BackColor = controlProperty.BackColor;
                controlPanel.DesignAreaHeight = controlProperty.TemplateHeight;
                controlPanel.DesignAreaWidth = controlProperty.TemplateWidth;
                controlPanel.ShowGrid = controlProperty.ShowGrid;
                controlPanel.DrawPositionLine = controlProperty.ShowPositionLine;
                controlPanel.GridColor = controlProperty.GridColor;
                controlPanel.GridSize = controlProperty.GridSize;
                controlPanel.HSeparatorCount = controlProperty.HSeparatorCount;
                controlPanel.PaperName = controlProperty.PaperName;
                // Writes PrinterName back to the panel member PrinterMame, mirroring the read in
                // GetProperty.
                controlPanel.PrinterMame = controlProperty.PrinterName;
                controlPanel.PrintOffsetX = controlProperty.PrintOffsetX;
                controlPanel.PrintOffsetY = controlProperty.PrintOffsetY;
                controlPanel.TicketDetail = controlProperty.TemplateDetail;
                controlPanel.TicketTemplateName = controlProperty.TemplateName;
                controlPanel.TicketNOControl = controlProperty.TicketNOControl;
                controlPanel.DataSource = controlProperty.DataSource;
                controlPanel.TemplateVariables = controlProperty.TemplateVariables;
                controlPanel.EditPwd = controlProperty.EditPwd;
            }
            catch (Exception exc)
            {
                string refCurMethodName = GetType().FullName + ".SetProperty()在 " + "将属性设置到模板上" + " 时出现错误！";

                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, refCurMethodName + "\r\n错误信息：" + exc.Message);
                TMSException tmsExc = new TMSException(refCurMethodName + "错误描述： " + exc.Message);
                throw tmsExc;
            }
        }
    }
}
