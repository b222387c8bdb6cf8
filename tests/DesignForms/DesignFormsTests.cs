using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Reflection;
using System.Windows.Forms;
using NordaTor.Utility;
using NordaTor.TMS.Common;
using NordaTor.TMS.Common.ControlPropertyManage;
using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Design.Commands;
using NordaTor.TMS.Design.DesignArea;
using NordaTor.TMS.Design.Forms;
using NordaTor.TMS.Design.Forms.PropertyForm;
using NordaTor.TMS.Design.PropertyManager;
using NordaTor.TMS.Design.UIController;
using Xunit;

namespace TMS.Tests.DesignForms
{
    /// <summary>
    /// 设计器的属性窗体、属性表格和编辑密码窗体：经 ControlPanel.DisplayPropertyForm（PropertyFormController）等
    /// 程序自身的入口打开，模式窗体由测试的定时器操作并关闭。
    /// </summary>
    public class DesignFormsTests
    {
        /// <summary>
        /// 按顺序处理弹出的模式窗体：每一步等到匹配的窗体出现，再在窗体的消息循环里执行操作。
        /// MsgHelper 的提示窗体（MsgHelperForm）记下提示文字后关闭。
        /// </summary>
        private sealed class DialogScript : IDisposable
        {
            /// <summary>
            /// Steps run strictly in queue order. Each step waits for a visible form of its type.
            /// </summary>
            private readonly Queue<KeyValuePair<Type, Action<Form>>> mSteps = new Queue<KeyValuePair<Type, Action<Form>>>();
            /// <summary>
            /// A form is remembered once handled, so a later tick does not act on it again while
            /// its queued action is still pending.
            /// </summary>
            private readonly List<Form> mHandled = new List<Form>();
            private readonly Timer mTimer = new Timer();
            private readonly DateTime mStart = DateTime.Now;

            /// <summary>MsgHelper 显示过的提示（以及超时关闭的窗体）。</summary>
            public readonly List<string> Messages = new List<string>();

            public DialogScript()
            {
                mTimer.Interval = 50;
                mTimer.Tick += Tick;
                mTimer.Start();
            }

            public DialogScript On<T>(Action<T> act) where T : Form
            {
                mSteps.Enqueue(new KeyValuePair<Type, Action<Form>>(typeof(T), f => act((T)f)));
                return this;
            }

            /// <summary>
            /// True once every queued step has been started.
            /// </summary>
            public bool Done { get { return mSteps.Count == 0; } }

            private void Tick(object sender, EventArgs e)
            {
                List<Form> open = new List<Form>();
                foreach (Form f in Application.OpenForms)
                {
                    // After 30 seconds any visible modal form is closed, so a dialog nobody
                    // handles ends the test instead of blocking it.
                    if (f.Visible && f.Modal && DateTime.Now - mStart > TimeSpan.FromSeconds(30))
                    {
                        //超时：关闭仍开着的模式窗体，测试随后失败而不挂起
                        Messages.Add("timeout: " + f.Text);
                        // BeginInvoke runs the close on the form's own message loop after this
                        // tick returns.
                        f.BeginInvoke((Action)f.Close);
                        return;
                    }
                    if (f.Visible && !mHandled.Contains(f))
                    {
                        open.Add(f);
                    }
                }
                // The open forms are walked from the end of the list. At most one form is acted on
                // per tick; each branch returns.
                for (int i = open.Count - 1; i >= 0; i--)
                {
                    Form f = open[i];
                    if (f is MsgHelperForm)
                    {
                        mHandled.Add(f);
                        // The message is recorded before the close runs, while the form's label
                        // still holds its text.
                        Messages.Add(f.Controls.Find("lblMsg", true)[0].Text.Trim());
                        f.BeginInvoke((Action)f.Close);
                        return;
                    }
                    // Only the step at the head of the queue may match, so a form that belongs to
                    // a later step is left alone until the earlier steps are done.
                    if (mSteps.Count > 0 && mSteps.Peek().Key.IsInstanceOfType(f))
                    {
                        mHandled.Add(f);
                        // The step's action gets the form as its argument and runs inside that
                        // form's message loop.
                        f.BeginInvoke(mSteps.Dequeue().Value, f);
                        return;
                    }
                }
            }

            public void Dispose()
            {
                mTimer.Dispose();
            }
        }

