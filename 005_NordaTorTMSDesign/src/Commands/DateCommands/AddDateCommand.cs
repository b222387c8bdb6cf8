using NordaTor.TMS.Design.DesignArea;
using NordaTor.TMS.Common.Controls;

namespace NordaTor.TMS.Design.Commands.DateCommands
{
    /// <summary>
    /// 添加日期控件的命令
    /// </summary>
    public class AddDateCommand : BaseAddControlCommand, ICommand
    {
        private DateControl mAddedDate;

        /// <summary>
        /// 需要添加的日期控件
        /// </summary>
        public DateControl AddedDate
        {
            get { return mAddedDate; }
            set { mAddedDate = value; }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="controlPanel">需要添加控件的控件面板</param>
        /// <param name="x">控件x坐标</param>
        /// <param name="y">控件y坐标</param>
        /// <param name="w">控件宽度</param>
        /// <param name="h">控件高度</param>
        public AddDateCommand(ControlPanel controlPanel, int x, int y, int w, int h)
            : base(controlPanel)
        {
            // The control is created once here, so execute, undo and redo all work on this same
            // instance. AddedDate can replace it before Execute.
            mAddedDate = new DateControl(x, y, w, h);
        }

        #region ICommand 成员

        /// <summary>
        /// 命令的执行操作
        /// </summary>
        public void Execute()
        {
            this.AddControlInitialize(mAddedDate);
        }

        /// <summary>
        /// 命令的撤销操作
        /// </summary>
        public void UnExecute()
        {
            // Undo removes the exact instance that Execute added, so both must see the same
            // reference.
            this.DeleteAddControl(mAddedDate);
        }

        #endregion
    }
}
