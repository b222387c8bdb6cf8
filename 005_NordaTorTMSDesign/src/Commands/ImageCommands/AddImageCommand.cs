using NordaTor.TMS.Design.DesignArea;
using NordaTor.TMS.Common.Controls;

namespace NordaTor.TMS.Design.Commands.ImageCommands
{
    /// <summary>
    /// 添加图像控件的命令
    /// </summary>
    public class AddImageCommand : BaseAddControlCommand, ICommand
    {
        /// <summary>
        /// Created once in the constructor, so execute, undo and redo all handle the same instance.
        /// AddedImage may replace it before Execute.
        /// </summary>
        private ImageControl mAddedImage;

        /// <summary>
        /// 需要添加的图像控件
        /// </summary>
        public ImageControl AddedImage
        {
            get { return mAddedImage; }
            set { mAddedImage = value; }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="controlPanel">需要添加控件的控件面板</param>
        /// <param name="x">控件x坐标</param>
        /// <param name="y">控件y坐标</param>
        /// <param name="w">控件宽度</param>
        /// <param name="h">控件高度</param>
        public AddImageCommand(ControlPanel controlPanel, int x, int y, int w, int h)
            : base(controlPanel)
        {
            mAddedImage = new ImageControl(x, y, w, h);
        }

        #region ICommand 成员

        /// <summary>
        /// 命令的执行操作
        /// </summary>
        public void Execute()
        {
            this.AddControlInitialize(mAddedImage);
        }

        /// <summary>
        /// 命令的撤销操作
        /// </summary>
        public void UnExecute()
        {
            // Undo removes the same instance that Execute added.
            this.DeleteAddControl(mAddedImage);
        }

        #endregion
    }
}
