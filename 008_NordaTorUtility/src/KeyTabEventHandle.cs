namespace NordaTor.Utility
{
    /// <summary>
    /// 处理Tab事件的回调函数定义。
    /// </summary>
    public delegate void KeyTabEvnetHandle();


}/*namespace NordaTor.Utility结束。*/
