namespace NordaTor.Utility.DateTimeEx
{/*namespaceNordaTor.Utility.DateTimeEx开始。*/

    /// <summary>
    /// 日期值改变后回调函数定义。
    /// </summary>
    internal delegate void DateChangedEventHandler(DateChangedEventArgs e);

}/*namespace结束。*/
