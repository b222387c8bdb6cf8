namespace NordaTor.TMS.Design.Commands
{
    /// <summary>
    /// 备忘录模式中的Command模式接口
    /// </summary>
    public interface ICommand
    {
        /// <summary>
        /// 执行命令
        /// </summary>
        void Execute();

        /// <summary>
        /// 撤销命令
        /// </summary>
        void UnExecute();
    }
}
