/*
 * Renders one panel holding one control of each kind in the three drawing modes and checks the
 * resulting bitmaps by counting pixel colours. Each test instance writes the panel's image into
 * its own temporary folder, which Dispose deletes recursively. The 80 by 40 design area is used as
 * millimetres for preview and print and is converted to bitmap sizes through MTPHelper.
 */
using System;
using System.Drawing;
using System.IO;
using NordaTor.TMS.Common;
using NordaTor.TMS.Common.Controls;
using Xunit;

namespace TMS.Tests.Common
{
    public class DrawingTests : IDisposable
    {
        /// <summary>
        /// A new GUID per instance keeps parallel or repeated tests from sharing or deleting each
        /// other's files.
        /// </summary>
        private readonly string mDir = Path.Combine(Path.GetTempPath(), "tms-common-" + Guid.NewGuid().ToString("N"));
        private readonly TestPanel mPanel;

        public DrawingTests()
        {
            Directory.CreateDirectory(mDir);
            mPanel = TestPanel.WithOneOfEachKind(TestPanel.WriteImage(mDir));
            mPanel.DesignAreaWidth = 80;
            mPanel.DesignAreaHeight = 40;
        }

        public void Dispose()
        {
            Directory.Delete(mDir, true);
        }

        /// <summary>
        /// Counts exact ARGB matches over every pixel, so edge pixels blended into other shades are
        /// not counted.
        /// </summary>
        private static int Count(Bitmap image, Color color)
        {
            int count = 0;
            for (int x = 0; x < image.Width; x++)
                for (int y = 0; y < image.Height; y++)
                    if (image.GetPixel(x, y).ToArgb() == color.ToArgb())
                        count++;
            return count;
        }

        [Fact]
        public void TemplateDrawsForScreenPreviewAndPrint()
        {
            // 金额控件最小单位为元：0 可以设置，多出的小数舍去；最小单位为十时，不足十的金额画成空格
            CurrencyControl money = (CurrencyControl)mPanel.ControlsList.GetControlByName("M1");
            money.MinCurrency = "元";
            money.Value = 0;
            money.Value = 1.005m;
            Assert.Equal(1m, money.Value);
            money.MinCurrency = "十";
            // With the unit set to 十, a value of 5 stays below one unit, which gives the
            // blank-drawing case.
            money.Value = 5;

            // 所见即所得模式：像素
            Bitmap screen = new Bitmap(MTPHelper.MToP(mPanel.DesignAreaWidth), MTPHelper.MToP(mPanel.DesignAreaHeight));
            using (Graphics g = Graphics.FromImage(screen))
            {
                // The screen pass works in pixels over the whole bitmap, while the two later
                // passes work in millimetres over rectMM.
                g.PageUnit = GraphicsUnit.Pixel;
                Rectangle rect = new Rectangle(0, 0, screen.Width, screen.Height);
                g.FillRectangle(Brushes.White, rect);
                mPanel.ControlsList.DrawForScreenDisplay(rect, g, false);
            }
            // 预览、打印模式：毫米
            Bitmap preview = new Bitmap(MTPHelper.MToP_A(mPanel.DesignAreaWidth), MTPHelper.MToP_A(mPanel.DesignAreaHeight));
            // The print bitmap copies the preview size so both millimetre passes draw over
            // identical areas.
            Bitmap print = new Bitmap(preview.Width, preview.Height);
            RectangleF rectMM = new RectangleF(0, 0, (float)mPanel.DesignAreaWidth, (float)mPanel.DesignAreaHeight);
            using (Graphics g = Graphics.FromImage(preview))
            {
                g.PageUnit = GraphicsUnit.Millimeter;
                g.FillRectangle(Brushes.White, rectMM);
                mPanel.ControlsList.DrawForPreview(rectMM, g);
            }
            using (Graphics g = Graphics.FromImage(print))
            {
                g.PageUnit = GraphicsUnit.Millimeter;
                g.FillRectangle(Brushes.White, rectMM);
                mPanel.ControlsList.DrawForPrint(rectMM, g);
            }

            // 绘制出错的控件画红叉；矩形的黄色背景在三种模式下都画出，屏幕上还有蓝色的标签文字
            foreach (Bitmap image in new Bitmap[] { screen, preview, print })
            {
                Assert.Equal(0, Count(image, Color.Red));
                // More than 100 yellow pixels requires a filled area, not a stray edge pixel, in
                // each of the three images.
                Assert.True(Count(image, Color.Yellow) > 100);
            }
            Assert.True(Count(screen, Color.Blue) > 0);
        }
    }
}
