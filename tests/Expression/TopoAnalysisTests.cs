/*
 * Checks that the topological analysis orders controls so that every formula comes after the
 * controls it reads. TopoAnalize takes the control names, the data item names and the formulas
 * keyed by control, and it must run before TopoSort. Formulas that read nothing come back through
 * the direct dictionary, and nodes caught in a cycle stay in GraphiNodeList instead of being
 * sorted.
 */
using System.Collections.Generic;
using System.Linq;
using NordaTor.Common.Expression.TopoAnalysis;
using Xunit;

namespace TMS.Tests.Expression
{
    public class TopoAnalysisTests
    {
        [Fact]
        public void OrdersDependentFormulasAndLeavesCycleOut()
        {
            var controls = new List<string> { "A", "C", "D", "E", "F", "G", "H" };
            var dataItems = new List<string> { "X" };
            // C reads A, D reads C, E reads only the data item X, and F is a constant. G and H
            // read each other and form a cycle.
            var formulas = new SortedList<string, string>
            {
                { "D", "C*2" }, { "C", "A+1" }, { "E", "X+1" }, { "F", "3" }, { "G", "H+1" }, { "H", "G+1" },
            };
            var direct = new Dictionary<string, string>();
            var topo = new TopoAnalysisObjectList();
            topo.TopoAnalize(controls, dataItems, formulas, direct);
            List<string> order = topo.TopoSort().Select(n => n.NodeName).ToList();

            // IndexOf returns -1 for a missing name, so the first check makes sure A is present
            // before positions are compared.
            Assert.True(order.IndexOf("A") >= 0 && order.IndexOf("A") < order.IndexOf("C") && order.IndexOf("C") < order.IndexOf("D"));
            Assert.Contains("E", order);
            Assert.DoesNotContain("G", order);
            Assert.DoesNotContain("H", order);
            Assert.Equal(new[] { "G", "H" }, topo.GraphiNodeList.Keys.OrderBy(k => k));
            Assert.Equal("3", direct["F"]);
        }

        [Fact]
        public void ReferenceInAnotherLetterCaseKeepsTheOrder()
        {
            // Total refers to sub in lower case, and the expected order shows that the reference
            // still resolves to the control Sub.
            var formulas = new SortedList<string, string> { { "Total", "sub*2" }, { "Sub", "A+1" } };
            var topo = new TopoAnalysisObjectList();
            topo.TopoAnalize(new List<string> { "A", "Sub", "Total" }, new List<string>(), formulas, new Dictionary<string, string>());
            Assert.Equal(new[] { "A", "Sub", "Total" }, topo.TopoSort().Select(n => n.NodeName));
        }
    }
}