        private static T Find<T>(Form form, string name) where T : Control
        {
            // Searches child controls too. This throws if no control has the name, which fails the
            // test on a renamed control.
            return (T)form.Controls.Find(name, true)[0];
        }

        private static void Click(Form form, string buttonName)
        {
            Find<Button>(form, buttonName).PerformClick();
        }

        /// <summary>
        /// 设计区域：宿主窗体 + PanelContainer，初始化顺序同 MainFormController（新建模板、Initialize）。
        /// </summary>
        private static ControlPanel NewDesignArea(out Form host)
        {
            host = new Form();
            PanelContainer panelContainer = new PanelContainer();
            host.Controls.Add(panelContainer);
            host.Show();
            panelContainer.controlPanel.InitializeFileds();
            panelContainer.controlPanel.Initialize(host);
            CommandManager.ClearAllCommand();
            return panelContainer.controlPanel;
        }

        /// <summary>
        /// 按设计器添加控件的方式（BaseAddControlCommand.AddControlInitialize）添加并选中一个控件。
        /// </summary>
        private static BaseControl AddControl(ControlPanel controlPanel, BaseControl control)
        {
            // Align lines are added through AddNewAlignLine and selected by hand, not through the
            // add command. Other controls use AddControlInitialize.
            if (control is AlignLineControl)
            {
                controlPanel.ControlsList.UnselectAll();
                controlPanel.AddNewAlignLine((AlignLineControl)control);
                control.Selected = true;
            }
            else
            {
                new BaseAddControlCommand(controlPanel).AddControlInitialize(control);
            }
            return control;
        }

        [Fact]
        public void PanelPropertiesFormAppliesTemplateProperty()
        {
            Form host;
            ControlPanel controlPanel = NewDesignArea(out host);
            using (DialogScript script = new DialogScript().On<ControlPanelPropertyForm>(f =>
            {
                Find<TextBox>(f, "txtTemplateName").Text = "入库单";
                Click(f, "btnApply");
                f.Close();
            }))
            {
                // DisplayPropertyForm returns only after the modal form closes, so Done can be
                // checked right after it.
                controlPanel.DisplayPropertyForm();
                Assert.True(script.Done);
            }
            host.Close();
            // The name was applied by btnApply, before the form was closed.
            Assert.Equal("入库单", controlPanel.TicketTemplateName);
        }

        [Fact]
        public void ControlPropertyFormsApplyUndoableChange()
        {
            Form host;
            ControlPanel controlPanel = NewDesignArea(out host);
            BaseControl[] controls = new BaseControl[]
            {
                new LineControl(10, 10, 100, 10),
                new RectangleControl(10, 30, 80, 40),
                new EllipseControl(10, 80, 80, 40),
                new LabelControl(100, 30, 80, 20),
                new TextControl(100, 60, 80, 20),
                new NumberControl(100, 90, 80, 20),
                new ComboBoxControl(200, 30, 80, 20),
                new DateControl(200, 60, 120, 20),
                new CurrencyControl(200, 90, 120, 20),
                new ImageControl(300, 30, 60, 60),
            };
            Type[] formTypes = new Type[]
            {
                typeof(LinePropertyForm), typeof(RectanglePropertyForm), typeof(EllipsePropertyForm), typeof(LabelPropertyForm),
                typeof(TextPropertyForm), typeof(NumberPropertyForm), typeof(ComboBoxPropertyForm), typeof(DatePropertyForm),
                typeof(CurrencyPropertyForm), typeof(ImagePropertyForm),
            };
            //图片控件须有存在的图片文件才能通过校验
            string imageFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".bmp");
            using (Bitmap bmp = new Bitmap(4, 4))
            {
                // The bitmap is written to disk so that the image control's file name points to an
                // existing file.
                bmp.Save(imageFile, ImageFormat.Bmp);
            }
            ((ImageControl)controls[9]).ImageFileName = imageFile;

