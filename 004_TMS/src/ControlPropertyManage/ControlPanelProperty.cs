/*
 * Holds the settings of a ticket template's design panel as properties described by
 * component-model attributes for a property grid: template name and description, size and print
 * offsets in millimetres, printer and paper, grid and colour appearance, numbering control, edit
 * password, and the hidden data source and template variables. Most setters store the value and
 * then raise a matching Changed flag. Each flag is also exposed as its own hidden property, so
 * outside code can read it after an edit and clear or set it. The constructor puts in start values
 * and clears every flag, so a fresh object reports no changes. The tabs at the front of each
 * Category string fix the order in which the groups are listed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using NordaTor.TMS.Common.ControlPropertyManage.UIEditors;
using NordaTor.TMS.Common.ControlPropertyManage.PropertyConvertType;
using System.Drawing.Design;
using System.Drawing;
using System.Windows.Forms;
using NordaTor.TMS.Common.ControlPropertyManage.PropertyOperater;
using NordaTor.TMS.Common.DesignArea;
using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Common.ControlPropertyManage.PropertyAttributeHelper;
using NordaTor.TMS.Common.DataSourceDefine;

namespace NordaTor.TMS.Common.ControlPropertyManage
{
    /// <summary>
    /// 控件面板属性设置类
    /// </summary>
    [Serializable]
    public class ControlPanelProperty : BaseProperty
    {
        #region 私有成员变量
        /// <summary>
        /// Each value field is paired with the Changed flag on the next line. The property setter
        /// for the value sets that flag to true, and only the constructor or the flag's own public
        /// property sets it back to false.
        /// </summary>
        private Color mBackColor;
        private bool mBackColorChanged;
        private Color mGridColor;
        private bool mGridColorChanged;
        private decimal mGridSize;
        private bool mGridSizeChanged;
        private bool mShowGrid;
        private bool mShowGridChanged;
        private bool mShowPositionLine;
        private bool mShowPositionLineChanged;
        private decimal mTemplateWidth;
        private bool mTemplateWidthChanged;
        /// <summary>
        /// This is the only store for TemplateHeight. The template height is kept here in
        /// millimetres.
        /// </summary>
        private decimal mTemplateHeightHeight;
        private bool mTemplateHeightChanged;
        private decimal mPrintOffsetX;
        private bool mPrintOffsetXChanged;
        private decimal mPrintOffsetY;
        private bool mPrintOffsetYChanged;
        private string mPrinterName;
        private bool mPrinterNameChanged;
        private string mPaperName;
        private bool mPaperNameChanged;
        private string mTemplateName;
        private bool mTemplateNameChanged;
        private string mTemplateDetail;
        private bool mTemplateDetailChanged;
        private int mHSeparatorCount;
        private bool mHSeparatorCountChanged;
        /// <summary>
        /// This holds the string chosen through the TicketNOControl property and starts as an empty
        /// string.
        /// </summary>
        private string mTicketNOControl;
        private bool mTicketNOControlChanged;
        /// <summary>
        /// This stays null until a DataSource is assigned, because the constructor does not create
        /// one. Code that reads DataSource must therefore handle null.
        /// </summary>
        private DataSource mDataSource;
        private bool mDataSourceChanged;
        /// <summary>
        /// This is also null after construction, so the template variable list exists only once a
        /// caller assigns one.
        /// </summary>
        private List<TemplateVariable> m_TemplateVariables;
        private bool m_TemplateVariablesChanged;
        private string mEditPwd;
        private bool mEditPwdChanged;

        #endregion        

        #region 设计
        /// <summary>
        /// 模版名称
        /// </summary>
        [ChinesePropertyName("模板名称")]
        [Category("\t\t\t\t\t设计")]
        [PropertyOrder(1)]
        [DefaultValue("")]
        [Description("票据模板名称。用于在打印窗口显示打印任务名称。")]
        public string TemplateName
        {
            // A property grid sorts categories by name, and a tab sorts before any printable
            // character, so more leading tabs list a group higher. The order is 设计 (five tabs),
            // then 模板大小 (four), 打印设置 (three), 外观 (two), 其他 (one) and 安全 (none).
            get { return mTemplateName; }
            // The flag is raised on every assignment, even when the new value equals the old one.
            // It therefore records that a set happened, not that the value now differs.
            set { mTemplateName = value; mTemplateNameChanged = true; }
        }
        /// <summary>
        /// 模板描述
        /// </summary>
        [DefaultValue("")]
        [PropertyOrder(2)]
        [ChinesePropertyName("模板描述")]
        [Category("\t\t\t\t\t设计")]
        [Description("票据模板描述。")]
        public string TemplateDetail
        {
            get { return mTemplateDetail; }
            set { mTemplateDetail = value; mTemplateDetailChanged = true; }
        }
        #endregion

        #region 模板大小

        /// <summary>
        /// 模版宽度
        /// </summary>
        [Description("模板宽度。单位：毫米。")]
        [PropertyOrder(1)]
        [DefaultValue(typeof(decimal), "200")]
        [Category("\t\t\t\t模板大小")]
        [ChinesePropertyName("模板宽度")]
        public decimal TemplateWidth
        {
            // The DefaultValue above names its value as a string plus typeof(decimal), because
            // attribute arguments cannot be decimal literals. The string "200" is converted to a
            // decimal when the attribute is read.
            get { return mTemplateWidth; }
            set { mTemplateWidth = value; mTemplateWidthChanged = true; }
        }
        /// <summary>
        /// 模版高度
        /// </summary>
        [DefaultValue(typeof(decimal), "100")]
        [PropertyOrder(2)]
        [ChinesePropertyName("模板高度")]
        [Description("模板高度。单位：毫米。")]
        [Category("\t\t\t\t模板大小")]
        public decimal TemplateHeight
        {
            // The field behind this property is mTemplateHeightHeight, and its flag is
            // mTemplateHeightChanged.
            get { return mTemplateHeightHeight; }
            set { mTemplateHeightHeight = value; mTemplateHeightChanged = true; }
        }
        #endregion

        #region 打印设置
        /// <summary>
        /// 打印机名称
        /// </summary>
        [Description("设置打印机名称。")]
        [ChinesePropertyName("打印机名称")]
        [Editor(typeof(PrinterUIEditor), typeof(UITypeEditor))]
        [Category("\t\t\t打印设置")]
        [PropertyOrder(1)]
        [DefaultValue("")]
        public string PrinterName
        {
            get { return mPrinterName; }
            // The value stays a plain string. Choosing it through the editor named in the Editor
            // attribute still passes through this setter, so the flag is raised as well.
            set { mPrinterName = value; mPrinterNameChanged = true; }
        }
        /// <summary>
        /// 纸张名称
        /// </summary>
        [Description("设置纸张名称。")]
        [ChinesePropertyName("纸张名称")]
        [Editor(typeof(PaperUIEditor), typeof(UITypeEditor))]
        [Category("\t\t\t打印设置")]
        [PropertyOrder(2)]
        [DefaultValue("")]
        public string PaperName
        {
            get { return mPaperName; }
            set { mPaperName = value; mPaperNameChanged = true; }
        }
        /// <summary>
        /// 横向偏移量
        /// </summary>
        [DefaultValue(typeof(decimal), "0")]
        [ChinesePropertyName("横向偏移量")]
        [Description("用于修正打印时产生的位置偏移。单位：毫米。正数向右偏移，负数向左偏移。")]
        [Category("\t\t\t打印设置")]
        [PropertyOrder(3)]
        public decimal PrintOffsetX
        {
            // Decimal millimetres allow fractions and negative values. A value of -1.5 is stored
            // as given and, according to the description, moves the printout left.
            get { return mPrintOffsetX; }
            set { mPrintOffsetX = value; mPrintOffsetXChanged = true; }
        }
        /// <summary>
        /// 纵向偏移量
        /// </summary>
        [DefaultValue(typeof(decimal), "0")]
        [ChinesePropertyName("纵向偏移量")]
        [Category("\t\t\t打印设置")]
        [PropertyOrder(4)]
        [Description("用于修正打印时产生的位置偏移。单位：毫米。正数向下偏移，负数向上偏移。")]
        public decimal PrintOffsetY
        {
            get { return mPrintOffsetY; }
            set { mPrintOffsetY = value; mPrintOffsetYChanged = true; }
        }
        #endregion

        #region 外观
        /// <summary>
        /// 显示网格
        /// 设计时，显示格子，可以用格子对齐
        /// </summary>
        [ChinesePropertyName("是否显示网格")]
        [TypeConverter(typeof(AutoConvertToTrueFalseConvert))]
        [Description("是否显示网格。")]
        [Category("\t\t外观")]
        [PropertyOrder(1)]
        [DefaultValue(true)]
        public bool ShowGrid
        {
            // A DefaultValue attribute only tells a property grid which value to show as non-bold
            // and what Reset restores. It never writes the field; the constructor sets the start
            // value separately.
            get { return mShowGrid; }
            set { mShowGrid = value; mShowGridChanged = true; }
        }
        /// <summary>
        /// 格子颜色
        /// </summary>
        [DefaultValue(typeof(Color), "LightGray")]
        [Category("\t\t外观")]
        [PropertyOrder(2)]
        [ChinesePropertyName("网格颜色")]
        [Description("网格颜色。")]
        public Color GridColor
        {
            get { return mGridColor; }
            set { mGridColor = value; mGridColorChanged = true; }
        }
        /// <summary>
        /// 格子大小，单位：毫米
        /// </summary>
        [DefaultValue(typeof(decimal), "5")]
        [ChinesePropertyName("网格大小")]
        [Description("网格大小。以毫米为单位。")]
        [Category("\t\t外观")]
        [PropertyOrder(3)]
        public decimal GridSize
        {
            get { return mGridSize; }
            // No range check is made here, so zero or negative grid sizes are stored unchanged.
            set { mGridSize = value; mGridSizeChanged = true; }
        }
        /// <summary>
        /// 背景颜色
        /// </summary>
        [ChinesePropertyName("背景颜色")]
        [Description("模板背景颜色。")]
        [Category("\t\t外观")]
        [PropertyOrder(4)]
        [DefaultValue(typeof(Color), "Window")]
        public Color BackColor
        {
            get { return mBackColor; }
            // Color is a struct, so the grid hands over a whole new value and the flag is raised
            // on each pick.
            set { mBackColor = value; mBackColorChanged = true; }
        }

        /// <summary>
        /// 是否显示出控件的位置延长线
        /// 设计控件时，显示出控件的位置延长线，可以控制控件的定位
        /// </summary>
        [DefaultValue(false)]
        [TypeConverter(typeof(AutoConvertToTrueFalseConvert))]
        [Description("是否显式控件的位置延长线。")]
        [Category("\t\t外观")]
        [PropertyOrder(5)]
        [ChinesePropertyName("显示位置线")]
        public bool ShowPositionLine
        {
            get { return mShowPositionLine; }
            set { mShowPositionLine = value; mShowPositionLineChanged = true; }
        }

        #endregion

        #region 其他
        /// <summary>
        /// 票据编号控件
        /// </summary>
        [ChinesePropertyName("票据编号控件")]
        [PropertyOrder(1)]
        [TypeConverter(typeof(TicketNOControlConvert))]
        [Description("票据编号控件。指定用于对应票据的编号信息的控件。该属性用于辅助票据管理软件的开发。")]
        [Category("\t其他")]
        [DefaultValue("")]
        public string TicketNOControl
        {
            get { return mTicketNOControl; }
            set { mTicketNOControl = value; mTicketNOControlChanged = true; }
        }
        /// <summary>
        /// 票据水平分割的份数
        /// </summary>
        [DefaultValue(1)]
        [PropertyOrder(1)]
        [Browsable(false)]
        [ChinesePropertyName("水平分割数量")]
        [Description("水平分割数量。")]
        [Category("\t其他")]
        public int HSeparatorCount
        {
            // Browsable(false) hides this property from the grid even though it has a category and
            // a display name. It can only be set from code, and it starts at 1.
            get { return mHSeparatorCount; }
            set { mHSeparatorCount = value; mHSeparatorCountChanged = true; }
        }

        /// <summary>
        /// 修改模板时的密码
        /// </summary>
        [Category("安全")]
        [Description("修改模板时的密码。如果设置了该密码，则修改模板前，必须输入该密码。")]
        [Editor(typeof(NordaTor.TMS.Common.ControlPropertyManage.UIEditors.EditPwdEditor.EidtPwdUIEditor), typeof(UITypeEditor))]
        [ChinesePropertyName("修改权限密码")]
        [DefaultValue("")]
        [TypeConverter(typeof(EditPwdConvert))]
        public string EditPwd
        {
            get { return mEditPwd; }
            // This setter only stores the password. EditPwdChanged is written only through its own
            // property and by the constructor.
            set { mEditPwd = value; }
        }
        #endregion

        #region 隐藏设计时的属性
        /// <summary>
        /// 数据源定义
        /// </summary>
        [Browsable (false)]
        public DataSource DataSource
        {
            // Browsable(false) keeps this property and all members below it out of the grid, so
            // only code reads or writes them.
            get { return mDataSource; }
            set { mDataSource = value; mDataSourceChanged = true; }
        }
        /// <summary>
        /// 打印数据定义
        /// </summary>
        [Browsable(false)]
        public List<TemplateVariable> TemplateVariables
        {
            // The setter keeps the caller's list reference. Items added to or removed from that
            // list later show through this property without raising the flag.
            get { return m_TemplateVariables; }
            set { m_TemplateVariables = value; m_TemplateVariablesChanged = true; }
        }

        /// <summary>
        /// Each XxxChanged property reads and writes its flag directly. A caller can clear a flag
        /// after it has acted on a change, or mark a setting as changed without touching its value.
        /// </summary>
        [Browsable(false)]
        public bool BackColorChanged
        {
            get { return mBackColorChanged; }
            set { mBackColorChanged = value; }
        } 

        [Browsable(false)]
        public bool GridColorChanged
        {
            get { return mGridColorChanged; }
            set { mGridColorChanged = value; }
        }

        [Browsable(false)]
        public bool TicketNOControlChanged
        {
            get { return mTicketNOControlChanged; }
            set { mTicketNOControlChanged = value; }
        }
        /// <summary>
        /// 水平分割数量是否改变
        /// </summary>
        [Browsable(false)]
        public bool HSeparatorCountChanged
        {
            get { return mHSeparatorCountChanged; }
            set { mHSeparatorCountChanged = value; }
        }

        [Browsable(false)]
        public bool TemplateDetailChanged
        {
            get { return mTemplateDetailChanged; }
            set { mTemplateDetailChanged = value; }
        }

        [Browsable(false)]
        public bool TemplateNameChanged
        {
            get { return mTemplateNameChanged; }
            set { mTemplateNameChanged = value; }
        }

        [Browsable(false)]
        public bool PaperNameChanged
        {
            get { return mPaperNameChanged; }
            set { mPaperNameChanged = value; }
        } 

        [Browsable(false)]
        public bool PrinterNameChanged
        {
            get { return mPrinterNameChanged; }
            set { mPrinterNameChanged = value; }
        }

        [Browsable(false)]
        public bool PrintOffsetYChanged
        {
            get { return mPrintOffsetYChanged; }
            set { mPrintOffsetYChanged = value; }
        }

        [Browsable(false)]
        public bool PrintOffsetXChanged
        {
            get { return mPrintOffsetXChanged; }
            set { mPrintOffsetXChanged = value; }
        }

        [Browsable(false)]
        public bool TemplateHeightChanged
        {
            get { return mTemplateHeightChanged; }
            set { mTemplateHeightChanged = value; }
        }

        [Browsable(false)]
        public bool TemplateWidthChanged
        {
            get { return mTemplateWidthChanged; }
            set { mTemplateWidthChanged = value; }
        }

        [Browsable(false)]
        public bool ShowPositionLineChanged
        {
            get { return mShowPositionLineChanged; }
            set { mShowPositionLineChanged = value; }
        }

        [Browsable(false)]
        public bool ShowGridChanged
        {
            get { return mShowGridChanged; }
            set { mShowGridChanged = value; }
        }

        [Browsable(false)]
        public bool GridSizeChanged
        {
            get { return mGridSizeChanged; }
            set { mGridSizeChanged = value; }
        }

        [Browsable(false)]
        public bool DataSourceChanged
        {
            get { return mDataSourceChanged; }
            set { mDataSourceChanged = value; }
        }

        [Browsable(false)]
        public bool TemplateVariablesChanged
        {
            get { return m_TemplateVariablesChanged; }
            set { m_TemplateVariablesChanged = value; }
        }

        [Browsable(false)]
        public bool EditPwdChanged
        {
            get { return mEditPwdChanged; }
            set { mEditPwdChanged = value; }
        }
        #endregion

        /// <summary>
        /// 构造函数
        /// 说明：还未添加任何属性时的初始化
        /// </summary>
        public ControlPanelProperty()
        {
            // Every value field and every flag is written here, so a new object starts with all
            // flags false. TemplateWidth and TemplateHeight start at 0, and GridSize starts at 10.
            mBackColor = Color.White;
            mBackColorChanged = false;
            mTemplateHeightHeight = 0;
            mTemplateHeightChanged = false;
            mTemplateWidth = 0;
            mTemplateWidthChanged = false;
            mShowGrid = false;
            mShowGridChanged = false;
            mShowPositionLine = true;
            mShowPositionLineChanged = false;
            mGridColor = Color.LightGray;
            mGridColorChanged = false;
            mGridSize = 10;
            mGridSizeChanged = false;
            mHSeparatorCount = 1;
            mHSeparatorCountChanged = false;
            mPaperName = "";
            mPaperNameChanged = false;
            mPrinterName = "";
            mPrinterNameChanged = false;
            mPrintOffsetX = 0;
            mPrintOffsetXChanged = false;
            mPrintOffsetY = 0;
            mPrintOffsetYChanged = false;
            mTemplateName = "";
            mTemplateNameChanged = false;
            mTemplateDetail = "";
            mTemplateDetailChanged = false;
            mTicketNOControl = "";
            mTicketNOControlChanged = false;
            // Both of these start as null. DataSource's own constructor would create an empty item
            // list, but no DataSource object is made here.
            mDataSource = null;
            mDataSourceChanged = false;
            m_TemplateVariables = null;  
	        m_TemplateVariablesChanged = false;
            mEditPwd = "";
            mEditPwdChanged = false;
        }
    }
}
