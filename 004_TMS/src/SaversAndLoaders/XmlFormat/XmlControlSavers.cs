/*
 * Maps control type names to saver objects in a Hashtable, so the saving code can fetch the saver
 * for a control by its type string. The constructor registers eleven savers, one for each name.
 */
using System.Collections;
using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis;
using NordaTor.TMS.Common.ControlPropertyManage;
using NordaTor.TMS.Common.SaversAndLoaders.XmlFormat.ControlLoaders;
using NordaTor.TMS.Common.SaversAndLoaders.XmlFormat.ControlSavers;

namespace NordaTor.TMS.Common.SaversAndLoaders.XmlFormat
{
    /// <summary>
    /// XML格式的保存控件的信息类
    /// 对于某种控件采用XML格式保存信息
    /// </summary>
    public class XmlControlSavers : Hashtable
    {
        public XmlControlSavers()
        {
            // Hashtable.Add throws an ArgumentException on a duplicate key, so each name can be
            // registered only once. Keys are plain strings compared with case sensitivity.
            this.Add("Line", new LineSaver());
            this.Add("Rectangle", new RectangleSaver());
            this.Add("Ellipse", new EllipseSaver());
            this.Add("Label", new LabelSaver());
            this.Add("Text", new TextSaver());
            this.Add("Number", new NumberSaver());
            this.Add("ComboBox", new ComboBoxSaver());
            this.Add("Date", new DateSaver());
            this.Add("Currency", new CurrencySaver());
            this.Add("Image", new ImageSaver());
            this.Add("AlignLine", new AlignLineSaver());
        }
    }
}
