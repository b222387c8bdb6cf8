/*
 * Contract for filling an existing control from an XML property node, also given a template
 * version value.
 */
using System.Windows.Forms;
using NordaTor.TMS.Common.Controls;
using System.Xml;
using NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis;
using NordaTor.TMS.Common.DesignArea;

namespace NordaTor.TMS.Common.SaversAndLoaders.XmlFormat
{
    public interface IControlLoader
    {
        void LoadFromXMLNode(TemplateVersions tv, XmlNode propertyNode, BaseControl  control);
    }
}
