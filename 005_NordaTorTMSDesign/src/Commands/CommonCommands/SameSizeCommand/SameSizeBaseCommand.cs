/*
 * Resizes recorded controls by size differences and serves as the base for commands that set
 * control sizes. The constructor calls the virtual SetControlsSizeInfo, which subclasses override
 * to fill mSizeInfoOfSelectedControls with each control's old and new size. Execute and UnExecute
 * then apply the difference in opposite directions, raise change and size-complete events, and
 * mark the panel dirty.
 */
using System;
using System.Collections.Generic;
using NordaTor.TMS.Design.DesignArea;
using NordaTor.TMS.Design.Commands.CommonCommands.AlignCommand;
using NordaTor.TMS.Common.Controls;
using System.Windows.Forms;

namespace NordaTor.TMS.Design.Commands.CommonCommands.SameSizeCommand
{
    public class SameSizeBaseCommand : BaseCommand, ICommand
    {
        /// <summary>
        /// One entry per control to resize, holding its old and new width and height.
        /// </summary>
        protected List<SizeInfo> mSizeInfoOfSelectedControls;

        /// <summary>
        /// The override runs before a subclass constructor body, so it can use only state already
        /// set by the base constructors and field initializers.
        /// </summary>
        public SameSizeBaseCommand(ControlPanel controlPanel)
            : base(controlPanel)
        {
            // 保存选中控件的大小信息
            SetControlsSizeInfo(controlPanel);
        }

        #region ICommand 成员

        public void Execute()
        {
            if (mSizeInfoOfSelectedControls == null || mSizeInfoOfSelectedControls.Count == 0)
            {
                return;
            }
            // Each control is resized by new minus old through SizeByMM: an old width of 20 and a
            // new width of 30 gives +10, and UnExecute applies -10 to return it to 20.
            for (int i = mSizeInfoOfSelectedControls.Count, j = 0; j < i; j++)
            {
                SizeInfo sizeInfo = mSizeInfoOfSelectedControls[j];
                sizeInfo.ReleatedControl.SizeByMM(mSizeInfoOfSelectedControls[j].NewWidth - mSizeInfoOfSelectedControls[j].OldWidth, mSizeInfoOfSelectedControls[j].NewHeight - mSizeInfoOfSelectedControls[j].OldHeight);
            }
            mControlPanel.RaiseChangeControlsPositionAndSizeEvent();
            ControlPanel.RaiseSizeControlCompleteEvent();
            mControlPanel.Cursor = Cursors.SizeAll; //  鼠标姿态
            mControlPanel.SetDirty();
            mControlPanel.Refresh();
        }

        public void UnExecute()
        {
            if (mSizeInfoOfSelectedControls == null || mSizeInfoOfSelectedControls.Count == 0)
            {
                return;
            }
            for (int i = mSizeInfoOfSelectedControls.Count, j = 0; j < i; j++)
            {
                SizeInfo sizeInfo = mSizeInfoOfSelectedControls[j];
                sizeInfo.ReleatedControl.SizeByMM(mSizeInfoOfSelectedControls[j].OldWidth - mSizeInfoOfSelectedControls[j].NewWidth, mSizeInfoOfSelectedControls[j].OldHeight - mSizeInfoOfSelectedControls[j].NewHeight);
            }
            mControlPanel.RaiseChangeControlsPositionAndSizeEvent();
            ControlPanel.RaiseSizeControlCompleteEvent();
            mControlPanel.Cursor = Cursors.SizeAll; //  鼠标姿态
            mControlPanel.SetDirty();
            mControlPanel.Refresh();
        }

        #endregion

        /// <summary>
        /// Empty here, so a plain SameSizeBaseCommand records nothing, and both Execute and
        /// UnExecute return at once.
        /// </summary>
        protected virtual void SetControlsSizeInfo(ControlPanel controlPanel)
        {
        }
    }
}
