/*
 * Declares the contract for showing, filling, printing and editing a ticket template. Printing and
 * preview read a data source and a row index, which can be set through properties or passed to
 * overloads. Offsets are in millimetres. Controls are addressed by name, by position or by
 * property type.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using NordaTor.TMS.Common;
using NordaTor.TMS.DevLibrary.Property;

namespace NordaTor.TMS.DevLibrary
{
    /// <summary>
    /// 票据服务接口。用于显示、填充、打印和编辑票据模板。
    /// </summary>
    public interface ITicketService
    {
        #region 属性

        /// <summary>
        /// 关联的窗体。
        /// </summary>
        Form RelateForm { get; set; }

        /// <summary>
        /// 打印机名称。
        /// </summary>
        string PrinterName { get; set; }

        /// <summary>
        /// 打印纸张名称。
        /// </summary>
        string PaperName { get; set; }

        /// <summary>
        /// 横向打印偏移量，以毫米为单位。
        /// </summary>
        decimal PrintOffsetX { get; set; }

        /// <summary>
        /// 纵向打印偏移量，以毫米为单位。
        /// </summary>
        decimal PrintOffsetY { get; set; }

        /// <summary>
        /// 票据模板文件格式。
        /// </summary>
        TemplateFileFormat TemplateFileFormat { get; }

        /// <summary>
        /// 绑定的数据源。
        /// </summary>
        object DataSource { get; set; }

        /// <summary>
        /// 显示的数据源行的索引。
        /// </summary>
        int DataSourceIndex { get; set; }

        #endregion

        #region 事件

        /// <summary>
        /// Five events, named for the points in a print run: before it starts, before and after
        /// each page, on error, and after it ends.
        /// </summary>
        event BeforePrintEventHandle BeforePrint;
        event BeforePrintOnePageEventHandle BeforePrintOnePage;
        event AfterPrintOnePageEventHandle AfterPrintOnePage;
        event PrintErrorEventHandle PrintError;
        event AfterPrintEventHandle AfterPrint;

        #endregion

        #region 打印和预览

        /// <summary>
        /// Each overload adds one argument: a document name, then a data source, then a row index
        /// within it, mirroring DataSource and DataSourceIndex.
        /// </summary>
        void Print(string printDocumentName);
        void Print(string printDocumentName, object dataSource);
        void Print(string printDocumentName, object dataSource, int dataIndex);
        /// <summary>
        /// Same progression as Print, without a document name.
        /// </summary>
        void Preview();
        void Preview(object dataSource);
        void Preview(object dataSource, int dataIndex);
        /// <summary>
        /// Change and Save come in pairs, one pair for printer settings and one for offsets.
        /// </summary>
        void ChangePrintSetting();
        void SavePrintSetting();
        void ChangeOffset();
        void SaveOffset();

        #endregion

        /// <summary>
        /// Draws onto a Graphics object supplied by the caller.
        /// </summary>
        void Display(Graphics g);

        /// <summary>
        /// Variables are keyed by name and typed as object.
        /// </summary>
        void SetTemplateVariable(string variableName, object value);
        object GetTemplateVariable(string variableName);

        TemplateProperty GetTemplateProperty();
        void SetTemplateProperty(TemplateProperty property);

        List<ControlPropertyBase> GetAllControlProperties();
        ControlPropertyBase GetOneControlProperty(string controlName);
        /// <summary>
        /// Overloads take the position as either int or decimal coordinates.
        /// </summary>
        ControlPropertyBase GetPropertyByPosition(int x, int y);
        ControlPropertyBase GetPropertyByPosition(decimal x, decimal y);
        /// <summary>
        /// The type parameter is limited to ControlPropertyBase and its subclasses.
        /// </summary>
        List<T> GetPropertyByControlType<T>() where T : ControlPropertyBase;
        void SetControlProperty(ControlPropertyBase property);

        /// <summary>
        /// Takes several values keyed by control name, or a single name and value.
        /// </summary>
        void SetControlValue(Dictionary<string, object> controlValues);
        void SetControlValue(string controlName, object value);
        object GetControlValue(string controlName);

        void SaveAsPicture(string fileName, SaveAsTypes saveAsType);
        string ValidateForMustInput();
        void ReleaseEventDelegate();
        void DesignTemplate();
    }
}
