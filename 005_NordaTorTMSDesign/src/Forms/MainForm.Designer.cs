using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using System.Drawing.Printing;

using NordaTor.TMS.Design.DesignArea;
using NordaTor.TMS.Design.Forms;

using NordaTor.TMS.Common.ControlPropertyManage;
using NordaTor.TMS.Common.Forms.BaseForms;

namespace NordaTor.TMS.Design.Forms
{
    public class MainForm : NordaTor.TMS.Common.Forms.BaseForms.BaseMainForm
    {
        private System.Windows.Forms.ImageList imageList;
        internal NordaTor.TMS.Design.DesignArea.PanelContainer panelContainer;
        internal System.Windows.Forms.StatusBar stbState;
        internal System.Windows.Forms.StatusBarPanel stbPanelControlPositionAndSize;
        internal System.Windows.Forms.StatusBarPanel stbPanelMousePosition;
        internal System.Windows.Forms.PrintPreviewDialog printPreviewDialog;
        internal System.Drawing.Printing.PrintDocument printDocument;
        internal System.Windows.Forms.PrintDialog printDialog;
        internal System.Windows.Forms.StatusBarPanel stbFileName;
        private System.Windows.Forms.ImageList imageNormal;
        internal ControPropertyGrid proDOProperty;
        internal System.Windows.Forms.Panel pnlPropertyGrid;
        internal System.Windows.Forms.ComboBox cboControls;
        private System.Windows.Forms.Label lblProperty;
        private System.Windows.Forms.Panel pnlDesigner;
        internal System.Windows.Forms.ToolTip toolTip;
        internal System.Windows.Forms.StatusBarPanel stbInfo;
        internal System.Windows.Forms.ToolStrip toolStripNormal;
        internal System.Windows.Forms.ToolStripButton tbNew;
        internal System.Windows.Forms.ToolStripButton tbOpen;
        internal System.Windows.Forms.ToolStripButton tbSave;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        internal System.Windows.Forms.ToolStripButton tbPrint;
        internal System.Windows.Forms.ToolStripButton tbPreview;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        internal System.Windows.Forms.ToolStripButton tbCut;
        internal System.Windows.Forms.ToolStripButton tbCopy;
        internal System.Windows.Forms.ToolStripButton tbPaste;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        internal System.Windows.Forms.ToolStripButton tbFormatBrush;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        internal System.Windows.Forms.ToolStripButton tbUndo;
        internal System.Windows.Forms.ToolStripButton tbRedo;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        internal System.Windows.Forms.ToolStripButton tbPointer;
        internal System.Windows.Forms.ToolStripButton tbLine;
        internal System.Windows.Forms.ToolStripButton tbRectangle;
        internal System.Windows.Forms.ToolStripButton tbEllipse;
        internal System.Windows.Forms.ToolStripButton tbLabel;
        internal System.Windows.Forms.ToolStripButton tbText;
        internal System.Windows.Forms.ToolStripButton tbCombox;
        internal System.Windows.Forms.ToolStripButton tbDate;
        internal System.Windows.Forms.ToolStripButton tbCurrency;
        internal System.Windows.Forms.ToolStripButton tbBarCode;
        internal System.Windows.Forms.ToolStripButton tbImage;
        internal System.Windows.Forms.ToolStripButton tbHelp;
        private System.Windows.Forms.ToolStripContainer toolStripContainer;
        internal System.Windows.Forms.Splitter splMid;
        public ToolStrip toolStripLayout;
        internal System.Windows.Forms.ToolStripButton tbAlignToGrid;
        internal System.Windows.Forms.ToolStripButton tbAlignLeft;
        internal System.Windows.Forms.ToolStripButton tbAlignCenter;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        internal System.Windows.Forms.ToolStripButton tbAlignRight;
        internal System.Windows.Forms.ToolStripButton tbAlignTop;
        internal System.Windows.Forms.ToolStripButton tbAlignBottom;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        internal System.Windows.Forms.ToolStripButton tbSameSizeWidth;
        internal System.Windows.Forms.ToolStripButton tbSameSizeHeight;
        internal System.Windows.Forms.ToolStripButton tbSameSizeBoth;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        internal System.Windows.Forms.ToolStripButton tbH_XT;
        internal System.Windows.Forms.ToolStripButton tbH_DZ;
        internal System.Windows.Forms.ToolStripButton tbH_DJ;
        internal System.Windows.Forms.ToolStripButton tbH_YC;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        internal System.Windows.Forms.ToolStripButton tbV_XT;
        internal System.Windows.Forms.ToolStripButton tbV_DZ;
        internal System.Windows.Forms.ToolStripButton tbV_DJ;
        internal System.Windows.Forms.ToolStripButton tbV_YC;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        internal System.Windows.Forms.ToolStripButton tbHAreaCenter;
        internal System.Windows.Forms.ToolStripButton tbVAreaCenter;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        internal System.Windows.Forms.ToolStripButton tbEditMoveToFront;
        internal System.Windows.Forms.ToolStripButton tbSameSizeGrid;
        public System.Windows.Forms.MenuStrip menuStrip;
        internal System.Windows.Forms.ToolStripMenuItem menuFile;
        internal System.Windows.Forms.ToolStripMenuItem menuFileNew;
        internal System.Windows.Forms.ToolStripMenuItem menuFileOpen;
        internal System.Windows.Forms.ToolStripMenuItem menuFileSave;
        internal System.Windows.Forms.ToolStripMenuItem menuFileSaveAs;
        internal System.Windows.Forms.ToolStripSeparator menuFileLine1;
        internal System.Windows.Forms.ToolStripMenuItem menuFilePrintSetting;
        internal System.Windows.Forms.ToolStripMenuItem menuFilePreview;
        internal System.Windows.Forms.ToolStripMenuItem menuFilePrint;
        internal System.Windows.Forms.ToolStripSeparator menuFileLine2;
        internal System.Windows.Forms.ToolStripMenuItem menuFileRecentFiles;
        internal System.Windows.Forms.ToolStripSeparator menuFileLine3;
        internal System.Windows.Forms.ToolStripMenuItem menuFileExit;
        internal System.Windows.Forms.ToolStripMenuItem menuControl;
        internal System.Windows.Forms.ToolStripMenuItem menuDrawPointer;
        internal System.Windows.Forms.ToolStripMenuItem menuDrawLine;
        internal System.Windows.Forms.ToolStripMenuItem menuDrawRectangle;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
        internal System.Windows.Forms.ToolStripMenuItem mnuEdit;
        internal System.Windows.Forms.ToolStripMenuItem menuEditUndo;
        internal System.Windows.Forms.ToolStripMenuItem menuEditRedo;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem7;
        internal System.Windows.Forms.ToolStripMenuItem menuEditCut;
        internal System.Windows.Forms.ToolStripMenuItem menuEditCopy;
        internal System.Windows.Forms.ToolStripMenuItem menuEditPaste;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem8;
        internal System.Windows.Forms.ToolStripMenuItem menuEditSelectAll;
        internal System.Windows.Forms.ToolStripMenuItem menuEditUnSelectAll;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem9;
        internal System.Windows.Forms.ToolStripMenuItem menuEditDelete;
        internal System.Windows.Forms.ToolStripMenuItem menuEditDeleteAll;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem10;
        internal System.Windows.Forms.ToolStripMenuItem menuEditProperties;
        internal System.Windows.Forms.ToolStripMenuItem menuDrawEllipse;
        internal System.Windows.Forms.ToolStripMenuItem menuDrawLabel;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
        internal System.Windows.Forms.ToolStripMenuItem menuDrawText;
        internal System.Windows.Forms.ToolStripMenuItem menuDrawComboBox;
        internal System.Windows.Forms.ToolStripMenuItem menuDrawDate;
        internal System.Windows.Forms.ToolStripMenuItem menuDrawCurrency;
        internal System.Windows.Forms.ToolStripMenuItem menuDrawBarCode;
        internal System.Windows.Forms.ToolStripMenuItem menuDrawImage;
        internal System.Windows.Forms.ToolStripMenuItem mnuFormat;
        internal System.Windows.Forms.ToolStripMenuItem mnuAlign;
        internal System.Windows.Forms.ToolStripMenuItem mnuSameSize;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem11;
        internal System.Windows.Forms.ToolStripMenuItem mnuHInterval;
        internal System.Windows.Forms.ToolStripMenuItem mnuVInterval;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem12;
        internal System.Windows.Forms.ToolStripMenuItem mnuAreaCenter;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem13;
        internal System.Windows.Forms.ToolStripMenuItem menuZOrder;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem14;
        internal System.Windows.Forms.ToolStripMenuItem mnuDisplayRatio;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem15;
        internal System.Windows.Forms.ToolStripMenuItem mnuFormatBrush;
        internal System.Windows.Forms.ToolStripMenuItem mnuAlignLeft;
        internal System.Windows.Forms.ToolStripMenuItem mnuAlignCenter;
        internal System.Windows.Forms.ToolStripMenuItem mnuAlignRight;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem16;
        internal System.Windows.Forms.ToolStripMenuItem mnuAlignTop;
        internal System.Windows.Forms.ToolStripMenuItem mnuAlignMiddle;
        internal System.Windows.Forms.ToolStripMenuItem mnuAlignBottom;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem17;
        internal System.Windows.Forms.ToolStripMenuItem mnuAlignToGrid;
        internal System.Windows.Forms.ToolStripMenuItem mnuSameSizeWidth;
        internal System.Windows.Forms.ToolStripMenuItem mnuSameSizeHeight;
        internal System.Windows.Forms.ToolStripMenuItem mnuSameSizeBoth;
        internal System.Windows.Forms.ToolStripMenuItem mnuSameSizeGrid;
        internal System.Windows.Forms.ToolStripMenuItem mnuH_XT;
        internal System.Windows.Forms.ToolStripMenuItem mnuH_DZ;
        internal System.Windows.Forms.ToolStripMenuItem mnuH_DJ;
        internal System.Windows.Forms.ToolStripMenuItem mnuH_YC;
        internal System.Windows.Forms.ToolStripMenuItem mnuV_XT;
        internal System.Windows.Forms.ToolStripMenuItem mnuV_DZ;
        internal System.Windows.Forms.ToolStripMenuItem mnuV_DJ;
        internal System.Windows.Forms.ToolStripMenuItem mnuV_YC;
        internal System.Windows.Forms.ToolStripMenuItem mnuHAreaCenter;
        internal System.Windows.Forms.ToolStripMenuItem mnuVAreaCenter;
        internal System.Windows.Forms.ToolStripMenuItem menuEditMoveToFront;
        internal System.Windows.Forms.ToolStripMenuItem menuEditMoveToBack;
        internal System.Windows.Forms.ToolStripMenuItem mnuDisplayRatio400;
        internal System.Windows.Forms.ToolStripMenuItem mnuDisplayRatio300;
        internal System.Windows.Forms.ToolStripMenuItem mnuDisplayRatio200;
        internal System.Windows.Forms.ToolStripMenuItem mnuDisplayRatio100;
        internal System.Windows.Forms.ToolStripMenuItem mnuDisplayRatio80;
        internal System.Windows.Forms.ToolStripMenuItem mnuDisplayRatio60;
        internal System.Windows.Forms.ToolStripMenuItem mnuDisplayRatio40;
        internal System.Windows.Forms.ToolStripMenuItem mnuDisplayRatioSelf;
        internal System.Windows.Forms.ToolStripMenuItem mnuTicket;
        internal System.Windows.Forms.ToolStripMenuItem mnuTicketID;
        internal System.Windows.Forms.ToolStripMenuItem mnuDataSumDefine;
        internal System.Windows.Forms.ToolStripMenuItem mnuCreateTableDefine;
        internal System.Windows.Forms.ToolStripMenuItem menuHelp;
        internal System.Windows.Forms.ToolStripMenuItem menuHelpHelp;
        internal System.Windows.Forms.ToolStripSeparator menuHelpLine1;
        internal System.Windows.Forms.ToolStripMenuItem menuHelpAutoUpdate;
        internal System.Windows.Forms.ToolStripSeparator menuHelpLine2;
        internal System.Windows.Forms.ToolStripMenuItem menuHelpRegist;
        internal System.Windows.Forms.ToolStripSeparator menuHelpLine3;
        internal System.Windows.Forms.ToolStripMenuItem menuHelpAbout;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        internal System.Windows.Forms.ToolStripButton tbAlignMiddle;
        internal System.Windows.Forms.ToolStripButton tbEditMoveToBack;
        public ToolStrip toolStripControl;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        internal System.Windows.Forms.ToolStripButton tbProperty;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
        internal System.Windows.Forms.ToolStripButton tbZoomOut;
        internal System.Windows.Forms.ToolStripButton tbZoomIn;
        internal System.Windows.Forms.ToolStripComboBox tbZoomList;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator16;
        internal System.Windows.Forms.ToolStripButton tbNumber;
        internal System.Windows.Forms.ToolStripMenuItem menuDrawNumber;
        internal System.Windows.Forms.ToolStripMenuItem mnuDataSource;
        internal System.Windows.Forms.ToolStripMenuItem mnuTemplateVariable;
        internal System.Windows.Forms.ToolStripMenuItem mnuOption;
        internal System.Windows.Forms.Timer tmrAutoSave;
        internal System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        internal System.Windows.Forms.ToolStripMenuItem mnuContextSelectAll;
        internal System.Windows.Forms.ToolStripMenuItem mnuContextUnSelectAll;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        internal System.Windows.Forms.ToolStripMenuItem mnuContextDelete;
        internal System.Windows.Forms.ToolStripMenuItem mnuContextDeleteAll;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem21;
        internal System.Windows.Forms.ToolStripMenuItem mnuContextMoveToFront;
        internal System.Windows.Forms.ToolStripMenuItem mnuContextMoveToBack;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem22;
        internal System.Windows.Forms.ToolStripMenuItem mnuContextProperties;
        internal System.Windows.Forms.ToolStripMenuItem mnuContextCut;
        internal System.Windows.Forms.ToolStripMenuItem mnuContextCopy;
        internal System.Windows.Forms.ToolStripMenuItem mnuContextPaste;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem24;
        internal System.Windows.Forms.ToolStripMenuItem mnuContextSave;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem23;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem25;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem26;
        internal System.Windows.Forms.ToolStripMenuItem menuFileExportBMP;
        internal System.Windows.Forms.StatusBarPanel stbLicInfo;
        internal System.Windows.Forms.ToolStripButton tbClose;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator17;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.stbState = new System.Windows.Forms.StatusBar();
            this.stbPanelMousePosition = new System.Windows.Forms.StatusBarPanel();
            this.stbPanelControlPositionAndSize = new System.Windows.Forms.StatusBarPanel();
            this.stbInfo = new System.Windows.Forms.StatusBarPanel();
            this.stbFileName = new System.Windows.Forms.StatusBarPanel();
            this.stbLicInfo = new System.Windows.Forms.StatusBarPanel();
            this.printPreviewDialog = new System.Windows.Forms.PrintPreviewDialog();
            this.printDocument = new System.Drawing.Printing.PrintDocument();
            this.printDialog = new System.Windows.Forms.PrintDialog();
            this.imageNormal = new System.Windows.Forms.ImageList(this.components);
            this.proDOProperty = new NordaTor.TMS.Common.ControlPropertyManage.ControPropertyGrid();
            this.pnlPropertyGrid = new System.Windows.Forms.Panel();
            this.cboControls = new System.Windows.Forms.ComboBox();
            this.lblProperty = new System.Windows.Forms.Label();
            this.pnlDesigner = new System.Windows.Forms.Panel();
            this.panelContainer = new NordaTor.TMS.Design.DesignArea.PanelContainer();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.toolStripNormal = new System.Windows.Forms.ToolStrip();
            this.tbNew = new System.Windows.Forms.ToolStripButton();
            this.tbOpen = new System.Windows.Forms.ToolStripButton();
            this.tbSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tbPreview = new System.Windows.Forms.ToolStripButton();
            this.tbPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tbCut = new System.Windows.Forms.ToolStripButton();
            this.tbCopy = new System.Windows.Forms.ToolStripButton();
            this.tbPaste = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tbFormatBrush = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.tbProperty = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tbUndo = new System.Windows.Forms.ToolStripButton();
            this.tbRedo = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tbZoomOut = new System.Windows.Forms.ToolStripButton();
            this.tbZoomIn = new System.Windows.Forms.ToolStripButton();
            this.tbZoomList = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.tbClose = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
            this.tbHelp = new System.Windows.Forms.ToolStripButton();
            this.toolStripContainer = new System.Windows.Forms.ToolStripContainer();
            this.splMid = new System.Windows.Forms.Splitter();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.menuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFileNew = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFileOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFileSave = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFileSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFileExportBMP = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFileLine1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuFilePrintSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFilePreview = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFilePrint = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFileLine2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuFileRecentFiles = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFileLine3 = new System.Windows.Forms.ToolStripSeparator();
            this.menuFileExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEditUndo = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEditRedo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
            this.menuEditCut = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEditCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEditPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripSeparator();
            this.menuEditSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEditUnSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripSeparator();
            this.menuEditDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEditDeleteAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripSeparator();
            this.menuEditProperties = new System.Windows.Forms.ToolStripMenuItem();
            this.menuControl = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDrawPointer = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.menuDrawLine = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDrawRectangle = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDrawEllipse = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDrawLabel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.menuDrawText = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDrawNumber = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDrawComboBox = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDrawDate = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDrawCurrency = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDrawBarCode = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDrawImage = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFormat = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAlign = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAlignLeft = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAlignCenter = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAlignRight = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem16 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuAlignTop = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAlignMiddle = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAlignBottom = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem17 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuAlignToGrid = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSameSize = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSameSizeWidth = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSameSizeHeight = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSameSizeBoth = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSameSizeGrid = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuHInterval = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuH_XT = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuH_DZ = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuH_DJ = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuH_YC = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuVInterval = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuV_XT = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuV_DZ = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuV_DJ = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuV_YC = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuAreaCenter = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHAreaCenter = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuVAreaCenter = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem13 = new System.Windows.Forms.ToolStripSeparator();
            this.menuZOrder = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEditMoveToFront = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEditMoveToBack = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem14 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuDisplayRatio = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDisplayRatio400 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDisplayRatio300 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDisplayRatio200 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDisplayRatio100 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDisplayRatio80 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDisplayRatio60 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDisplayRatio40 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDisplayRatioSelf = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem15 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuFormatBrush = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTicket = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTicketID = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDataSumDefine = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCreateTableDefine = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem26 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuDataSource = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTemplateVariable = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem25 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuOption = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHelpHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHelpLine1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuHelpAutoUpdate = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHelpLine2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuHelpRegist = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHelpLine3 = new System.Windows.Forms.ToolStripSeparator();
            this.menuHelpAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripControl = new System.Windows.Forms.ToolStrip();
            this.tbPointer = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.tbLine = new System.Windows.Forms.ToolStripButton();
            this.tbRectangle = new System.Windows.Forms.ToolStripButton();
            this.tbEllipse = new System.Windows.Forms.ToolStripButton();
            this.tbLabel = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.tbText = new System.Windows.Forms.ToolStripButton();
            this.tbNumber = new System.Windows.Forms.ToolStripButton();
            this.tbCombox = new System.Windows.Forms.ToolStripButton();
            this.tbDate = new System.Windows.Forms.ToolStripButton();
            this.tbCurrency = new System.Windows.Forms.ToolStripButton();
            this.tbBarCode = new System.Windows.Forms.ToolStripButton();
            this.tbImage = new System.Windows.Forms.ToolStripButton();
            this.toolStripLayout = new System.Windows.Forms.ToolStrip();
            this.tbAlignToGrid = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.tbAlignLeft = new System.Windows.Forms.ToolStripButton();
            this.tbAlignCenter = new System.Windows.Forms.ToolStripButton();
            this.tbAlignRight = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.tbAlignTop = new System.Windows.Forms.ToolStripButton();
            this.tbAlignMiddle = new System.Windows.Forms.ToolStripButton();
            this.tbAlignBottom = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.tbSameSizeWidth = new System.Windows.Forms.ToolStripButton();
            this.tbSameSizeHeight = new System.Windows.Forms.ToolStripButton();
            this.tbSameSizeBoth = new System.Windows.Forms.ToolStripButton();
            this.tbSameSizeGrid = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.tbH_XT = new System.Windows.Forms.ToolStripButton();
            this.tbH_DZ = new System.Windows.Forms.ToolStripButton();
            this.tbH_DJ = new System.Windows.Forms.ToolStripButton();
            this.tbH_YC = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.tbV_XT = new System.Windows.Forms.ToolStripButton();
            this.tbV_DZ = new System.Windows.Forms.ToolStripButton();
            this.tbV_DJ = new System.Windows.Forms.ToolStripButton();
            this.tbV_YC = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.tbHAreaCenter = new System.Windows.Forms.ToolStripButton();
            this.tbVAreaCenter = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.tbEditMoveToFront = new System.Windows.Forms.ToolStripButton();
            this.tbEditMoveToBack = new System.Windows.Forms.ToolStripButton();
            this.tmrAutoSave = new System.Windows.Forms.Timer(this.components);
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuContextCut = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuContextCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuContextPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem24 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuContextSave = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem23 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuContextSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuContextUnSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuContextDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuContextDeleteAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem21 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuContextMoveToFront = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuContextMoveToBack = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem22 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuContextProperties = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.stbPanelMousePosition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbPanelControlPositionAndSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbFileName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbLicInfo)).BeginInit();
            this.pnlPropertyGrid.SuspendLayout();
            this.pnlDesigner.SuspendLayout();
            this.toolStripNormal.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.menuStrip.SuspendLayout();
            this.toolStripControl.SuspendLayout();
            this.toolStripLayout.SuspendLayout();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Silver;
            this.imageList.Images.SetKeyName(0, "");
            this.imageList.Images.SetKeyName(1, "");
            this.imageList.Images.SetKeyName(2, "");
            this.imageList.Images.SetKeyName(3, "");
            this.imageList.Images.SetKeyName(4, "");
            this.imageList.Images.SetKeyName(5, "");
            this.imageList.Images.SetKeyName(6, "");
            this.imageList.Images.SetKeyName(7, "");
            this.imageList.Images.SetKeyName(8, "");
            this.imageList.Images.SetKeyName(9, "");
            this.imageList.Images.SetKeyName(10, "");
            this.imageList.Images.SetKeyName(11, "");
            this.imageList.Images.SetKeyName(12, "");
            this.imageList.Images.SetKeyName(13, "");
            this.imageList.Images.SetKeyName(14, "");
            this.imageList.Images.SetKeyName(15, "");
            this.imageList.Images.SetKeyName(16, "");
            this.imageList.Images.SetKeyName(17, "");
            this.imageList.Images.SetKeyName(18, "");
            this.imageList.Images.SetKeyName(19, "");
            this.imageList.Images.SetKeyName(20, "");
            this.imageList.Images.SetKeyName(21, "PREVIEW.BMP");
            this.imageList.Images.SetKeyName(22, "PRINT.BMP");
            this.imageList.Images.SetKeyName(23, "格式刷.ico");
            // 
            // stbState
            // 
            this.stbState.Location = new System.Drawing.Point(0, 529);
            this.stbState.Name = "stbState";
            this.stbState.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
            this.stbPanelMousePosition,
            this.stbPanelControlPositionAndSize,
            this.stbInfo,
            this.stbFileName,
            this.stbLicInfo});
            this.stbState.ShowPanels = true;
            this.stbState.Size = new System.Drawing.Size(1118, 22);
            this.stbState.TabIndex = 35;
            // 
            // stbPanelMousePosition
            // 
            this.stbPanelMousePosition.Name = "stbPanelMousePosition";
            this.stbPanelMousePosition.Width = 150;
            // 
            // stbPanelControlPositionAndSize
            // 
            this.stbPanelControlPositionAndSize.Name = "stbPanelControlPositionAndSize";
            this.stbPanelControlPositionAndSize.Width = 250;
            // 
            // stbInfo
            // 
            this.stbInfo.Name = "stbInfo";
            this.stbInfo.Width = 150;
            // 
            // stbFileName
            // 
            this.stbFileName.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
            this.stbFileName.Name = "stbFileName";
            this.stbFileName.Width = 491;
            // 
            // stbLicInfo
            // 
            this.stbLicInfo.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.stbLicInfo.Name = "stbLicInfo";
            this.stbLicInfo.Width = 60;
            // 
            // printPreviewDialog
            // 
            this.printPreviewDialog.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.printPreviewDialog.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.printPreviewDialog.ClientSize = new System.Drawing.Size(400, 300);
            this.printPreviewDialog.Document = this.printDocument;
            this.printPreviewDialog.Enabled = true;
            this.printPreviewDialog.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog.Icon")));
            this.printPreviewDialog.Name = "printPreviewDialog";
            this.printPreviewDialog.Visible = false;
            // 
            // printDocument
            // 
            this.printDocument.DocumentName = "";
            // 
            // printDialog
            // 
            this.printDialog.AllowPrintToFile = false;
            this.printDialog.Document = this.printDocument;
            // 
            // imageNormal
            // 
            this.imageNormal.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageNormal.ImageStream")));
            this.imageNormal.TransparentColor = System.Drawing.Color.Silver;
            this.imageNormal.Images.SetKeyName(0, "");
            this.imageNormal.Images.SetKeyName(1, "");
            this.imageNormal.Images.SetKeyName(2, "");
            this.imageNormal.Images.SetKeyName(3, "");
            this.imageNormal.Images.SetKeyName(4, "");
            this.imageNormal.Images.SetKeyName(5, "");
            this.imageNormal.Images.SetKeyName(6, "");
            this.imageNormal.Images.SetKeyName(7, "");
            this.imageNormal.Images.SetKeyName(8, "");
            this.imageNormal.Images.SetKeyName(9, "");
            this.imageNormal.Images.SetKeyName(10, "");
            this.imageNormal.Images.SetKeyName(11, "");
            this.imageNormal.Images.SetKeyName(12, "");
            this.imageNormal.Images.SetKeyName(13, "");
            this.imageNormal.Images.SetKeyName(14, "");
            this.imageNormal.Images.SetKeyName(15, "");
            this.imageNormal.Images.SetKeyName(16, "");
            this.imageNormal.Images.SetKeyName(17, "");
            this.imageNormal.Images.SetKeyName(18, "");
            // 
            // proDOProperty
            // 
            this.proDOProperty.Cursor = System.Windows.Forms.Cursors.HSplit;
            this.proDOProperty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.proDOProperty.LineColor = System.Drawing.SystemColors.ScrollBar;
            this.proDOProperty.Location = new System.Drawing.Point(0, 38);
            this.proDOProperty.Name = "proDOProperty";
            this.proDOProperty.Size = new System.Drawing.Size(292, 412);
            this.proDOProperty.TabIndex = 37;
            // 
            // pnlPropertyGrid
            // 
            this.pnlPropertyGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlPropertyGrid.Controls.Add(this.proDOProperty);
            this.pnlPropertyGrid.Controls.Add(this.cboControls);
            this.pnlPropertyGrid.Controls.Add(this.lblProperty);
            this.pnlPropertyGrid.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlPropertyGrid.Location = new System.Drawing.Point(0, 0);
            this.pnlPropertyGrid.Name = "pnlPropertyGrid";
            this.pnlPropertyGrid.Size = new System.Drawing.Size(296, 454);
            this.pnlPropertyGrid.TabIndex = 38;
            // 
            // cboControls
            // 
            this.cboControls.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboControls.DropDownHeight = 200;
            this.cboControls.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboControls.IntegralHeight = false;
            this.cboControls.Location = new System.Drawing.Point(0, 18);
            this.cboControls.Name = "cboControls";
            this.cboControls.Size = new System.Drawing.Size(292, 20);
            this.cboControls.TabIndex = 0;
            // 
            // lblProperty
            // 
            this.lblProperty.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblProperty.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblProperty.ForeColor = System.Drawing.Color.White;
            this.lblProperty.Location = new System.Drawing.Point(0, 0);
            this.lblProperty.Name = "lblProperty";
            this.lblProperty.Size = new System.Drawing.Size(292, 18);
            this.lblProperty.TabIndex = 1;
            this.lblProperty.Text = "属性";
            this.lblProperty.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlDesigner
            // 
            this.pnlDesigner.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlDesigner.Controls.Add(this.panelContainer);
            this.pnlDesigner.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDesigner.Location = new System.Drawing.Point(301, 0);
            this.pnlDesigner.Name = "pnlDesigner";
            this.pnlDesigner.Size = new System.Drawing.Size(817, 454);
            this.pnlDesigner.TabIndex = 41;
            // 
            // panelContainer
            // 
            this.panelContainer.BackColor = System.Drawing.SystemColors.Control;
            this.panelContainer.DisplayRatio = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.panelContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelContainer.Location = new System.Drawing.Point(0, 0);
            this.panelContainer.Name = "panelContainer";
            this.panelContainer.RoleLeftDrawStartPosition = 0;
            this.panelContainer.RoleTopDrawStartPosition = 36;
            this.panelContainer.Size = new System.Drawing.Size(813, 450);
            this.panelContainer.TabIndex = 33;
            // 
            // toolStripNormal
            // 
            this.toolStripNormal.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStripNormal.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbNew,
            this.tbOpen,
            this.tbSave,
            this.toolStripSeparator1,
            this.tbPreview,
            this.tbPrint,
            this.toolStripSeparator2,
            this.tbCut,
            this.tbCopy,
            this.tbPaste,
            this.toolStripSeparator3,
            this.tbFormatBrush,
            this.toolStripSeparator15,
            this.tbProperty,
            this.toolStripSeparator4,
            this.tbUndo,
            this.tbRedo,
            this.toolStripSeparator5,
            this.tbZoomOut,
            this.tbZoomIn,
            this.tbZoomList,
            this.toolStripSeparator16,
            this.tbClose,
            this.toolStripSeparator17,
            this.tbHelp});
            this.toolStripNormal.Location = new System.Drawing.Point(3, 25);
            this.toolStripNormal.Name = "toolStripNormal";
            this.toolStripNormal.Size = new System.Drawing.Size(485, 25);
            this.toolStripNormal.TabIndex = 42;
            this.toolStripNormal.Text = "标准";
            // 
            // tbNew
            // 
            this.tbNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbNew.Image = global::NordaTor.TMS.Design.Properties.Resources._new;
            this.tbNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbNew.Name = "tbNew";
            this.tbNew.Size = new System.Drawing.Size(23, 22);
            this.tbNew.Text = "新建";
            this.tbNew.ToolTipText = "新建空白模板(Ctrl+N)";
            // 
            // tbOpen
            // 
            this.tbOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbOpen.Image = ((System.Drawing.Image)(resources.GetObject("tbOpen.Image")));
            this.tbOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbOpen.Name = "tbOpen";
            this.tbOpen.Size = new System.Drawing.Size(23, 22);
            this.tbOpen.Text = "打开";
            this.tbOpen.ToolTipText = "打开模板(Ctrl+O)";
            // 
            // tbSave
            // 
            this.tbSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbSave.Image = global::NordaTor.TMS.Design.Properties.Resources.save;
            this.tbSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbSave.Name = "tbSave";
            this.tbSave.Size = new System.Drawing.Size(23, 22);
            this.tbSave.Text = "保存";
            this.tbSave.ToolTipText = "保存模板(Ctrl+S)";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tbPreview
            // 
            this.tbPreview.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbPreview.Image = global::NordaTor.TMS.Design.Properties.Resources.preview;
            this.tbPreview.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbPreview.Name = "tbPreview";
            this.tbPreview.Size = new System.Drawing.Size(23, 22);
            this.tbPreview.Text = "预览";
            this.tbPreview.ToolTipText = "预览模板";
            // 
            // tbPrint
            // 
            this.tbPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbPrint.Image = global::NordaTor.TMS.Design.Properties.Resources.print;
            this.tbPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbPrint.Name = "tbPrint";
            this.tbPrint.Size = new System.Drawing.Size(23, 22);
            this.tbPrint.Text = "打印";
            this.tbPrint.ToolTipText = "打印模板(Ctrl+P)";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tbCut
            // 
            this.tbCut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbCut.Image = global::NordaTor.TMS.Design.Properties.Resources.cut;
            this.tbCut.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbCut.Name = "tbCut";
            this.tbCut.Size = new System.Drawing.Size(23, 22);
            this.tbCut.Text = "剪切";
            this.tbCut.ToolTipText = "剪切(Ctrl+X)";
            // 
            // tbCopy
            // 
            this.tbCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbCopy.Image = global::NordaTor.TMS.Design.Properties.Resources.copy;
            this.tbCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbCopy.Name = "tbCopy";
            this.tbCopy.Size = new System.Drawing.Size(23, 22);
            this.tbCopy.Text = "复制";
            this.tbCopy.ToolTipText = "复制(Ctrl+C)";
            // 
            // tbPaste
            // 
            this.tbPaste.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbPaste.Image = global::NordaTor.TMS.Design.Properties.Resources.paste;
            this.tbPaste.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbPaste.Name = "tbPaste";
            this.tbPaste.Size = new System.Drawing.Size(23, 22);
            this.tbPaste.Text = "粘贴(Ctrl+V)";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // tbFormatBrush
            // 
            this.tbFormatBrush.CheckOnClick = true;
            this.tbFormatBrush.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbFormatBrush.DoubleClickEnabled = true;
            this.tbFormatBrush.Image = global::NordaTor.TMS.Design.Properties.Resources.formatbrush;
            this.tbFormatBrush.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbFormatBrush.Name = "tbFormatBrush";
            this.tbFormatBrush.Size = new System.Drawing.Size(23, 22);
            this.tbFormatBrush.Text = "格式刷";
            this.tbFormatBrush.ToolTipText = "格式刷";
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(6, 25);
            // 
            // tbProperty
            // 
            this.tbProperty.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbProperty.Image = global::NordaTor.TMS.Design.Properties.Resources.property1;
            this.tbProperty.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbProperty.Name = "tbProperty";
            this.tbProperty.Size = new System.Drawing.Size(23, 22);
            this.tbProperty.Text = "属性";
            this.tbProperty.ToolTipText = "显示属性窗口";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // tbUndo
            // 
            this.tbUndo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbUndo.Image = global::NordaTor.TMS.Design.Properties.Resources.undo;
            this.tbUndo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbUndo.Name = "tbUndo";
            this.tbUndo.Size = new System.Drawing.Size(23, 22);
            this.tbUndo.Text = "撤销";
            this.tbUndo.ToolTipText = "撤销(Ctrl+Z)";
            // 
            // tbRedo
            // 
            this.tbRedo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbRedo.Image = global::NordaTor.TMS.Design.Properties.Resources.redo;
            this.tbRedo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbRedo.Name = "tbRedo";
            this.tbRedo.Size = new System.Drawing.Size(23, 22);
            this.tbRedo.Text = "重复";
            this.tbRedo.ToolTipText = "重复(Ctrl+Y)";
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // tbZoomOut
            // 
            this.tbZoomOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbZoomOut.Image = global::NordaTor.TMS.Design.Properties.Resources.ZoomOut;
            this.tbZoomOut.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbZoomOut.Name = "tbZoomOut";
            this.tbZoomOut.Size = new System.Drawing.Size(23, 22);
            this.tbZoomOut.Text = "放大";
            this.tbZoomOut.ToolTipText = "放大设计区";
            // 
            // tbZoomIn
            // 
            this.tbZoomIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbZoomIn.Image = global::NordaTor.TMS.Design.Properties.Resources.ZoomIn;
            this.tbZoomIn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbZoomIn.Name = "tbZoomIn";
            this.tbZoomIn.Size = new System.Drawing.Size(23, 22);
            this.tbZoomIn.Text = "缩小";
            this.tbZoomIn.ToolTipText = "缩小设计区";
            // 
            // tbZoomList
            // 
            this.tbZoomList.AutoSize = false;
            this.tbZoomList.DropDownWidth = 50;
            this.tbZoomList.Items.AddRange(new object[] {
            "400%",
            "300%",
            "200%",
            "100%",
            "80%",
            "60%",
            "40%"});
            this.tbZoomList.Name = "tbZoomList";
            this.tbZoomList.Size = new System.Drawing.Size(55, 25);
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            this.toolStripSeparator16.Size = new System.Drawing.Size(6, 25);
            // 
            // tbClose
            // 
            this.tbClose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbClose.Image = ((System.Drawing.Image)(resources.GetObject("tbClose.Image")));
            this.tbClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbClose.Name = "tbClose";
            this.tbClose.Size = new System.Drawing.Size(23, 22);
            this.tbClose.Text = "关闭设计器";
            // 
            // toolStripSeparator17
            // 
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            this.toolStripSeparator17.Size = new System.Drawing.Size(6, 25);
            // 
            // tbHelp
            // 
            this.tbHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbHelp.Image = global::NordaTor.TMS.Design.Properties.Resources.help;
            this.tbHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbHelp.Name = "tbHelp";
            this.tbHelp.Size = new System.Drawing.Size(23, 22);
            this.tbHelp.Text = "关于";
            this.tbHelp.ToolTipText = "显示关于窗口";
            // 
            // toolStripContainer
            // 
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Controls.Add(this.pnlDesigner);
            this.toolStripContainer.ContentPanel.Controls.Add(this.splMid);
            this.toolStripContainer.ContentPanel.Controls.Add(this.pnlPropertyGrid);
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(1118, 454);
            this.toolStripContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer.Name = "toolStripContainer";
            this.toolStripContainer.Size = new System.Drawing.Size(1118, 529);
            this.toolStripContainer.TabIndex = 43;
            this.toolStripContainer.Text = "toolStripContainer1";
            // 
            // toolStripContainer.TopToolStripPanel
            // 
            this.toolStripContainer.TopToolStripPanel.Controls.Add(this.menuStrip);
            this.toolStripContainer.TopToolStripPanel.Controls.Add(this.toolStripNormal);
            this.toolStripContainer.TopToolStripPanel.Controls.Add(this.toolStripControl);
            this.toolStripContainer.TopToolStripPanel.Controls.Add(this.toolStripLayout);
            // 
            // splMid
            // 
            this.splMid.Location = new System.Drawing.Point(296, 0);
            this.splMid.MinExtra = 0;
            this.splMid.MinSize = 0;
            this.splMid.Name = "splMid";
            this.splMid.Size = new System.Drawing.Size(5, 454);
            this.splMid.TabIndex = 41;
            this.splMid.TabStop = false;
            // 
            // menuStrip
            // 
            this.menuStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.menuStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Visible;
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuFile,
            this.mnuEdit,
            this.menuControl,
            this.mnuFormat,
            this.mnuTicket,
            this.menuHelp});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(1118, 25);
            this.menuStrip.TabIndex = 44;
            this.menuStrip.Text = "菜单";
            // 
            // menuFile
            // 
            this.menuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuFileNew,
            this.menuFileOpen,
            this.menuFileSave,
            this.menuFileSaveAs,
            this.menuFileExportBMP,
            this.menuFileLine1,
            this.menuFilePrintSetting,
            this.menuFilePreview,
            this.menuFilePrint,
            this.menuFileLine2,
            this.menuFileRecentFiles,
            this.menuFileLine3,
            this.menuFileExit});
            this.menuFile.Name = "menuFile";
            this.menuFile.Size = new System.Drawing.Size(58, 21);
            this.menuFile.Text = "文件(&F)";
            // 
            // menuFileNew
            // 
            this.menuFileNew.Image = global::NordaTor.TMS.Design.Properties.Resources._new;
            this.menuFileNew.Name = "menuFileNew";
            this.menuFileNew.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.menuFileNew.Size = new System.Drawing.Size(174, 22);
            this.menuFileNew.Text = "新建(&N)";
            // 
            // menuFileOpen
            // 
            this.menuFileOpen.Image = global::NordaTor.TMS.Design.Properties.Resources.open;
            this.menuFileOpen.Name = "menuFileOpen";
            this.menuFileOpen.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.menuFileOpen.Size = new System.Drawing.Size(174, 22);
            this.menuFileOpen.Text = "打开(&O)...";
            // 
            // menuFileSave
            // 
            this.menuFileSave.Image = global::NordaTor.TMS.Design.Properties.Resources.save;
            this.menuFileSave.Name = "menuFileSave";
            this.menuFileSave.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.menuFileSave.Size = new System.Drawing.Size(174, 22);
            this.menuFileSave.Text = "保存(&S)";
            // 
            // menuFileSaveAs
            // 
            this.menuFileSaveAs.Name = "menuFileSaveAs";
            this.menuFileSaveAs.Size = new System.Drawing.Size(174, 22);
            this.menuFileSaveAs.Text = "另存为(&A)";
            // 
            // menuFileExportBMP
            // 
            this.menuFileExportBMP.Name = "menuFileExportBMP";
            this.menuFileExportBMP.Size = new System.Drawing.Size(174, 22);
            this.menuFileExportBMP.Text = "导出图片";
            // 
            // menuFileLine1
            // 
            this.menuFileLine1.Name = "menuFileLine1";
            this.menuFileLine1.Size = new System.Drawing.Size(171, 6);
            // 
            // menuFilePrintSetting
            // 
            this.menuFilePrintSetting.Name = "menuFilePrintSetting";
            this.menuFilePrintSetting.Size = new System.Drawing.Size(174, 22);
            this.menuFilePrintSetting.Text = "打印设置";
            // 
            // menuFilePreview
            // 
            this.menuFilePreview.Image = global::NordaTor.TMS.Design.Properties.Resources.preview;
            this.menuFilePreview.Name = "menuFilePreview";
            this.menuFilePreview.Size = new System.Drawing.Size(174, 22);
            this.menuFilePreview.Text = "打印预览";
            // 
            // menuFilePrint
            // 
            this.menuFilePrint.Image = global::NordaTor.TMS.Design.Properties.Resources.print;
            this.menuFilePrint.Name = "menuFilePrint";
            this.menuFilePrint.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.menuFilePrint.Size = new System.Drawing.Size(174, 22);
            this.menuFilePrint.Text = "打印(&P)";
            // 
            // menuFileLine2
            // 
            this.menuFileLine2.Name = "menuFileLine2";
            this.menuFileLine2.Size = new System.Drawing.Size(171, 6);
            // 
            // menuFileRecentFiles
            // 
            this.menuFileRecentFiles.Name = "menuFileRecentFiles";
            this.menuFileRecentFiles.Size = new System.Drawing.Size(174, 22);
            this.menuFileRecentFiles.Text = "最近的文件(&J)";
            // 
            // menuFileLine3
            // 
            this.menuFileLine3.Name = "menuFileLine3";
            this.menuFileLine3.Size = new System.Drawing.Size(171, 6);
            // 
            // menuFileExit
            // 
            this.menuFileExit.Name = "menuFileExit";
            this.menuFileExit.Size = new System.Drawing.Size(174, 22);
            this.menuFileExit.Text = "退出(&X)";
            // 
            // mnuEdit
            // 
            this.mnuEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuEditUndo,
            this.menuEditRedo,
            this.toolStripMenuItem7,
            this.menuEditCut,
            this.menuEditCopy,
            this.menuEditPaste,
            this.toolStripMenuItem8,
            this.menuEditSelectAll,
            this.menuEditUnSelectAll,
            this.toolStripMenuItem9,
            this.menuEditDelete,
            this.menuEditDeleteAll,
            this.toolStripMenuItem10,
            this.menuEditProperties});
            this.mnuEdit.Name = "mnuEdit";
            this.mnuEdit.Size = new System.Drawing.Size(59, 21);
            this.mnuEdit.Text = "编辑(&E)";
            // 
            // menuEditUndo
            // 
            this.menuEditUndo.Image = global::NordaTor.TMS.Design.Properties.Resources.undo;
            this.menuEditUndo.Name = "menuEditUndo";
            this.menuEditUndo.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z)));
            this.menuEditUndo.Size = new System.Drawing.Size(250, 22);
            this.menuEditUndo.Text = "撤销(&U)";
            // 
            // menuEditRedo
            // 
            this.menuEditRedo.Image = global::NordaTor.TMS.Design.Properties.Resources.redo;
            this.menuEditRedo.Name = "menuEditRedo";
            this.menuEditRedo.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Y)));
            this.menuEditRedo.Size = new System.Drawing.Size(250, 22);
            this.menuEditRedo.Text = "恢复(&R)";
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(247, 6);
            // 
            // menuEditCut
            // 
            this.menuEditCut.Image = global::NordaTor.TMS.Design.Properties.Resources.cut;
            this.menuEditCut.Name = "menuEditCut";
            this.menuEditCut.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
            this.menuEditCut.Size = new System.Drawing.Size(250, 22);
            this.menuEditCut.Text = "剪贴(&X)";
            // 
            // menuEditCopy
            // 
            this.menuEditCopy.Image = global::NordaTor.TMS.Design.Properties.Resources.copy;
            this.menuEditCopy.Name = "menuEditCopy";
            this.menuEditCopy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.menuEditCopy.Size = new System.Drawing.Size(250, 22);
            this.menuEditCopy.Text = "复制(&C)";
            // 
            // menuEditPaste
            // 
            this.menuEditPaste.Image = global::NordaTor.TMS.Design.Properties.Resources.paste;
            this.menuEditPaste.Name = "menuEditPaste";
            this.menuEditPaste.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this.menuEditPaste.Size = new System.Drawing.Size(250, 22);
            this.menuEditPaste.Text = "粘贴(&V)";
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Size = new System.Drawing.Size(247, 6);
            // 
            // menuEditSelectAll
            // 
            this.menuEditSelectAll.Name = "menuEditSelectAll";
            this.menuEditSelectAll.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            this.menuEditSelectAll.Size = new System.Drawing.Size(250, 22);
            this.menuEditSelectAll.Text = "全部选择(&A)";
            // 
            // menuEditUnSelectAll
            // 
            this.menuEditUnSelectAll.Name = "menuEditUnSelectAll";
            this.menuEditUnSelectAll.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.A)));
            this.menuEditUnSelectAll.Size = new System.Drawing.Size(250, 22);
            this.menuEditUnSelectAll.Text = "取消选择(&U)";
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Size = new System.Drawing.Size(247, 6);
            // 
            // menuEditDelete
            // 
            this.menuEditDelete.Image = ((System.Drawing.Image)(resources.GetObject("menuEditDelete.Image")));
            this.menuEditDelete.Name = "menuEditDelete";
            this.menuEditDelete.ShortcutKeys = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.MButton)
                        | System.Windows.Forms.Keys.Back)
                        | System.Windows.Forms.Keys.Space)
                        | System.Windows.Forms.Keys.Control));
            this.menuEditDelete.Size = new System.Drawing.Size(250, 22);
            this.menuEditDelete.Text = "删除(&D)";
            // 
            // menuEditDeleteAll
            // 
            this.menuEditDeleteAll.Name = "menuEditDeleteAll";
            this.menuEditDeleteAll.ShortcutKeys = ((System.Windows.Forms.Keys)(((((System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.MButton)
                        | System.Windows.Forms.Keys.Back)
                        | System.Windows.Forms.Keys.Space)
                        | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.Control));
            this.menuEditDeleteAll.Size = new System.Drawing.Size(250, 22);
            this.menuEditDeleteAll.Text = "全部删除(&Q)";
            // 
            // toolStripMenuItem10
            // 
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            this.toolStripMenuItem10.Size = new System.Drawing.Size(247, 6);
            // 
            // menuEditProperties
            // 
            this.menuEditProperties.Image = global::NordaTor.TMS.Design.Properties.Resources.property;
            this.menuEditProperties.Name = "menuEditProperties";
            this.menuEditProperties.Size = new System.Drawing.Size(250, 22);
            this.menuEditProperties.Text = "属性(&P)";
            // 
            // menuControl
            // 
            this.menuControl.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuDrawPointer,
            this.toolStripMenuItem5,
            this.menuDrawLine,
            this.menuDrawRectangle,
            this.menuDrawEllipse,
            this.menuDrawLabel,
            this.toolStripMenuItem6,
            this.menuDrawText,
            this.menuDrawNumber,
            this.menuDrawComboBox,
            this.menuDrawDate,
            this.menuDrawCurrency,
            this.menuDrawBarCode,
            this.menuDrawImage});
            this.menuControl.Name = "menuControl";
            this.menuControl.Size = new System.Drawing.Size(60, 21);
            this.menuControl.Text = "控件(&C)";
            // 
            // menuDrawPointer
            // 
            this.menuDrawPointer.Image = ((System.Drawing.Image)(resources.GetObject("menuDrawPointer.Image")));
            this.menuDrawPointer.Name = "menuDrawPointer";
            this.menuDrawPointer.Size = new System.Drawing.Size(140, 22);
            this.menuDrawPointer.Text = "光标(&O)";
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(137, 6);
            // 
            // menuDrawLine
            // 
            this.menuDrawLine.Image = global::NordaTor.TMS.Design.Properties.Resources.line;
            this.menuDrawLine.Name = "menuDrawLine";
            this.menuDrawLine.Size = new System.Drawing.Size(140, 22);
            this.menuDrawLine.Text = "直线(&L)";
            // 
            // menuDrawRectangle
            // 
            this.menuDrawRectangle.Image = global::NordaTor.TMS.Design.Properties.Resources.rectangle;
            this.menuDrawRectangle.Name = "menuDrawRectangle";
            this.menuDrawRectangle.Size = new System.Drawing.Size(140, 22);
            this.menuDrawRectangle.Text = "矩形(&R)";
            // 
            // menuDrawEllipse
            // 
            this.menuDrawEllipse.Image = global::NordaTor.TMS.Design.Properties.Resources.ellipse;
            this.menuDrawEllipse.Name = "menuDrawEllipse";
            this.menuDrawEllipse.Size = new System.Drawing.Size(140, 22);
            this.menuDrawEllipse.Text = "椭圆(&E)";
            // 
            // menuDrawLabel
            // 
            this.menuDrawLabel.Image = global::NordaTor.TMS.Design.Properties.Resources.label;
            this.menuDrawLabel.Name = "menuDrawLabel";
            this.menuDrawLabel.Size = new System.Drawing.Size(140, 22);
            this.menuDrawLabel.Text = "标签(&A)";
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(137, 6);
            // 
            // menuDrawText
            // 
            this.menuDrawText.Image = global::NordaTor.TMS.Design.Properties.Resources.text;
            this.menuDrawText.Name = "menuDrawText";
            this.menuDrawText.Size = new System.Drawing.Size(140, 22);
            this.menuDrawText.Text = "文本框(&T)";
            // 
            // menuDrawNumber
            // 
            this.menuDrawNumber.Image = global::NordaTor.TMS.Design.Properties.Resources.numberbox;
            this.menuDrawNumber.Name = "menuDrawNumber";
            this.menuDrawNumber.Size = new System.Drawing.Size(140, 22);
            this.menuDrawNumber.Text = "数值框(&N)";
            // 
            // menuDrawComboBox
            // 
            this.menuDrawComboBox.Image = global::NordaTor.TMS.Design.Properties.Resources.combobox;
            this.menuDrawComboBox.Name = "menuDrawComboBox";
            this.menuDrawComboBox.Size = new System.Drawing.Size(140, 22);
            this.menuDrawComboBox.Text = "下拉列表(C)";
            // 
            // menuDrawDate
            // 
            this.menuDrawDate.Image = global::NordaTor.TMS.Design.Properties.Resources.data;
            this.menuDrawDate.Name = "menuDrawDate";
            this.menuDrawDate.Size = new System.Drawing.Size(140, 22);
            this.menuDrawDate.Text = "日期(&D)";
            // 
            // menuDrawCurrency
            // 
            this.menuDrawCurrency.Image = global::NordaTor.TMS.Design.Properties.Resources.currency;
            this.menuDrawCurrency.Name = "menuDrawCurrency";
            this.menuDrawCurrency.Size = new System.Drawing.Size(140, 22);
            this.menuDrawCurrency.Text = "金额(&U)";
            // 
            // menuDrawBarCode
            // 
            this.menuDrawBarCode.Image = global::NordaTor.TMS.Design.Properties.Resources.barcode;
            this.menuDrawBarCode.Name = "menuDrawBarCode";
            this.menuDrawBarCode.Size = new System.Drawing.Size(140, 22);
            this.menuDrawBarCode.Text = "条形码(&B)";
            this.menuDrawBarCode.Visible = false;
            // 
            // menuDrawImage
            // 
            this.menuDrawImage.Image = global::NordaTor.TMS.Design.Properties.Resources.image;
            this.menuDrawImage.Name = "menuDrawImage";
            this.menuDrawImage.Size = new System.Drawing.Size(140, 22);
            this.menuDrawImage.Text = "图片(&I)";
            // 
            // mnuFormat
            // 
            this.mnuFormat.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuAlign,
            this.mnuSameSize,
            this.toolStripMenuItem11,
            this.mnuHInterval,
            this.mnuVInterval,
            this.toolStripMenuItem12,
            this.mnuAreaCenter,
            this.toolStripMenuItem13,
            this.menuZOrder,
            this.toolStripMenuItem14,
            this.mnuDisplayRatio,
            this.toolStripMenuItem15,
            this.mnuFormatBrush});
            this.mnuFormat.Name = "mnuFormat";
            this.mnuFormat.Size = new System.Drawing.Size(62, 21);
            this.mnuFormat.Text = "格式(&O)";
            // 
            // mnuAlign
            // 
            this.mnuAlign.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuAlignLeft,
            this.mnuAlignCenter,
            this.mnuAlignRight,
            this.toolStripMenuItem16,
            this.mnuAlignTop,
            this.mnuAlignMiddle,
            this.mnuAlignBottom,
            this.toolStripMenuItem17,
            this.mnuAlignToGrid});
            this.mnuAlign.Name = "mnuAlign";
            this.mnuAlign.Size = new System.Drawing.Size(176, 22);
            this.mnuAlign.Text = "对齐(&A)";
            // 
            // mnuAlignLeft
            // 
            this.mnuAlignLeft.Image = global::NordaTor.TMS.Design.Properties.Resources.AlignLeft;
            this.mnuAlignLeft.Name = "mnuAlignLeft";
            this.mnuAlignLeft.Size = new System.Drawing.Size(153, 22);
            this.mnuAlignLeft.Text = "左对齐(&L)";
            // 
            // mnuAlignCenter
            // 
            this.mnuAlignCenter.Image = global::NordaTor.TMS.Design.Properties.Resources.AlignHMid;
            this.mnuAlignCenter.Name = "mnuAlignCenter";
            this.mnuAlignCenter.Size = new System.Drawing.Size(153, 22);
            this.mnuAlignCenter.Text = "居中对齐(&C)";
            // 
            // mnuAlignRight
            // 
            this.mnuAlignRight.Image = global::NordaTor.TMS.Design.Properties.Resources.AlignRight;
            this.mnuAlignRight.Name = "mnuAlignRight";
            this.mnuAlignRight.Size = new System.Drawing.Size(153, 22);
            this.mnuAlignRight.Text = "右对齐(&R)";
            // 
            // toolStripMenuItem16
            // 
            this.toolStripMenuItem16.Name = "toolStripMenuItem16";
            this.toolStripMenuItem16.Size = new System.Drawing.Size(150, 6);
            // 
            // mnuAlignTop
            // 
            this.mnuAlignTop.Image = global::NordaTor.TMS.Design.Properties.Resources.AlignTop;
            this.mnuAlignTop.Name = "mnuAlignTop";
            this.mnuAlignTop.Size = new System.Drawing.Size(153, 22);
            this.mnuAlignTop.Text = "顶端对齐(&T)";
            // 
            // mnuAlignMiddle
            // 
            this.mnuAlignMiddle.Image = global::NordaTor.TMS.Design.Properties.Resources.AlignVMid;
            this.mnuAlignMiddle.Name = "mnuAlignMiddle";
            this.mnuAlignMiddle.Size = new System.Drawing.Size(153, 22);
            this.mnuAlignMiddle.Text = "中间对齐(&M)";
            // 
            // mnuAlignBottom
            // 
            this.mnuAlignBottom.Image = global::NordaTor.TMS.Design.Properties.Resources.AlignBottom;
            this.mnuAlignBottom.Name = "mnuAlignBottom";
            this.mnuAlignBottom.Size = new System.Drawing.Size(153, 22);
            this.mnuAlignBottom.Text = "底部对齐(&B)";
            // 
            // toolStripMenuItem17
            // 
            this.toolStripMenuItem17.Name = "toolStripMenuItem17";
            this.toolStripMenuItem17.Size = new System.Drawing.Size(150, 6);
            // 
            // mnuAlignToGrid
            // 
            this.mnuAlignToGrid.Image = global::NordaTor.TMS.Design.Properties.Resources.AlignToGrid;
            this.mnuAlignToGrid.Name = "mnuAlignToGrid";
            this.mnuAlignToGrid.Size = new System.Drawing.Size(153, 22);
            this.mnuAlignToGrid.Text = "对齐到网格(G)";
            // 
            // mnuSameSize
            // 
            this.mnuSameSize.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSameSizeWidth,
            this.mnuSameSizeHeight,
            this.mnuSameSizeBoth,
            this.mnuSameSizeGrid});
            this.mnuSameSize.Name = "mnuSameSize";
            this.mnuSameSize.Size = new System.Drawing.Size(176, 22);
            this.mnuSameSize.Text = "使大小相同(&M)";
            // 
            // mnuSameSizeWidth
            // 
            this.mnuSameSizeWidth.Image = global::NordaTor.TMS.Design.Properties.Resources.SameSizeHeight;
            this.mnuSameSizeWidth.Name = "mnuSameSizeWidth";
            this.mnuSameSizeWidth.Size = new System.Drawing.Size(177, 22);
            this.mnuSameSizeWidth.Text = "宽度(&W)";
            // 
            // mnuSameSizeHeight
            // 
            this.mnuSameSizeHeight.Image = global::NordaTor.TMS.Design.Properties.Resources.SameSizeWidth;
            this.mnuSameSizeHeight.Name = "mnuSameSizeHeight";
            this.mnuSameSizeHeight.Size = new System.Drawing.Size(177, 22);
            this.mnuSameSizeHeight.Text = "高度(&H)";
            // 
            // mnuSameSizeBoth
            // 
            this.mnuSameSizeBoth.Image = global::NordaTor.TMS.Design.Properties.Resources.SameSizeBoth;
            this.mnuSameSizeBoth.Name = "mnuSameSizeBoth";
            this.mnuSameSizeBoth.Size = new System.Drawing.Size(177, 22);
            this.mnuSameSizeBoth.Text = "两者(&B)";
            // 
            // mnuSameSizeGrid
            // 
            this.mnuSameSizeGrid.Image = global::NordaTor.TMS.Design.Properties.Resources.SameSizeGrid;
            this.mnuSameSizeGrid.Name = "mnuSameSizeGrid";
            this.mnuSameSizeGrid.Size = new System.Drawing.Size(177, 22);
            this.mnuSameSizeGrid.Text = "按网格调整大小(&G)";
            // 
            // toolStripMenuItem11
            // 
            this.toolStripMenuItem11.Name = "toolStripMenuItem11";
            this.toolStripMenuItem11.Size = new System.Drawing.Size(173, 6);
            // 
            // mnuHInterval
            // 
            this.mnuHInterval.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuH_XT,
            this.mnuH_DZ,
            this.mnuH_DJ,
            this.mnuH_YC});
            this.mnuHInterval.Name = "mnuHInterval";
            this.mnuHInterval.Size = new System.Drawing.Size(176, 22);
            this.mnuHInterval.Text = "水平间距(&H)";
            // 
            // mnuH_XT
            // 
            this.mnuH_XT.Image = global::NordaTor.TMS.Design.Properties.Resources.H_XT;
            this.mnuH_XT.Name = "mnuH_XT";
            this.mnuH_XT.Size = new System.Drawing.Size(148, 22);
            this.mnuH_XT.Text = "相同间隔";
            // 
            // mnuH_DZ
            // 
            this.mnuH_DZ.Image = ((System.Drawing.Image)(resources.GetObject("mnuH_DZ.Image")));
            this.mnuH_DZ.Name = "mnuH_DZ";
            this.mnuH_DZ.Size = new System.Drawing.Size(148, 22);
            this.mnuH_DZ.Text = "增加水平间距";
            // 
            // mnuH_DJ
            // 
            this.mnuH_DJ.Image = ((System.Drawing.Image)(resources.GetObject("mnuH_DJ.Image")));
            this.mnuH_DJ.Name = "mnuH_DJ";
            this.mnuH_DJ.Size = new System.Drawing.Size(148, 22);
            this.mnuH_DJ.Text = "减少水平间距";
            // 
            // mnuH_YC
            // 
            this.mnuH_YC.Image = ((System.Drawing.Image)(resources.GetObject("mnuH_YC.Image")));
            this.mnuH_YC.Name = "mnuH_YC";
            this.mnuH_YC.Size = new System.Drawing.Size(148, 22);
            this.mnuH_YC.Text = "移除间隔";
            // 
            // mnuVInterval
            // 
            this.mnuVInterval.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuV_XT,
            this.mnuV_DZ,
            this.mnuV_DJ,
            this.mnuV_YC});
            this.mnuVInterval.Name = "mnuVInterval";
            this.mnuVInterval.Size = new System.Drawing.Size(176, 22);
            this.mnuVInterval.Text = "垂直间距(V)";
            // 
            // mnuV_XT
            // 
            this.mnuV_XT.Image = global::NordaTor.TMS.Design.Properties.Resources.V_XT;
            this.mnuV_XT.Name = "mnuV_XT";
            this.mnuV_XT.Size = new System.Drawing.Size(148, 22);
            this.mnuV_XT.Text = "相同间隔";
            // 
            // mnuV_DZ
            // 
            this.mnuV_DZ.Image = global::NordaTor.TMS.Design.Properties.Resources.V_DZ;
            this.mnuV_DZ.Name = "mnuV_DZ";
            this.mnuV_DZ.Size = new System.Drawing.Size(148, 22);
            this.mnuV_DZ.Text = "增加垂直间距";
            // 
            // mnuV_DJ
            // 
            this.mnuV_DJ.Image = global::NordaTor.TMS.Design.Properties.Resources.V_DJ;
            this.mnuV_DJ.Name = "mnuV_DJ";
            this.mnuV_DJ.Size = new System.Drawing.Size(148, 22);
            this.mnuV_DJ.Text = "减少垂直间距";
            // 
            // mnuV_YC
            // 
            this.mnuV_YC.Image = global::NordaTor.TMS.Design.Properties.Resources.V_YC;
            this.mnuV_YC.Name = "mnuV_YC";
            this.mnuV_YC.Size = new System.Drawing.Size(148, 22);
            this.mnuV_YC.Text = "移除间隔";
            // 
            // toolStripMenuItem12
            // 
            this.toolStripMenuItem12.Name = "toolStripMenuItem12";
            this.toolStripMenuItem12.Size = new System.Drawing.Size(173, 6);
            // 
            // mnuAreaCenter
            // 
            this.mnuAreaCenter.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuHAreaCenter,
            this.mnuVAreaCenter});
            this.mnuAreaCenter.Name = "mnuAreaCenter";
            this.mnuAreaCenter.Size = new System.Drawing.Size(176, 22);
            this.mnuAreaCenter.Text = "在设计器中居中(&C)";
            // 
            // mnuHAreaCenter
            // 
            this.mnuHAreaCenter.Image = global::NordaTor.TMS.Design.Properties.Resources.HAreaCenter;
            this.mnuHAreaCenter.Name = "mnuHAreaCenter";
            this.mnuHAreaCenter.Size = new System.Drawing.Size(141, 22);
            this.mnuHAreaCenter.Text = "水平剧中(&H)";
            // 
            // mnuVAreaCenter
            // 
            this.mnuVAreaCenter.Image = global::NordaTor.TMS.Design.Properties.Resources.VAreaCenter;
            this.mnuVAreaCenter.Name = "mnuVAreaCenter";
            this.mnuVAreaCenter.Size = new System.Drawing.Size(141, 22);
            this.mnuVAreaCenter.Text = "垂直剧中(&V)";
            // 
            // toolStripMenuItem13
            // 
            this.toolStripMenuItem13.Name = "toolStripMenuItem13";
            this.toolStripMenuItem13.Size = new System.Drawing.Size(173, 6);
            // 
            // menuZOrder
            // 
            this.menuZOrder.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuEditMoveToFront,
            this.menuEditMoveToBack});
            this.menuZOrder.Name = "menuZOrder";
            this.menuZOrder.Size = new System.Drawing.Size(176, 22);
            this.menuZOrder.Text = "顺序(&O)";
            // 
            // menuEditMoveToFront
            // 
            this.menuEditMoveToFront.Image = global::NordaTor.TMS.Design.Properties.Resources.EditMoveToFront;
            this.menuEditMoveToFront.Name = "menuEditMoveToFront";
            this.menuEditMoveToFront.Size = new System.Drawing.Size(140, 22);
            this.menuEditMoveToFront.Text = "移置最前(&B)";
            // 
            // menuEditMoveToBack
            // 
            this.menuEditMoveToBack.Image = global::NordaTor.TMS.Design.Properties.Resources.EditMoveToBack;
            this.menuEditMoveToBack.Name = "menuEditMoveToBack";
            this.menuEditMoveToBack.Size = new System.Drawing.Size(140, 22);
            this.menuEditMoveToBack.Text = "移至最后(&S)";
            // 
            // toolStripMenuItem14
            // 
            this.toolStripMenuItem14.Name = "toolStripMenuItem14";
            this.toolStripMenuItem14.Size = new System.Drawing.Size(173, 6);
            // 
            // mnuDisplayRatio
            // 
            this.mnuDisplayRatio.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuDisplayRatio400,
            this.mnuDisplayRatio300,
            this.mnuDisplayRatio200,
            this.mnuDisplayRatio100,
            this.mnuDisplayRatio80,
            this.mnuDisplayRatio60,
            this.mnuDisplayRatio40,
            this.mnuDisplayRatioSelf});
            this.mnuDisplayRatio.Name = "mnuDisplayRatio";
            this.mnuDisplayRatio.Size = new System.Drawing.Size(176, 22);
            this.mnuDisplayRatio.Text = "显示比例(&Z)";
            // 
            // mnuDisplayRatio400
            // 
            this.mnuDisplayRatio400.Name = "mnuDisplayRatio400";
            this.mnuDisplayRatio400.Size = new System.Drawing.Size(127, 22);
            this.mnuDisplayRatio400.Tag = "400";
            this.mnuDisplayRatio400.Text = "&400%";
            // 
            // mnuDisplayRatio300
            // 
            this.mnuDisplayRatio300.Name = "mnuDisplayRatio300";
            this.mnuDisplayRatio300.Size = new System.Drawing.Size(127, 22);
            this.mnuDisplayRatio300.Tag = "300";
            this.mnuDisplayRatio300.Text = "&300%";
            // 
            // mnuDisplayRatio200
            // 
            this.mnuDisplayRatio200.Name = "mnuDisplayRatio200";
            this.mnuDisplayRatio200.Size = new System.Drawing.Size(127, 22);
            this.mnuDisplayRatio200.Tag = "200";
            this.mnuDisplayRatio200.Text = "&200%";
            // 
            // mnuDisplayRatio100
            // 
            this.mnuDisplayRatio100.Checked = true;
            this.mnuDisplayRatio100.CheckOnClick = true;
            this.mnuDisplayRatio100.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnuDisplayRatio100.Name = "mnuDisplayRatio100";
            this.mnuDisplayRatio100.Size = new System.Drawing.Size(127, 22);
            this.mnuDisplayRatio100.Tag = "100";
            this.mnuDisplayRatio100.Text = "&100%";
            // 
            // mnuDisplayRatio80
            // 
            this.mnuDisplayRatio80.Name = "mnuDisplayRatio80";
            this.mnuDisplayRatio80.Size = new System.Drawing.Size(127, 22);
            this.mnuDisplayRatio80.Tag = "80";
            this.mnuDisplayRatio80.Text = "&80%";
            // 
            // mnuDisplayRatio60
            // 
            this.mnuDisplayRatio60.Name = "mnuDisplayRatio60";
            this.mnuDisplayRatio60.Size = new System.Drawing.Size(127, 22);
            this.mnuDisplayRatio60.Tag = "60";
            this.mnuDisplayRatio60.Text = "&60%";
            // 
            // mnuDisplayRatio40
            // 
            this.mnuDisplayRatio40.Name = "mnuDisplayRatio40";
            this.mnuDisplayRatio40.Size = new System.Drawing.Size(127, 22);
            this.mnuDisplayRatio40.Tag = "40";
            this.mnuDisplayRatio40.Text = "&40%";
            // 
            // mnuDisplayRatioSelf
            // 
            this.mnuDisplayRatioSelf.Name = "mnuDisplayRatioSelf";
            this.mnuDisplayRatioSelf.Size = new System.Drawing.Size(127, 22);
            this.mnuDisplayRatioSelf.Text = "自定义(&S)";
            // 
            // toolStripMenuItem15
            // 
            this.toolStripMenuItem15.Name = "toolStripMenuItem15";
            this.toolStripMenuItem15.Size = new System.Drawing.Size(173, 6);
            // 
            // mnuFormatBrush
            // 
            this.mnuFormatBrush.CheckOnClick = true;
            this.mnuFormatBrush.Image = global::NordaTor.TMS.Design.Properties.Resources.formatbrush;
            this.mnuFormatBrush.Name = "mnuFormatBrush";
            this.mnuFormatBrush.Size = new System.Drawing.Size(176, 22);
            this.mnuFormatBrush.Text = "格式刷(&B)";
            // 
            // mnuTicket
            // 
            this.mnuTicket.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuTicketID,
            this.mnuDataSumDefine,
            this.mnuCreateTableDefine,
            this.toolStripMenuItem26,
            this.mnuDataSource,
            this.mnuTemplateVariable,
            this.toolStripMenuItem25,
            this.mnuOption});
            this.mnuTicket.Name = "mnuTicket";
            this.mnuTicket.Size = new System.Drawing.Size(59, 21);
            this.mnuTicket.Text = "票据(&T)";
            // 
            // mnuTicketID
            // 
            this.mnuTicketID.Name = "mnuTicketID";
            this.mnuTicketID.Size = new System.Drawing.Size(164, 22);
            this.mnuTicketID.Text = "模板编号(&I)";
            // 
            // mnuDataSumDefine
            // 
            this.mnuDataSumDefine.Name = "mnuDataSumDefine";
            this.mnuDataSumDefine.Size = new System.Drawing.Size(164, 22);
            this.mnuDataSumDefine.Text = "数据汇总定义(&S)";
            this.mnuDataSumDefine.Visible = false;
            // 
            // mnuCreateTableDefine
            // 
            this.mnuCreateTableDefine.Name = "mnuCreateTableDefine";
            this.mnuCreateTableDefine.Size = new System.Drawing.Size(164, 22);
            this.mnuCreateTableDefine.Text = "建表定义(&T)";
            this.mnuCreateTableDefine.Visible = false;
            // 
            // toolStripMenuItem26
            // 
            this.toolStripMenuItem26.Name = "toolStripMenuItem26";
            this.toolStripMenuItem26.Size = new System.Drawing.Size(161, 6);
            // 
            // mnuDataSource
            // 
            this.mnuDataSource.Name = "mnuDataSource";
            this.mnuDataSource.Size = new System.Drawing.Size(164, 22);
            this.mnuDataSource.Text = "数据源维护(&D)";
            // 
            // mnuTemplateVariable
            // 
            this.mnuTemplateVariable.Name = "mnuTemplateVariable";
            this.mnuTemplateVariable.Size = new System.Drawing.Size(164, 22);
            this.mnuTemplateVariable.Text = "模板变量维护(&V)";
            // 
            // toolStripMenuItem25
            // 
            this.toolStripMenuItem25.Name = "toolStripMenuItem25";
            this.toolStripMenuItem25.Size = new System.Drawing.Size(161, 6);
            // 
            // mnuOption
            // 
            this.mnuOption.Name = "mnuOption";
            this.mnuOption.Size = new System.Drawing.Size(164, 22);
            this.mnuOption.Text = "选项(&O)";
            // 
            // menuHelp
            // 
            this.menuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuHelpHelp,
            this.menuHelpLine1,
            this.menuHelpAutoUpdate,
            this.menuHelpLine2,
            this.menuHelpRegist,
            this.menuHelpLine3,
            this.menuHelpAbout});
            this.menuHelp.Name = "menuHelp";
            this.menuHelp.Size = new System.Drawing.Size(61, 21);
            this.menuHelp.Text = "帮助(&H)";
            // 
            // menuHelpHelp
            // 
            this.menuHelpHelp.Name = "menuHelpHelp";
            this.menuHelpHelp.Size = new System.Drawing.Size(141, 22);
            this.menuHelpHelp.Text = "帮助主题(&H)";
            // 
            // menuHelpLine1
            // 
            this.menuHelpLine1.Name = "menuHelpLine1";
            this.menuHelpLine1.Size = new System.Drawing.Size(138, 6);
            this.menuHelpLine1.Visible = false;
            // 
            // menuHelpAutoUpdate
            // 
            this.menuHelpAutoUpdate.Name = "menuHelpAutoUpdate";
            this.menuHelpAutoUpdate.Size = new System.Drawing.Size(141, 22);
            this.menuHelpAutoUpdate.Text = "自动更新(&U)";
            this.menuHelpAutoUpdate.Visible = false;
            // 
            // menuHelpLine2
            // 
            this.menuHelpLine2.Name = "menuHelpLine2";
            this.menuHelpLine2.Size = new System.Drawing.Size(138, 6);
            // 
            // menuHelpRegist
            // 
            this.menuHelpRegist.Name = "menuHelpRegist";
            this.menuHelpRegist.Size = new System.Drawing.Size(141, 22);
            this.menuHelpRegist.Text = "注册(&R)";
            // 
            // menuHelpLine3
            // 
            this.menuHelpLine3.Name = "menuHelpLine3";
            this.menuHelpLine3.Size = new System.Drawing.Size(138, 6);
            // 
            // menuHelpAbout
            // 
            this.menuHelpAbout.Name = "menuHelpAbout";
            this.menuHelpAbout.Size = new System.Drawing.Size(141, 22);
            this.menuHelpAbout.Text = "关于(&A)";
            // 
            // toolStripControl
            // 
            this.toolStripControl.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStripControl.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbPointer,
            this.toolStripSeparator6,
            this.tbLine,
            this.tbRectangle,
            this.tbEllipse,
            this.tbLabel,
            this.toolStripSeparator14,
            this.tbText,
            this.tbNumber,
            this.tbCombox,
            this.tbDate,
            this.tbCurrency,
            this.tbBarCode,
            this.tbImage});
            this.toolStripControl.Location = new System.Drawing.Point(488, 25);
            this.toolStripControl.Name = "toolStripControl";
            this.toolStripControl.Size = new System.Drawing.Size(300, 25);
            this.toolStripControl.TabIndex = 45;
            this.toolStripControl.Text = "模板控件";
            // 
            // tbPointer
            // 
            this.tbPointer.Checked = true;
            this.tbPointer.CheckOnClick = true;
            this.tbPointer.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tbPointer.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbPointer.Image = ((System.Drawing.Image)(resources.GetObject("tbPointer.Image")));
            this.tbPointer.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbPointer.Name = "tbPointer";
            this.tbPointer.Size = new System.Drawing.Size(23, 22);
            this.tbPointer.Text = "光标";
            this.tbPointer.ToolTipText = "光标(快捷键 O)";
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // tbLine
            // 
            this.tbLine.CheckOnClick = true;
            this.tbLine.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbLine.Image = global::NordaTor.TMS.Design.Properties.Resources.line;
            this.tbLine.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbLine.Name = "tbLine";
            this.tbLine.Size = new System.Drawing.Size(23, 22);
            this.tbLine.Text = "直线";
            this.tbLine.ToolTipText = "添加直线控件(快捷键 L)";
            // 
            // tbRectangle
            // 
            this.tbRectangle.CheckOnClick = true;
            this.tbRectangle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbRectangle.Image = global::NordaTor.TMS.Design.Properties.Resources.rectangle;
            this.tbRectangle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbRectangle.Name = "tbRectangle";
            this.tbRectangle.Size = new System.Drawing.Size(23, 22);
            this.tbRectangle.Text = "矩形";
            this.tbRectangle.ToolTipText = "添加矩形控件(快捷键 R)";
            // 
            // tbEllipse
            // 
            this.tbEllipse.CheckOnClick = true;
            this.tbEllipse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbEllipse.Image = global::NordaTor.TMS.Design.Properties.Resources.ellipse;
            this.tbEllipse.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbEllipse.Name = "tbEllipse";
            this.tbEllipse.Size = new System.Drawing.Size(23, 22);
            this.tbEllipse.Text = "椭圆";
            this.tbEllipse.ToolTipText = "添加椭圆控件(快捷键 E)";
            // 
            // tbLabel
            // 
            this.tbLabel.CheckOnClick = true;
            this.tbLabel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbLabel.Image = global::NordaTor.TMS.Design.Properties.Resources.label;
            this.tbLabel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbLabel.Name = "tbLabel";
            this.tbLabel.Size = new System.Drawing.Size(23, 22);
            this.tbLabel.Text = "标签";
            this.tbLabel.ToolTipText = "添加标签控件(快捷键 A)";
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(6, 25);
            // 
            // tbText
            // 
            this.tbText.CheckOnClick = true;
            this.tbText.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbText.Image = global::NordaTor.TMS.Design.Properties.Resources.text;
            this.tbText.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbText.Name = "tbText";
            this.tbText.Size = new System.Drawing.Size(23, 22);
            this.tbText.Text = "文本框";
            this.tbText.ToolTipText = "添加文本框控件(快捷键 T)";
            // 
            // tbNumber
            // 
            this.tbNumber.CheckOnClick = true;
            this.tbNumber.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbNumber.Image = global::NordaTor.TMS.Design.Properties.Resources.numberbox;
            this.tbNumber.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbNumber.Name = "tbNumber";
            this.tbNumber.Size = new System.Drawing.Size(23, 22);
            this.tbNumber.Text = "数值框";
            this.tbNumber.ToolTipText = "添加数值框控件(快捷键 N)";
            // 
            // tbCombox
            // 
            this.tbCombox.CheckOnClick = true;
            this.tbCombox.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbCombox.Image = global::NordaTor.TMS.Design.Properties.Resources.combobox;
            this.tbCombox.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbCombox.Name = "tbCombox";
            this.tbCombox.Size = new System.Drawing.Size(23, 22);
            this.tbCombox.Text = "下拉列表框";
            this.tbCombox.ToolTipText = "添加下拉列表框控件(快捷键 C)";
            // 
            // tbDate
            // 
            this.tbDate.CheckOnClick = true;
            this.tbDate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbDate.Image = global::NordaTor.TMS.Design.Properties.Resources.data;
            this.tbDate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbDate.Name = "tbDate";
            this.tbDate.Size = new System.Drawing.Size(23, 22);
            this.tbDate.Text = "日期";
            this.tbDate.ToolTipText = "添加日期控件(快捷键 D)";
            // 
            // tbCurrency
            // 
            this.tbCurrency.CheckOnClick = true;
            this.tbCurrency.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbCurrency.Image = global::NordaTor.TMS.Design.Properties.Resources.currency;
            this.tbCurrency.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbCurrency.Name = "tbCurrency";
            this.tbCurrency.Size = new System.Drawing.Size(23, 22);
            this.tbCurrency.Text = "金额";
            this.tbCurrency.ToolTipText = "添加金额控件(快捷键 U)";
            // 
            // tbBarCode
            // 
            this.tbBarCode.CheckOnClick = true;
            this.tbBarCode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbBarCode.Image = global::NordaTor.TMS.Design.Properties.Resources.barcode;
            this.tbBarCode.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbBarCode.Name = "tbBarCode";
            this.tbBarCode.Size = new System.Drawing.Size(23, 22);
            this.tbBarCode.Text = "条码";
            this.tbBarCode.ToolTipText = "添加条码控件(快捷键 B)";
            // 
            // tbImage
            // 
            this.tbImage.CheckOnClick = true;
            this.tbImage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbImage.Image = global::NordaTor.TMS.Design.Properties.Resources.image;
            this.tbImage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbImage.Name = "tbImage";
            this.tbImage.Size = new System.Drawing.Size(23, 22);
            this.tbImage.Text = "图片";
            this.tbImage.ToolTipText = "添加图片控件(快捷键 I)";
            // 
            // toolStripLayout
            // 
            this.toolStripLayout.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStripLayout.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbAlignToGrid,
            this.toolStripSeparator13,
            this.tbAlignLeft,
            this.tbAlignCenter,
            this.tbAlignRight,
            this.toolStripSeparator7,
            this.tbAlignTop,
            this.tbAlignMiddle,
            this.tbAlignBottom,
            this.toolStripSeparator8,
            this.tbSameSizeWidth,
            this.tbSameSizeHeight,
            this.tbSameSizeBoth,
            this.tbSameSizeGrid,
            this.toolStripSeparator9,
            this.tbH_XT,
            this.tbH_DZ,
            this.tbH_DJ,
            this.tbH_YC,
            this.toolStripSeparator10,
            this.tbV_XT,
            this.tbV_DZ,
            this.tbV_DJ,
            this.tbV_YC,
            this.toolStripSeparator11,
            this.tbHAreaCenter,
            this.tbVAreaCenter,
            this.toolStripSeparator12,
            this.tbEditMoveToFront,
            this.tbEditMoveToBack});
            this.toolStripLayout.Location = new System.Drawing.Point(3, 50);
            this.toolStripLayout.Name = "toolStripLayout";
            this.toolStripLayout.Size = new System.Drawing.Size(583, 25);
            this.toolStripLayout.TabIndex = 43;
            this.toolStripLayout.Text = "布局";
            // 
            // tbAlignToGrid
            // 
            this.tbAlignToGrid.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbAlignToGrid.Image = global::NordaTor.TMS.Design.Properties.Resources.AlignToGrid;
            this.tbAlignToGrid.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbAlignToGrid.Name = "tbAlignToGrid";
            this.tbAlignToGrid.Size = new System.Drawing.Size(23, 22);
            this.tbAlignToGrid.Text = "对齐到网格";
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(6, 25);
            // 
            // tbAlignLeft
            // 
            this.tbAlignLeft.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbAlignLeft.Image = global::NordaTor.TMS.Design.Properties.Resources.AlignLeft;
            this.tbAlignLeft.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbAlignLeft.Name = "tbAlignLeft";
            this.tbAlignLeft.Size = new System.Drawing.Size(23, 22);
            this.tbAlignLeft.Text = "左对齐";
            // 
            // tbAlignCenter
            // 
            this.tbAlignCenter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbAlignCenter.Image = global::NordaTor.TMS.Design.Properties.Resources.AlignHMid;
            this.tbAlignCenter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbAlignCenter.Name = "tbAlignCenter";
            this.tbAlignCenter.Size = new System.Drawing.Size(23, 22);
            this.tbAlignCenter.Text = "居中对齐";
            // 
            // tbAlignRight
            // 
            this.tbAlignRight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbAlignRight.Image = global::NordaTor.TMS.Design.Properties.Resources.AlignRight;
            this.tbAlignRight.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbAlignRight.Name = "tbAlignRight";
            this.tbAlignRight.Size = new System.Drawing.Size(23, 22);
            this.tbAlignRight.Text = "右对齐";
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
            // 
            // tbAlignTop
            // 
            this.tbAlignTop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbAlignTop.Image = global::NordaTor.TMS.Design.Properties.Resources.AlignTop;
            this.tbAlignTop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbAlignTop.Name = "tbAlignTop";
            this.tbAlignTop.Size = new System.Drawing.Size(23, 22);
            this.tbAlignTop.Text = "顶端对齐";
            // 
            // tbAlignMiddle
            // 
            this.tbAlignMiddle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbAlignMiddle.Image = global::NordaTor.TMS.Design.Properties.Resources.AlignVMid;
            this.tbAlignMiddle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbAlignMiddle.Name = "tbAlignMiddle";
            this.tbAlignMiddle.Size = new System.Drawing.Size(23, 22);
            this.tbAlignMiddle.Text = "中间对齐";
            // 
            // tbAlignBottom
            // 
            this.tbAlignBottom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbAlignBottom.Image = global::NordaTor.TMS.Design.Properties.Resources.AlignBottom;
            this.tbAlignBottom.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbAlignBottom.Name = "tbAlignBottom";
            this.tbAlignBottom.Size = new System.Drawing.Size(23, 22);
            this.tbAlignBottom.Text = "底端对齐";
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 25);
            // 
            // tbSameSizeWidth
            // 
            this.tbSameSizeWidth.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbSameSizeWidth.Image = global::NordaTor.TMS.Design.Properties.Resources.SameSizeWidth;
            this.tbSameSizeWidth.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbSameSizeWidth.Name = "tbSameSizeWidth";
            this.tbSameSizeWidth.Size = new System.Drawing.Size(23, 22);
            this.tbSameSizeWidth.Text = "使宽度相同";
            // 
            // tbSameSizeHeight
            // 
            this.tbSameSizeHeight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbSameSizeHeight.Image = global::NordaTor.TMS.Design.Properties.Resources.SameSizeHeight;
            this.tbSameSizeHeight.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbSameSizeHeight.Name = "tbSameSizeHeight";
            this.tbSameSizeHeight.Size = new System.Drawing.Size(23, 22);
            this.tbSameSizeHeight.Text = "使高度相同";
            // 
            // tbSameSizeBoth
            // 
            this.tbSameSizeBoth.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbSameSizeBoth.Image = global::NordaTor.TMS.Design.Properties.Resources.SameSizeBoth;
            this.tbSameSizeBoth.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbSameSizeBoth.Name = "tbSameSizeBoth";
            this.tbSameSizeBoth.Size = new System.Drawing.Size(23, 22);
            this.tbSameSizeBoth.Text = "使大小相同";
            // 
            // tbSameSizeGrid
            // 
            this.tbSameSizeGrid.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbSameSizeGrid.Image = global::NordaTor.TMS.Design.Properties.Resources.SameSizeGrid;
            this.tbSameSizeGrid.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbSameSizeGrid.Name = "tbSameSizeGrid";
            this.tbSameSizeGrid.Size = new System.Drawing.Size(23, 22);
            this.tbSameSizeGrid.Text = "按网格调整大小";
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 25);
            // 
            // tbH_XT
            // 
            this.tbH_XT.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbH_XT.Image = global::NordaTor.TMS.Design.Properties.Resources.H_XT;
            this.tbH_XT.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbH_XT.Name = "tbH_XT";
            this.tbH_XT.Size = new System.Drawing.Size(23, 22);
            this.tbH_XT.Text = "使水平间距相等";
            // 
            // tbH_DZ
            // 
            this.tbH_DZ.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbH_DZ.Image = ((System.Drawing.Image)(resources.GetObject("tbH_DZ.Image")));
            this.tbH_DZ.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbH_DZ.Name = "tbH_DZ";
            this.tbH_DZ.Size = new System.Drawing.Size(23, 22);
            this.tbH_DZ.Text = "增加水平间距";
            // 
            // tbH_DJ
            // 
            this.tbH_DJ.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbH_DJ.Image = ((System.Drawing.Image)(resources.GetObject("tbH_DJ.Image")));
            this.tbH_DJ.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbH_DJ.Name = "tbH_DJ";
            this.tbH_DJ.Size = new System.Drawing.Size(23, 22);
            this.tbH_DJ.Text = "减小水平间距";
            // 
            // tbH_YC
            // 
            this.tbH_YC.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbH_YC.Image = ((System.Drawing.Image)(resources.GetObject("tbH_YC.Image")));
            this.tbH_YC.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbH_YC.Name = "tbH_YC";
            this.tbH_YC.Size = new System.Drawing.Size(23, 22);
            this.tbH_YC.Text = "移除水平间距";
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(6, 25);
            // 
            // tbV_XT
            // 
            this.tbV_XT.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbV_XT.Image = global::NordaTor.TMS.Design.Properties.Resources.V_XT;
            this.tbV_XT.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbV_XT.Name = "tbV_XT";
            this.tbV_XT.Size = new System.Drawing.Size(23, 22);
            this.tbV_XT.Text = "使垂直间距相等";
            // 
            // tbV_DZ
            // 
            this.tbV_DZ.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbV_DZ.Image = global::NordaTor.TMS.Design.Properties.Resources.V_DZ;
            this.tbV_DZ.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbV_DZ.Name = "tbV_DZ";
            this.tbV_DZ.Size = new System.Drawing.Size(23, 22);
            this.tbV_DZ.Text = "增加垂直间距";
            // 
            // tbV_DJ
            // 
            this.tbV_DJ.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbV_DJ.Image = global::NordaTor.TMS.Design.Properties.Resources.V_DJ;
            this.tbV_DJ.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbV_DJ.Name = "tbV_DJ";
            this.tbV_DJ.Size = new System.Drawing.Size(23, 22);
            this.tbV_DJ.Text = "减小垂直间距";
            // 
            // tbV_YC
            // 
            this.tbV_YC.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbV_YC.Image = global::NordaTor.TMS.Design.Properties.Resources.V_YC;
            this.tbV_YC.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbV_YC.Name = "tbV_YC";
            this.tbV_YC.Size = new System.Drawing.Size(23, 22);
            this.tbV_YC.Text = "移除垂直间距";
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(6, 25);
            // 
            // tbHAreaCenter
            // 
            this.tbHAreaCenter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbHAreaCenter.Image = global::NordaTor.TMS.Design.Properties.Resources.HAreaCenter;
            this.tbHAreaCenter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbHAreaCenter.Name = "tbHAreaCenter";
            this.tbHAreaCenter.Size = new System.Drawing.Size(23, 22);
            this.tbHAreaCenter.Text = "水平居中";
            // 
            // tbVAreaCenter
            // 
            this.tbVAreaCenter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbVAreaCenter.Image = global::NordaTor.TMS.Design.Properties.Resources.VAreaCenter;
            this.tbVAreaCenter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbVAreaCenter.Name = "tbVAreaCenter";
            this.tbVAreaCenter.Size = new System.Drawing.Size(23, 22);
            this.tbVAreaCenter.Text = "垂直居中";
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(6, 25);
            // 
            // tbEditMoveToFront
            // 
            this.tbEditMoveToFront.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbEditMoveToFront.Image = global::NordaTor.TMS.Design.Properties.Resources.EditMoveToFront;
            this.tbEditMoveToFront.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbEditMoveToFront.Name = "tbEditMoveToFront";
            this.tbEditMoveToFront.Size = new System.Drawing.Size(23, 22);
            this.tbEditMoveToFront.Text = "置于顶层";
            // 
            // tbEditMoveToBack
            // 
            this.tbEditMoveToBack.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbEditMoveToBack.Image = global::NordaTor.TMS.Design.Properties.Resources.EditMoveToBack;
            this.tbEditMoveToBack.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbEditMoveToBack.Name = "tbEditMoveToBack";
            this.tbEditMoveToBack.Size = new System.Drawing.Size(23, 22);
            this.tbEditMoveToBack.Text = "置于底层";
            // 
            // tmrAutoSave
            // 
            this.tmrAutoSave.Interval = 10000;
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuContextCut,
            this.mnuContextCopy,
            this.mnuContextPaste,
            this.toolStripMenuItem24,
            this.mnuContextSave,
            this.toolStripMenuItem23,
            this.mnuContextSelectAll,
            this.mnuContextUnSelectAll,
            this.toolStripMenuItem2,
            this.mnuContextDelete,
            this.mnuContextDeleteAll,
            this.toolStripMenuItem21,
            this.mnuContextMoveToFront,
            this.mnuContextMoveToBack,
            this.toolStripMenuItem22,
            this.mnuContextProperties});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(233, 276);
            // 
            // mnuContextCut
            // 
            this.mnuContextCut.Image = global::NordaTor.TMS.Design.Properties.Resources.cut;
            this.mnuContextCut.Name = "mnuContextCut";
            this.mnuContextCut.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
            this.mnuContextCut.Size = new System.Drawing.Size(232, 22);
            this.mnuContextCut.Text = "剪切";
            // 
            // mnuContextCopy
            // 
            this.mnuContextCopy.Image = global::NordaTor.TMS.Design.Properties.Resources.copy;
            this.mnuContextCopy.Name = "mnuContextCopy";
            this.mnuContextCopy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.mnuContextCopy.Size = new System.Drawing.Size(232, 22);
            this.mnuContextCopy.Text = "复制";
            // 
            // mnuContextPaste
            // 
            this.mnuContextPaste.Image = global::NordaTor.TMS.Design.Properties.Resources.paste;
            this.mnuContextPaste.Name = "mnuContextPaste";
            this.mnuContextPaste.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this.mnuContextPaste.Size = new System.Drawing.Size(232, 22);
            this.mnuContextPaste.Text = "粘贴";
            // 
            // toolStripMenuItem24
            // 
            this.toolStripMenuItem24.Name = "toolStripMenuItem24";
            this.toolStripMenuItem24.Size = new System.Drawing.Size(229, 6);
            // 
            // mnuContextSave
            // 
            this.mnuContextSave.Image = global::NordaTor.TMS.Design.Properties.Resources.save;
            this.mnuContextSave.Name = "mnuContextSave";
            this.mnuContextSave.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.mnuContextSave.Size = new System.Drawing.Size(232, 22);
            this.mnuContextSave.Text = "保存";
            // 
            // toolStripMenuItem23
            // 
            this.toolStripMenuItem23.Name = "toolStripMenuItem23";
            this.toolStripMenuItem23.Size = new System.Drawing.Size(229, 6);
            // 
            // mnuContextSelectAll
            // 
            this.mnuContextSelectAll.Name = "mnuContextSelectAll";
            this.mnuContextSelectAll.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            this.mnuContextSelectAll.Size = new System.Drawing.Size(232, 22);
            this.mnuContextSelectAll.Text = "全部选择";
            // 
            // mnuContextUnSelectAll
            // 
            this.mnuContextUnSelectAll.Name = "mnuContextUnSelectAll";
            this.mnuContextUnSelectAll.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.A)));
            this.mnuContextUnSelectAll.Size = new System.Drawing.Size(232, 22);
            this.mnuContextUnSelectAll.Text = "清除选择";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(229, 6);
            // 
            // mnuContextDelete
            // 
            this.mnuContextDelete.Name = "mnuContextDelete";
            this.mnuContextDelete.ShortcutKeys = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.MButton)
                        | System.Windows.Forms.Keys.Back)
                        | System.Windows.Forms.Keys.Space)
                        | System.Windows.Forms.Keys.Control));
            this.mnuContextDelete.Size = new System.Drawing.Size(232, 22);
            this.mnuContextDelete.Text = "删除";
            // 
            // mnuContextDeleteAll
            // 
            this.mnuContextDeleteAll.Name = "mnuContextDeleteAll";
            this.mnuContextDeleteAll.ShortcutKeys = ((System.Windows.Forms.Keys)(((((System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.MButton)
                        | System.Windows.Forms.Keys.Back)
                        | System.Windows.Forms.Keys.Space)
                        | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.Control));
            this.mnuContextDeleteAll.Size = new System.Drawing.Size(232, 22);
            this.mnuContextDeleteAll.Text = "全部删除";
            // 
            // toolStripMenuItem21
            // 
            this.toolStripMenuItem21.Name = "toolStripMenuItem21";
            this.toolStripMenuItem21.Size = new System.Drawing.Size(229, 6);
            // 
            // mnuContextMoveToFront
            // 
            this.mnuContextMoveToFront.Image = global::NordaTor.TMS.Design.Properties.Resources.EditMoveToFront;
            this.mnuContextMoveToFront.Name = "mnuContextMoveToFront";
            this.mnuContextMoveToFront.Size = new System.Drawing.Size(232, 22);
            this.mnuContextMoveToFront.Text = "置于顶层";
            // 
            // mnuContextMoveToBack
            // 
            this.mnuContextMoveToBack.Image = global::NordaTor.TMS.Design.Properties.Resources.EditMoveToBack;
            this.mnuContextMoveToBack.Name = "mnuContextMoveToBack";
            this.mnuContextMoveToBack.Size = new System.Drawing.Size(232, 22);
            this.mnuContextMoveToBack.Text = "置于底层";
            // 
            // toolStripMenuItem22
            // 
            this.toolStripMenuItem22.Name = "toolStripMenuItem22";
            this.toolStripMenuItem22.Size = new System.Drawing.Size(229, 6);
            // 
            // mnuContextProperties
            // 
            this.mnuContextProperties.Image = global::NordaTor.TMS.Design.Properties.Resources.property;
            this.mnuContextProperties.Name = "mnuContextProperties";
            this.mnuContextProperties.Size = new System.Drawing.Size(232, 22);
            this.mnuContextProperties.Text = "属性";
            // 
            // MainForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(1118, 551);
            this.Controls.Add(this.toolStripContainer);
            this.Controls.Add(this.stbState);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Controls.SetChildIndex(this.stbState, 0);
            this.Controls.SetChildIndex(this.toolStripContainer, 0);
            ((System.ComponentModel.ISupportInitialize)(this.stbPanelMousePosition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbPanelControlPositionAndSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbFileName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbLicInfo)).EndInit();
            this.pnlPropertyGrid.ResumeLayout(false);
            this.pnlDesigner.ResumeLayout(false);
            this.toolStripNormal.ResumeLayout(false);
            this.toolStripNormal.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer.TopToolStripPanel.PerformLayout();
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.toolStripControl.ResumeLayout(false);
            this.toolStripControl.PerformLayout();
            this.toolStripLayout.ResumeLayout(false);
            this.toolStripLayout.PerformLayout();
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        public override string ClassName
        {
            get
            {
                return "NordaTor.TMS.Design.Forms.MainForm";
            }
        }

       
        #region 构造函数和Dispose

        public MainForm()
        {  
            InitializeComponent(); 
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

    }
}
