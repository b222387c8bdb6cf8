/*
 * Holds a design area and its container for property editing. It maps a control type identifier to
 * the command that applies a new property object to a set of controls. Both references are set
 * once in the constructor and only read afterward, and ControlsList reaches through the stored
 * panel on each read. GetModifyCommand picks one of eleven command classes by type and casts the
 * property object to that type's property class, so the caller must pass an identifier and a
 * property object that match.
 */
using System;
using System.Collections;
using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Common.ControlPropertyManage;
using NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis;
using NordaTor.TMS.Design.Commands;
using NordaTor.TMS.Design.Commands.LineCommands;
using NordaTor.TMS.Design.Commands.RectangleCommands;
using NordaTor.TMS.Design.Commands.EllipseCommands;
using NordaTor.TMS.Design.Commands.LabelCommands;
using NordaTor.TMS.Design.Commands.TextCommands;
using NordaTor.TMS.Design.Commands.NumberCommands;
using NordaTor.TMS.Design.Commands.ComboBoxCommands;
using NordaTor.TMS.Design.Commands.DateCommands;
using NordaTor.TMS.Design.Commands.CurrencyCommands;
using NordaTor.TMS.Design.Commands.ImageCommands;
using NordaTor.TMS.Design.Commands.AlignLineCommands;
using NordaTor.TMS.Design.DesignArea;

namespace NordaTor.TMS.Design.PropertyManager
{
    /// <summary>
    /// 设计器的属性控制器基类，在 BasePropertyController 的基础上关联设计区域，
    /// 并按控件类型取得修改属性的命令。
    /// </summary>
    public class PropertyController : BasePropertyController
    {
        #region 成员变量

        /// <summary>
        /// Set only by the constructor; no member here reassigns it, so ControlPanel and
        /// ControlsList always see the panel that was passed in.
        /// </summary>
        private ControlPanel mControlPanel;

        private PanelContainer mPanelContainer;

        #endregion

        #region 属性

        /// <summary>
        /// 设计区域。
        /// </summary>
        public ControlPanel ControlPanel
        {
            get { return mControlPanel; }
        }

        /// <summary>
        /// 设计区域的容器。
        /// </summary>
        public PanelContainer PanelContainer
        {
            get { return mPanelContainer; }
        }

        /// <summary>
        /// 设计区域的控件列表。
        /// </summary>
        public ControlList ControlsList
        {
            // Not cached: it reads mControlPanel.ControlsList on each access. A controller built
            // with a null panel throws NullReferenceException here.
            get { return mControlPanel.ControlsList; }
        }

        #endregion

        #region 构造函数

        /// <summary>
        /// Stores both arguments as given, with no null check.
        /// </summary>
        public PropertyController(ControlPanel controlPanel, PanelContainer panelContainer)
        {
            mControlPanel = controlPanel;
            mPanelContainer = panelContainer;
        }

        #endregion

        #region 公共方法

        /// <summary>
        /// 按控件类型取得修改属性的命令。
        /// </summary>
        /// <param name="typeIdentity">控件类型标识。</param>
        /// <param name="controlPanel">设计区域。</param>
        /// <param name="relatedControls">要修改属性的控件。</param>
        /// <param name="controlProperty">新的属性对象。</param>
        /// <returns>修改属性的命令，类型不存在时返回 null。</returns>
        public ModifyPropertyCommand GetModifyCommand(string typeIdentity, ControlPanel controlPanel, Hashtable relatedControls, ControlProperty controlProperty)
        {
            // The command is built from the controlPanel argument, not from the stored
            // mControlPanel, so the caller decides which panel it acts on. A null or unlisted
            // typeIdentity matches no case and falls through to the final return.
            switch (typeIdentity)
            {
                case ControlTypeIdentitys.Line:
                    // Each case uses an explicit cast. A property object of another class throws
                    // InvalidCastException; for example, typeIdentity Line with a
                    // RectangleControlProperty fails here. A null property passes through the cast
                    // as null.
                    return new ModifyLineProperty(controlPanel, relatedControls, (LineControlProperty)controlProperty);
                case ControlTypeIdentitys.Rectangle:
                    return new ModifyRectangleProperty(controlPanel, relatedControls, (RectangleControlProperty)controlProperty);
                case ControlTypeIdentitys.Ellipse:
                    return new ModifyEllipseProperty(controlPanel, relatedControls, (EllipseControlProperty)controlProperty);
                case ControlTypeIdentitys.Label:
                    return new ModifyLabelProperty(controlPanel, relatedControls, (LabelControlProperty)controlProperty);
                case ControlTypeIdentitys.Text:
                    return new ModifyTextProperty(controlPanel, relatedControls, (TextControlProperty)controlProperty);
                case ControlTypeIdentitys.Number:
                    return new ModifyNumberProperty(controlPanel, relatedControls, (NumberControlProperty)controlProperty);
                case ControlTypeIdentitys.ComboBox:
                    return new ModifyComboBoxProperty(controlPanel, relatedControls, (ComboboxControlProperty)controlProperty);
                case ControlTypeIdentitys.Date:
                    return new ModifyDateProperty(controlPanel, relatedControls, (DateControlProperty)controlProperty);
                case ControlTypeIdentitys.Currency:
                    return new ModifyCurrencyProperty(controlPanel, relatedControls, (CurrencyControlProperty)controlProperty);
                case ControlTypeIdentitys.Image:
                    return new ModifyImageProperty(controlPanel, relatedControls, (ImageControlProperty)controlProperty);
                case ControlTypeIdentitys.AlignLine:
                    return new ModifyAlignLineProperty(controlPanel, relatedControls, (AlignLineControlProperty)controlProperty);
            }
            // Returned for any identifier outside the eleven cases, so callers must test the
            // result for null before using it.
            return null;
        }

        #endregion
    }
}
