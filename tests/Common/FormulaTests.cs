/*
 * Covers formula binding on controls. Once bindings are set, a label whose formula references N1
 * recomputes when N1 changes. A formula with no references is evaluated when the binding is set.
 * The validator refuses a formula that would make two controls depend on each other.
 */
using NordaTor.TMS.Common.ControlPropertyManage;
using NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis;
using NordaTor.TMS.Common.ControlPropertyManage.PropertyOperater;
using NordaTor.TMS.Common.Controls;
using Xunit;

namespace TMS.Tests.Common
{
    public class FormulaTests
    {
        [Fact]
        public void FormulaBoundLabelRecalculatesWhenItsSourceChanges()
        {
            TestPanel panel = new TestPanel();
            NumberControl n1 = panel.Add(new NumberControl(10, 10, 80, 20), "N1");
            n1.Value = 2;
            LabelControl l1 = panel.Add(new LabelControl(10, 40, 80, 20, ""), "L1");
            l1.Formula = "N1*3";
            //不引用任何变量的公式在设置绑定时算一次
            LabelControl l2 = panel.Add(new LabelControl(10, 70, 80, 20, ""), "L2");
            l2.Formula = "Len(\"abc\")*2";
            panel.BindingInformation.SetFormulaBinding();
            Assert.Equal("6", l2.Text);

            // No explicit recalculation follows: setting N1 to 5 alone must update L1 to 5*3 = 15.
            n1.Value = 5;

            Assert.Equal("15", l1.Text);
        }

        [Fact]
        public void CyclicFormulaIsRefused()
        {
            TestPanel panel = new TestPanel();
            // N1 already depends on N2, so giving N2 the formula "N1+1" would close the loop N1 →
            // N2 → N1.
            panel.Add(new NumberControl(10, 10, 80, 20), "N1").Formula = "N2*2";
            NumberControl n2 = panel.Add(new NumberControl(10, 40, 80, 20), "N2");

            BasePropertyController controller = new BasePropertyController();
            ControlPropertyOperater operater = controller.GetPropertySetter(n2.TypeIdentity);
            LabelControlProperty property = (LabelControlProperty)controller.GetControlProperty(n2.TypeIdentity);
            // The property object is filled from N2 first, so the formula is the only field that
            // differs from the control.
            operater.GetPropertyFromControl(n2, property);
            property.Formula = "N1+1";

            string msg;
            Assert.False(operater.ValidateControlProperty("Formula", property, panel, out msg));
            Assert.Contains("循环引用", msg);
        }
    }
}
