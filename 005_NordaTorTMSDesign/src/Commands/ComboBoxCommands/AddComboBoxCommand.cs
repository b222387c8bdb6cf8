/*
 * Wraps the placement of one new combo box as an undoable command. The constructor builds the
 * control from its position and size, Execute hands it to the base class's AddControlInitialize,
 * and UnExecute removes that same instance with DeleteAddControl.
 */
using NordaTor.TMS.Design.DesignArea;
using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis;

namespace NordaTor.TMS.Design.Commands.ComboBoxCommands
{
    /// <summary>
    /// 添加下拉列表命令
    /// </summary>
    public class AddComboBoxCommand : BaseAddControlCommand, ICommand
    {
        private ComboBoxControl mAddedComboBox;

        /// <summary>
        /// 被添加的下拉列表。
        /// </summary>
        public ComboBoxControl AddedComboBox
        {
            get { return mAddedComboBox; }
            // Replacing the instance changes which control later Execute and UnExecute calls add
            // and remove.
            set { mAddedComboBox = value; }
        }
        #region 构造方法
        public AddComboBoxCommand
            (
                ControlPanel controlPanel, int x, int y, int w, int h
            )
            : base(controlPanel)
        {
            // The control is created once here, so every redo re-adds and every undo removes this
            // same object rather than a fresh one.
            mAddedComboBox = new ComboBoxControl(x, y, w, h);
        }
        #endregion

        #region 实现执行和取消方法
        /// <summary>
        /// 执行。
        /// </summary>
        public void Execute()
        {
            //添加控件到控件列表中
            AddControlInitialize(mAddedComboBox);
        }
        /// <summary>
        /// 取消。
        /// </summary>
        public void UnExecute()
        {
            DeleteAddControl(mAddedComboBox);
        }
        #endregion
    }
}
