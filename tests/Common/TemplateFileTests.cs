/*
 * Round-trips a ticket template through each save format and checks that every control kind comes
 * back with its properties. Each test instance creates its own temporary folder in the constructor
 * and deletes it in Dispose, so every test starts with an empty folder. SaveAndLoad builds the
 * sample panel from TestPanel, saves it with the saver for the chosen format, validates the file
 * and loads it into a fresh panel. AssertOneOfEachKind then reads one distinctive value per
 * control. A separate test builds an align line by hand, saves it in binary and checks that it
 * still refers to the loaded control objects.
 */
using System;
using System.Drawing;
using System.IO;
using NordaTor.TMS.Common;
using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Common.SaversAndLoaders;
using Xunit;

namespace TMS.Tests.Common
{
    public class TemplateFileTests : IDisposable
    {
        /// <summary>
        /// The "N" format gives 32 hex digits with no hyphens, so parallel runs never share a
        /// folder under the common temp path.
        /// </summary>
        private readonly string mDir = Path.Combine(Path.GetTempPath(), "tms-common-" + Guid.NewGuid().ToString("N"));

        public TemplateFileTests()
        {
            Directory.CreateDirectory(mDir);
        }

        public void Dispose()
        {
            // Deleting recursively also removes the saved template and the bitmap written into the
            // folder.
            Directory.Delete(mDir, true);
        }

        private TestPanel SaveAndLoad(TemplateFileFormat format)
        {
            // Both formats use the same file name, which causes no clash because each test has its
            // own folder.
            string file = Path.Combine(mDir, "t.tic");
            // The bitmap is written first because the image control only stores its file name.
            SaverFactory.GetSaver(format).Save(file, TestPanel.WithOneOfEachKind(TestPanel.WriteImage(mDir)));

            ILoader loader = LoaderFactory.GetLoader(format);
            // Validation is asserted before Load, so a file the loader rejects fails the test at
            // this point.
            Assert.True(loader.ValidateTemplateFile(file));
            TestPanel loaded = new TestPanel();
            // Load returns a message string, and the test treats any text other than an empty
            // string as a failure.
            Assert.Equal("", loader.Load(file, loaded, ApplicationTypes.Design));
            return loaded;
        }

        private static void AssertOneOfEachKind(TestPanel panel)
        {
            // Ten is one control of each kind added by WithOneOfEachKind.
            Assert.Equal(10, panel.ControlsList.Count);
            Assert.Equal("T1", panel.TicketTemplateName);
            // Colors are compared through ToArgb because Color equality also compares the
            // known-color name, so a loaded ARGB value would not equal Color.Blue even with the
            // same channels.
            Assert.Equal(Color.Blue.ToArgb(), ((LabelControl)panel.ControlsList.GetControlByName("L1")).ForeColor.ToArgb());
            Assert.Equal("标签", ((LabelControl)panel.ControlsList.GetControlByName("L1")).Text);
            Assert.Equal("abc", ((TextControl)panel.ControlsList.GetControlByName("T1")).Text);
            Assert.Equal(12.5m, ((NumberControl)panel.ControlsList.GetControlByName("N1")).Value);
            Assert.Equal(2, ((NumberControl)panel.ControlsList.GetControlByName("N1")).DecimalPlaces);
            Assert.True(new NordaTor.Utility.DateTimeEx.DateTimeEx(2009, 3, 9) == ((DateControl)panel.ControlsList.GetControlByName("D1")).Date);
            // The list items are one CRLF-separated string, so this checks that the line break
            // survives the save.
            Assert.Equal("甲\r\n乙", ((ComboBoxControl)panel.ControlsList.GetControlByName("C1")).ListItems);
            Assert.Equal("乙", ((ComboBoxControl)panel.ControlsList.GetControlByName("C1")).Text);
            Assert.Equal(345.67m, ((CurrencyControl)panel.ControlsList.GetControlByName("M1")).Value);
            Assert.Equal(0.6m, panel.ControlsList.GetControlByName("Line1").BorderWidth);
            Assert.IsType<LineControl>(panel.ControlsList.GetControlByName("Line1"));
            Assert.Equal(Color.Yellow.ToArgb(), ((RectangleControl)panel.ControlsList.GetControlByName("R1")).BackColor.ToArgb());
            Assert.Equal(Color.Purple.ToArgb(), ((EllipseControl)panel.ControlsList.GetControlByName("E1")).BorderColor.ToArgb());
            // Pixel (1,1) is the only pixel WriteImage sets, so this checks the loaded image
            // content, not just that an image is present.
            Bitmap image = (Bitmap)((ImageControl)panel.ControlsList.GetControlByName("I1")).Image;
            Assert.Equal(Color.Green.ToArgb(), image.GetPixel(1, 1).ToArgb());
        }

        [Fact]
        public void XmlTemplateWithEveryKindOfControlLoadsBack()
        {
            AssertOneOfEachKind(SaveAndLoad(TemplateFileFormat.Xml));
        }

        [Fact]
        public void BinaryTemplateWithEveryKindOfControlLoadsBack()
        {
            AssertOneOfEachKind(SaveAndLoad(TemplateFileFormat.Binary));
        }

        [Fact]
        public void AlignLineOfABinaryTemplateKeepsItsRelatedControls()
        {
            string file = Path.Combine(mDir, "a.tic");
            TestPanel panel = new TestPanel();
            // The rectangle sits at (100,80) with size 50x30; the align line is linked to it
            // below.
            RectangleControl rect = panel.Add(new RectangleControl(100, 80, 50, 30), "R1");
            AlignLineControl line = panel.Add(new AlignLineControl(AlignTypes.Horizontal, 80, 300, "A1"), "AL1");
            // The test wires both sides itself: it registers the line under its AlignLineID and
            // adds the rectangle to the line's related controls by name.
            panel.AlignLineLists.Add(line.AlignLineID, line);
            line.RelatedControls.Add(rect.Name, rect);
            SaverFactory.GetSaver(TemplateFileFormat.Binary).Save(file, panel);

            TestPanel loaded = new TestPanel();
            Assert.Equal("", LoaderFactory.GetLoader(TemplateFileFormat.Binary).Load(file, loaded, ApplicationTypes.Design));
            // Assert.Same requires the related-controls entry to be the very object in the loaded
            // control list, not an equal-looking copy.
            Assert.Same(loaded.ControlsList.GetControlByName("R1"), ((AlignLineControl)loaded.ControlsList.GetControlByName("AL1")).RelatedControls["R1"]);
        }
    }
}
