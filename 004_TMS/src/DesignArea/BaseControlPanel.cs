/*
 * Base Windows Forms control for a ticket template design surface. It keeps the design area size
 * in millimetres and sets its own pixel Width and Height through MTPHelper, draws an optional grid
 * and a drag-selection rectangle, snaps pixel coordinates to the grid and keeps a dirty flag. It
 * also carries template settings such as printer, paper, offsets, ticket names, data source,
 * variables and bindings. The constructor runs InitializeFileds, which sets defaults through the
 * size and DR setters so the pixel size follows. Initialize(owner) is a separate call that turns
 * on double-buffered user painting and records the owner form. Subclasses fill the control list in
 * InitControlList, react to zoom in DRChanged and take designer notifications through the empty
 * Raise virtual methods.
 */
using System;
using NordaTor.Utility;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis;
using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Common.SaversAndLoaders;
using NordaTor.TMS.Common.AppException;
using NordaTor.TMS.Common.BindingDataManage;
using NordaTor.TMS.Common.DataSourceDefine;

namespace NordaTor.TMS.Common.DesignArea
{
	/// <summary>
	/// 控件面板的基类。
	/// </summary>
	public class BaseControlPanel : Control
    {
        #region 变量定义
        /// <summary>
        /// 类名。
        /// </summary>
        private string ClassName
        {
            // GetType() returns the runtime type, so error messages name the concrete subclass
            // rather than BaseControlPanel.
            get { return this.GetType().FullName; }
        }

        /// <summary>
        /// 设计器组件容器。
        /// </summary>
        private System.ComponentModel.Container components;
        /// <summary>
        /// 用于绘制鼠标拖动虚线框，并判断是否选择指定控件或者将控件设为选
        /// 中状态。
        /// </summary>
        protected Rectangle mNetRectangle;
        /// <summary>
        /// 此控件的宿主，一般为一个Form。
        /// </summary>
        protected Form mOwner;
        /// <summary>
        /// 设计区的高度。单位：毫米。
        /// </summary>
        private decimal mDesignAreaHeight;
        /// <summary>
        /// 设计区的宽度。单位：毫米。
        /// </summary>
        private decimal mDesignAreaWidth;
        /// <summary>
        /// 是否显示网格。
        /// </summary>
        protected bool mShowGrid;
        /// <summary>
        /// 网格颜色。默认为浅灰色。
        /// </summary>
        protected Color mGridColor;
        /// <summary>
        /// 网格间隔大小。单位：毫米。
        /// </summary>
        protected decimal mGridSize;
        /// <summary>
        /// 是否绘制位置延长线。
        /// </summary>
        protected bool mDrawPositionLine;
        /// <summary>
        ///  是否绘制鼠标拖动虚线框。
        /// </summary>
        protected bool mDrawNetRectangle;
        /// <summary>
        /// 是否请求绘制位置延长线。
        /// </summary>
        protected bool mRequestDrawPosition;
        /// <summary>
        /// 指明是否处于脏状态。
        /// </summary>
        protected bool mControlPanelDirty;
        /// <summary>
        /// 真实打印出来的尺寸和屏幕上显示的尺寸的比率。
        /// </summary>
        protected decimal mDisplayRatio;
        /// <summary>
        /// 打印机名称。
        /// </summary>
        protected string mPrinterMame;
        /// <summary>
        /// 纸张名称。
        /// </summary>
        protected string mPaperName;
        /// <summary>
        /// 横向的打印偏移量。
        /// </summary>
        protected decimal mPrintOffsetX;
        /// <summary>
        /// 纵向的打印偏移量。
        /// </summary>
        protected decimal mPrintOffsetY;
        /// <summary>
        /// 当前票据的唯一标识。
        /// </summary>
        private string mTicketID;
        /// <summary>
        /// 当前票据所使用的模板名称。
        /// </summary>
        private string mTicketTemplateName;
        /// <summary>
        /// 显示需求号的名称控件名称。
        /// </summary>
        private string mTicketNOControl;
        /// <summary>
        /// 当前票据中子票据的名称代码。
        /// </summary>
        private string mTicketDetail;
        /// <summary>
        /// 修改模板时的密码。
        /// </summary>
        private string mEditPwd;
        /// <summary>
        /// 等分的份数。
        /// </summary>
        private int mHSeparatorCount;
        /// <summary>
        /// 数据总和统计定义。
        /// </summary>
        private ArrayList mDataSumDefines;
        /// <summary>
        /// 当前模板中的可设计控件列表。
        /// </summary>
        private BaseControlList mBaseControlList;
        /// <summary>
        /// 创建用于保存明细数据的表的SQL语句。
        /// </summary>
        private string mCreateTableSQL;
        /// <summary>
        /// 对齐辅助线列表。
        /// </summary>
        private Dictionary<string, AlignLineControl> mAlignLineLists;

