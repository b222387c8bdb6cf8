/*
 * Serializes a control panel design as a binary List<BaseProperty>. Element 0 is the panel's
 * ControlPanelProperty, and it is followed by one ControlProperty for each control, taken from the
 * end of the panel's control list back to its start. Save writes the whole panel to a file.
 * GetCopyControlString encodes only the selected, non-alignment-line controls as a Base64 string.
 * The two Update methods load a file through BinaryValidater, change fields on element 0 and
 * overwrite the file. Failures are logged to BaseAppInfo.ErrorLogFile and rethrown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

using NordaTor.TMS.Common.ControlPropertyManage;
using NordaTor.TMS.Common.DesignArea;
using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis;
using NordaTor.TMS.Common.ControlPropertyManage.PropertyOperater;
using NordaTor.Utility;

namespace NordaTor.TMS.Common.SaversAndLoaders.BinaryFormat
{
    internal class BinarySaver : ISaver
    {
        /// <summary>
        /// 保存控件面板
        /// </summary>
        /// <param name="fileName">要保存文件的路径</param>
        /// <param name="baseControlPanel"></param>
        public void Save(string fileName, BaseControlPanel baseControlPanel)
        {
            try
            {
                List<BaseProperty> propertyObjectGroup = new List<BaseProperty>();

                ControlPanelProperty controlPanelPropertyObject = new ControlPanelProperty();
                PanelControlPropertyOperater panelPropertyOperater = new PanelControlPropertyOperater();
                // Copies the panel's own settings into the panel property object.
                panelPropertyOperater.GetPropertyObjectFromControl(baseControlPanel, controlPanelPropertyObject);
                // Added first on purpose: UpdatePrintSetting and UpdatePrintOffset cast element 0
                // to ControlPanelProperty.
                propertyObjectGroup.Add(controlPanelPropertyObject);

                BasePropertyController propertyController = new BasePropertyController();
                BaseControl baseControl = null;
                ControlProperty propertyObject = null;
                ControlPropertyOperater propertySetter = null;
                // Walks backwards; with controls A, B, C the list becomes panel, C, B, A.
                for (int i = baseControlPanel.BaseControlsList.Count - 1; i >= 0; i--)
                {
                    baseControl = baseControlPanel.BaseControlsList[i];
                    // The controller picks both the property object and the operator that fills it
                    // by the control's TypeIdentity, so both match the control's type.
                    propertyObject = propertyController.GetControlProperty(baseControl.TypeIdentity);
                    propertySetter = propertyController.GetPropertySetter(baseControl.TypeIdentity);
                    propertySetter.GetPropertyFromControl(baseControl, propertyObject);
                    propertyObjectGroup.Add(propertyObject);
                }

                // FileMode.Create truncates an existing file or creates a new one.
                using (Stream stream = File.Open(fileName, FileMode.Create))
                {
                    BinaryFormatter bFormatter = new BinaryFormatter();
                    bFormatter.Serialize(stream, propertyObjectGroup);
                }

            }
            catch (Exception ex)
            {

                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, "NordaTor.TMS.Common.SaversAndLoaders.BinaryFormat.BinarySaver.Save()  " + ex.Message);
                throw ex;
            }
        }
        /// <summary>
        /// 按指定的格式把控件属性保存为BinaryString
        /// </summary>
        /// <param name="mControlPanel">控件面板</param>
        /// <returns>控件属性的BinaryString</returns>
        public string GetCopyControlString(BaseControlPanel mControlPanel)
        {
            try
            {
                // An empty panel returns "" without serializing anything.
                if (mControlPanel.BaseControlsList.Count == 0) return "";
                List<BaseProperty> propertyObjectGroup = new List<BaseProperty>();

                BasePropertyController propertyController = new BasePropertyController();
                BaseControl baseControl = null;
                ControlProperty propertyObject = null;
                ControlPropertyOperater propertySetter = null;
                for (int i = mControlPanel.BaseControlsList.Count - 1; i >= 0; i--)
                {
                    // Only selected controls are copied; alignment lines are skipped even when
                    // selected.
                    if (mControlPanel.BaseControlsList[i].Selected && !(mControlPanel.BaseControlsList[i] is AlignLineControl))
                    {
                        baseControl = mControlPanel.BaseControlsList[i];
                        propertyObject = propertyController.GetControlProperty(baseControl.TypeIdentity);
                        propertySetter = propertyController.GetPropertySetter(baseControl.TypeIdentity);
                        propertySetter.GetPropertyFromControl(baseControl, propertyObject);
                        propertyObjectGroup.Add(propertyObject);
                    }
                }
                // Returns "" when nothing qualified, so callers get the same result as for an
                // empty panel.
                if (propertyObjectGroup.Count == 0) return "";

                byte[] bytes = null;
                using (MemoryStream ms = new MemoryStream())
                {
                    BinaryFormatter bFormatter = new BinaryFormatter();
                    bFormatter.Serialize(ms, propertyObjectGroup);
                    bytes = ms.GetBuffer();
                }
                // Base64 lets the binary data travel as a string.
                return Convert.ToBase64String(bytes);
            }
            catch (Exception ex)
            {

                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, "NordaTor.TMS.Common.SaversAndLoaders.BinaryFormat.BinarySaver.GetCopyControlString()  " + ex.Message);
                throw ex;
            }
        }
        /// <summary>
        /// 更新打印机名及纸张名
        /// </summary>
        /// <param name="fileName">包含模板文件的完整路径</param>
        /// <param name="printerName">新的打印机名</param>
        /// <param name="paperName">新的纸张名</param>
        /// <returns></returns>
        public string UpdatePrintSetting(string fileName, string printerName, string paperName)
        {
            try
            {
                BinaryValidater validater = new BinaryValidater();
                string error = "";
                // The validator returns the deserialized list and reports any problem through the
                // out string; an empty string means the file loaded.
                List<BaseProperty> propertyObjectGroup = validater.ValidateDefineFromFile(fileName, out error);
                if (error.Length > 0)
                {
                    // Format problems are returned as text rather than thrown, and the file is
                    // left untouched; "" at the end means success.
                    return "加载前检查文件格式时出现错误！\r\n错误信息：" + error;
                }
                // Relies on element 0 being the panel property, as Save writes it.
                ControlPanelProperty controlPanelProperty = (ControlPanelProperty)propertyObjectGroup[0];
                controlPanelProperty.PrinterName = printerName;
                controlPanelProperty.PaperName = paperName;

                // Overwrites the same file that was just read, rewriting the whole list with only
                // the printer and paper names changed.
                using (Stream stream = File.Open(fileName, FileMode.Create))
                {
                    BinaryFormatter bFormatter = new BinaryFormatter();
                    bFormatter.Serialize(stream, propertyObjectGroup);
                }
                return "";
            }
            catch (Exception ex)
            {
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, "NordaTor.TMS.Common.SaversAndLoaders.XmlFormat.XmlSaver.UpdatePrintSetting()  " + ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// 更新指定模板的打印偏移量
        /// </summary>
        /// <param name="fileName">模板文件的路径</param>
        /// <param name="vertical">纵向偏量</param>
        /// <param name="horizontal">水平偏量</param>
        /// <returns></returns>
        public string UpdatePrintOffset(string fileName, decimal vertical, decimal horizontal)
        {
            try
            {
                BinaryValidater validater = new BinaryValidater();
                string error = "";
                List<BaseProperty> propertyObjectGroup = validater.ValidateDefineFromFile(fileName, out error);
                if (error.Length > 0)
                {
                    return "加载前检查文件格式时出现错误！\r\n错误信息：" + error;
                }
                ControlPanelProperty controlPanelProperty = (ControlPanelProperty)propertyObjectGroup[0];
                // Note the parameter order: UpdatePrintOffset(f, 2.5m, 1m) stores PrintOffsetX = 1
                // and PrintOffsetY = 2.5.
                controlPanelProperty.PrintOffsetX = horizontal;
                controlPanelProperty.PrintOffsetY = vertical;

                // Rewrites the whole file in place; the control entries are written back exactly
                // as they were loaded.
                using (Stream stream = File.Open(fileName, FileMode.Create))
                {
                    BinaryFormatter bFormatter = new BinaryFormatter();
                    bFormatter.Serialize(stream, propertyObjectGroup);
                }
                return "";
            }
            catch (Exception ex)
            {
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, "NordaTor.TMS.Common.SaversAndLoaders.XmlFormat.XmlSaver.UpdatePrintOffset()  " + ex.Message);
                throw ex;
            }
        }
    }
}