            for (int i = 0; i < controls.Length; i++)
            {
                BaseControl control = AddControl(controlPanel, controls[i]);
                string oldAlias = control.Alias;
                RectangleControl rectangle = control as RectangleControl;
                // False for controls that are not rectangle-like; the border check and assert are
                // skipped for them.
                bool oldDisplayBorder = rectangle != null && rectangle.DisplayBorder;
                Type shown = null;
                using (DialogScript script = new DialogScript().On<BasePropertyForm>(f =>
                {
                    shown = f.GetType();
                    Find<TextBox>(f, "txtAlias").Text = "别名" + i;
                    //除直线外各属性窗体都有矩形类控件自己的“显示边框”
                    if (rectangle != null)
                    {
                        Find<CheckBox>(f, "chkDisplayBorder").Checked = !oldDisplayBorder;
                    }
                    Click(f, "btnApply");
                    f.Close();
                }))
                {
                    controlPanel.DisplayPropertyForm();
                    // No MsgHelper message means that the values passed the form's validation.
                    Assert.Empty(script.Messages);
                }
                Assert.Equal(formTypes[i], shown);
                Assert.Equal("别名" + i, control.Alias);
                // One undo restores both the alias and the border, so applying the form pushes a
                // single undoable step.
                CommandManager.UndoCommand();
                Assert.Equal(oldAlias, control.Alias);
                if (rectangle != null)
                {
                    Assert.Equal(oldDisplayBorder, rectangle.DisplayBorder);
                }
            }
            File.Delete(imageFile);

            //对齐线：位置
            AlignLineControl alignLine = (AlignLineControl)AddControl(controlPanel, new AlignLineControl(AlignTypes.Horizontal, -1, 300, ""));
            int oldLocation = alignLine.Location;
            Type alignLineForm = null;
            using (DialogScript script = new DialogScript().On<BasePropertyForm>(f =>
            {
                alignLineForm = f.GetType();
                NumericUpDown location = Find<NumericUpDown>(f, "txtLocation");
                location.Value = location.Value + 5;
                // Here the change is applied through btnOK instead of btnApply.
                Click(f, "btnOK");
            }))
            {
                controlPanel.DisplayPropertyForm();
                Assert.Empty(script.Messages);
            }
            host.Close();
            Assert.Equal(typeof(AlignLinePropertyForm), alignLineForm);
            Assert.NotEqual(oldLocation, alignLine.Location);
            CommandManager.UndoCommand();
            Assert.Equal(oldLocation, alignLine.Location);
        }

        /// <summary>在控件的属性窗体里按三次数值框的向上箭头，再按“确定”；返回窗体显示的值。</summary>
        private static decimal SpinUpThrice(ControlPanel controlPanel, BaseControl control, string boxName)
        {
            AddControl(controlPanel, control);
            decimal shown = 0;
            using (DialogScript script = new DialogScript().On<BasePropertyForm>(f =>
            {
                NumericUpDown box = Find<NumericUpDown>(f, boxName);
                box.UpButton();
                box.UpButton();
                box.UpButton();
                // The value is read after the three presses and before OK, so the caller can check
                // that the control receives exactly what the form showed.
                shown = box.Value;
                Click(f, "btnOK");
            }))
            {
                controlPanel.DisplayPropertyForm();
                Assert.True(script.Done);
            }
            return shown;
        }

        [Fact]
        public void SpinArrowsApplyTheShownValue()
        {
            Form host;
            ControlPanel controlPanel = NewDesignArea(out host);
            NumberControl number = new NumberControl(100, 90, 80, 20);
            number.Value = 12.5m;
            // Three presses move 12.5 to 15.5 and 88.8 to 91.8, and the controls must end with
            // those same values.
            Assert.Equal(15.5m, SpinUpThrice(controlPanel, number, "numValue"));
            Assert.Equal(15.5m, number.Value);
            CurrencyControl currency = new CurrencyControl(200, 90, 120, 20);
            currency.Value = 88.8m;
            Assert.Equal(91.8m, SpinUpThrice(controlPanel, currency, "txtValue"));
            Assert.Equal(91.8m, currency.Value);
            host.Close();
        }

