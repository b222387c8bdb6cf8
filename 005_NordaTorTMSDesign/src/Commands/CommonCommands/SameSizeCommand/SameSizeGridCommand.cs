/*
 * Snaps the selected controls to the panel grid as one undoable command. During construction,
 * SetControlsSizeInfo reads each eligible selected control and stores its new and old position and
 * size, converted with MTPHelper.PToM, in two lists kept at matching indexes. For line controls,
 * the position entry holds the start point and the size entry holds the end point. Execute writes
 * the new values, UnExecute writes the old ones, and both raise move and size events, mark the
 * panel dirty and refresh it.
 */
using System;
using System.Collections.Generic;
using NordaTor.TMS.Common;
using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Design.Commands.CommonCommands.AlignCommand;
using NordaTor.TMS.Design.DesignArea;
using System.Windows.Forms;

namespace NordaTor.TMS.Design.Commands.CommonCommands.SameSizeCommand
{
    public class SameSizeGridCommand : SameSizeBaseCommand, ICommand
    {
        /// <summary>
        /// Start point or X and Y for each control, at the same index as its entry in
        /// mSizeInfoOfSelectedControls; the two lists are always added to together.
        /// </summary>
        protected List<PositionInfo> mPositionInfoOfSelectedControl;

        public SameSizeGridCommand(ControlPanel controlPanel)
            : base(controlPanel)
        {
        }

        #region ICommand 成员

        /// <summary>
        /// Hides the base Execute; because this class lists ICommand again, calls through ICommand
        /// reach this version, while a call through a SameSizeBaseCommand reference reaches the
        /// base one.
        /// </summary>
        public new void Execute()
        {
            if (mSizeInfoOfSelectedControls == null)
            {
                return;
            }
            // With no eligible controls the loop does nothing, but the events, the dirty flag and
            // the refresh still happen.
            int numSelections = mSizeInfoOfSelectedControls.Count;
            BaseControl control = null;
            LineControl lineControl = null;
            for (int i = 0; i < numSelections; i++)
            {
                PositionInfo positionInfo = mPositionInfoOfSelectedControl[i];
                control = positionInfo.ReleatedControl;
                // Lines are placed by their endpoints, so NewWidth and NewHeight are used here as
                // end coordinates, not as a size.
                if (control is LineControl)
                {
                    lineControl = (LineControl)control;
                    lineControl.StartPoint = new System.Drawing.PointF(Convert.ToSingle(mPositionInfoOfSelectedControl[i].NewX), Convert.ToSingle(mPositionInfoOfSelectedControl[i].NewY));
                    lineControl.EndPoint = new System.Drawing.PointF(Convert.ToSingle(mSizeInfoOfSelectedControls[i].NewWidth), Convert.ToSingle(mSizeInfoOfSelectedControls[i].NewHeight));
                }
                else
                {
                    // Other controls get absolute X, Y, Width and Height values, not the deltas
                    // used by the base command.
                    positionInfo.ReleatedControl.X = mPositionInfoOfSelectedControl[i].NewX;
                    positionInfo.ReleatedControl.Y = mPositionInfoOfSelectedControl[i].NewY;
                    mSizeInfoOfSelectedControls[i].ReleatedControl.Width = mSizeInfoOfSelectedControls[i].NewWidth;
                    mSizeInfoOfSelectedControls[i].ReleatedControl.Height = mSizeInfoOfSelectedControls[i].NewHeight;
                }
            }
            mControlPanel.RaiseChangeControlsPositionAndSizeEvent();
            // Both move-complete and size-complete are raised, because snapping changes position
            // and size together.
            ControlPanel.RaiseMoveControlCompleteEvent();
            ControlPanel.RaiseSizeControlCompleteEvent();
            mControlPanel.Cursor = Cursors.SizeAll; //  鼠标姿态
            mControlPanel.SetDirty();
            mControlPanel.Refresh();
        }