        /// <summary>
        /// 数据源定义。
        /// </summary>
        private DataSource m_DataSource;
        /// <summary>
        /// 模板内变量定义。
        /// </summary>
        private List<TemplateVariable> m_TemplateVariables; 

        /// <summary>
        /// 打印控件绑定信息。
        /// </summary>
        private BindingInfomation mBindingInformation;
        #endregion

        #region 构造函数
		/// <summary>
		/// InitializeFileds is virtual and runs inside this base constructor, and it calls
		/// InitControlList and DRChanged. Subclass overrides of these therefore run before the
		/// subclass's own constructor body. Anything they need must come from field initializers or
		/// be created inside the override.
		/// </summary>
		public BaseControlPanel():base()
		{
			// 此调用是设计器所必须的。
			InitializeComponent();
			// 添加初始化方法
			InitializeFileds();
		}
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // BaseControlPanel
            // 
            this.Name = "BaseControlPanel";
            this.Size = new System.Drawing.Size(368, 280);
            this.ResumeLayout(false);
        }
        #endregion

        #endregion

        #region 属性

        /// <summary>
        /// 此控件面板的宿主窗体。
        /// </summary>
        [Browsable(false)]
        public Form OwnerForm
        {
            get
            {
                return this.mOwner;
            }
            set
            {
                this.mOwner = value;
            }
        }

        /// <summary>
        /// 鼠标拖动虚线框的范围。
        /// </summary>
        [Browsable(false)]
        public Rectangle NetRectangle
        {
            get { return mNetRectangle; }
            set { mNetRectangle = value; }
        }
        /// <summary>
        /// 是否绘制鼠标拖动虚线框。
        /// </summary>
        [Browsable(false)]
        public bool DrawNetRectangle
        {
            get
            {
                return this.mDrawNetRectangle;
            }
            set
            {
                this.mDrawNetRectangle = value;
            }
        }

        /// <summary>
        /// 设计区高度。单位：毫米。
        /// </summary>
        [Category("基本设置"), Description("设计区高度。毫米单位。")]
        public decimal DesignAreaHeight
        {
            get
            {
                return this.mDesignAreaHeight;
            }
            set
            {
                // Assigning the same value does nothing. A new value recomputes the control's
                // pixel Height from millimetres through ChangeSizeHeight.
                if (this.mDesignAreaHeight != value)
                {
                    this.mDesignAreaHeight = value;
                    this.ChangeSizeHeight();
                }
            }
        }
        /// <summary>
        /// 设计区宽度。单位：毫米。
        /// </summary>
        [Category("基本设置"), Description("设计区宽度。毫米单位。")]
        public decimal DesignAreaWidth
        {
            get
            {
                return this.mDesignAreaWidth;
            }
            set
            {
                // Assigning the same value does nothing. A new value recomputes the control's
                // pixel Width from millimetres through ChangeSizeWidth.
                if (this.mDesignAreaWidth != value)
                {
                    this.mDesignAreaWidth = value;
                    this.ChangeSizeWidth();
                }
            }
        }

