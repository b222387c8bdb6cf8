/*
 * Vertical counterpart of the horizontal interval command: it orders the selection by Y, detaches
 * each control from any top or bottom horizontal align line, and computes a new Y for each control
 * while keeping X. Un-absorb commands run at once during construction and are recorded in
 * AbsUnCmdList for the base Execute and UnExecute. Subclasses choose the gap with GetInterval,
 * each new top with GetDONewTop and the fixed sorted indexes with GetConditionOfLock. V_DZCommand
 * fixes only index 0 and keeps GetInterval returning 0.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using NordaTor.TMS.Common;
using NordaTor.TMS.Design.DesignArea;
using NordaTor.TMS.Design.Commands.CommonCommands.AlignCommand;
using NordaTor.TMS.Common.Controls;


namespace NordaTor.TMS.Design.Commands.CommonCommands.IntervalCommand
{
    /// <summary>
    /// 对象之间垂直间距相等的命令
    /// </summary>
    public class VIntervalBaseCommand : IntervalBaseCommand, ICommand
    {
        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="controlPanel">控件面板</param>
        public VIntervalBaseCommand(ControlPanel controlPanel) : base(controlPanel) {}

        /// <summary>
        /// 设置控件的位置信息
        /// </summary>
        /// <param name="controlPanel">控件面板</param>
        protected override void SetControlsPositionInfo(ControlPanel controlPanel)
        {
            // Reset first, so the early return leaves an empty list that Execute skips.
            this.mSelectedControls = new ArrayList();
            int selCount = (int )(this.mControlPanel.ControlsList.SelectionCount);
            ArrayList controlSorted = new ArrayList();
            BaseControl bc = null;
            for (int i = 0; i < selCount; i++)
            {
                //取得一个控件
                bc = this.mControlPanel.ControlsList.GetSelectedObject(i);
                //如果当前是第一个控件，直接插入序列中
                if (i == 0)
                {
                    controlSorted.Add(bc);
                    // Each selected control, first or not, is detached from its top and bottom
                    // align lines during construction, before the command is executed.
                    UnAbsorptTop(controlPanel, bc, this.AbsUnCmdList);
                    UnAbsorptBottom(controlPanel, bc, this.AbsUnCmdList);
                    continue;
                }
                /******************************************************
                 * 如果当前控件在controlSorted序列最后一个控件下方，
                 * 就把当前控件插入序列尾部，
                 * 否则就找到合适位置将它插入
                 * *****************************************************/
                bool inserted = false;//标签标示当前控件是否已经插入
                for (int j = 0; j < controlSorted.Count; j++)
                {
                    // Insertion sort on Y (not Rectangle.Y): a control goes before the first
                    // sorted one with equal or greater Y. Y values 40, 10, 25 in selection order
                    // end up as 10, 25, 40, and ties put the later-selected control first.
                    if (bc.Y <= ((BaseControl)controlSorted[j]).Y )
                    {
                        controlSorted.Insert(j, bc);
                        inserted = true;
                        UnAbsorptTop(controlPanel, bc, this.AbsUnCmdList);
                        UnAbsorptBottom(controlPanel, bc, this.AbsUnCmdList);
                        break;
                    }
                }
                if (!inserted)
                {
                    controlSorted.Add(bc);
                    UnAbsorptTop(controlPanel, bc, this.AbsUnCmdList);
                    UnAbsorptBottom(controlPanel, bc, this.AbsUnCmdList);
                }
            }
            // With fewer than two sorted controls, no positions are computed.
            if (controlSorted.Count < 2)
            {
                return;
            }
            //底部Y坐标
            decimal bottomY = ((BaseControl)controlSorted[0]).Y;
            //顶部Y坐标
            decimal topY = ((BaseControl)controlSorted[controlSorted.Count - 1]).Y;

            //控件高度和
            decimal heightSum = 0;
            //高度和
            for (int i = 0; i < controlSorted.Count - 1; i++)
            {
                // bottomY holds the smallest Y (the first sorted control) and topY the largest.
                // heightSum adds the heights of all but the last sorted control, matching a span
                // that ends at the last control's Y. Heights 15, 20, 30 give heightSum 35.
                heightSum += ((BaseControl)controlSorted[i]).Height;
            }
            //间距
            decimal V_interval = GetInterval(topY, bottomY, heightSum, controlSorted.Count);

            //把各个控件的位置信息加入mSelecteControls
            this.mSelectedControls = new ArrayList();
            // V_interval was computed with the largest Y passed first and the smallest second, the
            // same order as (rightX, leftX) in the horizontal command.
            for (int i = 0; i < controlSorted.Count; i++)
            {
                bc=(BaseControl)controlSorted[i];
                // Fixed indexes keep NewY equal to OldY. Every other index reads the previous
                // entry, which must already exist, so an override has to fix index 0.
                if (GetConditionOfLock(i, controlSorted.Count))//第一个和最后一个位置不变
                {
                    this.mSelectedControls.Add(new PositionInfo(bc, bc.X, bc.Y, bc.X, bc.Y));
                }
                else
                {
                    //得到上一个控件
                    PositionInfo pi = (PositionInfo)mSelectedControls[mSelectedControls.Count - 1];
                    // Passes the previous entry's new Y and height, so positions chain from those
                    // already computed. With V_DZCommand the result is the control's own Y plus
                    // its sorted index: Y values 10, 25, 40 become 10, 26, 42.
                    decimal newCurY = GetDONewTop(pi.NewY,pi.ReleatedControl.Height , bc.Y, V_interval, i, controlSorted.Count);
                    this.mSelectedControls.Add(new PositionInfo(bc, bc.X, newCurY, bc.X, bc.Y));     
                }
            }
            
        }

        /// <summary>
        /// 计算间距的函数
        /// 重写这个函数可以根据不同的需求计算出不同的间距。
        /// </summary>
        /// <param name="bottomY">最底部DO的Y坐标</param>
        /// <param name="topY">最顶部DO的Y坐标</param>
        /// <param name="heightSum">所有DO高度和</param>
        /// <param name="sortedDOCount">DO的个数</param>
        /// <returns>结果间距</returns>
        protected virtual decimal GetInterval(decimal bottomY, decimal topY, decimal heightSum, int sortedDOCount)
        {
            // Returns 0 unless overridden; V_DZCommand keeps this default.
            return 0;
        }

        /// <summary>
        /// 计算dataObject的新起始点Y坐标 (对象按排序后有替换位置的操作所以需要排序后的序号)
        /// </summary>
        /// <param name="preDONewTop">上一个dataObject的新起始点Y坐标</param>
        /// <param name="preDOHeight">上一个dataObject的高度</param>
        /// <param name="curDOTop">当前dataObject起始点Y坐标</param>
        /// <param name="interval">计算的固定间距</param>
        /// <param name="sno">dataObject的排序后序列号</param>
        /// <param name="controlsCount">选中的DO数量</param>
        /// <returns>结果坐标</returns>
        protected virtual decimal GetDONewTop(decimal preDONewTop, decimal preDOHeight, decimal curDOTop, decimal interval, int sno, int controlsCount)
        {
            return 0;
        }
        /// <summary>
        /// false:平均分配整条线外边缘间距
        /// true:第一个和最后一个控件位置不变
        /// </summary>
        /// <returns></returns>
        protected virtual bool GetConditionOfLock(int i, int sortControlCount)
        {
            // Throws unless overridden, so every concrete subclass must name its fixed indexes.
            throw new System.NotImplementedException("GetConditionOfLock 函数需要由子类重写，由子类决定哪几个控件位置固定");
        }

        /// <summary>
        ///  解除控件的上吸收信息
        /// </summary>
        /// <param name="controlPanel">控件面板</param>
        /// <param name="control">控件</param>
        /// <param name="absUnCmdList">解除吸收信息的命令集合</param>
        private void UnAbsorptTop(ControlPanel controlPanel, BaseControl control, List<AlignLineAbsCommand> absUnCmdList)
        {
            // Executes the un-absorb at once and records it, so the base class can run it again on
            // Execute and reverse it on UnExecute.
            if (control.HAlignLineTop != null)
            {
                AlignLineAbsCommand cmd = new AlignLineAbsCommand(controlPanel,
                                                    AbsorptTypes.UnAbsorpt,
                                                    control.HAlignLineTop,
                                                    control,
                                                    ABSFXs.Top);
                cmd.Execute();
                absUnCmdList.Add(cmd);
            }
        }

        /// <summary>
        ///  解除控件的下吸收信息
        /// </summary>
        /// <param name="controlPanel">控件面板</param>
        /// <param name="control">控件</param>
        /// <param name="absUnCmdList">解除吸收信息的命令集合</param>
        private void UnAbsorptBottom(ControlPanel controlPanel, BaseControl control, List<AlignLineAbsCommand> absUnCmdList)
        {
            // Same as UnAbsorptTop, but for the bottom align line with ABSFXs.Bottom.
            if (control.HAlignLineBottom != null)
            {
                AlignLineAbsCommand cmd = new AlignLineAbsCommand(controlPanel,
                                                    AbsorptTypes.UnAbsorpt,
                                                    control.HAlignLineBottom,
                                                    control,
                                                    ABSFXs.Bottom);
                cmd.Execute();
                absUnCmdList.Add(cmd);
            }
        }
    }
}
