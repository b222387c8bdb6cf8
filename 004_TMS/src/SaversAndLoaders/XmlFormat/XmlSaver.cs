/*
 * Turns a print template held by a BaseControlPanel into XML: the whole template to a file, the
 * selected controls to a string for copy and paste, and in-place edits of the print setting and
 * offset in an existing template file. Save and GetCopyControlString share one layout, a
 * ticketdocument root whose controls element holds one control element per control, filled by the
 * saver XmlControlSavers returns for that control's TypeIdentity. Only Save adds the controlpanel
 * element built by SaveTemplateLevelNode. The two Update methods reload the file through
 * XmlValidater and rewrite it. Each public method logs a failure and rethrows it.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using NordaTor.Utility;
using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Common.DesignArea;
using NordaTor.TMS.Common.TicketPropertis;

namespace NordaTor.TMS.Common.SaversAndLoaders.XmlFormat
{
    /// <summary>
    /// Holds no fields; each call builds its own XmlDocument and XmlControlSavers, so calls do not
    /// affect one another.
    /// </summary>
    internal class XmlSaver:ISaver
    {
        #region 保存到模板文件

        /// <summary>
        /// 保存打印模板
        /// </summary>
        /// <param name="fileName"></param>
        public void Save(string fileName, BaseControlPanel mControlPanel)
        {
            try
            {
                XmlDocument doc = new XmlDocument();

                // With the document still empty, DocumentElement is null, and InsertBefore with a
                // null reference adds the declaration at the end, which here is the first
                // position, ahead of the root appended next.
                XmlDeclaration xmldecl = doc.CreateXmlDeclaration("1.0", null, null);
                doc.InsertBefore(xmldecl, doc.DocumentElement);
                XmlNode Node = doc.AppendChild(doc.CreateNode(XmlNodeType.Element, "ticketdocument", ""));

                XmlNode controlPanelNode = Node.AppendChild(doc.CreateNode(XmlNodeType.Element, "controlpanel", ""));
                // controlpanel is filled before any control is written, and this call may also
                // give the panel a new TicketID.
                SaveTemplateLevelNode(controlPanelNode, mControlPanel);

                XmlNode controlsNode = Node.AppendChild(doc.CreateNode(XmlNodeType.Element, "controls", ""));

                XmlNode newNode = null;
                XmlControlSavers xcss = new XmlControlSavers();                
                BaseControl control = null;

                // 保存所有打印模板上的控件的属性
                // 因为保存时按照逆序方式读取控件的，所以设计模式下，控件重叠时上放控件在下
                // 控件打印时按照顺序方式打印控件，所以打印时，上放控件在上
                for (int i = mControlPanel.BaseControlsList.Count - 1; i >= 0; i--)
                {
                    // Example: with BaseControlsList holding A, B, C, the controls element
                    // receives C, then B, then A.
                    control = mControlPanel.BaseControlsList[i];
                    // If no usable IControlSaver comes back for a control's TypeIdentity, the loop
                    // throws before the writer is opened, so an existing file at fileName is left
                    // as it was.
                    IControlSaver ics = (IControlSaver)xcss[control.TypeIdentity];
                    newNode = controlsNode.AppendChild(doc.CreateNode(XmlNodeType.Element, "control", ""));
                    ics.SaveToXMLNode(doc, newNode, control);
                }

                // 写入文件
                using (XmlTextWriter writer = new XmlTextWriter(fileName, Encoding.Unicode))
                {
                    // The writer was created with Encoding.Unicode, so the file is UTF-16, and it
                    // creates or overwrites the file at fileName; Indented only adds whitespace
                    // between elements.
                    writer.Formatting = Formatting.Indented;
                    doc.WriteTo(writer);
                    writer.Close();
                }
            }
            catch (Exception err)
            {
                // Logs the type's full name with the message, then rethrows the same exception
                // object, so the caller sees the original exception type rather than a
                // TMSException.
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile,
                    this.GetType().FullName + ".Save()  " + err.Message);
                throw err;
            }
        }

        /// <summary>
        /// 更新打印模板保存的打印机名和打印纸名
        /// </summary>
        /// <param name="fileName">模板文件名</param>
        /// <param name="printerName">打印机名</param>
        /// <param name="paperName">打印纸名</param> 
        /// <returns>如果出现错误，则返回错误信息，如果正确，则返回空字符串</returns>
        public string UpdatePrintSetting(string fileName, string printerName, string paperName)
        {
            try
            {
                // 验证文件是否符合规格            
                XmlValidater xv = new XmlValidater();
                string err = "";
                // ValidateDefineFromFile returns null and fills err when the file fails its check;
                // that case becomes a returned message rather than an exception, and the file is
                // not touched.
                XmlDocument doc = xv.ValidateDefineFromFile(fileName, out err);
                if (doc == null)
                {
                    return "加载前检查文件格式时出现错误！" +
                        "\r\n错误信息：" + err;
                }

                // 设置控件的属性
                XmlNode node = doc.SelectSingleNode("ticketdocument/controlpanel/printsetting/printername");
                // If the printsetting path is absent, node is null and this line throws
                // NullReferenceException, which the catch logs and rethrows before the file is
                // deleted.
                node.InnerText = printerName;

                node = doc.SelectSingleNode("ticketdocument/controlpanel/printsetting/papername");
                node.InnerText = paperName;

                // 删除原来文件
                File.Delete(fileName);

                //文件写入
                using (XmlTextWriter writer = new XmlTextWriter(fileName, Encoding.Unicode))
                {
                    // The original file has already been deleted at this point, so the in-memory
                    // doc is the only copy until this write completes; output is UTF-16 and
                    // indented as in Save.
                    writer.Formatting = Formatting.Indented;
                    doc.WriteTo(writer);
                    writer.Close();
                }

                // Success returns the empty string, while a failed format check returns a message
                // with a fixed prefix, so the result alone tells the two apart.
                return "";
            }
            catch (Exception err)
            {
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile,
                    this.GetType().FullName + ".UpdatePrintSetting()  " + err.Message);
                throw err;
            }
        }

        /// <summary>
        /// 更新打印模板保存的打印偏移值
        /// </summary>
        /// <param name="fileName">模板文件名</param>
        /// <param name="vertical">垂直偏移值</param>
        /// <param name="horizontal">水平偏移值</param> 
        /// <returns>如果出现错误，则返回错误信息，如果正确，则返回空字符串</returns>
        public string UpdatePrintOffset(string fileName, decimal vertical, decimal horizontal)
        {
            try
            {
                // 验证文件是否符合规格            
                XmlValidater xv = new XmlValidater();
                string err = "";
                XmlDocument doc = xv.ValidateDefineFromFile(fileName, out err);
                if (doc == null)
                {
                    return "加载前检查文件格式时出现错误！" +
                        "\r\n错误信息：" + err;
                }

                // 设置控件的属性
                XmlNode node = doc.SelectSingleNode("ticketdocument/controlpanel/printoffset/vertical");
                // decimal.ToString() follows the current culture, so the stored text uses its
                // decimal separator, for example 1.5 may be written as 1,5; the offsets written by
                // Save behave the same way.
                node.InnerText = vertical.ToString();

                node = doc.SelectSingleNode("ticketdocument/controlpanel/printoffset/horizontal");
                // The order of these two edits does not matter, since both elements are found by
                // path, though Save writes horizontal before vertical.
                node.InnerText = horizontal.ToString();

                // 删除原来文件
                File.Delete(fileName);

                //文件写入
                using (XmlTextWriter writer = new XmlTextWriter(fileName, Encoding.Unicode))
                {
                    writer.Formatting = Formatting.Indented;
                    doc.WriteTo(writer);
                    writer.Close();
                }

                return "";
            }
            catch (Exception err)
            {
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile,
                    this.GetType().FullName + ".UpdatePrintOffset()  " + err.Message);
                throw err;
            }
        }

        /// <summary>
        /// 把当前模板上被选中控件转换为xml格式的字符串，用于复制和粘贴操作
        /// </summary>
        /// <returns></returns>
        public string GetCopyControlString(BaseControlPanel mControlPanel)
        {
            try
            {
                // An empty panel returns the empty string at once, the same result as a panel
                // whose selection holds nothing that can be copied.
                if (mControlPanel.BaseControlsList.Count == 0)
                    return "";

                XmlDocument doc = new XmlDocument();
                XmlNode rootNode = null;
                rootNode = doc.AppendChild(doc.CreateNode(XmlNodeType.Element, "ticketdocument", ""));
                // rootNode is reassigned to the new controls element, so copied controls go under
                // ticketdocument/controls; this string has no declaration and no controlpanel
                // element, unlike a saved file.
                rootNode = rootNode.AppendChild(doc.CreateNode(XmlNodeType.Element, "controls", ""));

                XmlNode newNode = null;
                bool hasControlsSelected = false;
                BaseControl control = null;
                XmlControlSavers xcss = new XmlControlSavers();               

                // 保存所有打印模板上的控件的属性
                // 因为保存时按照逆序方式读取控件的，所以设计模式下，控件重叠时上放控件在下
                // 控件打印时按照顺序方式打印控件，所以打印时，上放控件在上
                for (int i = mControlPanel.BaseControlsList.Count - 1; i >= 0; i--)
                {
                    // 只对被选中的控件进行复制
                    if (mControlPanel.BaseControlsList[i].Selected
                        && !(mControlPanel.BaseControlsList[i] is AlignLineControl))
                    {
                        // Align lines are skipped even when selected, so the copied text never
                        // contains one, and the reverse loop keeps the same order as Save.
                        control = mControlPanel.BaseControlsList[i];
                        IControlSaver ics = (IControlSaver)xcss[control.TypeIdentity];
                        newNode = rootNode.AppendChild(doc.CreateNode(XmlNodeType.Element, "control", ""));
                        ics.SaveToXMLNode(doc, newNode, control);

                        hasControlsSelected = true;
                    }
                }

                // Example: a selection of two align lines and nothing else leaves
                // hasControlsSelected false, so the result is the empty string.
                if (!hasControlsSelected)
                    return "";

                // 输出为字符串
                using (StringWriter stringWriter = new StringWriter())
                {
                    using (XmlTextWriter writer = new XmlTextWriter(stringWriter))
                    {
                        // An XmlTextWriter over a TextWriter takes its encoding from that writer;
                        // Flush moves any buffered output into stringWriter before ToString reads
                        // it.
                        writer.Formatting = Formatting.Indented;
                        doc.WriteTo(writer);
                        writer.Flush();
                    }

                    return stringWriter.ToString();
                }
            }
            catch (Exception err)
            {
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile,
                    this.GetType().FullName + ".GetCopyControlString()  " + err.Message);
                throw err;
            }
        }
        #endregion

        #region 获取在XML文档中，当前打印模板的各种属性节点
        /// <summary>
        /// 根据当前模板保存各个属性节点
        /// </summary>
        /// <param name="controlPanelNode"></param>
        private void SaveTemplateLevelNode(XmlNode controlPanelNode, BaseControlPanel mControlPanel)
        {
            // The document comes from the node's OwnerDocument, so every element created here
            // belongs to the same document as controlPanelNode.
            XmlDocument doc = controlPanelNode.OwnerDocument;

            // 设置打印模板的版本
            controlPanelNode.AppendChild(doc.CreateNode(XmlNodeType.Element, "templateversion", ""))
                    .InnerText = "2009-03-09";

            // A null TicketID throws here; an empty one is replaced on the panel itself with a new
            // GUID string, so saving changes the panel and later saves reuse that ID.
            if (mControlPanel.TicketID.Length == 0)
                mControlPanel.TicketID = Guid.NewGuid().ToString();

            // 录入单ID
            controlPanelNode.AppendChild(doc.CreateNode(XmlNodeType.Element, "id", ""))
                .InnerText = mControlPanel.TicketID;

            // 录入单名称
            controlPanelNode.AppendChild(doc.CreateNode(XmlNodeType.Element, "templatename", ""))
                .InnerText = mControlPanel.TicketTemplateName;

            // 录入单说明
            controlPanelNode.AppendChild(doc.CreateNode(XmlNodeType.Element, "detail", ""))
                .InnerText = mControlPanel.TicketDetail;

            // 数据表SQL
            controlPanelNode.AppendChild(doc.CreateNode(XmlNodeType.Element, "createtablesql", ""))
                .InnerText = mControlPanel.CreateTableSQL;

            // 汇总定义明细数据
            XmlNode datasumdefinesNode = null;
            datasumdefinesNode = controlPanelNode.AppendChild(doc.CreateNode(XmlNodeType.Element, "datasumdefine", ""));
            // i is shared by the three loops that follow, each of which starts it again at zero.
            int i = 0;
            for (i = 0; i < mControlPanel.DataSumDefines.Count; i++ )
            {
                // Each DataSumDefines entry is cast to SumFunctionDefineProperty and builds its
                // own node; an entry of another type throws InvalidCastException, which ends the
                // whole Save.
                datasumdefinesNode.AppendChild(((SumFunctionDefineProperty)mControlPanel.DataSumDefines[i]).CreateSumFunctionNode(doc));               
            }

            // 控件模板属性
            controlPanelNode.AppendChild(doc.CreateNode(XmlNodeType.Element, "showgrid", ""))
                .InnerText = mControlPanel.ShowGrid.ToString();
            // The grid color, like the back color below, is stored as Base64 text of the bytes
            // SerializeHelper.SerializeObject returns, not as a readable name or number.
            controlPanelNode.AppendChild(doc.CreateNode(XmlNodeType.Element, "gridcolor", ""))
                .InnerText = Convert.ToBase64String(SerializeHelper.SerializeObject(mControlPanel.GridColor));
            controlPanelNode.AppendChild(doc.CreateNode(XmlNodeType.Element, "gridsize", ""))
                .InnerText = mControlPanel.GridSize.ToString();
            controlPanelNode.AppendChild(doc.CreateNode(XmlNodeType.Element, "drawpositionline", ""))
                .InnerText = mControlPanel.DrawPositionLine.ToString();
            controlPanelNode.AppendChild(doc.CreateNode(XmlNodeType.Element, "backcolor", ""))
                .InnerText = Convert.ToBase64String(SerializeHelper.SerializeObject(mControlPanel.BackColor));
            controlPanelNode.AppendChild(doc.CreateNode(XmlNodeType.Element, "ticketnocontrol", ""))
                .InnerText = mControlPanel.TicketNOControl;

            // 保存数据源
            XmlNode datasourceNode = controlPanelNode.AppendChild(doc.CreateNode(XmlNodeType.Element, "datasource", ""));
            // 保存数据源项
            XmlNode dataSourceItemsNode = datasourceNode.AppendChild(doc.CreateNode(XmlNodeType.Element, "datasourceitems", ""));
            XmlNode datasourceitemNode = null;
            // An empty DataSourceItems list still writes empty datasource and datasourceitems
            // elements; each item writes its name, the type name from ExpressionValue.GetTypeName,
            // its caption and its default value, in that order.
            for (i = 0; i < mControlPanel.DataSource.DataSourceItems.Count; i++)
            {
                datasourceitemNode = dataSourceItemsNode.AppendChild(doc.CreateNode(XmlNodeType.Element, "datasourceitem", ""));
                datasourceitemNode.AppendChild(doc.CreateNode(XmlNodeType.Element, "itemname", ""))
                    .InnerText = mControlPanel.DataSource.DataSourceItems[i].Name;
                datasourceitemNode.AppendChild(doc.CreateNode(XmlNodeType.Element, "itemtype", ""))
                    .InnerText = NordaTor.Common.Expression.PhraseAnalyzer.ExpressionValue.GetTypeName(mControlPanel.DataSource.DataSourceItems[i].DataType);
                datasourceitemNode.AppendChild(doc.CreateNode(XmlNodeType.Element, "itemcaption", ""))
                    .InnerText = mControlPanel.DataSource.DataSourceItems[i].Caption;
                datasourceitemNode.AppendChild(doc.CreateNode(XmlNodeType.Element, "itemdefaultvalue", ""))
                    .InnerText = mControlPanel.DataSource.DataSourceItems[i].DefaultValue;
            }

            // 保存模板变量
            XmlNode templateVariablesNode = controlPanelNode.AppendChild(doc.CreateNode(XmlNodeType.Element, "templatevariables", ""));
            XmlNode templateVariableNode = null;
            // Template variables follow the same four-field pattern as data source items, under
            // vname, vtype, vcaption and vdefaultvalue.
            for (i = 0; i < mControlPanel.TemplateVariables.Count; i++)
            {
                templateVariableNode = templateVariablesNode.AppendChild(doc.CreateNode(XmlNodeType.Element, "templatevariable", ""));
                templateVariableNode.AppendChild(doc.CreateNode(XmlNodeType.Element, "vname", ""))
                    .InnerText = mControlPanel.TemplateVariables[i].Name;
                templateVariableNode.AppendChild(doc.CreateNode(XmlNodeType.Element, "vtype", ""))
                    .InnerText = NordaTor.Common.Expression.PhraseAnalyzer.ExpressionValue.GetTypeName(mControlPanel.TemplateVariables[i].DataType);
                templateVariableNode.AppendChild(doc.CreateNode(XmlNodeType.Element, "vcaption", ""))
                    .InnerText = mControlPanel.TemplateVariables[i].Caption;
                templateVariableNode.AppendChild(doc.CreateNode(XmlNodeType.Element, "vdefaultvalue", ""))
                    .InnerText = mControlPanel.TemplateVariables[i].DefaultValue;
            }

            // 保存模板录入时修改表单属性允许使用的密码
            controlPanelNode.AppendChild(doc.CreateNode(XmlNodeType.Element, "editpwd", ""))
                    .InnerText = mControlPanel.EditPwd;

            //  保存设计区域的大小
            XmlNode tztNode = controlPanelNode.AppendChild(doc.CreateNode(XmlNodeType.Element, "templatesize", ""));
            tztNode.AppendChild(doc.CreateNode(XmlNodeType.Element, "width", ""))
                .InnerText = mControlPanel.DesignAreaWidth.ToString();
            tztNode.AppendChild(doc.CreateNode(XmlNodeType.Element, "height", ""))
                .InnerText = mControlPanel.DesignAreaHeight.ToString();

            // 打印机和打印纸1.2.1008.0009增加
            XmlNode printSettingNode = controlPanelNode.AppendChild(doc.CreateNode(XmlNodeType.Element, "printsetting", ""));
            // The printername and papername elements under printsetting are the ones
            // UpdatePrintSetting later finds by path, so renaming them here breaks that method for
            // new files; the value comes from PrinterMame as it stands.
            printSettingNode.AppendChild(doc.CreateNode(XmlNodeType.Element, "printername", ""))
                .InnerText = mControlPanel.PrinterMame;
            printSettingNode.AppendChild(doc.CreateNode(XmlNodeType.Element, "papername", ""))
                .InnerText = mControlPanel.PaperName;

            // 打印偏移值1.2.1008.0014增加
            XmlNode printOffsetNode = controlPanelNode.AppendChild(doc.CreateNode(XmlNodeType.Element, "printoffset", ""));
            // horizontal takes PrintOffsetX and vertical takes PrintOffsetY; UpdatePrintOffset
            // rewrites these same two elements by name.
            printOffsetNode.AppendChild(doc.CreateNode(XmlNodeType.Element, "horizontal", ""))
                .InnerText = mControlPanel.PrintOffsetX.ToString();
            printOffsetNode.AppendChild(doc.CreateNode(XmlNodeType.Element, "vertical", ""))
                .InnerText = mControlPanel.PrintOffsetY.ToString();
        }
        #endregion
    }
}
