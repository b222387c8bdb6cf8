/*
 * Snaps eligible selected controls to the panel's nearest grid position. Each control's Rectangle
 * position is snapped, converted with MTPHelper.PToM and stored as the new coordinates, with the
 * current X and Y as the old ones, so the base Execute moves the control by the difference.
 */
using System.Collections.Generic;
using System.Drawing;
using NordaTor.TMS.Design.DesignArea;


namespace NordaTor.TMS.Design.Commands.CommonCommands.AlignCommand
{
	/// <summary>
	/// 对象对齐网格命令
	/// </summary>
	public class AlignToGridCommand : AlignCommandBase, ICommand
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="controlPanel">控件面板</param>
		public AlignToGridCommand(ControlPanel controlPanel) : base(controlPanel) {}

		/// <summary>
		/// 设置控件的位置信息
		/// </summary>
		/// <param name="controlPanel">控件面板</param>
		protected override void SetControlsPositionInfo(ControlPanel controlPanel)
		{
			mSelectedControls = new List<AlignCommand.PositionInfo>();
			int count = mControlPanel.ControlsList.SelectionCount;
            NordaTor.TMS.Common.Controls.BaseControl controlTemp = null;
			for (int i = 0; i < count ; i++)
			{
				//控件未锁定且未吸附到对齐线时才能移动
                controlTemp = mControlPanel.ControlsList.GetSelectedObject(i);
				// Locked controls and controls attached to any of the four align lines get no
				// entry at all, so Execute and UnExecute leave them where they are.
				if (controlTemp.Locked!=true
                    &&controlTemp.HAlignLineBottom == null
					&&controlTemp.HAlignLineTop== null
                    &&controlTemp.VAlignLineLeft == null
                    &&controlTemp.VAlignLineRight == null)
				{
                    mSelectedControls.Add(new PositionInfo(controlTemp,
						NordaTor.TMS.Common.MTPHelper.PToM(controlPanel.GetNearGridPositonX(controlTemp.Rectangle.X)),
						NordaTor.TMS.Common.MTPHelper.PToM(controlPanel.GetNearGridPositonY(controlTemp.Rectangle.Y)), 
                        controlTemp.X,
                        controlTemp.Y));
				}
			}
		}
	}
}