        /// <summary>
        /// 是否显示网格。
        /// </summary>
        [Category("基本设置"),Description("是否显示网格。"),DefaultValue(true)]
        public bool ShowGrid
        {
            get { return mShowGrid; }
            // Only the flag is stored. Unlike DR, no Refresh is issued here, so the grid appears
            // or disappears on the next repaint.
            set { mShowGrid = value; }
        }
        /// <summary>
        /// 网格颜色。
        /// </summary>
        [Category("基本设置"), Description("网格颜色。默认为浅灰色（Color.LightGray）。")]
        public Color GridColor
        {
            get { return mGridColor; }
            set { mGridColor = value; }
        }
        /// <summary>
        /// 网格间隔大小。
        /// </summary>
        [Category("基本设置"), Description("网格间隔大小。以毫米为单位，默认为5毫米。")]
        public decimal GridSize
        {
            get { return mGridSize; }
            // The size is stored without any check. If it converts to 0 pixels, DrawGrids draws
            // nothing, while the grid snapping methods divide by zero and throw a TMSException.
            set { mGridSize = value; }
        }
        /// <summary>
        /// 网格间隔大小。以像素为单位。
        /// </summary>
        [Browsable(false)]
        public int GridSizePix
        {
            get
            {
                // The pixel size is worked out on every read rather than cached, so a new GridSize
                // takes effect at once for drawing and snapping.
                return MTPHelper.MToP(mGridSize);
            }
        }
        /// <summary>
        /// 是否绘制位置延长线。
        /// </summary>
        [Category("基本设置"), Description("是否显示位置延长线。"), DefaultValue(false)]
        public bool DrawPositionLine
        {
            get { return mDrawPositionLine; }
            set { mDrawPositionLine = value; }
        }
        /// <summary>
        /// 当绘制对象时，是否请求绘制位置延长线。
        /// </summary>
        [Category("基本设置"), Browsable(false), Description("当绘制对象时，是否请求绘制位置延长线。"), DefaultValue(false)]
        public bool RequestDrawPosition
        {
            get { return mRequestDrawPosition; }
            set { mRequestDrawPosition = value; }
        }

        /// <summary>
        /// 真实打印出来的尺寸和屏幕上显示的尺寸的比率。
        /// </summary>
        [Category("基本设置"), Description("显示缩放比率。"), DefaultValue(1f)]
        public decimal DR
        {
            get
            {
                return this.mDisplayRatio;
            }
            set
            {
                // The order matters. The ratio is stored, published to MTPHelper, announced to
                // subclasses, then the pixel size is recomputed and the panel repainted. The size
                // conversions in ChangeSizeWidth and ChangeSizeHeight go through MTPHelper, which
                // holds the new ratio by then.
                if (mDisplayRatio != value)
                {
                    mDisplayRatio = value;
                    // DisplayRatio is set through the MTPHelper type itself, not through this
                    // panel instance.
                    MTPHelper.DisplayRatio = DR;
                    // DRChanged runs before the resize, so an override sees the new ratio while
                    // Width and Height are still the old ones.
                    this.DRChanged();
                    this.ChangeSizeWidth();
                    this.ChangeSizeHeight();

                    Refresh();
                }
            }
        }

        /// <summary>
        /// 纵向的打印偏移量。
        /// </summary>
        [Category("基本设置"), Description("纵向的打印偏移量。"), DefaultValue(0)]
        public decimal PrintOffsetY
        {
            get
            {
                return this.mPrintOffsetY;
            }
            set
            {
                this.mPrintOffsetY = value;
            }
        }
        /// <summary>
        /// 横向的打印偏移量。
        /// </summary>
        [Category("基本设置"), Description("横向的打印偏移量。"), DefaultValue(0)]
        public decimal PrintOffsetX
        {
            get
            {
                return this.mPrintOffsetX;
            }
            set
            {
                this.mPrintOffsetX = value;
            }
        }
        /// <summary>
        /// 打印机名称。
        /// </summary>
        [Category("基本设置"), Description("打印机名称。"), DefaultValue("")]
        public string PrinterMame
        {
            get
            {
                return this.mPrinterMame;
            }
            set
            {
                this.mPrinterMame = value;
            }
        }
        /// <summary>
        /// 纸张名称。
        /// </summary>
        [Category("基本设置"), Description("纸张名称。"), DefaultValue("")]
        public string PaperName
        {
            get
            {
                return this.mPaperName;
            }
            set
            {
                this.mPaperName = value;
            }
        }
        /// <summary>
        /// 当前票据的唯一标识。
        /// </summary>
        [Category("基本设置"), Description("当前票据的唯一标识。"), DefaultValue("")]
        public string TicketID
        {
            get
            {
                return this.mTicketID;
            }
            set
            {
                this.mTicketID = value;
            }
        }

