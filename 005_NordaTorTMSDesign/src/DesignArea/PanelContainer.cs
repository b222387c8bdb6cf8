/*
 * A WinForms user control that frames a design surface (controlPanel inside pnlCenter) with a top
 * and a left ruler, two scroll bars and a corner button. The DisplayRatio setter normalises a zoom
 * value, hands it to the control panel, resets scrolling and lets the base class lay out the
 * rulers, scroll bars and centre panel. Selection, add, move, resize and position-change events
 * from the control panel write the span of the affected controls into one shared ten-slot array
 * and repaint the rulers. The ruler Paint handlers read that array to shade the span and then draw
 * the graduations. Double-clicking a ruler adds an alignment line through an undoable command.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using NordaTor.TMS.Common;
using NordaTor.TMS.Common.DesignArea;
using NordaTor.TMS.Design.Commands;
using NordaTor.TMS.Design.Commands.AlignLineCommands;
using NordaTor.TMS.Common.Controls;

namespace NordaTor.TMS.Design.DesignArea
{
    /// <summary>
    /// The protected overrides below hand the base class the concrete controls and the control
    /// panel's bounds, so the shared layout and scrolling code in BasePanelContainer works on these
    /// fields.
    /// </summary>
    public class PanelContainer : BasePanelContainer
    {
        /// <summary>
        /// Filled container that parents both rulers, the centre panel, both scroll bars and the
        /// scroll corner.
        /// </summary>
        public System.Windows.Forms.Panel pnlDesigner;

        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器 
        /// 修改此方法的内容。 
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlDesigner = new System.Windows.Forms.Panel();
            this.pnlScrollCorner = new System.Windows.Forms.Panel();
            this.sbBottom = new System.Windows.Forms.HScrollBar();
            this.sbRight = new System.Windows.Forms.VScrollBar();
            this.pnlCenter = new System.Windows.Forms.Panel();
            this.controlPanel = new ControlPanel();
            this.pnlRuleLeft = new NordaTor.TMS.Common.DesignArea.DoubleBufferPanel();
            this.pnlRuleTop = new NordaTor.TMS.Common.DesignArea.DoubleBufferPanel();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.pnlDesigner.SuspendLayout();
            this.pnlCenter.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlDesigner
            //
            this.pnlDesigner.BackColor = System.Drawing.SystemColors.Control;
            this.pnlDesigner.Controls.Add(this.pnlScrollCorner);
            this.pnlDesigner.Controls.Add(this.sbBottom);
            this.pnlDesigner.Controls.Add(this.sbRight);
            this.pnlDesigner.Controls.Add(this.pnlCenter);
            this.pnlDesigner.Controls.Add(this.pnlRuleLeft);
            this.pnlDesigner.Controls.Add(this.pnlRuleTop);
            this.pnlDesigner.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDesigner.Location = new System.Drawing.Point(0, 0);
            this.pnlDesigner.Name = "pnlDesigner";
            this.pnlDesigner.Size = new System.Drawing.Size(936, 722);
            this.pnlDesigner.TabIndex = 8;
            // 
            // pnlScrollCorner
            // 
            this.pnlScrollCorner.BackColor = System.Drawing.SystemColors.Control;
            this.pnlScrollCorner.Location = new System.Drawing.Point(902, 691);
            this.pnlScrollCorner.Name = "pnlScrollCorner";
            this.pnlScrollCorner.Size = new System.Drawing.Size(16, 16);
            this.pnlScrollCorner.TabIndex = 11;
            this.pnlScrollCorner.Click += new System.EventHandler(this.pnlScrollCorner_Click);
            // 
            // sbBottom
            // 
            this.sbBottom.LargeChange = 1;
            this.sbBottom.Location = new System.Drawing.Point(36, 689);
            this.sbBottom.Maximum = 5;
            this.sbBottom.Name = "sbBottom";
            this.sbBottom.Size = new System.Drawing.Size(568, 16);
            this.sbBottom.TabIndex = 10;
            this.sbBottom.Scroll += new System.Windows.Forms.ScrollEventHandler(this.sbBottom_Scroll);
            // 
            // sbRight
            // 
            this.sbRight.LargeChange = 1;
            this.sbRight.Location = new System.Drawing.Point(902, 36);
            this.sbRight.Maximum = 5;
            this.sbRight.Name = "sbRight";
            this.sbRight.Size = new System.Drawing.Size(16, 606);
            this.sbRight.TabIndex = 9;
            this.sbRight.Scroll += new System.Windows.Forms.ScrollEventHandler(this.sbRight_Scroll);
            // 
            // pnlCenter
            //
            this.pnlCenter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(136)))), ((int)(((byte)(190)))));
            this.pnlCenter.Controls.Add(this.controlPanel);
            this.pnlCenter.Location = new System.Drawing.Point(36, 36);
            this.pnlCenter.Name = "pnlCenter";
            this.pnlCenter.Size = new System.Drawing.Size(847, 638);
            this.pnlCenter.TabIndex = 8;
            // 
            // controlPanel
            // 
            this.controlPanel.ActiveTool = ControlPanel.DrawToolType.Pointer;
            this.controlPanel.AlignLineLists = null;
            this.controlPanel.BackColor = System.Drawing.Color.White;
            this.controlPanel.DesignAreaHeight = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.controlPanel.DesignAreaWidth = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.controlPanel.DR = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.controlPanel.PanelContainer = null;
            this.controlPanel.DrawNetRectangle = false;
            this.controlPanel.GridColor = System.Drawing.Color.LightGray;
            this.controlPanel.GridSize = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.controlPanel.HSeparatorCount = 1;
            this.controlPanel.Location = new System.Drawing.Point(0, 0);
            this.controlPanel.Name = "controlPanel";
            this.controlPanel.NetRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.controlPanel.OwnerForm = null;
            this.controlPanel.PrintOffsetX = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.controlPanel.PrintOffsetY = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.controlPanel.Size = new System.Drawing.Size(1000, 500);
            this.controlPanel.TabIndex = 0;
            this.controlPanel.TicketDetail = "";
            this.controlPanel.TicketNOControl = "";
            this.controlPanel.TicketTemplateName = "";
            this.controlPanel.MoveControlComplete += new NordaTor.TMS.Common.MoveControlCompleteHandler(this.controlPanel_MoveControlComplete);
            this.controlPanel.RefreshRulePanel += new NordaTor.TMS.Common.RefreshRulePanelEvnetHandle(this.controlPanel_RefreshRulePanel);
            this.controlPanel.SizeControlComplete += new NordaTor.TMS.Common.SizeControlCompleteHandler(this.controlPanel_SizeControlComplete);
            this.controlPanel.ChangeControlsPositionAndSize += new NordaTor.TMS.Common.ChangeControlsPositionAndSizeEventHandler(this.controlPanel_ChangeControlsPositionAndSize);
            this.controlPanel.ControlSelected += new NordaTor.TMS.Common.ControlSelectedEventHandler(this.controlPanel_ControlSelected);
            this.controlPanel.AfterControlAdd += new NordaTor.TMS.Common.ControlAfterAddEventHandler(this.controlPanel_AfterControlAdd);
            // 
            // pnlRuleLeft
            //
            this.pnlRuleLeft.BackColor = System.Drawing.Color.White;
            this.pnlRuleLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlRuleLeft.Location = new System.Drawing.Point(0, 36);
            this.pnlRuleLeft.Name = "pnlRuleLeft";
            this.pnlRuleLeft.Size = new System.Drawing.Size(36, 686);
            this.pnlRuleLeft.TabIndex = 0;
            this.pnlRuleLeft.DoubleClick += new System.EventHandler(this.pnlRuleLeft_DoubleClick);
            this.pnlRuleLeft.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlRuleLeft_Paint);
            // 
            // pnlRuleTop
            //
            this.pnlRuleTop.BackColor = System.Drawing.Color.White;
            this.pnlRuleTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlRuleTop.Location = new System.Drawing.Point(0, 0);
            this.pnlRuleTop.Name = "pnlRuleTop";
            this.pnlRuleTop.Size = new System.Drawing.Size(936, 36);
            this.pnlRuleTop.TabIndex = 5;
            this.pnlRuleTop.DoubleClick += new System.EventHandler(this.pnlRuleTop_DoubleClick);
            this.pnlRuleTop.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlRuleTop_Paint);
            // 
            // PanelContainer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.pnlDesigner);
            this.Name = "PanelContainer";
            this.Size = new System.Drawing.Size(936, 722);
            this.Load += new System.EventHandler(this.PanelContainer_Load);
            this.SizeChanged += new System.EventHandler(this.PanelContainer_SizeChanged);
            this.pnlDesigner.ResumeLayout(false);
            this.pnlCenter.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #region 变量和数据类型的声明

        #region control
        /// <summary>
        /// Public design surface; the constructor sets its PanelContainer back-reference to this
        /// control.
        /// </summary>
        public ControlPanel controlPanel;
        internal System.Windows.Forms.Panel pnlCenter;
        private DoubleBufferPanel pnlRuleTop;
        private DoubleBufferPanel pnlRuleLeft;
        #endregion

        #region component
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Panel pnlScrollCorner;
        private System.Windows.Forms.HScrollBar sbBottom;
        private System.Windows.Forms.VScrollBar sbRight;
        private System.ComponentModel.IContainer components;
        #endregion

        #region 变量
        /// <summary>
        /// Shared ruler highlight state. Slot 0 is the top ruler flag and slot 5 the left ruler
        /// flag: 1 shades until a paint happens while DrawPositionLine is false, -1 shades until
        /// the next event changes it, and 0 hides the shading. Slots 1-4 and 6-9 are the x, y,
        /// width and height of each shaded band.
        /// </summary>
        private int[] mPositionAndSizeInfoOnRule;
        /// <summary>
        /// Holds the zoom ratio after rounding and clamping, not the raw value passed to the
        /// setter.
        /// </summary>
        private decimal mDisplayRatio;
        #endregion

        #region 属性
       
        /// <summary>
        /// 显示比率
        /// </summary>
        public decimal DisplayRatio
        {
            // The zoom is rounded to an even number of tenths whenever its tenths count is odd.
            // For example, 1.3 gives numDR 13, which becomes 14, so the ratio becomes 1.4.
            set
            {
                int numDR = Convert.ToInt32(value * 10);
                if (numDR % 2 != 0)
                {
                    numDR += 1;
                    value = Convert.ToDecimal(numDR) / 10;
                }

                // Clamp to the range 0.2 to 10. For example, 0.1 becomes 0.2 through the
                // even-tenths step and stays 0.2; 15 becomes 10.
                if (value < Convert.ToDecimal(0.2))
                {
                    this.mDisplayRatio = Convert.ToDecimal(0.2);
                }
                else if (value > 10)
                {
                    this.mDisplayRatio = 10;
                }
                else
                {
                    this.mDisplayRatio = value;
                }

                // The control panel receives the clamped ratio, not the caller's value.
                this.controlPanel.DR = mDisplayRatio;

                // Zooming resets both scroll bars and moves the surface back to the origin, so the
                // rulers start again from zero.
                this.sbBottom.Value = 0;
                this.sbRight.Value = 0;

                this.controlPanel.Location = new System.Drawing.Point(0, 0);

                // Same layout sequence as ConfigScrollBars. First place the rulers and corner,
                // then decide scroll bar visibility and size the centre panel, then record the
                // size this layout was computed for.
                base.SetScrollPosition(this.pnlRuleTop, this.pnlRuleLeft, this.pnlScrollCorner);
                base.SetScrollVisibleAndControlPanelBackgroundSize(
                    this.sbBottom, this.sbRight,
                    this.pnlScrollCorner, this.pnlCenter);
                base.PreHeight = this.Height;
                base.PreWidth = this.Width;

                this.RefreshRules();
            }
            // Returns the normalised value, which can differ from what was assigned.
            get
            {
                return this.mDisplayRatio;
            }
        }

        /// <summary>
        /// Gives the base class the concrete design surface.
        /// </summary>
        protected override BaseControlPanel ControlPanelControl
        {
            get { return this.controlPanel; }
        }

        /// <summary>
        /// The horizontal scroll offset is kept as a negative Left. The corner button sets Left to
        /// minus the scroll bar value.
        /// </summary>
        protected override int ControlPanelLeft
        {
            get
            {
                return this.controlPanel.Left;
            }
            set
            {
                this.controlPanel.Left = value;
            }
        }
        /// <summary>
        /// The vertical scroll offset is kept as a negative Top, in the same way as Left.
        /// </summary>
        protected override int ControlPanelTop
        {
            get
            {
                return this.controlPanel.Top;
            }
            set
            {
                this.controlPanel.Top = value;
            }
        }
        protected override int ControlPanelWidth
        {
            get
            {
                return this.controlPanel.Width;
            }
            set
            {
                this.controlPanel.Width = value;
            }
        }
        protected override int ControlPanelHeight
        {
            get
            {
                return this.controlPanel.Height;
            }
            set
            {
                this.controlPanel.Height = value;
            }
        }
        /// <summary>
        /// Exposed so base-class layout and scrolling can show, hide and size the horizontal bar.
        /// </summary>
        protected override ScrollBar SBBottom
        {
            get
            {
                return this.sbBottom;
            }
        }
        protected override ScrollBar SBRight
        {
            get
            {
                return this.sbRight;
            }
        }
        protected override Panel PNLCenter
        {
            get { return this.pnlCenter; }
        }
        /// <summary>
        /// Exposed so the base class can position the top ruler.
        /// </summary>
        protected override Panel PNLRuleTop
        {
            get
            {
                return pnlRuleTop;
            }
        }
        protected override Panel PNLRuleLeft
        {
            get
            {
                return pnlRuleLeft;
            }
        }
        #endregion

        #endregion

        #region 构造函数、析构函数
        /// <summary>
        /// InitializeComponent must run first, because the DisplayRatio setter touches
        /// controlPanel, the scroll bars and the rulers.
        /// </summary>
        public PanelContainer()
        {
            // 该调用是 Windows 窗体设计器所必需的。
            InitializeComponent();

            // InitializeComponent sets PanelContainer to null, so the back-reference must be
            // assigned after it.
            controlPanel.PanelContainer = this;
            // The ruler Paint handlers index slots 0-9, so the array must exist before any ruler
            // repaint, including the one RefreshRules triggers from the DisplayRatio setter below.
            mPositionAndSizeInfoOnRule = new int[10];
            mPositionAndSizeInfoOnRule[0] = 0;
            mPositionAndSizeInfoOnRule[5] = 0;
            // Starts at 1:1 zoom, which also runs the first layout pass.
            this.DisplayRatio = Convert.ToDecimal(1);
        }
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the components container, which owns the tooltip, is disposed here; the rest is
            // left to the base Dispose.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region 方法
        /// <summary>
        /// 刷新标尺
        /// </summary>
        public void RefreshRules()
        {
            // Refresh invalidates and repaints at once, so each ruler redraws from the current
            // highlight array and scroll position.
            this.pnlRuleTop.Refresh();
            this.pnlRuleLeft.Refresh();
        }
        /// <summary>
        /// 调整滚动条
        /// </summary>
        internal void ConfigScrollBars()
        {
            // Re-runs the layout steps of the DisplayRatio setter without changing the zoom or the
            // scroll values. Called whenever the control is resized.
            base.SetScrollPosition(this.pnlRuleTop, this.pnlRuleLeft, this.pnlScrollCorner);
            base.SetScrollVisibleAndControlPanelBackgroundSize(
                this.sbBottom, this.sbRight,
                this.pnlScrollCorner, this.pnlCenter);
            base.PreHeight = this.Height;
            base.PreWidth = this.Width;
            this.RefreshRules();
        }
        #endregion

        #region 事件
        /// <summary>
        /// Runs once the control loads: it enables double buffering, sets the grid, computes where
        /// the ruler graduations start, adds tooltips and sets scroll bar limits from the surface
        /// size.
        /// </summary>
        private void PanelContainer_Load(object sender, EventArgs e)
        {
            // Together these three styles make the control paint double-buffered.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);

            //控件面板
            this.controlPanel.AdjustDesignAreaHeightAndWidth(this.controlPanel.Width, this.controlPanel.Height);
            // The grid spacing is forced to 5 on load, the same value InitializeComponent assigns.
            this.controlPanel.GridSize = 5;

            // The top ruler spans the full width, so its zero sits after the left ruler. For
            // example, 36 + 0 = 36 pixels.
            base.RoleTopDrawStartPosition = pnlRuleLeft.Width + controlPanel.Left;//横标尺上光标坐标绘制起始位置
            // The left ruler is docked under the top ruler, so its zero only needs the surface's
            // Top.
            base.RoleLeftDrawStartPosition = controlPanel.Top;//竖标尺上光标坐标绘制起始位置

            // Tooltips telling the user that double-clicking a ruler adds an alignment line.
            this.toolTip.SetToolTip(this.pnlRuleLeft, "双击添加垂直对齐线");
            this.toolTip.SetToolTip(this.pnlRuleTop, "双击添加水平对齐线");

            // Both bars start hidden; later layout passes through the base class decide whether to
            // show them.
            this.sbBottom.Visible = false;
            this.sbRight.Visible = false;

            base.PreHeight = this.Height;
            base.PreWidth = this.Width;

            // Scroll range equals the surface size in pixels, so a scroll value maps one-to-one to
            // a negative Left or Top.
            this.sbBottom.Maximum = this.controlPanel.Width;
            this.sbRight.Maximum = this.controlPanel.Height;
        }

        #region 标尺
        /// <summary>
        /// First shades the selection band, then walks the visible area one ruler unit at a time
        /// drawing ticks and labels, then draws the border lines and strips.
        /// </summary>
        private void pnlRuleTop_Paint(object sender, PaintEventArgs e)
        {
            // Coordinates below are in pixels.
            e.Graphics.PageUnit = GraphicsUnit.Pixel;
            // The band only appears while the surface is dragging (DrawPositionLine) or has asked
            // for it (RequestDrawPosition), and only when slot 0 is 1 or -1.
            if (this.controlPanel.DrawPositionLine || this.controlPanel.RequestDrawPosition)
            {
                if (this.mPositionAndSizeInfoOnRule[0] == 1 || this.mPositionAndSizeInfoOnRule[0] == -1)
                {
                    SolidBrush sb = new SolidBrush(Color.LightGray);
                    // The stored x is relative to the surface, so the ruler start and the current
                    // scroll offset are added to convert it into ruler pixels.
                    Rectangle rect = new Rectangle(
                        this.mPositionAndSizeInfoOnRule[1]
                        + this.RoleTopDrawStartPosition
                        + this.controlPanel.Left,
                        this.mPositionAndSizeInfoOnRule[2],
                        this.mPositionAndSizeInfoOnRule[3],
                        this.mPositionAndSizeInfoOnRule[4]);
                    e.Graphics.FillRectangle(sb, rect);
                    // Edges are drawn only on the left and right, marking the horizontal extent.
                    e.Graphics.DrawLine(Pens.DarkSlateGray, rect.Location, new Point(rect.Left, rect.Bottom));
                    e.Graphics.DrawLine(Pens.DarkSlateGray, rect.Right, rect.Top, rect.Right, rect.Bottom);
                    sb.Dispose();

                    // A flag of 1 lasts for one paint after dragging ends. Selection and add
                    // events store -1, so their band survives repaints.
                    if (!this.controlPanel.DrawPositionLine && this.mPositionAndSizeInfoOnRule[0] == 1)
                    {
                        this.mPositionAndSizeInfoOnRule[0] = 0;
                    }
                }
            }

            // Small font for the graduation numbers, centred on each major tick.
            Font fontStringNumber = new Font("宋体", 8);
            StringFormat strFormat = new StringFormat();
            strFormat.Alignment = StringAlignment.Center;
            strFormat.LineAlignment = StringAlignment.Center;

            // GradStart is the ruler unit at the surface's visible left edge.
            int start = RoleTopDrawStartPosition;
            decimal GradStart = MTPHelper.PToM(-controlPanel.Left);
            // When scrolled part-way into a unit, start moves right by the pixel distance to the
            // next whole unit. For example, at 12.4 units start moves by MToP(0.6) and GradStart
            // becomes 13.
            if (GradStart > 0 && GradStart != decimal.Ceiling(GradStart))
            {
                start += MTPHelper.MToP(decimal.Ceiling(GradStart) - GradStart);
                GradStart = decimal.Ceiling(GradStart);
            }
            // One iteration per unit, advancing MTOP pixels (rounded to an int), until past the
            // clip rectangle's right edge.
            while (start < e.ClipRectangle.Right)
            {
                int intX = start;
                //刻度
                if (GradStart % 10 == 0)
                {
                    // Zero is always labelled. Other multiples of 10 are labelled with
                    // GradStart/10 at zoom 0.25 and above. Below 0.25 only multiples of 20 are
                    // labelled and the rest get an unlabelled medium tick.
                    if (GradStart == 0)
                    {
                        e.Graphics.DrawString((GradStart / 10).ToString(),
                            fontStringNumber, Brushes.Black, new PointF(intX + 1, 8),
                            strFormat);
                        e.Graphics.DrawLine(Pens.Black,
                            intX, 13, intX, 22);
                    }
                    else if (this.DisplayRatio >= Convert.ToDecimal(0.25) * 1)
                    {
                        e.Graphics.DrawString((GradStart / 10).ToString(),
                            fontStringNumber, Brushes.Black, new PointF(intX, 8),
                            strFormat);
                        e.Graphics.DrawLine(Pens.Black,
                            intX, 13, intX, 22);
                    }
                    else if (GradStart % 20 == 0)
                    {
                        e.Graphics.DrawString((GradStart / 10).ToString(),
                            fontStringNumber, Brushes.Black, new PointF(intX, 8),
                            strFormat);
                        e.Graphics.DrawLine(Pens.Black,
                            intX, 13, intX, 22);
                    }
                    else
                    {
                        e.Graphics.DrawLine(Pens.Black,
                            intX, 16, intX, 22);
                    }
                }
                else if (GradStart % 10 == 5)
                {
                    // Half-step (5) and single-unit ticks are drawn only at zoom 0.25 and above.
                    // Tick lengths run from y 13, 16 or 18 down to 22 for major, half and minor
                    // ticks.
                    if (this.DisplayRatio >= Convert.ToDecimal(0.25) * 1)
                    {
                        e.Graphics.DrawLine(Pens.Black,
                            intX, 16, intX, 22);
                    }
                }
                else
                {
                    if (this.DisplayRatio >= Convert.ToDecimal(0.25) * 1)
                    {
                        e.Graphics.DrawLine(Pens.Black,
                            intX, 18, intX, 22);
                    }
                }
                // Advance one unit and its pixel width together, so labels stay in step with tick
                // positions.
                GradStart += 1;
                start += Convert.ToInt32(MTPHelper.MTOP);
            }

            //绘制三根线
            e.Graphics.DrawLine(Pens.Black, 0, 23, this.pnlRuleTop.Width, 23);
            // Double lines at 23/24 separate the tick area from the strip below, and the vertical
            // pair at x 23/24 frames the corner.
            e.Graphics.DrawLine(Pens.Black, 0, 24, this.pnlRuleTop.Width, 24);
            e.Graphics.DrawLine(Pens.Black, 23, 0, 23, this.pnlRuleTop.Height);
            e.Graphics.DrawLine(Pens.Black, 24, 0, 24, this.pnlRuleTop.Height);

            //绘制左侧横线矩形区域
            e.Graphics.FillRectangle(Brushes.LightGray, 27, 27, this.pnlRuleTop.Width, 4);
            // Grey strip from 27 to 31 with a grey edge line at 31.
            e.Graphics.FillRectangle(Brushes.LightGray, 27, 31, 4, 5);
            e.Graphics.DrawLine(Pens.Gray, 31, 31, this.pnlRuleTop.Width, 31);
            e.Graphics.DrawLine(Pens.Gray, 31, 32, 31, 36);
            // The last four pixels take pnlCenter's background colour, so the ruler blends into
            // the area around the surface.
            SolidBrush sdb = new SolidBrush(PNLCenter.BackColor);
            e.Graphics.FillRectangle(sdb, 32, 32, this.pnlRuleTop.Width, 4);
            sdb.Dispose();
        }

        /// <summary>
        /// Mirror of the top ruler along the y axis, driven by slots 5-9 and
        /// RoleLeftDrawStartPosition.
        /// </summary>
        private void pnlRuleLeft_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.PageUnit = GraphicsUnit.Pixel;
            if (this.controlPanel.DrawPositionLine || this.controlPanel.RequestDrawPosition)
            {
                if (this.mPositionAndSizeInfoOnRule[5] == 1 || this.mPositionAndSizeInfoOnRule[5] == -1)
                {
                    SolidBrush sb = new SolidBrush(Color.LightGray);
                    // The stored y is converted into ruler pixels by adding the ruler start and
                    // the surface's current Top.
                    Rectangle rect = new Rectangle(
                        this.mPositionAndSizeInfoOnRule[6],
                        this.mPositionAndSizeInfoOnRule[7]
                        + this.RoleLeftDrawStartPosition
                        + this.controlPanel.Top,
                        this.mPositionAndSizeInfoOnRule[8],
                        this.mPositionAndSizeInfoOnRule[9]);
                    e.Graphics.FillRectangle(sb, rect);
                    // Edges are drawn only on the top and bottom, marking the vertical extent.
                    e.Graphics.DrawLine(Pens.DarkSlateGray, rect.Left, rect.Top, rect.Right, rect.Top);
                    e.Graphics.DrawLine(
                        Pens.DarkSlateGray, rect.Left, rect.Bottom, rect.Right, rect.Bottom);
                    sb.Dispose();

                    // As on the top ruler, a flag of 1 is cleared after one paint once dragging
                    // has stopped.
                    if (!this.controlPanel.DrawPositionLine && this.mPositionAndSizeInfoOnRule[5] == 1)
                    {
                        this.mPositionAndSizeInfoOnRule[5] = 0;
                    }
                }
            }

            Font fontStringNumber = new Font("宋体", 8);
            StringFormat strFormat = new StringFormat();
            // Labels are left-aligned at x 2 rather than centred, because they sit beside
            // horizontal ticks.
            strFormat.Alignment = StringAlignment.Near;
            strFormat.LineAlignment = StringAlignment.Center;

            int start = RoleLeftDrawStartPosition;
            decimal GradStart = MTPHelper.PToM(-controlPanel.Top);
            if (GradStart > 0 && GradStart != decimal.Ceiling(GradStart))
            {
                start += MTPHelper.MToP(decimal.Ceiling(GradStart) - GradStart);
                GradStart = decimal.Ceiling(GradStart);
            }
            // Unlike the top ruler, this loop runs to the full panel height instead of the clip
            // rectangle.
            while (start < this.pnlRuleLeft.Height)
            {
                int intY = start;
                //刻度
                if (GradStart % 10 == 0)
                {
                    if (GradStart == 0)
                    {
                        e.Graphics.DrawString((GradStart / 10).ToString(),
                            fontStringNumber, Brushes.Black, new PointF(2, intY + 4),
                            strFormat);
                        e.Graphics.DrawLine(Pens.Black,
                            13, intY, 22, intY);
                    }
                    else if (this.DisplayRatio >= Convert.ToDecimal(0.25) * 1)
                    {
                        e.Graphics.DrawString((GradStart / 10).ToString(),
                            fontStringNumber, Brushes.Black, new PointF(2, intY + 6),
                            strFormat);
                        e.Graphics.DrawLine(Pens.Black,
                            13, intY, 22, intY);
                    }
                    else if (GradStart % 20 == 0)
                    {
                        e.Graphics.DrawString((GradStart / 10).ToString(),
                            fontStringNumber, Brushes.Black, new PointF(2, intY + 4),
                            strFormat);
                        e.Graphics.DrawLine(Pens.Black,
                            13, intY, 22, intY);
                    }
                    else
                    {
                        e.Graphics.DrawLine(Pens.Black,
                            16, intY, 22, intY);
                    }
                }
                else if (GradStart % 10 == 5)
                {
                    if (this.DisplayRatio >= Convert.ToDecimal(0.25) * 1)
                    {
                        e.Graphics.DrawLine(Pens.Black,
                            16, intY, 22, intY);
                    }
                }
                else
                {
                    if (this.DisplayRatio >= Convert.ToDecimal(0.25) * 1)
                    {
                        e.Graphics.DrawLine(Pens.Black,
                            18, intY, 22, intY);
                    }
                }
                GradStart += 1;
                start += Convert.ToInt32(MTPHelper.MTOP);
            }

            //绘制三根线
            e.Graphics.DrawLine(Pens.Black, 23, 0, 23, this.pnlRuleLeft.Height);
            // Vertical double line separating ticks from the strip, followed by the grey strip and
            // the surface-coloured edge.
            e.Graphics.DrawLine(Pens.Black, 24, 0, 24, this.pnlRuleLeft.Height);
            e.Graphics.FillRectangle(Brushes.LightGray, 27, 0, 4, this.pnlRuleLeft.Height);
            e.Graphics.DrawLine(Pens.Gray, 31, 0, 31, this.pnlRuleLeft.Height);

            SolidBrush sdb = new SolidBrush(PNLCenter.BackColor);
            e.Graphics.FillRectangle(sdb, 32, 0, 4, this.pnlRuleLeft.Height);
            sdb.Dispose();
        }
        #endregion

        #region 用户控件事件响应
        /// <summary>
        /// Fired while controls move or resize. It stores the union of the reported rectangles with
        /// flag 1, so the shading disappears once dragging ends.
        /// </summary>
        private void controlPanel_ChangeControlsPositionAndSize(ChangeControlsPositionAndSizeArgs e)
        {
            //mPositionAndSizeInfoOnRule[0] : 标尺光标显示开关 
            //mPositionAndSizeInfoOnRule[1,2,3,4] ：横标尺起止坐标，第二三四项为“标”的起始坐标及宽度，第一项为起始坐标
            //mPositionAndSizeInfoOnRule[5] : 标尺光标显示开关
            //mPositionAndSizeInfoOnRule[6,7,8,9] ：竖标尺起止坐标，第七八九项为“尺”的起始坐标及高度，第六项为起始坐标
            if (e.HaveData)
            {
                // A missing array changes nothing, but an empty array clears both bands.
                if (e.PositionAndSize != null)
                {
                    if (e.PositionAndSize.Length >= 1)
                    {
                        int l, t, r, b, i;
                        // Bounding box: minimum Left and Top, maximum Right and Bottom, across all
                        // rectangles.
                        l = e.PositionAndSize[0].Left;
                        t = e.PositionAndSize[0].Top;
                        r = e.PositionAndSize[0].Right;
                        b = e.PositionAndSize[0].Bottom;
                        for (i = 1; i < e.PositionAndSize.Length; i++)
                        {
                            l = Math.Min(l, e.PositionAndSize[i].Left);
                            t = Math.Min(t, e.PositionAndSize[i].Top);
                            r = Math.Max(r, e.PositionAndSize[i].Right);
                            b = Math.Max(b, e.PositionAndSize[i].Bottom);
                        }
                        //防止选中控件翻转了位置
                        if (l > r)
                        {
                            // Only a rectangle whose Right is less than its Left can cause this.
                            // For example, Left 50 and Right 20 give l 50 and r 20, which are
                            // swapped to 20 and 50.
                            int temp = r;
                            r = l;
                            l = temp;
                        }
                        if (t > b)
                        {
                            int temp = b;
                            b = t;
                            t = temp;
                        }

                        // A lone horizontal alignment line gets no band on the top ruler; the left
                        // ruler still shows it.
                        if (e.SelectedControls.Count == 1 && e.SelectedControls[0] is AlignLineControl
                            && ((AlignLineControl)e.SelectedControls[0]).AlighType == AlignTypes.Horizontal)
                        {
                            this.mPositionAndSizeInfoOnRule[0] = 0;
                        }
                        else
                        {
                            this.mPositionAndSizeInfoOnRule[0] = 1;
                        }
                        // The band spans the full ruler height, with y 0 and height equal to the
                        // ruler's own height.
                        this.mPositionAndSizeInfoOnRule[1] = l;
                        this.mPositionAndSizeInfoOnRule[2] = 0;
                        this.mPositionAndSizeInfoOnRule[3] = r - l;
                        this.mPositionAndSizeInfoOnRule[4] = this.pnlRuleTop.Height;
                        this.pnlRuleTop.Refresh();

                        // A lone vertical alignment line gets no band on the left ruler.
                        if (e.SelectedControls.Count == 1 && e.SelectedControls[0] is AlignLineControl
                            && ((AlignLineControl)e.SelectedControls[0]).AlighType == AlignTypes.Vertical)
                        {
                            this.mPositionAndSizeInfoOnRule[5] = 0;
                        }
                        else
                        {
                            this.mPositionAndSizeInfoOnRule[5] = 1;
                        }
                        // The band spans the full ruler width, with x 0 and width equal to the
                        // ruler's own width.
                        this.mPositionAndSizeInfoOnRule[6] = 0;
                        this.mPositionAndSizeInfoOnRule[7] = t;
                        this.mPositionAndSizeInfoOnRule[8] = this.pnlRuleLeft.Width;
                        this.mPositionAndSizeInfoOnRule[9] = b - t;
                        this.pnlRuleLeft.Refresh();
                    }
                    else
                    {
                        // Empty list: hide both bands and repaint the rulers so the old shading is
                        // erased.
                        this.mPositionAndSizeInfoOnRule[0] = 0;
                        this.pnlRuleTop.Refresh();
                        this.mPositionAndSizeInfoOnRule[5] = 0;
                        this.pnlRuleLeft.Refresh();
                    }
                }
            }
        }
        //控件选择事件
        private void controlPanel_ControlSelected(ControlSelectedArgs e)
        {
            // Same bounding-box logic over the selection's Rectangle values, but with flag -1, so
            // the band stays until the next event.
            if (e.SelectedControls.Count >= 1)
            {
                int l, t, r, b, i;
                l = e.SelectedControls[0].Rectangle.Left;
                t = e.SelectedControls[0].Rectangle.Top;
                r = e.SelectedControls[0].Rectangle.Right;
                b = e.SelectedControls[0].Rectangle.Bottom;
                for (i = 1; i < e.SelectedControls.Count; i++)
                {
                    l = Math.Min(l, e.SelectedControls[i].Rectangle.Left);
                    t = Math.Min(t, e.SelectedControls[i].Rectangle.Top);
                    r = Math.Max(r, e.SelectedControls[i].Rectangle.Right);
                    b = Math.Max(b, e.SelectedControls[i].Rectangle.Bottom);
                }
                //防止选中控件翻转了位置
                if (l > r)
                {
                    int temp = r;
                    r = l;
                    l = temp;
                }
                if (t > b)
                {
                    int temp = b;
                    b = t;
                    t = temp;
                }

                // A single selected horizontal alignment line hides only the top band.
                if (e.SelectedControls.Count == 1 && e.SelectedControls[0] is AlignLineControl
                    && ((AlignLineControl)e.SelectedControls[0]).AlighType == AlignTypes.Horizontal)
                {
                    this.mPositionAndSizeInfoOnRule[0] = 0;
                }
                else
                {
                    this.mPositionAndSizeInfoOnRule[0] = -1;
                }
                this.mPositionAndSizeInfoOnRule[1] = l;
                this.mPositionAndSizeInfoOnRule[2] = 0;
                this.mPositionAndSizeInfoOnRule[3] = r - l;
                this.mPositionAndSizeInfoOnRule[4] = this.pnlRuleTop.Height;
                this.pnlRuleTop.Refresh();

                // A single selected vertical alignment line hides only the left band.
                if (e.SelectedControls.Count == 1 && e.SelectedControls[0] is AlignLineControl
                            && ((AlignLineControl)e.SelectedControls[0]).AlighType == AlignTypes.Vertical)
                {
                    this.mPositionAndSizeInfoOnRule[5] = 0;
                }
                else
                {
                    this.mPositionAndSizeInfoOnRule[5] = -1;
                }
                this.mPositionAndSizeInfoOnRule[6] = 0;
                this.mPositionAndSizeInfoOnRule[7] = t;
                this.mPositionAndSizeInfoOnRule[8] = this.pnlRuleLeft.Width;
                this.mPositionAndSizeInfoOnRule[9] = b - t;
                this.pnlRuleLeft.Refresh();
            }
            else
            {
                // Nothing is selected, so both bands are cleared and repainted.
                this.mPositionAndSizeInfoOnRule[0] = 0;
                this.pnlRuleTop.Refresh();
                this.mPositionAndSizeInfoOnRule[5] = 0;
                this.pnlRuleLeft.Refresh();
            }
        }

        /// <summary>
        /// Same as selection handling, applied to newly added controls, so a new control's span is
        /// shaded at once.
        /// </summary>
        private void controlPanel_AfterControlAdd(ControlAfterAddArgs e)
        {
            if (e.AddedControls.Length >= 1)
            {
                int l, t, r, b, i;
                l = e.AddedControls[0].Rectangle.Left;
                t = e.AddedControls[0].Rectangle.Top;
                r = e.AddedControls[0].Rectangle.Right;
                b = e.AddedControls[0].Rectangle.Bottom;
                for (i = 1; i < e.AddedControls.Length; i++)
                {
                    l = Math.Min(l, e.AddedControls[i].Rectangle.Left);
                    t = Math.Min(t, e.AddedControls[i].Rectangle.Top);
                    r = Math.Max(r, e.AddedControls[i].Rectangle.Right);
                    b = Math.Max(b, e.AddedControls[i].Rectangle.Bottom);
                }
                //防止选中控件翻转了位置
                if (l > r)
                {
                    int temp = r;
                    r = l;
                    l = temp;
                }
                if (t > b)
                {
                    int temp = b;
                    b = t;
                    t = temp;
                }

                // A single added horizontal line suppresses the top band; this is the case after a
                // top-ruler double-click.
                if (e.AddedControls.Length == 1 && e.AddedControls[0] is AlignLineControl
                            && ((AlignLineControl)e.AddedControls[0]).AlighType == AlignTypes.Horizontal)
                {
                    this.mPositionAndSizeInfoOnRule[0] = 0;
                }
                else
                {
                    this.mPositionAndSizeInfoOnRule[0] = -1;
                }
                this.mPositionAndSizeInfoOnRule[1] = l;
                this.mPositionAndSizeInfoOnRule[2] = 0;
                this.mPositionAndSizeInfoOnRule[3] = r - l;
                this.mPositionAndSizeInfoOnRule[4] = this.pnlRuleTop.Height;
                this.pnlRuleTop.Refresh();

                // A single added vertical line suppresses the left band; this is the case after a
                // left-ruler double-click.
                if (e.AddedControls.Length == 1 && e.AddedControls[0] is AlignLineControl
                            && ((AlignLineControl)e.AddedControls[0]).AlighType == AlignTypes.Vertical)
                {
                    this.mPositionAndSizeInfoOnRule[5] = 0;
                }
                else
                {
                    this.mPositionAndSizeInfoOnRule[5] = -1;
                }
                this.mPositionAndSizeInfoOnRule[6] = 0;
                this.mPositionAndSizeInfoOnRule[7] = t;
                this.mPositionAndSizeInfoOnRule[8] = this.pnlRuleLeft.Width;
                this.mPositionAndSizeInfoOnRule[9] = b - t;
                this.pnlRuleLeft.Refresh();
            }
            else
            {
                // An empty add list clears both bands.
                this.mPositionAndSizeInfoOnRule[0] = 0;
                this.pnlRuleTop.Refresh();
                this.mPositionAndSizeInfoOnRule[5] = 0;
                this.pnlRuleLeft.Refresh();
            }
        }
        //控件移动完成事件
        private void controlPanel_MoveControlComplete()
        {
            // Sets flags only and does not repaint; the rulers show the change on their next
            // repaint.
            if (this.controlPanel.DrawPositionLine)
            {
                this.mPositionAndSizeInfoOnRule[0] = 1;
                this.mPositionAndSizeInfoOnRule[5] = 1;
            }
            else
            {
                this.mPositionAndSizeInfoOnRule[0] = 0;
                this.mPositionAndSizeInfoOnRule[5] = 0;
            }
        }
        /// <summary>
        /// 控件大小调整完成事件
        /// </summary>
        private void controlPanel_SizeControlComplete()
        {
            // Same flag rule as the move handler, but the rulers are repainted at once.
            if (this.controlPanel.DrawPositionLine)
            {
                this.mPositionAndSizeInfoOnRule[0] = 1;
                this.mPositionAndSizeInfoOnRule[5] = 1;
            }
            else
            {
                this.mPositionAndSizeInfoOnRule[0] = 0;
                this.mPositionAndSizeInfoOnRule[5] = 0;
            }

            this.RefreshRules();
        }
        /// <summary>
        /// Lets the surface request a ruler redraw, for example after it scrolls or its state
        /// changes.
        /// </summary>
        private void controlPanel_RefreshRulePanel()
        {
            this.RefreshRules();
        }
        #endregion

        #region 用户控件事件响应
        /// <summary>
        /// Each resize recomputes the scroll bars, ruler placement and centre size through
        /// ConfigScrollBars.
        /// </summary>
        private void PanelContainer_SizeChanged(object sender, EventArgs e)
        {
            this.ConfigScrollBars();
        }
        #endregion 


        //--------添加横对齐线----------------------------//
        private void pnlRuleTop_DoubleClick(object sender, EventArgs e)
        {
            // The top ruler adds a horizontal line. The order is: build the command (which creates
            // the line control), raise the before-add event with its TypeIdentity, execute, push
            // onto CommandManager, then raise the after-add event.
            AddAlignLineCommand addAlignLineCommand = new AddAlignLineCommand(this.controlPanel, AlignTypes.Horizontal);

            this.controlPanel.RaiseControlBeforeAddEvent (addAlignLineCommand.AddedAlignLineControl.TypeIdentity);

            addAlignLineCommand.Execute();
            // Pushed only after Execute, so the recorded command is one that has already been
            // applied.
            CommandManager.PushCommand(addAlignLineCommand);

            this.controlPanel.RaiseControlAfterAddEvent(new BaseControl[] { addAlignLineCommand.AddedAlignLineControl });
        }

        //--------添加竖对齐线----------------------------//
        private void pnlRuleLeft_DoubleClick(object sender, EventArgs e)
        {
            // The left ruler adds a vertical line, in the same order as the top ruler.
            AddAlignLineCommand addAlignLineCommand = new AddAlignLineCommand(this.controlPanel, AlignTypes.Vertical);

            this.controlPanel.RaiseControlBeforeAddEvent (addAlignLineCommand.AddedAlignLineControl.TypeIdentity);

            addAlignLineCommand.Execute();
            CommandManager.PushCommand(addAlignLineCommand);

            this.controlPanel.RaiseControlAfterAddEvent(new BaseControl[] { addAlignLineCommand.AddedAlignLineControl });
        }
        #region 滚动条响应
        private void sbBottom_Scroll(object sender, ScrollEventArgs e)
        {
            // Hands the new and old scroll values to the base class, which moves the surface
            // horizontally.
            this.SetLeftPosition(e.NewValue, e.OldValue);
        }
        private void sbRight_Scroll(object sender, ScrollEventArgs e)
        {
            // Hands the new and old values to the base class, which moves the surface vertically.
            this.SetTopPosition(e.NewValue, e.OldValue);
        }
        #endregion
        /// <summary>
        /// Steps both bars forward by LargeChange, capped at Maximum + 1 - LargeChange. With
        /// LargeChange 1, Maximum 1000 and Value 999, 1000 &lt; 1000 fails, so Value becomes the
        /// cap, 1000.
        /// </summary>
        private void pnlScrollCorner_Click(object sender, EventArgs e)
        {
            if (this.sbBottom.Value + this.sbBottom.LargeChange <
                this.sbBottom.Maximum + 1 - this.sbBottom.LargeChange)
            {
                this.sbBottom.Value = this.sbBottom.Value + this.sbBottom.LargeChange;
            }
            else
            {
                this.sbBottom.Value = this.sbBottom.Maximum + 1 - this.sbBottom.LargeChange;
            }

            if (this.sbRight.Value + this.sbRight.LargeChange <
                this.sbRight.Maximum + 1 - this.sbRight.LargeChange)
            {
                this.sbRight.Value = this.sbRight.Value + this.sbRight.LargeChange;
            }
            else
            {
                this.sbRight.Value = this.sbRight.Maximum + 1 - this.sbRight.LargeChange;
            }


            // The surface moves opposite to the scroll values, which the ruler Paint handlers read
            // through Left and Top.
            this.controlPanel.Left = -this.sbBottom.Value;
            this.controlPanel.Top = -this.sbRight.Value;

            // Repaint so the graduations match the new offset.
            this.RefreshRules();
        }

        #endregion

    }
}
