/*
 * Base for a design-area container that shows a control panel behind top and left rulers, with
 * right and bottom scroll bars and a corner panel. Subclasses supply the real panel, scroll bars,
 * ruler panels, and the panel's offset and size by overriding the virtual members; the base
 * versions return null or 0, ignore writes, or throw.
 * SetScrollVisibleAndControlPanelBackgroundSize compares the container and panel sizes to decide
 * which bars to show, and sizes the visible area. SetScrollPosition places the bars at the edges.
 * DisplayControlPanelRectangle moves the view through SetLeftPosition and SetTopPosition, which
 * store the offset as zero or a negative ControlPanelLeft or ControlPanelTop and repaint the
 * matching ruler.
 */
using System;
using System.Windows.Forms;
using NordaTor.TMS.Common.DesignArea;

namespace NordaTor.TMS.Common.DesignArea
{
    /// <summary>
    /// 设计区域面板容器控件。
    /// </summary>
    public class BasePanelContainer : UserControl
    {
        /// <summary>
        /// The ruler drawing start positions are only stored here; nothing in this class reads
        /// them.
        /// </summary>
        private int mRoleTopDrawStartPosition = 0;
        private int mRoleLeftDrawStartPosition = 0;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 顶部标尺的绘制起始位置。
        /// </summary>
        public int RoleTopDrawStartPosition
        {
            get
            {
                return mRoleTopDrawStartPosition;
            }
            set
            {
                mRoleTopDrawStartPosition = value; 
            }
        }

        /// <summary>
        /// 左部标尺的绘制起始位置。
        /// </summary>
        public int RoleLeftDrawStartPosition
        {
            get
            {
                return mRoleLeftDrawStartPosition;
            }
            set
            {
                mRoleLeftDrawStartPosition = value; 
            }
        }
        
        /// <summary>
        /// 获取控件面板控件。
        /// </summary>
        protected virtual BaseControlPanel ControlPanelControl 
        {
            // The base has no panel, so any member that reads ControlPanelControl throws unless a
            // subclass overrides this. That includes the right and bottom positions and the
            // scroll-bar sizing.
            get { throw new NotImplementedException("ControlPanelControl属性未被实现。"); }
        }

        /// <summary>
        /// 获取控件面板控件的右边界位置。
        /// </summary>
        protected int ControlPanelRightPosition
        {
            // The panel's right edge, measured from the container's left edge past the left ruler;
            // for example, RuleSize 36 and a panel 800 wide give 836.
            get { return RuleSize + ControlPanelControl.Width; }
        }

        /// <summary>
        /// 获取控件面板控件的下边界位置。
        /// </summary>
        protected int ControlPanelBottomPosition
        {
            get { return RuleSize + ControlPanelControl.Height; }
        }

        /// <summary>
        /// Width and height from an earlier layout. SetScrollVisibleAndControlPanelBackgroundSize
        /// reads them to measure how much the container grew or shrank, but does not update them.
        /// </summary>
        private int mPreWidth;

        /// <summary>
        /// 获取或设置前一次主窗体的大小。
        /// </summary>
        protected int PreWidth
        {
            get { return mPreWidth; }
            set { mPreWidth = value; }
        }

        private int mPreHeight;

        /// <summary>
        /// 获取或设置前一次主窗体的大小。
        /// </summary>
        protected int PreHeight
        {
            get { return mPreHeight; }
            set { mPreHeight = value; }
        }

        /// <summary>
        /// 获取滚动条大小。
        /// </summary>
        protected int ScrollBarSize
        {
            get
            {
                // Fixed thickness used for both scroll bars and the corner panel.
                return 16;
            }
        }

        /// <summary>
        /// 标尺大小
        /// </summary>
        protected virtual int RuleSize
        {
            // Ruler thickness, which can be overridden; every layout calculation adds or subtracts
            // it once per axis.
            get { return 36; }
        }

        /// <summary>
        /// 获取或设置控件面板的横向滚动位置。
        /// </summary>
        protected virtual int ControlPanelLeft 
        {
            // Horizontal offset of the panel. Scrolling keeps it at zero or below, so -120 means
            // the panel is shifted left by 120. The base getter returns 0 and the setter discards
            // the value, so scrolling has no effect until a subclass overrides it.
            get { return 0; }
            set { }
        }

        /// <summary>
        /// 获取或设置控件面板的纵向滚动位置。
        /// </summary>
        protected virtual int ControlPanelTop 
        {
            // Vertical counterpart of ControlPanelLeft, with the same base behaviour.
            get { return 0; }
            set { }
        }

