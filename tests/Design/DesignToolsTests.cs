/*
 * Drives the designer's drawing tools and edit commands on a real WinForms form, then checks
 * control rectangles and the undo/redo history. NewDesignArea returns a ready panel with an empty
 * command history. Draw, Drag, Select and Run are chained by the tests: draw controls, clear the
 * history, select with a format standard, run commands, then undo and compare against the drawn
 * rectangles. CommandManager is used through static members, so its history and events are shared
 * between tests. Each test therefore clears the history, and the one that subscribes to its event
 * unsubscribes in finally.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using NordaTor.TMS.Common;
using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Design.Commands;
using NordaTor.TMS.Design.Commands.CommonCommands;
using NordaTor.TMS.Design.Commands.CommonCommands.AlignCommand;
using NordaTor.TMS.Design.Commands.CommonCommands.AreaCenter;
using NordaTor.TMS.Design.Commands.CommonCommands.IntervalCommand;
using NordaTor.TMS.Design.Commands.CommonCommands.SameSizeCommand;
using NordaTor.TMS.Design.DesignArea;
using NordaTor.TMS.Design.UIController;
using Xunit;
using DrawToolType = NordaTor.TMS.Design.DesignArea.ControlPanel.DrawToolType;

namespace TMS.Tests.Design
{
    /// <summary>
    /// 设计器的绘制工具和编辑命令：鼠标事件经 ControlPanel 自己的 MouseDown/MouseMove/MouseUp 处理交给当前工具，
    /// 命令按 MainFormController 的方式验证、执行并放入 CommandManager。
    /// </summary>
    public class DesignToolsTests
    {
        /// <summary>
        /// 设计区域：宿主窗体 + PanelContainer，事件在 Initialize 之前订阅（同 MainFormController）。
        /// </summary>
        private static ControlPanel NewDesignArea(out Form host, Action<ControlPanel> subscribe = null)
        {
            host = new Form();
            host.Size = new Size(800, 600);
            PanelContainer panelContainer = new PanelContainer();
            panelContainer.Dock = DockStyle.Fill;
            // The container fills an 800x600 form that is shown before the panel is initialised.
            host.Controls.Add(panelContainer);
            host.Show();
            if (subscribe != null)
            {
                subscribe(panelContainer.controlPanel);
            }
            panelContainer.controlPanel.InitializeFileds();
            panelContainer.controlPanel.Initialize(host);
            // Clears whatever setup pushed, so each test's undo counts start from an empty
            // history.
            CommandManager.ClearAllCommand();
            return panelContainer.controlPanel;
        }

        /// <summary>
        /// 经 Control 的 OnMouseDown/OnMouseMove/OnMouseUp 引发控件面板的鼠标事件。
        /// </summary>
        private static void Mouse(ControlPanel controlPanel, string what, MouseButtons button, int x, int y)
        {
            // Control.OnMouseDown/Move/Up are protected virtual methods; invoking them by
            // reflection runs the panel's own handling and raises its events without a message
            // loop. The event is a single click with no wheel delta.
            MethodInfo method = typeof(Control).GetMethod("OnMouse" + what, BindingFlags.Instance | BindingFlags.NonPublic);
            method.Invoke(controlPanel, new object[] { new MouseEventArgs(button, 1, x, y, 0) });
        }

        private static void Drag(ControlPanel controlPanel, int x1, int y1, int x2, int y2)
        {
            Mouse(controlPanel, "Down", MouseButtons.Left, x1, y1);
            // The tool also gets an intermediate move at the midpoint; for (20,20) to (120,80)
            // that is (70,50).
            Mouse(controlPanel, "Move", MouseButtons.Left, (x1 + x2) / 2, (y1 + y2) / 2);
            Mouse(controlPanel, "Move", MouseButtons.Left, x2, y2);
            Mouse(controlPanel, "Up", MouseButtons.Left, x2, y2);
        }

        private static BaseControl Draw(ControlPanel controlPanel, DrawToolType tool, int x1, int y1, int x2, int y2)
        {
            controlPanel.ActiveTool = tool;
            Drag(controlPanel, x1, y1, x2, y2);
            // Relies on each new control being placed at index 0, so after two draws the first one
            // is at index 1.
            return controlPanel.ControlsList[0];
        }

        private static void Select(ControlPanel controlPanel, BaseControl standard, params BaseControl[] controls)
        {
            // Clears the old selection first, so only the given controls are selected; the
            // standard is the control that alignment and sizing commands follow.
            controlPanel.ControlsList.UnselectAll();
            foreach (BaseControl control in controls)
            {
                control.Selected = true;
            }
            controlPanel.ControlsList.SetFormatStandardObject(standard);
        }

        /// <summary>
        /// 同 MainFormController 的菜单命令：验证、执行、放入命令队列。
        /// </summary>
        private static void Run(BaseCommand command)
        {
            // A command that fails validation fails the test instead of being skipped; pushing it
            // after Execute makes it one undo step.
            Assert.True(command.ValidateCommand());
            command.Execute();
            CommandManager.PushCommand(command);
        }

        [Theory]
        [InlineData(DrawToolType.Line, "Line")]
        [InlineData(DrawToolType.Rectangle, "Rectangle")]
        [InlineData(DrawToolType.Ellipse, "Ellipse")]
        [InlineData(DrawToolType.Label, "Label")]
        [InlineData(DrawToolType.Text, "Text")]
        [InlineData(DrawToolType.Number, "Number")]
        [InlineData(DrawToolType.ComboBox, "ComboBox")]
        [InlineData(DrawToolType.Date, "Date")]
        [InlineData(DrawToolType.Currency, "Currency")]
        [InlineData(DrawToolType.Image, "Image")]
        public void DrawingToolAddsControlUndoably(DrawToolType tool, string typeIdentity)
        {
            Form host;
            List<BaseControl> afterAdd = new List<BaseControl>();
            ControlPanel controlPanel = NewDesignArea(out host, cp => cp.AfterControlAdd += e => afterAdd.AddRange(e.AddedControls));

            // Dragging from (20,20) to (120,80) gives a 100x60 control at (20,20).
            BaseControl control = Draw(controlPanel, tool, 20, 20, 120, 80);

            Assert.Equal(1, controlPanel.ControlsList.Count);
            Assert.Equal(typeIdentity, control.TypeIdentity);
            // AfterControlAdd fires once, with only the drawn control.
            Assert.Equal(new BaseControl[] { control }, afterAdd.ToArray());
            if (control is LineControl)
            {
                LineControl line = (LineControl)control;
                // The line's points are a fifth of the pixel coordinates: 20/5=4, 120/5=24 and
                // 80/5=16.
                Assert.Equal(new PointF(4f, 4f), line.StartPoint);
                Assert.Equal(new PointF(24f, 16f), line.EndPoint);
            }
            else
            {
                Assert.Equal(new Rectangle(20, 20, 100, 60), control.Rectangle);
            }
            //绘制完成后回到指针工具
            Assert.Equal(DrawToolType.Pointer, controlPanel.ActiveTool);

            CommandManager.UndoCommand();
            Assert.Equal(0, controlPanel.ControlsList.Count);
            CommandManager.RedoCommand();
            // Redo puts back the same instance rather than a new one.
            Assert.Same(control, controlPanel.ControlsList[0]);
            host.Close();
        }

        [Fact]
        public void DeactivatingAChosenDrawingToolAddsNoUndoStep()
        {
            Form host;
            ControlPanel controlPanel = NewDesignArea(out host);
            // A value of -1 means the event never fired.
            int undoCount = -1;
            CommandSequenceChangedHandler handler = e => undoCount = e.UndoCommandCount;
            CommandManager.CommandQueueChanged += handler;
            try
            {
                Draw(controlPanel, DrawToolType.Rectangle, 20, 20, 120, 80);
                // Drawing produces exactly one undo step.
                Assert.Equal(1, undoCount);

                //再次选择矩形工具但还没有绘制时，主窗体失去焦点（MainFormController.mMainForm_Deactivate）
                controlPanel.ActiveTool = DrawToolType.Rectangle;
                controlPanel.DoFormDeactivedEvent();
                // The count stays at 1, so deactivating the form with a chosen tool adds no step.
                Assert.Equal(1, undoCount);
            }
            finally
            {
                CommandManager.CommandQueueChanged -= handler;
                host.Close();
            }
        }

        [Fact]
        public void PointerMovesAndResizesUndoably()
        {
            Form host;
            ControlPanel controlPanel = NewDesignArea(out host);
            BaseControl control = Draw(controlPanel, DrawToolType.Rectangle, 20, 20, 120, 80);
            // Clears the drawing step, so the undos below reverse only the move and the resize.
            CommandManager.ClearAllCommand();

            //拖动控件内部：移动
            Drag(controlPanel, 60, 50, 90, 70);
            // (60,50) lies inside the 20..120 by 20..80 rectangle; the drag moves it by (+30,+20)
            // to (50,40).
            Assert.Equal(new Rectangle(50, 40, 100, 60), control.Rectangle);

            //拖动右下角的调整点：改变大小
            Drag(controlPanel, 150, 100, 180, 130);
            Assert.Equal(new Rectangle(50, 40, 130, 90), control.Rectangle);

            // Undo reverses the resize first and then the move; redo reapplies only the move.
            CommandManager.UndoCommand();
            Assert.Equal(new Rectangle(50, 40, 100, 60), control.Rectangle);
            CommandManager.UndoCommand();
            Assert.Equal(new Rectangle(20, 20, 100, 60), control.Rectangle);
            CommandManager.RedoCommand();
            Assert.Equal(new Rectangle(50, 40, 100, 60), control.Rectangle);
            host.Close();
        }

        [Fact]
        public void PointerMarqueeSelectsControlsInside()
        {
            Form host;
            List<BaseControl> selected = null;
            ControlPanel controlPanel = NewDesignArea(out host, cp => cp.ControlSelected += e => selected = e.SelectedControls);
            BaseControl first = Draw(controlPanel, DrawToolType.Rectangle, 20, 20, 60, 60);
            BaseControl second = Draw(controlPanel, DrawToolType.Ellipse, 200, 150, 260, 200);

            // The marquee from (5,5) to (100,100) encloses the first control (20..60) fully and
            // misses the ellipse at (200,150).
            Drag(controlPanel, 5, 5, 100, 100);

            Assert.Equal(new BaseControl[] { first }, controlPanel.ControlsList.GetSelectedObjects().ToArray());
            Assert.Equal(new BaseControl[] { first }, selected.ToArray());
            // The marquee flag is cleared once the mouse button is released.
            Assert.False(controlPanel.DrawNetRectangle);
            host.Close();
        }

        [Fact]
        public void AlignSameSizeSpacingAndCentreCommandsUndo()
        {
            Form host;
            ControlPanel controlPanel = NewDesignArea(out host);
            BaseControl a = Draw(controlPanel, DrawToolType.Rectangle, 20, 20, 70, 60);   //宽50高40
            BaseControl b = Draw(controlPanel, DrawToolType.Rectangle, 100, 100, 120, 120); //宽20高20
            BaseControl c = Draw(controlPanel, DrawToolType.Rectangle, 160, 30, 180, 50);   //宽20高20
            CommandManager.ClearAllCommand();

            //中间对齐（垂直方向）：b 的垂直中心对齐到基准控件 a 的中心
            Select(controlPanel, a, a, b);
            Run(new AlignMiddleCommand(controlPanel));
            // a's vertical centre is 20 + 40/2 = 40, so b, 20 high, moves to y = 40 - 10 = 30.
            Assert.Equal(new Rectangle(100, 30, 20, 20), b.Rectangle);

            //宽高都相同：b 取基准控件 a 的大小
            Run(new SameSizeBothCommand(controlPanel));
            // b takes a's 50x40 size and keeps its top-left corner at (100,30).
            Assert.Equal(new Rectangle(100, 30, 50, 40), b.Rectangle);

            //水平间距递减：a 不动，b、c 依次左移 1、2 毫米，但不与前一个控件重叠
            Select(controlPanel, a, a, b, c);
            Run(new H_DJCommand(controlPanel));
            Assert.Equal(20, a.Rectangle.X);
            // The 1 and 2 millimetre shifts show here as 5 and 10 pixels: b moves from 100 to 95
            // and c from 160 to 150.
            Assert.Equal(95, b.Rectangle.X);
            Assert.Equal(150, c.Rectangle.X);

            //水平居中：选中的控件整体在面板中水平居中
            Run(new HAreaCenterCommand(controlPanel));
            int left = a.Rectangle.Left, right = c.Rectangle.Right;
            // The left and right margins may differ by up to 5 pixels, which allows for rounding.
            Assert.InRange(left - (controlPanel.Width - right), -5, 5);

            // Four commands ran, so four undos return all three controls to their drawn
            // rectangles.
            for (int i = 0; i < 4; i++)
            {
                CommandManager.UndoCommand();
            }
            Assert.Equal(new Rectangle(20, 20, 50, 40), a.Rectangle);
            Assert.Equal(new Rectangle(100, 100, 20, 20), b.Rectangle);
            Assert.Equal(new Rectangle(160, 30, 20, 20), c.Rectangle);
            host.Close();
        }

        [Fact]
        public void SpacingCommandNeedsThreeControls()
        {
            Form host;
            ControlPanel controlPanel = NewDesignArea(out host);
            BaseControl a = Draw(controlPanel, DrawToolType.Rectangle, 20, 20, 70, 60);
            BaseControl b = Draw(controlPanel, DrawToolType.Rectangle, 100, 100, 120, 120);
            Select(controlPanel, a, a, b);
            // With only two controls selected, the decreasing-spacing command refuses to run.
            Assert.False(new H_DJCommand(controlPanel).ValidateCommand());
            //只选一个控件时，间距相同命令不做布局计算（不除以零）
            Select(controlPanel, a, a);
            Assert.False(new H_XTCommand(controlPanel).ValidateCommand());
            Assert.False(new V_XTCommand(controlPanel).ValidateCommand());
            host.Close();
        }

        [Fact]
        public void SpacingIncreaseMovesEachFollowingControlOneMoreMillimetre()
        {
            Form host;
            ControlPanel controlPanel = NewDesignArea(out host);
            BaseControl a = Draw(controlPanel, DrawToolType.Rectangle, 20, 20, 70, 60);
            BaseControl b = Draw(controlPanel, DrawToolType.Rectangle, 100, 100, 120, 120);
            BaseControl c = Draw(controlPanel, DrawToolType.Rectangle, 160, 30, 180, 50);
            Select(controlPanel, a, a, b, c);
            Run(new H_DZCommand(controlPanel));
            Assert.Equal(20, a.Rectangle.X);
            // Each following control moves one step further: b goes from 100 to 105 and c from 160
            // to 170.
            Assert.Equal(105, b.Rectangle.X);
            Assert.Equal(170, c.Rectangle.X);
            Run(new V_DZCommand(controlPanel));
            Assert.Equal(20, a.Rectangle.Y);
            // Vertically c (y=30) comes before b (y=100), so c moves 5 to 35 and b moves 10 to
            // 110. The order follows position, not selection order.
            Assert.Equal(35, c.Rectangle.Y);
            Assert.Equal(110, b.Rectangle.Y);
            host.Close();
        }

        [Fact]
        public void PasteAddsClipboardControlsUndoably()
        {
            Form host;
            ControlPanel controlPanel = NewDesignArea(out host);
            BaseControl label = Draw(controlPanel, DrawToolType.Label, 50, 50, 150, 80);
            CommandManager.ClearAllCommand();
            SaveController saveController = new SaveController(host, controlPanel);

            // Copy and paste go through SaveController; an empty string from PasteControl means
            // success.
            Assert.True(saveController.CopyControl());
            Assert.Equal("", saveController.PasteControl());

            Assert.Equal(2, controlPanel.ControlsList.Count);
            // The pasted copy becomes the selection; it gets a new name and sits 5 to the left of
            // the source.
            BaseControl pasted = controlPanel.ControlsList.GetSelectedObjects()[0];
            Assert.NotSame(label, pasted);
            Assert.Equal("Label", pasted.TypeIdentity);
            Assert.NotEqual(label.Name, pasted.Name);
            Assert.Equal(label.X - 5, pasted.X);

            CommandManager.UndoCommand();
            // One undo removes the paste and leaves only the original label.
            Assert.Equal(new BaseControl[] { label }, new BaseControl[] { controlPanel.ControlsList[0] });
            Assert.Equal(1, controlPanel.ControlsList.Count);
            host.Close();
        }

        [Fact]
        public void FormatBrushCopiesFormatUndoably()
        {
            Form host;
            ControlPanel controlPanel = NewDesignArea(out host);
            LabelControl source = (LabelControl)Draw(controlPanel, DrawToolType.Label, 20, 20, 120, 50);
            // The cast relies on the text tool's control being a LabelControl.
            LabelControl target = (LabelControl)Draw(controlPanel, DrawToolType.Text, 20, 100, 120, 130);
            source.BackColor = Color.Yellow;
            source.ForeColor = Color.Red;
            source.Font = new Font(FontFamily.GenericSerif, 14f, FontStyle.Bold);
            Color oldBack = target.BackColor;
            Font oldFont = target.Font;
            CommandManager.ClearAllCommand();

            Run(new FormatBrushCommand(source, target, controlPanel, controlPanel.PanelContainer));
            Assert.Equal(Color.Yellow, target.BackColor);
            Assert.Equal(Color.Red, target.ForeColor);
            Assert.Equal(source.Font, target.Font);
            // The brush copies colours and font but leaves the target's position and size
            // unchanged.
            Assert.Equal(new Rectangle(20, 100, 100, 30), target.Rectangle);

            CommandManager.UndoCommand();
            Assert.Equal(oldBack, target.BackColor);
            // Undo restores the target's earlier back colour and font.
            Assert.Equal(oldFont, target.Font);

            //格式刷不用于同一个控件和对齐线
            Assert.False(new FormatBrushCommand(source, source, controlPanel, controlPanel.PanelContainer).ValidateCommand());
            Assert.False(new FormatBrushCommand(source, new AlignLineControl(), controlPanel, controlPanel.PanelContainer).ValidateCommand());
            host.Close();
        }
    }
}
