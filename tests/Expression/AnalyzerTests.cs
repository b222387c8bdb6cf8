/*
 * Runs small formulas through the expression analyzer's three passes and checks the value, its
 * type, its text form and the error left in ErrorInfo. Eval chains word analysis, grammar analysis
 * and calculation over one shared symbol list, and Text wraps it for formulas that are expected to
 * succeed. Every test starts from a fresh copy of Vars, and several tests check that evaluating a
 * formula leaves that dictionary's values and types as they were.
 */
using System.Collections;
using System.Collections.Generic;
using NordaTor.Common.Expression.PhraseAnalyzer;
using NordaTor.Utility.DateTimeEx;
using Xunit;

namespace TMS.Tests.Expression
{
    public class AnalyzerTests
    {
        /// <summary>
        /// Built anew on each call so that no test sees values another test changed; A holds an
        /// integer, B a decimal and S text.
        /// </summary>
        private static Dictionary<string, ExpressionValue> Vars()
        {
            return new Dictionary<string, ExpressionValue>
            {
                { "A", new ExpressionValue(5) },
                { "B", new ExpressionValue(2.5m) },
                { "S", new ExpressionValue("abc") },
            };
        }

        // 词法分析、文法分析、计算，和 004 BindingInfomation/FormulaPropertyValidator 的调用顺序一致
        private static ExpressionValue Eval(string formula, Dictionary<string, ExpressionValue> vars, ErrorInfo err)
        {
            Analyzer analyzer = new Analyzer();
            // WordAnalyze fills this list with the symbols that GrammarAnalyze checks and Caculate
            // then evaluates, so the same list must pass through all three calls.
            ArrayList symbols = new ArrayList();
            // The || short-circuits, so the grammar pass is skipped when word analysis fails.
            // Either failure returns a Null value marked as an error and leaves the reason in err.
            if (!analyzer.WordAnalyze(formula, symbols, vars, err) || !analyzer.GrammarAnalyze(symbols, vars, err))
                return new ExpressionValue(ExpressionValueTypes.Null) { IsErrorValue = true };
            return analyzer.Caculate(symbols, vars, err);
        }

        private static string Text(string formula, Dictionary<string, ExpressionValue> vars)
        {
            ErrorInfo err = new ErrorInfo();
            ExpressionValue v = Eval(formula, vars, err);
            // The formula and the error text go into the failure message, so a broken case names
            // itself.
            Assert.False(err.HaveErrorInfo(), formula + ": " + err);
            return v.GetValueOfTextStyle();
        }

        [Fact]
        public void ArithmeticWithVariablesLeavesCallersVariablesUnchanged()
        {
            var vars = Vars();
            ErrorInfo err = new ErrorInfo();
            // With A=5 and B=2.5, 5*2 gives 10 and adding the decimal gives 12.5, so the result
            // takes the decimal operand's type.
            ExpressionValue v = Eval("A*2+B", vars, err);
            Assert.Equal(ExpressionValueTypes.Decimal, v.ExpressionValueType);
            Assert.Equal(12.5m, v.DecimalValue);
            // Negating A must yield a new value; the checks below prove that A is still the
            // integer 5.
            Assert.Equal("-5", Text("-A", vars));
            Assert.Equal(5, vars["A"].IntegerValue);
            Assert.Equal(ExpressionValueTypes.Integer, vars["A"].ExpressionValueType);
            Assert.Equal(2.5m, vars["B"].DecimalValue);
        }

        [Fact]
        public void UnaryMinusAppliesToTheWholeOperand()
        {
            var vars = Vars();
            // -(A+1) negates the whole bracketed sum of 6. In A--B the second minus is unary, so
            // 5-(-2.5) gives 7.5.
            Assert.Equal("-6", Text("-(A+1)", vars));
            Assert.Equal("-4", Text("2*-Abs(-2)", vars));
            Assert.Equal("7.5", Text("A--B", vars));
        }

        [Fact]
        public void ComparisonAndLogic()
        {
            var vars = Vars();
            // A>3 and not (B=1) is true and true, so or-ing it with the false 1=2 still yields a
            // Boolean true.
            ExpressionValue v = Eval("A>3 and not (B=1) or 1=2", vars, new ErrorInfo());
            Assert.Equal(ExpressionValueTypes.Boolean, v.ExpressionValueType);
            Assert.True(v.BooleanValue);
            // A<=4 is false and S<>"abc" is false, so the xor is false and If picks its third
            // argument.
            Assert.Equal("small", Text("If(A<=4 xor S<>\"abc\", \"big\", \"small\")", vars));
        }

        [Fact]
        public void TextAndDateFunctions()
        {
            var vars = Vars();
            // Left(S,2) gives ab and UCase(S) gives ABC; + on two text values joins them.
            Assert.Equal("abABC", Text("Left(S,2)+UCase(S)", vars));
            //整数参数的 Abs、Min 在检查时也是整数
            Assert.Equal("ab", Text("Left(S,Min(A,2))", vars));
            // Abs(-A) is 5, which is more than the three characters of S, so Left returns the
            // whole string.
            Assert.Equal("abc", Text("Left(S,Abs(-A))", vars));
            // 12月31日之后是第13月
            Assert.Equal("2008-13-01", Text("AddDays(#2008-12-31#, 1)", vars));
            // Adding one month to the thirteenth month of 2008 rolls over into January 2009.
            Assert.Equal("2009-01-01", Text("AddMonths(#2008-13-01#, 1)", vars));
        }

        [Fact]
        public void DateFunctionsLeaveTheirArgumentUnchanged()
        {
            var vars = Vars();
            vars["D"] = new ExpressionValue(new DateTimeEx(2024, 2, 28));
            // One day after 2024-02-28 lands on the leap day. The final ToString(D) shows that the
            // three calls did not move D itself.
            Assert.Equal("2024-02-29 2025-02-28 2024-03-28 2024-02-28",
                Text("ToString(AddDays(D,1))+\" \"+ToString(AddYears(D,1))+\" \"+ToString(AddMonths(D,1))+\" \"+ToString(D)", vars));
        }

        [Fact]
        public void UnclosedBracketIsReportedAsSuch()
        {
            ErrorInfo err = new ErrorInfo();
            // A missing right bracket must be reported as a matching error.
            Eval("(1+2", Vars(), err);
            Assert.Equal(ErrorInfoTypes.MachingError, err.ErrorInfoType);
            Assert.Contains("存在没有对应右括号的左括号", err.ToString());
        }

        [Fact]
        public void ErrorsAreReportedThroughErrorInfo()
        {
            var vars = Vars();
            // One ErrorInfo is reused across three evaluations, so each assertion reads the type
            // left by the call just before it.
            ErrorInfo err = new ErrorInfo();
            // B-2.5 is zero, so the division must be reported through err rather than thrown.
            Eval("A/(B-2.5)", vars, err);
            Assert.Equal(ErrorInfoTypes.DivideByZero, err.ErrorInfoType);
            Eval("A+ZZ", vars, err);
            Assert.Equal(ErrorInfoTypes.UnknownIdentify, err.ErrorInfoType);
            Assert.Contains("ZZ", err.ToString());
            // A formula that starts with a binary operator must fail somewhere in the three
            // passes; the test checks only that an error is present.
            Eval("/2", vars, err);
            Assert.True(err.HaveErrorInfo());
            //数据源项的默认值不符合其类型
            Assert.Equal("!#Error#!", new ExpressionValue(ExpressionValueTypes.Integer, "abc").GetValueOfTextStyle());
        }
    }
}
