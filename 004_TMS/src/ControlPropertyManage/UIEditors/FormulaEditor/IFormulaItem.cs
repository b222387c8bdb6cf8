/*
 * Read-only contract: each formula item exposes three string values, no setters.
 */
namespace NordaTor.TMS.Common.ControlPropertyManage.UIEditors.FormulaEditor
{
    public interface IFormulaItem
    {
        string DisplayName { get; }
        string Detail { get; }
        string Content { get; }

    }
}
