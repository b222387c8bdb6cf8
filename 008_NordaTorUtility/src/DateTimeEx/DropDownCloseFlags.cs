using System;

namespace NordaTor.Utility.DateTimeEx
{/*namespaceNordaTor.Utility.DateTimeEx开始。*/
    /// <summary>
    /// Values are bit flags, so CloseOnEscape | CloseOnEnter gives 3, closing on either key.
    /// </summary>
    [Flags]
    public enum DropDownCloseFlags
    {
        /// <summary>
        /// 无设置，不关闭。
        /// </summary>
        None = 0,

        /// <summary>
        /// 按ESC键时关闭。
        /// </summary>
        CloseOnEscape = 1,

        /// <summary>
        /// 回车时关闭。
        /// </summary>
        CloseOnEnter = 2,
    }
}/*namespace结束。*/