        /// <summary>
        /// 获取或设置控件面板控件的宽。
        /// </summary>
        protected virtual int ControlPanelWidth
        {
            // Read only in the resize tests of SetScrollVisibleAndControlPanelBackgroundSize.
            get { return 0; }
            set { }
        }

        /// <summary>
        /// 获取或设置控件面板控件的高。
        /// </summary>
        protected virtual int ControlPanelHeight 
        {
            get { return 0; }
            set { }
        }

        /// <summary>
        /// 获取下部滚动条。
        /// </summary>
        protected virtual ScrollBar SBBottom
        {
            get
            {
                // The base returns null for every bar and ruler panel.
                // DisplayControlPanelRectangle, SetLeftPosition, SetTopPosition and
                // SetScrollPosition therefore end in a logged TMSException unless these are
                // overridden.
                return null;
            }
        }

        /// <summary>
        /// 获取右侧滚动条。
        /// </summary>
        protected virtual ScrollBar SBRight
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// 获取中心控件。
        /// </summary>
        protected virtual Panel PNLCenter
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// 获取顶部标尺控件。
        /// </summary>
        protected virtual Panel PNLRuleTop
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// 获取左部标尺控件。
        /// </summary>
        protected virtual Panel PNLRuleLeft
        {
            get
            {
                return null;
            }
        }

        private string ClassName
        {
            get
            {
                return this.GetType().FullName;
            }
        }

        /// <summary>
        /// 初始化 NordaTor.TMS.Common.DesignArea.BasePanelContainer 类的实例。
        /// </summary>
        public BasePanelContainer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 调整绘图容器控件的滚动量，使得指定的矩形区域能显示出来。
        /// </summary>
        /// <param name="displayRectangle">指定一个矩形区域。</param>
        public void DisplayControlPanelRectangle(System.Drawing.Rectangle displayRectangle)
        {             
            try
            {
                // Scrolls only along an axis whose bar is visible.
                if (SBBottom.Visible)
                {
                    // The rectangle counts as out of view when its left edge is at or before the
                    // current scroll amount, or at or beyond the visible width once the offset is
                    // applied. Example: X 500, ControlPanelLeft -100 and a centre width of 300
                    // give 500 - 100 = 400, which is at least 300, so the view scrolls.
                    if (displayRectangle.X <= Math.Abs(ControlPanelLeft) ||
                        displayRectangle.X + ControlPanelLeft >= this.PNLCenter.Width)
                    {
                        // Leaves a margin of 20 to the left of the rectangle, then clamps between
                        // 0 and Maximum + 1 - LargeChange, the largest value a WinForms scroll bar
                        // reaches by user scrolling. With Maximum 1000 and LargeChange 300 the
                        // limit is 701, so 480 is kept.
                        int newValue = displayRectangle.X - 20;
                        if (newValue > SBBottom.Maximum + 1 - SBBottom.LargeChange)
                        {
                            newValue = SBBottom.Maximum + 1 - SBBottom.LargeChange;
                        }
                        else if (newValue < 0)
                        {
                            newValue = 0;
                        }

                        // Called before the bar's Value is updated, because SetLeftPosition needs
                        // the old value to choose between an absolute and a relative move.
                        SetLeftPosition(newValue, SBBottom.Value);
                        SBBottom.Value = newValue;
                    }
                }

                // The same steps vertically, using Y, ControlPanelTop and the right bar.
                if (SBRight.Visible)
                {
                    if (displayRectangle.Y <= Math.Abs(ControlPanelTop) ||
                        displayRectangle.Y + ControlPanelTop >= this.PNLCenter.Height)
                    {
                        int newValue = displayRectangle.Y - 20;
                        if (newValue > SBRight.Maximum + 1 - SBRight.LargeChange)
                        {
                            newValue = SBRight.Maximum + 1 - SBRight.LargeChange;
                        }
                        else if (newValue < 0)
                        {
                            newValue = 0;
                        }

                        SetTopPosition(newValue, SBRight.Value);
                        SBRight.Value = newValue;
                    }
                }
            }
            catch (Exception ex)
            {
                // Each method here logs the failure under the concrete class name and rethrows it
                // as a TMSException that carries the message text.
                string msg = ClassName + ".DisplayControlPanelRectangle()在 调整绘图容器控件的滚动量，使得指定的矩形区域能显示出来 时出现错误！";
                NordaTor.Utility.ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, msg + "\r\n错误信息：" + ex.Message);
                Common.AppException.TMSException exp = new Common.AppException.TMSException(msg + "错误描述： " + ex.Message);
                throw exp;
            }
        }

