/*
 * Value type holding one control together with its size before and after a same-size change. All
 * fields are set only in the constructor and exposed through getters without setters.
 */
using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Design.DesignArea;

namespace NordaTor.TMS.Design.Commands.CommonCommands.SameSizeCommand
{
    /// <summary>
    /// 同等大小信息类
    /// 
    /// 功能：包含控件原始大小和要统一的控件大小
    /// </summary>
    public struct SizeInfo
    {
        #region FieldDeal
        /// <summary>
        /// Old and new pairs are both kept, so each entry carries the size before the change as
        /// well as the target size.
        /// </summary>
        private decimal mOldWidth;
        public decimal OldWidth
        {
            get { return this.mOldWidth; }
        }

        private decimal mOldHeight;
        public decimal OldHeight
        {
            get { return this.mOldHeight; }
        }

        private decimal mNewWidth;
        public decimal NewWidth
        {
            get { return this.mNewWidth; }
        }

        private decimal mNewHeight;
        public decimal NewHeight
        {
            get { return this.mNewHeight; }
        }

        /// <summary>
        /// The control the sizes belong to. A default-constructed SizeInfo leaves it null and all
        /// sizes at 0.
        /// </summary>
        private BaseControl mReleatedControl;
        public BaseControl ReleatedControl
        {
            get { return this.mReleatedControl; }
        }
        #endregion

        /// <summary>
        /// 同等大小信息类
        /// </summary>
        /// <param name="releatedControl">相关的控件</param>
        /// <param name="newWidth">新的宽度</param>
        /// <param name="newHeight">新的高度</param>
        public SizeInfo(BaseControl releatedControl, decimal newWidth, decimal newHeight,
            decimal oldWidth,decimal oldHeight)
        {
            // Parameter order is new width, new height, old width, old height, which differs from
            // the field order, so callers must pass the new pair first.
            this.mReleatedControl = releatedControl;
            this.mOldWidth = oldWidth;
            this.mOldHeight = oldHeight;
            this.mNewWidth = newWidth;
            this.mNewHeight = newHeight;
        }
    }
}
