/*
 * Reads a currency control's saved properties from its XML property element, on top of what the
 * label loader has already applied. Each child element is optional: a missing or empty element
 * leaves the property as it was. Some elements are read differently, or only, depending on the
 * template version.
 */
using System;
using System.Xml;
using NordaTor.TMS.Common.Controls;

namespace NordaTor.TMS.Common.SaversAndLoaders.XmlFormat.ControlLoaders
{
	public class CurrencyLoader : LabelLoader, IControlLoader
	{
		protected override void Load(TemplateVersions tv, XmlNode propertyNode, BaseControl control)
		{
			try
			{
				// Base label properties are loaded first, so values set below override any
				// overlap.
				base.Load(tv, propertyNode, control);
				
				CurrencyControl cc = (CurrencyControl)control;
				
				XmlNode node = null;
				
				node = propertyNode.SelectSingleNode("ReadOnly");
				// Convert.ToBoolean accepts only true or false text, ignoring case; anything else
				// throws and reaches the catch below.
				if(node != null && node.InnerText.Length > 0)
				{
					cc.ReadOnly = System.Convert.ToBoolean(node.InnerText);
				}
				
				node = propertyNode.SelectSingleNode("DisplayCurrencySymbol");
				if(node != null && node.InnerText.Length > 0)
				{
					cc.DisplayCurrencySymbol = System.Convert.ToBoolean(node.InnerText);
				}
				
				node = propertyNode.SelectSingleNode("CurrencySymbol");
				if(node != null && node.InnerText.Length > 0)
				{
					cc.CurrencySymbol = node.InnerText;
				}

				node = propertyNode.SelectSingleNode("DisplayCurrencyName");
				if(node != null && node.InnerText.Length > 0)
				{
					cc.DisplayCurrencyName = System.Convert.ToBoolean(node.InnerText);
				}
				
				node = propertyNode.SelectSingleNode("GridColor");
				if(node != null && node.InnerText.Length > 0)
				{
					// The grid color is stored base64-serialized in the two newer versions and as
					// an ARGB integer in V20060807; for any other version the element is ignored.
					if(tv == TemplateVersions.V20090309 || tv == TemplateVersions.V20070309)
					{
						cc.GridColor = (System.Drawing.Color)TemplateTypeBinder.Deserialize(System.Convert.FromBase64String(node.InnerText));
					}
					else if(tv == TemplateVersions.V20060807)
					{
						cc.GridColor = System.Drawing.Color.FromArgb(System.Convert.ToInt32(node.InnerText));
					}
				}
				
				node = propertyNode.SelectSingleNode("MaxCurrency");
				if(node != null && node.InnerText.Length > 0)
				{
					cc.MaxCurrency = node.InnerText;
				}
				
				node = propertyNode.SelectSingleNode("MinCurrency");
				if(node != null && node.InnerText.Length > 0)
				{
					cc.MinCurrency = node.InnerText;
				}
				
				node = propertyNode.SelectSingleNode("CurrencyType");
				if(node != null && node.InnerText.Length > 0)
				{
					cc.CurrencyType = node.InnerText;
				}
				
				node = propertyNode.SelectSingleNode("Value");
				if(node != null && node.InnerText.Length > 0)
				{
					// Convert.ToDecimal parses the text with the current culture.
					cc.Value = System.Convert.ToDecimal(node.InnerText);
				}
				
				// Reset so that, for versions other than the two named, no earlier node is reused
				// and PreviewBorder is left alone; the element name differs between those two
				// versions.
				node = null;
				if(tv == TemplateVersions.V20090309)
				{
					node = propertyNode.SelectSingleNode("PreviewBorder");
				}
				else if(tv == TemplateVersions.V20070309)
				{
					node = propertyNode.SelectSingleNode("DisplayBorderWhenPreview");
				}
				if(node != null && node.InnerText.Length > 0)
				{
					cc.PreviewBorder = System.Convert.ToBoolean(node.InnerText);
				}
				
				node = propertyNode.SelectSingleNode("PrintBorder");
				if(node != null && node.InnerText.Length > 0)
				{
					cc.PrintBorder = System.Convert.ToBoolean(node.InnerText);
				}
				
				node = propertyNode.SelectSingleNode("NameHeight");
				if(node != null && node.InnerText.Length > 0)
				{
					cc.NameHeight = NordaTor.Utility.MathHelper.AdjustValueFor02(System.Convert.ToDecimal(node.InnerText));
				}
				
				// Runs after PreviewBorder and PrintBorder, so in V20060807 files
				// OnlyDrawCurrencyValue overrides both: true turns both borders off, false turns
				// both on.
				if(tv == TemplateVersions.V20060807)
				{
					node = propertyNode.SelectSingleNode("OnlyDrawCurrencyValue");
					if(node != null && node.InnerText.Length > 0)
					{
						if(System.Convert.ToBoolean(node.InnerText))
						{
							cc.PreviewBorder = false;
							cc.PrintBorder = false;
						}
						else
						{
							cc.PreviewBorder = true;
							cc.PrintBorder = true;
						}
					}

					node = propertyNode.SelectSingleNode("DoNotPrintData");
					if(node != null && node.InnerText.Length > 0)
					{
						// Only a true value changes PrintData; false leaves it as the base loader
						// or the control set it.
						if(System.Convert.ToBoolean(node.InnerText))
						{
							cc.PrintData = false;
						}
					}
				}
			}
			catch(System.Exception ex)
			{
				// Failures are logged and rethrown as TMSException carrying only the original
				// message, not the exception itself.
				string mString = this.ClassName + ".Load()在 根据金额控件的属性设置，生成用于保存操作的XML节点：control节点 时出现错误！";
				
				NordaTor.Utility.ErrorLog.LogErrorInfo( NordaTor.TMS.Common.BaseAppInfo.ErrorLogFile, mString + "\r\n错误信息：" + ex.Message);
				
				NordaTor.TMS.Common.AppException.TMSException myEx = new NordaTor.TMS.Common.AppException.TMSException(mString 
											+ "错误描述： " + ex.Message);
				
				throw myEx;
				
			}
		}
	}
}
