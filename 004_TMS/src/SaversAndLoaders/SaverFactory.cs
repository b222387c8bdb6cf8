/*
 * Picks a saver class for a template file format, the counterpart of the loader factory. A new
 * instance is created on each call.
 */
using System;

namespace NordaTor.TMS.Common.SaversAndLoaders
{
    /// <summary>
    /// 保存器工厂类
    /// </summary>
    public static class SaverFactory
    {
        /// <summary>
        /// 获取指定文件格式的保存器
        /// </summary>
        /// <param name="format">文件格式</param>
        /// <returns></returns>
        public static ISaver GetSaver(TemplateFileFormat format)
        {
            // Xml and Binary each get their own saver type.
            switch (format)
            {
                case TemplateFileFormat.Xml:
                    return new XmlFormat.XmlSaver();
                case TemplateFileFormat.Binary:
                    return new BinaryFormat.BinarySaver();
            }
            // Any format without a case, including an undefined cast value, throws with the format
            // named in the message.
            throw new ApplicationException("保存器工厂类没有处理该文件格式：" + format);
        }
    }
}