        public new void UnExecute()
        {
            if (mSizeInfoOfSelectedControls == null)
            {
                return;
            }
            int numSelections = mSizeInfoOfSelectedControls.Count;
            BaseControl control = null;
            LineControl lineControl = null;
            SizeInfo sizeInfo;
            PositionInfo positionInfo;
            for (int i = 0; i < numSelections; i++)
            {
                // Undo restores the absolute values captured at construction, walking the two
                // lists by the same index.
                control = mSizeInfoOfSelectedControls[i].ReleatedControl;
                sizeInfo = mSizeInfoOfSelectedControls[i];
                positionInfo = mPositionInfoOfSelectedControl[i];
                if (control is LineControl)
                {
                    lineControl = (LineControl)control;
                    lineControl.StartPoint = new System.Drawing.PointF((float)positionInfo.OldX, (float)positionInfo.OldY);
                    lineControl.EndPoint = new System.Drawing.PointF((float)sizeInfo.OldWidth, (float)sizeInfo.OldHeight);
                }
                else
                {
                    sizeInfo.ReleatedControl.X = positionInfo.OldX;
                    sizeInfo.ReleatedControl.Y = positionInfo.OldY;
                    sizeInfo.ReleatedControl.Width = sizeInfo.OldWidth;
                    sizeInfo.ReleatedControl.Height = sizeInfo.OldHeight;
                }
            }
            mControlPanel.RaiseChangeControlsPositionAndSizeEvent();
            ControlPanel.RaiseMoveControlCompleteEvent();
            ControlPanel.RaiseSizeControlCompleteEvent();
            mControlPanel.Cursor = Cursors.SizeAll; //  鼠标姿态
            mControlPanel.SetDirty();
            mControlPanel.Refresh();
        }

        #endregion

