/*
 * Holds the string keys for each control type; BasePropertyController uses them to index its
 * property and operator dictionaries.
 */
namespace NordaTor.TMS.Common.Controls
{
    /// <summary>
    /// 控件类型标识
    /// </summary>
    public class ControlTypeIdentitys
    {
        public const string Line = "Line";
        public const string AlignLine = "AlignLine";
        public const string Rectangle = "Rectangle";
        public const string Image = "Image";
        public const string Ellipse = "Ellipse";
        public const string Label = "Label";
        public const string Currency = "Currency";
        public const string Text = "Text";
        public const string Date = "Date";
        public const string ComboBox = "ComboBox";
        public const string Number = "Number";
        /// <summary>
        /// Neither dictionary in BasePropertyController registers this key.
        /// </summary>
        public const string BarCode = "BarCode";

    }
}
