/*
 * Attaches a control to an alignment line or detaches it, as a reversible command on a
 * ControlPanel. The constructor fixes four things: the line, the control, the direction, and
 * whether the forward action attaches or detaches. Execute runs that action and UnExecute runs the
 * opposite one, so the same two private helpers serve both. Attaching records the control in the
 * line's RelatedControls under the control's Name and points the control's matching line property
 * at the line; detaching removes that entry and clears that property.
 */
using System.Collections.Generic;
using NordaTor.TMS.Design.DesignArea;
using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Common;
using NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis;
using NordaTor.TMS.Common.ControlPropertyManage;

namespace NordaTor.TMS.Design.Commands.CommonCommands
{
    /// <summary>
    /// 對齊線吸附命令
    /// </summary>
    public class AlignLineAbsCommand :BaseCommand, ICommand
    {
        private AlignLineControl mDrawAlignLine;
        internal AlignLineControl DrawAlignLine
        {
            get { return mDrawAlignLine;}
        }

        private BaseControl mRelateControl;
        public BaseControl RelateControl
        {
            get { return mRelateControl; }
        }

        /// <summary>
        /// Chooses the forward action: Absorpt means Execute attaches and UnExecute detaches; any
        /// other value swaps the two.
        /// </summary>
        private AbsorptTypes mAbsorptType;
        public AbsorptTypes AbsorptType
        {
            get { return mAbsorptType; }
        }

        /// <summary>
        /// Selects which of the control's four line properties is touched; only Left and Right take
        /// effect for a vertical line, and only Top and Bottom for any other line.
        /// </summary>
        private ABSFXs mAbsFX;
        public ABSFXs AbsFX
        {
            get { return mAbsFX; }
        }

        /// <summary>
        /// 構造函數
        /// </summary>
        /// <param name="absorptType">吸附類型</param>
        /// <param name="drawAlignLine">繪製的對齊線</param>
        /// <param name="relateControl">關聯的控件</param>
        /// <param name="absFX">吸附方向</param>
        public AlignLineAbsCommand(ControlPanel controlPanel, AbsorptTypes absorptType, AlignLineControl drawAlignLine, BaseControl relateControl, ABSFXs absFX)
            :base(controlPanel)
		{
            this.mAbsorptType = absorptType;
            this.mDrawAlignLine = drawAlignLine;
            this.mRelateControl = relateControl;
            this.mAbsFX = absFX;
        }

        #region ICommand 成員

        /// <summary>
        /// 執行命令
        /// </summary>
        public void Execute()
        {
            if (mAbsorptType == AbsorptTypes.Absorpt)
            {
                Absorpt();
                return;
            }

            UnAbsorpt();
			
        }

        /// <summary>
        /// 取消
        /// </summary>
        public void UnExecute()
        {
            if (mAbsorptType==AbsorptTypes.Absorpt)
            {
                UnAbsorpt();
                return;
            }

            Absorpt();
        }
        #endregion

        /// <summary>
        /// 執行吸附
        /// </summary>
        private void Absorpt()
        {
            // The membership check is by control name, so a control whose name is already present
            // is skipped entirely, including its line property; another control with the same name
            // cannot attach to this line.
            if(!mDrawAlignLine.RelatedControls.ContainsKey(mRelateControl.Name))
            {
                #region 執行吸附
                //加入關聯控件集合
                mDrawAlignLine.RelatedControls.Add(mRelateControl.Name, mRelateControl);
                // Any line that is not Vertical is treated as horizontal. A direction that does
                // not match the orientation, such as Top on a vertical line, still adds the
                // control to RelatedControls but sets no property.
                if (mDrawAlignLine.AlighType == AlignTypes.Vertical)
                {
                    if (mAbsFX == ABSFXs.Left)
                    {
                        mRelateControl.VAlignLineLeft = mDrawAlignLine;
                    }
                    else if (mAbsFX == ABSFXs.Right)
                    {
                        mRelateControl.VAlignLineRight = mDrawAlignLine;
                    }
                }
                else
                {
                    if (mAbsFX == ABSFXs.Top)
                    {
                        mRelateControl.HAlignLineTop = mDrawAlignLine;
                    }
                    else if (mAbsFX == ABSFXs.Bottom)
                    {
                        mRelateControl.HAlignLineBottom = mDrawAlignLine;
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// 執行吸附取消
        /// </summary>
        private void UnAbsorpt()
        {

            // Removes by name without first checking membership, then clears the property picked
            // by the same orientation and direction rules that Absorpt uses to set it.
            mDrawAlignLine.RelatedControls.Remove(mRelateControl.Name);
            if (mDrawAlignLine.AlighType == AlignTypes.Vertical)
            {
                if (mAbsFX == ABSFXs.Left)
                {
                    mRelateControl.VAlignLineLeft = null;
                }
                else if (mAbsFX == ABSFXs.Right)
                {
                    mRelateControl.VAlignLineRight = null;
                }
            }
            else
            {
                if (mAbsFX == ABSFXs.Top)
                {
                    mRelateControl.HAlignLineTop = null;
                }
                else if (mAbsFX == ABSFXs.Bottom)
                {
                    mRelateControl.HAlignLineBottom = null;
                }
            }
        }
    }
}
