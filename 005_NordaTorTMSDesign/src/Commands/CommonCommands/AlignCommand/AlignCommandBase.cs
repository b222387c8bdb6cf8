/*
 * Moves the selected controls of a ControlPanel by precomputed offsets and moves them back on
 * undo. A derived class fills mSelectedControls in SetControlsPositionInfo, which the constructor
 * calls once, so target positions are fixed when the command is created, not when it runs. Execute
 * and UnExecute apply each entry's new-minus-old difference, converted with MTPHelper.MToP, then
 * raise the panel's change and move-complete events, mark it dirty and repaint.
 */
using System.Windows.Forms;
using NordaTor.TMS.Common;
using NordaTor.TMS.Design.DesignArea;


namespace NordaTor.TMS.Design.Commands.CommonCommands.AlignCommand
{
	/// <summary>
	/// 对齐命令的基类
	/// </summary>
	public class AlignCommandBase : BaseCommand, ICommand
	{
		#region Fields
		/// <summary>
		/// 与移动控件相关的控件位置信息
		/// </summary>
		protected System.Collections.Generic.List<PositionInfo> mSelectedControls;
		#endregion

		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="controlPanel">控件面板</param>
		public AlignCommandBase(ControlPanel controlPanel)
			: base(controlPanel)
		{
			// In C# this runs the derived override before any derived constructor body, so an
			// override can rely only on base state and the panel argument.
			SetControlsPositionInfo(controlPanel);
		}

		#region ICommand 成员

		/// <summary>
		/// 执行命令
		/// </summary>
		public void Execute()
		{
			// Stays null when no derived class sets it, because the base SetControlsPositionInfo
			// is empty; the command then does nothing.
			if (mSelectedControls == null)
			{
				return;
			}

			for (int i = 0, c = mSelectedControls.Count; i < c; i++)
			{
				PositionInfo pi = mSelectedControls[i];
				// Move takes a relative offset, so an entry with OldX 10 and NewX 15 shifts its
				// control by MToP(5), and UnExecute applies MToP(-5).
				pi.ReleatedControl.Move(MTPHelper.MToP(mSelectedControls[i].NewX - mSelectedControls[i].OldX), MTPHelper.MToP(mSelectedControls[i].NewY - mSelectedControls[i].OldY));
			}
			this.mControlPanel.RaiseChangeControlsPositionAndSizeEvent();
			this.ControlPanel.RaiseMoveControlCompleteEvent();
			this.mControlPanel.Cursor = Cursors.SizeAll;
			this.mControlPanel.SetDirty();
			this.mControlPanel.Refresh();
		}

		/// <summary>
		/// 撤销命令
		/// </summary>
		public void UnExecute()
		{
			if (mSelectedControls == null)
			{
				return;
			}

			for (int i = 0, c = mSelectedControls.Count; i < c; i++)
			{
				PositionInfo pi = mSelectedControls[i];
				pi.ReleatedControl.Move(MTPHelper.MToP(mSelectedControls[i].OldX - mSelectedControls[i].NewX), MTPHelper.MToP(mSelectedControls[i].OldY - mSelectedControls[i].NewY));
			}
			this.mControlPanel.RaiseChangeControlsPositionAndSizeEvent();
			this.ControlPanel.RaiseMoveControlCompleteEvent();
			this.mControlPanel.Cursor = Cursors.SizeAll;
			this.mControlPanel.SetDirty();
			this.mControlPanel.Refresh();
		}

		#endregion

		/// <summary>
		/// 设置控件的位置信息
		/// </summary>
		/// <param name="controlPanel">控件面板</param>
		protected virtual void SetControlsPositionInfo(ControlPanel controlPanel)
		{

		}

		/// <summary>
		/// 判断命令是否有效
		/// </summary>
		/// <returns>是否有效</returns>
		protected override bool DoValidateCommand()
		{
			// The command is valid only when at least one control is selected and at least one
			// selected control is unlocked.
			if (this.ControlPanel.ControlsList.SelectionCount < 1)
			{
				return false;
			}
			bool lockEnable = false;
			int Count = (int)mControlPanel.ControlsList.SelectionCount;
			for(int i = 0;i< Count;i++)
			{
				if(mControlPanel.ControlsList.GetSelectedObject(i).Locked == false )
				{
					lockEnable = true;
				}
			}
			if (!lockEnable)
			{
				return false;
			}
			return true;
		}
	}
}