        /// <summary>
        /// 修改模板时的密码。
        /// </summary>
        [Category("安全"), Description("修改模板时的密码。"), DefaultValue("")]
        public string EditPwd
        {
            get
            {
                return mEditPwd;
            }
            set
            {
                mEditPwd = value;
            }
        }

        /// <summary>
        /// 数据总和统计定义。
        /// </summary>
        [Browsable(false)]
        public ArrayList DataSumDefines
        {
            get
            {
                return mDataSumDefines;
            }
            set
            {
                mDataSumDefines = value;
            }
        }
        /// <summary>
        /// 当前票据所使用的模板名称。
        /// </summary>
        public string TicketTemplateName
        {
            get
            {
                return mTicketTemplateName;
            }
            set
            {
                mTicketTemplateName = value;
            }
        }
        /// <summary>
        /// 显示需求号的名称控件名称。
        /// </summary>
        public string TicketNOControl
        {
            get
            {
                return mTicketNOControl;
            }
            set
            {
                mTicketNOControl = value;
            }
        }
        /// <summary>
        /// 当前票据中子票据的名称代码。
        /// </summary>
        public string TicketDetail
        {
            get
            {
                return mTicketDetail;
            }
            set
            {
                mTicketDetail = value;
            }
        }
        /// <summary>
        /// 等分的份数。
        /// </summary>
        public int HSeparatorCount
        {
            get
            {
                return mHSeparatorCount;
            }
            set
            {
                // Counts of 1 or less are raised to 1. For example, 0 or -3 become 1, while 4
                // stays 4.
                if (value <= 1)
                {
                    value = 1;
                }
                this.mHSeparatorCount = value;
            }
        }
        /// <summary>
        /// 当前模板中的可设计控件列表。
        /// </summary>
        [Browsable(false)]
        protected internal BaseControlList BaseControlsList
        {
            get
            {
                return mBaseControlList;
            }
            set
            {
                mBaseControlList = value;
            }
        }
        /// <summary>
        /// 创建用于保存明细数据的表的SQL语句。
        /// </summary>
        public string CreateTableSQL
        {
            get
            {
                return mCreateTableSQL;
            }
            set
            {
                mCreateTableSQL = value;
            }
        }
        /// <summary>
        /// 对齐辅助线列表。
        /// </summary>
        [Browsable(false)]
        public Dictionary<string, AlignLineControl> AlignLineLists
        {
            get
            {
                return mAlignLineLists;
            }
            set
            {
                mAlignLineLists = value;
            }
        }
        /// <summary>
        /// 数据源定义。
        /// </summary>
        [Browsable(false)]
        public DataSource DataSource
        {
            get { return m_DataSource; }
            set { m_DataSource = value; }
        }
        /// <summary>
        /// 模板内变量定义。
        /// </summary>
        [Browsable(false)]
        public List<TemplateVariable> TemplateVariables
        {
            get { return m_TemplateVariables; }
            set { m_TemplateVariables = value; }
        }

        /// <summary>
        /// 打印控件绑定信息。
        /// </summary>
        [Browsable(false)]
        public BindingInfomation BindingInformation
        {
            // There is no setter. The instance is created in InitializeFileds with a reference to
            // this panel.
            get { return this.mBindingInformation; }
        }
        #endregion

        #region 公共方法
        
        /// <summary>
        /// 在初始化中使用。
        /// </summary>
        /// <param name="owner"></param>
        public void Initialize(Form owner)
        {
            try
            {
                // Subclasses change the setup by overriding InitializeControlPanel. A failure
                // there is logged and wrapped in that method, then logged and wrapped again here
                // under Initialize's name.
                this.InitializeControlPanel(owner);
            }
            catch (Exception ex)
            {
                string actionMsg = this.ClassName + ".Initialize()在 初始化操作 时出现错误！";
                
                ErrorLog.LogErrorInfo(NordaTor.TMS.Common.BaseAppInfo.ErrorLogFile, actionMsg + "\r\n错误信息：" + ex.Message);
                TMSException tce = new TMSException(actionMsg + "错误描述： " + ex.Message);
                throw tce;
            }
        }

