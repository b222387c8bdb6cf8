/*
 * Adds controls taken from the clipboard to the design panel as one undoable step and leaves
 * exactly those controls selected. Execute clears the selection, renames clashing controls, adds
 * each one and makes the first the format reference. It then raises the add, layout and after-add
 * events in that order. UnExecute selects the same controls again and deletes them through the
 * selection. Both paths mark the panel dirty and repaint it.
 */
using System.Collections.Generic;
using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Design.DesignArea;

namespace NordaTor.TMS.Design.Commands.CommonCommands
{
    /// <summary>
    /// 粘贴控件的命令
    /// </summary>
    public class PasteCommand : BaseCommand, ICommand
    {
        private List<BaseControl> mPastedControls;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="controlPanel">控件面板</param>
        /// <param name="pastedControls">从剪贴板得到的控件</param>
        public PasteCommand(ControlPanel controlPanel, List<BaseControl> pastedControls)
            : base(controlPanel)
        {
            mPastedControls = pastedControls;
        }

        #region ICommand 成员

        /// <summary>
        /// 将控件加入控件面板，并使其处于选中状态
        /// </summary>
        public void Execute()
        {
            mControlPanel.ControlsList.UnselectAll();

            BaseControl control = null;
            for (int i = 0; i < mPastedControls.Count; i++)
            {
                control = mPastedControls[i];
                control.Selected = true;
                // A pasted control whose name already exists on the panel takes the list's default
                // name for its kind instead. For example, pasting a copy next to its original gets
                // a fresh name rather than a duplicate.
                if (mControlPanel.ControlsList.NameExist(control.Name))
                {
                    control.Name = mControlPanel.ControlsList.GetDefaultNameOfControl(control);
                }
                mControlPanel.ControlsList.Add(control, mControlPanel.DR);
            }
            // Element 0 exists only when the list is non-empty, which DoValidateCommand requires.
            mControlPanel.ControlsList.SetFormatStandardObject(mPastedControls[0]);

            BaseControl[] pastedControls = mPastedControls.ToArray();
            mControlPanel.RaiseControlAddEvent(pastedControls);
            mControlPanel.RaiseChangeControlsPositionAndSizeEvent();
            mControlPanel.RaiseControlAfterAddEvent(pastedControls);

            mControlPanel.SetDirty();
            mControlPanel.Refresh();
        }

        /// <summary>
        /// 将粘贴的控件从控件面板中删除
        /// </summary>
        public void UnExecute()
        {
            // Clearing the selection first and then selecting only the pasted controls makes
            // DeleteSelection remove those controls and leave every other control in place.
            mControlPanel.ControlsList.UnselectAll();
            for (int i = 0; i < mPastedControls.Count; i++)
            {
                mPastedControls[i].Selected = true;
            }
            mControlPanel.ControlsList.DeleteSelection();

            mControlPanel.RaiseChangeControlsPositionAndSizeEvent();
            mControlPanel.RaiseControlDeletedEvent(mPastedControls.ToArray());

            mControlPanel.SetDirty();
            mControlPanel.Refresh();
        }

        #endregion

        /// <summary>
        /// 有控件可粘贴时，命令才能执行
        /// </summary>
        protected override bool DoValidateCommand()
        {
            return mPastedControls != null && mPastedControls.Count > 0;
        }
    }
}
