/*
 * Exercises ITicketService end to end against a template built in the constructor. Each test gets
 * its own temporary directory holding t.tic. The XML saver writes it from a TemplatePanel with six
 * controls, two data source fields and one integer variable. Load reopens that file through
 * TicketServiceFactory with the licence string "no licence", and the tests expect the unregistered
 * mark on drawn and printed output. Blocking dialogs are handled by WinForms timers that act on
 * Application.OpenForms while the call waits. Dispose removes the owner form and the directory.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using NordaTor.Common.Expression.PhraseAnalyzer;
using NordaTor.TMS.Common;
using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Common.DataSourceDefine;
using NordaTor.TMS.Common.DesignArea;
using NordaTor.TMS.Common.SaversAndLoaders;
using NordaTor.TMS.DevLibrary;
using NordaTor.TMS.DevLibrary.Property;
using NordaTor.Utility.DateTimeEx;
using Xunit;

namespace TMS.Tests.DevLibrary
{
    /// <summary>A template panel the test fills and saves with 004's XmlSaver.</summary>
    internal class TemplatePanel : BaseControlPanel
    {
        /// <summary>
        /// Starts from an empty list, so the saved template holds only the controls passed to Add.
        /// </summary>
        protected override void InitControlList()
        {
            BaseControlsList = new BaseControlList();
        }

        public void Add(BaseControl control)
        {
            // Every control in these tests is added with 1 as the second argument.
            BaseControlsList.Add(control, 1);
        }
    }

    public class TicketServiceTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets a fresh directory and never
        /// sees another test's saved changes.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "tms-devlib-" + Guid.NewGuid().ToString("N"));
        private readonly string file;
        /// <summary>
        /// Serves as owner for the panel and for every service that Load creates.
        /// </summary>
        private readonly Form owner = new Form();

        public TicketServiceTests()
        {
            Directory.CreateDirectory(dir);
            file = Path.Combine(dir, "t.tic");

            TemplatePanel p = new TemplatePanel();
            p.Initialize(owner);
            p.InitializeFileds();
            p.DesignAreaWidth = 100;
            p.DesignAreaHeight = 60;
            p.TicketTemplateName = "测试";
            // Name and Age match the Teacher properties and the DataTable columns used by the
            // binding tests.
            p.DataSource.DataSourceItems.Add(new DataSourceItem("Name", ExpressionValueTypes.String, "姓名"));
            p.DataSource.DataSourceItems.Add(new DataSourceItem("Age", ExpressionValueTypes.Integer, "年龄"));
            // intAge starts at "0" and feeds numAge's formula.
            p.TemplateVariables.Add(new TemplateVariable("intAge", ExpressionValueTypes.Integer, "年龄", "0"));

            // Six controls in all, which LoadsTheSavedTemplate counts: txtName bound to the Name
            // field, txtPayee with an alias, numAge computed as intAge*2, and one each of
            // currency, date and combo box.
            TextControl txtName = new TextControl(10, 10, 120, 24, "txtName");
            txtName.Formula = "Name";
            p.Add(txtName);
            TextControl txtPayee = new TextControl(10, 50, 120, 24, "txtPayee");
            txtPayee.Alias = "收款人";
            // ValidateForMustInputNamesEmptyControl expects this to be the control it reports.
            txtPayee.MustInputDataBeforePrint = true;
            p.Add(txtPayee);
            NumberControl numAge = new NumberControl(10, 90, 120, 24, "numAge");
            numAge.Formula = "intAge*2";
            p.Add(numAge);
            p.Add(new CurrencyControl(150, 10, 200, 40, "curRMB"));
            p.Add(new DateControl(150, 60, 200, 30, "datDay"));
            p.Add(new ComboBoxControl(10, 130, 100, 24, "cboKind"));

            // Every Load reads this file, so SaveOffset and SavePrintSetting change only the copy
            // in this test's directory.
            SaverFactory.GetSaver(TemplateFileFormat.Xml).Save(file, p);
        }

        public void Dispose()
        {
            owner.Dispose();
            // The recursive delete also removes the PNG files written by
            // SaveAsPictureWritesEachKind.
            Directory.Delete(dir, true);
        }

        private ITicketService Load()
        {
            // Each call builds a new service from the file on disk, which lets the save tests
            // check what was written.
            return TicketServiceFactory.GetTicketService(owner, file, "no licence");
        }

        [Fact]
        public void LoadsTheSavedTemplate()
        {
            ITicketService s = Load();
            Assert.Equal(TemplateFileFormat.Xml, s.TemplateFileFormat);
            Assert.Equal("测试", s.GetTemplateProperty().TemplateName);
            Assert.Equal(6, s.GetAllControlProperties().Count);
        }

        private static Bitmap Show(ITicketService s)
        {
            // At 400 by 300 the bitmap covers every control, whose right edges end by x 350 and
            // bottoms by y 154, and leaves empty space for the mark.
            Bitmap bmp = new Bitmap(400, 300);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                s.Display(g);
            }
            return bmp;
        }

        private static int CountPixels(Bitmap bmp, Rectangle area, Func<Color, bool> test)
        {
            int n = 0;
            // Right and Bottom are exclusive, so a 100 by 20 area tests 2000 pixels.
            for (int x = area.Left; x < area.Right; x++)
                for (int y = area.Top; y < area.Bottom; y++)
                    if (test(bmp.GetPixel(x, y))) n++;
            return n;
        }

        [Fact]
        public void DisplayPaintsTemplateWithUnregisteredMark()
        {
            ITicketService s = Load();
            s.SetControlValue("txtPayee", "ABC");
            using (Bitmap bmp = Show(s))
            {
                // txtPayee's text, and the 未注册 mark in the empty lower half
                Assert.True(CountPixels(bmp, new Rectangle(12, 52, 100, 20), c => c.R < 100) > 20);
                // The area runs from x 120 to 390 and y 100 to 200 and is nearly free of controls,
                // so over 1000 non-white pixels are taken as the mark.
                Assert.True(CountPixels(bmp, new Rectangle(120, 100, 270, 100), c => c.R < 240) > 1000);
            }
        }

        /// <summary>
        /// The property names match the data source fields Name and Age, so a list of Teacher
        /// objects binds as rows.
        /// </summary>
        public class Teacher
        {
            public string Name { get; set; }
            public int Age { get; set; }
        }

        [Fact]
        public void ObjectListDrivesTheShownRow()
        {
            ITicketService s = Load();
            s.DataSource = new List<Teacher> { new Teacher { Name = "张三", Age = 30 }, new Teacher { Name = "李四", Age = 40 } };
            // The index is zero-based, so 1 selects the second Teacher, 李四.
            s.DataSourceIndex = 1;
            // The value is read only after a display pass.
            Show(s).Dispose();
            Assert.Equal("李四", s.GetControlValue("txtName"));
        }

        [Fact]
        public void DataTableDrivesTheShownRow()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Name", typeof(string));
            dt.Columns.Add("Age", typeof(int));
            dt.Rows.Add("甲", 1);
            dt.Rows.Add("乙", 2);
            dt.Rows.Add("丙", 3);
            ITicketService s = Load();
            s.DataSource = dt;
            // Index 2 selects the third row, 丙.
            s.DataSourceIndex = 2;
            Show(s).Dispose();
            Assert.Equal("丙", s.GetControlValue("txtName"));
        }

        [Fact]
        public void ControlValuesAreSetAndRead()
        {
            ITicketService s = Load();
            // The dictionary overload sets several controls in one call, and the currency control
            // returns the decimal unchanged.
            s.SetControlValue(new Dictionary<string, object> { { "txtPayee", "张三" }, { "curRMB", 12.5m } });
            Assert.Equal("张三", s.GetControlValue("txtPayee"));
            Assert.Equal(12.5m, s.GetControlValue("curRMB"));
        }

        [Fact]
        public void ControlWithFormulaKeepsItsValue()
        {
            ITicketService s = Load();
            s.SetControlValue("numAge", 5);
            // numAge has the formula intAge*2 and intAge is "0", so the 5 is not kept and the
            // control reads 0*2 = 0.
            Assert.Equal(0m, s.GetControlValue("numAge"));
        }

        [Fact]
        public void NonNumericValueForCurrencyIsRefused()
        {
            ITicketService s = Load();
            DevLibException ex = Assert.Throws<DevLibException>(() => s.SetControlValue("curRMB", "abc"));
            Assert.Contains("不能转换为数值格式", ex.Message);
        }

        [Fact]
        public void TemplateVariableFeedsFormulas()
        {
            ITicketService s = Load();
            // The upper-case name still finds intAge. Its value comes back as the string "21", and
            // numAge then evaluates 21*2 = 42.
            s.SetTemplateVariable("INTAGE", 21);
            Assert.Equal("21", s.GetTemplateVariable("intAge"));
            Assert.Equal(42m, s.GetControlValue("numAge"));
        }

        [Fact]
        public void IntegerTemplateVariableRefusesText()
        {
            ITicketService s = Load();
            // intAge is declared as an Integer, so text that cannot be parsed is refused.
            DevLibException ex = Assert.Throws<DevLibException>(() => s.SetTemplateVariable("intAge", "abc"));
            Assert.Contains("不能转换为整型数值", ex.Message);
        }

        [Fact]
        public void ValidateForMustInputNamesEmptyControl()
        {
            ITicketService s = Load();
            // The message lists each empty control as name[alias], and the empty string means
            // nothing is missing.
            Assert.Equal("以下控件尚未输入数据：txtPayee[收款人]。", s.ValidateForMustInput());
            s.SetControlValue("txtPayee", "x");
            Assert.Equal("", s.ValidateForMustInput());
        }

        [Fact]
        public void ControlPropertiesAreFoundAndApplied()
        {
            ITicketService s = Load();
            // The point 20,60 lies inside txtPayee, which spans 10 to 130 by 50 to 74. The point
            // 390,290 lies outside every control and gives null.
            Assert.Equal("txtPayee", Assert.IsType<TextControlProperty>(s.GetPropertyByPosition(20, 60)).Name);
            Assert.Null(s.GetPropertyByPosition(390, 290));
            // The two text controls are txtName and txtPayee.
            Assert.Equal(2, s.GetPropertyByControlType<TextControlProperty>().Count);

            CurrencyControlProperty c = (CurrencyControlProperty)s.GetOneControlProperty("curRMB");
            c.Value = 8m;
            // Editing the property object alone leaves the control as it was; SetControlProperty
            // applies it by matching the control name.
            s.SetControlProperty(c);
            Assert.Equal(8m, s.GetControlValue("curRMB"));
        }

        [Fact]
        public void DateAndComboBoxPropertiesAreApplied()
        {
            ITicketService s = Load();
            DateControlProperty d = (DateControlProperty)s.GetOneControlProperty("datDay");
            d.Date = new DateTimeEx(2024, 5, 6);
            s.SetControlProperty(d);
            // Both sides are compared through ToString.
            Assert.Equal(new DateTimeEx(2024, 5, 6).ToString(), s.GetControlValue("datDay").ToString());

            // Index 0 is cboKind, the only combo box in the template.
            ComboboxControlProperty c = s.GetPropertyByControlType<ComboboxControlProperty>()[0];
            c.ListItems = "甲,乙";
            // ListItems is a comma-separated list, and Text picks 乙 from it; that text is what
            // GetControlValue then returns.
            c.Text = "乙";
            s.SetControlProperty(c);
            Assert.Equal("甲,乙", ((ComboboxControlProperty)s.GetOneControlProperty("cboKind")).ListItems);
            Assert.Equal("乙", s.GetControlValue("cboKind"));
        }

        [Fact]
        public void ChangedOffsetIsSavedIntoTemplate()
        {
            ITicketService s = Load();
            // ChangeOffset shows an OffsetSet form and waits for it to close. The timer finds that
            // form by type name, sets the NumericUpDown boxes under its first child control, and
            // presses its accept button.
            Timer t = new Timer();
            t.Interval = 200;
            t.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f.GetType().Name == "OffsetSet")
                    {
                        t.Stop();
                        List<NumericUpDown> boxes = new List<NumericUpDown>();
                        foreach (Control c in f.Controls[0].Controls)
                            if (c is NumericUpDown) boxes.Add((NumericUpDown)c);
                        // The boxes are taken in Controls order, and the reload below shows the
                        // first holds X and the second Y.
                        boxes[0].Value = 2.5m;
                        boxes[1].Value = -1.5m;
                        ((Button)f.AcceptButton).PerformClick();
                        return;
                    }
                }
            };
            t.Start();
            s.ChangeOffset();
            t.Dispose();
            // The new offset applies to the service at once, before anything is saved.
            Assert.Equal(2.5m, s.PrintOffsetX);
            s.SaveOffset();

            // A fresh Load reads the file again, which shows that SaveOffset wrote both offsets
            // into the template.
            ITicketService reloaded = Load();
            Assert.Equal(2.5m, reloaded.PrintOffsetX);
            Assert.Equal(-1.5m, reloaded.PrintOffsetY);
        }

        [Fact]
        public void PrintSettingIsSavedIntoTemplate()
        {
            ITicketService s = Load();
            s.PrinterName = "票据打印机";
            s.PaperName = "A5";
            // Writes the printer and paper names into the template file, where the reload below
            // finds them.
            s.SavePrintSetting();

            ITicketService reloaded = Load();
            Assert.Equal("票据打印机", reloaded.PrinterName);
            Assert.Equal("A5", reloaded.PaperName);
        }

        /// <summary>
        /// Joins a control's text with the text of all its descendants, depth first, so a dialog's
        /// content can be searched without knowing its layout.
        /// </summary>
        private static string AllText(Control c)
        {
            string text = c.Text;
            foreach (Control child in c.Controls) text += " " + AllText(child);
            return text;
        }

        [Fact]
        public void DesignTemplateOpensTheDesignerWhichRefusesUnlicensedUse()
        {
            ITicketService s = Load();
            // Forms open before the call are remembered, so an earlier MainForm is not taken for
            // the designer.
            List<Form> before = new List<Form>();
            foreach (Form f in Application.OpenForms) before.Add(f);
            List<string> dialogs = new List<string>();
            Timer t = new Timer();
            t.Interval = 200;
            // Each tick closes one modal form and records its type name and text. The first record
            // is expected to be the licence error message and the second the Register dialog.
            t.Tick += delegate
            {
                // OpenForms is copied before the loop because closing a form changes the live
                // collection.
                List<Form> forms = new List<Form>();
                foreach (Form f in Application.OpenForms) forms.Add(f);
                foreach (Form f in forms)
                {
                    if (f.Modal)
                    {
                        dialogs.Add(f.GetType().Name + ": " + AllText(f));
                        f.Close();
                        return;
                    }
                }
            };
            t.Start();
            s.DesignTemplate();
            t.Dispose();
            // Pending messages are processed so that forms closed by the timer finish closing
            // before OpenForms is checked.
            Application.DoEvents();
            Assert.Contains("许可信息不合法，请使用合法许可文件重新注册软件！", dialogs[0]);
            Assert.StartsWith("Register:", dialogs[1]);
            Form designer = null;
            foreach (Form f in Application.OpenForms)
            {
                if (f.GetType().Name == "MainForm" && !before.Contains(f)) designer = f;
            }
            // The test passes if the designer never opened or was disposed after registration was
            // refused.
            Assert.True(designer == null || designer.IsDisposed, "the designer stays open");
        }

        [Fact]
        public void PropertyOfUnknownControlIsRefused()
        {
            ITicketService s = Load();
            // No control in the template is named nosuch.
            DevLibException ex = Assert.Throws<DevLibException>(() => s.SetControlProperty(new TextControlProperty("nosuch")));
            Assert.Contains("不存在名称为：nosuch的控件", ex.Message);
        }

        [Fact]
        public void SaveAsPictureWritesEachKind()
        {
            ITicketService s = Load();
            // A PNG is written for each kind, and only a minimum size is checked, not exact
            // dimensions.
            foreach (SaveAsTypes t in new[] { SaveAsTypes.Display, SaveAsTypes.Preview, SaveAsTypes.Print })
            {
                string png = Path.Combine(dir, t + ".png");
                s.SaveAsPicture(png, t);
                using (Bitmap b = new Bitmap(png))
                {
                    Assert.True(b.Width > 300 && b.Height > 150, t + ": " + b.Size);
                }
            }
        }

        [Fact]
        public void MissingTemplateIsRefused()
        {
            // Here the licence argument is empty, and the message is compared exactly.
            DevLibException ex = Assert.Throws<DevLibException>(() => TicketServiceFactory.GetTicketService(owner, Path.Combine(dir, "none.tic"), ""));
            Assert.Equal("票据模板文件不存在！", ex.Message);
        }

        /// <summary>
        /// Runs a PrintDocument's print events page by page onto a bitmap, as a preview does;
        /// Mono's PrintDocument.Print() itself needs an installed printer.
        /// </summary>
        private static int RunPages(PrintDocument doc)
        {
            // OnBeginPrint, OnPrintPage and OnEndPrint are protected, so they are called through
            // reflection in begin, pages, end order.
            BindingFlags bf = BindingFlags.Instance | BindingFlags.NonPublic;
            PrintEventArgs pe = new PrintEventArgs();
            typeof(PrintDocument).GetMethod("OnBeginPrint", bf).Invoke(doc, new object[] { pe });
            PrintPageEventArgs e;
            int marked;
            // One bitmap is cleared and reused for each page, so after the loop it holds only the
            // last page.
            using (Bitmap page = new Bitmap(827, 1169))
            {
                Rectangle bounds = new Rectangle(0, 0, page.Width, page.Height);
                do
                {
                    using (Graphics g = Graphics.FromImage(page))
                    {
                        g.Clear(Color.White);
                        // The margin bounds and the page bounds both cover the whole bitmap.
                        e = new PrintPageEventArgs(g, bounds, bounds, new PageSettings());
                        typeof(PrintDocument).GetMethod("OnPrintPage", bf).Invoke(doc, new object[] { e });
                    }
                } while (e.HasMorePages);
                // the 未注册 mark in the empty lower right quarter of the last page
                marked = CountPixels(page, new Rectangle(414, 585, 412, 583), c => c.R < 240);
            }
            // End receives the same event arguments as begin.
            typeof(PrintDocument).GetMethod("OnEndPrint", bf).Invoke(doc, new object[] { pe });
            return marked;
        }

        [Fact]
        public void PreviewRaisesPageEventsAndAppliesPageValues()
        {
            ITicketService s = Load();
            // Records the order of print events. BeforePrintOnePage writes the page number into
            // txtPayee, and AfterPrintOnePage records the page number, both control values and
            // HasMorePages.
            List<string> seen = new List<string>();
            s.BeforePrint += e => seen.Add("begin");
            s.BeforePrintOnePage += e => e.ControlValues["txtPayee"] = "第" + e.PrintPageSNO + "页";
            s.AfterPrintOnePage += e => seen.Add(e.PrintPageSNO + ":" + s.GetControlValue("txtPayee") + ":" + s.GetControlValue("txtName") + ":" + e.HasMorePages);
            s.AfterPrint += e => seen.Add("end");
            s.PrintError += e => seen.Add("error " + e.Message);
            string[] pages = null;
            int marked = 0;
            // Remembers the forms the timer has already closed, so each one is closed only once
            // even while it is still listed.
            HashSet<Form> closedForms = new HashSet<Form>();
            Timer t = new Timer();
            t.Interval = 200;
            t.Tick += delegate
            {
                // Mono's own preview run fails without a printer: its error box and status dialog are closed first
                PrintPreviewDialog dialog = null;
                bool closed = false;
                List<Form> forms = new List<Form>();
                foreach (Form f in Application.OpenForms) forms.Add(f);
                foreach (Form f in forms)
                {
                    if (f is PrintPreviewDialog) dialog = (PrintPreviewDialog)f;
                    else if (f.GetType().DeclaringType != null && closedForms.Add(f)) { f.Close(); closed = true; }
                }
                // Pages are driven only on a tick where the preview is open and nothing else was
                // closed.
                if (closed || dialog == null) return;
                // pages stays null until the first run, so the pages are driven once even if the
                // dialog takes several ticks to close.
                if (pages == null)
                {
                    // Events from Mono's failed run are dropped, so only the RunPages pass is
                    // recorded.
                    seen.Clear();
                    marked = RunPages(dialog.Document);
                    pages = seen.ToArray();
                }
                dialog.Close();
            };
            t.Start();
            // The call waits while the preview dialog is shown, and two Teacher rows give two
            // pages.
            s.Preview(new List<Teacher> { new Teacher { Name = "张三" }, new Teacher { Name = "李四" } });
            t.Dispose();
            // The expected order is begin, page 1 with 张三 and more pages to come, page 2 with 李四
            // and none left, then end.
            Assert.Equal(new[] { "begin", "1:第1页:张三:True", "2:第2页:李四:False", "end" }, pages);
            Assert.True(marked > 1000);
            // After the preview, txtName is empty again, so the preview rows do not stay bound to
            // the service.
            Assert.Equal("", s.GetControlValue("txtName"));
        }
    }
}