        /// <summary>
        /// Runs from the base constructor and reads the selection at that moment, so later
        /// selection changes do not alter what this command applies or undoes.
        /// </summary>
        protected override void SetControlsSizeInfo(ControlPanel controlPanel)
        {
            mSizeInfoOfSelectedControls = new List<SizeInfo>();
            mPositionInfoOfSelectedControl = new List<PositionInfo>();

            int numSelections = mControlPanel.ControlsList.SelectionCount;
            BaseControl control = null;
            for (int i = 0; i < numSelections; i++)
            {
                // Locked controls, alignment lines, and controls attached to an alignment line on
                // any side are left out and get no entries.
                control = mControlPanel.ControlsList.GetSelectedObject(i);

                // 判断对象是否需要调整
                if (!control.Locked &&
                    !(control is AlignLineControl) &&
                    control.HAlignLineBottom == null && control.HAlignLineTop == null &&
                    control.VAlignLineLeft == null && control.VAlignLineRight == null)
                {
                    // 判断是否是线控件
                    if (control is LineControl)
                    {
                        // The line's direction decides how its endpoints are snapped; the pixel
                        // endpoints are snapped, and the old values keep the unsnapped StartPoint
                        // and EndPoint.
                        LineControl lineControl = (LineControl)control;

                        decimal newX, newY, newRight, newBottom;
                        newX = newY = newRight = newBottom = 0;

                        // 线从左上到右下（或从右下到左上）
                        if ((lineControl.StartPoint.X <= lineControl.EndPoint.X &&
                            lineControl.StartPoint.Y <= lineControl.EndPoint.Y) ||
                            (lineControl.EndPoint.X <= lineControl.StartPoint.X &&
                            lineControl.EndPoint.Y <= lineControl.StartPoint.Y))
                        {
                            // 需调整
                            newX = MTPHelper.PToM(controlPanel.GetGridPositionX(lineControl.StartPointPix.X));
                            newY = MTPHelper.PToM(controlPanel.GetGridPositionY(lineControl.StartPointPix.Y));
                            newRight = MTPHelper.PToM(controlPanel.GetGridPositionX(lineControl.EndPointPix.X));
                            newBottom = MTPHelper.PToM(controlPanel.GetGridPositionY(lineControl.EndPointPix.Y));

                            // 开始点和结束点纬度位置相同时，从左上向右下错开一个单位，
                            // 否则线不会显示，但是线控件的宽度和高度属性已更新为新值
                            if (newX == newRight && newY == newBottom)
                            {
                                // When both endpoints snap to the same point, one of them is
                                // pushed one GridSize to the right and down so that the line keeps
                                // a length: the end point if the end lies right of the start,
                                // otherwise the start point.
                                if (lineControl.EndPoint.X >= lineControl.StartPoint.X)
                                {
                                    newRight += ControlPanel.GridSize;
                                    newBottom += ControlPanel.GridSize;
                                }
                                else
                                {
                                    newX += ControlPanel.GridSize;
                                    newY += ControlPanel.GridSize;
                                }
                            }
                        }
                        else
                        {
                            // 需对齐像素点
                            newX = MTPHelper.PToM(controlPanel.GetGridPositionX(
                                lineControl.StartPointPix.X) + ControlPanel.GridSizePix);
                            // For lines slanting this way, only the X values get one extra
                            // GridSizePix before snapping; the Y values are snapped as they are.
                            newY = MTPHelper.PToM(controlPanel.GetGridPositionY(lineControl.StartPointPix.Y));
                            newRight = MTPHelper.PToM(controlPanel.GetGridPositionX(
                                lineControl.EndPointPix.X) + ControlPanel.GridSizePix);
                            newBottom = MTPHelper.PToM(controlPanel.GetGridPositionY(lineControl.EndPointPix.Y));

                            // 开始点和结束点纬度位置相同时，从右上向左下错开一个单位，
                            // 否则线不会显示，但是线控件的宽度和高度属性已更新为新值
                            if (newX == newRight && newY == newBottom)
                            {
                                // If the endpoints collapse here, the end point moves one GridSize
                                // left and down when it lies below the start; otherwise the start
                                // point moves left and down.
                                if (lineControl.EndPoint.Y >= lineControl.StartPoint.Y)
                                {
                                    newRight -= ControlPanel.GridSize;
                                    newBottom += ControlPanel.GridSize;
                                }
                                else
                                {
                                    newX -= ControlPanel.GridSize;
                                    newY += ControlPanel.GridSize;
                                }
                            }
                        }
                        // 设置位置属性
                        mPositionInfoOfSelectedControl.Add(new PositionInfo(control,
                            newX, newY, Convert.ToDecimal(lineControl.StartPoint.X),
                            Convert.ToDecimal(lineControl.StartPoint.Y)));
                        // 设置大小属性
                        mSizeInfoOfSelectedControls.Add(new SizeInfo(control,
                            newRight, newBottom, Convert.ToDecimal(lineControl.EndPoint.X),
                            Convert.ToDecimal(lineControl.EndPoint.Y)));
                    }
                    else
                    {
                        // Edges are snapped in pixels from the control's Rectangle and then
                        // converted with PToM; the old values keep the control's current X, Y,
                        // Width and Height.
                        int left = controlPanel.GetGridPositionX(control.Rectangle.X);
                        int top = controlPanel.GetGridPositionY(control.Rectangle.Y);
                        int right = controlPanel.GetGridPositionX(control.Rectangle.Right);
                        int bottom = controlPanel.GetGridPositionY(control.Rectangle.Bottom);

                        // 如果指定的左和右处在同一位置，则在右边方向上再加一个网格的宽度
                        if (left == right)
                        {
                            // A control whose left and right snap to the same grid line gets one
                            // grid cell of width: left 40 and right 40 with a GridSizePix of 8
                            // become a width of PToM(8) instead of zero.
                            right += ControlPanel.GridSizePix;
                        }
                        // 如果指定的上和下处在同一位置，则在下边方向上再加一个网格的高度
                        if (top == bottom)
                        {
                            // The height gets the same treatment when top and bottom snap to the
                            // same grid line.
                            bottom += ControlPanel.GridSizePix;
                        }

                        // The size is stored as snapped right minus left and snapped bottom minus
                        // top, so the control covers the grid cells between its snapped edges.
                        mSizeInfoOfSelectedControls.Add(new SizeInfo(control,
                            MTPHelper.PToM(right - left), MTPHelper.PToM(bottom - top),
                            control.Width, control.Height));

                        mPositionInfoOfSelectedControl.Add(new PositionInfo(control,
                            MTPHelper.PToM(left), MTPHelper.PToM(top), control.X, control.Y));
                    }
                }
            }
        }
    }
}
