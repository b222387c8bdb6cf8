/*
 * Picks one loader object for each control kind by a string key, so that when a template is loaded
 * every control of the same kind goes through the same loader. The table is filled once, in the
 * constructor, and is then used for lookups.
 */
using NordaTor.Utility ;

using NordaTor.TMS.Common.SaversAndLoaders;

namespace NordaTor.TMS.Common.SaversAndLoaders.XmlFormat
{	
	/// <summary>
	/// 用于在加载模板时将同类型的控件用指定的一个类来加载的键（字符串标识）-值（具体用来加载同类型控件的类）哈希表。
	/// </summary>
	public class XmlControlLoaders : System.Collections.Hashtable
	{	 	
		/// <summary>
		/// Each new table creates its own eleven loader instances. Hashtable.Add throws on a
		/// duplicate key, so reusing a key here would make construction fail.
		/// </summary>
		public XmlControlLoaders()
		{
			// The default Hashtable comparer is case-sensitive, so a lookup must match a key such
			// as "Line" exactly.
			Add("Line",new 
				NordaTor.TMS.Common.SaversAndLoaders.XmlFormat.ControlLoaders.LineLoader());
			Add("Rectangle",new 
				NordaTor.TMS.Common.SaversAndLoaders.XmlFormat.ControlLoaders.RectangleLoader());
			Add("Ellipse",new 
				NordaTor.TMS.Common.SaversAndLoaders.XmlFormat.ControlLoaders.EllipseLoader());

			Add("Label",new 
				NordaTor.TMS.Common.SaversAndLoaders.XmlFormat.ControlLoaders.LabelLoader());
			Add("Text",new 
				NordaTor.TMS.Common.SaversAndLoaders.XmlFormat.ControlLoaders.TextLoader());
			Add("Number",new 
				NordaTor.TMS.Common.SaversAndLoaders.XmlFormat.ControlLoaders.NumberLoader());
			Add("ComboBox",new 
				NordaTor.TMS.Common.SaversAndLoaders.XmlFormat.ControlLoaders.ComboBoxLoader());
			Add("Date",new 
				NordaTor.TMS.Common.SaversAndLoaders.XmlFormat.ControlLoaders.DateLoader());
			Add("Currency",new 
				NordaTor.TMS.Common.SaversAndLoaders.XmlFormat.ControlLoaders.CurrencyLoader());
			Add("Image",new 
				NordaTor.TMS.Common.SaversAndLoaders.XmlFormat.ControlLoaders.ImageLoader());	
			Add("AlignLine", new NordaTor.TMS.Common.SaversAndLoaders.XmlFormat.ControlLoaders.AlignLineLoader());
		}						
	}
}
