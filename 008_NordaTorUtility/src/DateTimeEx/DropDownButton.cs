/*
 * Draws a combo-box style drop-down arrow button that never takes focus and raises Click from a
 * mouse click or from the Space key. A private pressed flag is set on mouse-down or Space and
 * cleared on mouse-up or key-up; each change calls Invalidate, and OnPaint turns the flag and
 * Enabled into a ControlDrawStyle. ButtonStateFromDrawStyle maps that style to the ButtonState
 * flags that ControlPaint.DrawComboButton expects. The background is made transparent, so the
 * parent shows through around the drawn button.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NordaTor.Utility.DateTimeEx
{
    [DefaultEvent("Click")]
    public class DropDownButton : Control
    {
        #region 声明变量
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// True between a mouse-down or Space key-down and the matching up event; OnPaint reads it
        /// to draw the pushed look.
        /// </summary>
        private bool m_Pressed;

        #endregion

        #region Dispose

        /// <summary>
        /// 清除所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        #endregion

        #region 构造方法

        /// <summary>
        /// 初始化 <see cref="DropDownButton"/> 类的新实例。
        /// </summary>
        public DropDownButton()
        {
            InitializeComponent();
            // All painting happens in OnPaint and into a double buffer, so the background is not
            // erased separately and the button does not flicker.
            SetStyle(System.Windows.Forms.ControlStyles.AllPaintingInWmPaint, true);	// Do Not Send WmEraseBkGnd
            SetStyle(System.Windows.Forms.ControlStyles.UserMouse, true);				// Control Draws With Mouse
            SetStyle(System.Windows.Forms.ControlStyles.UserPaint, true);				// Control Draws
            SetStyle(System.Windows.Forms.ControlStyles.DoubleBuffer, true);			// Double Buffer On Draw (Reduce Flickering)
            // This style has to be on before BackColor is set to Transparent below, as Control
            // rejects a transparent back colour without it.
            SetStyle(System.Windows.Forms.ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(System.Windows.Forms.ControlStyles.ResizeRedraw, true);
            // Not selectable, so clicking the button leaves focus on the control that had it.
            SetStyle(System.Windows.Forms.ControlStyles.Selectable, false);
            // StandardClick lets the base Control raise Click from a mouse click; the Space key is
            // handled separately in OnKeyDown.
            SetStyle(ControlStyles.StandardClick, true);
            SetStyle(ControlStyles.StandardDoubleClick, true);
            BackColor = Color.Transparent;
        }

        #endregion

        #region 属性

        /// <summary>
        /// 获取或设置控件背景颜色。
        /// </summary>
        [Browsable(false)]
        public new Color BackColor
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                base.BackColor = value;
            }
        }
        #endregion

        #region 方法重写

        /// <summary>
        /// 引发 Paint 事件。
        /// </summary>
        /// <param name="e"> 包含事件数据的 <see cref="System.Windows.Forms.PaintEventArgs"/>。</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            ControlDrawStyle inState;

            // A disabled button is drawn disabled even while the pressed flag is set.
            if (Enabled)
            {
                if (m_Pressed)
                    inState = ControlDrawStyle.Pressed;
                else
                    inState = ControlDrawStyle.Normal;
            }
            else
            {
                inState = ControlDrawStyle.Disabled;
            }

            // The arrow is drawn into the clip rectangle of this paint pass.
            ControlPaint.DrawComboButton(e.Graphics, e.ClipRectangle, ButtonStateFromDrawStyle(inState, false));
        }

        /// <summary>
        /// 引发 MouseDown 事件。
        /// </summary>
        /// <param name="e">包含事件数据的 <see cref="System.Windows.Forms.MouseEventArgs"/>。</param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // The flag is set and a repaint queued before the base raises MouseDown.
            m_Pressed = true;
            Invalidate();
            base.OnMouseDown(e);
        }

        /// <summary>
        /// 引发 MouseUp 事件。
        /// </summary>
        /// <param name="e"> 包含事件数据的 <see cref="System.Windows.Forms.MouseEventArgs"/>。</param>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            m_Pressed = false;
            Invalidate();
        }

        /// <summary>
        /// 引发 KeyDown 事件。
        /// </summary>
        /// <param name="e"> 包含事件数据的 <see cref="System.Windows.Forms.KeyEventArgs"/>。</param>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Space raises Click directly because StandardClick only covers the mouse; OnClick
            // then invalidates so the pressed look appears, and OnKeyUp clears it.
            if (e.KeyCode == Keys.Space)
            {
                m_Pressed = true;
                this.OnClick(new EventArgs());
                // Marked handled so Space is not processed again further along.
                e.Handled = true;
            }
            base.OnKeyDown(e);
        }

        /// <summary>
        /// 引发 KeyUp 事件。
        /// </summary>
        /// <param name="e"> 包含事件数据的 <see cref="System.Windows.Forms.KeyEventArgs"/>。</param>
        protected override void OnKeyUp(KeyEventArgs e)
        {
            m_Pressed = false;
            Invalidate();
            base.OnKeyUp(e);
        }

        /// <summary>
        /// 引发 Click 事件。
        /// </summary>
        /// <param name="e">包含事件数据的 <see cref="System.EventArgs"/>。</param>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            Invalidate();
        }

        #endregion

        #region 私有方法

        /// <summary>
        /// Combines a draw style with an optional Checked flag, e.g. Pressed with pChecked false
        /// gives ButtonState.Pushed, and Disabled with pChecked true gives Inactive | Checked. Hot
        /// and Normal both give the plain state, and any other enum value throws.
        /// </summary>
        private ButtonState ButtonStateFromDrawStyle(ControlDrawStyle drawStyle, bool pChecked)
        {
            ButtonState buttonState;

            if (pChecked)
                buttonState = ButtonState.Checked;
            else
                buttonState = ButtonState.Normal;

            switch (drawStyle)
            {
                case ControlDrawStyle.Disabled:
                    return ButtonState.Inactive | buttonState;

                case ControlDrawStyle.Hot:
                    return buttonState;

                case ControlDrawStyle.Normal:
                    return buttonState;

                case ControlDrawStyle.Pressed:
                    return ButtonState.Pushed | buttonState;

                default:
                    throw new System.ApplicationException("非法的控件绘制样式值。");
            }
        }

        #endregion
    }
}
