/*
 * Internal contract: writes one control into a given XML document node.
 */
using System.Xml;
using NordaTor.TMS.Common.Controls;
namespace NordaTor.TMS.Common.SaversAndLoaders.XmlFormat
{
    interface IControlSaver
    {
        void SaveToXMLNode(XmlDocument doc, XmlNode controlNode,BaseControl control);
    }
}
