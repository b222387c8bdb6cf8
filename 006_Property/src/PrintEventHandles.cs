namespace NordaTor.TMS.DevLibrary
{
    /// <summary>
    /// 打印/预览票据之前发生的事件的处理方法。
    /// </summary>
    public delegate void BeforePrintEventHandle(BeforePrintArgs e);

    /// <summary>
    /// 打印/预览一页票据之前发生的事件的处理方法。
    /// </summary>
    public delegate void BeforePrintOnePageEventHandle(BeforePrintOnePageArgs e);

    /// <summary>
    /// 打印/预览一页票据之后发生的事件的处理方法。
    /// </summary>
    public delegate void AfterPrintOnePageEventHandle(AfterPrintOnePageArgs e);

    /// <summary>
    /// 打印/预览票据之后发生的事件的处理方法。
    /// </summary>
    public delegate void AfterPrintEventHandle(AfterPrintArgs e);

    /// <summary>
    /// 打印/预览出现错误时发生的事件的处理方法。
    /// </summary>
    public delegate void PrintErrorEventHandle(PrintErrorArgs e);
}
