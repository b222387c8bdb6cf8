/*
 * Captures the page-level settings of a template from a BaseControlPanel and can push a few of
 * them back. GetPropertyFromTemplate fills every snapshot field from the panel. Only TemplateName
 * and BackColor have setters and change flags, and SetPropertyToTemplate writes just those two
 * back when flagged; all other values are read-only copies. GetPixWidth and GetPixHeight turn the
 * stored width and height into ints through MTPHelper.MToP.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using NordaTor.TMS.Common;
using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Common.DesignArea;
using NordaTor.TMS.Common.DataSourceDefine;

namespace NordaTor.TMS.DevLibrary.Property
{
    /// <summary>
    /// 用于模板属性的设置
    /// </summary>
    [System.Serializable()]
    public class TemplateProperty : PropertyBase
    {
        /// <summary>
        /// 设置模板背景颜色
        /// </summary>
        private System.Drawing.Color mBackColor;
        private bool mBackColorChanged;

        /// <summary>
        /// Snapshot fields with no setters. They change only through GetPropertyFromTemplate and
        /// are never written back to the panel.
        /// </summary>
        private decimal mTemplateWidth;
        private decimal mTemplateHeight;
        private decimal mPrintOffsetX;
        private decimal mPrintOffsetY;
        private string mPrinterName;
        private string mPaperName;
        private string mTemplateName;
        private bool mTemplateNameChanged;
        private string mTemplateDetail;
        private string mTicketID;

        private string mTicketNOControl;
        /// <summary>
        /// These hold whatever the panel's DataSource and TemplateVariables getters return, and are
        /// null until a panel is read.
        /// </summary>
        private DataSource mDataSource;
        private List<TemplateVariable> mTemplateVariables;

        public string TemplateName
        {
            get
            {
                return this.mTemplateName;
            }
            set
            {
                this.mTemplateName = value;
                mTemplateNameChanged = true;
            }
        }

        internal bool TemplateNameChanged
        {
            get
            {
                return mTemplateNameChanged;
            }
        }

        public string TemplateDetail
        {
            get
            {
                return this.mTemplateDetail;
            }
        }

        public string TicketID
        {
            get
            {
                return this.mTicketID;
            }
        }

        public decimal TemplateWidth
        {
            get
            {
                return this.mTemplateWidth;
            }
        }

        public decimal TemplateHeight
        {
            get
            {
                return this.mTemplateHeight;
            }
        }


        /// <summary>
        /// 打印机
        /// </summary>
        public string PrinterName
        {
            get
            {
                return this.mPrinterName;
            }
        }

        /// <summary>
        /// 打印纸张
        /// </summary>
        public string PaperName
        {
            get
            {
                return this.mPaperName;
            }
        }


        public decimal PrintOffsetX
        {
            get
            {
                return this.mPrintOffsetX;
            }
        }

        public decimal PrintOffsetY
        {
            get
            {
                return this.mPrintOffsetY;
            }
        }


        public Color BackColor
        {
            get
            {
                return this.mBackColor;
            }
            set
            {
                this.mBackColor = value;
                mBackColorChanged = true;
            }
        }

        internal bool BackColorChanged
        {
            get
            {
                return mBackColorChanged;
            }
        }
        public string TicketNOControl
        {
            get
            {
                return mTicketNOControl;
            }
        }

        public DataSource DataSource
        {
            get
            {
                return this.mDataSource;
            }
        }

        public List<TemplateVariable> TemplateVariables
        {
            get
            {
                return this.mTemplateVariables;
            }
        }

        /// <summary>
        /// Defaults are a white background, zero size and offsets, empty strings, and a null data
        /// source and variables. The two flags are cleared at the end.
        /// </summary>
        public TemplateProperty()
        {
            mBackColor = System.Drawing.Color.White;
            mTemplateHeight = 0;
            mTemplateWidth = 0;
            mPaperName = "";
            mPrinterName = "";
            mPrintOffsetX = 0;
            mPrintOffsetY = 0;
            mTemplateName = "";
            mTemplateDetail = "";

            mTicketNOControl = "";
            mDataSource = null;

            mTemplateVariables = null;

            SetPropertyUnChanged();

        }


        /// <summary>
        /// Chains to the default constructor first, so the defaults and cleared flags are in place
        /// before the panel's values overwrite the fields. The flags stay false afterwards.
        /// </summary>
        public TemplateProperty(BaseControlPanel ticketControl)
            : this()
        {
            GetPropertyFromTemplate(ticketControl);
        }


        /// <summary>
        /// 取模板的像素宽度
        /// </summary>
        public int GetPixWidth()
        {
            // Uses the stored TemplateWidth, so the result reflects the panel as of the last
            // GetPropertyFromTemplate call.
            return MTPHelper.MToP(this.TemplateWidth);
        }

        /// <summary>
        /// 取模板的像素高度
        /// </summary>
        public int GetPixHeight()
        {
            return MTPHelper.MToP(this.TemplateHeight);
        }


        /// <summary>
        /// Not an override; it resets only the two flags this class declares.
        /// </summary>
        internal void SetPropertyUnChanged()
        {
            mBackColorChanged = false;
            mTemplateNameChanged = false;
        }

        /// <summary>
        /// Overwrites every snapshot field from the panel, including TemplateName and BackColor,
        /// without touching the flags. An edit made before this call stays flagged, but its value
        /// is replaced by the panel's.
        /// </summary>
        internal void GetPropertyFromTemplate(BaseControlPanel ticketControl)
        {
            mBackColor = ticketControl.BackColor;
            mTemplateHeight = ticketControl.DesignAreaHeight;
            mTemplateWidth = ticketControl.DesignAreaWidth;
            mPaperName = ticketControl.PaperName;
            mPrinterName = ticketControl.PrinterMame;
            mPrintOffsetX = ticketControl.PrintOffsetX;
            mPrintOffsetY = ticketControl.PrintOffsetY;
            this.mTemplateName = ticketControl.TicketTemplateName;
            this.mTemplateDetail = ticketControl.TicketDetail;
            this.mTicketID = ticketControl.TicketID;

            this.mTicketNOControl = ticketControl.TicketNOControl;
            this.mDataSource = ticketControl.DataSource;

            this.mTemplateVariables = ticketControl.TemplateVariables;

        }

        /// <summary>
        /// Writes back only TemplateName (as TicketTemplateName) and BackColor, each when its flag
        /// is raised. The flags are not cleared here, so calling it again writes the same values
        /// again.
        /// </summary>
        internal void SetPropertyToTemplate(BaseControlPanel ticketControl)
        {
            if (TemplateNameChanged)
            {
                ticketControl.TicketTemplateName = this.TemplateName;
            }
            if (BackColorChanged)
            {
                ticketControl.BackColor = this.BackColor;
            }        
  
        }
    }
}
