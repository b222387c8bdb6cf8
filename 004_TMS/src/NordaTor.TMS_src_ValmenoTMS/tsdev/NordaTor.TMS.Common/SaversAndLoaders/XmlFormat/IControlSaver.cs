using System.Xml;
using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Common.Controls.JudgmentObject;
using NordaTor.TMS.Common.Controls.PicEntityPool;
using NordaTor.TMS.Common.Controls.Figures;
namespace NordaTor.TMS.Common.SaversAndLoaders.XmlFormat
{
    interface IControlSaver
    {
        void SaveToXMLNode(XmlDocument doc, XmlNode controlNode,BaseControl control);
    }
}