        /// <summary>
        /// 在初始化中使用。
        /// </summary>
        /// <param name="owner"></param>
        protected virtual void InitializeControlPanel(Form owner)
        {
            // UserPaint with AllPaintingInWmPaint and DoubleBuffer makes the control do all its
            // own painting in WM_PAINT into an off-screen buffer, which avoids flicker when it
            // redraws. Selectable lets the panel take focus.
            try
            {
                //设置控件支持双缓冲
                this.SetStyle(ControlStyles.UserPaint | ControlStyles.Selectable | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);

                this.OwnerForm = owner;
                // The dictionary made in InitializeFileds is replaced by a new empty one, so any
                // guide lines added between construction and Initialize are dropped.
                this.AlignLineLists = new Dictionary<string, AlignLineControl>();
            }
            catch (Exception ex)
            {
                string actionMsg = this.ClassName + ".InitializeControlPanel()在 初始化操作 时出现错误！";

                ErrorLog.LogErrorInfo(NordaTor.TMS.Common.BaseAppInfo.ErrorLogFile, actionMsg + "\r\n错误信息：" + ex.Message);
                TMSException tce = new TMSException(actionMsg + "错误描述： " + ex.Message);
                throw tce;
            }
        }

        /// <summary>
        /// 初始化成员变量的值。
        /// </summary>
        public virtual void InitializeFileds()
        {
            try
            {
                this.BackColor = System.Drawing.SystemColors.Window;

                // These go through the property setters, so the pixel size is computed at once. At
                // this point DR has not yet been set in this method, so MTPHelper still holds
                // whatever ratio it had before.
                this.DesignAreaHeight = (Decimal)100;
                this.DesignAreaWidth = (Decimal)200;
                // Grid and print fields are written directly, so no redraw or resize is triggered
                // for them.
                this.mShowGrid = true;
                this.mGridSize = (Decimal)5;
                this.mGridColor = Color.LightGray;
                this.mDrawPositionLine = false;
                this.mRequestDrawPosition = false;
                this.mControlPanelDirty = false;
                // mDisplayRatio starts at 0, so assigning 1 always counts as a change here. It
                // sets MTPHelper's ratio to 1, calls DRChanged, recomputes the 200 x 100 mm size
                // with that ratio and calls Refresh.
                this.DR = (Decimal)1;
                this.PrinterMame = "";
                this.PaperName = "";
                this.mPrintOffsetX = 0;
                this.mPrintOffsetY = 0;
                this.mTicketTemplateName = "";
                this.mTicketID = "";
                this.mTicketNOControl = "";
                this.mTicketDetail = "";
                // The field is written directly and skips the setter's clamp. 1 is already the
                // lowest value the setter allows.
                this.mHSeparatorCount = 1;
                this.mCreateTableSQL = "";
                this.m_DataSource = new DataSource();
                this.m_TemplateVariables = new List<TemplateVariable>();
                this.mEditPwd = "";
                // BindingInfomation is given this panel, and the property exposes it read-only.
                this.mBindingInformation = new BindingInfomation(this);

                this.DataSumDefines = new ArrayList();

                // InitControlList runs after the data source, template variables, bindings and sum
                // definitions exist, so an override can use them. BaseControlsList stays null
                // unless an override assigns it.
                this.InitControlList();

                // AlignLineLists is created here and created again in InitializeControlPanel.
                this.AlignLineLists = new Dictionary<string, AlignLineControl>();
            }
            catch (Exception ex)
            {
                string actionMsg = this.ClassName + ".InitializeFileds()在 成员变量初始化 时出现错误！";

                ErrorLog.LogErrorInfo(NordaTor.TMS.Common.BaseAppInfo.ErrorLogFile, actionMsg + "\r\n错误信息：" + ex.Message);
                TMSException tce = new TMSException(actionMsg + "错误描述： " + ex.Message);
                throw tce;
            }
        }
        #endregion

        #region 供子类使用的公共方法

