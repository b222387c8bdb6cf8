/*
 * Test helper panel that creates its own control list and adds controls with a name and tab index.
 * It also builds a sample template with one control of each kind and writes the small bitmap that
 * template's image control points at. WithOneOfEachKind sets one distinctive property per control,
 * and TemplateFileTests reads those same values back after saving and loading.
 */
using System.Drawing;
using System.IO;
using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Common.DesignArea;
using NordaTor.Utility.DateTimeEx;

namespace TMS.Tests.Common
{
    /// <summary>A control panel with its control list, as the designer's ControlPanel sets it up.</summary>
    internal class TestPanel : BaseControlPanel
    {
        /// <summary>
        /// Supplies the list that ControlsList exposes and that Add fills.
        /// </summary>
        protected override void InitControlList()
        {
            BaseControlsList = new BaseControlList();
        }

        public BaseControlList ControlsList
        {
            get { return BaseControlsList; }
        }

        /// <summary>Adds a control the way the designer's Add*Command does.</summary>
        public T Add<T>(T control, string name) where T : BaseControl
        {
            // The name is set and a new tab index is taken from the list before the control joins
            // it.
            control.Name = name;
            control.TabIndex = ControlsList.GetNewTabIndex();
            ControlsList.Add(control, DR);
            return control;
        }

        /// <summary>A template with one control of each of the 10 kinds.</summary>
        public static TestPanel WithOneOfEachKind(string imageFile)
        {
            TestPanel panel = new TestPanel();
            // "T1" is used both as the template name and as the name of the text control; the load
            // checks read each one separately.
            panel.TicketTemplateName = "T1";
            // Controls are placed at separate positions and each gets one non-default property
            // that the load check reads.
            panel.Add(new LabelControl(10, 10, 80, 20, "标签"), "L1").ForeColor = Color.Blue;
            panel.Add(new TextControl(10, 40, 80, 20), "T1").Text = "abc";
            NumberControl n = panel.Add(new NumberControl(10, 70, 80, 20), "N1");
            n.DecimalPlaces = 2;
            n.Value = 12.5m;
            panel.Add(new DateControl(10, 100, 80, 20), "D1").Date = new DateTimeEx(2009, 3, 9);
            ComboBoxControl c = panel.Add(new ComboBoxControl(10, 130, 80, 20), "C1");
            // The items are a single CRLF-separated string, and Text selects the second item.
            c.ListItems = "甲\r\n乙";
            c.Text = "乙";
            panel.Add(new CurrencyControl(100, 10, 200, 40), "M1").Value = 345.67m;
            panel.Add(new LineControl(100, 60, 300, 60), "Line1").BorderWidth = 0.6m;
            panel.Add(new RectangleControl(100, 80, 50, 30), "R1").BackColor = Color.Yellow;
            panel.Add(new EllipseControl(160, 80, 50, 30), "E1").BorderColor = Color.Purple;
            // Only the file name is set here, so the image content has to come from the file that
            // WriteImage wrote.
            panel.Add(new ImageControl(220, 80, 40, 40), "I1").ImageFileName = imageFile;
            return panel;
        }

        public static string WriteImage(string dir)
        {
            string file = Path.Combine(dir, "img.bmp");
            // The 3x2 bitmap is disposed once it is saved; the BMP file on disk stays in the
            // folder.
            using (Bitmap bmp = new Bitmap(3, 2))
            {
                // This is the only pixel set, and the load check reads the same coordinate.
                bmp.SetPixel(1, 1, Color.Green);
                bmp.Save(file, System.Drawing.Imaging.ImageFormat.Bmp);
            }
            return file;
        }
    }
}
