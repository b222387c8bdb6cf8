/*
 * Opens the ticket library's demo forms, clicks their buttons and checks the values, messages and
 * printed pages that result. Open shows a form, pumps its events and registers it for disposal.
 * Get reads a private field by name, which is how the tests reach each form's buttons, inputs and
 * ticket service. A click that may raise a modal box goes through a Popups instance, whose timer
 * runs inside the nested message loop: it closes message boxes and preview dialogs, records their
 * text and page counts, and drives modal demo forms through their load button.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using NordaTor.TMS.DevLibrary;
using NordaTor.TMS.LibraryDemo;
using Xunit;
using TS = NordaTor.TMS.LibraryDemo.TicketService;
using TP = NordaTor.TMS.LibraryDemo.TicketPanel;

namespace TMS.Tests.LibraryDemo
{
    /// <summary>
    /// 票据开发库演示程序：按 MainDemoForm 的方式创建各演示窗体，在随程序发布的示例模板上执行各自的演示。
    /// 演示程序不带认证信息：ITicketService 的演示以“未注册”方式运行，TicketPanel 的演示显示开发库的拒绝信息。
    /// </summary>
    public class LibraryDemoTests : IDisposable
    {
        /// <summary>
        /// 在弹出窗体的消息循环里关闭消息框和预览窗体，记下消息框的文字和预览的页数
        /// （Mono 的预览窗体本身需要已安装的打印机，这里按预览的方式逐页运行打印文档的事件）；
        /// 模式打开的演示窗体先点“加载票据”，出现消息后关闭。
        /// </summary>
        private sealed class Popups : IDisposable
        {
            /// <summary>
            /// Text of each message box closed so far, in the order the boxes were closed.
            /// </summary>
            public readonly List<string> Messages = new List<string>();
            /// <summary>
            /// Preview dialogs and modal demo forms that this instance closed; message boxes are
            /// not added here.
            /// </summary>
            public readonly List<Form> Closed = new List<Form>();
            /// <summary>
            /// Total number of pages run across all preview dialogs closed.
            /// </summary>
            public int Pages;
            /// <summary>
            /// For each modal demo form already clicked, the message count at the moment of the
            /// click, so that a later tick can tell whether the load raised a message.
            /// </summary>
            private readonly Dictionary<Form, int> mModalForms = new Dictionary<Form, int>();
            /// <summary>
            /// A Windows Forms timer, so Tick runs on the UI thread, including inside a modal
            /// dialog's message loop while a click is still blocked.
            /// </summary>
            private readonly Timer mTimer = new Timer();

            public Popups()
            {
                // Ticking starts as soon as the instance is created, so a Popups must be made
                // before the click that opens a dialog.
                mTimer.Interval = 100;
                mTimer.Tick += Tick;
                mTimer.Start();
            }

            private void Tick(object sender, EventArgs e)
            {
                // OpenForms is copied first because closing a form inside the loop would change
                // the collection being enumerated.
                List<Form> open = new List<Form>();
                foreach (Form f in Application.OpenForms)
                {
                    open.Add(f);
                }
                // Walking backwards handles the most recently opened forms first.
                for (int i = open.Count - 1; i >= 0; i--)
                {
                    Form f = open[i];
                    if (!f.Visible)
                    {
                        continue;
                    }
                    // The message box is recognised by its type name, and its text is read from a
                    // private field of that type.
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        Messages.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                        f.Close();
                    }
                    else if (f is PrintPreviewDialog)
                    {
                        // The preview's document is run page by page here. The dialog is then
                        // closed so that the blocked call can return.
                        Pages += RunPages(((PrintPreviewDialog)f).Document);
                        Closed.Add(f);
                        f.Close();
                    }
                    else if (f.Modal && f is BaseForm)
                    {
                        if (!mModalForms.ContainsKey(f))
                        {
                            mModalForms.Add(f, Messages.Count);
                            Button load = Get<Button>(f, "btnLoad");
                            // BeginInvoke defers the click until this tick has returned.
                            f.BeginInvoke((MethodInvoker)delegate { load.PerformClick(); });
                        }
                        else if (Messages.Count > mModalForms[f])
                        {
                            // A message has appeared since the load click, so the demo form is
                            // closed, which ends its modal display.
                            Closed.Add(f);
                            f.Close();
                        }
                    }
                }
            }

            private static int RunPages(PrintDocument doc)
            {
                BindingFlags bf = BindingFlags.Instance | BindingFlags.NonPublic;
                PrintEventArgs pe = new PrintEventArgs();
                // The protected print events are invoked through reflection in the order of a
                // print run: begin once, pages until HasMorePages is false, then end once.
                typeof(PrintDocument).GetMethod("OnBeginPrint", bf).Invoke(doc, new object[] { pe });
                int n = 0;
                PrintPageEventArgs e;
                // Each page draws onto the same bitmap through a fresh Graphics. The do-while
                // always runs at least one page, so a document that never sets HasMorePages counts
                // as 1.
                using (Bitmap page = new Bitmap(827, 1169))
                {
                    Rectangle bounds = new Rectangle(0, 0, page.Width, page.Height);
                    do
                    {
                        using (Graphics g = Graphics.FromImage(page))
                        {
                            e = new PrintPageEventArgs(g, bounds, bounds, new PageSettings());
                            typeof(PrintDocument).GetMethod("OnPrintPage", bf).Invoke(doc, new object[] { e });
                            n++;
                        }
                    } while (e.HasMorePages);
                }
                typeof(PrintDocument).GetMethod("OnEndPrint", bf).Invoke(doc, new object[] { pe });
                return n;
            }

            public void Dispose()
            {
                // Disposing the timer stops further ticks, so Messages, Closed and Pages no longer
                // change after the using block ends.
                mTimer.Dispose();
            }
        }

        private readonly List<Form> mForms = new List<Form>();

        public void Dispose()
        {
            // xUnit creates a new instance for each test and calls Dispose after it, so the forms
            // a test registered are disposed when that test ends.
            foreach (Form f in mForms)
            {
                f.Dispose();
            }
        }

        private static T Get<T>(object o, string field)
        {
            // GetField returns null for an unknown name, so a misspelt field fails here with a
            // NullReferenceException.
            return (T)o.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        private T Open<T>(T form) where T : Form
        {
            mForms.Add(form);
            form.Show();
            // DoEvents lets the form's Load and Shown handlers run before the test touches the
            // form.
            Application.DoEvents();
            return form;
        }

        private static List<string> Click(Form form, string button)
        {
            using (Popups popups = new Popups())
            {
                // If the click opens a modal message box, the call blocks until a Popups tick
                // closes it.
                Get<Button>(form, button).PerformClick();
                Application.DoEvents();
                return popups.Messages;
            }
        }

        [Fact]
        public void TicketServiceDisplayShowsTheChequeTemplate()
        {
            TS.DisplayTemplateForm form = Open(new TS.DisplayTemplateForm());
            Assert.Empty(Click(form, "btnLoad"));

            ITicketService service = Get<ITicketService>(form, "mTicketService");
            Assert.Equal("农行现金支票", service.GetTemplateProperty().TemplateName);
            Assert.Equal(NordaTor.TMS.Common.TemplateFileFormat.Xml, service.TemplateFileFormat);
        }

        [Fact]
        public void TicketServiceControlValuesAreFilledAndRead()
        {
            TS.SetControlValueForm form = Open(new TS.SetControlValueForm());
            Click(form, "btnLoad");
            Assert.Empty(Click(form, "btnSetValue"));

            List<string> shown = Click(form, "btnGetValue");
            // The values read back must arrive in exactly one message box.
            Assert.Single(shown);
            Assert.Contains("收款人：张三", shown[0]);
            Assert.Contains("金额：1234.56", shown[0]);
            Assert.Contains("2010", shown[0]);
        }

        [Fact]
        public void TicketServiceTemplateVariablesFeedTheTemplate()
        {
            TS.TemplateVariableForm form = Open(new TS.TemplateVariableForm());
            Click(form, "btnLoad");
            // These inputs are set directly. The asserts below expect the form's handlers to have
            // pushed the values into the template variable and controls.
            Get<TextBox>(form, "txtName").Text = "李四";
            Get<NumericUpDown>(form, "numAge").Value = 30;
            // Index 1 selects the second entry, whose text the asserts expect in txtBool.
            Get<ComboBox>(form, "cboLogic").SelectedIndex = 1;

            ITicketService service = Get<ITicketService>(form, "mTicketService");
            Assert.Equal("李四", service.GetTemplateVariable("strName"));
            Assert.Equal("李四", service.GetControlValue("txtStr"));
            Assert.Equal(30m, Convert.ToDecimal(service.GetControlValue("numInt")));
            Assert.Equal("否", service.GetControlValue("txtBool"));
        }

        [Fact]
        public void TicketServicePreviewOpensThePreviewDialog()
        {
            TS.PrintPreviewForm form = Open(new TS.PrintPreviewForm());
            Click(form, "btnLoad");
            // The Popups is made before the click because the preview dialog blocks the click
            // until a tick closes it.
            using (Popups popups = new Popups())
            {
                Get<Button>(form, "btnPreview").PerformClick();
                Assert.DoesNotContain(popups.Messages, m => m.Contains("错误"));
                Assert.IsType<PrintPreviewDialog>(Assert.Single(popups.Closed));
                Assert.Equal(1, popups.Pages);
            }
        }

        [Fact]
        public void TicketServiceBatchRowsDriveTheTicketAndPreviewOnePagePerRow()
        {
            TS.BatOperatorForm form = Open(new TS.BatOperatorForm());
            ITicketService service = Get<ITicketService>(form, "mTicketService");
            // No load click is needed, because the first row's name is already in the template
            // right after the form opens.
            Assert.Equal("张三", service.GetControlValue("txtName"));

            Get<RadioButton>(form, "optDataRowCollection").Checked = true;
            // Index 2 is the third row, so the controls show that row's values.
            Get<NumericUpDown>(form, "numIndex").Value = 2;
            Assert.IsType<DataTable>(service.DataSource);
            Assert.Equal("丙", service.GetControlValue("txtName"));
            Assert.Equal(3500m, Convert.ToDecimal(service.GetControlValue("curWage")));

            List<string> pages = new List<string>();
            // Each printed page records the name currently in the template, so the list shows
            // which row fed each page.
            service.AfterPrintOnePage += delegate(AfterPrintOnePageArgs e) { pages.Add(Convert.ToString(service.GetControlValue("txtName"))); };
            using (Popups popups = new Popups())
            {
                service.Preview();
                Assert.Equal(3, popups.Pages);
            }
            Assert.Equal(new[] { "甲", "乙", "丙" }, pages);
        }

        [Fact]
        public void MainFormOpensTheTicketServiceBatchDemo()
        {
            MainDemoForm main = Open(new MainDemoForm());
            Get<Button>(main, "btnBatOperator_I").PerformClick();
            Application.DoEvents();
            TS.BatOperatorForm opened = null;
            foreach (Form f in Application.OpenForms)
            {
                opened = f as TS.BatOperatorForm ?? opened;
            }
            Assert.NotNull(opened);
            // Added to mForms so that Dispose also covers a form this test did not open itself.
            mForms.Add(opened);
        }

        [Fact]
        public void TicketServiceTemplateInfoIsReadByNameAndPosition()
        {
            TS.GetTemplateInfoForm form = Open(new TS.GetTemplateInfoForm());
            Click(form, "btnLoad");
            TextBox info = Get<TextBox>(form, "txtTemplateInfo");

            Click(form, "btnGetPropertyByName");
            Assert.Contains("金额控件：currency0", info.Text);

            List<string> steps = Click(form, "btnGetControlPropertyByPosition");
            Assert.DoesNotContain(steps, s => s.Contains("没有控件"));
            Assert.Contains("下拉列表控件：combobox0", info.Text);

            // Setting the control properties raises four message boxes.
            Assert.Equal(4, Click(form, "btnSetControlProperty").Count);
            Assert.Equal("开发库演示程序", ((NordaTor.TMS.DevLibrary.Property.LabelControlProperty)Get<ITicketService>(form, "mTicketService").GetOneControlProperty("label0")).Text);
        }

        [Theory]
        [InlineData("btnPrintPreview_C")]
        [InlineData("btnFormDisplay_C")]
        [InlineData("btnGetSetTemplateValue_C")]
        [InlineData("btnGetTemplateInfo_C")]
        [InlineData("btnGetSetControlValue_C")]
        [InlineData("btnBatOperator_C")]
        [InlineData("btnTextBoxDemo")]
        [InlineData("btnXJZP")]
        [InlineData("btnZXZJBKTZD")]
        [InlineData("btnDesignTemplate")]
        public void TicketPanelDemosShowTheLibraryRefusalWithoutLicence(string mainButton)
        {
            MainDemoForm main = Open(new MainDemoForm());
            // The forms already open are recorded so that the forms opened by the main button can
            // be found afterwards.
            List<Form> before = new List<Form>();
            foreach (Form f in Application.OpenForms)
            {
                before.Add(f);
            }
            List<string> messages;
            using (Popups popups = new Popups())
            {
                // A modal demo form keeps this click blocked while Popups ticks click its load
                // button and close it after the message appears. A modeless form lets the click
                // return at once.
                Get<Button>(main, mainButton).PerformClick();
                Application.DoEvents();
                List<Form> after = new List<Form>();
                foreach (Form f in Application.OpenForms)
                {
                    after.Add(f);
                }
                foreach (Form f in after)
                {
                    if (!before.Contains(f))
                    {
                        mForms.Add(f);
                        // Modeless forms still need their load button clicked here. If a message
                        // has already arrived, the modal path has done this, and a second click
                        // would add another message.
                        if (popups.Messages.Count == 0)
                        {
                            Get<Button>(f, "btnLoad").PerformClick();
                        }
                    }
                }
                messages = popups.Messages;
            }
            // Every button must lead to exactly one refusal message.
            Assert.Contains("未设置认证信息", Assert.Single(messages));
        }

        /// <summary>
        /// 支票、拨款通知单：认证通过后（测试在控件里放入开发库自己创建的票据服务对象），
        /// 必须输入的控件为空时拒绝打印并列出该控件。
        /// </summary>
        [Theory]
        [InlineData(typeof(TP.XJZPForm), "txtSKR", "农行现金支票.tic")]
        [InlineData(typeof(TP.ZXZJBKTZDForm), "txtBKNR", "专项资金拨款通知单.tic")]
        public void PrintIsRefusedWhileAMustInputFieldIsEmpty(Type formType, string field, string template)
        {
            BaseForm form = Open((BaseForm)Activator.CreateInstance(formType));
            TicketPanel panel = Get<TicketPanel>(form, "ticketPanel");
            // The template is read from the sample template folder beside the test binaries.
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "示例模板", template);
            MethodInfo factory = null;
            // From the factory's non-public static GetTicketService overloads, the one whose
            // fourth parameter is a string is picked. If several match, the last one wins; if none
            // match, Invoke below fails on null.
            foreach (MethodInfo m in typeof(TicketServiceFactory).GetMethods(BindingFlags.NonPublic | BindingFlags.Static))
            {
                if (m.Name == "GetTicketService" && m.GetParameters()[3].ParameterType == typeof(string))
                {
                    factory = m;
                }
            }
            // The service is created for this form, this template and the panel's private ticket
            // control, and is then placed into the panel's private fields.
            object service = factory.Invoke(null, new object[] { form, file, Get<object>(panel, "ticketControl"), "" });
            typeof(TicketPanel).GetField("m_TicketService", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(panel, service);
            typeof(TicketPanel).GetField("m_TemplateFileName", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(panel, file);
            // The data panel and print button are enabled directly, and SetValueToTemplate fills
            // the template from the form's inputs.
            Get<Panel>(form, "pnlData").Enabled = true;
            Get<Button>(form, "btnPrint").Enabled = true;
            formType.GetMethod("SetValueToTemplate", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);

            Get<TextBox>(form, field).Text = "";
            // With the required field blank, printing raises one message that lists the empty
            // controls.
            Assert.Contains("以下控件尚未输入数据", Assert.Single(Click(form, "btnPrint")));
            Assert.Contains(field, panel.ValidateForMustInput());

            Get<TextBox>(form, field).Text = "张三";
            // Once the field has a value, it no longer appears in the must-input result.
            Assert.DoesNotContain(field, panel.ValidateForMustInput());
        }
    }
}
