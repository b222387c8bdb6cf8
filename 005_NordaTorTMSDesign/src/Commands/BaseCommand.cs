/*
 * Base class for the designer's commands, holding the control panel the command works on. Execute
 * and UnExecute forward to the ICommand members of a subclass that implements ICommand; for other
 * subclasses they do nothing. Validation goes through the virtual DoValidateCommand.
 */
using NordaTor.TMS.Design.DesignArea;

namespace NordaTor.TMS.Design.Commands
{
    /// <summary>
    /// 所有操作命令的基类
    /// </summary>
    public class BaseCommand
    {
        /// <summary>
        /// 命令操作的控件面板
        /// </summary>
        protected ControlPanel mControlPanel;

        /// <summary>
        /// 调试用的命令标识
        /// </summary>
        protected string mDebugID;

        /// <summary>
        /// 无参数构造
        /// </summary>
        public BaseCommand()
        {
            mControlPanel = null;
        }

        /// <summary>
        /// 有参数构造
        /// </summary>
        /// <param name="controlPanel">操作管理的控件面板</param>
        public BaseCommand(ControlPanel controlPanel)
        {
            mControlPanel = controlPanel;
        }

        /// <summary>
        /// 命令操作的控件面板
        /// </summary>
        public ControlPanel ControlPanel
        {
            get { return mControlPanel; }
        }

        /// <summary>
        /// 验证命令是否可以执行
        /// </summary>
        /// <returns>是否可以执行</returns>
        public bool ValidateCommand()
        {
            // Subclasses change validation by overriding DoValidateCommand; the base version
            // allows every command.
            return DoValidateCommand();
        }

        /// <summary>
        /// 具体的命令验证，由子类重载
        /// </summary>
        /// <returns>是否可以执行</returns>
        protected virtual bool DoValidateCommand()
        {
            return true;
        }

        /// <summary>
        /// 执行命令（交给子类实现的ICommand）
        /// </summary>
        public void Execute()
        {
            // The cast reaches the subclass's ICommand.Execute even when the caller holds only a
            // BaseCommand reference; a subclass without ICommand is left alone.
            ICommand command = this as ICommand;
            if (command != null)
            {
                command.Execute();
            }
        }

        /// <summary>
        /// 撤销命令（交给子类实现的ICommand）
        /// </summary>
        public void UnExecute()
        {
            // Undo is forwarded through ICommand the same way as Execute.
            ICommand command = this as ICommand;
            if (command != null)
            {
                command.UnExecute();
            }
        }
    }
}
