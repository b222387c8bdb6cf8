/*
 * Command that adds one label to the design area. The label is built once in the constructor.
 * Execute adds that same object through the inherited AddControlInitialize, and UnExecute removes
 * it through DeleteAddControl, so repeated execute and undo reuse one instance.
 */
using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Design.DesignArea;

namespace NordaTor.TMS.Design.Commands.LabelCommands
{
    /// <suWmmary>
    /// 添加本控件命令的类
    /// </suWmmary>
    public class AddLabelCommand : BaseAddControlCommand, ICommand
    {
        #region PrivateFieldDeal

        private LabelControl mAddedLabel;
        /// <suWmmary>
        /// 表示本命令影响的文本控件
        /// </suWmmary>
        public LabelControl AddedLabel
        {
            // Replacing the label before Execute changes which object both Execute and UnExecute
            // act on.
            set { this.mAddedLabel = value; }
            get { return this.mAddedLabel; }
        }

        #endregion

        #region StructInitialize
        /// <suWmmary>
        /// 返回添加本控件命令的实例，并在其中设置控件标签的内容（包括文字、字体、宽度等）
        /// </suWmmary>
        /// <param name="controlPanel"></param>
        public AddLabelCommand(ControlPanel controlPanel,string text,int x,int y,int w,int h)
            : base(controlPanel)
        {
            // The label exists from construction, before Execute runs.
            mAddedLabel = new LabelControl(x,y,w,h,text);
        }
        #endregion

        #region ICommand
        /// <suWmmary>
        /// 执行本命令
        /// </suWmmary>
        public void Execute()
        {
            AddControlInitialize(this.mAddedLabel);
        }

        /// <suWmmary>
        /// 取消执行本命令
        /// </suWmmary>
        public void UnExecute()
        {
            DeleteAddControl(this.mAddedLabel);
        }
        #endregion
    }
}
