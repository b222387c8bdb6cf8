/*
 * Keeps two registries keyed by control type string, one holding a property prototype and one
 * holding a property operator for each of eleven types from ControlTypeIdentitys. The constructor
 * fills both once, and nothing shown here changes them afterwards. GetControlProperty returns the
 * result of Clone on the stored prototype. GetPropertySetter builds a new operator of the stored
 * operator's runtime type. Both methods look entries up through the public dictionary properties,
 * and those properties also expose the stored objects themselves.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis;
using NordaTor.TMS.Common.ControlPropertyManage.PropertyOperater;
using NordaTor.Utility;

namespace NordaTor.TMS.Common.ControlPropertyManage
{
    /// <summary>
    /// 控制控件属性的显示、修改。 作为控件属性控制器的基类
    /// 要具有对控件属性如下操作能力：
    /// 1、在属性表里显示属性
    /// 2、修改属性并在图面上显示
    /// 3、删除操作 ：
    ///     3.1） 从OBJECT列表里删除属性项和对应的控件
    ///     3.2）清空属性表
    /// </summary>
    public class BasePropertyController
    {
        private Dictionary<string, ControlProperty> mListOfControlAndProperty;
        /// <summary>
        /// Returns the live dictionary, not a copy, so a caller that edits or replaces an entry
        /// changes what later GetControlProperty calls clone.
        /// </summary>
        public Dictionary<string, ControlProperty> ListOfControlAndProperty
        {
            get { return mListOfControlAndProperty; }
        }

        //应用 “享用模式”来保证属性操作器只有一个有效地对象存在。 改为 取得操作器才生成
        private Dictionary<string, ControlPropertyOperater> mListOfControlAndPropertyOperater;
        /// <summary>
        /// Returns the live dictionary; GetPropertySetter uses only the runtime type of each stored
        /// operator, so replacing an entry with another subclass changes what it creates.
        /// </summary>
        public Dictionary<string, ControlPropertyOperater> ListOfControlAndPropertyOperater
        {
            get { return mListOfControlAndPropertyOperater; }
        }

		public BasePropertyController()
		{
            // Dictionary.Add throws on a duplicate key, so each type can be registered only once
            // here. BarCode has a constant in ControlTypeIdentitys but gets no entry, so lookups
            // for it fail in both methods.
            mListOfControlAndProperty = new Dictionary<string, ControlProperty>();
            mListOfControlAndProperty.Add(ControlTypeIdentitys.Line, new LineControlProperty());            //NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis.LineControlProperty
            mListOfControlAndProperty.Add(ControlTypeIdentitys.Rectangle, new RectangleControlProperty());  //NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis.RectangleControlProperty
            mListOfControlAndProperty.Add(ControlTypeIdentitys.Ellipse, new EllipseControlProperty());  //NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis.EllipseControlProperty
            mListOfControlAndProperty.Add(ControlTypeIdentitys.Label, new LabelControlProperty());  //NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis.LabelControlProperty
            mListOfControlAndProperty.Add(ControlTypeIdentitys.Text, new TextControlProperty());  //NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis.TextControlProperty
            mListOfControlAndProperty.Add(ControlTypeIdentitys.Number, new NumberControlProperty());  //NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis.NumberControlProperty
            mListOfControlAndProperty.Add(ControlTypeIdentitys.ComboBox, new ComboboxControlProperty());  //NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis.ComboboxControlProperty
            mListOfControlAndProperty.Add(ControlTypeIdentitys.Date, new DateControlProperty());  //NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis.DateControlProperty
            mListOfControlAndProperty.Add(ControlTypeIdentitys.Currency, new CurrencyControlProperty());//NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis.CurrencyControlProperty
            mListOfControlAndProperty.Add(ControlTypeIdentitys.Image, new ImageControlProperty());  //NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis.ImageControlProperty
            mListOfControlAndProperty.Add(ControlTypeIdentitys.AlignLine, new AlignLineControlProperty());  //NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis.AlignLineControlProperty

            //应用 “享用模式”来保证属性操作器只有一个有效地对象存在。 改为 取得操作器才生成
            mListOfControlAndPropertyOperater = new Dictionary<string, ControlPropertyOperater>();
            // Every type given a property prototype above also gets an operator here, so a key
            // accepted by GetControlProperty is accepted by GetPropertySetter too.
            mListOfControlAndPropertyOperater.Add(ControlTypeIdentitys.Line, new LinePropertyOperater());
            mListOfControlAndPropertyOperater.Add(ControlTypeIdentitys.Rectangle, new RectanglePropertyOperater());
            mListOfControlAndPropertyOperater.Add(ControlTypeIdentitys.Ellipse, new EllipsePropertyOperater());
            mListOfControlAndPropertyOperater.Add(ControlTypeIdentitys.Label, new LabelPropertyOperater());
            mListOfControlAndPropertyOperater.Add(ControlTypeIdentitys.Text, new TextPropertyOperater());
            mListOfControlAndPropertyOperater.Add(ControlTypeIdentitys.Number, new NumberPropertyOperater());
            mListOfControlAndPropertyOperater.Add(ControlTypeIdentitys.ComboBox, new ComboBoxPropertyOperater());
            mListOfControlAndPropertyOperater.Add(ControlTypeIdentitys.Date, new DatePropertyOperater());
            mListOfControlAndPropertyOperater.Add(ControlTypeIdentitys.Currency, new CurrencyPropertyOperater());
            mListOfControlAndPropertyOperater.Add(ControlTypeIdentitys.Image, new ImagePropertyOperater());
            mListOfControlAndPropertyOperater.Add(ControlTypeIdentitys.AlignLine, new AlignLinePropertyOperater());
		}

        /// <summary>
        /// 取得属性名称，属性显示的类型、属性可选择的设置、属性默认值
        /// </summary>
        /// <param name="controlTypeIdentity"></param>
        /// <returns></returns>
        public ControlProperty GetControlProperty(string controlTypeIdentity)
        {
            ControlProperty newControlProperty = null;
            try
            {
                // An unknown key makes the indexer throw KeyNotFoundException, and a null key
                // throws ArgumentNullException; the catch below logs either one instead of
                // rethrowing.
                ControlProperty controlProperty = (ControlProperty)(ListOfControlAndProperty[controlTypeIdentity]);
                return (ControlProperty)controlProperty.Clone();   //再修改没有影响
            }
            catch (Exception ex)
            {
                //当异常时记录日志
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, "GetControlProperty()  " + ex.Message);
            }
            // Reached only after a logged failure, so callers must handle null, for example for
            // ControlTypeIdentitys.BarCode.
            return newControlProperty;
        }

        /// <summary>
        /// 按照隧道和控件的映射取得控件属性操作器。  要求具有静态实现。
        /// </summary>
        /// <param name="controlTypeIdentity"></param>
        /// <returns></returns>
        public ControlPropertyOperater GetPropertySetter(string controlTypeIdentity)
        {
            try
            {
                // Uses the parameterless constructor of the stored operator's runtime type, so
                // each call returns a separate operator; a subclass without such a constructor
                // makes CreateInstance throw.
                return (ControlPropertyOperater)Activator.CreateInstance(ListOfControlAndPropertyOperater[controlTypeIdentity].GetType());
            }
            catch (Exception exp)
            {
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, "NordaTor.TMS.Common.ControlPropertyManage.BasePropertyController.GetPropertySetter()在 获取属性操作器 时出现错误！\r\n错误信息：" + exp.Message);
                // Unlike GetControlProperty, failures here are logged and then rethrown, so an
                // unknown type string reaches the caller as an exception.
                throw exp;
            }
        }
    }
}
