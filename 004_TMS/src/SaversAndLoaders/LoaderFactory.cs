/*
 * Picks a loader class for a template file format. A new instance is created on each call.
 */
using System;

namespace NordaTor.TMS.Common.SaversAndLoaders
{
    /// <summary>
    /// 加载器工厂类
    /// </summary>
    public static class LoaderFactory
    {
        /// <summary>
        /// 获取指定文件格式的加载器
        /// </summary>
        /// <param name="format">文件格式</param>
        /// <returns></returns>
        public static ILoader GetLoader(TemplateFileFormat format)
        {
            // Xml and Binary each get their own loader type.
            switch (format)
            {
                case TemplateFileFormat.Xml:
                    return new XmlFormat.XmlLoader();
                case TemplateFileFormat.Binary:
                    return new BinaryFormat.BinaryLoader();
            }
            // Any other enum value, including an undefined number cast to the enum, ends here with
            // an exception that names the format.
            throw new ApplicationException("加载器工厂类没有处理该文件格式：" + format);
        }
    }
}
