/*
 * Loads XML ticket templates into a designer panel, reads a template's edit password, turns
 * clipboard XML into new controls, and validates template files or clipboard text. Each entry
 * point first runs the XML through XmlValidater and then asks it for the template version. The
 * version chooses which node paths are read, and for TemplateVersions.V20060807 it also decides
 * how stored class names become current control classes. A full load runs in a fixed order: clear
 * the panel, read template-level settings, create every control, bind formulas, and then resolve
 * align-line links by name. Per-type property reading is handed to the loaders held in
 * mControlLoaders.
 */
using System;
using System.Drawing;
using System.Xml;
using System.Windows.Forms;
using System.Collections.Generic;
using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Common.DesignArea;
using NordaTor.TMS.Common.AppException;
using NordaTor.TMS.Common.TicketPropertis;
using NordaTor.TMS.Common.DataSourceDefine;
using NordaTor.Common.Expression.PhraseAnalyzer;
using NordaTor.Utility;

namespace NordaTor.TMS.Common.SaversAndLoaders.XmlFormat
{
    /// <summary>
    /// Xml格式模板的加载器。
    /// </summary>
    internal class XmlLoader : ILoader
    {
        /// <summary>
        /// Registry of per-type property loaders. Load looks it up by the control's TypeIdentity
        /// and GetControlsInClip by the XML "type" text, and both cast the result to
        /// IControlLoader.
        /// </summary>
        private XmlControlLoaders mControlLoaders = new XmlControlLoaders();
        /// <summary>
        /// 类名。
        /// </summary>
        private string mClassName = "NordaTor.TMS.Common.SaversAndLoaders.XmlFormat.XmlLoader";

        /// <summary>
        /// 类名的属性表示。
        /// </summary>
        private string ClassName
        {
            get
            {
                // Uses the runtime type's full name, while the procedure messages built elsewhere
                // use the fixed mClassName string instead.
                return this.GetType().FullName;
            }
        }
        #region 2006.08.07至2009.03.09期间存储的模板 ============================================
        /// <summary>
        /// 2006.08.07至2009.03.09期间存储的模板，
        /// 指向当前版本模板的控件名称的映射。
        /// </summary>
        private Dictionary<string, string> m_ControlClassNameMapping20060807To20090309;
        /// <summary>
        /// 2006.08.07至2009.03.09期间存储的模板，
        /// 指向当前版本模板的控件名称的映射。
        /// </summary>
        private Dictionary<string, string> ControlClassNameMapping20060807To20090309
        {
            get
            {
                return m_ControlClassNameMapping20060807To20090309;
            }
        }
        #endregion
        /// <summary>
        /// 构造函数
        /// </summary>
        public XmlLoader()
        {
            // The map is built afresh for each instance and is read only by GetControlWithName for
            // TemplateVersions.V20060807 files. DrawText is deliberately absent because that case
            // is decided from its MustInputNumber property, and any other stored class name
            // missing from this map makes the indexer throw KeyNotFoundException.
            this.m_ControlClassNameMapping20060807To20090309 = new Dictionary<string,string>();
            // 打印票类，与打印机设置控件类的映射关系
            this.ControlClassNameMapping20060807To20090309.Add("NordaTor.TMS.Common.DrawObjects.DrawComboBox", "NordaTor.TMS.Common.Controls.ComboBoxControl");
            this.ControlClassNameMapping20060807To20090309.Add("NordaTor.TMS.Common.DrawObjects.DrawCurrency", "NordaTor.TMS.Common.Controls.CurrencyControl");
            this.ControlClassNameMapping20060807To20090309.Add("NordaTor.TMS.Common.DrawObjects.DrawDate", "NordaTor.TMS.Common.Controls.DateControl");
            this.ControlClassNameMapping20060807To20090309.Add("NordaTor.TMS.Common.DrawObjects.DrawEllipse", "NordaTor.TMS.Common.Controls.EllipseControl");
            this.ControlClassNameMapping20060807To20090309.Add("NordaTor.TMS.Common.DrawObjects.DrawImage", "NordaTor.TMS.Common.Controls.ImageControl");
            // 打印票类中，只显示内容的 DrawRuntimeText 类，只有在数据结果集中读取时才可能出现，属于事后记录。
            // 而 DrawText 类，则可对应文本和数值，需要在读取绑定信息后，进一步判断是文本还是数值。
            this.ControlClassNameMapping20060807To20090309.Add("NordaTor.TMS.Common.DrawObjects.DrawLabel", "NordaTor.TMS.Common.Controls.LabelControl");
            this.ControlClassNameMapping20060807To20090309.Add("NordaTor.TMS.Common.DrawObjects.DrawLine", "NordaTor.TMS.Common.Controls.LineControl");
            this.ControlClassNameMapping20060807To20090309.Add("NordaTor.TMS.Common.DrawObjects.DrawRectangle", "NordaTor.TMS.Common.Controls.RectangleControl");
            this.ControlClassNameMapping20060807To20090309.Add("NordaTor.TMS.Common.DrawObjects.DrawBarCode", "NordaTor.TMS.Common.Controls.BarCodeControl");
        }

