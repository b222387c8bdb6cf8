/*
 * Checks copy and paste between two templates. The XML saver turns the selected controls of one
 * panel into a string placed on the clipboard, and the XML loader reads it back for another panel.
 * Only the selected label must come back, with its text kept, a new name and a position 5 up and
 * left.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using NordaTor.TMS.Common;
using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Common.SaversAndLoaders;
using Xunit;

namespace TMS.Tests.Common
{
    public class ClipboardTests
    {
        [Fact]
        public void SelectedControlsCopiedToTheClipboardPasteIntoAnotherTemplate()
        {
            TestPanel source = new TestPanel();
            LabelControl label = source.Add(new LabelControl(100, 100, 80, 20, "copy"), "L1");
            source.Add(new RectangleControl(100, 80, 50, 30), "R1");
            label.Selected = true;

            string copied = SaverFactory.GetSaver(TemplateFileFormat.Xml).GetCopyControlString(source);
            Clipboard.SetDataObject(copied, true);

            TestPanel target = new TestPanel();
            // Occupying the name "L1" in the target forces the pasted copy to take a different
            // name.
            target.Add(new LabelControl(0, 0, 10, 10, ""), "L1");
            string errMsg;
            List<BaseControl> pasted = LoaderFactory.GetLoader(TemplateFileFormat.Xml).GetControlsInClip(target, out errMsg);

            Assert.Equal("", errMsg);
            LabelControl copy = Assert.IsType<LabelControl>(Assert.Single(pasted));
            Assert.Equal("copy", copy.Text);
            Assert.NotEqual("L1", copy.Name);
            Assert.Equal(label.X - 5, copy.X);
            Assert.Equal(label.Y - 5, copy.Y);
        }
    }
}