        #region 实际坐标转化成像素坐标
        /// <summary>
        /// 该方法返回指定点，在其所属表格中，距离点最近的一条立边。
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
		public int GetNearGridPositonX(int x)
		{
            try
            {
                // Snaps x to the nearest grid line and rounds down at an exact half. With a grid
                // of 20: x=29 gives ret 9, which is not more than 10, so the result is 20. x=31
                // gives ret 11, so the result is 40. x=30 gives 20. For negative x, C# gives a
                // negative remainder and / truncates toward zero, so x=-15 gives 0.
                int ret = x % GridSizePix;

                // Half is taken as a decimal so an odd grid keeps its .5. With a grid of 19 the
                // half is 9.5, so a remainder of 9 rounds down and 10 rounds up.
                decimal halfPix = (decimal)GridSizePix / 2;
                if ((decimal)ret > halfPix)
                {
                    return (x / GridSizePix + 1) * GridSizePix;
                }
                else
                {
                    return (x / GridSizePix) * GridSizePix;
                }
            }
            catch (Exception ex)
            {
                string actionMsg = this.ClassName + ".GetNearGridPositonX()在 该方法返回指定点，在其所属表格中，距离点最近的一条立边 时出现错误！";

                ErrorLog.LogErrorInfo(NordaTor.TMS.Common.BaseAppInfo.ErrorLogFile, actionMsg + "\r\n错误信息：" + ex.Message);
                TMSException tce = new TMSException(actionMsg + "错误描述： " + ex.Message);
                throw tce;
            }
		}
        /// <summary>
        /// 获取指定点的X坐标，在所属单元格的左上角的X坐标。
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
		public int GetGridPositionX(int x)
		{
            try
            {
                // Integer division truncates, which gives the grid line at or before x. For
                // example, x=47 with a grid of 20 gives 40. A grid of 0 pixels throws
                // DivideByZeroException, which is rethrown as a TMSException.
                return (x / GridSizePix) * GridSizePix;
            }
            catch (Exception ex)
            {
                string actionMsg = this.ClassName + ".GetGridPositionX()在 获取指定点的X坐标，在所属单元格的左上角的X坐标 时出现错误！";

                ErrorLog.LogErrorInfo(NordaTor.TMS.Common.BaseAppInfo.ErrorLogFile, actionMsg + "\r\n错误信息：" + ex.Message);
                TMSException tce = new TMSException(actionMsg + "错误描述： " + ex.Message);
                throw tce;
            }
		}

        /// <summary>
        /// 该方法返回指定点，在其所属表格中，距离点最近的一条横边。
        /// </summary>
        /// <param name="y"></param>
        /// <returns></returns>
		public int GetNearGridPositonY(int y)
		{
            try
            {
                // Same rounding as GetNearGridPositonX, applied to the vertical axis: the lower
                // line wins at an exact half, and negative values round toward zero.
                int ret = y % GridSizePix;

                decimal halfPix = (decimal)GridSizePix / 2;
                if ((decimal)ret > halfPix)
                {
                    return (y / GridSizePix + 1) * GridSizePix ;
                }
                else
                {
                    return (y / GridSizePix) * GridSizePix;
                }
            }
            catch (Exception ex)
            {
                string actionMsg = this.ClassName + ".GetNearGridPositonY()在 该方法返回指定点，在其所属表格中，距离点最近的一条横边 时出现错误！";

                ErrorLog.LogErrorInfo(NordaTor.TMS.Common.BaseAppInfo.ErrorLogFile, actionMsg + "\r\n错误信息：" + ex.Message);
                TMSException tce = new TMSException(actionMsg + "错误描述： " + ex.Message);
                throw tce;
            }
		}
        /// <summary>
        /// 获取指定点的Y坐标，在所属单元格的左上角的Y坐标。
        /// </summary>
        /// <param name="y"></param>
        /// <returns></returns>
		public int GetGridPositionY(int y)
		{
            try
            {
                // Truncating division as in GetGridPositionX, so y=47 with a grid of 20 gives 20 *
                // 2 = 40.
                return (y / GridSizePix) * GridSizePix;
            }
            catch (Exception ex)
            {
                string actionMsg = this.ClassName + ".GetGridPositionY()在 获取指定点的Y坐标，在所属单元格的左上角的Y坐标 时出现错误！";

                ErrorLog.LogErrorInfo(NordaTor.TMS.Common.BaseAppInfo.ErrorLogFile, actionMsg + "\r\n错误信息：" + ex.Message);
                TMSException tce = new TMSException(actionMsg + "错误描述： " + ex.Message);
                throw tce;
            }
		}
        #endregion