        #region ILoader 成员
        /// <summary>
        /// 获取指定模板XML文件的编辑密码。
        /// </summary>
        /// <param name="ticketFileName">模板名称。</param>
        /// <returns>指定模板XML文件的编辑密码。</returns>
        public string GetEditPwd(string ticketFileName)
        {
            try
            {
                // A null file name never reaches this test: the Length access throws and the catch
                // below returns the exception message instead.
                if (ticketFileName.Length == 0)
                {
                    return "要加载的文件名称为空。";
                }
                // 加载前验证XML文件的XML格式是否合法
                // XML格式不合法时，返回null
                XmlValidater xmlValidater = new XmlValidater();
                string errMsg = "";
                // ValidateDefineFromFile gives back null on any format problem and reports why
                // through errMsg, so the null check below is the only gate before XPath queries
                // run.
                XmlDocument templateDocument = xmlValidater.ValidateDefineFromFile(ticketFileName, out errMsg);
                if (templateDocument == null)
                {
                    return "加载前检查文件格式时出现错误！" + "\r\n" + "错误信息：" + errMsg;
                }
                string nodePath = "";
                // 获取票样设计时的版本
                TemplateVersions tv = xmlValidater.GetTemplateVersion(templateDocument);
                // Only V20090309 puts the password under a controlpanel element. For example,
                // V20090309 selects "ticketdocument/controlpanel/editpwd" and V20070309 selects
                // "ticketdocument/editpwd". V20060807 files return "" straight away, and any value
                // not listed keeps nodePath empty.
                switch (tv)
                {
                    case TemplateVersions.V20090309:
                        nodePath = "/controlpanel";
                        break;
                    case TemplateVersions.V20070309:
                        nodePath = "";
                        break;
                    case TemplateVersions.V20060807:
                        return "";
                }
                // 获取编辑密码。
                XmlNode editPwdNode = templateDocument.SelectSingleNode("ticketdocument" + nodePath + "/editpwd");
                if (editPwdNode != null)
                {
                    return editPwdNode.InnerText;
                }
                else
                {
                    return "";
                }
            }
            catch (Exception ex)
            {
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, "SaveConrtoller.GetEditPwd() 获取指定模板文件的编辑密码时出现错误！" + "\r\n" + "错误信息：" + ex.Message);
                // Failures come back as the exception text through the same return value that
                // carries the password, after being written to the error log.
                return ex.Message;
            }
        }

