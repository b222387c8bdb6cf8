/*
 * Writes design-area controls to XML through a chain of saver classes, where each class adds the
 * properties of one control type. SaveToXMLNode puts identity elements (class, type, name, alias)
 * under the control node and then appends a "properties" child, which it passes to the virtual
 * SaveProperyNode. Each override calls its base first, so the common elements come first and
 * subtype elements follow in Base, Rectangle, Label, Date order. Colors and fonts are stored as
 * Base64 of SerializeHelper output, enums as integers, and other values through ToString. Every
 * method logs any exception to the error log and rethrows it as a TMSException.
 */
using System;
using System.Xml;
using NordaTor.TMS.Common.Forms.BaseForms;
using NordaTor.Utility;
using NordaTor.TMS.Common.DesignArea;
using NordaTor.TMS.Common.AppException;
using NordaTor.TMS.Common.Controls;

namespace NordaTor.TMS.Common.SaversAndLoaders.XmlFormat.ControlSavers
{
    /// <summary>
    /// 基本控件保存类
    /// </summary>
    public class BaseSaver
    {
        /// <summary>
        /// 当前类的名称,用于异常等的处理
        /// </summary>
        protected string ClassName
        {
            // GetType() gives the runtime type, so a message raised in an inherited method names
            // the derived saver, such as DateSaver, and not BaseSaver.
            get{ return this.GetType().FullName; }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public BaseSaver()
        {
        }

        /// <summary>
        /// 根据矩形控件的属性设置，生成用于保存操作的XML节点：control节点
        /// </summary>
        public void SaveToXMLNode(XmlDocument doc, XmlNode controlNode, BaseControl control)
        {
            try
            {              
                // Identity elements are appended before the properties element, so they come first
                // among the control node's children.
                this.SaveClassNode(doc, controlNode, control);//保存类别等节点
                // AppendChild returns the node it attached, so propertiesNode is the live element
                // in the document, and SaveProperyNode's controlNode parameter receives this
                // properties element, not the control node itself.
                XmlNode propertiesNode = controlNode.AppendChild(
                    this.GetNewNode(doc, "properties", ""));
                // This dispatches to the most-derived override, so the saver's runtime type
                // decides which property elements are written.
                this.SaveProperyNode(doc, propertiesNode, control);//保存属性节点
            }
            catch( Exception exp )
            {
                // Failures are wrapped at every level. For example, if GetNewNode fails for a date
                // control, it is logged and wrapped in GetNewNode, then again in each of the four
                // SaveProperyNode levels, then here, giving six log entries and a nested message.
                string msg = this.ClassName + ".SaveToXMLNode()在 根据矩形控件的属性设置，生成用于保存操作的XML节点：control节点 时出现错误！";
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile,msg + "\r\n错误信息：" + exp.Message);
                TMSException outExp = new TMSException(msg + "错误描述： " + exp.Message);
                throw outExp;
            }

        }

        /// <summary>
        /// 根据控件的属性设置，保存类别等节点
        /// </summary>
        /// <param name="doc">XML文档</param>
        /// <param name="controlNode">控件的根节点</param>
        /// <param name="control">控件对象</param>
        protected void SaveClassNode(XmlDocument doc, XmlNode controlNode, BaseControl control)
        {
            try
            {
                // This stores the full runtime type name of the control, for example the derived
                // date control's class name, not BaseControl.
                controlNode.AppendChild(this.GetNewNode(doc, "class", control.GetType().FullName));
                controlNode.AppendChild(this.GetNewNode(doc, "type", control.TypeIdentity));
                controlNode.AppendChild(this.GetNewNode(doc, "name", control.Name));
                controlNode.AppendChild(this.GetNewNode(doc, "alias", control.Alias));

            }
            catch( Exception exp )
            {
                string msg = this.ClassName + ".SaveClassNode()在 根据控件的属性设置，保存类别等节点 时出现错误！";
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile,msg + "\r\n错误信息：" + exp.Message);
                TMSException outExp = new TMSException(msg + "错误描述： " + exp.Message);
                throw outExp;
            }
        }

