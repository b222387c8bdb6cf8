/*
 * Reads templates stored in binary form and rebuilds them on a BaseControlPanel; it also reads a
 * file's edit password, checks files and clipboard content, and turns clipboard content into
 * controls for pasting. Each entry point asks BinaryValidater for a list of BaseProperty objects:
 * for files, element 0 is the panel's ControlPanelProperty and the rest are per-control
 * ControlProperty objects, while the clipboard list holds control properties only. Each control is
 * created from its property's ReleateControlType and filled by the setter BasePropertyController
 * returns for its TypeIdentity. Load, GetEditPwd and GetControlsInClip hand errors back as text,
 * while the two validation methods throw TMSException.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;

using Microsoft.VisualBasic;

using NordaTor.Common.Expression.PhraseAnalyzer;
using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Common.ControlPropertyManage;
using NordaTor.TMS.Common.ControlPropertyManage.PropertyOperater;
using NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis;
 
using NordaTor.TMS.Common.DesignArea;
using NordaTor.TMS.Common.AppException;
 
using NordaTor.Utility;
using NordaTor.Common.Expression;

namespace NordaTor.TMS.Common.SaversAndLoaders.BinaryFormat
{
    /// <summary>
    /// 行为和状态同FormatLoader类似，不过BinaryFromat是按二进制流进行序列化。
    /// </summary>
    internal class BinaryLoader : ILoader
    {
        #region 私有成员
        /// <summary>
        /// Class name prefixed to the error texts this loader logs or throws.
        /// </summary>
        private string mClassName;
        #endregion

        #region 构造函数
        internal BinaryLoader()
        {
            mClassName = "NordaTor.TMS.Common.SaversAndLoaders.BinaryFormat.BinaryLoader";
        }

        #endregion

        #region ILoader接口实现
        /// <summary>
        /// 获取模板文件编辑密码
        /// </summary>
        /// <param name="ticketFileName"></param>
        /// <returns></returns>
        public string GetEditPwd(string ticketFileName)
        {
            // The result is the panel's password when the file validates; an empty name, a format
            // error or any exception yields a message text instead, so the caller gets a string
            // either way. A null name throws on Length and is handled by the catch.
            try
            {
                //4.检查要加载的文件名称是否为空
                if (ticketFileName.Length == 0)
                {
                    return "要加载的文件名称为空。";
                }

                //5、验证文件的格式
                BinaryValidater validator = new BinaryValidater();
                string errMsg = "";
                List<BaseProperty> properties = validator.ValidateDefineFromFile(ticketFileName, out errMsg);
                // Failure is signalled by a non-empty errMsg, not by the list, so the list is used
                // only after this check.
                if (errMsg.Length > 0)
                {
                    return "加载前检查文件格式时出现错误！\r\n错误信息：" + errMsg;
                }
 
                // The first element holds the panel settings, the password among them; if it is
                // another type the cast throws and the message is returned.
                ControlPanelProperty panelProperty = (ControlPanelProperty)properties[0];
                  
                return panelProperty.EditPwd;
            }
            catch (Exception be)
            {
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, this.mClassName + ".GetEditPwd() 获取指定模板文件的编辑密码时出现错误！\r\n错误信息：" + be.Message);
                return be.Message;
            }
        }

        /// <summary>
        /// 加载模板文件
        /// </summary>
        /// <param name="ticketFileName">要加载的模板文件名称</param>
        /// <param name="controlPanel">用于显示加载的模板的面板</param>
        /// <param name="applicationType">应用程序的类型</param>
        /// <returns></returns>
        public string Load(string ticketFileName, BaseControlPanel controlPanel, ApplicationTypes applicationType)
        {
            // Returns an empty string on success and a message otherwise; exceptions are logged
            // and not rethrown. The file is validated before the panel is touched, so a file that
            // fails validation leaves the current design in place.
            try
            {
                //4.检查要加载的文件名称是否为空
                if (ticketFileName.Length == 0)
                {
                    return "要加载的文件名称为空。";
                }

                //5、验证文件的格式
                BinaryValidater validator = new BinaryValidater();
                string errMsg = "";
                List<BaseProperty> properties = validator.ValidateDefineFromFile(ticketFileName, out errMsg);
                if (errMsg.Length > 0)
                {
                    return "加载前检查文件格式时出现错误！\r\n错误信息：" + errMsg;
                }

                //清除当前所有控件，并触发控件被删除事件
                BaseControl[] deletedControls = new BaseControl[controlPanel.BaseControlsList.Count];
                for (int i = 0; i < controlPanel.BaseControlsList.Count; i++)
                {
                    deletedControls[i] = controlPanel.BaseControlsList[i];
                }
                controlPanel.BaseControlsList.Clear();
                // Clearing the align-line map drops the old lines, so names from the previous
                // design can't be resolved in the second pass below.
                controlPanel.AlignLineLists.Clear();
                controlPanel.RaiseControlDeletedEvent(deletedControls);


                ControlPanelProperty panelProperty = (ControlPanelProperty)properties[0];
                PanelControlPropertyOperater operater = new PanelControlPropertyOperater();
                operater.SetPropertyObjectToControlPanel(controlPanel, panelProperty);


                BaseControl control = null;
                AlignLineControl alignControl = null;
                BasePropertyController mPropertyController = new BasePropertyController();
                ControlProperty mProperty = null;
                ControlPropertyOperater setter = null;
                // Index 0 is the panel property, so controls start at 1 and are added in file
                // order.
                for (int i = 1; i < properties.Count; i++)
                {
                    mProperty = (ControlProperty)(properties[i]);
                    // The control type comes from the stored property; GetControlWithType creates
                    // it by reflection, and a failure there ends the load with that error as the
                    // message.
                    control = this.GetControlWithType(mProperty.ReleateControlType);
                    control.ApplicationType = applicationType;

                    setter = mPropertyController.GetPropertySetter(mProperty.TypeIdentity);
                    setter.SetPropertyToControl(control, mProperty, true);

                    controlPanel.BaseControlsList.Add(control, controlPanel.DR);

                    // Align lines are also keyed by AlignLineID, which is the key
                    // SetAlignLineAbstract uses when it looks up the stored align-line names.
                    if (control is AlignLineControl)
                    {
                        alignControl = (AlignLineControl)control;
                        controlPanel.AlignLineLists.Add(alignControl.AlignLineID, alignControl);
                    }

                    controlPanel.RaiseControlAddEvent(new BaseControl[] { control });

                    // A control saved as selected becomes the format reference and triggers the
                    // position, size and move events; with several selected controls this repeats
                    // for each one.
                    if (control.Selected)
                    {
                        controlPanel.BaseControlsList.SetFormatStandardObject(control);

                        controlPanel.RaiseChangeControlsPositionAndSizeEvent();
                        controlPanel.RaiseSizeControlCompleteEvent();
                        controlPanel.RaiseMoveControlCompleteEvent();
                    }
                }

                // Formula bindings are set once, after every control exists.
                controlPanel.BindingInformation.SetFormulaBinding();

                // A second pass is needed because align-line links refer to other controls by
                // name, and those controls may come later in the list; the links are rebuilt only
                // once all controls are on the panel.
                for (int i = 1; i < properties.Count; i++)
                {
                    SetAlignLineAbstract((ControlProperty)(properties[i]), controlPanel);
                }

                // The panel is marked not dirty so a freshly loaded template doesn't count as
                // changed, then it is repainted.
                controlPanel.SetNoDirty();
                controlPanel.Refresh();
             
                return "";
            }
            catch (Exception be)
            {
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, this.mClassName + ".LoadTicket()  加载模板文件时出现错误！\r\n错误信息：" + be.Message);
                return be.Message;
            }
        }

        /// <summary>
        /// 获取剪贴板中可粘贴的控件
        /// </summary>
        /// <param name="mControlPanel"></param>
        /// <param name="errMsg"></param>
        /// <returns></returns>
        public List<BaseControl> GetControlsInClip(BaseControlPanel mControlPanel,out string errMsg)
        {
            // Returns an empty list with errMsg set when the clipboard content fails validation,
            // and null when an exception occurs; the controls are not added to the panel, which is
            // left to the caller.
            errMsg = "";
            List<BaseControl> mDraws = new List<BaseControl>();


            #region 验证剪贴板中的内容是否能粘贴
            try
            {
                //1、验证剪贴板的内容是否符合该格式要求
                BinaryValidater validater = new BinaryValidater();
                List<BaseProperty> properties = validater.ValidateDefineFromClip(out errMsg);

                if (errMsg.Length > 0)
                {
                    return mDraws;
                }
              
                BaseControl mControl = null;
                BasePropertyController mPropertyController = new BasePropertyController();
                ControlProperty mProperty = null;
                ControlPropertyOperater mSetter = null;
                LineControl linecontrol = null;
                // The clipboard list has no panel property, so every entry from index 0 is a
                // control.
                for (int i = 0; i < properties.Count; i++)
                {
                    mProperty = (ControlProperty)(properties[i]);
                    mControl = this.GetControlWithType(mProperty.ReleateControlType);
                 
                    mSetter = mPropertyController.GetPropertySetter(mProperty.TypeIdentity);
                    mSetter.SetPropertyToControl(mControl, mProperty, true);
                   
                    // Each pasted control takes a name from the panel's control list instead of
                    // its copied name.
                    mControl.Name = mControlPanel.BaseControlsList.GetDefaultNameOfControl(mControl);

                    // Pasted items shift 5 units toward the top left, but only along an axis where
                    // the value is at least 5: X 12 becomes 7, while X 3 stays 3, so no coordinate
                    // at or above zero turns negative. Lines shift both end points instead of X
                    // and Y.
                    if (mControl.TypeIdentity == "Line")
                    {
                         linecontrol = (LineControl)mControl;
                         linecontrol.StartPoint = new System.Drawing.PointF( linecontrol.StartPoint.X>= 5 ? linecontrol.StartPoint.X - 5 : linecontrol.StartPoint.X
                           , linecontrol.StartPoint.Y >= 5 ? linecontrol.StartPoint.Y - 5 : linecontrol.StartPoint.Y);
                         linecontrol.EndPoint = new System.Drawing.PointF(linecontrol.EndPoint.X >= 5 ? linecontrol.EndPoint.X - 5 : linecontrol.EndPoint.X
                         , linecontrol.EndPoint.Y >= 5 ? linecontrol.EndPoint.Y - 5 : linecontrol.EndPoint.Y);
                    }
                    else
                    {
                        mControl.X = mControl.X >= 5? mControl.X - 5: mControl.X;
                        mControl.Y = mControl.Y >= 5 ? mControl.Y - 5 : mControl.Y;
                    }

                    mControl.Selected = true;
                   
                    mDraws.Add(mControl);
                }
            }
            catch (Exception be)
            {
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, this.mClassName + ".GetDrawsObjectInClip()  " + be.Message);
                errMsg = be.Message;
                return null;
            }
            #endregion

            return mDraws;
        }

        /// <summary>
        /// 验证剪贴板的内容是否符合该格式要求
        /// </summary>
        /// <param name="errMsg"></param>
        /// <returns></returns>
        public bool ValidateDefineFromClip(out string errMsg )
        {
            // Returns true whenever the validator gives back a list, passing errMsg through;
            // unlike Load, an exception here is logged and rethrown as TMSException.
            try
            {
                //1、验证剪贴板的内容是否符合该格式要求

                BinaryValidater validater = new BinaryValidater();
                List<BaseProperty> properties = validater.ValidateDefineFromClip(out errMsg);


                return properties == null? false: true;

            }
            catch (System.Exception e)
            {
                string errMethodInfo = this.mClassName + ".ValidateDefineFromClip()在 验证剪贴板的内容是否符合要求（能否粘贴） 时出现错误！";
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, errMethodInfo + "\r\n错误信息：" + e.Message);

                TMSException ex = new TMSException(errMethodInfo + "错误描述： " + e.Message);
                throw ex;
            }
        }
        /// <summary>
        /// 验证模板文件是否符合该格式的要求
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public bool ValidateTemplateFile(string fileName)
        {
            // Unlike ValidateDefineFromClip, this judges the file by an empty errMsg and ignores
            // the returned list; exceptions are logged and rethrown as TMSException.
            try
            {
                //1、验证模板文件的内容是否符合该格式要求

                BinaryValidater validater = new BinaryValidater();

                string errMsg = "";

                List<BaseProperty> properties = validater.ValidateDefineFromFile(fileName,out errMsg);

                return errMsg.Length == 0;

            }
            catch (System.Exception e)
            {
                string errMethodInfo = this.mClassName + ".ValidateTemplateFile()在 验证模板文件是否符合二进制格式要求 时出现错误！";
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, errMethodInfo + "\r\n错误信息：" + e.Message);

                TMSException ex = new TMSException(errMethodInfo + "错误描述： " + e.Message);
                throw ex;
            }
        }
        #endregion
        #region 私有方法

         

        /// <summary>
        /// 根据控件的型，创建控件实例
        /// </summary>
        /// <param name="controlClassType"></param>
        /// <returns></returns>
        private BaseControl GetControlWithType(Type controlClassType)
        {
            string errorMethod = this.mClassName + ".GetControlWithType() 在 根据控件的型，创建控件实例 时出现错误！";

            try
            {
                // The type needs a public parameterless constructor. A TMSException gets this
                // method's text added and is rethrown, and any other error, such as a missing
                // constructor or a null type, is wrapped in a new TMSException.
                return (BaseControl)Activator.CreateInstance(controlClassType);
            }
            catch (TMSException e)
            {

                e.AddtionalInfo.Add(errorMethod);
                throw e;
            }
            catch (System.Exception e)
            {

                TMSException ex = new TMSException(errorMethod + "错误描述： " + e.Message);
                throw ex;
            }
        }
        /// <summary>
        /// 设置控件的抽象属性包括：对齐线控件的关联控件，其它控件的对齐线等信息
        /// </summary>
        /// <param name="property"></param>
        /// <param name="mControlPanel"></param>
        private void SetAlignLineAbstract(ControlProperty property,BaseControlPanel mControlPanel)
        {
            // Links a control to its align lines, or an align line to its related controls, by
            // resolving the names stored in its property; every control and align line must
            // already be on the panel.
            string mControlName = "";
            BaseControl mControl = null;
            AlignLineControl mAlignLineControl = null;

            mControlName = property.Name;
            mControl = mControlPanel.BaseControlsList.GetControlByName(mControlName,true);

            if (mControl is AlignLineControl)
            {
                mAlignLineControl = (AlignLineControl)mControl;
                AlignLineControlProperty mProperty = (AlignLineControlProperty)property;


                // Each related name is looked up on the panel and stored in RelatedControls under
                // that name.
                if (mProperty.ReleatedAlignControls.Count > 0)
                {
                    for(int i=0;i<mProperty.ReleatedAlignControls.Count ;i++)
                       mAlignLineControl.RelatedControls.Add(mProperty.ReleatedAlignControls[i],
                                     mControlPanel.BaseControlsList.GetControlByName(mProperty.ReleatedAlignControls[i], true));
                }
            }
            else
            {
                // Only non-empty names are resolved, so an unset side leaves the control's align
                // line as it is.
                if(!string.IsNullOrEmpty(property.HAlignLineTopControlName))
                    mControl.HAlignLineTop = mControlPanel.AlignLineLists[property.HAlignLineTopControlName];

                if (!string.IsNullOrEmpty(property.HAlignLineBottomControlName))
                    mControl.HAlignLineBottom = mControlPanel.AlignLineLists[property.HAlignLineBottomControlName];

                if (!string.IsNullOrEmpty(property.VAlignLineLeftControlName))
                    mControl.VAlignLineLeft = mControlPanel.AlignLineLists[property.VAlignLineLeftControlName];

                if (!string.IsNullOrEmpty(property.VAlignLineRightControlName))
                    mControl.VAlignLineRight = mControlPanel.AlignLineLists[property.VAlignLineRightControlName];
            }
        }
        #endregion
    }
}
