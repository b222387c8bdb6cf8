namespace NordaTor.Utility.DateTimeEx
{/*namespaceNordaTor.Utility.DateTimeEx开始。*/

    /// <summary>
    /// DateTimeEx类型对象ToString的格式化方式。
    /// </summary>
    public enum DateTimeExFormats 
    {
        /// <summary>
        /// yyyy-MM-dd
        /// </summary>
        yyyy_MM_dd,

        /// <summary>
        /// yyyy年MM月dd日
        /// </summary>
        yyyyWMMWddW,

        /// <summary>
        /// MM
        /// </summary>
        MM
    }/*DateTimeExFormats类结束。*/

}/*namespace结束。*/
