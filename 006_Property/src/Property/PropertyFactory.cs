/*
 * Creates a fresh property set for a control, choosing the class from the control's type identity
 * text and naming the set with the given name.
 */
using System;

namespace NordaTor.TMS.DevLibrary.Property
{
    /// <summary>
    /// PropertyFactory 属性工厂基类。
    /// </summary>
    internal class PropertyFactory
    {
        /// <summary>
        /// The match is exact and case-sensitive: "Image" yields an ImageControlProperty, while
        /// "image" or any unlisted text returns null, so callers must check the result. "BarCode"
        /// throws NotImplementedException instead of returning.
        /// </summary>
        internal static ControlPropertyBase GetControlProperty(string name, string controlTypeIdentity)
        {
            switch (controlTypeIdentity)
            { 
                case "BarCode":
                    throw new NotImplementedException("条码属性尚未实现。");
                case "ComboBox":
                    return new ComboboxControlProperty(name);
                case "Currency":
                    return new CurrencyControlProperty(name);
                case "Date":
                    return new DateControlProperty(name);
                case "Ellipse":
                    return new EllipseControlProperty(name);
                case "Image":
                    return  new ImageControlProperty(name);
                case "Label":
                    return new LabelControlProperty(name);
                case "Line":
                    return new LineControlProperty(name);
                case "Number":
                    return new NumberControlProperty(name);
                case "Rectangle":
                    return new RectangleControlProperty(name);
                case "Text":
                    return new TextControlProperty(name);
                default:
                    return null;
            }
        }

    }
}
