/*
 * Command that adds one line control to the design area. The line is built once in the constructor
 * from the two coordinate pairs. Execute adds it through the inherited AddControlInitialize, and
 * UnExecute removes it through DeleteAddControl, so execute and undo reuse the same instance.
 */
using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Design.DesignArea;

namespace NordaTor.TMS.Design.Commands.LineCommands
{
    /// <summary>
    /// 添加本控件命令的类
    /// </summary>
    public class AddLineCommand : BaseAddControlCommand, ICommand
    {
        #region PrivateFieldDeal

        private LineControl mAddedLineControl;
        /// <summary>
        /// 表示本命令影响的线条控件
        /// </summary>
        public LineControl AddedLineControl
        {
            // Replacing the line before Execute changes which object both Execute and UnExecute
            // act on.
            set { this.mAddedLineControl = value; }
            get { return this.mAddedLineControl; }
        }

        #endregion

        #region StructInitialize
        /// <summary>
        /// 返回添加本控件命令的实例，并在其中设置控件标签的内容（包括文字、字体、宽度等）
        /// </summary>
        /// <param name="controlPanel"></param>
        public AddLineCommand(ControlPanel controlPanel,int x1,int y1,int x2,int y2)
            : base(controlPanel)
        {
            // The control is created here, not in Execute, so UnExecute and a later Execute work
            // on this same object.
            this.mAddedLineControl = new LineControl(x1,y1,x2,y2);
        }
        #endregion

        #region ICommand
        /// <summary>
        /// 执行本命令
        /// </summary>
        public void Execute()
        {
            AddControlInitialize(this.mAddedLineControl);
        }

        /// <summary>
        /// 取消执行本命令
        /// </summary>
        public void UnExecute()
        {
            DeleteAddControl(this.mAddedLineControl);
        }
        #endregion
    }
}
