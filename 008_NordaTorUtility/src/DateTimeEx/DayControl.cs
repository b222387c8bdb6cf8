using System.Windows.Forms;

namespace NordaTor.Utility.DateTimeEx
{/*namespaceNordaTor.Utility.DateTimeEx开始。*/

    /// <summary>
    /// 增加控件的回调函数声明。
    /// </summary>
    public delegate void AddControlDelegate();

    /// <summary>
    /// 绘制日期控件的方式。
    /// </summary>
    ///<remarks>
    ///<para>描述日期控件时使用的绘制方式。</para>
    ///</remarks>
    public enum ControlDrawStyle
    {
        /// <summary>
        /// 正常状态。
        /// </summary>
        Normal = 1,

        /// <summary>
        /// 被按下状态。
        /// </summary>
        Pressed = 2,

        /// <summary>
        /// 活化状态。
        /// </summary>
        Hot = 3,

        /// <summary>
        /// 禁用状态。
        /// </summary>
        Disabled = 4
    }/*ControlDrawStyle类结束。*/

}/*namespace结束。*/
