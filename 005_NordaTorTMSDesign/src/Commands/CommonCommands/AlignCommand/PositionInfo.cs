/*
 * Holds one control together with its decimal coordinates before and after a position change.
 * Outside code can only read it, because the values are set only by the constructor, and a default
 * instance has a null control and all four coordinates zero.
 */
#region using

using System.Windows.Forms;
using NordaTor.TMS.Common.Controls;

#endregion

namespace NordaTor.TMS.Design.Commands.CommonCommands.AlignCommand
{
    /// <summary>
    /// 位置元数据
    /// </summary>
    public struct PositionInfo
    {
        #region 成员变量

        /// <summary>
        /// No null check is made, so this may be null; the constructor stores whatever it is given.
        /// </summary>
        private BaseControl mReleatedControl;

        private decimal mOldX;

        private decimal mOldY;

        private decimal mNewX;

        private decimal mNewY;

        #endregion

        #region 属性

        /// <summary>
        /// 相关控件
        /// </summary>
        public BaseControl ReleatedControl
        {
            get
            {
                return mReleatedControl;
            }
        }

        /// <summary>
        /// 原位置X
        /// </summary>
        public decimal OldX
        {
            get { return this.mOldX; }
        }

        /// <summary>
        /// 原位置Y
        /// </summary>
        public decimal OldY
        {
            get { return this.mOldY; }
        }

        /// <summary>
        /// 新位置X
        /// </summary>
        public decimal NewX
        {
            get { return this.mNewX; }
        }

        /// <summary>
        /// 新位置Y
        /// </summary>
        public decimal NewY
        {
            get { return this.mNewY; }
        }
        #endregion

        #region 构造函数

        /// <summary>
        /// Takes the new point before the old one, so swapping the arguments at a call site would
        /// silently reverse the recorded change.
        /// </summary>
        public PositionInfo(BaseControl releatedControl, decimal newX, decimal newY, decimal oldX, decimal oldY)
        {
            this.mNewX = newX;
            this.mNewY = newY;
            this.mOldX = oldX;
            this.mOldY = oldY;
            this.mReleatedControl = releatedControl;
        }

        #endregion
    }
}
