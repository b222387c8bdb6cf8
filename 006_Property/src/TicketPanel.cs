/*
 * Wraps a ticket display area in a user control that loads a template, obtains a ticket service
 * for it and forwards most public operations to that service. Setting TemplateFileName, once
 * LicString or LicFileName holds a credential, asks TicketServiceFactory for a service bound to
 * the child ticketControl and subscribes the panel's print handlers to it. Clearing the name
 * unsubscribes those handlers and drops the service. Changing either credential sets
 * TemplateFileName to empty and back, which rebuilds the service. Public methods check for a
 * loaded template and a service, call the service, and wrap failures in DevLibException, while the
 * Load, Paint, scroll and resize handlers keep the ticket area placed and redrawn.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.IO;
using SD = System.Drawing;
using System.Drawing.Drawing2D;

using NordaTor.TMS.Common;
using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Common.ControlPropertyManage;
using NordaTor.TMS.DevLibrary.Property;
using NordaTor.TMS.DevLibrary.PropertyUIEditor;
using NordaTor.TMS.Common.DataSourceDefine;
using PropertyAttributeHelper = NordaTor.TMS.Common.ControlPropertyManage.PropertyAttributeHelper;
using NordaTor.Lic.LicensesMana;

namespace NordaTor.TMS.DevLibrary
{
    /// <summary>
    /// 用于显示票据的用户控件。
    /// </summary>
    public partial class TicketPanel : UserControl
    {
        #region 公共事件：打印/预览票据前后　发生的，以及出现错误

        /// <summary>
        /// 在打印/预览票据之前发生的事件。
        /// </summary>
        public event BeforePrintEventHandle BeforePrint;

        /// <summary>
        /// 在打印/预览一页票据之前发生的事件。
        /// </summary>
        public event BeforePrintOnePageEventHandle BeforePrintOnePage;

        /// <summary>
        /// 在打印/预览一页票据之后发生的事件。
        /// </summary>
        public event AfterPrintOnePageEventHandle AfterPrintOnePage;

        /// <summary>
        /// 出现打印/预览错误时发生的事件。
        /// </summary>
        public event PrintErrorEventHandle PrintError;

        /// <summary>
        /// 在打印/预览票据之后发生的事件。
        /// </summary>
        public event AfterPrintEventHandle AfterPrint;

        #endregion

        /// <summary>
        /// 票据服务对象。
        /// </summary>
        private ITicketService m_TicketService;
        /// <summary>
        /// Read-only view of m_TicketService. It is null until a template loads successfully, and
        /// every guarded method below tests it before calling through.
        /// </summary>
        private ITicketService TicketService
        {
            get { return m_TicketService; }
        }

        /// <summary>
        /// 控件所在的窗体。
        /// </summary>
        private Form m_OwnerForm;
        /// <summary>
        /// Set only in the Load handler through FindForm. If a template is assigned before the
        /// control has loaded, it is still null and that null is what the factory receives.
        /// </summary>
        private Form OwnerForm
        {
            get { return m_OwnerForm; }
        }

        /// <summary>
        /// 表示控件正在MDIForm中显示的Form的关联的Form。

        /// </summary>
        public Form RelateForm
        {
            // Returns null rather than throwing when no service exists, so a caller cannot tell an
            // unset relation from an unloaded template.
            get
            {
                if (this.TicketService == null)
                    return null;

                return this.TicketService.RelateForm;
            }
            set
            {
                // Without a service the assigned form is discarded, not stored, so it must be set
                // again after a template loads.
                if (this.TicketService == null)
                    return;

                this.TicketService.RelateForm = value;
            }
        }

        /// <summary>
        /// 票据模板文件名。
        /// </summary>
        /// <history>
        /// 将实现类由TicketService改为TicketServiceFactory，无需创建TicketService对象。
        /// 修改后，会在读取模板文件时创建票服务对象
        /// </history>
        private string m_TemplateFileName;
        /// <summary>
        /// Assigning this property is the step that builds or tears down the ticket service. A
        /// credential must already be set, or the assignment throws.
        /// </summary>
        [PropertyAttributeHelper.PropertyOrder(0)]
        [Category("配置")]
        [Description("票据模板文件名。")]
        [Editor(typeof(TemplateFileUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [DefaultValue("")]
        public string TemplateFileName
        {
            get { return m_TemplateFileName; }
            set
            {
                // The field is stored before any other work. After a failed load it therefore
                // keeps the new name while the service is null, and later calls fail on the
                // null-service check rather than the template check.
                m_TemplateFileName = value;

                try
                {
                    //当模板文件名为空时，说明不需要票据服务对象
                    if ((string.IsNullOrEmpty(m_TemplateFileName)))
                    {
                        // An empty or null name with an existing service: detach the panel's
                        // handlers so the old service no longer raises events into this panel,
                        // then drop the reference.
                        if (m_TicketService != null)
                        {
                            // These are the same delegate instances created in the constructor and
                            // added below, which is why they are kept in fields: removal needs an
                            // equal delegate.
                            m_TicketService.AfterPrint -= this.afterPrintEventHandle;
                            m_TicketService.AfterPrintOnePage -= this.afterPrintOnePageEventHandle;
                            m_TicketService.BeforePrint -= this.beforePrintEventHandle;
                            m_TicketService.BeforePrintOnePage -= this.beforePrintOnePageEventHandle;
                            //移除出错事件的处理
                            m_TicketService.PrintError -= this.m_TicketService_PrintError;
                            // Only the reference is cleared here; the template name field already
                            // holds the empty value.
                            m_TicketService = null;                            
                        }
                    }
                    else
                    {
                        //开始创建票据服务对象
                        bool IsLicParaEmpty = string.IsNullOrEmpty(LicFileName) && string.IsNullOrEmpty(LicString);
                        // Both credentials null or empty means no service can be built. The throw
                        // is caught by the outer catch below and wrapped again.
                        if (IsLicParaEmpty)
                            throw new DevLibException("未设置认证信息。\r\n请设置控件的 LicFileName 或 LicString 属性。");
                        else
                        {
                            // The license string takes priority. The file is tried only when the
                            // string-based factory call throws and a file name is also present.
                            if (!String.IsNullOrEmpty(LicString) ) 
                            {
                                try
                                {
                                    // The factory receives the host form, the template path, the
                                    // child ticketControl that the service draws on, and the
                                    // license string.
                                    m_TicketService = TicketServiceFactory.GetTicketService(OwnerForm, value, this.ticketControl, LicString);
                                }
                                catch (Exception ex)
                                {
                                    // There is no file to fall back on, so the failure from the
                                    // string attempt is reported with its message appended.
                                    if (String.IsNullOrEmpty( LicFileName))
                                        throw new DevLibException("系统无法获取票据服务对象。\r\n请核实认证信息是否正确。" + ex.Message, ex);
                                    else
                                    {
                                        try
                                        {
                                            // This second attempt uses the license file. It is
                                            // reached only when both credentials are non-empty and
                                            // the string attempt threw.
                                            m_TicketService = TicketServiceFactory.GetTicketService(OwnerForm, value, this.ticketControl, new FileInfo(LicFileName));// 20091228 为了实现对接模式而增加 ，不应去掉lic文件
                                        }
                                        catch(Exception ee)
                                        {
                                            throw new DevLibException("系统无法获取票据服务对象。\r\n请核实认证信息是否正确。" + ee.Message, ee);
                                        }
                                    }
                                }
                            }
                            else
                            try
                            {
                                // Only the file name is set, so the service is built from the file
                                // alone.
                                m_TicketService = TicketServiceFactory.GetTicketService(OwnerForm, value, this.ticketControl, new FileInfo(LicFileName));// 20091228 为了实现对接模式而增加 ，不应去掉lic文件
                            }
                            catch (Exception ex)
                            {
                                throw new DevLibException("系统无法获取票据服务对象。\r\n请核实认证信息是否正确。" + ex.Message, ex);
                            }
                        }//完成创建票据服务对象

                        // Subscribing after a successful build lets the panel's own BeforePrint,
                        // AfterPrint, per-page and PrintError events relay whatever the service
                        // raises.
                        m_TicketService.AfterPrint += this.afterPrintEventHandle;
                        m_TicketService.AfterPrintOnePage += this.afterPrintOnePageEventHandle;
                        m_TicketService.BeforePrint += this.beforePrintEventHandle;
                        m_TicketService.BeforePrintOnePage += this.beforePrintOnePageEventHandle;
                        //添加出错事件的处理
                        m_TicketService.PrintError += this.printError;

                        // Caches the loaded template's properties in the private field.
                        this.TemplateProperty = this.TicketService.GetTemplateProperty();
                        // Places the ticket area according to HAligh and VAligh now that a
                        // template is in place.
                        SetTicketControlLocation();
                    }

                    // Runs after both loading and clearing. The area repaints with the new ticket,
                    // or shows only its background because the paint handler returns early when
                    // there is no service.
                    this.ticketControl.Refresh();
                }
                catch (Exception ex)
                {
                    // Any failure in either branch leaves no service reference, including the
                    // credential check and the rewrapped factory errors. The message is wrapped
                    // once more, so a factory error appears nested under two prefixes.
                    m_TicketService = null;

                    throw new DevLibException("创建票据服务开发对象时出现异常！异常信息：" + ex.Message, ex);
                }
            }
        }

        /// <summary>
        /// 票据模板文件中设置的打印机名称。
        /// </summary>
        [PropertyAttributeHelper.PropertyOrder(1)]
        [Category("配置")]
        [Description("票据模板文件中设置的打印机名称。")]
        [DefaultValue("")]
        public string PrinterName
        {
            get 
            {
                // An empty string here means no template is loaded, not that the template names no
                // printer.
                if (this.TicketService == null)
                    return "";

                return this.TicketService.PrinterName; 
            }
            set 
            {
                // An assignment made while no service exists is dropped, so it only takes effect
                // after TemplateFileName has been set.
                if (this.TicketService == null)
                    return;

                this.TicketService.PrinterName = value; 
            }
        }

        /// <summary>
        /// 票据模板文件中设置的打印纸张名称。
        /// </summary>
        [PropertyAttributeHelper.PropertyOrder(2)]
        [Category("配置")]
        [Description("票据模板文件中设置的打印纸张名称。")]
        [DefaultValue("")]
        public string PaperName
        {
            get 
            {
                // An empty string means no template is loaded.
                if (this.TicketService == null)
                    return "";

                return this.TicketService.PaperName; 
            }
            set 
            {
                // Dropped without a service, like PrinterName.
                if (this.TicketService == null)
                    return;

                this.TicketService.PaperName = value; 
            }
        }


        /// <summary>
        /// 票据模板文件中设置的横向打印偏移量。以毫米为单位。
        /// </summary>
        [PropertyAttributeHelper.PropertyOrder(3)]
        [Category("配置")]
        [Description("票据模板文件中设置的横向打印偏移量。以毫米为单位。")]
        [DefaultValue("")]
        public decimal PrintOffsetX
        {
            get 
            {
                // The value is in millimetres. Without a service this returns 0, which cannot be
                // told apart from a zero offset.
                if (this.TicketService == null)
                    return 0;

                return this.TicketService.PrintOffsetX; 
            }
            set 
            {
                // An assignment before a template loads is lost.
                if (this.TicketService == null)
                    return;

                this.TicketService.PrintOffsetX = value; 
            }
        }

        /// <summary>
        /// 票据模板文件中设置的纵向打印偏移量。以毫米为单位。
        /// </summary>
        [PropertyAttributeHelper.PropertyOrder(4)]
        [Category("配置")]
        [Description("票据模板文件中设置的纵向打印偏移量。以毫米为单位。")]
        [DefaultValue("")]
        public decimal PrintOffsetY
        {
            get 
            {
                // Returns 0 when no template is loaded, as the horizontal offset does.
                if (this.TicketService == null)
                    return 0;

                return this.TicketService.PrintOffsetY; 
            }
            set 
            {
                // An assignment before a template loads is lost.
                if (this.TicketService == null)
                    return;

                this.TicketService.PrintOffsetY = value; 
            }
        }

        /// <summary>
        /// 指示当控件内容大于它的可见区域时是否显示滚动条。
        /// </summary>
        [PropertyAttributeHelper.PropertyOrder(5)]
        [Category("配置")]
        [Description("指示当控件内容大于它的可见区域时是否显示滚动条。")]
        [DefaultValue(true)]
        public new bool AutoScroll
        {
            // Adds designer attributes on top of the base property. Both accessors pass straight
            // through to it.
            get { return base.AutoScroll; }
            set { base.AutoScroll = value; }
        }

        /// <summary>
        /// 显示票据模板时的水平对齐方式。
        /// </summary>
        private HAligns m_HAlign;
        [PropertyAttributeHelper.PropertyOrder(6)]
        [Category("配置")]
        [Description("显示票据模板时的水平对齐方式。")]
        [DefaultValue(HAligns.Left)]
        public HAligns HAligh
        {
            get { return m_HAlign; }
            set {
                // Each assignment places the ticket area again immediately, using the current
                // sizes.
                m_HAlign = value;
                this.SetTicketControlLocation();
            }
        }

        /// <summary>
        /// 显示票据模板时的垂直对齐方式。
        /// </summary>
        private VAligns m_VAlign;
        [PropertyAttributeHelper.PropertyOrder(7)]
        [Category("配置")]
        [Description("显示票据模板时的垂直对齐方式。")]
        [DefaultValue(VAligns.Top)]
        public VAligns VAligh
        {
            get { return m_VAlign; }
            set 
            {
                // Each assignment places the ticket area again immediately, using the current
                // sizes.
                m_VAlign = value;
                this.SetTicketControlLocation();
            }
        }

        /// <summary>
        /// 票据模板文件格式。
        /// </summary>
        [PropertyAttributeHelper.PropertyOrder(8)]
        [Category("配置")]
        [Description("票据模板文件格式。")]
        public TemplateFileFormat TemplateFileFormat
        {
            get
            {
                // Reports Binary when nothing is loaded.
                if (this.TicketService == null)
                    return TemplateFileFormat.Binary;

                return this.TicketService.TemplateFileFormat;
            }
        }


        /// <summary>
        /// 票据模板属性。
        /// </summary>
        private TemplateProperty mTemplateProperty;
        /// <summary>
        /// Holds what the service returned at load time. The public GetTemplateProperty method asks
        /// the service afresh and does not read this cache.
        /// </summary>
        private TemplateProperty TemplateProperty
        {
            get { return mTemplateProperty; }
            set
            {
                mTemplateProperty = value;
            }
        }

        /// <summary>
        /// 绑定的数据源。
        /// </summary>
        [PropertyAttributeHelper.PropertyOrder(9)]
        [Browsable(false)]
        [Category("配置")]
        [Description("绑定的数据源。")]
        public object DataSource
        {
            get
            {
                // Returns null when no template is loaded.
                if (this.TicketService == null)
                    return null;

                return this.TicketService.DataSource;
            }
            set
            {
                // A data source set before a template loads is ignored. The service keeps its own
                // data source.
                if (this.TicketService != null)
                    this.TicketService.DataSource = value;
            }
        }

        /// <summary>
        /// 认证文件名称。
        /// </summary>
        private string m_LicFileName;
        /// <summary>
        /// Setting this property validates the file and, when it is valid, rebuilds the service by
        /// cycling TemplateFileName.
        /// </summary>
        [PropertyAttributeHelper.PropertyOrder(10)]
        [Browsable(false)]
        [Editor(typeof(LicFileUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [DefaultValue("")]
        [Category("配置")]
        [Description("认证文件名称。")]
        public string LicFileName
        {
            get { return m_LicFileName; }
            set
            {
                // The name is stored before validation, so an invalid file still leaves its name
                // in the field after the exception.
                m_LicFileName = value ;
                if (string.IsNullOrEmpty(m_LicFileName))
                {
                    // If no license string remains either, TemplateFileName is cleared. That tears
                    // down the service and also loses the template name.
                    if (string.IsNullOrEmpty(this.m_LicString))//" 20100410增加 当授权字符串也为空时，将票据服务对象设为空
                    {
                        this.TemplateFileName = "" ;//置空票据模板文件名，将同时置空票据服务对象
                        return;
                    }
                    // A license string is still present. Setting the template name to empty and
                    // back drops the old service and builds a new one from the remaining
                    // credential. If the stored name was empty, both assignments are empty and
                    // nothing is built.
                    string s = this.TemplateFileName;
                    this.TemplateFileName = "";
                    this.TemplateFileName = s;
                }
                else
                {
                    // The file is checked against the library's public key before any service is
                    // built. An invalid result throws with both the invalidation text and the
                    // exception text.
                    NordaTor.Lic.LicensesMana.LicenseManager l = new NordaTor.Lic.LicensesMana.LicenseManager();
                    LicenseInfo info = l.ValidateLicenseFile (value  , KeyMapping.TMSLibPublicKey);
                    if (!info.LicenseIsRight)
                        throw new DevLibException("非法的认证文件！\r\n" + info.LicenseInvalidateInfo + "\r\n" + info.LicenseExcpetionInfo);
                    else
                        this.m_LicString = "";
                    {
                        // Reached only after a successful check, which has also cleared
                        // m_LicString, so the rebuild below uses the file alone. Either assignment
                        // can throw DevLibException from TemplateFileName.
                        string s = this.TemplateFileName;
                        this.TemplateFileName = "";
                        this.TemplateFileName = s;
                    }
                }
            }
        }

        /// <summary>
        /// 认证字符串。
        /// </summary>
        private string m_LicString;
        [PropertyAttributeHelper.PropertyOrder(11)]
        [Browsable(false)]
        [Category("配置")]
        [Description("认证字符串。")]
        [Editor(typeof(LicStringUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [DefaultValue("")]
        public string LicString
        {
            get { return m_LicString; }
            set
            {
                // The string is stored before validation, so an invalid string stays in the field
                // after the exception.
                m_LicString = value;
                if (string.IsNullOrEmpty(m_LicString))
                {
                    // If no license file name remains either, TemplateFileName is cleared. That
                    // drops the service and the template name together.
                    if (string.IsNullOrEmpty(this.m_LicFileName))//" 20100410增加 当认证文件名也为空时，将票据服务对象设为空
                    {
                        this.TemplateFileName = "";//置空票据模板文件名，将同时置空票据服务对象
                        return;
                    }
                    // A license file name remains. Cycling the template name rebuilds the service
                    // from that file, or builds nothing if the template name is empty.
                    string s = TemplateFileName;
                    TemplateFileName = "";
                    TemplateFileName = s;
                }
                else
                {
                    NordaTor.Lic.LicensesMana.LicenseManager l = new NordaTor.Lic.LicensesMana.LicenseManager();
                    // Validated against the same public key as the file. On failure only the
                    // invalidation text goes into the message.
                    LicenseInfo info = l.ValidateLicenseString(value, KeyMapping.TMSLibPublicKey);
                    if (!info.LicenseIsRight)
                        throw new DevLibException("非法的认证信息！\r\n" + info.LicenseInvalidateInfo);
                    else
                        this.m_LicFileName = "";
                    {
                        // Reached only when the string is valid and m_LicFileName has been
                        // cleared, so the rebuild uses the string alone.
                        string s = TemplateFileName;
                        TemplateFileName = "";
                        TemplateFileName = s;
                    }
                }
            }
        }

        /// <summary>
        /// 获取或设置绑定的数据源的指定索引处的数据行作为往票据上填充数据的数据源。
        /// </summary>
        [Browsable(false)]
        public int DataSourceIndex
        {
            get
            {
                // Returns -1 when no service exists, which is outside the range of valid row
                // indexes.
                if (this.TicketService == null)
                    return -1;

                return this.TicketService.DataSourceIndex;
            }
            set
            {
                // An index set before a template loads is ignored.
                if (this.TicketService != null)
                    this.TicketService.DataSourceIndex = value;
            }
        }

        /// <summary>
        /// 窗体类的用户控件。
        /// </summary>
        public TicketPanel()
        {
            // InitializeComponent must run first because the forwarding handlers below attach to
            // ticketControl, which it creates.
            InitializeComponent();


            // Starts with no service and empty rather than null names, so the credential setters
            // and TemplateFileName compare against empty strings from the outset.
            this.m_TicketService = null;
            this.m_TemplateFileName = "";
            m_LicFileName = "";
            this.m_LicString = "";

            //在创建对象时，添加TicketService的委托方法
            this.afterPrintEventHandle = new AfterPrintEventHandle(m_TicketService_AfterPrint);
            // Each delegate is created once and kept, so the exact instance added in
            // TemplateFileName can later be removed there.
            this.afterPrintOnePageEventHandle = new AfterPrintOnePageEventHandle(m_TicketService_AfterPrintOnePage);
            this.beforePrintEventHandle = new BeforePrintEventHandle(m_TicketService_BeforePrint);
            this.beforePrintOnePageEventHandle = new BeforePrintOnePageEventHandle(m_TicketService_BeforePrintOnePage);
            this.printError = new PrintErrorEventHandle(m_TicketService_PrintError);

            //将子控件上的鼠标和键盘事件转发为本控件的事件
            this.ticketControl.Click += delegate(object sender, EventArgs e)
            {
                // Each child event is raised again under a TicketArea name, with the child control
                // still as sender. The null check skips raising when nobody has subscribed.
                if (this.TicketAreaClick != null)
                    this.TicketAreaClick(sender, e);
            };
            // Mouse arguments are passed through unchanged, so coordinates are in the child's
            // client space, not the panel's.
            this.ticketControl.MouseClick += delegate(object sender, MouseEventArgs e)
            {
                if (this.TicketAreaMouseClick != null)
                    this.TicketAreaMouseClick(sender, e);
            };
            this.ticketControl.DoubleClick += delegate(object sender, EventArgs e)
            {
                if (this.TicketAreaDoubleClick != null)
                    this.TicketAreaDoubleClick(sender, e);
            };
            this.ticketControl.MouseEnter += delegate(object sender, EventArgs e)
            {
                if (this.TicketAreaMouseEnter != null)
                    this.TicketAreaMouseEnter(sender, e);
            };
            this.ticketControl.MouseLeave += delegate(object sender, EventArgs e)
            {
                if (this.TicketAreaMouseLeave != null)
                    this.TicketAreaMouseLeave(sender, e);
            };
            this.ticketControl.MouseMove += delegate(object sender, MouseEventArgs e)
            {
                if (this.TicketAreaMouseMove != null)
                    this.TicketAreaMouseMove(sender, e);
            };
            // Key arguments are the child's own instance, so a subscriber setting Handled affects
            // the child's processing.
            this.ticketControl.KeyUp += delegate(object sender, KeyEventArgs e)
            {
                if (this.TicketAreaKeyUp != null)
                    this.TicketAreaKeyUp(sender, e);
            };
            this.ticketControl.MouseDown += delegate(object sender, MouseEventArgs e)
            {
                if (this.TicketAreaMouseDown != null)
                    this.TicketAreaMouseDown(sender, e);
            };
            this.ticketControl.KeyPress += delegate(object sender, KeyPressEventArgs e)
            {
                if (this.TicketAreaKeyPress != null)
                    this.TicketAreaKeyPress(sender, e);
            };
            this.ticketControl.MouseUp += delegate(object sender, MouseEventArgs e)
            {
                if (this.TicketAreaMouseUp != null)
                    this.TicketAreaMouseUp(sender, e);
            };
            this.ticketControl.KeyDown += delegate(object sender, KeyEventArgs e)
            {
                if (this.TicketAreaKeyDown != null)
                    this.TicketAreaKeyDown(sender, e);
            };
        }

        /// <summary>
        /// 此控件实例的类名。只读。
        /// </summary>
        private string ClassName
        {
            // Prefix used for the context text in every wrapped exception message below.
            get { return "NordaTor.TMS.DevLibrary.TicketPanel"; }
        }

        //ticketService中的委托
        private AfterPrintEventHandle afterPrintEventHandle;
        private AfterPrintOnePageEventHandle afterPrintOnePageEventHandle;
        private BeforePrintEventHandle beforePrintEventHandle;
        private BeforePrintOnePageEventHandle beforePrintOnePageEventHandle;
        /// <summary>
        /// The instance subscribed to the service's PrintError. The teardown path removes a new
        /// delegate for the same method instead, which works because delegates with the same target
        /// and method compare equal.
        /// </summary>
        private PrintErrorEventHandle printError;

        #region 公共方法

        #region 获取票据模板自身的属性，以及相关控件的属性

        /// <summary>
        /// 返回模板本身的相关属性对象（属性副本）。
        /// </summary>
        /// <returns></returns>
        public TemplateProperty GetTemplateProperty()
        {
            // Guard pattern shared by the public methods: check the template name, then the
            // service, then call through. Any exception, including the guards' own, is rethrown
            // wrapped with this context text and with the original as the inner exception.
            string exceptionLocalInfo = this.ClassName + ".GetPropertyCopyOfTemplate()在 获取票据模板的属性副本 时出现错误！";
            try
            {
                if (string.IsNullOrEmpty(TemplateFileName))
                    throw new DevLibException("尚未加载票据模板。");
                if (this.TicketService == null)
                    throw new DevLibException("票据服务对象为空，请尝试重新加载票据模板。");

                return this.TicketService.GetTemplateProperty();
            }
            catch (Exception ex)
            {
                throw new DevLibException(exceptionLocalInfo + "错误描述： " + ex.Message, ex);
            }
        }

        /// <summary>
        /// 返回所有控件的属性。
        /// </summary>
        /// <returns></returns>
        public List<ControlPropertyBase> GetAllControlProperties()
        {
            // Returns whatever list the service produces. This panel adds only the guards and the
            // wrapping.
            string exceptionLocalInfo = this.ClassName + ".GetPropertyCopyOfAllControls()在 获取票据模板中所有控件的属性副本 时出现错误！";
            try
            {
                if (string.IsNullOrEmpty(TemplateFileName))
                    throw new DevLibException("尚未加载票据模板。");
                if (this.TicketService == null)
                    throw new DevLibException("票据服务对象为空，请尝试重新加载票据模板。");


                return this.TicketService.GetAllControlProperties();
            }
            catch (Exception ex)
            {
                throw new DevLibException(exceptionLocalInfo + "错误描述： " + ex.Message, ex);
            }
        }

        /// <summary>
        /// 返回指定名称的控件对象属性。
        /// </summary>
        /// <param name="controlName"></param>
        /// <returns></returns>
        public ControlPropertyBase GetOneControlProperty(string controlName)
        {
            // A name the service does not recognise is handled by the service, and any exception
            // it raises arrives here wrapped.
            string exceptionLocalInfo = this.ClassName + ".GetPropertyCopyOfOneControl()在 获取票据模板中指定控件的属性副本 时出现错误！";
            try
            {
                if (string.IsNullOrEmpty(TemplateFileName))
                    throw new DevLibException("尚未加载票据模板。");
                if (this.TicketService == null)
                    throw new DevLibException("票据服务对象为空，请尝试重新加载票据模板。");


                return this.TicketService.GetOneControlProperty(controlName);
            }
            catch (Exception ex)
            {
                throw new DevLibException(exceptionLocalInfo + "错误描述： " + ex.Message, ex);
            }
        }

        /// <summary>
        /// 返回指定位置上的控件属性。
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public ControlPropertyBase GetPropertyByPosition(int x, int y)
        {
            // Integer coordinate overload. The call binds to the service's integer version.
            string exceptionLocalInfo = this.ClassName + ".GetPropertyCopyByPosition()在 返回指定位置上的控件属性副本 时出现错误！";
            try
            {
                if (string.IsNullOrEmpty(TemplateFileName))
                    throw new DevLibException("尚未加载票据模板。");
                if (this.TicketService == null)
                    throw new DevLibException("票据服务对象为空，请尝试重新加载票据模板。");


                return this.TicketService.GetPropertyByPosition(x, y);
            }
            catch (Exception ex)
            {
                throw new DevLibException(exceptionLocalInfo + "错误描述： " + ex.Message, ex);
            }
        }

        /// <summary>
        /// 返回指定位置上的控件属性。
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public ControlPropertyBase GetPropertyByPosition(decimal x, decimal y)
        {
            // Decimal overload for fractional positions. Units are whatever the service's decimal
            // version expects.
            string exceptionLocalInfo = this.ClassName + ".GetPropertyCopyByPosition()在 返回指定位置上的控件属性副本 时出现错误！";
            try
            {
                if (string.IsNullOrEmpty(TemplateFileName))
                    throw new DevLibException("尚未加载票据模板。");
                if (this.TicketService == null)
                    throw new DevLibException("票据服务对象为空，请尝试重新加载票据模板。");


                return this.TicketService.GetPropertyByPosition(x, y);
            }
            catch (Exception ex)
            {
                throw new DevLibException(exceptionLocalInfo + "错误描述： " + ex.Message, ex);
            }
        }

        /// <summary>
        /// 获取指定类型的所有控件的属性。
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public List<T> GetPropertyByControlType<T>() where T:ControlPropertyBase
        {
            // T must derive from ControlPropertyBase. The filtering by type is done by the
            // service.
            string exceptionLocalInfo = this.ClassName + ".GetPropertyCopyByControlType<T>()在 获取指定类型的所有控件的属性副本 时出现错误！";
            try
            {
                if (string.IsNullOrEmpty(TemplateFileName))
                    throw new DevLibException("尚未加载票据模板。");
                if (this.TicketService == null)
                    throw new DevLibException("票据服务对象为空，请尝试重新加载票据模板。");


                return this.TicketService.GetPropertyByControlType<T>();
            }
            catch (Exception ex)
            {
                throw new DevLibException(exceptionLocalInfo + "错误描述： " + ex.Message, ex);
            }
        }


        #endregion

        #region 验证打印

        /// <summary>
        /// 验证是否可以打印票据，即所有需要用户输入值的控件的值都已经输入。
        /// </summary>
        /// <returns>验证通过与否，如果验证通过，则返回空字符串，否则返回出错信息。</returns>
        public string ValidateForMustInput()
        {
            // Per the summary, an empty string means every required input has a value. An error
            // raised by the check itself still throws, wrapped.
            string exceptionLocalInfo = this.ClassName + ".ValidatePrint()在 验证是否可以打印 时出现错误！";
            try
            {
                if (string.IsNullOrEmpty(TemplateFileName))
                    throw new DevLibException("尚未加载票据模板。");
                if (this.TicketService == null)
                    throw new DevLibException("票据服务对象为空，请尝试重新加载票据模板。");

                return this.TicketService.ValidateForMustInput();
            }
            catch (Exception ex)
            {
                throw new DevLibException(exceptionLocalInfo + "错误描述： " + ex.Message, ex);
            }
        }

        #endregion

        #region 打印和预览
        /// <summary>
        /// 打印票据。
        /// </summary>
        /// <param name="printDocumentName">要显示在打印队列对话框中的打印文档的名称（参见 PrintDocument.DocumentName）。</param>
        public void Print(string printDocumentName)
        {
            // Prints with the service's current data source and settings.
            string exceptionLocalInfo = this.ClassName + ".Print()在 打印票据 时出现错误！";
            try
            {
                if (string.IsNullOrEmpty(TemplateFileName))
                    throw new DevLibException("尚未加载票据模板。");
                if (this.TicketService == null)
                    throw new DevLibException("票据服务对象为空，请尝试重新加载票据模板。");


                this.TicketService.Print(printDocumentName);
            }
            catch (Exception ex)
            {
                throw new DevLibException(exceptionLocalInfo + "错误描述： " + ex.Message, ex);
            }
        }

        /// <summary>
        /// 按指定数据源的数据打印票据，使用默认设置。
        /// </summary>
        /// <param name="printDocumentName">要显示在打印队列对话框中的打印文档的名称（参见 PrintDocument.DocumentName）。</param>
        public void Print(string printDocumentName, object dataSource)
        {
            // The given data source is passed to the service for this print.
            string exceptionLocalInfo = this.ClassName + ".Print()在 打印 时出现错误！";
            try
            {
                if (string.IsNullOrEmpty(TemplateFileName))
                    throw new DevLibException("尚未加载票据模板。");
                if (this.TicketService == null)
                    throw new DevLibException("票据服务对象为空，请尝试重新加载票据模板。");


                this.TicketService.Print(printDocumentName, dataSource);
            }
            catch (Exception ex)
            {
                throw new DevLibException( exceptionLocalInfo +"错误描述： " + ex.Message, ex);
            }
        }

        /// <summary>
        /// 按指定数据源中的指定索引位置的数据行打印票据，使用默认设置。
        /// </summary>
        /// <param name="printDocumentName">要显示在打印队列对话框中的打印文档的名称（参见 PrintDocument.DocumentName）。</param>
        /// <param name="dataSource">数据源。</param>
        /// <param name="dataIndex">数据索引行。</param>
        public void Print(string printDocumentName, object dataSource, int dataIndex)
        {
            // Selects the row at dataIndex within dataSource for this print.
            string exceptionLocalInfo = this.ClassName + ".Print()在 打印 时出现错误！";
            try
            {
                if (string.IsNullOrEmpty(TemplateFileName))
                    throw new DevLibException("尚未加载票据模板。");
                if (this.TicketService == null)
                    throw new DevLibException("票据服务对象为空，请尝试重新加载票据模板。");


                this.TicketService.Print(printDocumentName, dataSource, dataIndex);
            }
            catch (Exception ex)
            {
                throw new DevLibException(exceptionLocalInfo + "错误描述： " + ex.Message, ex);
            }
        }

        /// <summary>
        /// 预览票据。
        /// </summary>
        public void Preview()
        {
            // Previews with whatever data the service currently holds.
            string exceptionLocalInfo = this.ClassName + ".Preview()在 预览票据 时出现错误！";
            try
            {
                if (string.IsNullOrEmpty(TemplateFileName))
                    throw new DevLibException("尚未加载票据模板。");
                if (this.TicketService == null)
                    throw new DevLibException("票据服务对象为空，请尝试重新加载票据模板。");


                this.TicketService.Preview();
            }
            catch (Exception ex)
            {
                throw new DevLibException(exceptionLocalInfo + "错误描述： " + ex.Message, ex);
            }
        }

        /// <summary>
        /// 按指定数据源的数据预览票据，不允许用户修改。
        /// </summary>
        /// <param name="dataSource"></param>
        public void Preview(object dataSource)
        {
            // Because the parameter is object, this overload receives any argument not statically
            // typed as List<object>, DataRowCollection or DataRow[].
            string exceptionLocalInfo = this.ClassName + ".Preview()在 按指定数据源的数据预览票据 时出现错误！";
            try
            {
                if (string.IsNullOrEmpty(TemplateFileName))
                    throw new DevLibException("尚未加载票据模板。");
                if (this.TicketService == null)
                    throw new DevLibException("票据服务对象为空，请尝试重新加载票据模板。");


                this.TicketService.Preview(dataSource);
            }
            catch (Exception ex)
            {
                throw new DevLibException(exceptionLocalInfo + "错误描述： " + ex.Message, ex);
            }
        }

        /// <summary>
        /// 按指定数据源中指定索引位置的数据行预览数据，不允许用户修改。
        /// </summary>
        /// <param name="dataSource"></param>
        /// <param name="dataIndex"></param>
        public void Preview(object dataSource, int dataIndex)
        {
            // Previews the single row at dataIndex of dataSource.
            string exceptionLocalInfo = this.ClassName + ".Preview()在 按指定数据源中指定索引位置的数据行预览数据 时出现错误！";
            try
            {
                if (string.IsNullOrEmpty(TemplateFileName))
                    throw new DevLibException("尚未加载票据模板。");
                if (this.TicketService == null)
                    throw new DevLibException("票据服务对象为空，请尝试重新加载票据模板。");


                this.TicketService.Preview(dataSource, dataIndex);
            }
            catch (Exception ex)
            {
                throw new DevLibException(exceptionLocalInfo + "错误描述： " + ex.Message, ex);
            }
        }


        ////////////////////////////////// 预览多张票据
        /// <summary>
        /// 预览票据。
        /// </summary>
        /// <param name="dataSource">数据源，它必须为List《T》类型。</param>
        public void Preview(List<object> dataSource)
        {
            // Chosen only when the argument's static type is List<object>. A list of another
            // element type, such as List<string>, binds to Preview(object) instead.
            string exceptionLocalInfo = this.ClassName + ".Preview()在 基于对象列表类型的数据源，批量预览票据 时出现错误！";
            try
            {
                if (string.IsNullOrEmpty(TemplateFileName))
                    throw new DevLibException("尚未加载票据模板。");
                if (this.TicketService == null)
                    throw new DevLibException("票据服务对象为空，请尝试重新加载票据模板。");


                this.TicketService.Preview(dataSource);
            }
            catch (Exception ex)
            {
                throw new DevLibException(exceptionLocalInfo + "错误描述： " + ex.Message, ex);
            }
        }
        /// <summary>
        /// 预览票据。
        /// </summary>
        /// <param name="dataSource">数据源，它必须为DataRowCollection类型。</param>
        public void Preview(DataRowCollection dataSource)
        {
            // Rows come from a DataTable's Rows collection, so every row of the table is previewed
            // in one batch.
            string exceptionLocalInfo = this.ClassName + ".Preview()在 基于行集合类型的数据源，批量预览票据 时出现错误！";
            try
            {
                if (string.IsNullOrEmpty(TemplateFileName))
                    throw new DevLibException("尚未加载票据模板。");
                if (this.TicketService == null)
                    throw new DevLibException("票据服务对象为空，请尝试重新加载票据模板。");


                this.TicketService.Preview(dataSource);
            }
            catch (Exception ex)
            {
                throw new DevLibException(exceptionLocalInfo + "错误描述： " + ex.Message, ex);
            }
        }


        /// <summary>
        /// 预览票据。
        /// </summary>
        /// <param name="dataSource">数据源，它必须为DataRow[]类型。</param>
        public void Preview(DataRow[] dataSource)
        {
            // Array overload. A filtered selection of rows can be previewed here without building
            // a collection.
            string exceptionLocalInfo = this.ClassName + ".dataSource()在 基于行集合类型的数据源，批量预览票据 时出现错误！";
            try
            {
                if (string.IsNullOrEmpty(TemplateFileName))
                    throw new DevLibException("尚未加载票据模板。");
                if (this.TicketService == null)
                    throw new DevLibException("票据服务对象为空，请尝试重新加载票据模板。");


                this.TicketService.Preview(dataSource);
            }
            catch (Exception ex)
            {
                throw new DevLibException(exceptionLocalInfo + "错误描述： " + ex.Message, ex);
            }
        }



        #endregion

        #region 更改打印设置

        /// <summary>
        /// 修改票据的打印设置，打印设置包括打印机名称、纸张名称、横向打印偏移量、纵向打印偏移量。
        /// </summary>
        public void ChangePrintSetting()
        {
            // The service runs the settings change. Nothing is written to the template file unless
            // SavePrintSetting is called afterwards.
            string exceptionLocalInfo = this.ClassName + ".ChangePrintSetting()在 更改打印设置 时出现错误！";
            try
            {
                if (string.IsNullOrEmpty(TemplateFileName))
                    throw new DevLibException("尚未加载票据模板。");
                if (this.TicketService == null)
                    throw new DevLibException("票据服务对象为空，请尝试重新加载票据模板。");


                this.TicketService.ChangePrintSetting();
            }
            catch (Exception ex)
            {
                throw new DevLibException(exceptionLocalInfo + "错误描述： " + ex.Message, ex);
            }
        }

        /// <summary>
        /// 将打印设置保存到原模板文件中，打印设置包括打印机名称、纸张名称、横向打印偏移量、纵向打印偏移量。
        /// </summary>
        public void SavePrintSetting()
        {
            // Writes the current printer, paper and offset settings back through the service.
            string exceptionLocalInfo = this.ClassName + ".SavePrintSetting()在 将打印设置保存到模板文件中，打印设置包括打印机名称、纸张名称 时出现错误！";
            try
            {
                if (string.IsNullOrEmpty(TemplateFileName))
                    throw new DevLibException("尚未加载票据模板。");
                if (this.TicketService == null)
                    throw new DevLibException("票据服务对象为空，请尝试重新加载票据模板。");


                this.TicketService.SavePrintSetting();
            }
            catch (Exception ex)
            {
                throw new DevLibException(exceptionLocalInfo + "错误描述： " + ex.Message, ex);
            }
        }

        /// <summary>
        /// 修改票据的偏移量。
        /// </summary>
        public void ChangeOffset()
        {
            // Changes the offsets only. SaveOffset persists them.
            string exceptionLocalInfo = this.ClassName + ".ChangeOffset()在 更改偏移量设置 时出现错误！";
            try
            {
                if (string.IsNullOrEmpty(TemplateFileName))
                    throw new DevLibException("尚未加载票据模板。");
                if (this.TicketService == null)
                    throw new DevLibException("票据服务对象为空，请尝试重新加载票据模板。");


                this.TicketService.ChangeOffset();
            }
            catch (Exception ex)
            {
                throw new DevLibException(exceptionLocalInfo + "错误描述： " + ex.Message, ex);
            }
        }

        /// <summary>
        /// 将打印偏移量保持到模板文件中。
        /// </summary>
        public void SaveOffset()
        {
            // Persists the offsets through the service.
            string exceptionLocalInfo = this.ClassName + ".SaveOffset()在 将打印偏移量保持到模板文件中 时出现错误！";
            try
            {
                if (string.IsNullOrEmpty(TemplateFileName))
                    throw new DevLibException("尚未加载票据模板。");
                if (this.TicketService == null)
                    throw new DevLibException("票据服务对象为空，请尝试重新加载票据模板。");


                this.TicketService.SaveOffset();
            }
            catch (Exception ex)
            {
                throw new DevLibException(exceptionLocalInfo + "错误描述： " + ex.Message, ex);
            }
        }

        #endregion

        /// <summary>
        /// 刷新控件的显示。
        /// </summary>
        public void RefreshTicket()
        {
            // Unlike the wrapped methods, a guard failure here throws directly, with no context
            // text.
            if (string.IsNullOrEmpty(TemplateFileName))
                throw new DevLibException("尚未加载票据模板。");
            if (this.TicketService == null)
                throw new DevLibException("票据服务对象为空，请尝试重新加载票据模板。");

            // Repaints only the child. Its Paint handler asks the service to draw.
            this.ticketControl.Refresh();
        }


        /// <summary>
        /// 将票据显示到指定的位置。
        /// 该方法留作系统内部使用，一般情况下无需调用，但是需要截屏技术支持的情况除外。
        /// </summary>
        /// <param name="g"></param>
        public void Display(System.Drawing.Graphics g)
        {
            // Draws onto any supplied Graphics, such as one taken from a bitmap, using the same
            // service call as the Paint handler. Guard and service exceptions are not wrapped.
            if (string.IsNullOrEmpty(TemplateFileName))
                throw new DevLibException("尚未加载票据模板。");
            if (this.TicketService == null)
                throw new DevLibException("票据服务对象为空，请尝试重新加载票据模板。");

            this.TicketService.Display(g);
        }

        /// <summary>
        /// 将票据保存为图片。
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="saveAsType"></param>
        public void SaveAsPicture(string fileName, SaveAsTypes saveAsType)
        {
            // The image format follows saveAsType, and the file is written by the service.
            string exceptionLocalInfo = this.ClassName + ".SavePicture()在 保存票据显示内容到指定图片文件 时出现错误！";
            try
            {
                if (string.IsNullOrEmpty(TemplateFileName))
                    throw new DevLibException("尚未加载票据模板。");
                if (this.TicketService == null)
                    throw new DevLibException("票据服务对象为空，请尝试重新加载票据模板。");


                this.TicketService.SaveAsPicture(fileName, saveAsType);
            }
            catch (Exception ex)
            {
                throw new DevLibException(exceptionLocalInfo + "错误描述： " + ex.Message, ex);
            }
        }

        /// <summary>
        /// 获取模板变量的值。
        /// </summary>
        /// <param name="variableName"></param>
        /// <returns></returns>
        public object GetTemplateVariable(string variableName)
        {
            // Looks the variable up by name in the service.
            string exceptionLocalInfo = this.ClassName + ".GetTemplateVariable()在 获取模板变量的值 时出现错误！";
            try
            {
                if (string.IsNullOrEmpty(TemplateFileName))
                    throw new DevLibException("尚未加载票据模板。");
                if (this.TicketService == null)
                    throw new DevLibException("票据服务对象为空，请尝试重新加载票据模板。");

                return this.TicketService.GetTemplateVariable(variableName);
            }

            catch (Exception ex)
            {
                throw new DevLibException(exceptionLocalInfo + "错误描述： " + ex.Message, ex);
            }
        }

        /// <summary>
        /// 更新模板变量的值。
        /// </summary>
        /// <param name="variableName"></param>
        /// <param name="value"></param>
        public void SetTemplateVariable(string variableName, object value)
        {
            // Updates the value in the service only. This method does not refresh the display.
            string exceptionLocalInfo = this.ClassName + ".UpdateTemplateVariable()在 更新模板变量的值 时出现错误！";
            try
            {
                if (string.IsNullOrEmpty(TemplateFileName))
                    throw new DevLibException("尚未加载票据模板。");
                if (this.TicketService == null)
                    throw new DevLibException("票据服务对象为空，请尝试重新加载票据模板。");


                this.TicketService.SetTemplateVariable(variableName, value);
            }
            catch (Exception ex)
            {
                throw new DevLibException(exceptionLocalInfo + "错误描述： " + ex.Message, ex);
            }
        }

        /// <summary>
        /// 设置控件的值。
        /// </summary>
        /// <param name="controlValues"></param>
        public void SetControlValue(Dictionary<string, object> controlValues)
        {
            // Applies each name-to-value pair through the service. No refresh follows, so call
            // RefreshTicket if the display must change.
            string exceptionLocalInfo = this.ClassName + ".SetControlValue()在 设置控件的值 时出现错误！";
            try
            {
                if (string.IsNullOrEmpty(TemplateFileName))
                    throw new DevLibException("尚未加载票据模板。");
                if (this.TicketService == null)
                    throw new DevLibException("票据服务对象为空，请尝试重新加载票据模板。");


                this.TicketService.SetControlValue(controlValues);
            }

            catch (Exception ex)
            {
                throw new DevLibException(exceptionLocalInfo + "错误描述： " + ex.Message, ex);
            }
        }

        /// <summary>
        /// 设置指定的控件的值。
        /// </summary>
        /// <param name="controlName"></param>
        /// <param name="value"></param>
        public void SetControlValue(string controlName, object value)
        {
            // Single-control version of the dictionary overload above. No refresh follows either.
            string exceptionLocalInfo = this.ClassName + ".SetControlValue()在 设置控件的值 时出现错误！";
            try
            {
                if (string.IsNullOrEmpty(TemplateFileName))
                    throw new DevLibException("尚未加载票据模板。");
                if (this.TicketService == null)
                    throw new DevLibException("票据服务对象为空，请尝试重新加载票据模板。");


                this.TicketService.SetControlValue(controlName, value);
            }
            catch (Exception ex)
            {
                throw new DevLibException(exceptionLocalInfo + "错误描述： " + ex.Message, ex);
            }
        }

        /// <summary>
        /// 获取指定的控件的值。
        /// </summary>
        /// <param name="controlName"></param>
        /// <returns></returns>
        public object GetControlValue(string controlName)
        {
            // Reads the current value of the named control from the service.
            string exceptionLocalInfo = this.ClassName + ".GetControlValue()在 获取控件的值 时出现错误！";
            try
            {
                if (string.IsNullOrEmpty(TemplateFileName))
                    throw new DevLibException("尚未加载票据模板。");
                if (this.TicketService == null)
                    throw new DevLibException("票据服务对象为空，请尝试重新加载票据模板。");


                return this.TicketService.GetControlValue(controlName);
            }

            catch (Exception ex)
            {
                throw new DevLibException(exceptionLocalInfo + "错误描述： " + ex.Message, ex);
            }
        }


        /// <summary>
        /// 设置控件的属性。
        /// </summary>
        /// <param name="property"></param>
        public void SetControlProperty(ControlPropertyBase property)
        {
            string exceptionLocalInfo = this.ClassName + ".SetControlProperty()在 设置控件的属性 时出现错误！";
            try
            {
                if (string.IsNullOrEmpty(TemplateFileName))
                    throw new DevLibException("尚未加载票据模板。");
                if (this.TicketService == null)
                    throw new DevLibException("票据服务对象为空，请尝试重新加载票据模板。");


                // Only this setter refreshes afterwards. Refresh on the panel invalidates its
                // children too, so ticketControl repaints with the new property.
                this.TicketService.SetControlProperty(property);
                this.Refresh();
            }
            catch (Exception ex)
            {
                throw new DevLibException(exceptionLocalInfo + "错误描述： " + ex.Message, ex);
            }
        }

        /// <summary>
        /// 设置模板的属性。
        /// </summary>
        /// <param name="property"></param>
        public void SetTemplateProperty(TemplateProperty property)
        {
            // Neither refreshes the display nor updates the cached TemplateProperty field.
            string exceptionLocalInfo = this.ClassName + ".SetTemplateProperty()在 设置模板的属性 时出现错误！";
            try
            {
                if (string.IsNullOrEmpty(TemplateFileName))
                    throw new DevLibException("尚未加载票据模板。");
                if (this.TicketService == null)
                    throw new DevLibException("票据服务对象为空，请尝试重新加载票据模板。");


                this.TicketService.SetTemplateProperty(property);
            }
            catch (Exception ex)
            {
                throw new DevLibException(exceptionLocalInfo + "错误描述： " + ex.Message, ex);
            }
        }

        /// <summary>
        /// 释放掉各事件上注册的代理。
        /// </summary>
        public void ReleaseEventDelegate()
        {
            // Calls the service's own release. The panel's handlers attached in TemplateFileName
            // stay subscribed until the template name is cleared.
            string exceptionLocalInfo = this.ClassName + ".ReleaseEventDelegate()在 释放掉各事件上注册的代理 时出现错误！";
            try
            {
                if (string.IsNullOrEmpty(TemplateFileName))
                    throw new DevLibException("尚未加载票据模板。");
                if (this.TicketService == null)
                    throw new DevLibException("票据服务对象为空，请尝试重新加载票据模板。");


                this.TicketService.ReleaseEventDelegate();
            }
            catch (Exception ex)
            {
                throw new DevLibException(exceptionLocalInfo + "错误描述： " + ex.Message, ex);
            }
        }

        /// <summary>
        /// 运行票据设计器，设计模板。
        /// </summary>
        public void DesignTemplate()
        {
            // The designer is run by the service against the loaded template.
            string exceptionLocalInfo = this.ClassName + ".DesignTemplate()在 运行设计器，设计模板 时出现错误！";
            try
            {
                if (string.IsNullOrEmpty(TemplateFileName))
                    throw new DevLibException("尚未加载票据模板。");
                if (this.TicketService == null)
                    throw new DevLibException("票据服务对象为空，请尝试重新加载票据模板。");


                this.TicketService.DesignTemplate();
            }
            catch (Exception ex)
            {
                throw new DevLibException(exceptionLocalInfo + "错误描述： " + ex.Message, ex);
            }
        }
        #endregion // #region 公共方法

        #region 事件

        /// <summary>
        /// 控件加载时将执行本方法。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TicketPanel_Load(object sender, EventArgs e)
        {
            try
            {
                // FindForm yields the form hosting the panel now that it is parented. That form
                // feeds the child's initialization and any service created afterwards.
                this.m_OwnerForm = this.FindForm();
                // The child is initialized with the host form before its fields are set up. This
                // order is kept as written.
                this.ticketControl.Initialize(this.OwnerForm);
                this.ticketControl.InitializeFileds();

                //设置尺寸改变时的响应方法
                this.Resize += new EventHandler(TicketPanel_Resize);
                // Both resize handlers are attached only at load. Size changes before then neither
                // reposition nor refresh the ticket area.
                this.SizeChanged += new EventHandler(TicketPanel_SizeChanged);
            }
            catch (Exception ex)
            {
                // A failure is rethrown out of the Load event handler, wrapped in DevLibException.
                throw new DevLibException("TicketPanel控件的加载事件出现异常！异常信息：" + ex.Message, ex);
            }
        }

        /// <summary>
        /// 用于显示票据的子控件的重绘事件。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ticketControl_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // With no service there is nothing to draw, and the child shows only its own
                // background.
                if (this.TicketService == null)
                    return;

                // The service draws straight onto the child's paint surface.
                this.TicketService.Display(e.Graphics);
            }
            catch (Exception ex)
            {
                // Drawing errors are written to the console and swallowed, so a failed paint does
                // not throw out of the paint cycle.
                System.Console.WriteLine("显示票据出现错误！\r\n\r\n错误信息：" + ex.Message);
            }
        }

        private void TicketPanel_Scroll(object sender, ScrollEventArgs e)
        {
            // Redraws the ticket area after the panel scrolls.
            this.ticketControl.Refresh();
        }

        /// <summary>
        /// Parameterless delegate type used to queue SetTicketControlLocation through BeginInvoke.
        /// </summary>
        private delegate void SetTicketControlLocationHandler();
        private void TicketPanel_SizeChanged(object sender, EventArgs e)
        {
            // Queues the placement on the control's message loop, so it runs after the current
            // size change has finished. The refresh below happens at once.
            this.BeginInvoke(new SetTicketControlLocationHandler(SetTicketControlLocation));
            this.ticketControl.Refresh();//刷新控件，否则有些显示出问题。
        }

        private void TicketPanel_Resize(object sender, EventArgs e)
        {
            // Redraws the ticket on every resize step. Placement is left to the SizeChanged
            // handler.
            this.ticketControl.Refresh();
        }

        private void m_TicketService_BeforePrintOnePage(BeforePrintOnePageArgs e)
        {
            // Relays the service's event unchanged to the panel's subscribers. With none attached,
            // the event is dropped.
            if (this.BeforePrintOnePage != null)
            {
                this.BeforePrintOnePage(e);
            }
        }

        private void m_TicketService_BeforePrint(BeforePrintArgs e)
        {
            // Same relay for the start of the whole print or preview job.
            if (this.BeforePrint != null)
            {
                this.BeforePrint(e);
            }
        }

        private void m_TicketService_AfterPrintOnePage(AfterPrintOnePageArgs e)
        {
            // Relays the end of each page with the service's own arguments.
            if (this.AfterPrintOnePage != null)
            {
                this.AfterPrintOnePage(e);
            }
        }

        private void m_TicketService_AfterPrint(AfterPrintArgs e)
        {
            // Relays the end of the whole job.
            if (this.AfterPrint != null)
            {
                this.AfterPrint(e);
            }
        }

        /// <summary>
        /// 此事件在ticketService对象的打印或预览票据出现错误时发生。
        /// </summary>
        /// <param name="e"></param>
        private void m_TicketService_PrintError(PrintErrorArgs e)
        {
            // Relays print and preview errors from the service. If nobody subscribes, the error
            // raises nothing here.
            if (this.PrintError != null)
            {
                this.PrintError(e);
            }
        }
        #endregion // #region 事件

        #region 私有方法

        /// <summary>
        /// 根据票据控件的大小在用户控件中设置票据控件的显示位置
        /// </summary>
        private void SetTicketControlLocation()
        {
            //根据VAlign，执行相应操作
            if (this.Height > this.ticketControl.Height)
            {
                // Vertical placement applies only when the panel is taller than the ticket.
                // Otherwise Top is 0, and scrolling, when AutoScroll is on, reaches the rest.
                switch (this.VAligh)
                {
                    case VAligns.Top:
                        this.ticketControl.Top = 0;
                        break;
                    case VAligns.Middle:
                        // Example: a panel height of 534 and a ticket height of 500 give (534 -
                        // 500) / 2 = 17.
                        this.ticketControl.Top = (this.Height - this.ticketControl.Height) / 2;
                        break;
                    case VAligns.Bottom:
                        // Leaves one pixel below the ticket. Heights of 534 and 500 give a Top of
                        // 33.
                        this.ticketControl.Top = this.Height - this.ticketControl.Height - 1;
                        break;
                    default:
                        // Any other value leaves Top where it was.
                        break;
                }
            }
            else
                this.ticketControl.Top = 0;


            //根据HAlign，执行相应操作
            if (this.Width > this.ticketControl.Width)
            {
                // Horizontal placement follows the same rule using widths, with Left forced to 0
                // when the ticket is at least as wide as the panel.
                switch (this.HAligh)
                {
                    case HAligns.Left:
                        this.ticketControl.Left = 0;
                        break;
                    case HAligns.Center:
                        // Integer division rounds down. Widths of 1033 and 1000 give 33 / 2 = 16.
                        this.ticketControl.Left = (this.Width - this.ticketControl.Width) / 2;
                        break;
                    case HAligns.Right:
                        // Leaves two pixels on the right. Widths of 1033 and 1000 give a Left of
                        // 31.
                        this.ticketControl.Left = this.Width - this.ticketControl.Width - 2;
                        break;
                    default:
                        // Any other value leaves Left unchanged.
                        break;
                }
            }
            else
                this.ticketControl.Left = 0;
        }
        #endregion // #region 私有方法
    }
}