        [Fact]
        public void PropertyFormOfControlsWithDifferingSettingsChangesNothingUnasked()
        {
            Form host;
            ControlPanel controlPanel = NewDesignArea(out host);
            NumberControl money = (NumberControl)AddControl(controlPanel, new NumberControl(100, 30, 80, 20));
            // Each pair below is two controls of the same type that differ in one format setting,
            // so the form sees mixed values.
            money.AutoConvertToCapitalMoney = true;
            NumberControl plain = (NumberControl)AddControl(controlPanel, new NumberControl(100, 60, 80, 20));
            plain.DecimalPlaces = 3;
            plain.UseKilobitSeparate = true;
            TextControl disperse = (TextControl)AddControl(controlPanel, new TextControl(200, 30, 80, 20));
            disperse.WordDisperse = true;
            TextControl text = (TextControl)AddControl(controlPanel, new TextControl(200, 60, 80, 20));
            ComboBoxControl fitted = (ComboBoxControl)AddControl(controlPanel, new ComboBoxControl(300, 30, 80, 20));
            fitted.AutoFontSize = true;
            ComboBoxControl combo = (ComboBoxControl)AddControl(controlPanel, new ComboBoxControl(300, 60, 80, 20));
            foreach (LabelControl label in new LabelControl[] { disperse, text, fitted, combo })
            {
                label.AutoWrap = false;
            }

            //选中两个设置不同的同类控件打开属性窗体：未经修改，窗体不把任何格式设置标为要应用到所有选中控件
            List<string> changed = new List<string>();
            foreach (BaseControl[] pair in new BaseControl[][] { new BaseControl[] { money, plain }, new BaseControl[] { disperse, text }, new BaseControl[] { fitted, combo } })
            {
                controlPanel.ControlsList.UnselectAll();
                pair[0].Selected = true;
                pair[1].Selected = true;
                using (DialogScript script = new DialogScript().On<BasePropertyForm>(f =>
                {
                    foreach (string flag in new string[] { "DecimalPlacesChanged", "UseKilobitSeparateChanged", "PadZeroChanged", "WordDisperseChanged", "AutoFontSizeChanged", "AutoWrapChanged" })
                    {
                        // A form without a given flag returns null here and is skipped, since each
                        // property type has only some of these flags.
                        PropertyInfo info = f.ControlProperty.GetType().GetProperty(flag);
                        if (info != null && (bool)info.GetValue(f.ControlProperty, null))
                        {
                            changed.Add(pair[0].TypeIdentity + "." + flag);
                        }
                    }
                    Console.Error.WriteLine("DBG " + f.GetType().Name + " " + f.ControlProperty.GetType().Name + " ind=" + ((CheckBox)f.Controls.Find("chkWordDisperse", true)[0]).CheckState);
                    f.Close();
                }))
                {
                    controlPanel.DisplayPropertyForm();
                    Assert.True(script.Done);
                }
            }
            host.Close();
            Assert.Empty(changed);
        }

