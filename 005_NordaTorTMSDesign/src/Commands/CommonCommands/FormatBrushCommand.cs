/*
 * Copies one control's border, background and transparency onto another control as an undoable
 * step, and also copies font, text colour, alignments and border style when both controls are
 * labels. The nested FormatInfo reads these values from a control and writes them back. On its
 * first run, Execute takes two snapshots: the target's current look, kept for undo, and the
 * source's look, which it applies. Later Execute and UnExecute calls reuse those snapshots. Both
 * paths end in RefreshPanel, which marks the panel dirty and repaints it, along with its container
 * when one was given.
 */
using System.Drawing;
using System.Windows.Forms;
using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Design.DesignArea;

namespace NordaTor.TMS.Design.Commands.CommonCommands
{
    /// <summary>
    /// 格式刷命令：将源控件的格式复制到目标控件
    /// </summary>
    public class FormatBrushCommand : BaseCommand, ICommand
    {
        /// <summary>
        /// 控件的格式
        /// </summary>
        private class FormatInfo
        {
            /// <summary>
            /// The first four fields are read from any BaseControl. The text fields are filled only
            /// for a LabelControl; for any other control Font stays null, and ApplyTo treats that
            /// as "no text format captured".
            /// </summary>
            public Color BorderColor;
            public decimal BorderWidth;
            public Color BackColor;
            public bool Transparence;
            public Font Font;
            public Color ForeColor;
            public StringAlignment Alignment;
            public StringAlignment LineAlignment;
            public BorderStyle BorderStyle;

            /// <summary>
            /// 读取控件的格式
            /// </summary>
            public FormatInfo(BaseControl control)
            {
                BorderColor = control.BorderColor;
                BorderWidth = control.BorderWidth;
                BackColor = control.BackColor;
                Transparence = control.Transparence;
                LabelControl label = control as LabelControl;
                if (label != null)
                {
                    Font = label.Font;
                    ForeColor = label.ForeColor;
                    Alignment = label.Alignment;
                    LineAlignment = label.LineAlignment;
                    BorderStyle = label.BorderStyle;
                }
            }

            /// <summary>
            /// 将格式设置到控件上（文字格式只在两者都是标签类控件时设置）
            /// </summary>
            public void ApplyTo(BaseControl control)
            {
                control.BorderColor = BorderColor;
                control.BorderWidth = BorderWidth;
                control.BackColor = BackColor;
                control.Transparence = Transparence;
                LabelControl label = control as LabelControl;
                // A non-null Font marks a snapshot taken from a label, so text settings move only
                // from label to label. A label source on a non-label target changes just the four
                // shared fields. A non-label source leaves a label target's font and alignment as
                // they were.
                if (label != null && Font != null)
                {
                    label.Font = Font;
                    label.ForeColor = ForeColor;
                    label.Alignment = Alignment;
                    label.LineAlignment = LineAlignment;
                    label.BorderStyle = BorderStyle;
                }
            }
        }

        private BaseControl mSourceControl;
        private BaseControl mTargetControl;
        private PanelContainer mPanelContainer;
        /// <summary>
        /// Null until the first Execute, and used as the sign that both snapshots exist, so
        /// UnExecute expects Execute to have run before it.
        /// </summary>
        private FormatInfo mOldFormat;
        private FormatInfo mNewFormat;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="sourceControl">提供格式的控件</param>
        /// <param name="targetControl">应用格式的控件</param>
        /// <param name="controlPanel">控件面板</param>
        /// <param name="panelContainer">控件面板的容器</param>
        public FormatBrushCommand(BaseControl sourceControl, BaseControl targetControl, ControlPanel controlPanel, PanelContainer panelContainer)
            : base(controlPanel)
        {
            mSourceControl = sourceControl;
            mTargetControl = targetControl;
            mPanelContainer = panelContainer;
        }

        #region ICommand 成员

        /// <summary>
        /// 将源控件的格式应用到目标控件
        /// </summary>
        public void Execute()
        {
            // Snapshots are taken only once. A repeat Execute reapplies the source's look as it
            // was at the first run, even if the source changed since, and UnExecute always returns
            // the target to its look from before that run.
            if (mOldFormat == null)
            {
                // The target must be read before ApplyTo runs below; otherwise the undo snapshot
                // would already hold the source's format.
                mOldFormat = new FormatInfo(mTargetControl);
                mNewFormat = new FormatInfo(mSourceControl);
            }
            mNewFormat.ApplyTo(mTargetControl);
            RefreshPanel();
        }

        /// <summary>
        /// 恢复目标控件原来的格式
        /// </summary>
        public void UnExecute()
        {
            mOldFormat.ApplyTo(mTargetControl);
            RefreshPanel();
        }

        #endregion

        /// <summary>
        /// 源控件和目标控件都存在、不是同一个控件且都不是对齐线时，命令才能执行
        /// </summary>
        protected override bool DoValidateCommand()
        {
            return mSourceControl != null && mTargetControl != null && mSourceControl != mTargetControl
                && !(mSourceControl is AlignLineControl) && !(mTargetControl is AlignLineControl);
        }

        private void RefreshPanel()
        {
            mControlPanel.SetDirty();
            mControlPanel.Refresh();
            // The container is optional and may be null; the panel itself is always marked dirty
            // and repainted.
            if (mPanelContainer != null)
            {
                mPanelContainer.Refresh();
            }
        }
    }
}
