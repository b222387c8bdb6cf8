/*
 * Holds the shared state for one ticket print job: the owning form, template name, control list
 * and per-device X/Y offsets, plus one PrintDocument with a print dialog, a page setup dialog and
 * a preview dialog. The constructor creates the document first, hooks its QueryPageSettings,
 * PrintPage and EndPrint events to virtual handlers, and then points each dialog at that same
 * document, so settings made in one dialog apply to printing and preview. The handlers in this
 * class have empty bodies, so drawing depends on a subclass overriding them. The system default
 * printer name is read once, at construction.
 */
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using NordaTor.TMS.Common.DesignArea;
using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Common.AppException;
using NordaTor.TMS.Common.Forms.BaseForms;

namespace NordaTor.TMS.Common
{
	/// <summary>
	/// 打印管理基类
	/// </summary>
	public class PrintManagerBase
	{
        /// <summary>
        /// 关联的窗口
        /// </summary>
        private BaseForm mRelateForm;
        
        /// <summary>
        /// 正在打印的票据基础文件名称
        /// </summary>
        private string mTicketTemplateName;

        /// <summary>
        /// 票据控件集合
        /// </summary>
        private BaseControlList mBaseControlList;

        /// <summary>
        /// 横向打印偏移(每个设备特有的偏移)
        /// </summary>
        protected decimal mPrintOffsetX;

        /// <summary>
        /// 纵向打印偏移(每个设备特有的偏移)
        /// </summary>
        protected decimal mPrintOffsetY;

        /// <summary>
        /// 用于打印Document的对象
        /// </summary>
        private PrintDocument mPrintDocument;

        /// <summary>
        /// 打印对话框
        /// </summary>
        private PrintDialog mPrintDialog;

        /// <summary>
        /// 页面设置对话框
        /// </summary>
        private PageSetupDialog mPageSetupDialog;

        /// <summary>
        /// 打印预览对话框
        /// </summary>
        private PrintPreviewDialog mPrintPreviewDialog; 

        /// <summary>
        /// 预览或打印 标志
        /// </summary>
        private PrintOrPreview mPreviewOrPrint;

        /// <summary>
        /// 系统默认打印机名称
        /// </summary>
        private string mDefaultPrinterName;
              

        /// <summary>
        /// 关联的窗口
        /// </summary>
        public BaseForm RelateForm
        {
            get{ return this.mRelateForm;}
            set{ this.mRelateForm = value;}
        }

        /// <summary>
        /// 正在打印的票据基础文件名称
        /// </summary>
        public string TicketTemplateName
        {
            get{ return this.mTicketTemplateName;}
            set{ this.mTicketTemplateName = value;}
        }

        /// <summary>
        /// 票据控件集合
        /// </summary>
        public BaseControlList BaseControlList
        {
            get{ return this.mBaseControlList;}
            set{ this.mBaseControlList = value;}
        }

        /// <summary>
        /// 纵向打印偏移,是正在打印的票据所特有的偏移
        /// </summary>
        public decimal PrintOffsetY
        {
            get{ return this.mPrintOffsetY;}
            set{ this.mPrintOffsetY = value;}
        }

        /// <summary>
        /// 横向打印偏移,是正在打印的票据所特有的偏移
        /// </summary>
        public decimal PrintOffsetX
        {
            get{ return this.mPrintOffsetX;}
            set{ this.mPrintOffsetX = value;}
        }

        /// <summary>
        /// 用于打印Document的对象
        /// </summary>
        public PrintDocument PrintDocument
        {
            get
            {
                return this.mPrintDocument;
            }
            set
            {
                // Replacing the document does not move the event subscriptions or the dialogs'
                // Document references; both stay bound to the document created in the constructor.
                this.mPrintDocument = value;
            }
        }

        /// <summary>
        /// 打印对话框
        /// </summary>
        public PrintDialog PrintDialog
        {
            get
            {
                return this.mPrintDialog;
            }
            set
            {
                this.mPrintDialog = value;
            }
        }

        /// <summary>
        /// 页面设置对话框
        /// </summary>
        public PageSetupDialog PageSetupDialog
        {
            get
            {
                return this.mPageSetupDialog;
            }
            set
            {
                this.mPageSetupDialog = value;
            }
        }