        [Fact]
        public void PropertyGridChangesSelectedControl()
        {
            Form host;
            ControlPanel controlPanel = NewDesignArea(out host);
            ControPropertyGrid propertyGrid = new ControPropertyGrid();
            host.Controls.Add(propertyGrid);
            PropertyGridController controller = new PropertyGridController(controlPanel, controlPanel.PanelContainer, null,
                new Panel(), propertyGrid, new ComboBox());
            BaseControl label = AddControl(controlPanel, new LabelControl(10, 10, 80, 20));
            controller.AddControl(new BaseControl[] { label });

            //同属性表格的编辑：改属性对象的值，再发出 PropertyValueChanged
            GridItem root = propertyGrid.SelectedGridItem;
            // Walks up from the selected item to the root, so that the search covers every
            // category.
            while (root.Parent != null)
            {
                root = root.Parent;
            }
            GridItem aliasItem = FindGridItem(root, "Alias");
            object oldValue = aliasItem.Value;
            // The value is set on the selected object and the change event is raised by hand, as
            // the grid does after an edit.
            aliasItem.PropertyDescriptor.SetValue(((object[])propertyGrid.SelectedObjects)[0], "表格别名");
            // OnPropertyValueChanged is protected, so it is called by reflection; this lets the
            // controller handle it as a real grid edit.
            typeof(PropertyGrid).GetMethod("OnPropertyValueChanged", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(propertyGrid, new object[] { new PropertyValueChangedEventArgs(aliasItem, oldValue) });
            host.Close();

            Assert.Equal("表格别名", label.Alias);
            CommandManager.UndoCommand();
            // Undo restores the old alias, so the grid edit was pushed as a command.
            Assert.Equal(oldValue, label.Alias);
        }

        private static GridItem FindGridItem(GridItem parent, string propertyName)
        {
            // A depth-first search through categories and nested items. It returns null if no item
            // has that property name.
            foreach (GridItem item in parent.GridItems)
            {
                if (item.PropertyDescriptor != null && item.PropertyDescriptor.Name == propertyName)
                {
                    return item;
                }
                GridItem found = FindGridItem(item, propertyName);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        /// <summary>
        /// 在模板属性窗体设置编辑密码（ConfirmEditPwdForm 确认），保存后再打开：ValidateEditPwdForm 输错被拒，输对才加载。
        /// </summary>
        [Fact]
        public void EditPasswordGuardsProtectedTemplate()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".tic");
            Form host;
            ControlPanel controlPanel = NewDesignArea(out host);
            AddControl(controlPanel, new LabelControl(10, 10, 80, 20));
            controlPanel.ControlsList.UnselectAll();
            using (DialogScript script = new DialogScript()
                .On<ControlPanelPropertyForm>(f =>
                {
                    Find<TextBox>(f, "txtEditPWD").Text = "pw";
                    // OK on the template form with a new password opens ConfirmEditPwdForm, which
                    // is the next queued step.
                    Click(f, "btnOK");
                })
                .On<ConfirmEditPwdForm>(f =>
                {
                    Find<TextBox>(f, "txtConfirmPwd").Text = "pw";
                    Click(f, "btnOK");
                }))
            {
                controlPanel.DisplayPropertyForm();
                Assert.True(script.Done);
            }
            // The password takes effect only after confirmation; the file is then saved with it.
            Assert.Equal("pw", controlPanel.EditPwd);
            new SaveController(host, controlPanel).SaveTicket(file);
            host.Close();

            // A fresh design area opens the saved file, as a separate editing session would.
            ControlPanel reopened = NewDesignArea(out host);
            SaveController saveController = new SaveController(host, reopened);
            bool wrong, right;
            List<string> messages;
            using (DialogScript script = new DialogScript().On<ValidateEditPwdForm>(f =>
            {
                Find<TextBox>(f, "txtEditPwd").Text = "bad";
                Click(f, "btnOK");
            }))
            {
                // A wrong password makes OpenTicket return false and show one message.
                wrong = saveController.OpenTicket(file);
                messages = script.Messages;
            }
            using (new DialogScript().On<ValidateEditPwdForm>(f =>
            {
                Find<TextBox>(f, "txtEditPwd").Text = "pw";
                Click(f, "btnOK");
            }))
            {
                right = saveController.OpenTicket(file);
            }
            host.Close();
            File.Delete(file);

            Assert.False(wrong);
            Assert.Equal(new string[] { "密码不正确！无法编辑该模板。" }, messages);
            Assert.True(right);
            // The correct password loads the template with its single label.
            Assert.Equal(1, reopened.ControlsList.Count);
        }

        /// <summary>
        /// 导出图片：SelectSaveAsTypeForm 选“打印效果”，SaveController 按打印尺寸（毫米）导出位图。
        /// </summary>
        [Fact]
        public void ExportBmpUsesChosenSaveAsType()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".bmp");
            Form host;
            ControlPanel controlPanel = NewDesignArea(out host);
            AddControl(controlPanel, new LabelControl(10, 10, 80, 20));
            SaveAsTypes saveAsType;
            DialogResult result;
            using (new DialogScript().On<SelectSaveAsTypeForm>(f =>
            {
                // The print choice makes the export use the print size instead of the screen size.
                Find<RadioButton>(f, "rdoPrint").Checked = true;
                Click(f, "btnOK");
            }))
            {
                result = new SelectSaveAsTypeForm().GetSaveAsType(host, out saveAsType);
            }
            bool saved = new SaveController(host, controlPanel).SaveTicketToBmp(file, saveAsType);
            host.Close();
            int width;
            // Image.FromFile keeps the file open until disposed, so the width is read inside the
            // using block before the delete.
            using (Image image = Image.FromFile(file))
            {
                width = image.Width;
            }
            File.Delete(file);

            Assert.Equal(DialogResult.OK, result);
            Assert.Equal(SaveAsTypes.Print, saveAsType);
            Assert.True(saved);
            // The bitmap width must equal the design area width converted by MTPHelper.MToP_A.
            Assert.Equal(MTPHelper.MToP_A(controlPanel.DesignAreaWidth), width);
        }
    }
}
