namespace NordaTor.TMS.Common
{
    /// <summary>
    /// 客票打印纸张信息
    /// </summary>
    public class TicketPrintTypeInfo
    {
        
    }
}
