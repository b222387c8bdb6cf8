using NordaTor.TMS.Design.DesignArea;
using NordaTor.TMS.Common.Controls;

namespace NordaTor.TMS.Design.Commands.TextCommands
{
    /// <summary>
    /// 添加文本控件的命令
    /// </summary>
    public class AddTextCommand : BaseAddControlCommand, ICommand
    {
        private TextControl mAddedText;

        /// <summary>
        /// 需要添加的文本控件
        /// </summary>
        public TextControl AddedText
        {
            get { return mAddedText; }
            set { mAddedText = value; }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="controlPanel">需要添加控件的控件面板</param>
        /// <param name="x">控件x坐标</param>
        /// <param name="y">控件y坐标</param>
        /// <param name="w">控件宽度</param>
        /// <param name="h">控件高度</param>
        public AddTextCommand(ControlPanel controlPanel, int x, int y, int w, int h)
            : base(controlPanel)
        {
            // The text control is built once here. Execute adds this instance and UnExecute
            // removes it, so undo and redo always act on the same object.
            mAddedText = new TextControl(x, y, w, h);
        }

        #region ICommand 成员

        /// <summary>
        /// 命令的执行操作
        /// </summary>
        public void Execute()
        {
            this.AddControlInitialize(mAddedText);
        }

        /// <summary>
        /// 命令的撤销操作
        /// </summary>
        public void UnExecute()
        {
            // Assumes Execute has already added mAddedText to the panel.
            this.DeleteAddControl(mAddedText);
        }

        #endregion
    }
}