        /// <summary>
        /// 根据控件的属性设置，保存属性节点
        /// </summary>
        /// <param name="doc">XML文档</param>
        /// <param name="controlNode">控件的根节点</param>
        /// <param name="control">控件对象</param>
        protected virtual void SaveProperyNode(XmlDocument doc, XmlNode controlNode, BaseControl control)
        {
            try
            {
                //保存控件所包含的属性子节点
                controlNode.AppendChild(this.GetNewNode(
                    doc,"Display",control.Display.ToString()));            
                controlNode.AppendChild(this.GetNewNode(
                    doc,"Preview",control.Preview.ToString()));            
                controlNode.AppendChild(this.GetNewNode(
                    doc,"Print",control.Print.ToString()));            
                controlNode.AppendChild(this.GetNewNode(
                    doc,"Selected",control.Selected.ToString()));
                controlNode.AppendChild(this.GetNewNode(
                    doc, "FormatStandard", control.FormatStandard.ToString()));
                // The color is turned into bytes by SerializeHelper and then Base64-encoded, so
                // the binary data fits in element text.
                controlNode.AppendChild(this.GetNewNode(
                    doc,"BorderColor",System.Convert.ToBase64String(
                    SerializeHelper.SerializeObject(control.BorderColor))));            
                controlNode.AppendChild(this.GetNewNode(
                    doc,"BorderWidth",control.BorderWidth.ToString()));            
                controlNode.AppendChild(this.GetNewNode(
                    doc,"BackColor",System.Convert.ToBase64String(
                    SerializeHelper.SerializeObject(control.BackColor))));            
                controlNode.AppendChild(this.GetNewNode(
                    doc,"Transparence",control.Transparence.ToString()));            
                controlNode.AppendChild(this.GetNewNode(
                    doc,"Locked",control.Locked.ToString()));            
                // x, y, Width and Height are grouped in a Rectangle child element; the element
                // names differ in case (x, y vs Width, Height) and must be matched exactly when
                // read back.
                XmlNode RectangleNode = controlNode.AppendChild(
                    this.GetNewNode(doc,"Rectangle",""));
                RectangleNode.AppendChild(this.GetNewNode(
                    doc,"x",control.X.ToString()));
                RectangleNode.AppendChild(this.GetNewNode(
                    doc,"y",control.Y.ToString()));
                RectangleNode.AppendChild(this.GetNewNode(
                    doc,"Width",control.Width.ToString()));
                RectangleNode.AppendChild(this.GetNewNode(
                    doc,"Height",control.Height.ToString()));
                controlNode.AppendChild(this.GetNewNode(
                    doc,"TabIndex",control.TabIndex.ToString()));
                controlNode.AppendChild(this.GetNewNode(
                    doc,"ReadOnly",control.ReadOnly.ToString()));

                // A missing align line is written as an empty element instead of being left out,
                // so all four align elements are always present and an empty text means no line.
                if( control.HAlignLineTop != null )
                {
                    controlNode.AppendChild(this.GetNewNode(
                        doc,"HAlignLineTop",control.HAlignLineTop.AlignLineID));
                }
                else
                {
                    controlNode.AppendChild(this.GetNewNode(
                        doc,"HAlignLineTop",""));
                }

                if( control.HAlignLineBottom != null )
                {
                    controlNode.AppendChild(this.GetNewNode(
                        doc,"HAlignLineBottom",control.HAlignLineBottom.AlignLineID));
                }
                else
                {
                    controlNode.AppendChild(this.GetNewNode(
                        doc,"HAlignLineBottom",""));
                }

                if( control.VAlignLineLeft != null )
                {
                    controlNode.AppendChild(this.GetNewNode(
                        doc,"VAlignLineLeft",control.VAlignLineLeft.AlignLineID));
                }
                else
                {
                    controlNode.AppendChild(this.GetNewNode(
                        doc,"VAlignLineLeft",""));
                }

                if( control.VAlignLineRight != null )
                {
                    controlNode.AppendChild(this.GetNewNode(
                        doc,"VAlignLineRight",control.VAlignLineRight.AlignLineID));
                }
                else
                {
                    controlNode.AppendChild(this.GetNewNode(
                        doc,"VAlignLineRight",""));
                }
            }
            catch( Exception exp )
            {
                string msg = this.ClassName + ".SaveProperyNode()在 根据控件的属性设置，保存属性节点 时出现错误！";
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile,msg + "\r\n错误信息：" + exp.Message);
                TMSException outExp = new TMSException(msg + "错误描述： " + exp.Message);
                throw outExp;
            }
        }

        /// <summary>
        /// 创建一个指定名称和文本的元素节点
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="nodeName"></param>
        /// <param name="nodeText"></param>
        /// <returns></returns>
        protected XmlNode GetNewNode(XmlDocument doc, string nodeName, string nodeText)
        {
            try
            {
                XmlNode newNode = null;

                // The element is created with an empty namespace and is not attached; the caller
                // must append it. An invalid XML name makes CreateNode throw, and that is wrapped
                // below.
                newNode = doc.CreateNode(XmlNodeType.Element,nodeName,"");
                // InnerText escapes markup characters, so values such as a Formula containing '<'
                // or '&' are stored as text and not read as child markup.
                newNode.InnerText = nodeText;

                return newNode;
            }
            catch( Exception exp )
            {
                string msg = this.ClassName + ".GetNewNode()在 创建一个指定名称和文本的元素节点 时出现错误！";
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile,msg + "\r\n错误信息：" + exp.Message);
                TMSException outExp = new TMSException(msg + "错误描述： " + exp.Message);
                throw outExp;
            }
        }
    }

    /// <summary>
    /// 矩形控件保存类
    /// </summary>
    public class RectangleSaver : BaseSaver, IControlSaver
    {
        /// <summary>
        /// 根据控件的属性设置，保存属性节点
        /// </summary>
        /// <param name="doc">XML文档</param>
        /// <param name="controlNode">控件的根节点</param>
        /// <param name="control">控件对象</param>                
        protected override void SaveProperyNode(XmlDocument doc, XmlNode controlNode, BaseControl control)
        {
            try
            {
                base.SaveProperyNode( doc, controlNode, control );
                // The cast throws InvalidCastException for other control types, and that is
                // wrapped as a TMSException. Because LabelSaver and DateSaver reach this override
                // through base calls, their controls must also be castable to RectangleControl.
                RectangleControl tempControl = (RectangleControl)control;
                controlNode.AppendChild(base.GetNewNode(
                    doc,"DisplayBorder",tempControl.DisplayBorder.ToString()));
                controlNode.AppendChild(base.GetNewNode(
                    doc, "PreviewPrintBorder", tempControl.PreviewPrintBorder.ToString()));
            }
            catch( Exception exp )
            {
                string msg = this.ClassName + ".SaveProperyNode()在 根据控件的属性设置，保存属性节点 时出现错误！";
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile,msg + "\r\n错误信息：" + exp.Message);
                TMSException outExp = new TMSException(msg + "错误描述： " + exp.Message);
                throw outExp;
            }
        }

    }

    /// <summary>
    /// 标签控件保存类
    /// </summary>
    public class LabelSaver : RectangleSaver, IControlSaver
    {
        /// <summary>
        /// 根据控件的属性设置，保存属性节点
        /// </summary>
        /// <param name="doc">XML文档</param>
        /// <param name="controlNode">控件的根节点</param>
        /// <param name="control">控件对象</param>                
        protected override void SaveProperyNode(XmlDocument doc, XmlNode controlNode, BaseControl control)
        {
            try
            {
                base.SaveProperyNode( doc, controlNode, control );
                LabelControl tempControl = (LabelControl)control;
                controlNode.AppendChild(base.GetNewNode(
                    doc,"Text",tempControl.Text));
                controlNode.AppendChild(base.GetNewNode(
                    doc,"Font",System.Convert.ToBase64String(
                    SerializeHelper.SerializeObject(tempControl.Font))));
                // Enums are written as their integer values, not their names, so the stored
                // numbers depend on the enum member values.
                controlNode.AppendChild(base.GetNewNode(
                    doc,"Alignment", System.Convert.ToInt32(tempControl.Alignment).ToString()));
                // this.GetNewNode and base.GetNewNode call the same method, because GetNewNode is
                // not virtual and no subclass hides it.
                controlNode.AppendChild(this.GetNewNode(
                    doc,"LineAlignment", System.Convert.ToInt32(tempControl.LineAlignment).ToString()));
                controlNode.AppendChild(base.GetNewNode(
                    doc,"RightToLeft",tempControl.RightToLeft.ToString()));
                controlNode.AppendChild(this.GetNewNode(
                    doc,"Vertical", tempControl.Vertical.ToString()));
                controlNode.AppendChild(base.GetNewNode(
                    doc,"AutoWrap",tempControl.AutoWrap.ToString()));
                controlNode.AppendChild(base.GetNewNode(
                    doc,"ForeColor",System.Convert.ToBase64String(
                    SerializeHelper.SerializeObject(tempControl.ForeColor))));
                controlNode.AppendChild(base.GetNewNode(
                    doc,"MustInputDataBeforePrint",tempControl.MustInputDataBeforePrint.ToString()));
                controlNode.AppendChild(base.GetNewNode(
                    doc, "BorderStyle", System.Convert.ToInt32(tempControl.BorderStyle).ToString()));
                // Text and Formula go in as plain strings, with no encoding beyond the XML
                // escaping done by InnerText.
                controlNode.AppendChild(base.GetNewNode(
                    doc, "Formula", tempControl.Formula ));
                controlNode.AppendChild(base.GetNewNode(
                    doc, "PrintData", tempControl.PrintData.ToString() ));
            }
            catch( Exception exp )
            {
                string msg = this.ClassName + ".SaveProperyNode()在 根据控件的属性设置，保存属性节点 时出现错误！";
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile,msg + "\r\n错误信息：" + exp.Message);
                TMSException outExp = new TMSException(msg + "错误描述： " + exp.Message);
                throw outExp;
            }
        }
    }

    /// <summary>
    /// 日期控件保存类
    /// </summary>
    public class DateSaver : LabelSaver, IControlSaver
    {
         /// <summary>
        /// 根据控件的属性设置，保存属性节点
        /// </summary>
        /// <param name="doc">XML文档</param>
        /// <param name="controlNode">控件的根节点</param>
        /// <param name="control">控件对象</param>                
        protected override void SaveProperyNode(XmlDocument doc, XmlNode controlNode, BaseControl control)
        {
            try
            {
                base.SaveProperyNode( doc, controlNode, control );
                DateControl tempControl = (DateControl)control;
                // BaseSaver has already written a ReadOnly element for every control, so a date
                // control's properties node holds two ReadOnly elements, and a reader that takes
                // the first match gets the earlier one.
                controlNode.AppendChild(base.GetNewNode(
                    doc,"ReadOnly",tempControl.ReadOnly.ToString()));
                controlNode.AppendChild(base.GetNewNode(
                    doc,"PrintDateName",tempControl.PrintDateName.ToString()));
                // The date is formatted by DateTimeEx.ToLongDataString, so whatever reads it back
                // must parse that same format.
                controlNode.AppendChild(base.GetNewNode(
                    doc,"Date",NordaTor.Utility.DateTimeEx.DateTimeEx.ToLongDataString(tempControl.Date)));
                controlNode.AppendChild(base.GetNewNode(
                    doc, "Format", tempControl.Format));
                controlNode.AppendChild(base.GetNewNode(
                    doc, "Style", tempControl.Style));
                controlNode.AppendChild(this.GetNewNode(
                    doc, "DisplayPreviewDateName", tempControl.DisplayPreviewDateName.ToString()));
                // Year, month and day positions are written as their ToString text, after the
                // format and style strings.
                controlNode.AppendChild(base.GetNewNode(
                    doc, "YearPosition", tempControl.YearPosition.ToString() ));
                controlNode.AppendChild(base.GetNewNode(
                    doc, "MonthPosition", tempControl.MonthPosition.ToString() ));
                controlNode.AppendChild(base.GetNewNode(
                    doc, "DayPosition", tempControl.DayPosition.ToString() ));
                controlNode.AppendChild(base.GetNewNode(
                    doc, "SupportThirteenMonth", tempControl.SupportThirteenMonth.ToString() ));
            }
            catch( Exception exp )
            {
                string msg = this.ClassName + ".SaveProperyNode()在 根据控件的属性设置，保存属性节点 时出现错误！";
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile,msg + "\r\n错误信息：" + exp.Message);
                TMSException outExp = new TMSException(msg + "错误描述： " + exp.Message);
                throw outExp;
            }
        }
    }
}