        /// <summary>
        /// 打印预览对话框
        /// </summary>
        public PrintPreviewDialog PrintPreviewDialog
        {
            get
            {
                return this.mPrintPreviewDialog;
            }
            set
            {
                this.mPrintPreviewDialog = value;
            }
        }

        /// <summary>
        /// 预览或打印 标志
        /// </summary>        
        public PrintOrPreview PrintOrPreview
        {
            get
            {
                return this.mPreviewOrPrint;
            }
            set
            {
                this.mPreviewOrPrint = value;
            }
        }
        
        /// <summary>
        /// 打印机名称
        /// </summary>
        protected string DefaultPrinterName
        {
            // There is no setter, so this keeps the default printer that was current when the
            // object was built.
            get
            {
                return this.mDefaultPrinterName;
            }
        }
        
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="relateForm">关联的窗口</param>
        /// <param name="ticketTemplateName">票据基础文件名称</param>
        /// <param name="baseControlList">票据控件集合</param>
        /// <param name="printOffsetX">横向打印偏移量</param>
        /// <param name="printOffsetY">纵向打印偏移量</param>
        public PrintManagerBase( BaseForm relateForm, 
            string ticketTemplateName, BaseControlList baseControlList,
            decimal printOffsetX, decimal printOffsetY )
		{
            // The arguments are stored without checks, so null or zero values are accepted and
            // left for the overriding handlers to deal with.
            this.mRelateForm = relateForm;
            this.mTicketTemplateName = ticketTemplateName;
            this.mBaseControlList = baseControlList;
            this.mPrintOffsetX = printOffsetX;
            this.mPrintOffsetY = printOffsetY;

            // The document is created before the dialogs because each dialog's Document is
            // assigned this same instance below.
            mPrintDocument = new PrintDocument();
            // Delegates made from virtual methods bind to the most-derived override, so a
            // subclass's handler runs even though the subscription happens here in the base
            // constructor.
            mPrintDocument.QueryPageSettings += new QueryPageSettingsEventHandler(OnPrintDocument_QueryPageSettings);
            mPrintDocument.PrintPage += new PrintPageEventHandler(OnPrintDocument_PrintPage);
            mPrintDocument.EndPrint +=new PrintEventHandler(OnPrintDocument_EndPrint);

            mPrintDialog = new PrintDialog();
            mPrintDialog.Document = mPrintDocument;
            // These settings allow only whole-document output to a real printer: no print to file,
            // no selection, no page range, and the network button is hidden.
            mPrintDialog.AllowPrintToFile = false;
            mPrintDialog.AllowSelection = false;
            mPrintDialog.AllowSomePages = false;
            mPrintDialog.PrintToFile = false;
            mPrintDialog.ShowHelp = true;
            mPrintDialog.ShowNetwork = false;

            // With AllowMargins set, margins the user edits here go into the shared document's
            // page settings, which the print and preview paths then use.
            mPageSetupDialog = new PageSetupDialog();
            mPageSetupDialog.Document = mPrintDocument;
            mPageSetupDialog.AllowMargins = true;

            // Preview renders through the same document, so it raises the same PrintPage handler
            // that real printing uses.
            mPrintPreviewDialog = new PrintPreviewDialog();
            mPrintPreviewDialog.Document = mPrintDocument;

            // A new PrinterSettings reports the system default printer, so a later change of
            // default in the system is not seen by this instance.
            PrinterSettings ps = new PrinterSettings();
            
            //获取默认打印机名称
            this.mDefaultPrinterName = ps.PrinterName;

		}
        /// <summary>
        /// PrintDocument的QueryPageSettings事件
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">参数</param>
        protected virtual void OnPrintDocument_QueryPageSettings(object sender, QueryPageSettingsEventArgs e)
        {
        }
        /// <summary>
        /// PrintDocument的PrintPage事件
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">参数</param>
        protected virtual void OnPrintDocument_PrintPage( object sender, PrintPageEventArgs e )
        {
        }

        /// <summary>
        /// PrintDocument的EndPrint事件
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">参数</param>
        protected virtual void OnPrintDocument_EndPrint(object sender, PrintEventArgs e)
        {
        }

	}
}