        /// <summary>
        /// 设置为脏状态。
        /// </summary>
        public void SetDirty()
        {
            // No property setter in this class marks the panel dirty. Callers decide when to set
            // and clear the flag.
            this.mControlPanelDirty = true;
        }
        /// <summary>
        /// 设置为非脏状态。
        /// </summary>
        public void SetNoDirty()
        {
            this.mControlPanelDirty = false;
        }
        /// <summary>
        /// 是否是脏状态。
        /// </summary>
        /// <returns></returns>
        public bool IsDirty()
        {
            return this.mControlPanelDirty;
        }
        /// <summary>
        /// 绘制鼠标拖动虚线框。
        /// </summary>
        /// <param name="g"></param>
        public void DrawNetSelection(Graphics g)
        {
            try
            {
                // The rectangle is drawn only while DrawNetRectangle is true. The caller supplies
                // the Graphics and the bounds come from NetRectangle.
                if (!this.mDrawNetRectangle)
                {
                    return;
                }
                // DrawFocusRectangle draws a dotted focus-style outline in black on a transparent
                // background around mNetRectangle.
                ControlPaint.DrawFocusRectangle(g, this.mNetRectangle, Color.Black, Color.Transparent);
            }
            catch (Exception ex)
            {
                string actionMsg = this.ClassName + ".DrawNetSelection()在 绘制鼠标拖动时的虚线框 时出现错误！";

                ErrorLog.LogErrorInfo(NordaTor.TMS.Common.BaseAppInfo.ErrorLogFile, actionMsg + "\r\n错误信息：" + ex.Message);
                TMSException tce = new TMSException(actionMsg + "错误描述： " + ex.Message);
                throw tce;
            }
        }

        /// <summary>
        /// 调整设计区的高度和宽度。打开模板的时候调用。
        /// </summary>
        /// <param name="width"></param>
        /// <param name="height"></param>
        public void AdjustDesignAreaHeightAndWidth(int width, int height)
        {
            // The fields are written directly and skip the setters, so the control's pixel size is
            // left as it is. Only the millimetre values are brought in line with the given pixel
            // width and height, converted back through MTPHelper.PToM.
            this.mDesignAreaWidth = MTPHelper.PToM(width);
            this.mDesignAreaHeight = MTPHelper.PToM(height);
        }
        #endregion

        #region 供子类重写的公共方法
        /// <summary>
        /// 当显示缩放比率发生变化时调用的方法，供子类重写。
        /// </summary>
        protected virtual void DRChanged()
        {
        }
        /// <summary>
        /// 初始化控件列表的方法，供子类重写。
        /// </summary>
        protected virtual void InitControlList()
        {
        }
        /// <summary>
        /// 供子类重写的方法。
        /// </summary>
        /// <param name="beforeDeleteControlEventArg"></param>
        public virtual void RaiseBeforeControlDeletedEvent(BeforeControlDeletedArgs beforeDeleteControlEventArg)
        {
        }
        /// <summary>
        /// 供子类重写的方法。
        /// </summary>
        /// <param name="deletedControl"></param>
        public virtual void RaiseControlDeletedEvent(BaseControl[] deletedControl)
        {
        }
        /// <summary>
        /// 供子类重写的方法。
        /// </summary>
        /// <param name="controlTypeName"></param>
        public virtual void RaiseControlBeforeAddEvent(string controlTypeName)
        {
        }
        /// <summary>
        /// 供子类重写的方法。
        /// </summary>
        /// <param name="addedControl"></param>
        public virtual void RaiseControlAddEvent(BaseControl[] addedControl)
        {
        }
        /// <summary>
        /// 供子类重写的方法。
        /// </summary>
        /// <param name="addedControl"></param>
        public virtual void RaiseControlAfterAddEvent(BaseControl[] addedControl)
        {
        }
        /// <summary>
        /// 供子类重写的方法。
        /// </summary>
        public virtual void RaiseChangeControlsPositionAndSizeEvent()
        {
        }
        /// <summary>
        /// 供子类重写的方法。
        /// </summary>
        public virtual void RaiseSizeControlCompleteEvent()
        {
        }
        /// <summary>
        /// 供子类重写的方法。
        /// </summary>
        public virtual void RaiseMoveControlCompleteEvent()
        {
        }
        /// <summary>
        /// 供子类重写的方法。
        /// </summary>
        /// <param name="releatedControl"></param>
        /// <param name="oldName"></param>
        /// <param name="newName"></param>
        public virtual void RaiseDrawNameChangedEvent(BaseControl releatedControl, string oldName, string newName)
        {
        }

