/*
 * Loads one ticket template into a TicketControl and renders it to a caller's Graphics, a bitmap,
 * a print preview or a printer, and lets callers read or change template variables, control values
 * and control properties. All print and preview paths share one lazily built PrintDocument. Its
 * BeginPrint, PrintPage and EndPrint handlers read state that the public entry points set just
 * before printing: the print/preview mode, a 1-based page counter and one of three record holders
 * tagged by DataSourceTypes. Batch and single-record calls first snapshot the template's
 * data-source item values, then restore them after the preview dialog closes, or in EndPrint when
 * printing.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.Reflection;
using System.Drawing;
using System.Drawing.Printing;
using NordaTor.Common.Expression;
using NordaTor.TMS.Common;
using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Common.DataSourceDefine;
using NordaTor.TMS.Common.Forms;
using NordaTor.TMS.Common.SaversAndLoaders;
using NordaTor.TMS.Design;
using NordaTor.TMS.Design.UIController;
using NordaTor.TMS.Design.Forms;
using NordaTor.Utility.DateTimeEx;
using NordaTor.TMS.DevLibrary.Property;
using NordaTor.Lic.LicensesMana;
using ExpressionValueTypes = NordaTor.Common.Expression.PhraseAnalyzer.ExpressionValueTypes;

namespace NordaTor.TMS.DevLibrary
{
    /// <summary>
    /// Bound to one template file for its whole life; LoadTemplate can reload that file into the
    /// same TicketControl, which is also what the embedded designer triggers after a save.
    /// </summary>
    internal class TicketService : ITicketService
    {
        public string TemplateFileName
        {
            get { return mTemplateFileName; }
        }

        /// <summary>
        /// Set by LoadTemplate from whichever loader accepted the file. SavePrintSetting and
        /// SaveOffset pick their saver by it, so settings are written back in the same format that
        /// was read.
        /// </summary>
        public TemplateFileFormat TemplateFileFormat
        {
            get { return m_TemplateFileFormat; }
        }

        /// <summary>
        /// Parent and icon source for every dialog shown here. Its cursor is changed while
        /// ChangePrintSetting runs and during each printed page, so these paths, and every preview,
        /// need a non-null form.
        /// </summary>
        public Form RelateForm
        {
            get { return mRelateForm; }
            set { mRelateForm = value; }
        }

        

        private TicketControl TicketControl
        {
            get { return mTicketControl; }
        }

        /// <summary>
        /// Prefix for every error message built in this class, so a wrapped DevLibException names
        /// the method that failed.
        /// </summary>
        private string ClassName
        {
            get {return "NordaTor.TMS.DevLibrary.TicketService";}
        }

        #region ITicketService 成员

        /// <summary>
        /// The printer name is stored on the TicketControl. The setter re-runs SetPrinterAndPaper
        /// at once, so the PrintDocument follows the new name, or falls back to the system default
        /// printer when that name is not installed.
        /// </summary>
        public string PrinterName
        {
            get
            {
                return this.TicketControl.PrinterMame;
            }
            set
            {
                this.TicketControl.PrinterMame = value;
                SetPrinterAndPaper(this.TicketControl);
            }
        }

        /// <summary>
        /// Setting the paper name re-runs the same printer and paper lookup, so the new name takes
        /// effect only if the current printer offers a paper size with exactly that name.
        /// </summary>
        public string PaperName
        {
            get
            {
                return this.TicketControl.PaperName;
            }
            set
            {
                this.TicketControl.PaperName = value;
                SetPrinterAndPaper(this.TicketControl);
            }
        }

        /// <summary>
        /// The offsets are kept on the TicketControl and applied in PrintPage as a millimetre
        /// translation of the whole page. A change affects the next page drawn and reaches the
        /// template file only through SaveOffset.
        /// </summary>
        public decimal PrintOffsetX
        {
            get
            {
                return this.TicketControl.PrintOffsetX;
            }
            set
            {
                this.TicketControl.PrintOffsetX = value;
            }
        }

        public decimal PrintOffsetY
        {
            get
            {
                return this.TicketControl.PrintOffsetY;
            }
            set
            {
                this.TicketControl.PrintOffsetY = value;
            }
        }

        #endregion

        /// <summary>
        /// Built on first use, with its four handlers attached exactly once. Creating it again
        /// would attach them a second time and run every page handler twice.
        /// </summary>
        internal PrintDocument PrintDocument
        {
            get
            {
                if (mPrintDocument == null)
                {
                    mPrintDocument = new PrintDocument();
                    mPrintDocument.QueryPageSettings += new QueryPageSettingsEventHandler(PrintDocument_QueryPageSettings);
                    mPrintDocument.PrintPage += new PrintPageEventHandler(PrintDocument_PrintPage);
                    mPrintDocument.EndPrint += new PrintEventHandler(PrintDocument_EndPrint);
                    mPrintDocument.BeginPrint += new PrintEventHandler(PrintDocument_BeginPrint);
                }

                return mPrintDocument;
            }
        }

        public PrintPreviewDialog PrintPreviewDialog
        {
            get
            {
                if (mPrintPreviewDialog == null)
                {
                    mPrintPreviewDialog = new PrintPreviewDialog();
                    // The preview dialog shares this same document, so preview and print run
                    // through the same BeginPrint, PrintPage and EndPrint logic.
                    mPrintPreviewDialog.Document = PrintDocument;
                }

                return mPrintPreviewDialog;
            }
        }

        /// <summary>
        /// 1-based number of the page about to be drawn. BeginPrint and EndPrint reset it to 1, and
        /// PrintPage increments it after each page that reports more pages to come. In batch mode,
        /// page N draws record N-1.
        /// </summary>
        public int PrintPageSNO
        {
            get { return mPrintPageSNO; }
            set { mPrintPageSNO = value; }
        }

        /// <summary>
        /// The record set used by the parameterless Print and Preview, and by Display together with
        /// DataSourceIndex. The supported values are the same ones the batch overloads accept.
        /// </summary>
        public object DataSource
        {
            get
            {
                return mDataSource;
            }
            set
            {
                mDataSource = value;
                // Clearing the source replaces the template's data source with a fresh clone of
                // the definition captured at load time, then recalculates. Any record values
                // pushed into the template earlier are discarded.
                if (mDataSource == null)
                {
                    this.TicketControl.DataSource = (NordaTor.TMS.Common.DataSourceDefine.DataSource)InitDataSourceDefine.Clone();
                    this.TicketControl.BindingInformation.ReCaculateAllControls();
                }

                // Reset on every assignment, so the next Display reloads the current record even
                // when DataSourceIndex has not changed.
                PreDataSourceIndex = -1;
            }
        }

        /// <summary>
        /// The zero-based record shown by Display. An index outside the source is ignored there,
        /// and the template keeps whatever values it last had.
        /// </summary>
        public int DataSourceIndex
        {
            get
            {
                return mDataSourceIndex;
            }
            set
            {
                mDataSourceIndex = value;
            }
        }

        /// <summary>
        /// The index of the record Display last pushed into the template; -1 means none, which
        /// forces a reload on the next paint.
        /// </summary>
        private int PreDataSourceIndex
        {
            get
            {
                return mPreDataSourceIndex;
            }
            set
            {
                mPreDataSourceIndex = value;
            }
        }

        #region 事件处理

        public event BeforePrintEventHandle BeforePrint;
        public event BeforePrintOnePageEventHandle BeforePrintOnePage;
        public event AfterPrintOnePageEventHandle AfterPrintOnePage;
        public event PrintErrorEventHandle PrintError;
        public event AfterPrintEventHandle AfterPrint;

        /// <summary>
        /// Set by the public Print and Preview methods before the document runs. PrintPage chooses
        /// DrawForPreview_ or DrawForPrint_ by it, and EndPrint restores cached values only when it
        /// is Print.
        /// </summary>
        private PrintOrPreview PreviewOrPrint
        {
            get { return mPreviewOrPrint; }
            set { mPreviewOrPrint = value; }
        }

        /// <summary>
        /// A clone of the template's data source taken after each load; it is the reset point used
        /// when DataSource is set to null.
        /// </summary>
        private NordaTor.TMS.Common.DataSourceDefine.DataSource InitDataSourceDefine
        {
            get { return mInitDataSourceDefine; }
            set { mInitDataSourceDefine = value; }
        }

        /// <summary>
        /// The three holders below keep the batch records for PrintPage. Each entry point nulls the
        /// other two, and PrintPage reads only the one named by DataSourceType.
        /// </summary>
        private List<object> DataSource_ObjectList
        {
            get { return mDataSource_ObjectList; }
            set { mDataSource_ObjectList = value; }
        }

        private DataRowCollection DataSource_RowCollection
        {
            get { return mDataSource_RowCollection; }
            set { mDataSource_RowCollection = value; }
        }

        private DataRow[] DataSource_RowArray
        {
            get { return mDataSource_RowArray; }
            set { mDataSource_RowArray = value; }
        }

        
        private DataSourceTypes DataSourceType
        {
            get { return mDataSourceType; }
            set { mDataSourceType = value; }
        }

        /// <summary>
        /// Snapshot of item name to item value, taken by CacheDataSourceItemValue. Names must be
        /// unique when it is filled, and every item present at restore time needs an entry, because
        /// the indexer in RestoreDataSourceItemValue throws on a missing name.
        /// </summary>
        private Dictionary<string, string> DataSourceItemValueCache
        {
            get
            {
                return this.mDataSourceItemValueCache;
            }
        }

        /// <summary>
        /// True between a snapshot and its restore. EndPrint checks it, so a plain single-page
        /// Print with no snapshot does not write back stale values.
        /// </summary>
        private bool DataSourceItemValueCacheFalg
        {
            get
            {
                return this.mDataSourceItemValueCacheFalg;
            }
            set
            {
                this.mDataSourceItemValueCacheFalg = value;
            }
        }

        /// <summary>
        /// The DataSource value at snapshot time. RestoreDataSourceItemValue assigns it back
        /// through the setter, which also resets PreDataSourceIndex.
        /// </summary>
        private object DataSourceCache
        {
            get
            {
                return mDataSourceCache;
            }
            set
            {
                mDataSourceCache = value;
            }
        }

        /// <summary>
        /// The license given to the constructor. If it is null or not valid, both watermark
        /// routines draw the unregistered label. It is also handed to the embedded designer.
        /// </summary>
        private LicenseInfo LicInfo
        {
            get { return m_LicInfo; }
        }

        #endregion

        /// <summary>
        /// Creates and initialises its own TicketControl on the owner form. The offsets are written
        /// through the TicketControl, so they are zero before LoadTemplate runs. The file existence
        /// check comes after all fields are set and throws DevLibException before any load is
        /// attempted.
        /// </summary>
        public TicketService(Form ownerForm, string templateFileName, LicenseInfo licInfo)
        {
            mRelateForm = ownerForm;
            mTemplateFileName = templateFileName;

            mTicketControl = new TicketControl();
            mTicketControl.Initialize(ownerForm);

            this.PrintOffsetX = new decimal(0);
            this.PrintOffsetY = new decimal(0);

            PrintPageSNO = 0;

            mDataSource_ObjectList = null;
            mDataSource_RowCollection = null;
            mDataSource_RowArray = null;
            this.mDataSourceItemValueCache = new Dictionary<string, string>();
            this.mDataSourceItemValueCacheFalg = false;

            m_LicInfo = licInfo;


            this.mDataSource = null;
            DataSourceIndex = -1;
            PreDataSourceIndex = -1;

            if (!System.IO.File.Exists(mTemplateFileName))
            {
                throw new DevLibException("票据模板文件不存在！");
            }
            LoadTemplate();
        }

        /// <summary>
        /// Like the other constructor, but adopts the caller's TicketControl without calling
        /// Initialize on it. Its offsets are zeroed, and LoadTemplate then loads the template file
        /// into it.
        /// </summary>
        public TicketService(Form ownerForm, string templateFileName, TicketControl ticketControl, LicenseInfo licInfo)
        {
            mRelateForm = ownerForm;
            mTemplateFileName = templateFileName;

            mTicketControl = ticketControl;

            this.PrintOffsetX = new decimal(0);
            this.PrintOffsetY = new decimal(0);

            PrintPageSNO = 0;

            mDataSource_ObjectList = null;
            mDataSource_RowCollection = null;
            mDataSource_RowArray = null;
            this.mDataSourceItemValueCache = new Dictionary<string, string>();
            this.mDataSourceItemValueCacheFalg = false;


            this.mDataSource = null;
            m_LicInfo = licInfo;
            DataSourceIndex = -1;
            PreDataSourceIndex = -1;

            if (!System.IO.File.Exists(mTemplateFileName))
            {
                throw new DevLibException("票据模板文件不存在！");
            }
            LoadTemplate();
        }
       
        #region ITicketService 成员

        /// <summary>
        /// With DataSource set, this prints every record through the batch overload. Otherwise it
        /// prints the template as it stands: no snapshot is taken, DataSourceType None makes
        /// PrintPage skip record loading, and only an AfterPrintOnePage handler can ask for more
        /// than one page.
        /// </summary>
        public void Print(string printDocumentName)
        {
            string strErrorDes = this.ClassName + ".Print()在 打印票据 时出现错误！";

            try
            {
                if (DataSource != null)
                {
                    Print(printDocumentName, DataSource);
                }
                else
                {
                    PreviewOrPrint = PrintOrPreview.Print;
                    PrintPageSNO = 1;

                    DataSource_ObjectList = null;
                    DataSource_RowArray = null;
                    DataSource_RowCollection = null;
                    DataSourceType = DataSourceTypes.None;

                    PrintDocument.DocumentName = printDocumentName;

                    // PrintDocument.Print runs BeginPrint, the PrintPage calls and EndPrint before
                    // it returns, so everything set above stays in place for the whole job.
                    PrintDocument.Print();
                }
                
            }
            catch (System.Exception ex)
            {
                throw new DevLibException(strErrorDes + "错误描述： " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Prints one page per record. The snapshot is taken first so EndPrint can put the
        /// template's item values back once all pages are done. A null dataSource fails at GetType,
        /// and the failure is wrapped like any other.
        /// </summary>
        public void Print(string printDocumentName, object dataSource)
        {
            string strErrorDes = this.ClassName + ".Print(string printDocumentName, object dataSource)在 基于数据源，批量预览 时出现错误！";

            try
            {
                PreviewOrPrint = PrintOrPreview.Print;
                PrintPageSNO = 1;

                CacheDataSourceItemValue();

                Type type = dataSource.GetType();
                #region 数据源为泛型类(Dataset)

                // Only the generic List definition qualifies, whatever its element type: both
                // List<string> and a list of custom objects pass, while any other generic
                // collection throws.
                if (type.IsGenericType)
                {
                    Type baseType = type.GetGenericTypeDefinition();
                    if (baseType.FullName == "System.Collections.Generic.List`1")
                    {
                        // The list is copied into a new List<object>, so adding to or removing
                        // from the caller's list after this point does not change the job.
                        List<object> objectList = new List<object>();
                        IEnumerable list1 = dataSource as IEnumerable;
                        foreach (object o in list1)
                        {
                            objectList.Add(o);
                        }

                        DataSource_ObjectList = objectList;
                        DataSource_RowArray = null;
                        DataSource_RowCollection = null;

                        DataSourceType = DataSourceTypes.ObjectList;
                    }
                    else
                    {
                        throw new DevLibException("数据源类型错误！ ");
                    }
                }
                else if (dataSource is DataTable)
                {
                    DataSource_ObjectList = null;
                    DataSource_RowArray = null;
                    // A DataTable contributes its own Rows collection, not a copy, so rows added
                    // to the table during the job change the page count PrintPage sees.
                    DataSource_RowCollection = ((DataTable)dataSource).Rows;

                    DataSourceType = DataSourceTypes.RowCollection;
                }
                else if (dataSource is DataRow[])
                {
                    DataSource_ObjectList = null;
                    DataSource_RowArray = (DataRow[])dataSource;
                    DataSource_RowCollection = null;

                    DataSourceType = DataSourceTypes.RowArray;
                }
                else if (dataSource is DataRowCollection)
                {
                    DataSource_ObjectList = null;
                    DataSource_RowArray = null;
                    DataSource_RowCollection = (DataRowCollection)dataSource;

                    DataSourceType = DataSourceTypes.RowCollection;
                }
                else
                {
                    throw new DevLibException("数据源类型错误！ ");
                }

                #endregion

                PrintDocument.DocumentName = printDocumentName;
                PrintDocument.Print();
            }
            catch (System.Exception ex)
            {
                throw new DevLibException(strErrorDes + "错误描述： " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Loads one record into the template right away and prints it as a single job.
        /// DataSourceType stays None, so PrintPage does not reload anything. EndPrint restores the
        /// snapshot because the mode is Print and the cache flag is set.
        /// </summary>
        public void Print(string printDocumentName, object dataSource, int dataIndex)
        {
            string strErrorDes = this.ClassName + ".Preview(object dataSource)在 基于数据源，批量预览 时出现错误！";

            try
            {
                PreviewOrPrint = PrintOrPreview.Print;
                PrintPageSNO = 1;

                CacheDataSourceItemValue();

                DataSource_ObjectList = null;
                DataSource_RowArray = null;
                DataSource_RowCollection = null;
                DataSourceType = DataSourceTypes.None;

                Type type = dataSource.GetType();
                #region 数据源为泛型类(Dataset)

                if (type.IsGenericType)
                {
                    Type baseType = type.GetGenericTypeDefinition();
                    if (baseType.FullName == "System.Collections.Generic.List`1")
                    {
                        IList objectList = dataSource as IList;
                        // The check rejects negative indexes and indexes at or past the count; for
                        // example, index 3 on a 3-item list throws.
                        if (objectList.Count > 0 && dataIndex >= 0 && dataIndex < objectList.Count)
                        {
                            SetDataSource_Object(objectList[dataIndex]);
                        }
                        else
                        {
                            throw new DevLibException("数据索引超出范围！ ");
                        }
                    }
                    else
                    {
                        throw new DevLibException("数据源类型错误！ ");
                    }
                }
                else 
                {
                    // These are separate ifs, not else-ifs. A value can be only one of these three
                    // types, so at most one branch runs. A non-generic value of any other type
                    // matches none of them and prints the template unchanged.
                    if (dataSource is DataTable)
                    {
                        DataTable dt = (DataTable)dataSource;
                        if (dt.Rows.Count > 0 && dataIndex >= 0 && dataIndex < dt.Rows.Count)
                        {
                            SetDataSource_DataRow(dt.Rows[dataIndex]);
                        }
                        else
                        {
                            throw new DevLibException("数据索引超出范围！ ");
                        }
                    }
                    if (dataSource is DataRow[])
                    {
                        DataRow[] drs = (DataRow[])dataSource;
                        if (drs.Length > 0 && dataIndex >= 0 && dataIndex < drs.Length)
                        {
                            SetDataSource_DataRow(drs[dataIndex]);
                        }
                        else
                        {
                            throw new DevLibException("数据索引超出范围！ ");
                        }
                    }
                    if (dataSource is DataRowCollection)
                    {
                        DataRowCollection drc = (DataRowCollection)dataSource;
                        if (drc.Count > 0 && dataIndex >= 0 && dataIndex < drc.Count)
                        {
                            SetDataSource_DataRow(drc[dataIndex]);
                        }
                        else
                        {
                            throw new DevLibException("数据索引超出范围！ ");
                        }
                    }
                }

                #endregion

                PrintDocument.DocumentName = printDocumentName;
                PrintDocument.Print();
            }
            catch (System.Exception ex)
            {
                throw new DevLibException(strErrorDes + "错误描述： " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Without a DataSource, this previews the current template as one page in a maximised
        /// modal dialog at 100% zoom. Nothing is snapshotted, so nothing is restored afterwards.
        /// </summary>
        public void Preview()
        {
            string strErrorDes = this.ClassName + ".Preview()在 预览票据 时出现错误！";

            try
            {
                if (DataSource != null)
                {
                    Preview(this.DataSource);
                }
                else
                {
                    PreviewOrPrint = PrintOrPreview.Preview;

                    PrintPreviewDialog.Icon = RelateForm.Icon;
                    PrintPreviewDialog.PrintPreviewControl.Zoom = 1;
                    PrintPreviewDialog.WindowState = FormWindowState.Maximized;

                    PrintPageSNO = 1;

                    DataSource_ObjectList = null;
                    DataSource_RowArray = null;
                    DataSource_RowCollection = null;
                    DataSourceType = DataSourceTypes.None;

                    PrintPreviewDialog.ShowDialog(RelateForm);
                }
            }
            catch (System.Exception ex)
            {
                throw new DevLibException(strErrorDes + "错误描述： " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Batch preview. Records are set up exactly as in the batch Print. The restore runs here,
        /// after the modal dialog closes, because EndPrint restores only in Print mode.
        /// </summary>
        public void Preview(object dataSource)
        {
            string strErrorDes = this.ClassName + ".Preview(object dataSource)在 基于数据源，批量预览 时出现错误！";

            try
            {
                PreviewOrPrint = PrintOrPreview.Preview;

                PrintPreviewDialog.Icon = RelateForm.Icon;
                PrintPreviewDialog.PrintPreviewControl.Zoom = 1;
                PrintPreviewDialog.WindowState = FormWindowState.Maximized;

                PrintPageSNO = 1;

                CacheDataSourceItemValue();

                Type type = dataSource.GetType();
                #region 数据源为泛型类(Dataset)

                if (type.IsGenericType)
                {
                    Type baseType = type.GetGenericTypeDefinition();
                    if (baseType.FullName == "System.Collections.Generic.List`1")
                    {
                        List<object> objectList = new List<object>();
                        IEnumerable list1 = dataSource as IEnumerable;
                        foreach (object o in list1)
                        {
                            objectList.Add(o);
                        }

                        DataSource_ObjectList = objectList;
                        DataSource_RowArray = null;
                        DataSource_RowCollection = null;

                        DataSourceType = DataSourceTypes.ObjectList;
                    }
                    else
                    {
                        throw new DevLibException("数据源类型错误！ ");
                    }
                }
                else if (dataSource is DataTable)
                {
                    DataSource_ObjectList = null;
                    DataSource_RowArray = null;
                    DataSource_RowCollection = ((DataTable)dataSource).Rows;

                    DataSourceType = DataSourceTypes.RowCollection;
                }
                else if (dataSource is DataRow[])
                {
                    DataSource_ObjectList = null;
                    DataSource_RowArray = (DataRow[])dataSource;
                    DataSource_RowCollection = null;

                    DataSourceType = DataSourceTypes.RowArray;
                }
                else if (dataSource is DataRowCollection)
                {
                    DataSource_ObjectList = null;
                    DataSource_RowArray = null;
                    DataSource_RowCollection = (DataRowCollection)dataSource;

                    DataSourceType = DataSourceTypes.RowCollection;
                }
                else
                {
                    throw new DevLibException("数据源类型错误！ ");
                }

                #endregion

                PrintPreviewDialog.ShowDialog(RelateForm);

                // The dialog has rendered all pages by now. Writing the snapshot back returns the
                // template to its pre-preview values and puts the saved DataSource back.
                RestoreDataSourceItemValue();
            }
            catch (System.Exception ex)
            {
                throw new DevLibException(strErrorDes + "错误描述： " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Previews a single record, chosen and bounds-checked as in the indexed Print, and
        /// restores the template state after the dialog closes.
        /// </summary>
        public void Preview(object dataSource, int dataIndex)
        {
            string strErrorDes = this.ClassName + ".Preview(object dataSource)在 基于数据源，批量预览 时出现错误！";

            try
            {
                PreviewOrPrint = PrintOrPreview.Preview ;

                PrintPreviewDialog.Icon = RelateForm.Icon;
                PrintPreviewDialog.PrintPreviewControl.Zoom = 1;
                PrintPreviewDialog.WindowState = FormWindowState.Maximized;

                PrintPageSNO = 1;

                CacheDataSourceItemValue();

                // The snapshot above has already saved the old DataSource. Clearing it swaps in a
                // fresh clone of the loaded definition, so the chosen record is applied to a clean
                // item set. RestoreDataSourceItemValue puts the old source back later.
                DataSource = null;
                DataSource_ObjectList = null;
                DataSource_RowArray = null;
                DataSource_RowCollection = null;
                DataSourceType = DataSourceTypes.None;

                Type type = dataSource.GetType();
                #region 数据源为泛型类(Dataset)

                if (type.IsGenericType)
                {
                    Type baseType = type.GetGenericTypeDefinition();
                    if (baseType.FullName == "System.Collections.Generic.List`1")
                    {
                        IList objectList = dataSource as IList;
                        if (objectList.Count > 0 && dataIndex >= 0 && dataIndex < objectList.Count)
                        {
                            SetDataSource_Object(objectList[dataIndex]);
                        }
                        else
                        {
                            throw new DevLibException("数据索引超出范围！ ");
                        }
                    }
                    else
                    {
                        throw new DevLibException("数据源类型错误！ ");
                    }
                }
                else
                {
                    if (dataSource is DataTable)
                    {
                        DataTable dt = (DataTable)dataSource;
                        if (dt.Rows.Count > 0 && dataIndex >= 0 && dataIndex < dt.Rows.Count)
                        {
                            SetDataSource_DataRow(dt.Rows[dataIndex]);
                        }
                        else
                        {
                            throw new DevLibException("数据索引超出范围！ ");
                        }
                    }
                    if (dataSource is DataRow[])
                    {
                        DataRow[] drs = (DataRow[])dataSource;
                        if (drs.Length > 0 && dataIndex >= 0 && dataIndex < drs.Length)
                        {
                            SetDataSource_DataRow(drs[dataIndex]);
                        }
                        else
                        {
                            throw new DevLibException("数据索引超出范围！ ");
                        }
                    }
                    if (dataSource is DataRowCollection)
                    {
                        DataRowCollection drc = (DataRowCollection)dataSource;
                        if (drc.Count > 0 && dataIndex >= 0 && dataIndex < drc.Count)
                        {
                            SetDataSource_DataRow(drc[dataIndex]);
                        }
                        else
                        {
                            throw new DevLibException("数据索引超出范围！ ");
                        }
                    }
                }

                #endregion

                PrintPreviewDialog.ShowDialog(RelateForm);

                RestoreDataSourceItemValue();
            }
            catch (System.Exception ex)
            {
                throw new DevLibException(strErrorDes + "错误描述： " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Shows the printer and paper dialog, preset with the current names. The choices stay in
        /// memory until SavePrintSetting writes them to the template file.
        /// </summary>
        public void ChangePrintSetting()
        {
            string strErrorDes = this.ClassName + ".ChangePrintSetting()在 更改打印机设置 时出现错误！";
            // The cursor is captured before the try, so finally can put the original back even
            // when building or showing the dialog throws.
            Cursor relate_Cursor = RelateForm.Cursor;
            try
            {
                RelateForm.Cursor = Cursors.WaitCursor;
                PrintSettingForm form = new PrintSettingForm(1);
                form.StartPosition = FormStartPosition.CenterParent;
                form.Icon = RelateForm.Icon;
                form.PrinterName = this.PrinterName;
                form.PaperName = this.PaperName;

                if (form.ShowDialog(RelateForm) == DialogResult.OK)
                {
                    // PrinterName is set first so the document targets the new printer. The
                    // PaperName assignment then searches that printer's paper sizes for the chosen
                    // paper.
                    this.PrinterName = form.PrinterName;
                    this.PaperName = form.PaperName;
                }
            }
            catch (System.Exception ex)
            {
                throw new DevLibException(strErrorDes + "错误描述： " + ex.Message, ex);
            }
            finally
            {
                RelateForm.Cursor = relate_Cursor;
            }
        }

        /// <summary>
        /// Writes the printer and paper names into the template file, using the saver for the
        /// format detected at load.
        /// </summary>
        public void SavePrintSetting()
        {
            string strErrorDes = this.ClassName + ".SavePrintSetting()在 保存打印机配置 时出现错误！";
            try
            {
                ISaver saver = SaverFactory.GetSaver(this.TemplateFileFormat);
                string msgError = saver.UpdatePrintSetting(this.TemplateFileName, this.TicketControl.PrinterMame, this.TicketControl.PaperName);

                // The saver reports failure as a non-empty message rather than an exception, so
                // the message is turned into one here.
                if (msgError.Length > 0)
                {
                    throw new DevLibException(msgError);
                }
            }
            catch (System.Exception ex)
            {
                throw new DevLibException(strErrorDes + "错误描述： " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Edits both offsets in a dialog. On OK they change the in-memory TicketControl at once,
        /// and later pages use them, but the file is unchanged until SaveOffset.
        /// </summary>
        public void ChangeOffset()
        {
            string strErrorDes = this.ClassName + ".ChangeOffset()在 更改偏移量设置 时出现错误！";
            try
            {
                OffsetSet form = new OffsetSet();
                form.StartPosition = FormStartPosition.CenterParent;
                form.Icon = RelateForm.Icon;
                form.OffsetX = this.PrintOffsetX;
                form.OffsetY = this.PrintOffsetY;

                if (form.ShowDialog(RelateForm) == DialogResult.OK)
                {
                    this.PrintOffsetX = form.OffsetX;
                    this.PrintOffsetY = form.OffsetY;
                }
            }
            catch (System.Exception ex)
            {
                throw new DevLibException(strErrorDes + "错误描述： " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Writes the current in-memory offsets into the template file, using the saver for the
        /// detected format. No returned message is checked here.
        /// </summary>
        public void SaveOffset()
        {
            string strErrorDes = this.ClassName + ".SaveOffset()在 保存偏移量设置 时出现错误！";
            try
            {
                ISaver saver = SaverFactory.GetSaver(this.TemplateFileFormat);
                saver.UpdatePrintOffset(this.TemplateFileName, this.TicketControl.PrintOffsetY, this.TicketControl.PrintOffsetX);
            }
            catch (System.Exception ex)
            {
                throw new DevLibException(strErrorDes + "错误描述： " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Paints the ticket onto a caller's Graphics, for example from a control's Paint handler.
        /// The page unit is switched to pixels for drawing and put back in finally.
        /// </summary>
        public void Display(Graphics g)
        {
            string strErrorDes = this.ClassName + ".Display(Graphics g)在 显示票据 时出现错误！";

            GraphicsUnit relateGraphicsUnit = g.PageUnit;

            try
            {
                // A record is reloaded only when the index has moved. For example, repeated
                // repaints at index 2 skip conversion, while after a DataSource assignment resets
                // PreDataSourceIndex to -1, index 2 is loaded again. An out-of-range index leaves
                // PreDataSourceIndex as it was, so every repaint tries again.
                if (this.DataSource != null && this.DataSourceIndex != this.PreDataSourceIndex)
                {
                    Type type = this.DataSource.GetType();

                    #region 数据源为泛型类(Dataset)

                    if (type.IsGenericType)
                    {
                        Type baseType = type.GetGenericTypeDefinition();
                        if (baseType.FullName == "System.Collections.Generic.List`1")
                        {
                            IList objectList = this.DataSource as IList;
                            if (objectList.Count > 0 && this.DataSourceIndex >= 0 && this.DataSourceIndex < objectList.Count)
                            {
                                SetDataSource_Object(objectList[this.DataSourceIndex]);
                                PreDataSourceIndex = this.DataSourceIndex;
                            }
                        }
                    }
                    else
                    {
                        if (DataSource is DataTable)
                        {
                            DataTable dt = (DataTable)DataSource;
                            if (dt.Rows.Count > 0 && this.DataSourceIndex >= 0 && this.DataSourceIndex < dt.Rows.Count)
                            {
                                SetDataSource_DataRow(dt.Rows[this.DataSourceIndex]);
                                PreDataSourceIndex = this.DataSourceIndex;
                            }
                        }
                        if (DataSource is DataRow[])
                        {
                            DataRow[] drs = (DataRow[])DataSource;
                            if (drs.Length > 0 && this.DataSourceIndex >= 0 && this.DataSourceIndex < drs.Length)
                            {
                                SetDataSource_DataRow(drs[this.DataSourceIndex]);
                                PreDataSourceIndex = this.DataSourceIndex;
                            }
                        }
                        if (DataSource is DataRowCollection)
                        {
                            DataRowCollection drc = (DataRowCollection)DataSource;
                            if (drc.Count > 0 && this.DataSourceIndex >= 0 && this.DataSourceIndex < drc.Count)
                            {
                                SetDataSource_DataRow(drc[this.DataSourceIndex]);
                                PreDataSourceIndex = this.DataSourceIndex;
                            }
                        }
                    }

                    #endregion

                    // Recalculation runs whenever the index differed, even if no record was
                    // applied.
                    this.TicketControl.BindingInformation.ReCaculateAllControls();
                }

                g.PageUnit = GraphicsUnit.Pixel;
                // The drawing rectangle comes from the visible clip bounds, while the watermark is
                // sized from the TicketControl's own width and height.
                this.TicketControl.ControlList.DrawForScreenDisplay(new Rectangle(0, 0, (int)g.VisibleClipBounds.Width, (int)g.VisibleClipBounds.Height), g, false);
                ShowLicenseInfo_D(g, TicketControl.Width, TicketControl.Height);
            }
            catch (System.Exception ex)
            {
                // Errors are drawn as a bordered message inside the clip area instead of being
                // rethrown, so a paint handler is not interrupted by a bad record.
                g.DrawRectangle(System.Drawing.Pens.Black, g.ClipBounds.X, g.ClipBounds.Y, g.ClipBounds.Width, g.ClipBounds.Height);
                g.DrawString("绘制错误！" + ex.Message, new System.Drawing.Font("宋体", 9), System.Drawing.Brushes.Black, g.ClipBounds);
            }
            finally
            {
                g.PageUnit = relateGraphicsUnit;
            }
        }

        /// <summary>
        /// 设置模板变量的值
        /// </summary>
        /// <param name="variableName">变量名称</param>
        /// <param name="value">变量的值</param>
        /// <remarks>对于布尔类型值:value的传入值可以为“true、false”（不区分大小写），结果将为“true或false”。</remarks>
        public void SetTemplateVariable(string variableName, object value)
        {
            string strErrorDes = this.ClassName + ".SetTemplateVariable()在 设置模板变量的值 时出现错误！";
            try
            {
                // Names are matched case-insensitively and the loop does not stop at the first
                // hit, so every variable with that name is updated. An unknown name changes
                // nothing and raises no error. Data types outside the five cases are left as they
                // were.
                for (int i = 0; i < this.TicketControl.TemplateVariables.Count; i++)
                {
                    if (this.TicketControl.TemplateVariables[i].Name.ToUpper() == variableName.ToUpper())
                    {
                        switch (this.TicketControl.TemplateVariables[i].DataType)
                        {
                            case ExpressionValueTypes.Integer:
                                if (value == null)
                                {
                                    this.TicketControl.TemplateVariables[i].DefaultValue = "0";
                                }
                                else if (Microsoft.VisualBasic.Information.IsNumeric(value))
                                {
                                    // Convert.ToInt32 rounds a fractional double half to even, so
                                    // 2.5 is stored as "2" and 3.5 as "4". A string with a
                                    // fraction passes IsNumeric but makes Convert.ToInt32 throw a
                                    // FormatException, which is wrapped.
                                    this.TicketControl.TemplateVariables[i].DefaultValue = System.Convert.ToInt32(value).ToString();
                                }
                                else
                                {
                                    throw new DevLibException("模板变量[" + variableName + "]的类型为整型数值，但value参数不能转换为整型数值。");
                                }
                                break;
                            case ExpressionValueTypes.Decimal:
                                if (value == null)
                                {
                                    this.TicketControl.TemplateVariables[i].DefaultValue = "0";
                                }
                                else if (Microsoft.VisualBasic.Information.IsNumeric(value))
                                {
                                    this.TicketControl.TemplateVariables[i].DefaultValue = System.Convert.ToDecimal(value).ToString();
                                }
                                else
                                {
                                    throw new DevLibException("模板变量[" + variableName + "]的类型为实数(decimal)型数值，但value参数不能转换为实数型数值。");
                                }
                                break;
                            case ExpressionValueTypes.String:
                                if (value == null)
                                {
                                    this.TicketControl.TemplateVariables[i].DefaultValue = "";
                                }
                                else
                                {
                                    this.TicketControl.TemplateVariables[i].DefaultValue = value.ToString();
                                }
                                break;
                            case ExpressionValueTypes.Boolean:
                                if (value == null)
                                {
                                    this.TicketControl.TemplateVariables[i].DefaultValue = "false";
                                }
                                else
                                {
                                    // Any letter case is accepted, but the stored text is always
                                    // lower-case "true" or "false". Other text such as "1" or
                                    // "yes" throws.
                                    if (value.ToString().ToUpper() == "TRUE")
                                    {
                                        this.TicketControl.TemplateVariables[i].DefaultValue = "true";
                                    }
                                    else if (value.ToString().ToUpper() == "FALSE")
                                    {
                                        this.TicketControl.TemplateVariables[i].DefaultValue = "false";
                                    }
                                    else
                                    {
                                        throw new DevLibException("模板变量[" + variableName + "]的类型为布尔值，但value参数不能转换为布尔值。");
                                    }
                                }
                                break;
                            case ExpressionValueTypes.Date:
                                if (value == null)
                                {
                                    // A null date becomes today's date formatted as yyyy-MM-dd. A
                                    // non-null value goes through DateTimeEx, and its own ToString
                                    // decides the stored format.
                                    this.TicketControl.TemplateVariables[i].DefaultValue = DateTime.Now.ToString("yyyy-MM-dd");
                                }
                                else
                                {
                                    DateTimeEx data = DateTimeEx.ConvertToDateTimeEx(value);
                                    if (data == null)
                                    {
                                        throw new DevLibException("值的内容不符合日期格式要求！");
                                    }
                                    this.TicketControl.TemplateVariables[i].DefaultValue = data.ToString();
                                }
                                break;

                        }

                    }
                }


                // One recalculation after the loop lets controls whose formulas use the variables
                // pick up the new values.
                this.TicketControl.BindingInformation.ReCaculateAllControls();
            }
            catch (System.Exception ex)
            {
                throw new DevLibException(strErrorDes + "错误描述： " + ex.Message, ex);
            }
        }

        /// <summary>
        /// 获取模板变量的值
        /// </summary>
        /// <param name="variableName"></param>
        /// <returns>Object，变量的默认值。如果变量名找不到，则返回null</returns>
        public object GetTemplateVariable(string variableName)
        {
            string strErrorDes = this.ClassName + ".GetTemplateVariable()在 获取模板变量的值 时出现错误！";
            try
            {
                // Returns the stored string of the first case-insensitive match, not a typed
                // value. For example, an Integer variable set with 7 comes back as "7". If no name
                // matches, the result is null.
                for (int i = 0; i < this.TicketControl.TemplateVariables.Count; i++)
                {
                    if (this.TicketControl.TemplateVariables[i].Name.ToUpper() == variableName.ToUpper())
                    {
                        return this.TicketControl.TemplateVariables[i].DefaultValue;
                    }
                }

                return null;
            }
            catch (System.Exception ex)
            {
                throw new DevLibException(strErrorDes + "错误描述： " + ex.Message, ex);
            }
        }

      
        /// <summary>
        /// 获取票据模板的模板属性副本
        /// </summary>
        /// <returns>NordaTor.TMS.DevLibrary.Property.TemplateProperty</returns>
        /// <remarks>NordaTor.TMS.DevLibrary.Property.TemplateProperty 的用法请参考相应的帮助文档。</remarks>
        public TemplateProperty GetTemplateProperty()
        {
            string strErrorDes = this.ClassName + ".GetPropertyCopyOfTemplate()在 获取票据模板的属性副本 时出现错误！";
            try
            {
                // Builds the property object from the live TicketControl at the time of the call.
                return new TemplateProperty(TicketControl);
            }
            catch (System.Exception ex)
            {
                throw new DevLibException(strErrorDes + "错误描述： " + ex.Message, ex);
            }
        }

        /// <summary>
        /// 设置票据模板的模板属性
        /// </summary>
        /// <param name="property">模板属性对象</param>
        /// <remarks>NordaTor.TMS.DevLibrary.Property.TemplateProperty 的用法请参考相应的帮助文档。</remarks>
        public void SetTemplateProperty(TemplateProperty property)
        {
            string strErrorDes = this.ClassName + ".SetTemplateProperty()在 设置模板的属性 时出现错误！";
            try
            {
                // Applies every value in the object to the template, then marks the object as
                // unchanged.
                property.SetPropertyToTemplate(TicketControl);
                property.SetPropertyUnChanged();
            }
            catch (System.Exception ex)
            {
                throw new DevLibException(strErrorDes + "错误描述： " + ex.Message, ex);
            }
        }

 
        /// <summary>
        /// 获取票据模板中所有控件的属性副本
        /// </summary>
        /// <returns>NordaTor.TMS.DevLibrary.Property.ControlPropertyBase列表</returns>
        /// <remarks>NordaTor.TMS.DevLibrary.Property.ControlPropertyBase 的用法请参考相应的帮助文档。
        /// 请注意：列表中不包含编辑辅助线（交互式操作线）的属性副本</remarks>
        public List<ControlPropertyBase> GetAllControlProperties()
        {
            string strErrorDes = this.ClassName + ".GetPropertyCopyOfAllControls()在 获取票据模板中所有控件的属性副本 时出现错误！";
            try
            {
                List<ControlPropertyBase> prts = new List<ControlPropertyBase>();
                NordaTor.TMS.Common.ControlPropertyManage.BasePropertyController mPropCtrl = new NordaTor.TMS.Common.ControlPropertyManage.BasePropertyController();

                // Builds one property object per control, in list order. AlignLine controls are
                // skipped, so the result can be shorter than ControlList.
                for (int i = 0; i < TicketControl.ControlList.Count; i++)
                {
                    if (TicketControl.ControlList[i].TypeIdentity == ControlTypeIdentitys.AlignLine)
                    {
                        continue;
                    }

                    ControlPropertyBase prt = PropertyFactory.GetControlProperty(TicketControl.ControlList[i].Name, TicketControl.ControlList[i].TypeIdentity);
                    prt.GetPropertyFromControl(TicketControl.ControlList[i]);
                    prts.Add(prt);
                }

                return prts;
            }
            catch (System.Exception ex)
            {
                throw new DevLibException(strErrorDes + "错误描述： " + ex.Message, ex);
            }
        }

        /// <summary>
        /// 获取票据模板中指定控件的属性副本
        /// </summary>
        /// <param name="controlName">控件名</param>
        /// <returns>NordaTor.TMS.DevLibrary.Property.ControlPropertyBase</returns>
        /// <remarks>NordaTor.TMS.DevLibrary.Property.ControlPropertyBase 的用法请参考相应的帮助文档。</remarks>
        public ControlPropertyBase GetOneControlProperty(string controlName)
        {
            string strErrorDes = this.ClassName + ".GetPropertyCopyOfOneControl()在 获取票据模板中指定控件的属性副本 时出现错误！";
            try
            {
                ControlPropertyBase prt = null;

                // A null or empty name returns null before any lookup, and so does a name with no
                // matching control.
                if (string.IsNullOrEmpty(controlName))
                {
                    return null;
                }

                NordaTor.TMS.Common.ControlPropertyManage.BasePropertyController mPropCtrl = new NordaTor.TMS.Common.ControlPropertyManage.BasePropertyController();

                BaseControl tempControl = TicketControl.ControlList.GetControlByName(controlName);
                if (tempControl != null)
                {
                    prt = PropertyFactory.GetControlProperty(tempControl.Name, tempControl.TypeIdentity);
                    prt.GetPropertyFromControl(tempControl);
                }

                return prt;
            }
            catch (System.Exception ex)
            {
                throw new DevLibException(strErrorDes + "错误描述： " + ex.Message, ex);
            }
        }

        /// <summary>
        /// 获取模板指定位置的控件属性副本
        /// </summary>
        /// <param name="x">横坐标，单位1/100 mm</param>
        /// <param name="y">纵坐标，单位1/100 mm</param>
        /// <returns>NordaTor.TMS.DevLibrary.Property.ControlPropertyBase</returns>
        /// <remarks>NordaTor.TMS.DevLibrary.Property.ControlPropertyBase 的用法请参考相应的帮助文档。</remarks>
        public ControlPropertyBase GetPropertyByPosition(int x, int y)
        {
            string strErrorDes = this.ClassName + ".GetPropertyCopyByPosition()在 返回指定位置上的控件属性副本 时出现错误！";
            try
            {
                NordaTor.TMS.Common.ControlPropertyManage.BasePropertyController mPropCtrl = new NordaTor.TMS.Common.ControlPropertyManage.BasePropertyController();

                BaseControl tempControl = null;

                // The first control in list order whose hit test contains the point wins, so
                // overlapping controls later in the list are never reported. In PrintPage that
                // first control is drawn last, on top of the others.
                for (int i = 0; i < TicketControl.ControlList.Count; i++)
                {
                    if (this.TicketControl.ControlList[i].TestPointInControl(x, y))
                    {
                        tempControl = this.TicketControl.ControlList[i];
                        break;
                    }
                }

                if (tempControl == null)
                {
                    return null;
                }

                ControlPropertyBase prt = PropertyFactory.GetControlProperty(tempControl.Name, tempControl.TypeIdentity);
                prt.GetPropertyFromControl(tempControl);

                return prt;
            }
            catch (System.Exception ex)
            {
                throw new DevLibException(strErrorDes + "错误描述： " + ex.Message, ex);
            }
        }

        /// <summary>
        /// 获取模板指定位置的控件属性副本
        /// </summary>
        /// <param name="x">横坐标，单位1/1000 mm</param>
        /// <param name="y">纵坐标，单位1/1000 mm</param>
        /// <returns>NordaTor.TMS.DevLibrary.Property.ControlPropertyBase</returns>
        /// <remarks>NordaTor.TMS.DevLibrary.Property.ControlPropertyBase 的用法请参考相应的帮助文档。</remarks>
        public ControlPropertyBase GetPropertyByPosition(decimal x, decimal y)
        {
            string strErrorDes = this.ClassName + ".GetPropertyCopyByPosition()在 返回指定位置上的控件属性副本 时出现错误！";
            try
            {
                // Both coordinates are converted with MTPHelper.MToP and passed to the int
                // overload, so hit testing and the null-on-miss rule are identical.
                int intX = MTPHelper.MToP(x);
                int intY = MTPHelper.MToP(y);

                return this.GetPropertyByPosition(intX, intY);
            }
            catch (System.Exception ex)
            {
                throw new DevLibException(strErrorDes + "错误描述： " + ex.Message, ex);
            }
        }

        /// <summary>
        /// 获取指定类型的所有控件的属性副本
        /// </summary>
        /// <typeparam name="T">控件属性类型，具体参考NordaTor.TMS.DevLibrary.Property.ControlPropertyBase的实现类</typeparam>
        /// <returns>NordaTor.TMS.DevLibrary.Property.ControlPropertyBase列表。</returns>
        public List<T> GetPropertyByControlType<T>() where T : ControlPropertyBase
        {
            string strErrorDes = this.ClassName + ".GetPropertyCopyByControlType()在 获取指定类型的所有控件的属性副本 时出现错误！";
            try
            {
                List<T> prts = new List<T>();
                NordaTor.TMS.Common.ControlPropertyManage.BasePropertyController mPropCtrl = new NordaTor.TMS.Common.ControlPropertyManage.BasePropertyController();

                string typeIdentity = "";
                string classFullName = typeof(T).FullName;
                // The type's full name picks the control kind. Type names outside this list leave
                // typeIdentity empty.
                switch (classFullName)
                {
                    case "NordaTor.TMS.DevLibrary.Property.TextControlProperty":
                        typeIdentity = ControlTypeIdentitys.Text;
                        break;
                    case "NordaTor.TMS.DevLibrary.Property.RectangleControlProperty":
                        typeIdentity = ControlTypeIdentitys.Rectangle;
                        break;
                    case "NordaTor.TMS.DevLibrary.Property.NumberControlProperty":
                        typeIdentity = ControlTypeIdentitys.Number;
                        break;
                    case "NordaTor.TMS.DevLibrary.Property.LineControlProperty":
                        typeIdentity = ControlTypeIdentitys.Line;
                        break;
                    case "NordaTor.TMS.DevLibrary.Property.LabelControlProperty":
                        typeIdentity = ControlTypeIdentitys.Label;
                        break;
                    case "NordaTor.TMS.DevLibrary.Property.ImageControlProperty":
                        typeIdentity = ControlTypeIdentitys.Image;
                        break;
                    case "NordaTor.TMS.DevLibrary.Property.EllipseControlProperty":
                        typeIdentity = ControlTypeIdentitys.Ellipse;
                        break;
                    case "NordaTor.TMS.DevLibrary.Property.DateControlProperty":
                        typeIdentity = ControlTypeIdentitys.Date;
                        break;
                    case "NordaTor.TMS.DevLibrary.Property.CurrencyControlProperty":
                        typeIdentity = ControlTypeIdentitys.Currency;
                        break;
                    case "NordaTor.TMS.DevLibrary.Property.ComboboxControlProperty":
                        typeIdentity = ControlTypeIdentitys.ComboBox;
                        break;
                }

                for (int i = 0; i < TicketControl.ControlList.Count; i++)
                {
                    // An empty typeIdentity matches every control, alignment lines included. The
                    // cast to T then throws InvalidCastException for any control whose property
                    // object is not a T, and the whole call fails wrapped.
                    if (TicketControl.ControlList[i].TypeIdentity == typeIdentity || typeIdentity.Length == 0)
                    {
                        T prt = (T)PropertyFactory.GetControlProperty(TicketControl.ControlList[i].Name, TicketControl.ControlList[i].TypeIdentity);
                        prt.GetPropertyFromControl(TicketControl.ControlList[i]);
                        prts.Add(prt);
                    }
                }

                return prts;
            }
            catch (System.Exception ex)
            {
                throw new DevLibException(strErrorDes + "错误描述： " + ex.Message, ex);
            }
        }

        /// <summary>
        /// 设置控件的属性
        /// </summary>
        /// <param name="property">NordaTor.TMS.DevLibrary.Property.ControlPropertyBase</param>
        /// <remarks>NordaTor.TMS.DevLibrary.Property.ControlPropertyBase 的用法请参考相应的帮助文档。</remarks>
        public void SetControlProperty(ControlPropertyBase property)
        {
            string strErrorDes = this.ClassName + ".SetControlProperty()在 设置控件的属性 时出现错误！";

            // An unnamed property is dropped before the try, so it returns silently. A named
            // property with no matching control throws.
            if (string.IsNullOrEmpty(property.Name))
            {
                return;
            }

            try
            {
                BaseControl control = TicketControl.ControlList.GetControlByName(property.Name);
                if (control == null)
                {
                    throw new DevLibException("当前模板中不存在名称为：" + property.Name + "的控件。");
                }

                property.SetPropertyToControl(control);

                // ReCaculate asks for bound controls to be recomputed. It is cleared after the
                // full recalculation, so applying the same object again does not recompute unless
                // it is set anew.
                if (property.ReCaculate)
                {
                    this.TicketControl.BindingInformation.ReCaculateAllControls();
                    property.ReCaculate = false;
                }

                property.SetPropertyUnChanged();
            }
            catch (System.Exception ex)
            {
                throw new DevLibException(strErrorDes + "错误描述： " + ex.Message, ex);
            }
        }

        /// <summary>
        /// 设置控件的值
        /// </summary>
        /// <param name="controlValues">Dictionary[string, object] 控件名和控件值的集合</param>
        /// <remarks>为提高效率，先提交值列表后，再进行重算。</remarks>
        public void SetControlValue(Dictionary<string, object> controlValues)
        {
            string strErrorDes = this.ClassName + ".SetControlValue(Dictionary<string, object> controlValues)在 设置控件的值 时出现错误！";
            try
            {
                // Each value is set without recalculation, and one ReCaculateAllControls runs at
                // the end; ten values cost one recalculation instead of ten. If a value fails, the
                // values before it stay set but nothing is recalculated.
                foreach (string controlName in controlValues.Keys)
                {
                    SetControlValue(controlName, controlValues[controlName], false);
                }

                this.TicketControl.BindingInformation.ReCaculateAllControls();
            }
            catch (System.Exception ex)
            {
                throw new DevLibException(strErrorDes + "错误描述： " + ex.Message, ex);
            }
        }

        /// <summary>
        /// 设置控件的值
        /// </summary>
        /// <param name="controlName">控件名称</param>
        /// <param name="value">新值</param>
        /// <remarks>Label类控件：字符串、Number控件：Decimal、Date控件：DateTime、Currency控件：Decimal</remarks>
        /// <exception cref="System.InvalidCastException">将参数值从一个表示形式转换为另一表示形式无效</exception>
        public void SetControlValue(string controlName, object value)
        {
            string strErrorDes = this.ClassName + ".SetControlValue(string controlName, object value)在 设置控件的值 时出现错误！";
            try
            {
                // Sets the value and recalculates straight away. Use the dictionary overload to
                // set many values with one recalculation.
                SetControlValue(controlName, value, true);
            }
            catch (System.Exception ex)
            {
                throw new DevLibException(strErrorDes + "错误描述： " + ex.Message, ex);
            }
        }

        /// <summary>
        /// 获取控件的值
        /// </summary>
        /// <param name="controlName">控件名称</param>
        /// <returns></returns>
        /// <remarks>Label类控件：字符串、Number控件：Int32、Date控件：DateTime、Currency控件：Decimal</remarks>
        /// <exception cref="">无法使用 ExpressionValueTypes.DateTime 表示的值能引发 InvalidCastException。</exception>
        public object GetControlValue(string controlName)
        {
            string strErrorDes = this.ClassName + ".GetControlValue(string controlName)在 获取控件的值 时出现错误！";
            try
            {
                // An unknown name returns null. So does any control type outside the five listed,
                // such as a plain label.
                BaseControl control = TicketControl.ControlList.GetControlByName(controlName);
                if (control == null)
                {
                    return null;
                }

                switch (control.TypeIdentity)
                {
                    case ControlTypeIdentitys.Text:
                        TextControl txtCtrl = (TextControl)control;
                        return txtCtrl.Text;
                    case ControlTypeIdentitys.Number:
                        NumberControl numCtrl = (NumberControl)control;
                        return numCtrl.Value;
                    case ControlTypeIdentitys.ComboBox:
                        ComboBoxControl cbCtrl = (ComboBoxControl)control;
                        return cbCtrl.Text;
                    case ControlTypeIdentitys.Date:
                        DateControl dateCtrl = (DateControl)control;
                        return dateCtrl.Date;
                    case ControlTypeIdentitys.Currency:
                        CurrencyControl curCtrl = (CurrencyControl)control;
                        return curCtrl.Value;
                    default:
                        return null;
                }
            }
            catch (System.Exception ex)
            {
                throw new DevLibException(strErrorDes + "错误描述： " + ex.Message, ex);
            }
        }

 
        /// <summary>
        /// 保存票据显示内容到指定的png格式图片文件
        /// </summary>
        /// <param name="fileName">
        /// 图片文件的保存路径。
        /// 可以是文件的相对路径，也可以是文件的绝对路径。
        /// 如果找不到提交的目录，则会报错。
        /// </param>
        /// <param name="saveAsType">保存为不同大小的图片的依据</param>
        /// <remarks>
        /// 请注意：保存的图片可能会和原始图片的尺寸不同，放大或缩小QSY.TMS.Common.SaveAsTypes</remarks>
        public void SaveAsPicture(string fileName, SaveAsTypes saveAsType)
        {
            string strErrorDes = this.ClassName + ".SavePicture()在 保存票据显示内容到指定图片文件 时出现错误！";
            Graphics g = null;
            try
            {
                // The three modes differ in both size and drawing path. Display draws in pixels on
                // a bitmap sized by MToP. Preview and Print size the bitmap with MToP_A and draw
                // in millimetres over a DesignAreaWidth by DesignAreaHeight rectangle. A mode
                // outside the three leaves bmp null and fails at Save.
                int width = 0;
                int height = 0;

                Bitmap bmp = null;
                switch (saveAsType)
                {
                    case SaveAsTypes.Display:
                        width = MTPHelper.MToP(TicketControl.DesignAreaWidth);
                        height = MTPHelper.MToP(TicketControl.DesignAreaHeight);

                        bmp = new Bitmap(width, height);
                        g = Graphics.FromImage(bmp);
                        g.PageUnit = GraphicsUnit.Pixel;
                        Rectangle rect0 = new Rectangle(0, 0, width, height);
                        // A new Bitmap starts fully transparent, so the white fill gives the saved
                        // image a paper background.
                        g.FillRectangle(System.Drawing.Brushes.White, rect0);
                        TicketControl.ControlList.DrawForScreenDisplay(rect0, g, false);
                        break;
                    case SaveAsTypes.Preview:
                        width = MTPHelper.MToP_A(TicketControl.DesignAreaWidth);
                        height = MTPHelper.MToP_A(TicketControl.DesignAreaHeight);

                        bmp = new Bitmap(width, height);
                        g = Graphics.FromImage(bmp);
                        g.PageUnit = GraphicsUnit.Millimeter;
                        System.Drawing.RectangleF rectf1 = new System.Drawing.RectangleF(0, 0, (float)TicketControl.DesignAreaWidth, (float)TicketControl.DesignAreaHeight);
                        g.FillRectangle(System.Drawing.Brushes.White, rectf1);
                        TicketControl.ControlList.DrawForPreview(rectf1, g);
                        break;
                    case SaveAsTypes.Print:
                        width = MTPHelper.MToP_A(TicketControl.DesignAreaWidth);
                        height = MTPHelper.MToP_A(TicketControl.DesignAreaHeight);

                        bmp = new Bitmap(width, height);
                        g = Graphics.FromImage(bmp);
                        g.PageUnit = GraphicsUnit.Millimeter;
                        System.Drawing.RectangleF rectf2 = new System.Drawing.RectangleF(0, 0, (float)TicketControl.DesignAreaWidth, (float)TicketControl.DesignAreaHeight);
                        g.FillRectangle(System.Drawing.Brushes.White, rectf2);
                        TicketControl.ControlList.DrawForPrint(rectf2, g);
                        break;
                }

                // Image.Save with only a file name uses the PNG encoder for a bitmap created in
                // memory, whatever extension the name has.
                bmp.Save(fileName);
            }
            catch (System.Exception ex)
            {
                throw new DevLibException(strErrorDes + "错误描述： " + ex.Message, ex);
            }
            finally
            {
                // The Graphics is disposed even when drawing or saving fails.
                if (g != null)
                {
                    g.Dispose();
                }
            }
        }

        /// <summary>
        /// 检查所有标记为“必须输入数据能才能打印”的控件是否已经输入数据。
        /// </summary>
        /// <returns></returns>
        public string ValidateForMustInput()
        {
            string strErrorDes = this.ClassName + ".ValidatePrint()在 验证票据能否打印 时出现错误！";
            try
            {
                // Walks the controls from last to first and collects every must-input control
                // still empty. For example, with controls A (alias Payee) then B, both empty, the
                // text collects B first and then A[Payee], each followed by the separator. The
                // trailing separator is then dropped and the prefix and full stop are added. An
                // empty string means all required controls are filled.
                int numCount = this.TicketControl.ControlList.Count;

                LabelControl labCtrl;
                string typeIdentity;
                StringBuilder sb = new StringBuilder();
                for (int i = numCount - 1; i >= 0; i--)
                {
                    if (!this.TicketControl.ControlList[i].CanInputData)
                    {
                        continue;
                    }

                    // Every control that can take input is assumed to be a LabelControl; any other
                    // type would make this cast throw, and the call would fail wrapped.
                    labCtrl = (LabelControl)this.TicketControl.ControlList[i];
                    if (!labCtrl.MustInputDataBeforePrint)
                    {
                        continue;
                    }

                    typeIdentity = labCtrl.TypeIdentity;
                    switch (typeIdentity)
                    {
                        case ControlTypeIdentitys.Text:
                            if (labCtrl.Text.Length == 0)
                            {
                                sb.Append(labCtrl.Name);
                                if (labCtrl.Alias.Length > 0)
                                {
                                    sb.Append("[").Append(labCtrl.Alias).Append("]");
                                }
                                sb.Append("、");
                            }
                            break;
                        case ControlTypeIdentitys.ComboBox:
                            if (labCtrl.Text.Length == 0)
                            {
                                sb.Append(labCtrl.Name);
                                if (labCtrl.Alias.Length > 0)
                                {
                                    sb.Append("[").Append(labCtrl.Alias).Append("]");
                                }
                                sb.Append("、");
                            }
                            break;
                        // Numeric controls count as empty when the value is exactly 0, so an
                        // entered zero is reported the same as no entry. Date controls and other
                        // types are never reported.
                        case ControlTypeIdentitys.Number:
                            if (((NumberControl)labCtrl).Value == 0)
                            {
                                sb.Append(labCtrl.Name);
                                if (labCtrl.Alias.Length > 0)
                                {
                                    sb.Append("[").Append(labCtrl.Alias).Append("]");
                                }
                                sb.Append("、");
                            }
                            break;
                        case ControlTypeIdentitys.Currency:
                            if (((CurrencyControl)labCtrl).Value == 0)
                            {
                                sb.Append(labCtrl.Name);
                                if (labCtrl.Alias.Length > 0)
                                {
                                    sb.Append("[").Append(labCtrl.Alias).Append("]");
                                }
                                sb.Append("、");
                            }
                            break;
                        case ControlTypeIdentitys.BarCode:
                            if (labCtrl.Text.Length == 0)
                            {
                                sb.Append(labCtrl.Name);
                                if (labCtrl.Alias.Length > 0)
                                {
                                    sb.Append("[").Append(labCtrl.Alias).Append("]");
                                }
                                sb.Append("、");
                            }
                            break;
                    }
                }

                if (sb.Length > 0)
                {
                    // Only a non-empty list gets the trailing separator removed and the prefix and
                    // full stop added, so the all-filled case returns an empty string.
                    sb.Remove(sb.Length - 1, 1);
                    sb.Insert(0, "以下控件尚未输入数据：");
                    sb.Append("。");
                }
                return sb.ToString();
            }
            catch (System.Exception ex)
            {
                throw new DevLibException(strErrorDes + "错误描述： " + ex.Message, ex);
            }
        }

        /// <summary>
        ///  释放掉各事件上注册的代理
        /// </summary>
        /// <remarks>由于代理连接会引起内存泄露，我们提供方法，让客户端在不需要时手工释放。
        /// 如果因为多层引用带来的多重事件触发，也可以调用本方法进行代理的释放。</remarks>
        public void ReleaseEventDelegate()
        {
            string strErrorDes = this.ClassName + ".ReleaseEventDelegate()在 释放掉各事件上注册的代理 时出现错误！";
            try
            {
                // For each event, GetInvocationList takes a fixed array of the current
                // subscribers. The loop removes them one by one while each -= builds a new
                // delegate, until the event is null.
                System.Delegate[] delegateList = null;
                if (BeforePrint != null)
                {
                    delegateList = BeforePrint.GetInvocationList();
                    for (int i = 0; i < delegateList.Length; i++)
                    {
                        BeforePrint -= (BeforePrintEventHandle)delegateList[i];
                    }
                    
                }

                if (BeforePrintOnePage != null)
                {
                    delegateList = BeforePrintOnePage.GetInvocationList();
                    for (int i = 0; i < delegateList.Length; i++)
                    {
                        BeforePrintOnePage -= (BeforePrintOnePageEventHandle)delegateList[i];
                    }
                }

                if (AfterPrintOnePage != null)
                {
                    delegateList = AfterPrintOnePage.GetInvocationList();
                    for (int i = 0; i < delegateList.Length; i++)
                    {
                        AfterPrintOnePage -= (AfterPrintOnePageEventHandle)delegateList[i];
                    }
                }

                if (PrintError != null)
                {
                    delegateList = PrintError.GetInvocationList();
                    for (int i = 0; i < delegateList.Length; i++)
                    {
                        PrintError -= (PrintErrorEventHandle)delegateList[i];
                    }
                }

                if (AfterPrint != null)
                {
                    delegateList = AfterPrint.GetInvocationList();
                    for (int i = 0; i < delegateList.Length; i++)
                    {
                        AfterPrint -= (AfterPrintEventHandle)delegateList[i];
                    }
                }
            }
            catch (System.Exception ex)
            {
                throw new DevLibException(strErrorDes + "错误描述： " + ex.Message, ex);
            }
        }

        /// <summary>
        /// 运行设计器，设计模板
        /// </summary>
        public void DesignTemplate()
        {
            string strErrorDes = this.ClassName + ".DesignTemplate()在 运行设计器，设计模板 时出现错误！";
            try
            {
                // Sets up the shared designer settings for embedded use, with this template as the
                // default file.
                DesignAppInfo.InitlizeAppInfo();
                DesignAppInfo.StartType = StartTypes.Embed;
                DesignAppInfo.DefaultFileName = this.TemplateFileName;

                MainForm mainForm = new MainForm();
                MainFormController mainFormController = new MainFormController(mainForm);
                mainFormController.LicenseInfoForEmbed = this.LicInfo;
                // When the designer saves, the handler reloads the template into this service.
                // Every call creates a new controller with its own subscription.
                mainFormController.TemplateSaved += new TemplateSavedEventHandler(mainFormController_TemplateSaved);

                // Show is modeless, so this returns at once while the designer stays open.
                mainForm.Show();
            }
            catch (System.Exception ex)
            {
                throw new DevLibException(strErrorDes + "错误描述： " + ex.Message, ex);
            }
        }

        #endregion

        private void PrintDocument_BeginPrint(Object sender, PrintEventArgs e)
        {
            // Resetting here means any new run of the document, including printing from the
            // preview dialog's toolbar, starts at record 0.
            PrintPageSNO = 1;

            if (BeforePrint != null)
            {
                BeforePrint(new BeforePrintArgs());
            }
        }

        private void PrintDocument_QueryPageSettings(Object sender, QueryPageSettingsEventArgs e)
        {
            // Every page reuses the document's default paper size and margins, which are the ones
            // SetPrinterAndPaper chose, so every record is laid out on the same paper.
            e.PageSettings.PaperSize = PrintDocument.DefaultPageSettings.PaperSize;
            e.PageSettings.Margins = PrintDocument.DefaultPageSettings.Margins;
        }

        private void PrintDocument_PrintPage(Object sender, PrintPageEventArgs e)
        {
            string strErrorDes = "执行打印过程中出现错误！请重新尝试打印，如果错误依旧存在，请与开发人员联系。";
            try
            {
                RelateForm.Cursor = Cursors.WaitCursor;
                
                
                #region 票面数据源
                // BeforePrintOnePage handlers get the page number and may fill ControlValues.
                // Those values are applied, each with recalculation, before this page's record is
                // loaded, so the record's recalculation runs last.
                BeforePrintOnePageArgs args = new BeforePrintOnePageArgs(PrintPageSNO);

                if (BeforePrintOnePage != null)
                {
                    BeforePrintOnePage(args);
                }

                foreach (string controlName in args.ControlValues.Keys)
                {
                    SetControlValue(controlName, args.ControlValues[controlName]);
                }
                #endregion

                int totalPages = 0;
                // Page N reads record N-1; with three rows, page 1 loads row 0 and page 3 loads
                // row 2. An empty list or table makes the first page index out of range. The catch
                // turns that into PrintError, and e.HasMorePages keeps its default of false.
                switch (DataSourceType)
                {
                    case DataSourceTypes.ObjectList:
                        SetDataSource_Object(this.DataSource_ObjectList[PrintPageSNO - 1]);
                        totalPages = this.DataSource_ObjectList.Count;
                        break;
                    case DataSourceTypes.RowCollection:
                        SetDataSource_DataRow(this.DataSource_RowCollection[PrintPageSNO - 1]);
                        totalPages = this.DataSource_RowCollection.Count;
                        break;
                    case DataSourceTypes.RowArray:
                        SetDataSource_DataRow(this.DataSource_RowArray[PrintPageSNO - 1]);
                        totalPages = this.DataSource_RowArray.Length;
                        break;
                    case DataSourceTypes.None:
                        totalPages = 1;
                        break;
                }

                GraphicsUnit relatedPageUnit = e.Graphics.PageUnit;
                // Millimetres are set before the translation, so the offsets are read as
                // millimetres. Both changes are undone afterwards, so the watermark is drawn
                // untranslated in the original unit.
                e.Graphics.PageUnit = GraphicsUnit.Millimeter;
                e.Graphics.TranslateTransform(Convert.ToSingle(this.PrintOffsetX), Convert.ToSingle(this.PrintOffsetY));
                int controlCount = mTicketControl.ControlList.Count;

                switch (PreviewOrPrint)
                {
                    case PrintOrPreview.Preview:
                        // Controls are drawn from the end of the list to the start, so the control
                        // at index 0 is painted last and sits on top.
                        for (int i = controlCount - 1; i >= 0; i--)
                        {
                            mTicketControl.ControlList[i].DrawForPreview_(new Rectangle(0, 0, e.PageBounds.Width, e.PageBounds.Height), e.Graphics);
                        }
                        break;
                    case PrintOrPreview.Print:
                        for (int i = controlCount - 1; i >= 0; i--)
                        {
                            mTicketControl.ControlList[i].DrawForPrint_(new Rectangle(0, 0, e.PageBounds.Width, e.PageBounds.Height), e.Graphics);
                        }
                        break;
                }
                e.Graphics.PageUnit = relatedPageUnit;
                e.Graphics.TranslateTransform(0 - Convert.ToSingle(this.PrintOffsetX), 0 - Convert.ToSingle(this.PrintOffsetY));

                // The watermark is drawn after the controls, over them, using the full page bounds
                // rather than the design area.
                ShowLicenseInfo_P(e.Graphics, e.PageBounds.Width, e.PageBounds.Height);

                // Without records, the job is one page unless an AfterPrintOnePage handler sets
                // HasMorePages. In that case the counter still advances, while the template stays
                // as it is.
                if (DataSourceType == DataSourceTypes.None)
                {
                    if (AfterPrintOnePage != null)
                    {
                        AfterPrintOnePageArgs args2 = new AfterPrintOnePageArgs();
                        args2.PrintPageSNO = PrintPageSNO;
                        args2.HasMorePages = false;

                        AfterPrintOnePage(args2);

                        e.HasMorePages = args2.HasMorePages;

                        if (e.HasMorePages)
                        {
                            PrintPageSNO++;
                        }
                    }
                    else
                    {
                        e.HasMorePages = false;
                    }
                }
                else
                {
                    // In batch mode the default is "more while PrintPageSNO < totalPages", and a
                    // handler may override it. With three records: after page 2, 2 < 3 so
                    // PrintPageSNO becomes 3; after page 3, 3 < 3 is false and the job ends.
                    if (AfterPrintOnePage != null)
                    {
                        AfterPrintOnePageArgs args2 = new AfterPrintOnePageArgs();
                        args2.PrintPageSNO = PrintPageSNO;
                        args2.HasMorePages = PrintPageSNO < totalPages;

                        AfterPrintOnePage(args2);

                        e.HasMorePages = args2.HasMorePages;

                        if (e.HasMorePages)
                        {
                            PrintPageSNO++;
                        }
                    }
                    else
                    {
                        if (PrintPageSNO < totalPages)
                        {
                            e.HasMorePages = true;
                            PrintPageSNO++;
                        }
                        else
                        {
                            e.HasMorePages = false;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Errors are never rethrown from the print callback. They go to PrintError if
                // anyone has subscribed and are dropped otherwise, and the page ends with
                // HasMorePages as it stood when the error happened.
                if (this.PrintError != null)
                {
                    PrintErrorArgs args = new PrintErrorArgs();
                    args.Message = strErrorDes + ex.Message;
                    args.Exeption = ex;

                    if (PrintError != null)
                    {
                        PrintError(args);
                    }
                }
            }
            finally
            {
                // The cursor is set to Default, not to the cursor the form had before the page.
                RelateForm.Cursor = Cursors.Default;
            }
        }

        private void PrintDocument_EndPrint(Object sender, PrintEventArgs e)
        {
            // Puts the counter back to 1 so the next job, or a second rendering by the preview
            // dialog, starts at the first record.
            PrintPageSNO = 1;

            // Only batch or indexed prints set the flag. Previews restore for themselves after
            // their dialog closes, so they are skipped here.
            if (PreviewOrPrint == PrintOrPreview.Print && DataSourceItemValueCacheFalg)
            {
                RestoreDataSourceItemValue();
            }

            if (AfterPrint != null)
            {
                AfterPrint(new AfterPrintArgs());
            }
        }

        private void mainFormController_TemplateSaved(TemplateSavedArgs e)
        {
            string strErrorDes = this.ClassName + ".mainFormController_TemplateSaved()在 重新加载模板 时出现错误！";
            try
            {
                // Reloads the saved file into the same TicketControl, which also re-detects its
                // format and reapplies the stored printer and paper.
                LoadTemplate();
            }
            catch (Exception ex)
            {
                throw new DevLibException(strErrorDes + "错误描述： " + ex.Message, ex);
            }
        }

        public void LoadTemplate()
        {
            try
            {
                // Binary is tried first and XML second. The format that validates is recorded, so
                // later saves use the matching saver. A file neither loader accepts throws.
                ILoader loader = LoaderFactory.GetLoader(TemplateFileFormat.Binary);

                if (!loader.ValidateTemplateFile(this.TemplateFileName))
                {
                    loader = LoaderFactory.GetLoader(TemplateFileFormat.Xml);
                    if (!loader.ValidateTemplateFile(this.TemplateFileName))
                    {
                        throw new DevLibException("模板文件的格式错误。");
                    }
                    this.m_TemplateFileFormat = TemplateFileFormat.Xml;
                }
                else
                {
                    this.m_TemplateFileFormat = TemplateFileFormat.Binary;
                }

                // The loader reports failure as a non-empty message rather than an exception, so
                // the message is turned into one here.
                string msgError = loader.Load(this.TemplateFileName, this.TicketControl, ApplicationTypes.Develop);

                if (msgError.Length > 0)
                {
                    throw new DevLibException("模板文件加载失败！\r\n错误信息：" + msgError);
                }

                // The clone is taken after loading, so setting DataSource to null resets the items
                // to the values stored in the file.
                this.InitDataSourceDefine = (DataSource)TicketControl.DataSource.Clone();
                // Applies the printer and paper names stored in the template. A printer that is
                // not installed falls back to the system default.
                SetPrinterAndPaper(TicketControl);
            }
            catch (System.Exception ex)
            {
                throw new DevLibException("加载模板时出现异常！异常信息：" + ex.Message, ex);
            }
        }

        private void SetControlValue(string controlName, object value, bool reCaculate)
        {
            // Controls driven by a formula silently ignore the value. An unknown control name does
            // nothing, and no recalculation runs.
            string strErrorDes = this.ClassName + ".SetControlValue(string controlName, object value, bool reCaculate)在 设置控件的值 时出现错误！";
            try
            {
                BaseControl control = TicketControl.ControlList.GetControlByName(controlName);
                if (control != null)
                {
                    switch (control.TypeIdentity)
                    {
                        case ControlTypeIdentitys.Text:
                            TextControl txtCtrl = (TextControl)control;
                            if (txtCtrl.Formula.Length > 0)
                            {
                                break;
                            }

                            // For Text and ComboBox, null becomes an empty string and any other
                            // value is stored through ToString.
                            if (value == null)
                            {
                                txtCtrl.Text = "";
                            }
                            else
                            {
                                txtCtrl.Text = value.ToString();
                            }
                            break;
                        case ControlTypeIdentitys.Number:
                            NumberControl numCtrl = (NumberControl)control;
                            if (numCtrl.Formula.Length > 0)
                            {
                                break;
                            }

                            // The value must pass the Visual Basic IsNumeric test and is stored
                            // through Convert.ToDecimal; for example, "12.5" becomes 12.5.
                            if (!Microsoft.VisualBasic.Information.IsNumeric(value))
                            {
                                throw new DevLibException("参数值 value 不能转换为数值格式。");
                            }
                            numCtrl.Value = Convert.ToDecimal(value);
                            break;
                        case ControlTypeIdentitys.ComboBox:
                            ComboBoxControl cbCtrl = (ComboBoxControl)control;
                            if (cbCtrl.Formula.Length > 0)
                            {
                                break;
                            }

                            if (value == null)
                            {
                                cbCtrl.Text = "";
                            }
                            else
                            {
                                cbCtrl.Text = value.ToString();
                            }
                            break;
                        case ControlTypeIdentitys.Date:
                            // Conversion runs before the formula check, so a value that is not a
                            // date throws even for a date control that would ignore it.
                            DateTimeEx converDate = DateTimeEx.ConvertToDateTimeEx(value);
                            if (converDate == null)
                            {
                                throw new DevLibException("参数值 value 不能转换为日期格式。");
                            }

                            DateControl dateCtrl = (DateControl)control;
                            if (dateCtrl.Formula.Length > 0)
                            {
                                break;
                            }

                            dateCtrl.Date = converDate;
                            break;
                        case ControlTypeIdentitys.Currency:
                            CurrencyControl curCtrl = (CurrencyControl)control;
                            if (curCtrl.Formula.Length > 0)
                            {
                                break;
                            }

                            if (!Microsoft.VisualBasic.Information.IsNumeric(value))
                            {
                                throw new DevLibException("参数值 value 不能转换为数值格式。");
                            }
                            curCtrl.Value = Convert.ToDecimal(value);
                            break;
                    }

                    if (reCaculate)
                    {
                        this.TicketControl.BindingInformation.ReCaculateAllControls();
                    }
                }
            }
            catch (System.Exception ex)
            {
                throw new DevLibException(strErrorDes + "错误描述： " + ex.Message, ex);
            }
        }

        private void SetDataSource_Object(object dataSource)
        {
            string strErrorDes = this.ClassName + ".SetDataSource<T>(...)在 为数据源赋值 时出现错误！";
            try
            {
                // Fills each template data-source item from the object's public property of the
                // same name, read by reflection. Items with no such property keep their current
                // value. Values are stored as strings. Any conversion failure aborts the whole
                // record: earlier items stay updated and no recalculation runs.
                NordaTor.TMS.Common.DataSourceDefine.DataSource templateDataSource = this.TicketControl.DataSource;

                Type dataSourceType = dataSource.GetType();

                PropertyInfo pi = null;
                object propertyValue = null;
                string strValue = "";


                foreach (DataSourceItem dsi in templateDataSource.DataSourceItems)
                {
                    // GetProperty with only a name matches public members case-sensitively, so a
                    // property named "amount" does not fill an item named "Amount".
                    pi = dataSourceType.GetProperty(dsi.Name);
                    if (pi != null)
                    {
                        try
                        {
                            propertyValue = pi.GetValue(dataSource, null);

                            switch (dsi.DataType)
                            {
                                case ExpressionValueTypes.Integer:
                                    if (propertyValue == null)
                                    {
                                        strValue = "0";
                                    }
                                    else if (Microsoft.VisualBasic.Information.IsNumeric(propertyValue))
                                    {
                                        strValue = System.Convert.ToInt32(propertyValue).ToString();
                                    }
                                    else
                                    {
                                        throw new DevLibException(string.Format("数据格式转换错误！相关信息：数据源对象的“{0}”属性的值无法转换为整数。", dsi.Name));
                                    }
                                    break;
                                case ExpressionValueTypes.Decimal:
                                    if (propertyValue == null)
                                    {
                                        strValue = "0";
                                    }
                                    else if (Microsoft.VisualBasic.Information.IsNumeric(propertyValue))
                                    {
                                        strValue = System.Convert.ToDecimal(propertyValue).ToString();
                                    }
                                    else
                                    {
                                        throw new DevLibException(string.Format("数据格式转换错误！相关信息：数据源对象的“{0}”属性的值无法转换为实数。", dsi.Name));
                                    }
                                    break;
                                case ExpressionValueTypes.String:
                                    if (propertyValue == null)
                                    {
                                        strValue = "";
                                    }
                                    else
                                    {
                                        strValue = propertyValue.ToString();
                                    }
                                    break;
                                case ExpressionValueTypes.Boolean:
                                    if (propertyValue == null)
                                    {
                                        strValue = "false";
                                    }
                                    else if (propertyValue.ToString().ToLower() == "true" || propertyValue.ToString().ToLower() == "false")
                                    {
                                        strValue = propertyValue.ToString();
                                    }
                                    else
                                    {
                                        throw new DevLibException(string.Format("数据格式转换错误！相关信息：数据源对象的“{0}”属性的值无法转换为布尔值。", dsi.Name));
                                    }
                                    break;
                                case ExpressionValueTypes.Date:
                                    if (propertyValue == null)
                                    {
                                        // A null date becomes the current date. Other values must
                                        // pass DateTimeEx.CanConvertToDateTimeEx before they are
                                        // converted.
                                        strValue = DateTimeEx.Now.ToString();
                                    }
                                    else if (DateTimeEx.CanConvertToDateTimeEx(propertyValue))
                                    {
                                        strValue = DateTimeEx.ConvertToDateTimeEx(propertyValue).ToString();
                                    }
                                    else
                                    {
                                        throw new DevLibException(string.Format("数据格式转换错误！相关信息：数据源对象的“{0}”属性的值无法转换为日期值。", dsi.Name));
                                    }
                                    break;
                                case ExpressionValueTypes.Null:
                                    throw new NotImplementedException("未知的数据源项类型。");
                            }
                            // Assigned only after a successful conversion, so a failing item keeps
                            // its previous value.
                            dsi.DefaultValue = strValue;
                        }
                        catch (System.Exception ex)
                        {
                            throw new DevLibException("设置数据源值时出现异常！异常信息：" + ex.Message, ex);
                        }
                    }
                }

                // One recalculation after all items lets bound controls and formulas see the whole
                // record at once.
                this.TicketControl.BindingInformation.ReCaculateAllControls();
            }
            catch (System.Exception ex)
            {
                throw new DevLibException(strErrorDes + "错误描述： " + ex.Message, ex);
            }
        }

        private void SetDataSource_DataRow(DataRow dataRow)
        {
            string strErrorDes = this.ClassName + ".SetDataSource<T>(...)在 为数据源赋值 时出现错误！";
            try
            {
                // Uses the same conversions as SetDataSource_Object, but values come from the
                // column named like each item, and DBNull takes the place of null. Items without a
                // matching column keep their value.
                NordaTor.TMS.Common.DataSourceDefine.DataSource templateDataSource = this.TicketControl.DataSource;

                int colIndex = -1;
                object cellValue = null;
                string strValue = "";

                foreach (DataSourceItem dsi in templateDataSource.DataSourceItems)
                {
                    // Columns.IndexOf returns -1 when the row's table has no column with that
                    // name, and such items are skipped.
                    colIndex = dataRow.Table.Columns.IndexOf(dsi.Name);
                    if (colIndex != -1)
                    {
                        try
                        {
                            cellValue = dataRow[colIndex];

                            switch (dsi.DataType)
                            {
                                case ExpressionValueTypes.Integer:
                                    if (cellValue == System.DBNull.Value)
                                    {
                                        strValue = "0";
                                    }
                                    else if (Microsoft.VisualBasic.Information.IsNumeric(cellValue))
                                    {
                                        strValue = System.Convert.ToInt32(cellValue).ToString();
                                    }
                                    else
                                    {
                                        throw new DevLibException(string.Format("数据格式转换错误！相关信息：数据源行的“{0}”列的值无法转换为整数。", dsi.Name));
                                    }
                                    break;
                                case ExpressionValueTypes.Decimal:
                                    if (cellValue == System.DBNull.Value)
                                    {
                                        strValue = "0";
                                    }
                                    else if (Microsoft.VisualBasic.Information.IsNumeric(cellValue))
                                    {
                                        strValue = System.Convert.ToDecimal(cellValue).ToString();
                                    }
                                    else
                                    {
                                        throw new DevLibException(string.Format("数据格式转换错误！相关信息：数据源行的“{0}”列的值无法转换为实数。", dsi.Name));
                                    }
                                    break;
                                case ExpressionValueTypes.String:
                                    if (cellValue == System.DBNull.Value)
                                    {
                                        strValue = "";
                                    }
                                    else
                                    {
                                        strValue = cellValue.ToString();
                                    }
                                    break;
                                case ExpressionValueTypes.Boolean:
                                    if (cellValue == System.DBNull.Value)
                                    {
                                        strValue = "false";
                                    }
                                    else if (cellValue.ToString().ToLower() == "true" || cellValue.ToString().ToLower() == "false")
                                    {
                                        strValue = cellValue.ToString();
                                    }
                                    else
                                    {
                                        throw new DevLibException(string.Format("数据格式转换错误！相关信息：数据源行的“{0}”列的值无法转换为布尔值。", dsi.Name));
                                    }
                                    break;
                                case ExpressionValueTypes.Date:
                                    if (cellValue == System.DBNull.Value)
                                    {
                                        strValue = DateTimeEx.Now.ToString();
                                    }
                                    else if (DateTimeEx.CanConvertToDateTimeEx(cellValue))
                                    {
                                        strValue = DateTimeEx.ConvertToDateTimeEx(cellValue).ToString();
                                    }
                                    else
                                    {
                                        throw new DevLibException(string.Format("数据格式转换错误！相关信息：数据源行的“{0}”列的值无法转换为日期值。", dsi.Name));
                                    }
                                    break;
                                case ExpressionValueTypes.Null:
                                    throw new NotImplementedException("未知的数据源项类型。");
                            }
                            dsi.DefaultValue = strValue;
                        }
                        catch (System.Exception ex)
                        {
                            throw new DevLibException("设置数据源值时出现异常！异常信息：" + ex.Message, ex);
                        }
                    }
                }

                this.TicketControl.BindingInformation.ReCaculateAllControls();

            }
            catch (System.Exception ex)
            {
                throw new DevLibException(strErrorDes + "错误描述： " + ex.Message, ex);
            }
        }

        private void SetPrinterAndPaper(TicketControl ticketControl)
        {
            // An empty printer name skips straight to the system default printer and its default
            // paper.
            if (ticketControl.PrinterMame.Length > 0)
            {
                string aString = "";
                for (int i = 0; i < PrinterSettings.InstalledPrinters.Count; i++)
                {
                    // Only an exact match against the installed printer names counts; a name that
                    // is not installed takes the fallback branch below.
                    if (PrinterSettings.InstalledPrinters[i] == ticketControl.PrinterMame)
                    {
                        aString = ticketControl.PrinterMame;
                        break;
                    }
                }

                if (aString.Length > 0)
                {
                    this.PrintDocument.PrinterSettings.PrinterName = aString;

                    // When the paper name is not among the printer's sizes, the loop ends without
                    // a match and the paper size stays as it was.
                    if (ticketControl.PaperName.Length > 0)
                    {
                        for (int i = 0; i < this.PrintDocument.PrinterSettings.PaperSizes.Count; i++)
                        {
                            if (this.PrintDocument.PrinterSettings.PaperSizes[i].PaperName == ticketControl.PaperName)
                            {
                                this.PrintDocument.DefaultPageSettings.PaperSize = this.PrintDocument.PrinterSettings.PaperSizes[i];
                                return;
                            }
                        }
                    }
                    else
                    {
                        // An empty paper name takes the paper size from a new PrinterSettings.
                        // That describes the system default printer, not necessarily the printer
                        // chosen above.
                        PrinterSettings settings = new PrinterSettings();
                        this.PrintDocument.DefaultPageSettings.PaperSize = settings.DefaultPageSettings.PaperSize;
                        return;
                    }
                }
                else
                {
                    // With no printers installed at all, the document is left untouched, and
                    // errors surface only when printing starts.
                    if (PrinterSettings.InstalledPrinters.Count > 0)
                    {
                        PrinterSettings settings = new PrinterSettings();
                        this.PrintDocument.PrinterSettings.PrinterName = settings.PrinterName;
                        this.PrintDocument.DefaultPageSettings.PaperSize = settings.DefaultPageSettings.PaperSize;
                    }
                }
            }
            else
            {
                if (PrinterSettings.InstalledPrinters.Count > 0)
                {
                    PrinterSettings settings = new PrinterSettings();
                    this.PrintDocument.PrinterSettings.PrinterName = settings.PrinterName;
                    this.PrintDocument.DefaultPageSettings.PaperSize = settings.DefaultPageSettings.PaperSize;
                }
            }
        }

        private void CacheDataSourceItemValue()
        {
            // Add throws on a duplicate item name, which aborts the print or preview before
            // anything is drawn. DataSource is saved as well, because the indexed Preview clears
            // it.
            DataSourceItemValueCache.Clear();
            foreach (DataSourceItem item in this.TicketControl.DataSource.DataSourceItems)
            {
                DataSourceItemValueCache.Add(item.Name, item.DefaultValue);
            }
            DataSourceCache = DataSource;
            DataSourceItemValueCacheFalg = true;
        }

        private void RestoreDataSourceItemValue()
        {
            // Every current item must have a cached entry under its name. Assigning DataSource
            // afterwards goes through its setter: when the saved value is null, the item set is
            // then replaced by a clone of the load-time definition, so the template ends with the
            // file's values.
            foreach (DataSourceItem item in this.TicketControl.DataSource.DataSourceItems)
            {
                item.DefaultValue = DataSourceItemValueCache[item.Name];
            }
            DataSource = DataSourceCache;
            PreDataSourceIndex = -1;
            DataSourceItemValueCacheFalg = false;
            // Refresh repaints the on-screen control so it shows the restored values.
            this.TicketControl.Refresh();
        }

        private void ShowLicenseInfo_P(Graphics g, int areaWidth, int areaHeight)
        {
            // Watermark for printed and previewed pages. A valid license of the normal type draws
            // nothing. A missing or invalid license, or one of the three listed types, gets a
            // label. Any other license type leaves the text empty and also draws nothing.
            string showText = "";
            if (LicInfo == null || !LicInfo.LicenseIsRight)
            {
                showText = "未注册";
            }
            else
            {
                switch (LicInfo.LicenseType)
                {
                    case LicenseTypes.UnOfficialVersion:
                        showText = "测试版";
                        break;
                    case LicenseTypes.ExperienceVersion:
                        showText = "试用版";
                        break;
                    case LicenseTypes.PresentationVersion:
                        showText = "演示版";
                        break;
                    case LicenseTypes.NormalVersion:
                        return;
                }
            }

            if (string.IsNullOrEmpty(showText))
            {
                return;
            }
            //字号大小列表
            int[] sizeList = new int[] { 60, 58, 56, 54, 52, 50, 48, 46, 44, 42, 40, 38, 36, 34, 32, 30, 28, 26, 24, 22,
            20, 18, 16, 14, 12, 10, 8, 6, 4 };
            Font showFont = null;
            // The font is fitted to one quarter of the page. It is the first size in the
            // descending list whose text is smaller than half the width and half the height; if
            // none fits, the loop ends on the last, 4-point font.
            SizeF sizeF = g.MeasureString(showText, new Font("宋体", 30, FontStyle.Bold | FontStyle.Italic));

            int width = areaWidth / 2;
            int height = areaHeight / 2;
            int i;
            for (i = 0; i < sizeList.Length; i++)
            {
                showFont = new Font("宋体", sizeList[i], FontStyle.Bold | FontStyle.Italic);
                sizeF = g.MeasureString(showText, showFont);
                if (sizeF.Width < width && sizeF.Height < height)
                {
                    break;
                }
            }

            StringFormat showFormat = new StringFormat();
            showFormat.Alignment = StringAlignment.Center;

            SolidBrush brushBack = new SolidBrush(Color.FromArgb(50, 0, 0, 0));
            SolidBrush brushFore = new SolidBrush(Color.FromArgb(50, 255, 255, 255));

            // The label is drawn at the centre of each quadrant: a dark copy offset by one unit,
            // under a light copy, both at alpha 50 of 255. For an 800 by 1000 page, width is 400
            // and height is 500, so x is 200 and 600; for text 40 high, y is 230 and 730.
            float pointY = (height - sizeF.Height) / 2;
            float pointX = width / 2;
            g.DrawString(showText, showFont, brushBack, pointX + 1, pointY + 1, showFormat);
            g.DrawString(showText, showFont, brushFore, pointX, pointY, showFormat);

            // Center alignment places the text's horizontal middle on pointX, so these x values
            // are column centres. Integer division makes an odd half-width such as 401 give 200.
            pointX = width + width / 2;
            g.DrawString(showText, showFont, brushBack, pointX + 1, pointY + 1, showFormat);
            g.DrawString(showText, showFont, brushFore, pointX, pointY, showFormat);

            pointY = height + (height - sizeF.Height) / 2;
            pointX = width / 2;
            g.DrawString(showText, showFont, brushBack, pointX + 1, pointY + 1, showFormat);
            g.DrawString(showText, showFont, brushFore, pointX, pointY, showFormat);

            pointX = width + width / 2;
            g.DrawString(showText, showFont, brushBack, pointX + 1, pointY + 1, showFormat);
            g.DrawString(showText, showFont, brushFore, pointX, pointY, showFormat);

            // Only the brushes are disposed here.
            brushFore.Dispose();
            brushBack.Dispose();
        }

        private void ShowLicenseInfo_D(Graphics g, int areaWidth, int areaHeight)
        {
            // Screen version of the watermark. It uses the same label rules and font search, but
            // fits the text to the whole area and draws it once, centred.
            string showText = "";
            if (LicInfo == null || !LicInfo.LicenseIsRight)
            {
                showText = "未注册";
            }
            else
            {
                switch (LicInfo.LicenseType)
                {
                    case LicenseTypes.UnOfficialVersion:
                        showText = "测试版";
                        break;
                    case LicenseTypes.ExperienceVersion:
                        showText = "试用版";
                        break;
                    case LicenseTypes.PresentationVersion:
                        showText = "演示版";
                        break;
                    case LicenseTypes.NormalVersion:
                        return;
                }
            }

            if (string.IsNullOrEmpty(showText))
            {
                return;
            }
            //字号大小列表
            int[] sizeList = new int[] { 60, 58, 56, 54, 52, 50, 48, 46, 44, 42, 40, 38, 36, 34, 32, 30, 28, 26, 24, 22,
            20, 18, 16, 14, 12, 10, 8, 6, 4 };
            Font showFont = null;
            SizeF sizeF = g.MeasureString(showText, new Font("宋体", 30, FontStyle.Bold | FontStyle.Italic));
            int i;
            for (i = 0; i < sizeList.Length; i++)
            {
                showFont = new Font("宋体", sizeList[i], FontStyle.Bold | FontStyle.Italic);
                sizeF = g.MeasureString(showText, showFont);
                if (sizeF.Width < areaWidth && sizeF.Height < areaHeight)
                {
                    break;
                }
            }

            StringFormat showFormat = new StringFormat();
            showFormat.Alignment = StringAlignment.Center;

            SolidBrush brushBack = new SolidBrush(Color.FromArgb(50, 0, 0, 0));
            SolidBrush brushFore = new SolidBrush(Color.FromArgb(50, 255, 255, 255));

            // For a 600 by 400 area and text 60 high, the label is centred on x 300 with its top
            // at y 170.
            float pointY = (areaHeight - sizeF.Height) / 2;
            float pointX = areaWidth / 2;
            g.DrawString(showText, showFont, brushBack, pointX + 1, pointY + 1, showFormat);
            g.DrawString(showText, showFont, brushFore, pointX, pointY, showFormat);

            brushFore.Dispose();
            brushBack.Dispose();
        }

        private Form mRelateForm;
        private string mTemplateFileName;
        private TemplateFileFormat m_TemplateFileFormat;
        private TicketControl mTicketControl;
        private PrintDocument mPrintDocument;
        private PrintPreviewDialog mPrintPreviewDialog;
        private int mPrintPageSNO;
        private PrintOrPreview mPreviewOrPrint;
        private List<Object> mDataSource_ObjectList;
        private DataRowCollection mDataSource_RowCollection;
        private DataRow[] mDataSource_RowArray;
        private DataSourceTypes mDataSourceType;
        /// <summary>
        /// The caller's record set, kept apart from the three batch holders, which the print and
        /// preview entry points fill.
        /// </summary>
        private object mDataSource;
        private int mDataSourceIndex;
        private int mPreDataSourceIndex;
        private NordaTor.TMS.Common.DataSourceDefine.DataSource mInitDataSourceDefine;
        private Dictionary<string, string> mDataSourceItemValueCache;
        private bool mDataSourceItemValueCacheFalg;
        private object mDataSourceCache;
        private LicenseInfo m_LicInfo;

        /// <summary>
        /// Tags which batch holder PrintPage reads; None means one template page with no record
        /// reloading.
        /// </summary>
        private enum DataSourceTypes
        {
            ObjectList,
            RowCollection,
            RowArray,
            None = 99
        }
    }
}
