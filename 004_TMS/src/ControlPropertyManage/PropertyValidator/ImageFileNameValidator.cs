/*
 * Checks that an image control's file name points to an existing file with a .jpg, .jpeg or .bmp
 * extension. Otherwise it returns false with the reason in msg. Unexpected errors are logged and
 * rethrown as TMSException.
 */
using System;
using NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis;
using NordaTor.TMS.Common.DesignArea;
using NordaTor.Utility;
using NordaTor.TMS.Common.AppException;

namespace NordaTor.TMS.Common.ControlPropertyManage.PropertyValidator
{
    /// <summary>
    /// 图片文件名验证器(2009.2.10新增)
    /// </summary>
    public class ImageFileNameValidator : IPropertyValidator
    {
        /// <summary>
        /// 验证图片文件名
        /// </summary>
        /// <param name="controlProperty"></param>
        /// <param name="baseControlPanel"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public bool ValidateProperty(ControlProperty controlProperty, BaseControlPanel baseControlPanel, out string msg)
        {
            const string methodDisplay = "ValidateProperty()在 验证控件的边框宽度 时出现错误！";

            try
            {
                bool blValid = true;
                // msg starts empty, so a valid file returns true with an empty message; each
                // failure text begins with a line break.
                msg = "";

                ImageControlProperty imageControlProperty = (ImageControlProperty)controlProperty;

                // File.Exists returns false for a null or empty name and for paths it cannot
                // check. Those are reported as missing, and the extension is not examined.
                if (!System.IO.File.Exists(imageControlProperty.ImageFileName))
                {
                    blValid = false;
                    msg += "\r\n文件[" + imageControlProperty.ImageFileName + "]不存在！";
                }
                else
                {
                    // The extension includes its dot and is lower-cased, so Photo.JPG gives .jpg
                    // and passes, while logo.png gives .png and fails.
                    string extendName = System.IO.Path.GetExtension(imageControlProperty.ImageFileName).ToLower();
                    if (extendName != ".jpg" && extendName != ".jpeg" && extendName != ".bmp")
                    {
                        blValid = false;
                        msg += "\r\n文件[" + imageControlProperty.ImageFileName + "]扩展名错误！";
                    }
                }

                return blValid;
            }
            catch (Exception ex)
            {
                string methodDescribe = this.GetType().FullName + "." + methodDisplay;
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, methodDescribe + "\r\n错误信息：" + ex.Message);
                TMSException appException = new TMSException(methodDescribe + "错误描述： " + ex.Message);
                throw appException;
            }
        }
    }
}
