/*
 * Adds a new align line to a control panel as an undoable command. The constructor builds the line
 * once, so Execute and UnExecute work on the same instance and can be repeated for redo and undo.
 */
using System;
using NordaTor.TMS.Common;
using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Design.DesignArea;

namespace NordaTor.TMS.Design.Commands.AlignLineCommands
{
    /// <summary>
    /// 添加对齐线的命令
    /// </summary>
    public class AddAlignLineCommand : BaseCommand, ICommand
    {
        private AlignLineControl mAddedAlignLineControl;

        /// <summary>
        /// 需要添加的对齐线
        /// </summary>
        public AlignLineControl AddedAlignLineControl
        {
            get { return mAddedAlignLineControl; }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="controlPanel">需要添加对齐线的控件面板</param>
        /// <param name="alignType">对齐线的方向</param>
        public AddAlignLineCommand(ControlPanel controlPanel, AlignTypes alignType)
            : base(controlPanel)
        {
            //位置为-1时，由控件面板确定对齐线的位置；设置标识的同时生成对齐线的名称
            int length = alignType == AlignTypes.Horizontal ? controlPanel.Width : controlPanel.Height;
            // The line's length spans the panel's width for a horizontal line and its height
            // otherwise.
            mAddedAlignLineControl = new AlignLineControl(alignType, -1, length, "");
            // The ID is a GUID written as 32 hex digits without hyphens; it is fixed here, so each
            // redo puts back the same line with the same ID.
            mAddedAlignLineControl.AlignLineID = Guid.NewGuid().ToString("N");
        }

        #region ICommand 成员

        /// <summary>
        /// 添加对齐线
        /// </summary>
        public void Execute()
        {
            // Everything else is unselected first, so after the add only the new line is selected.
            mControlPanel.ControlsList.UnselectAll();
            mAddedAlignLineControl.Selected = true;
            mControlPanel.AddNewAlignLine(mAddedAlignLineControl);

            // Listeners are told only after the line is in the panel, and then the panel is marked
            // dirty and repainted.
            mControlPanel.RaiseControlAddEvent(new BaseControl[] { mAddedAlignLineControl });
            mControlPanel.SetDirty();
            mControlPanel.Refresh();
        }

        /// <summary>
        /// 删除添加的对齐线
        /// </summary>
        public void UnExecute()
        {
            // Undo removes exactly the instance that Execute added.
            mControlPanel.DeleteAlignLine(mAddedAlignLineControl);

            mControlPanel.RaiseControlDeletedEvent(new BaseControl[] { mAddedAlignLineControl });
            mControlPanel.SetDirty();
            mControlPanel.Refresh();
        }

        #endregion
    }
}
