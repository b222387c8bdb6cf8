/*
 * Tests MsgHelper's shared dialog form: a timer answers the modal question dialog by clicking
 * Cancel, and the self-closing information dialog is timed.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using NordaTor.Utility;
using Xunit;

namespace TMS.Tests.Utility
{
    public class MsgHelperTests
    {
        [Fact]
        public void QuestionDialogShowsAndReturnsTheClickedButton()
        {
            bool shown = false;
            int ticks = 0;
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += delegate
            {
                MsgHelperForm form = MsgHelper.MsgForm;
                // Polls every 200 ms for up to 50 ticks, about 10 seconds; if the form never
                // shows, it is closed so that ShowQuestionMsg returns and the shown assertion
                // fails.
                if (!form.Visible && ++ticks < 50) return;
                timer.Stop();
                shown = form.Visible;
                if (!shown) { form.Close(); return; }
                Button cancel = form.Controls.OfType<Button>().Single(b => b.Visible && b.DialogResult == DialogResult.Cancel);
                cancel.PerformClick();
            };
            timer.Start();
            DialogResult result = MsgHelper.ShowQuestionMsg(null, "保存吗？");
            timer.Dispose();

            Assert.True(shown);
            Assert.Equal(DialogResult.Cancel, result);
            Assert.NotNull(MsgHelper.MsgForm.Icon);
        }

        [Fact]
        public void InformationDialogClosesItselfAfterTheGivenSeconds()
        {
            DateTime start = DateTime.Now;
            MsgHelper.ShowInformationMsg(null, "完成", 1);
            // The dialog is given 1 second; the 0.9 lower bound leaves room for timer slack, and
            // the upper bound of 10 catches a dialog that does not close.
            Assert.InRange((DateTime.Now - start).TotalSeconds, 0.9, 10);
            Assert.False(MsgHelper.MsgForm.Visible);
        }
    }
}