        /// <summary>
        /// 供子类重写的方法。当公式改变之后引发此事件。
        /// </summary>
        /// <param name="controlProperty"></param>
        /// <param name="releateControls"></param>
        public virtual void RaiseFormulaChangedEvent(LabelControlProperty controlProperty, List<LabelControl> releateControls)
        {
        }
        /// <summary>
        /// 供子类重写的方法。
        /// </summary>
        public virtual void RaiseControlPanelPropertyChangedEvnet()
        {
        }
        /// <summary>
        /// 供子类重写的方法。
        /// </summary>
        public virtual void RaiseControlPropertyChangedEvnet(int releateControlCount)
        {

        }
        #endregion

        #region 私有方法
        /// <summary>
        /// 改变控件面板的宽度。根据设计区的宽度设计控件面板的宽度。
        /// </summary>
        private void ChangeSizeWidth()
        {
            // The pixel width comes from the millimetre width through MTPHelper.MToP. Assigning
            // Width resizes the control.
            this.Width = MTPHelper.MToP(this.mDesignAreaWidth);
        }
        /// <summary>
        /// 改变控件面板的高度。根据设计区的高度设计控件面板的高度。
        /// </summary>
        private void ChangeSizeHeight()
        {
            // The pixel height comes from the millimetre height through MTPHelper.MToP. Assigning
            // Height resizes the control.
            this.Height = MTPHelper.MToP(this.mDesignAreaHeight);
        }
        #endregion

        #region 重载方法
        /// <summary>
        /// 重载ProcessDialogKey方法。
        /// </summary>
        /// <param name="keyData"></param>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            try
            {
                // Every dialog key goes to the OnKeyPress(Keys) hook first. An exception there is
                // shown in a message box owned by OwnerForm instead of being thrown, and the base
                // handling below still runs.
                this.OnKeyPress(keyData);
            }
            catch (Exception ex)
            {
                MsgHelper.ShowErrorMsg(OwnerForm, "处理键盘事件时出现错误！错误信息：" + ex.Message);
            }

            return base.ProcessDialogKey (keyData);
        }
        /// <summary>
        /// This overload takes Keys and is separate from Control.OnKeyPress(KeyPressEventArgs).
        /// Subclasses override it to handle keys such as the arrow keys that reach
        /// ProcessDialogKey.
        /// </summary>
        protected virtual void OnKeyPress(Keys keyData)
        {
        }
        #endregion

        /// <summary>
        /// 绘制背景图片网格。
        /// </summary>
        /// <param name="e"></param>
        protected void DrawGrids(PaintEventArgs e)
        {
            try
            {
                // The pixel check also keeps the loops below from running forever, because a step
                // of 0 would never advance i.
                if (this.mShowGrid && this.GridSizePix > 0)
                {
                    int grid = this.GridSizePix;

                    Pen p = new Pen(mGridColor, 1);
                    p.DashStyle = DashStyle.Solid;

                    // Lines start one step in, so none is drawn on the left or top edge. For
                    // example, a width of 100 with a grid of 19 gives vertical lines at 19, 38,
                    // 57, 76 and 95.
                    for (int i = grid; i < this.Width; i += grid)
                    {
                        e.Graphics.DrawLine(p, i, 0, i, this.Height);
                    }
                    for (int i = grid; i < this.Height; i += grid)
                    {
                        e.Graphics.DrawLine(p, 0, i, this.Width, i);
                    }
                }
            }
            catch (Exception ex)
            {
                string actionMsg = this.ClassName + ".DrawGrids()在 绘制表格线 时出现错误！";

                // Unlike the other methods, this one only logs and does not rethrow, so a failure
                // while painting the grid does not raise out of the paint code.
                ErrorLog.LogErrorInfo(NordaTor.TMS.Common.BaseAppInfo.ErrorLogFile, actionMsg + "\r\n错误信息：" + ex.Message);
            }
        }
    }
}
