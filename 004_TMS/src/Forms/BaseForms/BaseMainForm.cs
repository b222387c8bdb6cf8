namespace NordaTor.TMS.Common.Forms.BaseForms
{
    /// <summary>
    /// TMS基类主窗体
    /// </summary>
    public class BaseMainForm : BaseForm
    {
    }
}