        /// <summary>
        /// 设置横向滚动位置。
        /// </summary>
        /// <param name="newValue">指定新值。</param>
        /// <param name="oldValue">指定上次的值。</param>
        protected void SetLeftPosition(int newValue, int oldValue)
        {
            try
            {
                // Zero snaps the panel back to its origin. Scrolling forward sets the offset
                // absolutely to -newValue. Scrolling back shifts the current offset by the
                // difference; for example, an offset of -300 with old value 300 and new value 200
                // becomes -200.
                if (newValue == 0)
                {
                    this.ControlPanelLeft = 0;
                }
                else if (newValue > oldValue)
                {
                    this.ControlPanelLeft = -newValue;
                }
                else
                {
                    this.ControlPanelLeft = this.ControlPanelLeft + (oldValue - newValue);
                }

                // Keeps the panel from moving to the right of its origin.
                if (this.ControlPanelLeft > 0)
                {
                    this.ControlPanelLeft = 0;
                }
                // Repaints the top ruler after the horizontal offset changes.
                PNLRuleTop.Refresh();
            }
            catch (Exception ex)
            {
                string msg = ClassName + ".SetLeftPosition()在 设置横向滚动位置 时出现错误！";
                NordaTor.Utility.ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, msg + "\r\n错误信息：" + ex.Message);
                Common.AppException.TMSException exp = new Common.AppException.TMSException(msg + "错误描述： " + ex.Message);
                throw exp;
            }
        }

        /// <summary>
        /// 设置纵向滚动位置。
        /// </summary>
        /// <param name="newValue">指定新值。</param>
        /// <param name="oldValue">指定上次的值。</param>
        protected void SetTopPosition(int newValue, int oldValue)
        {
            try
            {
                // Vertical counterpart of SetLeftPosition; it ends by repainting the left ruler.
                if (newValue == 0)
                {
                    this.ControlPanelTop = 0;
                }
                else if (newValue > oldValue)
                {
                    this.ControlPanelTop = -newValue;
                }
                else
                {
                    this.ControlPanelTop = this.ControlPanelTop + (oldValue - newValue);
                }

                if (this.ControlPanelTop > 0)
                {
                    this.ControlPanelTop = 0;
                }

                this.PNLRuleLeft.Refresh();
            }
            catch (Exception ex)
            {
                string msg = ClassName + ".SetTopPosition()在 设置纵向滚动位置 时出现错误！";
                NordaTor.Utility.ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, msg + "\r\n错误信息：" + ex.Message);
                Common.AppException.TMSException exp = new Common.AppException.TMSException(msg + "错误描述： " + ex.Message);
                throw exp;
            }
        }

        /// <summary>
        /// 设置滚动条及角落控件的位置。
        /// </summary>
        /// <param name="pnlRuleTop">顶部标尺控件。</param>
        /// <param name="pnlRuleLeft">左部标尺控件。</param>
        /// <param name="pnlScrollCorner">角落控件。</param>
        protected void SetScrollPosition(Panel pnlRuleTop, Panel pnlRuleLeft, Panel pnlScrollCorner)
        {
            try
            {
                // The right bar starts under the top ruler, one bar width in from the right edge.
                // The bottom bar starts to the right of the left ruler, at the bottom edge. The
                // corner panel sits where the two meet.
                this.SBRight.Top = pnlRuleTop.Bottom;
                this.SBRight.Left = this.Width - ScrollBarSize;
                this.SBBottom.Left = pnlRuleLeft.Right;
                this.SBBottom.Top = this.Height - ScrollBarSize;
                pnlScrollCorner.Left = this.Width - ScrollBarSize;
                pnlScrollCorner.Top = this.Height - ScrollBarSize; 
            }
            catch (Exception ex)
            {
                string msg = ClassName + ".SetScrollPosition()在 设置滚动条及角落控件的位置 时出现错误！";
                NordaTor.Utility.ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, msg + "\r\n错误信息：" + ex.Message);
                Common.AppException.TMSException exp = new Common.AppException.TMSException(msg + "错误描述： " + ex.Message);
                throw exp;
            }
        }

        /// <summary>
        /// 设置滚动条的可见性，并设置控件面板背景控件的大小及其滚动位置。
        /// </summary>
        /// <param name="sbBottom">下部滚动条。</param>
        /// <param name="sbRight">右侧滚动条。</param>
        /// <param name="pnlScrollCorner">角落控件。</param>
        /// <param name="pnlCenter">控件面板背景控件。</param>
        protected void SetScrollVisibleAndControlPanelBackgroundSize(ScrollBar sbBottom, ScrollBar sbRight, Panel pnlScrollCorner, Panel pnlCenter)
        {
            try
            {
                // Returns without changing anything while the parent form is minimized.
                if (this.ParentForm != null && this.ParentForm.WindowState == FormWindowState.Minimized)
                {
                    return;
                }

                // The bar ranges equal the panel's full width and height.
                sbBottom.Maximum = ControlPanelControl.Width;
                sbRight.Maximum = ControlPanelControl.Height;

                // Growth since PreHeight and PreWidth; it is positive when the container got
                // larger, for example 650 now and 600 before gives 50.
                int heightMargin = this.Height - PreHeight;
                int widthMargin = this.Width - PreWidth;

                bool bottomVisible = false;
                bool rightVisible = false;

                // Decides which bars are needed. A bar on one axis takes ScrollBarSize from the
                // other axis, so when only one direction overflows, the other bar also appears if
                // the remaining space is within 16. Example: width 900, height 600, a panel of 800
                // by 580 and ruler 36. The right edge 836 fits but the bottom edge 616 does not,
                // so the right bar shows. Since 900 is greater than 836 + 16, the bottom bar stays
                // hidden.
                if (this.Width > ControlPanelRightPosition && this.Height > ControlPanelBottomPosition)
                {
                    bottomVisible = false;
                    rightVisible = false;
                }
                else if (this.Width <= ControlPanelRightPosition && this.Height > ControlPanelBottomPosition)
                {
                    bottomVisible = true;
                    rightVisible = this.Height <= ControlPanelBottomPosition + ScrollBarSize ? true : false;
                }
                else if (this.Width > ControlPanelRightPosition && this.Height <= ControlPanelBottomPosition)
                {
                    rightVisible = true;
                    bottomVisible = this.Width <= ControlPanelRightPosition + ScrollBarSize ? true : false;
                }
                else if (this.Width <= ControlPanelRightPosition && this.Height <= ControlPanelBottomPosition)
                {
                    bottomVisible = true;
                    rightVisible = true;
                }

                if (bottomVisible == true && rightVisible == true)
                {
                    // With both bars shown, each is shortened by the ruler and by the other bar,
                    // and LargeChange is one bar size less than that length; width 900 gives
                    // length 848 and LargeChange 832.
                    sbBottom.Width = this.Width - this.RuleSize - ScrollBarSize;
                    sbBottom.LargeChange = this.Width - this.RuleSize - ScrollBarSize - ScrollBarSize;

                    // A newly shown bar starts at 0, and the offset is not changed here.
                    if (sbBottom.Visible == false)
                    {
                        sbBottom.Value = 0;
                        sbBottom.Visible = true;
                    }
                    else
                    {
                        // For a bar that is already visible: if the panel's right edge after the
                        // current offset, plus the bar size, fits in the width, the scroll value
                        // drops by the growth (not below 0) and the panel moves right by the same
                        // growth. Example: with growth 50, Value 120 becomes 70 and
                        // ControlPanelLeft -120 becomes -70.
                        if (this.Width >= RuleSize + this.ControlPanelWidth + this.ControlPanelLeft + ScrollBarSize)
                        {
                            if (sbBottom.Value > widthMargin)
                            {
                                sbBottom.Value -= widthMargin;
                            }
                            else
                            {
                                sbBottom.Value = 0;
                            }

                            // In this branch the shift is skipped when the offset's size already
                            // equals the new bar value.
                            if (Math.Abs(this.ControlPanelLeft) != sbBottom.Value)
                            {
                                this.ControlPanelLeft += widthMargin;
                            }
                        }
                    }

                    // The same steps for the vertical bar, except the offset always moves by the
                    // growth.
                    sbRight.Height = this.Height - RuleSize - ScrollBarSize;
                    sbRight.LargeChange = this.Height - this.RuleSize - ScrollBarSize - ScrollBarSize;

                    if (sbRight.Visible == false)
                    {
                        sbRight.Value = 0;
                        sbRight.Visible = true;
                    }
                    else
                    {
                        if (this.Height >= RuleSize + this.ControlPanelHeight + this.ControlPanelTop + ScrollBarSize)
                        {
                            if (sbRight.Value > heightMargin)
                            {
                                sbRight.Value -= heightMargin;
                            }
                            else
                            {
                                sbRight.Value = 0;
                            }
                            this.ControlPanelTop += heightMargin;
                        }
                    }

                    // The corner panel is shown only when both bars are, and the visible area
                    // takes the two bar lengths.
                    pnlScrollCorner.Visible = true;
                    pnlCenter.Width = sbBottom.Width;
                    pnlCenter.Height = sbRight.Height;
                }
                else if (bottomVisible == true && rightVisible == false)
                {
                    // Only the bottom bar is needed: it spans the width past the ruler. The
                    // vertical bar is hidden and its value and offset are reset to 0, so the panel
                    // returns to the top.
                    sbBottom.Width = this.Width - this.RuleSize;
                    sbBottom.LargeChange = this.Width - this.RuleSize - ScrollBarSize;

                    if (sbBottom.Visible == false)
                    {
                        sbBottom.Value = 0;
                        sbBottom.Visible = true;
                    }
                    else
                    {
                        if (this.Width >= RuleSize + this.ControlPanelWidth + this.ControlPanelLeft + ScrollBarSize)
                        {
                            if (sbBottom.Value > widthMargin)
                            {
                                sbBottom.Value -= widthMargin;
                            }
                            else
                            {
                                sbBottom.Value = 0;
                            }
                            this.ControlPanelLeft += widthMargin;
                        }
                    }

                    sbRight.Visible = false;
                    sbRight.Value = 0;
                    this.ControlPanelTop = 0;

                    pnlScrollCorner.Visible = false;
                    pnlCenter.Width = sbBottom.Width;
                    // The height still leaves ScrollBarSize for the bottom bar.
                    pnlCenter.Height = this.Height - this.RuleSize - ScrollBarSize;
                }
                else if (bottomVisible == false && rightVisible == true)
                {
                    // Only the right bar is needed: this mirrors the branch above and resets the
                    // horizontal offset.
                    sbBottom.Visible = false;
                    sbBottom.Value = 0;
                    this.ControlPanelLeft = 0;

                    sbRight.Height = this.Height - this.RuleSize;
                    sbRight.LargeChange = this.Height - this.RuleSize - ScrollBarSize;
                    if (sbRight.Visible == false)
                    {
                        sbRight.Value = 0;
                        sbRight.Visible = true;
                    }
                    else
                    {
                        if (this.Height >= RuleSize + this.ControlPanelHeight + this.ControlPanelTop + ScrollBarSize)
                        {                            
                            if (sbRight.Value > heightMargin)
                            {
                                sbRight.Value -= heightMargin;
                            }
                            else
                            {
                                sbRight.Value = 0;
                            }
                            this.ControlPanelTop += heightMargin;
                        }
                    }
                    
                    pnlScrollCorner.Visible = false;
                    pnlCenter.Width = this.Width - this.RuleSize - ScrollBarSize;
                    pnlCenter.Height = sbRight.Height;
                }
                else if (bottomVisible == false && rightVisible == false)
                {
                    // No bar is needed: both offsets are reset and the visible area fills all the
                    // space beyond the rulers.
                    sbBottom.Visible = false;
                    sbBottom.Value = 0;
                    this.ControlPanelLeft = 0;

                    sbRight.Visible = false;
                    sbRight.Value = 0;                    
                    this.ControlPanelTop = 0;

                    pnlScrollCorner.Visible = false;
                    pnlCenter.Width = this.Width - this.RuleSize;
                    pnlCenter.Height = this.Height - this.RuleSize;
                }
            }
            catch (Exception ex)
            {
                string msg = ClassName + ".SetScrollVisibleAndControlPanelBackgroundSize()在 设置滚动条的可见性，并设置控件面板背景控件的大小及其滚动位置 时出现错误！";
                NordaTor.Utility.ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, msg + "\r\n错误信息：" + ex.Message);
                Common.AppException.TMSException exp = new Common.AppException.TMSException(msg + "错误描述： " + ex.Message);
                throw exp;
            }
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets font-based autoscaling and a default size of 935 by 648 between SuspendLayout and
        /// ResumeLayout(false), so no layout pass runs for these assignments.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // BasePanelContainer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "BaseDrawControl";
            this.Size = new System.Drawing.Size(935, 648);
            this.ResumeLayout(false);
        }
    }
}