        /// <summary>
        /// 加载模板。
        /// </summary>
        /// <param name="ticketFileName">要加载的模板名称。</param>
        /// <param name="controlPanel">模板设计器。</param>
        /// <param name="applicationType">模板设计器的使用类型。</param>
        /// <returns>加载模板是否有误。</returns>
        public string Load(string ticketFileName, BaseControlPanel controlPanel, ApplicationTypes applicationType)
        {
            try
            {
                // Returns "" on success and otherwise a message, so callers compare against the
                // empty string rather than catching exceptions.
                if (ticketFileName.Length == 0)
                {
                    return "要加载的文件名称为空。";
                }
                // 加载前验证XML文件的XML格式是否合法
                // XML格式不合法时，返回null
                XmlValidater xmlValidater = new XmlValidater();
                string errMsg = "";
                // Nothing on the panel is touched until validation passes, so an invalid file
                // leaves the current design intact.
                XmlDocument templateDocument = xmlValidater.ValidateDefineFromFile(ticketFileName, out errMsg);
                if (templateDocument == null)
                {
                    return "加载前检查文件格式时出现错误！" + "\r\n" + "错误信息：" + errMsg;
                }

                // 确认模板是何版本所存储的，及是否可以进行加载
                TemplateVersions tv = xmlValidater.GetTemplateVersion(templateDocument);

                // 把已存在的控件删除掉
                BaseControl[] bcs = new BaseControl[controlPanel.BaseControlsList.Count];
                // The controls are copied into an array before the list is cleared, so that the
                // deleted event receives the controls that were just removed.
                for (int i = 0; i < controlPanel.BaseControlsList.Count; i++)
                {
                    bcs[i] = controlPanel.BaseControlsList[i];
                }
                // AlignLineLists is cleared too, because the first pass re-adds every align line
                // under its AlignLineID and old entries would otherwise remain.
                controlPanel.BaseControlsList.Clear();
                controlPanel.AlignLineLists.Clear();
                controlPanel.RaiseControlDeletedEvent(bcs);

                // 设置设在控件 模板级属性 ============================================
                this.SetTemplateLevelNode(templateDocument, controlPanel, tv);

                // 获取模板中控件列表的 Xml 节点
                XmlNode ticketControlsNode = templateDocument.SelectSingleNode("ticketdocument" + this.GetControlsNodeName(tv));

                // These locals are reused across both passes below. Pass one creates and registers
                // all controls, and pass two resolves cross-references that may point to controls
                // appearing later in the file.
                XmlNode controlNode = null;
                BaseControl control = null;
                AlignLineControl align = null;
                XmlNode properties = null;

                // 1. 全部建立控件实例 ====================================================
                for (int i = 0; i < ticketControlsNode.ChildNodes.Count; i++)
                {
                    // Child nodes are taken in document order, and that order is the order
                    // controls are added to BaseControlsList.
                    controlNode = ticketControlsNode.ChildNodes[i];

                    // 根据控件的类型，获取对象实例
                    control = this.GetControlWithName(tv, controlNode);

                    // 设置控件通用性质
                    control.Name = controlNode.SelectSingleNode("name").InnerText;
                    // Unlike the clipboard path, the stored name is kept as is and the caller's
                    // application type is stamped on each control.
                    control.ApplicationType = applicationType;
                    if (controlNode.SelectSingleNode("alias") != null)
                    {
                        control.Alias = controlNode.SelectSingleNode("alias").InnerText;
                    }

                    // 根据控件的TypeName，从ControlLoaders中索引到指定的控件属性加载器
                    IControlLoader controlLoader = (IControlLoader)mControlLoaders[control.TypeIdentity];

                    // 加载控件个性的属性
                    properties = controlNode.SelectSingleNode("properties");
                    // A control without a properties element keeps the defaults set by its
                    // constructor.
                    if (properties != null)
                    {
                        // 2009.03.09版本以后的基准线信息是单独存储的。
                        controlLoader.LoadFromXMLNode(tv, properties, control);
                    }

                    // 增加控件
                    controlPanel.BaseControlsList.Add(control, controlPanel.DR);
                    // Align lines are registered here by their AlignLineID. The second pass looks
                    // them up from this table through the HAlignLine and VAlignLine property
                    // texts.
                    if (control is AlignLineControl)
                    {
                        align = (AlignLineControl)control;
                        controlPanel.AlignLineLists.Add(align.AlignLineID, align);
                    }
                    // One add event is raised per control as it is created, not once for the whole
                    // batch.
                    controlPanel.RaiseControlAddEvent(new BaseControl[] { control });

                    // 检查控件是否被选中，如果是被选中控件，则触发大小位置改变事件
                    if (control.Selected)
                    {
                        // This runs for each selected control in document order, making it the
                        // format standard object and then raising the size, move and completion
                        // events that a selection change would raise.
                        controlPanel.BaseControlsList.SetFormatStandardObject(control);
                        controlPanel.RaiseChangeControlsPositionAndSizeEvent();
                        controlPanel.RaiseSizeControlCompleteEvent();
                        controlPanel.RaiseMoveControlCompleteEvent();
                    }
                }

                // 1-a) 设置绑定公式
                controlPanel.BindingInformation.SetFormulaBinding();
                // 2. 创建引导线之间的关系 ================================================
                for (int i = 0; i < ticketControlsNode.ChildNodes.Count; i++)
                {
                    // The second pass walks the same node list as the first, so its i-th node
                    // matches the i-th control created above. Every control therefore already
                    // exists when references between them are resolved.
                    controlNode = ticketControlsNode.ChildNodes[i];

                    // 2009.03.09 版本后，增加了基准线抽象的概念，单独存储、单独加载。
                    // 所以，要在此处进行处理。
                    this.SetAlignLineAbstract(tv, controlNode, controlPanel);
                }
                // The panel is marked clean only after both passes, so the changes made while
                // loading do not count as user edits.
                controlPanel.SetNoDirty();
                controlPanel.Refresh();

                // 释放 XmlDocument 资源
                templateDocument = null;

                // 2009.03.09以前版本的模板，打开后要存储一次才能正确显示
                if (tv != TemplateVersions.V20090309)
                {
                    // For V20070309 and V20060807 files, the just-loaded panel is written back
                    // over the same file through XmlSaver. The next load of that file then takes
                    // the V20090309 path.
                    XmlSaver s = new XmlSaver();
                    s.Save(ticketFileName, controlPanel);
                }
                return "";
            }
            catch (Exception ex)
            {
                // Any failure in the steps above, including the TMSException wrapped by the
                // helpers, ends up here. It is logged and its message is returned, and the panel
                // may already have been partly cleared or filled by then.
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, "SaveConrtoller.LoadTicket()  加载模板文件时出现错误！" + "\r\n" + "错误信息：" + ex.Message);
                return ex.Message;
            }
        }

        /// <summary>
        /// 返回剪贴板中定义的控件列表。
        /// </summary>
        /// <param name="mControlPanel">模板设计器</param>
        /// <param name="errMsg">错误信息。如果在读取剪贴板的内容，或者验证剪贴板内容格式错误时，返回错误信息。</param>
        /// <returns>剪贴板中定义的控件列表。如果读取时发现错误，则返回null。</returns>
        public List<BaseControl> GetControlsInClip(BaseControlPanel mControlPanel, out string errMsg)
        {
            // The list is created before the try, so a validation failure returns an empty list
            // while an exception returns null. The two failure routes give different results.
            List<BaseControl> bcs = new List<BaseControl>();
            try
            {
                XmlValidater xmlValidater = new XmlValidater();
                // Clipboard text is validated on its own terms, and the code below always treats
                // it as V20090309 with controls under "ticketdocument/controls".
                XmlDocument clipControlDocument = xmlValidater.ValidateDefineFromClip(out errMsg);
                // Failure is detected from a non-empty errMsg, not from a null document.
                if (errMsg.Length > 0)
                {
                    return bcs;
                }

                // 获取模板中控件列表的 Xml 节点
                XmlNode ticketControlsNode = clipControlDocument.SelectSingleNode("ticketdocument/controls");

                // These controls are only built and returned here. They are not added to the
                // panel, no events are raised, and their align-line links are not resolved.
                XmlNode controlNode = null;
                BaseControl control = null;
                XmlNode properties = null;
                LineControl l = null;

                // 1. 全部建立控件实例 ====================================================
                for (int i = 0; i < ticketControlsNode.ChildNodes.Count; i++)
                {
                    // Each control gets a fresh default name from the panel instead of the name
                    // stored in the clipboard XML.
                    controlNode = ticketControlsNode.ChildNodes[i];

                    // 根据控件的类型，获取对象实例
                    control = this.GetControlWithName(TemplateVersions.V20090309, controlNode);

                    // 设置控件的默认名称
                    control.Name = mControlPanel.BaseControlsList.GetDefaultNameOfControl(control);

                    // 根据控件的类型，从ControlLoaders中索引到指定的控件属性加载器
                    IControlLoader controlLoader = (IControlLoader)mControlLoaders[controlNode.SelectSingleNode("type").InnerText];

                    // 加载控件个性的属性
                    properties = controlNode.SelectSingleNode("properties");
                    // Properties are read with V20090309 rules whatever produced the clipboard
                    // text.
                    if (properties != null)
                    {
                        controlLoader.LoadFromXMLNode(TemplateVersions.V20090309, properties, control);
                    }
                    // 根据在模板设计器中的特征，对控件多个坐标值进行修正
                    if (control.TypeIdentity == "Line")
                    {
                        // A line control is positioned by its two end points rather than X and Y,
                        // so both points are shifted separately.
                        l = (LineControl)control;
                        // 增加起始点和结束点的距离，以区分与右键菜单“复制”功能，“粘贴”到原地时的不同。
                        l.StartPoint = new PointF((l.StartPoint.X >= 5) ? (l.StartPoint.X - 5) : l.StartPoint.X, (l.StartPoint.Y >= 5) ? (l.StartPoint.Y - 5) : l.StartPoint.Y);
                        // Each coordinate moves up or left by 5 only when it is at least 5. For
                        // example, a start point of (7, 2) becomes (2, 2), so coordinates never go
                        // negative.
                        l.EndPoint = new PointF((l.EndPoint.X >= 5) ? (l.EndPoint.X - 5) : l.EndPoint.X, (l.EndPoint.Y >= 5) ? (l.EndPoint.Y - 5) : l.EndPoint.Y);
                    }
                    else
                    {
                        // The same rule applies to X and Y: X = 12 becomes 7, while X = 3 stays 3.
                        control.X = (control.X >= 5) ? (control.X - 5) : control.X;
                        control.Y = (control.Y >= 5) ? (control.Y - 5) : control.Y;
                    }
                    // The pasted controls come back selected, so the caller receives them as the
                    // current selection.
                    control.Selected = true;
                    bcs.Add(control);
                }
            }
            catch (Exception ex)
            {
                // On error the partly built list is discarded and null is returned, with errMsg
                // set to the exception text.
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, "NordaTor.TMS.Common.SaversAndLoaders.XmlFormat.GetControlsInClip()  " + ex.Message);
                errMsg = ex.Message;
                return null;
            }
            return bcs;
        }

        /// <summary>
        /// 验证剪贴板的内容是否符合要求。
        /// </summary>
        /// <param name="errMsg">验证 XML 格式时的错误信息。</param>
        /// <returns>剪贴板的内容是否符合要求。</returns>
        public bool ValidateDefineFromClip(out string errMsg)
        {
            try
            {
                XmlValidater xmlValidater = new XmlValidater();
                XmlDocument xml = xmlValidater.ValidateDefineFromClip(out errMsg);
                // The validated document is only tested for null here and then discarded.
                return xml != null;
            }
            catch (Exception ex)
            {
                string errorInfo = this.ClassName + ".ValidateDefineFromClip()在 验证剪贴板的内容是否符合要求 时出现错误！";
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, errorInfo + "\r\n" + "错误信息：" + ex.Message);
                errMsg = "验证剪贴板的内容是否符合要求 时出现错误！";
                return false;
            }
        }

        /// <summary>
        /// 验证指定模板文件，是否符合XML模板格式的要求。
        /// </summary>
        /// <param name="fileName">要验证的模板文件名称。</param>
        /// <returns>指定模板文件，是否符合XML模板格式的要求。</returns>
        /// <remarks>
        /// 注意：
        /// 1 检查XML文档是否存在，并确定XML本身是否合乎XML格式。如果检查到不合乎的，则返回失败。
        /// 2 检查是否含有 TemplateVersions 节点，如果没有，则返回失败。
        /// 3 检查TemplateTextType节点是否包含在TemplateVersions数组内。
        /// 4 检查指定的控件是否都是合法的。
        /// </remarks>
        public bool ValidateTemplateFile(string fileName)
        {
            try
            {
                // 验证失败时的错误信息描述
                string errMsg = "";
                XmlValidater xmlValidater = new XmlValidater();
                XmlDocument templateDocument = xmlValidater.ValidateDefineFromFile(fileName, out errMsg);
                // The validator's message is dropped, so callers only learn pass or fail.
                return templateDocument != null;
            }
            catch (Exception ex)
            {
                // Unlike the other public methods, which log and return a message, this one turns
                // unexpected errors into a thrown TMSException.
                throw new TMSException("验证模板文件是否符合Xml格式要求时出现错误。" + "\r\n" + "错误信息：" + ex.Message);
            }
        }
        #endregion ILoader 成员

        /// <summary>
        /// 设置 模板级属性
        /// </summary>
        /// <param name="templateDocument">模板文件名称</param>
        /// <param name="ticketViewer">模板设计器</param>
        /// <param name="tv">模板的版本号</param>
        /// <exception cref="TMSException"></exception>
        private void SetTemplateLevelNode(XmlDocument templateDocument, BaseControlPanel ticketViewer, TemplateVersions tv)
        {
            // This text is attached to every error raised below, so the source of the problem can
            // be seen in the exception.
            string procName = this.mClassName + ".SetTemplateLevelNode() 在 设置模板级节点 时出现错误！";
            try
            {
                string controlPanelNodePath = "";
                // V20090309 keeps template-level settings under a controlpanel element, while both
                // older versions keep them directly under the root. Any value not listed leaves
                // the path empty, and the helper calls below then throw for it.
                switch (tv)
                {
                    case TemplateVersions.V20090309:
                        controlPanelNodePath = "ticketdocument/controlpanel";
                        break;
                    case TemplateVersions.V20070309:
                        controlPanelNodePath = "ticketdocument";
                        break;
                    case TemplateVersions.V20060807:
                        controlPanelNodePath = "ticketdocument";
                        break;
                }

                // 票样 标识
                ticketViewer.TicketID = "";
                // TicketID is reset to "" before lookup, so a missing id clears it. TicketDetail
                // and TicketTemplateName below are not reset and keep their previous values when
                // their nodes are absent.
                XmlNode ticketIDNode = templateDocument.SelectSingleNode(controlPanelNodePath + "/id");
                if (ticketIDNode != null)
                {
                    ticketViewer.TicketID = ticketIDNode.InnerText;
                }
                // 票样 详细信息
                XmlNode ticketIDDetailNode = templateDocument.SelectSingleNode(controlPanelNodePath + "/detail");
                if (ticketIDDetailNode != null)
                {
                    ticketViewer.TicketDetail = ticketIDDetailNode.InnerText;
                }
                // 票样 名称
                XmlNode ticketTemplateNameNode = templateDocument.SelectSingleNode(controlPanelNodePath + "/templatename");
                if (ticketTemplateNameNode != null)
                {
                    ticketViewer.TicketTemplateName = ticketTemplateNameNode.InnerText;
                }
                // 票号控件名称
                XmlNode ticketNOControlNameNode = templateDocument.SelectSingleNode(controlPanelNodePath + this.GetTicketNOControlNodeName(tv));
                if (ticketNOControlNameNode != null)
                {
                    ticketViewer.TicketNOControl = ticketNOControlNameNode.InnerText;
                }

                // 显示网格线
                XmlNode showGridNode = templateDocument.SelectSingleNode(controlPanelNodePath + "/showgrid");
                // Boolean and numeric settings are applied only when the node exists and has text.
                // An empty element leaves the panel's current value, while non-parseable text
                // throws and is wrapped in a TMSException.
                if (showGridNode != null && showGridNode.InnerText.Length > 0)
                {
                    ticketViewer.ShowGrid = Convert.ToBoolean(showGridNode.InnerText);
                }
                // 网格线颜色
                XmlNode gridColorNode = templateDocument.SelectSingleNode(controlPanelNodePath + "/gridcolor");
                if (gridColorNode != null && gridColorNode.InnerText.Length > 0)
                {
                    // Colors are stored as Base64 text. They are decoded to bytes, passed to
                    // TemplateTypeBinder.Deserialize and cast to Color, so bad Base64 or a
                    // non-Color payload aborts the load.
                    ticketViewer.GridColor = (Color)TemplateTypeBinder.Deserialize(System.Convert.FromBase64String(gridColorNode.InnerText));
                }
                // 网格大小
                XmlNode gridSizeColorNode = templateDocument.SelectSingleNode(controlPanelNodePath + "/gridsize");
                if (gridSizeColorNode != null && gridSizeColorNode.InnerText.Length > 0)
                {
                    ticketViewer.GridSize = Convert.ToDecimal(gridSizeColorNode.InnerText);
                }
                // 票样对应的背景色
                XmlNode backColorNode = templateDocument.SelectSingleNode(controlPanelNodePath + "/backcolor");
                if (backColorNode != null && backColorNode.InnerText.Length > 0)
                {
                    ticketViewer.BackColor = (Color)TemplateTypeBinder.Deserialize(System.Convert.FromBase64String(backColorNode.InnerText));
                }

                // 绘制坐标点线
                XmlNode drawPositionLineNode = templateDocument.SelectSingleNode(controlPanelNodePath + "/drawpositionline");
                if (drawPositionLineNode != null && drawPositionLineNode.InnerText.Length > 0)
                {
                    ticketViewer.DrawPositionLine = Convert.ToBoolean(drawPositionLineNode.InnerText);
                }

                // 统计函数定义对象
                ticketViewer.DataSumDefines.Clear();
                // The summary definitions are cleared first, so the panel ends up with exactly the
                // entries in the file, or none if the node is absent. Each child node is handed
                // whole to the SumFunctionDefineProperty constructor.
                XmlNode datasumdefine = templateDocument.SelectSingleNode(controlPanelNodePath + "/datasumdefine");
                if (datasumdefine != null)
                {
                    for (int i = 0; i < datasumdefine.ChildNodes.Count; i++)
                    {
                        ticketViewer.DataSumDefines.Add(new SumFunctionDefineProperty(datasumdefine.ChildNodes[i]));
                    }
                }
                // 数据定义对象
                ticketViewer.DataSource.DataSourceItems.Clear();
                XmlNode datasource = templateDocument.SelectSingleNode(controlPanelNodePath + "/datasource");
                if (datasource != null)
                {
                    XmlNode items = datasource.SelectSingleNode("datasourceitems");
                    // Once a datasource element exists, it must contain datasourceitems, and each
                    // item needs itemname, itemtype, itemcaption and itemdefaultvalue children. A
                    // missing one raises a null access that is wrapped below.
                    for (int i = 0; i < items.ChildNodes.Count; i++)
                    {
                        // The item type text is turned into a type through
                        // ExpressionValue.GetTypeByName before the item is built.
                        ticketViewer.DataSource.DataSourceItems.Add(
                            new DataSourceItem(
                                items.ChildNodes[i].SelectSingleNode("itemname").InnerText,
                                ExpressionValue.GetTypeByName(items.ChildNodes[i].SelectSingleNode("itemtype").InnerText),
                                items.ChildNodes[i].SelectSingleNode("itemcaption").InnerText,
                                items.ChildNodes[i].SelectSingleNode("itemdefaultvalue").InnerText)
                            );
                    }
                }
                // 模板变量定义对象
                ticketViewer.TemplateVariables.Clear();
                XmlNode templateVariables = templateDocument.SelectSingleNode(controlPanelNodePath + "/templatevariables");
                if (templateVariables != null)
                {
                    // Template variables follow the same pattern with vname, vtype, vcaption and
                    // vdefaultvalue. All four children are required for each variable.
                    for (int i = 0; i < templateVariables.ChildNodes.Count; i++)
                    {
                        ticketViewer.TemplateVariables.Add(
                            new TemplateVariable(
                                templateVariables.ChildNodes[i].SelectSingleNode("vname").InnerText,
                                ExpressionValue.GetTypeByName(templateVariables.ChildNodes[i].SelectSingleNode("vtype").InnerText),
                                templateVariables.ChildNodes[i].SelectSingleNode("vcaption").InnerText,
                                templateVariables.ChildNodes[i].SelectSingleNode("vdefaultvalue").InnerText)
                            );
                    }
                }


                // 设计模板时的编辑密码
                XmlNode editPwdNode = templateDocument.SelectSingleNode(controlPanelNodePath + "/editpwd");
                // Unlike TicketID, EditPwd is left unchanged when the node is missing.
                if (editPwdNode != null)
                {
                    ticketViewer.EditPwd = editPwdNode.InnerText;
                }

                // 模板宽度
                XmlNode designAreaWidthNode = templateDocument.SelectSingleNode(controlPanelNodePath + this.GetTemplateSizeWidthNodeName(tv));
                // Missing size nodes default to 100. For example, a V20060807 file is read at
                // "ticketdocument/drawarea/width", and if that node is absent DesignAreaWidth
                // becomes 100.
                ticketViewer.DesignAreaWidth = designAreaWidthNode == null ? 100M : System.Convert.ToDecimal(designAreaWidthNode.InnerText);
                // 模板高度
                XmlNode designAreaHeightNode = templateDocument.SelectSingleNode(controlPanelNodePath + this.GetTemplateSizeHeightNodeName(tv));
                ticketViewer.DesignAreaHeight = designAreaHeightNode == null ? 100M : System.Convert.ToDecimal(designAreaHeightNode.InnerText);
                // 设计模板时选择的打印机
                XmlNode printerNameNode = templateDocument.SelectSingleNode(controlPanelNodePath + this.GetPrinterNameNodeName(tv));
                // A missing printer or paper node gives an empty string rather than keeping the
                // old value.
                ticketViewer.PrinterMame = printerNameNode == null ? "" : printerNameNode.InnerText;
                // 打印机纸张
                XmlNode paperNameNode = templateDocument.SelectSingleNode(controlPanelNodePath + this.GetPaperNameNodeName(tv));
                ticketViewer.PaperName = paperNameNode == null ? "" : paperNameNode.InnerText;
                // 纸张水平偏移量
                XmlNode pringOffsetHNode = templateDocument.SelectSingleNode(controlPanelNodePath + this.GetPrintOffsetHNodeName(tv));
                // Missing offset nodes also default to 100, the same default used for the template
                // size.
                ticketViewer.PrintOffsetX = pringOffsetHNode == null ? 100M : System.Convert.ToDecimal(pringOffsetHNode.InnerText);
                // 纸张垂直偏移量
                XmlNode pringOffsetVNode = templateDocument.SelectSingleNode(controlPanelNodePath + this.GetPrintOffsetVNodeName(tv));
                ticketViewer.PrintOffsetY = pringOffsetVNode == null ? 100M : System.Convert.ToDecimal(pringOffsetVNode.InnerText);
            }
            catch (TMSException ex)
            {
                // Errors already raised as TMSException, such as those from the node-name helpers,
                // get this procedure's text appended and are rethrown.
                ex.AddtionalInfo.Add(procName);
                throw ex;
            }
            catch (Exception ex)
            {
                // Any other exception is wrapped in a new TMSException carrying the procedure text
                // and the original message.
                TMSException tex = new TMSException(procName + "错误描述： " + ex.Message);
                throw tex;
            }
        }

        /// <summary>
        /// 获取获取模板XML文件对应的控制面板的节点定义
        /// </summary>
        /// <param name="templateDocument">模板XML文档</param>
        /// <returns>模板XML文件对应的控制面板的节点定义</returns>
        private XmlNode GetControlPanelNodeDefine(XmlDocument templateDocument)
        {
            // 根节点
            XmlNode ticketDocumentNode = templateDocument.SelectSingleNode("ticketdocument");
            // 控制面板节点（相当于DesignArea控件）
            return ticketDocumentNode.SelectSingleNode("controlPanel");
        }

        /// <summary>
        /// 根据控件的类型，创建指定的控件对象
        /// </summary>
        /// <param name="tv">模板的版本</param>
        /// <param name="controlNode">控件节点</param>
        /// <returns>一个新建的控件对象</returns>
        /// <exception cref="TMSException"></exception>
        private BaseControl GetControlWithName(TemplateVersions tv, XmlNode controlNode)
        {
            // Turns a control node into a new, still empty control instance. Name, properties and
            // placement are filled in by the caller.
            string procName = this.mClassName + ".GetControlWithName() 在 根据控件的类全称，创建控件实例 时出现错误！";
            try
            {
                // Every control node must carry a class child holding a full type name.
                string controlName = controlNode.SelectSingleNode("class").InnerText;
                // 版本为20060807的控件，名称要根据情况换。
                if (tv == TemplateVersions.V20060807)
                {
                    // 如果是文本控件
                    if (controlName == "NordaTor.TMS.Common.DrawObjects.DrawText")
                    {
                        // The properties/MustInputNumber node must exist and hold text that
                        // Convert.ToBoolean accepts. "True" gives NumberControl and "False" gives
                        // TextControl.
                        XmlNode musInput = controlNode.SelectSingleNode("properties/MustInputNumber");
                        if (Convert.ToBoolean(musInput.InnerText))
                        {
                            controlName = "NordaTor.TMS.Common.Controls.NumberControl";
                        }
                        else
                        {
                            controlName = "NordaTor.TMS.Common.Controls.TextControl";
                        }
                    }
                    else
                    {
                        // The stored old class name is replaced by its mapped current name; for
                        // example, DrawLine becomes LineControl.
                        controlName = ControlClassNameMapping20060807To20090309[controlName];
                    }
                }
                // The type is resolved by adding the assembly name to the class name and created
                // through its parameterless constructor. If Type.GetType finds nothing, it returns
                // null, and CreateInstance then throws, which is wrapped below.
                return (BaseControl)Activator.CreateInstance(Type.GetType(controlName + ", NordaTor.TMS.Common"));
            }
            catch (TMSException ex)
            {
                // A TMSException thrown inside this method gets this method's text appended and is
                // rethrown.
                ex.AddtionalInfo.Add(procName);
                throw ex;
            }
            catch (Exception ex)
            {
                TMSException tex = new TMSException(procName + "错误描述： " + ex.Message);
                throw tex;
            }
        }

        /// <summary>
        /// 设置基准线抽象属性。
        /// </summary>
        /// <param name="tv">当前模板的版本</param>
        /// <param name="controlNode">控件对应的节点</param>
        /// <param name="mControlPanel">模板控制面板。</param>
        private void SetAlignLineAbstract(TemplateVersions tv, XmlNode controlNode, BaseControlPanel mControlPanel)
        {
            // V20060807 files carry no align-line links, so the second pass does nothing for them.
            if (tv == TemplateVersions.V20060807)
            {
                return;
            }
            string csName = "";
            BaseControl bc = null;
            AlignLineControl al = null;
            XmlNode nAlignLineList = null;
            XmlNode nAlignLine = null;
            // 控件名称
            csName = controlNode.SelectSingleNode("name").InnerText; 
            // This relies on pass one having added every control under its stored name.
            bc = mControlPanel.BaseControlsList.GetControlByName(csName, true);
            // 设置属性
            if (bc is AlignLineControl)
            {
                al = (AlignLineControl)bc;
                // An align-line node must have a properties/RelatedControls element. Each child's
                // text names a related control, and that name is used both as the key and to look
                // up the control.
                nAlignLineList = controlNode.SelectSingleNode("properties/RelatedControls");
                if (nAlignLineList.ChildNodes.Count > 0)
                {
                    for (int i = 0; i < nAlignLineList.ChildNodes.Count; i++)
                    {
                        csName = nAlignLineList.ChildNodes[i].InnerText;
                        // A related name may refer to any control in the file, including ones that
                        // appear after this align line, because all of them were created in pass
                        // one.
                        al.RelatedControls.Add(csName, mControlPanel.BaseControlsList.GetControlByName(csName, true));
                    }
                }
            }
            else
            {
                // Each of the four edges is looked up only when its node has text. The text is an
                // AlignLineID key into AlignLineLists, which pass one filled from every
                // AlignLineControl.
                nAlignLine = controlNode.SelectSingleNode("properties/HAlignLineTop");
                if (nAlignLine != null && !string.IsNullOrEmpty(nAlignLine.InnerText) && nAlignLine.InnerText.Length > 0)
                {
                    // An ID that is not in AlignLineLists makes this lookup fail, and Load reports
                    // the error.
                    bc.HAlignLineTop = mControlPanel.AlignLineLists[nAlignLine.InnerText];
                }
                nAlignLine = controlNode.SelectSingleNode("properties/HAlignLineBottom");
                if (nAlignLine != null && !string.IsNullOrEmpty(nAlignLine.InnerText) && nAlignLine.InnerText.Length > 0)
                {
                    bc.HAlignLineBottom = mControlPanel.AlignLineLists[nAlignLine.InnerText];
                }
                nAlignLine = controlNode.SelectSingleNode("properties/VAlignLineLeft");
                if (nAlignLine != null && !string.IsNullOrEmpty(nAlignLine.InnerText) && nAlignLine.InnerText.Length > 0)
                {
                    bc.VAlignLineLeft = mControlPanel.AlignLineLists[nAlignLine.InnerText];
                }
                nAlignLine = controlNode.SelectSingleNode("properties/VAlignLineRight");
                if (nAlignLine != null && !string.IsNullOrEmpty(nAlignLine.InnerText) && nAlignLine.InnerText.Length > 0)
                {
                    bc.VAlignLineRight = mControlPanel.AlignLineLists[nAlignLine.InnerText];
                }
            }
        }

        /// <summary>
        /// 返回票号控件名称的节点名称。
        /// </summary>
        /// <param name="tv">票样的版本。</param>
        /// <returns>返回票号控件名称的节点名称。</returns>
        /// <exception cref="TMSException"></exception>
        private string GetTicketNOControlNodeName(TemplateVersions tv)
        {
            // Like the other node-name helpers below, this returns a path fragment that starts
            // with "/" and is added to controlPanelNodePath. V20090309 and V20070309 share a name,
            // V20060807 has its own, and any other value throws a TMSException.
            switch (tv)
            {
                case TemplateVersions.V20090309:
                case TemplateVersions.V20070309:
                    return "/ticketnocontrol";
                case TemplateVersions.V20060807:
                    return "/ticketnodrawobject";
                default:
                    throw new TMSException("GetTicketNOControlName 方法遇到未处理的 TemplateVersions 枚举值[" + tv.ToString() + "]。");
            }
        }

        /// <summary>
        /// 返回票样大小宽度值的节点名称。
        /// </summary>
        /// <param name="tv">票样的版本。</param>
        /// <returns>返回票样大小宽度值的节点名称。</returns>
        /// <exception cref="TMSException"></exception>
        private string GetTemplateSizeWidthNodeName(TemplateVersions tv)
        {
            // For example, V20070309 gives "ticketdocument/templatesize/width", and V20060807
            // gives "ticketdocument/drawarea/width".
            switch (tv)
            {
                case TemplateVersions.V20090309:
                case TemplateVersions.V20070309:
                    return "/templatesize/width";
                case TemplateVersions.V20060807:
                    return "/drawarea/width";
                default:
                    throw new TMSException("GetTemplateSizeWidthNodeName 方法遇到未处理的 TemplateVersions 枚举值[" + tv.ToString() + "]。");
            }
        }
        /// <summary>
        /// 返回票样大小高度值的节点名称。
        /// </summary>
        /// <param name="tv">票样的版本。</param>
        /// <returns>返回票样大小高度值的节点名称。</returns>
        /// <exception cref="TMSException"></exception>
        private string GetTemplateSizeHeightNodeName(TemplateVersions tv)
        {
            // The height path matches the width path, with "height" as the last step.
            switch (tv)
            {
                case TemplateVersions.V20090309:
                case TemplateVersions.V20070309:
                    return "/templatesize/height";
                case TemplateVersions.V20060807:
                    return "/drawarea/height";
                default:
                    throw new TMSException("GetTemplateSizeWidthNodeName 方法遇到未处理的 TemplateVersions 枚举值[" + tv.ToString() + "]。");
            }
        }

        /// <summary>
        /// 返回打印机名称的节点名称。
        /// </summary>
        /// <param name="tv">票样的版本。</param>
        /// <returns>返回打印机名称的节点名称。</returns>
        /// <exception cref="TMSException"></exception>
        private string GetPrinterNameNodeName(TemplateVersions tv)
        {
            // Newer files keep the printer name under printsetting, while V20060807 keeps it under
            // drawarea.
            switch (tv)
            {
                case TemplateVersions.V20090309:
                case TemplateVersions.V20070309:
                    return "/printsetting/printername";
                case TemplateVersions.V20060807:
                    return "/drawarea/printername";
                default:
                    throw new TMSException("GetPrinterNameNodeName 方法遇到未处理的 TemplateVersions 枚举值[" + tv.ToString() + "]。");
            }
        }

        /// <summary>
        /// 返回打印机纸张的节点名称。
        /// </summary>
        /// <param name="tv">票样的版本。</param>
        /// <returns>返回打印机纸张的节点名称。</returns>
        /// <exception cref="TMSException"></exception>
        private string GetPaperNameNodeName(TemplateVersions tv)
        {
            // The paper name follows the same printsetting or drawarea split as the printer name.
            switch (tv)
            {
                case TemplateVersions.V20090309:
                case TemplateVersions.V20070309:
                    return "/printsetting/papername";
                case TemplateVersions.V20060807:
                    return "/drawarea/papername";
                default:
                    throw new TMSException("GetPaperNameNodeName 方法遇到未处理的 TemplateVersions 枚举值[" + tv.ToString() + "]。");
            }
        }

        /// <summary>
        /// 返回打印偏移X值的节点名称。
        /// </summary>
        /// <param name="tv">票样的版本。</param>
        /// <returns>返回打印偏移X值的节点名称。</returns>
        /// <exception cref="TMSException"></exception>
        private string GetPrintOffsetHNodeName(TemplateVersions tv)
        {
            // For example, V20090309 gives "ticketdocument/controlpanel/printoffset/horizontal",
            // and V20060807 gives "ticketdocument/drawarea/printoffsetx".
            switch (tv)
            {
                case TemplateVersions.V20090309:
                case TemplateVersions.V20070309:
                    return "/printoffset/horizontal";
                case TemplateVersions.V20060807:
                    return "/drawarea/printoffsetx";
                default:
                    throw new TMSException("GetPrintOffsetHNodeName 方法遇到未处理的 TemplateVersions 枚举值[" + tv.ToString() + "]。");
            }
        }
        /// <summary>
        /// 返回打印偏移Y值的节点名称。
        /// </summary>
        /// <param name="tv">票样的版本。</param>
        /// <returns>返回打印偏移Y值的节点名称。</returns>
        /// <exception cref="TMSException"></exception>
        private string GetPrintOffsetVNodeName(TemplateVersions tv)
        {
            // The vertical offset is read from the vertical node in newer files, or from
            // printoffsety in V20060807 files.
            switch (tv)
            {
                case TemplateVersions.V20090309:
                case TemplateVersions.V20070309:
                    return "/printoffset/vertical";
                case TemplateVersions.V20060807:
                    return "/drawarea/printoffsety";
                default:
                    throw new TMSException("GetPrintOffsetVNodeName 方法遇到未处理的 TemplateVersions 枚举值[" + tv.ToString() + "]。");
            }
        }

        /// <summary>
        /// 返回控制面板中控件列表的节点名称。
        /// </summary>
        /// <param name="tv">票样的版本。</param>
        /// <returns>返回控制面板中控件列表的节点名称。</returns>
        /// <exception cref="TMSException"></exception>
        private string GetControlsNodeName(TemplateVersions tv)
        {
            // Unlike the other helpers, the result is added directly to "ticketdocument". For
            // example, V20090309 gives "ticketdocument/controls", the same path the clipboard
            // reader uses, and V20060807 gives "ticketdocument/drawobjects".
            switch (tv)
            {
                case TemplateVersions.V20090309:
                case TemplateVersions.V20070309:
                    return "/controls";
                case TemplateVersions.V20060807:
                    return "/drawobjects";
                default:
                    throw new TMSException("GetControlsNodeName 方法遇到未处理的 TemplateVersions 枚举值[" + tv.ToString() + "]。");
            }
        }

    }
}
