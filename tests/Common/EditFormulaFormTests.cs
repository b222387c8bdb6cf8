/*
 * Opens the formula editor for control N2 with "2*" as the starting formula. It checks that the
 * item list offers only the other control, N1, and that inserting the chosen item appends its
 * name, giving "2*N1".
 */
using System.Windows.Forms;
using NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis;
using NordaTor.TMS.Common.ControlPropertyManage.UIEditors.FormulaEditor;
using NordaTor.TMS.Common.Controls;
using Xunit;

namespace TMS.Tests.Common
{
    public class EditFormulaFormTests
    {
        [Fact]
        public void ControlChosenInTheFormulaEditorIsAppendedToTheFormula()
        {
            TestPanel panel = new TestPanel();
            panel.Add(new NumberControl(10, 10, 80, 20), "N1");
            NumberControl owner = panel.Add(new NumberControl(10, 40, 80, 20), "N2");
            LabelControlProperty property = new LabelControlProperty();
            // Giving the property N2's name ties the editor to that control, and the single-item
            // assertion below depends on it.
            property.Name = owner.Name;

            using (EditFormulaForm form = new EditFormulaForm(panel.ControlsList, property, panel.DataSource, panel.TemplateVariables, "2*"))
            {
                form.Show();
                ListBox items = (ListBox)form.Controls.Find("lstItems", true)[0];
                Assert.Equal("N1", Assert.Single(items.Items).ToString());    // 不含编辑公式的控件本身
                items.SelectedIndex = 0;
                ((Button)form.Controls.Find("btnInsert", true)[0]).PerformClick();

                Assert.Equal("2*N1", form.GetFormula());
                form.Close();
            }
        }
    }
}
