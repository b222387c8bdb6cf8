/*
 * Reads a label control's saved settings from an XML property node after the rectangle loader has
 * applied the shared ones. Each child element is applied only when it is present with non-empty
 * text, so absent elements leave the control's constructor defaults. The template version decides
 * how the foreground colour is decoded and whether the old PrintBorder and DataBindingObject
 * elements are read. A failure of any cast, parse or deserialization is logged and rethrown as
 * TMSException.
 */
namespace NordaTor.TMS.Common.SaversAndLoaders.XmlFormat.ControlLoaders
{
    using System;
    using System.Xml;
    using System.Drawing;
    using NordaTor.TMS.Common;
    using NordaTor.TMS.Common.Controls;
    using NordaTor.TMS.Common.AppException;
    using NordaTor.Utility;

    /// <summary>
    /// 根据XML节点，加载标签控件的属性设置。
    /// </summary>
    public class LabelLoader : RectangleLoader, IControlLoader
    {
        /// <summary>
        /// 加载。
        /// </summary>
        /// <param name="tv"></param>
        /// <param name="propertyNode"></param>
        /// <param name="control"></param>
        protected override void Load(TemplateVersions tv, XmlNode propertyNode, BaseControl control)
        {
            try
            {
                #region 加载公共属性
                // Rectangle and base properties load first, and elements read below can overwrite
                // them, as PrintBorder does for PreviewPrintBorder.
                base.Load(tv, propertyNode, control);
                #endregion

                #region 加载各自的属性
                // A control that is not a LabelControl or subclass throws InvalidCastException
                // here, which the catch reports.
                LabelControl label = (LabelControl)control;

                //文本内容
                XmlNode node = null;
                node = propertyNode.SelectSingleNode("Text");
                if (node != null && node.InnerText.Length > 0)
                {
                    // Assigned through the Text property, so the error flag is cleared and
                    // ValuePropertyChanged is raised during loading.
                    label.Text = node.InnerText;
                }

                //文本字体
                node = propertyNode.SelectSingleNode("Font");
                if (node != null && node.InnerText.Length > 0)
                {
                    // Stored as Base64 of a serialized Font; assigning it through the property
                    // rebuilds the millimetre and pixel fonts.
                    label.Font = (Font)TemplateTypeBinder.Deserialize(Convert.FromBase64String(node.InnerText));
                }

                //文本水平对齐方式
                node = propertyNode.SelectSingleNode("Alignment");
                if (node != null && node.InnerText.Length > 0)
                {
                    // Stored as the enum's integer: 0 Near, 1 Center, 2 Far; other integers are
                    // cast as they are.
                    label.Alignment = (StringAlignment)(Convert.ToInt32(node.InnerText));
                }

                //文本垂直对齐方式
                node = propertyNode.SelectSingleNode("LineAlignment");
                if (node != null && node.InnerText.Length > 0)
                {
                    label.LineAlignment = (StringAlignment)(Convert.ToInt32(node.InnerText));
                }

                //水平翻转
                node = propertyNode.SelectSingleNode("RightToLeft");
                if (node != null && node.InnerText.Length > 0)
                {
                    // Convert.ToBoolean accepts True or False in any letter case; other text
                    // throws FormatException.
                    label.RightToLeft = Convert.ToBoolean(node.InnerText);
                }

                //垂直文本
                node = propertyNode.SelectSingleNode("Vertical");
                if (node != null && node.InnerText.Length > 0)
                {
                    label.Vertical = Convert.ToBoolean(node.InnerText);
                }

                //自动换行
                node = propertyNode.SelectSingleNode("AutoWrap");
                if (node != null && node.InnerText.Length > 0)
                {
                    label.AutoWrap = Convert.ToBoolean(node.InnerText);
                }

                //前景颜色
                node = propertyNode.SelectSingleNode("ForeColor");
                if (node != null && node.InnerText.Length > 0)
                {
                    // Two versions store a Base64 serialized Color, while V20060807 stores an ARGB
                    // integer, so -16777216 gives opaque black; for any other version the element
                    // is ignored and the default colour stays.
                    if (tv == TemplateVersions.V20090309 || tv == TemplateVersions.V20070309)
                    {
                        label.ForeColor = (Color)TemplateTypeBinder.Deserialize(Convert.FromBase64String(node.InnerText));
                    }
                    else if (tv == TemplateVersions.V20060807)
                    {
                        label.ForeColor = Color.FromArgb(Convert.ToInt32(node.InnerText));
                    }
                }

                //打印前必须填
                node = propertyNode.SelectSingleNode("MustInputDataBeforePrint");
                if (node != null && node.InnerText.Length > 0)
                {
                    label.MustInputDataBeforePrint = Convert.ToBoolean(node.InnerText);
                }

                //编辑边框
                node = propertyNode.SelectSingleNode("BorderStyle");
                if (node != null && node.InnerText.Length > 0)
                {
                    // Integer of the Windows Forms BorderStyle enum: 0 None, 1 FixedSingle, 2
                    // Fixed3D.
                    label.BorderStyle = (System.Windows.Forms.BorderStyle)(Convert.ToInt32(node.InnerText));
                }

                //数据函数公式
                node = propertyNode.SelectSingleNode("Formula");
                if (node != null && node.InnerText.Length > 0)
                {
                    label.Formula = node.InnerText;
                }

                //打印数值
                node = propertyNode.SelectSingleNode("PrintData");
                if (node != null && node.InnerText.Length > 0)
                {
                    label.PrintData = Convert.ToBoolean(node.InnerText);
                }

                //预览时打印边框
                //老版本中只有PrintBorder的属性，现在生成的控件中没有该属性了，由DisplayBorder和PreviewPrintBorder和PrintData替代
                //显示边框在老版本中的Border属性是对应DisplayBorder和PreviewPrintBorder的，而PreviewPrintBorder老版本中没有，所以需要对应加载PreviewPrintBorder
                if (tv == TemplateVersions.V20070309)
                {
                    // Read only for V20070309; the old PrintBorder value overrides any
                    // PreviewPrintBorder the rectangle loader set.
                    node = propertyNode.SelectSingleNode("PrintBorder");
                    if (node != null && node.InnerText.Length > 0)
                    {
                        label.PreviewPrintBorder = Convert.ToBoolean(node.InnerText);
                    }
                }

                //绑定数据
                //老版本中有DataBindingObject属性来存储公式，新版本中没有该属性了，由：Formula和DataType来替代
                //Formula的数据可以从老版本的DataBindingObject属性中获取
                if (tv == TemplateVersions.V20060807)
                {
                    // Read only for V20060807, and after the Formula element, so a non-empty
                    // DataBindingObject replaces any formula read above.
                    node = propertyNode.SelectSingleNode("DataBindingObject");
                    if (node != null && node.InnerText.Length > 0)
                    {
                        label.Formula = node.InnerText;
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                string exMessage = this.ClassName + ".Load()在 " + "根据标签控件的属性设置，生成用于保存操作的XML节点：control节点" + " 时出现错误！";

                //记录错误到错误日志文件
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, exMessage + "\r\n错误信息：" + ex.Message);
                //抛出异常
                TMSException tmsException = new TMSException(exMessage + "错误描述： " + ex.Message);
                throw tmsException;
            }
        }

    }
}
