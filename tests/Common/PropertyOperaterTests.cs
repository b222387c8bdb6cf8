/*
 * Exercises the operator that copies a label's state into a property object, writes edits back and
 * validates a new name against the panel. Each test gets a fresh panel holding text control T1 and
 * label L1, plus a property object already filled from L1. Each test therefore changes only the
 * fields it checks.
 */
using NordaTor.TMS.Common.ControlPropertyManage;
using NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis;
using NordaTor.TMS.Common.ControlPropertyManage.PropertyOperater;
using NordaTor.TMS.Common.Controls;
using Xunit;

namespace TMS.Tests.Common
{
    public class PropertyOperaterTests
    {
        private readonly TestPanel mPanel = new TestPanel();
        private readonly BasePropertyController mController = new BasePropertyController();
        private readonly LabelControl mLabel;
        private readonly ControlPropertyOperater mOperater;
        private readonly LabelControlProperty mProperty;

        public PropertyOperaterTests()
        {
            mPanel.Add(new TextControl(10, 10, 80, 20), "T1");
            mLabel = mPanel.Add(new LabelControl(10, 40, 80, 20, "旧"), "L1");
            mOperater = mController.GetPropertySetter(mLabel.TypeIdentity);
            mProperty = (LabelControlProperty)mController.GetControlProperty(mLabel.TypeIdentity);
            // Filling the property from the label first makes every untouched field match the
            // control, so writing back changes only what a test sets.
            mOperater.GetPropertyFromControl(mLabel, mProperty);
        }

        [Fact]
        public void ChangedPropertyIsSetToTheControl()
        {
            mProperty.Text = "新";
            mProperty.BorderWidth = 0.4m;

            mOperater.SetPropertyToControl(mLabel, mProperty, false);

            Assert.Equal("新", mLabel.Text);
            Assert.Equal(0.4m, mLabel.BorderWidth);
        }

        [Fact]
        public void NameOfAnotherControlIsRefused()
        {
            // "t1" differs from the existing "T1" only in case, so the refusal shows that the
            // duplicate-name check ignores case.
            mProperty.Name = "t1";

            string msg;
            Assert.False(mOperater.ValidateControlProperty(mProperty, mPanel, out msg));
            Assert.Contains("已经被现有控件使用", msg);
        }

        [Fact]
        public void KeywordAsNameIsRefused()
        {
            // No control is named "Sum"; the refusal comes from the name matching a built-in
            // function, as the message checked below shows.
            mProperty.Name = "Sum";

            string msg;
            Assert.False(mOperater.ValidateControlProperty(mProperty, mPanel, out msg));
            Assert.Contains("系统预置函数", msg);
        }
    }
}
