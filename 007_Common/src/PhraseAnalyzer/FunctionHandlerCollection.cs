/*
 * Implements the built-in functions that Analyzer registers in FunctionHandlerMapping, each
 * matching the FunctionHandler signature. A handler is entered from F_E_K through F_E_K's call to
 * F_F with CurSymbol on the function name; it calls CheckAndCaculateParaCount to consume the
 * brackets and parse a fixed number of argument values, checks their types, and returns a new
 * ExpressionValue. When caculate is false, as during GrammarAnalyze, most handlers skip the
 * computation and return a placeholder of the result type so the surrounding operators can still
 * check types. Failures go into errorInfo, located at the current symbol, and computation
 * exceptions become AppException.
 */
using NordaTor.Utility.DateTimeEx;
using System;
using NordaTor.Utility;
using Microsoft.VisualBasic;

namespace NordaTor.Common.Expression.PhraseAnalyzer
{
    /// <summary>
    /// The signature shared by every built-in: caculate selects computing or only checking, and
    /// errorInfo receives failures. Handlers take no argument values directly; they read their
    /// parameters from the analyzer's shared symbol cursor.
    /// </summary>
    public delegate ExpressionValue FunctionHandler(bool caculate, ErrorInfo errorInfo);

    public partial class Analyzer
    {
        #region 数学函数
        #region Abs
        /// <summary>
        /// Absolute value of one Integer or Decimal argument, keeping the argument's type: Abs(-3)
        /// gives 3 and Abs(-2.5) gives 2.5.
        /// </summary>
        private ExpressionValue Abs(bool caculate, ErrorInfo errorInfo)
        {
            ExpressionValue para1, para2, para3;
            // Consumes the name, the brackets and one argument. Afterwards CurSymbol is the symbol
            // after the closing bracket, which is also where the type errors below are located.
            CheckAndCaculateParaCount(caculate, errorInfo, "Abs", 1, out para1, out para2, out para3);
            if (errorInfo.HaveErrorInfo())
            {
                return DefaultNullValue;
            }

            try
            {
                if (para1.ExpressionValueType == ExpressionValueTypes.Decimal)
                {
                    if (caculate)
                    {
                        return new ExpressionValue(Math.Abs(para1.DecimalValue));
                    }
                    else
                    {
                        // Checking-mode placeholder: a Decimal zero, so the result type matches
                        // what calculation would give.
                        return new ExpressionValue((decimal)0);
                    }
                }
                else if (para1.ExpressionValueType == ExpressionValueTypes.Integer)
                {
                    if (caculate)
                    {
                        // Math.Abs(int) throws OverflowException for int.MinValue, and the catch
                        // below reports that as AppException.
                        return new ExpressionValue(Math.Abs(para1.IntegerValue));
                    }
                    else
                    {
                        return new ExpressionValue(0);
                    }
                }
                else
                {
                    errorInfo.SetErrorInfo(ErrorInfoTypes.ParaTypeError,
                        String.Format("{0}函数要求参数的类型为[{1}]或[{2}]，但参数实际类型为[{3}]",
                            "Abs",
                            ExpressionValue.GetTypeName(ExpressionValueTypes.Integer),
                            ExpressionValue.GetTypeName(ExpressionValueTypes.Decimal),
                            ExpressionValue.GetTypeName(para1.ExpressionValueType)),
                        GetCurrentSymbolPosition(),
                        CurSymbol);
                    return DefaultNullValue;
                }
            }
            catch (Exception e)
            {
                // This catch covers exceptions from the computation; argument parsing problems
                // were already reported through errorInfo.
                errorInfo.SetErrorInfo(ErrorInfoTypes.AppException,
                    String.Format("计算函数[{0}]时出现异常，异常信息：{1}",
                        "Abs",
                        e.Message),
                    GetCurrentSymbolPosition(),
                    CurSymbol);
                return DefaultNullValue;
            }
        }
        #endregion
        #region Ceiling
        /// <summary>
        /// Rounds up to the next whole number and returns an Integer: Ceiling(2.1) gives 3 and
        /// Ceiling(-2.1) gives -2.
        /// </summary>
        private ExpressionValue Ceiling(bool caculate, ErrorInfo errorInfo)
        {
            ExpressionValue para1, para2, para3;            
            CheckAndCaculateParaCount(caculate,errorInfo, "Ceiling", 1, out para1, out para2, out para3);            
            if (errorInfo.HaveErrorInfo())
            {
                return DefaultNullValue;
            }

            try
            {
                if (para1.ExpressionValueType == ExpressionValueTypes.Decimal)
                {
                    if (caculate)
                    {
                        // The explicit (int) conversion from decimal throws OverflowException when
                        // the result is outside the int range, and the catch turns that into
                        // AppException.
                        return new ExpressionValue((int)Math.Ceiling(para1.DecimalValue));
                    }
                    else
                    {
                        // Checking mode returns Integer 0 for both argument types, matching the
                        // Integer results of calculation.
                        return new ExpressionValue(0);
                    }
                }
                else if (para1.ExpressionValueType == ExpressionValueTypes.Integer)
                {
                    if (caculate)
                    {
                        // An Integer argument is already whole and is returned as the same
                        // instance.
                        return para1;
                    }
                    else
                    {
                        return new ExpressionValue(0);
                    }
                }
                else
                {
                    errorInfo.SetErrorInfo(ErrorInfoTypes.ParaTypeError,
                        String.Format("{0}函数要求参数的类型为[{1}]或[{2}]，但参数实际类型为[{3}]",
                            "Ceiling",
                            ExpressionValue.GetTypeName(ExpressionValueTypes.Integer),
                            ExpressionValue.GetTypeName(ExpressionValueTypes.Decimal),
                            ExpressionValue.GetTypeName(para1.ExpressionValueType)),
                        GetCurrentSymbolPosition(),
                        CurSymbol);
                    return DefaultNullValue;
                }
            }
            catch (Exception e)
            {
                errorInfo.SetErrorInfo(ErrorInfoTypes.AppException,
                    String.Format("计算函数[{0}]时出现异常，异常信息：{1}",
                        "Ceiling",
                        e.Message),
                    GetCurrentSymbolPosition(),
                    CurSymbol);
                return DefaultNullValue;
            }
        }
        #endregion
        #region Sum
        /// <summary>
        /// Adds exactly two numbers, not a list, and always returns a Decimal: Sum(1, 2) gives the
        /// Decimal 3 and Sum(1, 2.5) gives 3.5.
        /// </summary>
        private ExpressionValue Sum(bool caculate, ErrorInfo errorInfo)
        {
            ExpressionValue para1, para2, para3;
            CheckAndCaculateParaCount(caculate, errorInfo, "Sum", 2, out para1, out para2, out para3);
            if (errorInfo.HaveErrorInfo())
            {
                return DefaultNullValue;
            }

            try
            {
                switch (para1.ExpressionValueType)
                {
                    case ExpressionValueTypes.Integer:
                        switch (para2.ExpressionValueType)
                        {
                            case ExpressionValueTypes.Integer:
                                if (caculate)
                                {
                                    // Two Integers are added as int first, and only the sum is
                                    // converted to decimal.
                                    return new ExpressionValue(Convert.ToDecimal(para1.IntegerValue + para2.IntegerValue));
                                }
                                else
                                {
                                    return new ExpressionValue((decimal)0);
                                }
                            case ExpressionValueTypes.Decimal:
                                if (caculate)
                                {
                                    return new ExpressionValue(Convert.ToDecimal(para1.IntegerValue) + para2.DecimalValue);
                                }
                                else
                                {
                                    return new ExpressionValue((decimal)0);
                                }
                            // Second argument of any other type; the message names the second
                            // parameter.
                            default:
                                errorInfo.SetErrorInfo(ErrorInfoTypes.ParaTypeError,
                                    String.Format("{0}函数要求参数的类型为[{1}]或[{2}]，但第二个参数实际类型为[{3}]",
                                        "Sum",
                                        ExpressionValue.GetTypeName(ExpressionValueTypes.Integer),
                                        ExpressionValue.GetTypeName(ExpressionValueTypes.Decimal),
                                        ExpressionValue.GetTypeName(para2.ExpressionValueType)),
                                    GetCurrentSymbolPosition(),
                                    CurSymbol);
                                return DefaultNullValue;
                        }
                    case ExpressionValueTypes.Decimal:
                        switch (para2.ExpressionValueType)
                        {
                            case ExpressionValueTypes.Integer:
                                if (caculate)
                                {
                                    // Decimal first argument: an Integer second argument is
                                    // converted with Convert.ToDecimal before the addition.
                                    return new ExpressionValue(para1.DecimalValue + Convert.ToDecimal(para2.IntegerValue));
                                }
                                else
                                {
                                    return new ExpressionValue((decimal)0);
                                }
                            case ExpressionValueTypes.Decimal:
                                if (caculate)
                                {
                                    return new ExpressionValue(para1.DecimalValue + para2.DecimalValue);
                                }
                                else
                                {
                                    return new ExpressionValue((decimal)0);
                                }
                            default:
                                errorInfo.SetErrorInfo(ErrorInfoTypes.ParaTypeError,
                                    String.Format("{0}函数要求参数的类型为[{1}]或[{2}]，但第二个参数实际类型为[{3}]",
                                        "Sum",
                                        ExpressionValue.GetTypeName(ExpressionValueTypes.Integer),
                                        ExpressionValue.GetTypeName(ExpressionValueTypes.Decimal),
                                        ExpressionValue.GetTypeName(para2.ExpressionValueType)),
                                    GetCurrentSymbolPosition(),
                                    CurSymbol);
                                return DefaultNullValue;
                        }
                    // Reached when the first argument is neither Integer nor Decimal; the second
                    // argument's type is not looked at.
                    default:
                        errorInfo.SetErrorInfo(ErrorInfoTypes.ParaTypeError,
                            String.Format("{0}函数要求参数的类型为[{1}]或[{2}]，但第一个参数实际类型为[{3}]",
                                "Sum",
                                ExpressionValue.GetTypeName(ExpressionValueTypes.Integer),
                                ExpressionValue.GetTypeName(ExpressionValueTypes.Decimal),
                                ExpressionValue.GetTypeName(para1.ExpressionValueType)),
                            GetCurrentSymbolPosition(),
                            CurSymbol);
                        return DefaultNullValue;
                }
            }
            catch (Exception e)
            {
                errorInfo.SetErrorInfo(ErrorInfoTypes.AppException,
                    String.Format("计算函数[{0}]时出现异常，异常信息：{1}",
                        "Sum",
                        e.Message),
                    GetCurrentSymbolPosition(),
                    CurSymbol);
                return DefaultNullValue;
            }
        }
        #endregion
        #region Ave
        /// <summary>
        /// Mean of exactly two numbers, returned as a Decimal: Ave(1, 2) gives 1.5 and Ave(2, 2.5)
        /// gives 2.25.
        /// </summary>
        private ExpressionValue Ave(bool caculate, ErrorInfo errorInfo)
        {
            ExpressionValue para1, para2, para3;
            CheckAndCaculateParaCount(caculate, errorInfo, "Ave", 2, out para1, out para2, out para3);
            if (errorInfo.HaveErrorInfo())
            {
                return DefaultNullValue;
            }

            try
            {
                switch (para1.ExpressionValueType)
                {
                    case ExpressionValueTypes.Integer:
                        switch (para2.ExpressionValueType)
                        {
                            case ExpressionValueTypes.Integer:
                                if (caculate)
                                {
                                    // The two ints are summed before conversion and the decimal
                                    // sum is then divided by 2, so the half is kept: 1 + 2 = 3,
                                    // and 3 / 2 gives 1.5.
                                    return new ExpressionValue(Convert.ToDecimal(para1.IntegerValue + para2.IntegerValue) / 2);
                                }
                                else
                                {
                                    return new ExpressionValue((decimal)0);
                                }
                            case ExpressionValueTypes.Decimal:
                                if (caculate)
                                {
                                    return new ExpressionValue((Convert.ToDecimal(para1.IntegerValue) + para2.DecimalValue) / 2);
                                }
                                else
                                {
                                    return new ExpressionValue((decimal)0);
                                }
                            default:
                                errorInfo.SetErrorInfo(ErrorInfoTypes.ParaTypeError,
                                    String.Format("{0}函数要求参数的类型为[{1}]或[{2}]，但第二个参数实际类型为[{3}]",
                                        "Ave",
                                        ExpressionValue.GetTypeName(ExpressionValueTypes.Integer),
                                        ExpressionValue.GetTypeName(ExpressionValueTypes.Decimal),
                                        ExpressionValue.GetTypeName(para2.ExpressionValueType)),
                                    GetCurrentSymbolPosition(),
                                    CurSymbol);
                                return DefaultNullValue;
                        }
                    case ExpressionValueTypes.Decimal:
                        switch (para2.ExpressionValueType)
                        {
                            case ExpressionValueTypes.Integer:
                                if (caculate)
                                {
                                    return new ExpressionValue((para1.DecimalValue + Convert.ToDecimal(para2.IntegerValue)) / 2);
                                }
                                else
                                {
                                    return new ExpressionValue((decimal)0);
                                }
                            case ExpressionValueTypes.Decimal:
                                if (caculate)
                                {
                                    // Decimal division by 2 keeps every fractional digit: (1.1 +
                                    // 1.2) / 2 gives 1.15.
                                    return new ExpressionValue((para1.DecimalValue + para2.DecimalValue) / 2);
                                }
                                else
                                {
                                    return new ExpressionValue((decimal)0);
                                }
                            default:
                                errorInfo.SetErrorInfo(ErrorInfoTypes.ParaTypeError,
                                    String.Format("{0}函数要求参数的类型为[{1}]或[{2}]，但第二个参数实际类型为[{3}]",
                                       "Ave",
                                        ExpressionValue.GetTypeName(ExpressionValueTypes.Integer),
                                        ExpressionValue.GetTypeName(ExpressionValueTypes.Decimal),
                                        ExpressionValue.GetTypeName(para2.ExpressionValueType)),
                                    GetCurrentSymbolPosition(),
                                    CurSymbol);
                                return DefaultNullValue;
                        }
                    default:
                        errorInfo.SetErrorInfo(ErrorInfoTypes.ParaTypeError,
                            String.Format("{0}函数要求参数的类型为[{1}]或[{2}]，但第一个参数实际类型为[{3}]",
                                "Ave",
                                ExpressionValue.GetTypeName(ExpressionValueTypes.Integer),
                                ExpressionValue.GetTypeName(ExpressionValueTypes.Decimal),
                                ExpressionValue.GetTypeName(para1.ExpressionValueType)),
                            GetCurrentSymbolPosition(),
                            CurSymbol);
                        // Same first-argument rule as Sum: any type other than Integer or Decimal
                        // is a ParaTypeError before the second argument is examined.
                        return DefaultNullValue;
                }
            }
            catch (Exception e)
            {
                errorInfo.SetErrorInfo(ErrorInfoTypes.AppException,
                    String.Format("计算函数[{0}]时出现异常，异常信息：{1}",
                        "Ave",
                        e.Message),
                    GetCurrentSymbolPosition(),
                    CurSymbol);
                return DefaultNullValue;
            }
        }
        #endregion
        #region Min
        /// <summary>
        /// The smaller of two numbers. Two Integers give an Integer; if either is Decimal the
        /// result is Decimal: Min(3, 2.5) gives 2.5.
        /// </summary>
        private ExpressionValue Min(bool caculate, ErrorInfo errorInfo)
        {
            ExpressionValue para1, para2, para3;
            CheckAndCaculateParaCount(caculate, errorInfo, "Min", 2, out para1, out para2, out para3);
            if (errorInfo.HaveErrorInfo())
            {
                return DefaultNullValue;
            }

            try
            {
                switch (para1.ExpressionValueType)
                {
                    case ExpressionValueTypes.Integer:
                        switch (para2.ExpressionValueType)
                        {
                            case ExpressionValueTypes.Integer:
                                if (caculate)
                                {
                                    return new ExpressionValue(Math.Min(para1.IntegerValue, para2.IntegerValue));
                                }
                                else
                                {
                                    // The placeholder type follows each branch: Integer 0 for two
                                    // Integers, Decimal 0 otherwise.
                                    return new ExpressionValue(0);
                                }
                            case ExpressionValueTypes.Decimal:
                                if (caculate)
                                {
                                    // The Integer is widened with Convert.ToDecimal so that
                                    // Math.Min(decimal, decimal) applies.
                                    return new ExpressionValue(Math.Min(Convert.ToDecimal(para1.IntegerValue), para2.DecimalValue));
                                }
                                else
                                {
                                    return new ExpressionValue((decimal)0);
                                }
                            default:
                                errorInfo.SetErrorInfo(ErrorInfoTypes.ParaTypeError,
                                    String.Format("{0}函数要求参数的类型为[{1}]或[{2}]，但第二个参数实际类型为[{3}]",
                                        "Min",
                                        ExpressionValue.GetTypeName(ExpressionValueTypes.Integer),
                                        ExpressionValue.GetTypeName(ExpressionValueTypes.Decimal),
                                        ExpressionValue.GetTypeName(para2.ExpressionValueType)),
                                    GetCurrentSymbolPosition(),
                                    CurSymbol);
                                return DefaultNullValue;
                        }
                    case ExpressionValueTypes.Decimal:
                        switch (para2.ExpressionValueType)
                        {
                            case ExpressionValueTypes.Integer:
                                if (caculate)
                                {
                                    return new ExpressionValue(Math.Min(para1.DecimalValue, Convert.ToDecimal(para2.IntegerValue)));
                                }
                                else
                                {
                                    return new ExpressionValue((decimal)0);
                                }
                            case ExpressionValueTypes.Decimal:
                                if (caculate)
                                {
                                    return new ExpressionValue(Math.Min(para1.DecimalValue, para2.DecimalValue));
                                }
                                else
                                {
                                    return new ExpressionValue((decimal)0);
                                }
                            default:
                                errorInfo.SetErrorInfo(ErrorInfoTypes.ParaTypeError,
                                    String.Format("{0}函数要求参数的类型为[{1}]或[{2}]，但第二个参数实际类型为[{3}]",
                                        "Min",
                                        ExpressionValue.GetTypeName(ExpressionValueTypes.Integer),
                                        ExpressionValue.GetTypeName(ExpressionValueTypes.Decimal),
                                        ExpressionValue.GetTypeName(para2.ExpressionValueType)),
                                    GetCurrentSymbolPosition(),
                                    CurSymbol);
                                return DefaultNullValue;
                        }
                    default:
                        errorInfo.SetErrorInfo(ErrorInfoTypes.ParaTypeError,
                            String.Format("{0}函数要求参数的类型为[{1}]或[{2}]，但第一个参数实际类型为[{3}]",
                                "Min",
                                ExpressionValue.GetTypeName(ExpressionValueTypes.Integer),
                                ExpressionValue.GetTypeName(ExpressionValueTypes.Decimal),
                                ExpressionValue.GetTypeName(para1.ExpressionValueType)),
                            GetCurrentSymbolPosition(),
                            CurSymbol);
                        return DefaultNullValue;
                }
            }
            catch (Exception e)
            {
                errorInfo.SetErrorInfo(ErrorInfoTypes.AppException,
                    String.Format("计算函数[{0}]时出现异常，异常信息：{1}",
                        "Min",
                        e.Message),
                    GetCurrentSymbolPosition(),
                    CurSymbol);
                return DefaultNullValue;
            }
        }
        #endregion
        #region Floor
        /// <summary>
        /// Rounds down and returns an Integer: Floor(2.9) gives 2 and Floor(-2.1) gives -3.
        /// </summary>
        private ExpressionValue Floor(bool caculate, ErrorInfo errorInfo)
        {
            ExpressionValue para1, para2, para3;            
            CheckAndCaculateParaCount(caculate, errorInfo, "Floor", 1, out para1, out para2, out para3);            
            if (errorInfo.HaveErrorInfo())
            {
                return DefaultNullValue;
            }

            try
            {
                if (para1.ExpressionValueType == ExpressionValueTypes.Decimal)
                {
                    if (caculate)
                    {
                        // Math.Floor returns a whole decimal, so Convert.ToInt32 only changes the
                        // type; values outside the int range throw OverflowException, reported as
                        // AppException.
                        return new ExpressionValue(Convert.ToInt32(Math.Floor(para1.DecimalValue)));
                    }
                    else
                    {
                        return new ExpressionValue(0);
                    }
                }
                else if (para1.ExpressionValueType == ExpressionValueTypes.Integer)
                {
                    if (caculate)
                    {
                        // An Integer passes through unchanged as the same instance.
                        return para1;
                    }
                    else
                    {
                        return new ExpressionValue(0);
                    }
                }
                else
                {
                    errorInfo.SetErrorInfo(ErrorInfoTypes.ParaTypeError,
                        String.Format("{0}函数要求参数的类型为[{1}]或[{2}]，但参数实际类型为[{3}]",
                            "Floor",
                            ExpressionValue.GetTypeName(ExpressionValueTypes.Integer),
                            ExpressionValue.GetTypeName(ExpressionValueTypes.Decimal),
                            ExpressionValue.GetTypeName(para1.ExpressionValueType)),
                        GetCurrentSymbolPosition(),
                        CurSymbol);
                    return DefaultNullValue;
                }
            }
            catch (Exception e)
            {
                errorInfo.SetErrorInfo(ErrorInfoTypes.AppException,
                    String.Format("计算函数[{0}]时出现异常，异常信息：{1}",
                        "Floor",
                        e.Message),
                    GetCurrentSymbolPosition(),
                    CurSymbol);
                return DefaultNullValue;
            }
        }
        #endregion
        #region Log
        /// <summary>
        /// Logarithm of the first argument in the base given by the second, computed with Math.Log
        /// in double and returned as a Decimal: Log(8, 2) is about 3. Results therefore carry
        /// double rounding before the conversion.
        /// </summary>
        private ExpressionValue Log(bool caculate, ErrorInfo errorInfo)
        {
            ExpressionValue para1, para2, para3;
            CheckAndCaculateParaCount(caculate, errorInfo, "Log", 2, out para1, out para2, out para3);
            if (errorInfo.HaveErrorInfo())
            {
                return DefaultNullValue;
            }

            try
            {
                switch (para1.ExpressionValueType)
                {
                    case ExpressionValueTypes.Integer:
                        switch (para2.ExpressionValueType)
                        {
                            case ExpressionValueTypes.Integer:
                                if (caculate)
                                {
                                    // Convert.ToDecimal throws OverflowException when Math.Log
                                    // yields NaN or infinity, as for Log(0, 2); the catch reports
                                    // that as AppException.
                                    return new ExpressionValue(Convert.ToDecimal(
                                        Math.Log(Convert.ToDouble(para1.IntegerValue),Convert.ToDouble(para2.IntegerValue))));
                                }
                                else
                                {
                                    return new ExpressionValue((decimal)0);
                                }
                            case ExpressionValueTypes.Decimal:
                                if (caculate)
                                {
                                    return new ExpressionValue(Convert.ToDecimal(
                                        Math.Log(Convert.ToDouble(para1.IntegerValue), Convert.ToDouble(para2.DecimalValue))));
                                }
                                else
                                {
                                    return new ExpressionValue((decimal)0);
                                }
                            default:
                                errorInfo.SetErrorInfo(ErrorInfoTypes.ParaTypeError,
                                    String.Format("{0}函数要求参数的类型为[{1}]或[{2}]，但第二个参数实际类型为[{3}]",
                                        "Log",
                                        ExpressionValue.GetTypeName(ExpressionValueTypes.Integer),
                                        ExpressionValue.GetTypeName(ExpressionValueTypes.Decimal),
                                        ExpressionValue.GetTypeName(para2.ExpressionValueType)),
                                    GetCurrentSymbolPosition(),
                                    CurSymbol);
                                return DefaultNullValue;
                        }
                    case ExpressionValueTypes.Decimal:
                        switch (para2.ExpressionValueType)
                        {
                            case ExpressionValueTypes.Integer:
                                if (caculate)
                                {
                                    return new ExpressionValue(Convert.ToDecimal(
                                        Math.Log(Convert.ToDouble(para1.DecimalValue), Convert.ToDouble(para2.IntegerValue))));
                                }
                                else
                                {
                                    // Decimal first argument with an Integer base: both are
                                    // converted to double before Math.Log.
                                    return new ExpressionValue((decimal)0);
                                }
                            case ExpressionValueTypes.Decimal:
                                if (caculate)
                                {
                                    return new ExpressionValue(Convert.ToDecimal(
                                        Math.Log(Convert.ToDouble(para1.DecimalValue), Convert.ToDouble(para2.DecimalValue))));
                                }
                                else
                                {
                                    return new ExpressionValue((decimal)0);
                                }
                            default:
                                errorInfo.SetErrorInfo(ErrorInfoTypes.ParaTypeError,
                                    String.Format("{0}函数要求参数的类型为[{1}]或[{2}]，但第二个参数实际类型为[{3}]",
                                        "Log",
                                        ExpressionValue.GetTypeName(ExpressionValueTypes.Integer),
                                        ExpressionValue.GetTypeName(ExpressionValueTypes.Decimal),
                                        ExpressionValue.GetTypeName(para2.ExpressionValueType)),
                                    GetCurrentSymbolPosition(),
                                    CurSymbol);
                                return DefaultNullValue;
                        }
                    default:
                        errorInfo.SetErrorInfo(ErrorInfoTypes.ParaTypeError,
                            String.Format("{0}函数要求参数的类型为[{1}]或[{2}]，但第一个参数实际类型为[{3}]",
                                "Log",
                                ExpressionValue.GetTypeName(ExpressionValueTypes.Integer),
                                ExpressionValue.GetTypeName(ExpressionValueTypes.Decimal),
                                ExpressionValue.GetTypeName(para1.ExpressionValueType)),
                            GetCurrentSymbolPosition(),
                            CurSymbol);
                        return DefaultNullValue;
                }
            }
            catch (Exception e)
            {
                errorInfo.SetErrorInfo(ErrorInfoTypes.AppException,
                    String.Format("计算函数[{0}]时出现异常，异常信息：{1}",
                        "Log",
                        e.Message),
                    GetCurrentSymbolPosition(),
                    CurSymbol);
                return DefaultNullValue;
            }
        }
        #endregion
        #region Pow
        /// <summary>
        /// Raises the first argument to the power of the second, using Math.Pow in double, and
        /// returns a Decimal: Pow(2, 10) gives 1024.
        /// </summary>
        private ExpressionValue Pow(bool caculate, ErrorInfo errorInfo)
        {
            ExpressionValue para1, para2, para3;            
            CheckAndCaculateParaCount(caculate,errorInfo, "Pow", 2, out para1, out para2, out para3);
            if (errorInfo.HaveErrorInfo())
            {
                return DefaultNullValue;
            }

            try
            {
                switch (para1.ExpressionValueType)
                {
                    case ExpressionValueTypes.Integer:
                        switch (para2.ExpressionValueType)
                        {
                            case ExpressionValueTypes.Integer:
                                if (caculate)
                                {
                                    // Results beyond the decimal range, or NaN as from Pow(-8,
                                    // 0.5), make Convert.ToDecimal throw OverflowException, which
                                    // becomes AppException.
                                    return new ExpressionValue(Convert.ToDecimal(
                                        Math.Pow(Convert.ToDouble(para1.IntegerValue),Convert.ToDouble(para2.IntegerValue))));
                                }
                                else
                                {
                                    return new ExpressionValue((decimal)0);
                                }
                            case ExpressionValueTypes.Decimal:
                                if (caculate)
                                {
                                    return new ExpressionValue(Convert.ToDecimal(
                                        Math.Pow(Convert.ToDouble(para1.IntegerValue),Convert.ToDouble(para2.DecimalValue))));
                                }
                                else
                                {
                                    return new ExpressionValue((decimal)0);
                                }
                            default:
                                errorInfo.SetErrorInfo(ErrorInfoTypes.ParaTypeError,
                                    String.Format("{0}函数要求参数的类型为[{1}]或[{2}]，但第二个参数实际类型为[{3}]",
                                        "Pow",
                                        ExpressionValue.GetTypeName(ExpressionValueTypes.Integer),
                                        ExpressionValue.GetTypeName(ExpressionValueTypes.Decimal),
                                        ExpressionValue.GetTypeName(para2.ExpressionValueType)),
                                    GetCurrentSymbolPosition(),
                                    CurSymbol);
                                return DefaultNullValue;
                        }
                    case ExpressionValueTypes.Decimal:
                        switch (para2.ExpressionValueType)
                        {
                            case ExpressionValueTypes.Integer:
                                if (caculate)
                                {
                                    return new ExpressionValue(Convert.ToDecimal(
                                        Math.Pow(Convert.ToDouble(para1.DecimalValue),Convert.ToDouble(para2.IntegerValue))));
                                }
                                else
                                {
                                    return new ExpressionValue((decimal)0);
                                }
                            case ExpressionValueTypes.Decimal:
                                if (caculate)
                                {
                                    return new ExpressionValue(Convert.ToDecimal(
                                        Math.Pow(Convert.ToDouble(para1.DecimalValue),Convert.ToDouble(para2.DecimalValue))));
                                }
                                else
                                {
                                    return new ExpressionValue((decimal)0);
                                }
                            default:
                                errorInfo.SetErrorInfo(ErrorInfoTypes.ParaTypeError,
                                    String.Format("{0}函数要求参数的类型为[{1}]或[{2}]，但第二个参数实际类型为[{3}]",
                                        "Pow",
                                        ExpressionValue.GetTypeName(ExpressionValueTypes.Integer),
                                        ExpressionValue.GetTypeName(ExpressionValueTypes.Decimal),
                                        ExpressionValue.GetTypeName(para2.ExpressionValueType)),
                                    GetCurrentSymbolPosition(),
                                    CurSymbol);
                                return DefaultNullValue;
                        }
                    default:
                        errorInfo.SetErrorInfo(ErrorInfoTypes.ParaTypeError,
                            String.Format("{0}函数要求参数的类型为[{1}]或[{2}]，但第一个参数实际类型为[{3}]",
                                "Pow",
                                ExpressionValue.GetTypeName(ExpressionValueTypes.Integer),
                                ExpressionValue.GetTypeName(ExpressionValueTypes.Decimal),
                                ExpressionValue.GetTypeName(para1.ExpressionValueType)),
                            GetCurrentSymbolPosition(),
                            CurSymbol);
                        return DefaultNullValue;
                }
            }
            catch (Exception e)
            {
                errorInfo.SetErrorInfo(ErrorInfoTypes.AppException,
                    String.Format("计算函数[{0}]时出现异常，异常信息：{1}",
                        "Pow",
                        e.Message),
                    GetCurrentSymbolPosition(),
                    CurSymbol);
                return DefaultNullValue;
            }
        }
        #endregion
        #region Round
        /// <summary>
        /// Rounds the first number to the count of places given by the second, which must be an
        /// Integer. The rounding itself is done by MathHelper.RoundX from the utility library, and
        /// the result is always Decimal.
        /// </summary>
        private ExpressionValue Round(bool caculate, ErrorInfo errorInfo)
        {
            ExpressionValue para1, para2, para3;
            CheckAndCaculateParaCount(caculate, errorInfo, "Round", 2, out para1, out para2, out para3);
            if (errorInfo.HaveErrorInfo())
            {
                return DefaultNullValue;
            }

            try
            {
                switch (para1.ExpressionValueType)
                {
                    case ExpressionValueTypes.Integer:
                        if (para2.ExpressionValueType == ExpressionValueTypes.Integer)
                        {
                            if (caculate)
                            {
                                // An Integer first argument is cast to decimal so that the same
                                // RoundX call serves both cases.
                                return new ExpressionValue(MathHelper.RoundX((decimal)para1.IntegerValue, para2.IntegerValue));
                            }
                            else
                            {
                                return new ExpressionValue((decimal)0);
                            }
                        }
                        else
                        {
                            // A Decimal number of places, such as Round(1.25, 1.0), is rejected
                            // here; only an Integer second argument is allowed.
                            errorInfo.SetErrorInfo(ErrorInfoTypes.ParaTypeError,
                                    String.Format("{0}函数要求第二参数的类型为[{1}]，但第二个参数实际类型为[{2}]",
                                        "Round",
                                        ExpressionValue.GetTypeName(ExpressionValueTypes.Integer),
                                        ExpressionValue.GetTypeName(para2.ExpressionValueType)),
                                    GetCurrentSymbolPosition(),
                                    CurSymbol);
                            return DefaultNullValue;
                        }
                    case ExpressionValueTypes.Decimal:
                        if (para2.ExpressionValueType == ExpressionValueTypes.Integer)
                        {
                            if (caculate)
                            {
                                return new ExpressionValue(MathHelper.RoundX(para1.DecimalValue, para2.IntegerValue));
                            }
                            else
                            {
                                return new ExpressionValue((decimal)0);
                            }
                        }
                        else
                        {
                            errorInfo.SetErrorInfo(ErrorInfoTypes.ParaTypeError,
                                    String.Format("{0}函数要求第二参数的类型为[{1}]，但第二个参数实际类型为[{2}]",
                                        "Round",
                                        ExpressionValue.GetTypeName(ExpressionValueTypes.Integer),
                                        ExpressionValue.GetTypeName(para2.ExpressionValueType)),
                                    GetCurrentSymbolPosition(),
                                    CurSymbol);
                            return DefaultNullValue;
                        }
                    default:
                        errorInfo.SetErrorInfo(ErrorInfoTypes.ParaTypeError,
                            String.Format("{0}函数要求第一个参数的类型为[{1}]或[{2}]，但第一个参数实际类型为[{3}]",
                                "Round",
                                ExpressionValue.GetTypeName(ExpressionValueTypes.Integer),
                                ExpressionValue.GetTypeName(ExpressionValueTypes.Decimal),
                                ExpressionValue.GetTypeName(para1.ExpressionValueType)),
                            GetCurrentSymbolPosition(),
                            CurSymbol);
                        return DefaultNullValue;
                }
            }
            catch (Exception e)
            {
                errorInfo.SetErrorInfo(ErrorInfoTypes.AppException,
                    String.Format("计算函数[{0}]时出现异常，异常信息：{1}",
                        "Round",
                        e.Message),
                    GetCurrentSymbolPosition(),
                    CurSymbol);
                return DefaultNullValue;
            }
        }
        #endregion
        #region Truncate
        /// <summary>
        /// Drops the fractional part toward zero and returns an Integer: Truncate(2.7) gives 2 and
        /// Truncate(-2.7) gives -2.
        /// </summary>
        private ExpressionValue Truncate(bool caculate, ErrorInfo errorInfo)
        {
            ExpressionValue para1, para2, para3;
            CheckAndCaculateParaCount(caculate, errorInfo, "Truncate", 1, out para1, out para2, out para3);
            if (errorInfo.HaveErrorInfo())
            {
                return DefaultNullValue;
            }

            try
            {
                if (para1.ExpressionValueType == ExpressionValueTypes.Decimal)
                {
                    if (caculate)
                    {
                        return new ExpressionValue(Convert.ToInt32(Math.Truncate(para1.DecimalValue)));
                    }
                    else
                    {
                        return new ExpressionValue(0);
                    }
                }
                else if (para1.ExpressionValueType == ExpressionValueTypes.Integer)
                {
                    if (caculate)
                    {
                        // An Integer input is wrapped in a new value rather than returned as the
                        // same instance.
                        return new ExpressionValue(para1.IntegerValue);
                    }
                    else
                    {
                        return new ExpressionValue(0);
                    }
                }
                else
                {
                    errorInfo.SetErrorInfo(ErrorInfoTypes.ParaTypeError,
                        String.Format("{0}函数要求参数的类型为[{1}]或[{2}]，但参数实际类型为[{3}]",
                            "Truncate",
                            ExpressionValue.GetTypeName(ExpressionValueTypes.Integer),
                            ExpressionValue.GetTypeName(ExpressionValueTypes.Decimal),
                            ExpressionValue.GetTypeName(para1.ExpressionValueType)),
                        GetCurrentSymbolPosition(),
                        CurSymbol);
                    return DefaultNullValue;
                }
            }
            catch (Exception e)
            {
                errorInfo.SetErrorInfo(ErrorInfoTypes.AppException,
                    String.Format("计算函数[{0}]时出现异常，异常信息：{1}",
                        "Truncate",
                        e.Message),
                    GetCurrentSymbolPosition(),
                    CurSymbol);
                return DefaultNullValue;
            }
        }
        #endregion
        #endregion
        #region 字符串函数
        #region Len
        /// <summary>
        /// Number of UTF-16 characters in a String argument: Len("abc") gives 3 and Len("") gives
        /// 0.
        /// </summary>
        private ExpressionValue Len(bool caculate, ErrorInfo errorInfo)
        {
            ExpressionValue para1, para2, para3;
            CheckAndCaculateParaCount(caculate, errorInfo, "Len", 1, out para1, out para2, out para3);
            if (errorInfo.HaveErrorInfo())
            {
                return DefaultNullValue;
            }

            try
            {
                switch (para1.ExpressionValueType)
                {
                    case ExpressionValueTypes.String:
                        if (caculate)
                        {
                            return new ExpressionValue(para1.StringValue.Length);
                        }
                        else
                        {
                            // Integer 0 in checking mode lets expressions such as Len(x) + 1 pass
                            // the arithmetic type checks.
                            return new ExpressionValue(0);
                        }
                    default:
                        errorInfo.SetErrorInfo(ErrorInfoTypes.ParaTypeError,
                            String.Format("{0}函数要求参数的类型为[{1}]，但参数实际类型为[{2}]",
                                "Len",
                                ExpressionValue.GetTypeName(ExpressionValueTypes.String),
                                ExpressionValue.GetTypeName(para1.ExpressionValueType)),
                            GetCurrentSymbolPosition(),
                            CurSymbol);
                        return DefaultNullValue;
                }
            }
            catch (Exception e)
            {
                errorInfo.SetErrorInfo(ErrorInfoTypes.AppException,
                    String.Format("计算函数[{0}]时出现异常，异常信息：{1}",
                        "Len",
                        e.Message),
                    GetCurrentSymbolPosition(),
                    CurSymbol);
                return DefaultNullValue;
            }
        }
        #endregion
        #region UCase
        /// <summary>
        /// Upper-cases a String with String.ToUpper, which follows the current culture's casing
        /// rules.
        /// </summary>
        private ExpressionValue UCase(bool caculate, ErrorInfo errorInfo)
        {
            ExpressionValue para1, para2, para3;
            CheckAndCaculateParaCount(caculate, errorInfo, "UCase", 1, out para1, out para2, out para3);
            if (errorInfo.HaveErrorInfo())
            {
                return DefaultNullValue;
            }

            try
            {
                switch (para1.ExpressionValueType)
                {
                    case ExpressionValueTypes.String:
                        if (caculate)
                        {
                            return new ExpressionValue(para1.StringValue.ToUpper());
                        }
                        else
                        {
                            // A String placeholder keeps string joining with + valid during
                            // checking.
                            return new ExpressionValue("");
                        }
                    default:
                        errorInfo.SetErrorInfo(ErrorInfoTypes.ParaTypeError,
                            String.Format("{0}函数要求参数的类型为[{1}]，但参数实际类型为[{2}]",
                                "UCase",
                                ExpressionValue.GetTypeName(ExpressionValueTypes.String),
                                ExpressionValue.GetTypeName(para1.ExpressionValueType)),
                            GetCurrentSymbolPosition(),
                            CurSymbol);
                        return DefaultNullValue;
                }
            }
            catch (Exception e)
            {
                errorInfo.SetErrorInfo(ErrorInfoTypes.AppException,
                    String.Format("计算函数[{0}]时出现异常，异常信息：{1}",
                        "UCase",
                        e.Message),
                    GetCurrentSymbolPosition(),
                    CurSymbol);
                return DefaultNullValue;
            }
        }
        #endregion
        #region LCase
        /// <summary>
        /// Lower-cases a String with String.ToLower under the current culture.
        /// </summary>
        private ExpressionValue LCase(bool caculate, ErrorInfo errorInfo)
        {
            ExpressionValue para1, para2, para3;
            CheckAndCaculateParaCount(caculate, errorInfo, "LCase", 1, out para1, out para2, out para3);
            if (errorInfo.HaveErrorInfo())
            {
                return DefaultNullValue;
            }

            try
            {
                switch (para1.ExpressionValueType)
                {
                    case ExpressionValueTypes.String:
                        if (caculate)
                        {
                            return new ExpressionValue(para1.StringValue.ToLower());
                        }
                        else
                        {
                            return new ExpressionValue("");
                        }
                    default:
                        errorInfo.SetErrorInfo(ErrorInfoTypes.ParaTypeError,
                            String.Format("{0}函数要求参数的类型为[{1}]，但参数实际类型为[{2}]",
                                "LCase",
                                ExpressionValue.GetTypeName(ExpressionValueTypes.String),
                                ExpressionValue.GetTypeName(para1.ExpressionValueType)),
                            GetCurrentSymbolPosition(),
                            CurSymbol);
                        return DefaultNullValue;
                }
            }
            catch (Exception e)
            {
                errorInfo.SetErrorInfo(ErrorInfoTypes.AppException,
                    String.Format("计算函数[{0}]时出现异常，异常信息：{1}",
                        "LCase",
                        e.Message),
                    GetCurrentSymbolPosition(),
                    CurSymbol);
                return DefaultNullValue;
            }
        }
        #endregion
        #region EOF
        /// <summary>
        /// Tests whether the first String ends with the second and returns a Boolean:
        /// EOF("report.txt", ".txt") gives true.
        /// </summary>
        private ExpressionValue EOF(bool caculate, ErrorInfo errorInfo)
        {
            ExpressionValue para1, para2, para3;
            CheckAndCaculateParaCount(caculate, errorInfo, "EOF", 2, out para1, out para2, out para3);
            if (errorInfo.HaveErrorInfo())
            {
                return DefaultNullValue;
            }

            try
            {
                switch (para1.ExpressionValueType)
                {
                    case ExpressionValueTypes.String:
                        if (para2.ExpressionValueType == ExpressionValueTypes.String)
                        {
                            if (caculate)
                            {
                                // EndsWith(string) compares using the current culture, and every
                                // string ends with the empty string, so EOF(x, "") is true.
                                return new ExpressionValue(para1.StringValue.EndsWith(para2.StringValue));
                            }
                            else
                            {
                                // A Boolean placeholder keeps the result usable with AND, OR and
                                // NOT during checking.
                                return new ExpressionValue(false);
                            }
                        }
                        else
                        {
                            errorInfo.SetErrorInfo(ErrorInfoTypes.ParaTypeError,
                                String.Format("{0}函数要求第二个参数的类型为[{1}]，但参数实际类型为[{2}]",
                                    "EOF",
                                    ExpressionValue.GetTypeName(ExpressionValueTypes.String),
                                    ExpressionValue.GetTypeName(para2.ExpressionValueType)),
                                GetCurrentSymbolPosition(),
                                CurSymbol);
                            return DefaultNullValue;
                        }
                    default:
                        // A non-String first argument is reported before the second argument is
                        // looked at.
                        errorInfo.SetErrorInfo(ErrorInfoTypes.ParaTypeError,
                            String.Format("{0}函数要求第一个参数的类型为[{1}]，但参数实际类型为[{2}]",
                                "EOF",
                                ExpressionValue.GetTypeName(ExpressionValueTypes.String),
                                ExpressionValue.GetTypeName(para1.ExpressionValueType)),
                            GetCurrentSymbolPosition(),
                            CurSymbol);
                        return DefaultNullValue;
                }
            }
            catch (Exception e)
            {
                errorInfo.SetErrorInfo(ErrorInfoTypes.AppException,
                    String.Format("计算函数[{0}]时出现异常，异常信息：{1}",
                        "EOF",
                        e.Message),
                    GetCurrentSymbolPosition(),
                    CurSymbol);
                return DefaultNullValue;
            }
        }
        #endregion
        #region SOF
        /// <summary>
        /// Tests whether the first String starts with the second: SOF("abc", "ab") gives true and
        /// SOF("abc", "b") gives false.
        /// </summary>
        private ExpressionValue SOF(bool caculate, ErrorInfo errorInfo)
        {
            ExpressionValue para1, para2, para3;
            CheckAndCaculateParaCount(caculate, errorInfo, "SOF", 2, out para1, out para2, out para3);
            if (errorInfo.HaveErrorInfo())
            {
                return DefaultNullValue;
            }

            try
            {
                switch (para1.ExpressionValueType)
                {
                    case ExpressionValueTypes.String:
                        if (para2.ExpressionValueType == ExpressionValueTypes.String)
                        {
                            if (caculate)
                            {
                                // StartsWith(string) is culture-sensitive and case-sensitive, so
                                // SOF("Abc", "a") is false.
                                return new ExpressionValue(para1.StringValue.StartsWith(para2.StringValue));
                            }
                            else
                            {
                                return new ExpressionValue(false);
                            }
                        }
                        else
                        {
                            errorInfo.SetErrorInfo(ErrorInfoTypes.ParaTypeError,
                                String.Format("{0}函数要求第二个参数的类型为[{1}]，但参数实际类型为[{2}]",
                                    "SOF",
                                    ExpressionValue.GetTypeName(ExpressionValueTypes.String),
                                    ExpressionValue.GetTypeName(para2.ExpressionValueType)),
                                GetCurrentSymbolPosition(),
                                CurSymbol);
                            return DefaultNullValue;
                        }
                    default:
                        errorInfo.SetErrorInfo(ErrorInfoTypes.ParaTypeError,
                            String.Format("{0}函数要求第一个参数的类型为[{1}]，但参数实际类型为[{2}]",
                                "SOF",
                                ExpressionValue.GetTypeName(ExpressionValueTypes.String),
                                ExpressionValue.GetTypeName(para1.ExpressionValueType)),
                            GetCurrentSymbolPosition(),
                            CurSymbol);
                        return DefaultNullValue;
                }
            }
            catch (Exception e)
            {
                errorInfo.SetErrorInfo(ErrorInfoTypes.AppException,
                    String.Format("计算函数[{0}]时出现异常，异常信息：{1}",
                        "SOF",
                        e.Message),
                    GetCurrentSymbolPosition(),
                    CurSymbol);
                return DefaultNullValue;
            }
        }
        #endregion
        #region Find
        /// <summary>
        /// Zero-based index of the second String within the first, or -1 when it is absent:
        /// Find("hello", "l") gives 2 and Find("hello", "z") gives -1.
        /// </summary>
        private ExpressionValue Find(bool caculate, ErrorInfo errorInfo)
        {
            ExpressionValue para1, para2, para3;
            CheckAndCaculateParaCount(caculate, errorInfo, "Find", 2, out para1, out para2, out para3);
            if (errorInfo.HaveErrorInfo())
            {
                return DefaultNullValue;
            }

            try
            {
                switch (para1.ExpressionValueType)
                {
                    case ExpressionValueTypes.String:
                        if (para2.ExpressionValueType == ExpressionValueTypes.String)
                        {
                            if (caculate)
                            {
                                // IndexOf(string) is culture-sensitive and returns 0 for an empty
                                // search string.
                                return new ExpressionValue(para1.StringValue.IndexOf(para2.StringValue));
                            }
                            else
                            {
                                // Checking mode uses -1 as its Integer placeholder; only the type
                                // is used.
                                return new ExpressionValue(-1);
                            }
                        }
                        else
                        {
                            errorInfo.SetErrorInfo(ErrorInfoTypes.ParaTypeError,
                                String.Format("{0}函数要求第二个参数的类型为[{1}]，但参数实际类型为[{2}]",
                                    "Find",
                                    ExpressionValue.GetTypeName(ExpressionValueTypes.String),
                                    ExpressionValue.GetTypeName(para2.ExpressionValueType)),
                                GetCurrentSymbolPosition(),
                                CurSymbol);
                            return DefaultNullValue;
                        }
                    default:
                        errorInfo.SetErrorInfo(ErrorInfoTypes.ParaTypeError,
                            String.Format("{0}函数要求第一个参数的类型为[{1}]，但参数实际类型为[{2}]",
                                "Find",
                                ExpressionValue.GetTypeName(ExpressionValueTypes.String),
                                ExpressionValue.GetTypeName(para1.ExpressionValueType)),
                            GetCurrentSymbolPosition(),
                            CurSymbol);
                        return DefaultNullValue;
                }
            }
            catch (Exception e)
            {
                errorInfo.SetErrorInfo(ErrorInfoTypes.AppException,
                    String.Format("计算函数[{0}]时出现异常，异常信息：{1}",
                        "Find",
                        e.Message),
                    GetCurrentSymbolPosition(),
                    CurSymbol);
                return DefaultNullValue;
            }
        }
        #endregion
        #region Comp
        /// <summary>
        /// Compares two Strings and reduces the result to -1, 0 or 1; a true third argument makes
        /// the comparison ignore case: Comp("a", "A", true) gives 0.
        /// </summary>
        private ExpressionValue Comp(bool caculate, ErrorInfo errorInfo)
        {
            ExpressionValue para1, para2, para3;
            CheckAndCaculateParaCount(caculate, errorInfo, "Comp", 3, out para1, out para2, out para3);
            if (errorInfo.HaveErrorInfo())
            {
                return DefaultNullValue;
            }

            try
            {
                // Each argument type is checked in order, and the first mismatch found is the one
                // reported.
                if (para1.ExpressionValueType != ExpressionValueTypes.String)
                {
                    errorInfo.SetErrorInfo(ErrorInfoTypes.ParaTypeError,
                        String.Format("{0}函数要求第一个参数的类型为[{1}]，但参数实际类型为[{2}]",
                            "Comp",
                            ExpressionValue.GetTypeName(ExpressionValueTypes.String),
                            ExpressionValue.GetTypeName(para1.ExpressionValueType)),
                        GetCurrentSymbolPosition(),
                        CurSymbol);
                    return DefaultNullValue;
                }
                if (para2.ExpressionValueType != ExpressionValueTypes.String)
                {
                    errorInfo.SetErrorInfo(ErrorInfoTypes.ParaTypeError,
                        String.Format("{0}函数要求第二个参数的类型为[{1}]，但参数实际类型为[{2}]",
                            "Comp",
                            ExpressionValue.GetTypeName(ExpressionValueTypes.String),
                            ExpressionValue.GetTypeName(para2.ExpressionValueType)),
                        GetCurrentSymbolPosition(),
                        CurSymbol);
                    return DefaultNullValue;
                }
                if (para3.ExpressionValueType != ExpressionValueTypes.Boolean)
                {
                    errorInfo.SetErrorInfo(ErrorInfoTypes.ParaTypeError,
                        String.Format("{0}函数要求第三个参数的类型为[{1}]，但参数实际类型为[{2}]",
                            "Comp",
                            ExpressionValue.GetTypeName(ExpressionValueTypes.Boolean),
                            ExpressionValue.GetTypeName(para3.ExpressionValueType)),
                        GetCurrentSymbolPosition(),
                        CurSymbol);
                    return DefaultNullValue;
                }

                if (caculate)
                {
                    // string.Compare with an ignoreCase flag uses the current culture and may
                    // return any negative or positive number, hence the mapping to -1, 0 and 1
                    // below.
                    int result =
                        string.Compare(para1.StringValue, para2.StringValue, para3.BooleanValue);
                    if (result < 0)
                    {
                        return new ExpressionValue(-1);
                    }
                    else if (result == 0)
                    {
                        return new ExpressionValue(0);
                    }
                    else
                    {
                        return new ExpressionValue(1);
                    }
                }

                // Checking-mode placeholder, an Integer like the computed results.
                return new ExpressionValue(0);
            }
            catch (Exception e)
            {
                errorInfo.SetErrorInfo(ErrorInfoTypes.AppException,
                    String.Format("计算函数[{0}]时出现异常，异常信息：{1}",
                        "Comp",
                        e.Message),
                    GetCurrentSymbolPosition(),
                    CurSymbol);
                return DefaultNullValue;
            }
        }
        #endregion
        #region Left
        /// <summary>
        /// First n characters of a String: Left("abcdef", 2) gives "ab"; an n larger than the
        /// length returns the whole string.
        /// </summary>
        private ExpressionValue Left(bool caculate, ErrorInfo errorInfo)
        {
            ExpressionValue para1, para2, para3;
            CheckAndCaculateParaCount(caculate, errorInfo, "Left", 2, out para1, out para2, out para3);
            if (errorInfo.HaveErrorInfo())
            {
                return DefaultNullValue;
            }

            try
            {
                if (para1.ExpressionValueType != ExpressionValueTypes.String)
                {
                    errorInfo.SetErrorInfo(ErrorInfoTypes.ParaTypeError,
                        String.Format("{0}函数要求第一个参数的类型为[{1}]，但参数实际类型为[{2}]",
                            "Left",
                            ExpressionValue.GetTypeName(ExpressionValueTypes.String),
                            ExpressionValue.GetTypeName(para1.ExpressionValueType)),
                        GetCurrentSymbolPosition(),
                        CurSymbol);
                    return DefaultNullValue;
                }
                if (para2.ExpressionValueType != ExpressionValueTypes.Integer)
                {
                    errorInfo.SetErrorInfo(ErrorInfoTypes.ParaTypeError,
                        String.Format("{0}函数要求第二个参数的类型为[{1}]，但参数实际类型为[{2}]",
                            "Left",
                            ExpressionValue.GetTypeName(ExpressionValueTypes.Integer),
                            ExpressionValue.GetTypeName(para2.ExpressionValueType)),
                        GetCurrentSymbolPosition(),
                        CurSymbol);
                    return DefaultNullValue;
                }

                if (caculate)
                {
                    if (para2.IntegerValue > para1.StringValue.Length)
                    {
                        return new ExpressionValue(para1.StringValue);
                    }
                    else
                    {
                        // n of 0 gives an empty string. A negative n makes Substring throw
                        // ArgumentOutOfRangeException, which the catch reports as AppException.
                        return new ExpressionValue(para1.StringValue.Substring(0, para2.IntegerValue));
                    }
                }

                // A String placeholder for checking mode; every calculating path has already
                // returned above.
                return new ExpressionValue("");
            }
            catch (Exception e)
            {
                errorInfo.SetErrorInfo(ErrorInfoTypes.AppException,
                    String.Format("计算函数[{0}]时出现异常，异常信息：{1}",
                        "Left",
                        e.Message),
                    GetCurrentSymbolPosition(),
                    CurSymbol);
                return DefaultNullValue;
            }
        }
        #endregion
        #region Right
        /// <summary>
        /// Last n characters of a String: Right("abcdef", 2) gives "ef"; an n larger than the
        /// length returns the whole string.
        /// </summary>
        private ExpressionValue Right(bool caculate, ErrorInfo errorInfo)
        {
            ExpressionValue para1, para2, para3;
            CheckAndCaculateParaCount(caculate, errorInfo, "Right", 2, out para1, out para2, out para3);
            if (errorInfo.HaveErrorInfo())
            {
                return DefaultNullValue;
            }

            try
            {
                if (para1.ExpressionValueType != ExpressionValueTypes.String)
                {
                    errorInfo.SetErrorInfo(ErrorInfoTypes.ParaTypeError,
                        String.Format("{0}函数要求第一个参数的类型为[{1}]，但参数实际类型为[{2}]",
                            "Right",
                            ExpressionValue.GetTypeName(ExpressionValueTypes.String),
                            ExpressionValue.GetTypeName(para1.ExpressionValueType)),
                        GetCurrentSymbolPosition(),
                        CurSymbol);
                    return DefaultNullValue;
                }
                if (para2.ExpressionValueType != ExpressionValueTypes.Integer)
                {
                    errorInfo.SetErrorInfo(ErrorInfoTypes.ParaTypeError,
                        String.Format("{0}函数要求第二个参数的类型为[{1}]，但参数实际类型为[{2}]",
                            "Right",
                            ExpressionValue.GetTypeName(ExpressionValueTypes.Integer),
                            ExpressionValue.GetTypeName(para2.ExpressionValueType)),
                        GetCurrentSymbolPosition(),
                        CurSymbol);
                    return DefaultNullValue;
                }

                if (caculate)
                {
                    if (para2.IntegerValue > para1.StringValue.Length)
                    {
                        return new ExpressionValue(para1.StringValue);
                    }
                    else
                    {
                        // The start index is Length - n, so 6 - 2 = 4 for "abcdef". A negative n
                        // makes Substring throw, which becomes AppException.
                        return new ExpressionValue(para1.StringValue.Substring(para1.StringValue.Length - para2.IntegerValue, para2.IntegerValue));
                    }
                }

                return new ExpressionValue("");
            }
            catch (Exception e)
            {
                errorInfo.SetErrorInfo(ErrorInfoTypes.AppException,
                    String.Format("计算函数[{0}]时出现异常，异常信息：{1}",
                        "Right",
                        e.Message),
                    GetCurrentSymbolPosition(),
                    CurSymbol);
                return DefaultNullValue;
            }
        }
        #endregion
        #region SubString
        /// <summary>
        /// Zero-based substring by start index and length, cut off at the end of the text:
        /// SubString("abcdef", 2, 3) gives "cde", SubString("abcdef", 4, 10) gives "ef", and a
        /// start beyond the length gives "". Negative values are refused.
        /// </summary>
        private ExpressionValue SubString(bool caculate, ErrorInfo errorInfo)
        {
            ExpressionValue para1, para2, para3;
            CheckAndCaculateParaCount(caculate, errorInfo, "SubString", 3, out para1, out para2, out para3);
            if (errorInfo.HaveErrorInfo())
            {
                return DefaultNullValue;
            }

            try
            {
                if (para1.ExpressionValueType != ExpressionValueTypes.String)
                {
                    errorInfo.SetErrorInfo(ErrorInfoTypes.ParaTypeError,
                        String.Format("{0}函数要求第一个参数的类型为[{1}]，但参数实际类型为[{2}]",
                            "SubString",
                            ExpressionValue.GetTypeName(ExpressionValueTypes.String),
                            ExpressionValue.GetTypeName(para1.ExpressionValueType)),
                        GetCurrentSymbolPosition(),
                        CurSymbol);
                    return DefaultNullValue;
                }
                if (para2.ExpressionValueType != ExpressionValueTypes.Integer)
                {
                    errorInfo.SetErrorInfo(ErrorInfoTypes.ParaTypeError,
                        String.Format("{0}函数要求第二个参数的类型为[{1}]，但参数实际类型为[{2}]",
                            "SubString",
                            ExpressionValue.GetTypeName(ExpressionValueTypes.Integer),
                            ExpressionValue.GetTypeName(para2.ExpressionValueType)),
                        GetCurrentSymbolPosition(),
                        CurSymbol);
                    return DefaultNullValue;
                }
                if (para3.ExpressionValueType != ExpressionValueTypes.Integer)
                {
                    errorInfo.SetErrorInfo(ErrorInfoTypes.ParaTypeError,
                        String.Format("{0}函数要求第三个参数的类型为[{1}]，但参数实际类型为[{2}]",
                            "SubString",
                            ExpressionValue.GetTypeName(ExpressionValueTypes.Integer),
                            ExpressionValue.GetTypeName(para3.ExpressionValueType)),
                        GetCurrentSymbolPosition(),
                        CurSymbol);
                    return DefaultNullValue;
                }

                if (caculate)
                {
                    // A negative start or length sets only ErrorInfoType, leaving the message and
                    // position as they were, and returns a Null value flagged IsErrorValue.
                    if (para2.IntegerValue < 0 || para3.IntegerValue<0)
                    {
                        errorInfo.ErrorInfoType = ErrorInfoTypes.OtherError;
                        return new ExpressionValue(ExpressionValueTypes.Null) { IsErrorValue = true };
                    }

                    if (para2.IntegerValue > para1.StringValue.Length)
                    {
                        return new ExpressionValue("");
                    }
                    else if (para2.IntegerValue + para3.IntegerValue > para1.StringValue.Length)
                    {
                        // When start + length runs past the end, the rest of the string from start
                        // is returned; a start equal to the length gives "".
                        return new ExpressionValue(para1.StringValue.Substring(para2.IntegerValue));
                    }
                    else
                    {
                        // Here start + length lies within the string, so Substring cannot throw.
                        return new ExpressionValue(para1.StringValue.Substring(para2.IntegerValue, para3.IntegerValue));
                    }
                }

                return new ExpressionValue("");
            }
            catch (Exception e)
            {
                errorInfo.SetErrorInfo(ErrorInfoTypes.AppException, String.Format("计算函数[{0}]时出现异常，异常信息：{1}", "SubString", e.Message), GetCurrentSymbolPosition(), CurSymbol);
                return DefaultNullValue;
            }
        }
        #endregion
        #region LTrim
        /// <summary>
        /// Removes leading U+0020 spaces only; tabs and other white space stay: LTrim("  ab") gives
        /// "ab".
        /// </summary>
        private ExpressionValue LTrim(bool caculate, ErrorInfo errorInfo)
        {
            ExpressionValue para1, para2, para3;
            CheckAndCaculateParaCount(caculate, errorInfo, "LTrim", 1, out para1, out para2, out para3);
            if (errorInfo.HaveErrorInfo())
            {
                return DefaultNullValue;
            }

            try
            {
                switch (para1.ExpressionValueType)
                {
                    case ExpressionValueTypes.String:
                        if (caculate)
                        {
                            return new ExpressionValue(para1.StringValue.TrimStart(' '));
                        }
                        else
                        {
                            return new ExpressionValue("");
                        }
                    default:
                        errorInfo.SetErrorInfo(ErrorInfoTypes.ParaTypeError,
                            String.Format("{0}函数要求参数的类型为[{1}]，但参数实际类型为[{2}]",
                                "LTrim",
                                ExpressionValue.GetTypeName(ExpressionValueTypes.String),
                                ExpressionValue.GetTypeName(para1.ExpressionValueType)),
                            GetCurrentSymbolPosition(),
                            CurSymbol);
                        return DefaultNullValue;
                }
            }
            catch (Exception e)
            {
                errorInfo.SetErrorInfo(ErrorInfoTypes.AppException,
                    String.Format("计算函数[{0}]时出现异常，异常信息：{1}",
                        "LTrim",
                        e.Message),
                    GetCurrentSymbolPosition(),
                    CurSymbol);
                return DefaultNullValue;
            }
        }
        #endregion
        #region RTrim
        /// <summary>
        /// Removes trailing U+0020 spaces only: RTrim("ab  ") gives "ab", while a trailing tab is
        /// kept.
        /// </summary>
        private ExpressionValue RTrim(bool caculate, ErrorInfo errorInfo)
        {
            ExpressionValue para1, para2, para3;
            CheckAndCaculateParaCount(caculate, errorInfo, "RTrim", 1, out para1, out para2, out para3);
            if (errorInfo.HaveErrorInfo())
            {
                return DefaultNullValue;
            }

            try
            {
                switch (para1.ExpressionValueType)
                {
                    case ExpressionValueTypes.String:
                        if (caculate)
                        {
                            return new ExpressionValue(para1.StringValue.TrimEnd(' '));
                        }
                        else
                        {
                            return new ExpressionValue("");
                        }
                    default:
                        errorInfo.SetErrorInfo(ErrorInfoTypes.ParaTypeError,
                            String.Format("{0}函数要求参数的类型为[{1}]，但参数实际类型为[{2}]",
                                "RTrim",
                                ExpressionValue.GetTypeName(ExpressionValueTypes.String),
                                ExpressionValue.GetTypeName(para1.ExpressionValueType)),
                            GetCurrentSymbolPosition(),
                            CurSymbol);
                        return DefaultNullValue;
                }
            }
            catch (Exception e)
            {
                errorInfo.SetErrorInfo(ErrorInfoTypes.AppException,
                    String.Format("计算函数[{0}]时出现异常，异常信息：{1}",
                        "RTrim",
                        e.Message),
                    GetCurrentSymbolPosition(),
                    CurSymbol);
                return DefaultNullValue;
            }
        }
        #endregion
        #region Trim
        /// <summary>
        /// Unlike LTrim and RTrim, String.Trim() removes every leading and trailing white-space
        /// character, tabs and line breaks included.
        /// </summary>
        private ExpressionValue Trim(bool caculate, ErrorInfo errorInfo)
        {
            ExpressionValue para1, para2, para3;
            CheckAndCaculateParaCount(caculate, errorInfo, "Trim", 1, out para1, out para2, out para3);
            if (errorInfo.HaveErrorInfo())
            {
                return DefaultNullValue;
            }

            try
            {
                switch (para1.ExpressionValueType)
                {
                    case ExpressionValueTypes.String:
                        if (caculate)
                        {
                            return new ExpressionValue(para1.StringValue.Trim());
                        }
                        else
                        {
                            return new ExpressionValue("");
                        }
                    default:
                        errorInfo.SetErrorInfo(ErrorInfoTypes.ParaTypeError,
                            String.Format("{0}函数要求参数的类型为[{1}]，但参数实际类型为[{2}]",
                                "Trim",
                                ExpressionValue.GetTypeName(ExpressionValueTypes.String),
                                ExpressionValue.GetTypeName(para1.ExpressionValueType)),
                            GetCurrentSymbolPosition(),
                            CurSymbol);
                        return DefaultNullValue;
                }
            }
            catch (Exception e)
            {
                errorInfo.SetErrorInfo(ErrorInfoTypes.AppException,
                    String.Format("计算函数[{0}]时出现异常，异常信息：{1}",
                        "Trim",
                        e.Message),
                    GetCurrentSymbolPosition(),
                    CurSymbol);
                return DefaultNullValue;
            }
        }
        #endregion
        #region Replace
        /// <summary>
        /// Replaces every occurrence of the second String in the first with the third:
        /// Replace("a-b-c", "-", "+") gives "a+b+c".
        /// </summary>
        private ExpressionValue Replace(bool caculate, ErrorInfo errorInfo)
        {
            ExpressionValue para1, para2, para3;
            CheckAndCaculateParaCount(caculate, errorInfo, "Replace", 3, out para1, out para2, out para3);
            if (errorInfo.HaveErrorInfo())
            {
                return DefaultNullValue;
            }

            try
            {
                if (para1.ExpressionValueType != ExpressionValueTypes.String)
                {
                    errorInfo.SetErrorInfo(ErrorInfoTypes.ParaTypeError,
                        String.Format("{0}函数要求第一个参数的类型为[{1}]，但参数实际类型为[{2}]",
                            "Replace",
                            ExpressionValue.GetTypeName(ExpressionValueTypes.String),
                            ExpressionValue.GetTypeName(para1.ExpressionValueType)),
                        GetCurrentSymbolPosition(),
                        CurSymbol);
                    return DefaultNullValue;
                }
                if (para2.ExpressionValueType != ExpressionValueTypes.String)
                {
                    errorInfo.SetErrorInfo(ErrorInfoTypes.ParaTypeError,
                        String.Format("{0}函数要求第二个参数的类型为[{1}]，但参数实际类型为[{2}]",
                            "Replace",
                            ExpressionValue.GetTypeName(ExpressionValueTypes.String),
                            ExpressionValue.GetTypeName(para2.ExpressionValueType)),
                        GetCurrentSymbolPosition(),
                        CurSymbol);
                    return DefaultNullValue;
                }
                if (para3.ExpressionValueType != ExpressionValueTypes.String)
                {
                    errorInfo.SetErrorInfo(ErrorInfoTypes.ParaTypeError,
                        String.Format("{0}函数要求第三个参数的类型为[{1}]，但参数实际类型为[{2}]",
                            "Replace",
                            ExpressionValue.GetTypeName(ExpressionValueTypes.String),
                            ExpressionValue.GetTypeName(para3.ExpressionValueType)),
                        GetCurrentSymbolPosition(),
                        CurSymbol);
                    return DefaultNullValue;
                }

                if (caculate)
                {
                    // String.Replace throws ArgumentException for an empty search string, and the
                    // catch turns that into AppException. An empty replacement simply deletes the
                    // matches.
                    return new ExpressionValue(para1.StringValue.Replace(para2.StringValue,para3.StringValue));
                }

                return new ExpressionValue("");
            }
            catch (Exception e)
            {
                errorInfo.SetErrorInfo(ErrorInfoTypes.AppException,
                    String.Format("计算函数[{0}]时出现异常，异常信息：{1}",
                        "Replace",
                        e.Message),
                    GetCurrentSymbolPosition(),
                    CurSymbol);
                return DefaultNullValue;
            }
        }
        #endregion
        #region PadLeft
        /// <summary>
        /// Pads a String on the left up to a width. The argument order is width, text, pad:
        /// PadLeft(5, "42", "0") gives "00042". Only the first character of the pad string is used.
        /// </summary>
        private ExpressionValue PadLeft(bool caculate, ErrorInfo errorInfo)
        {
            ExpressionValue para1, para2, para3;
            CheckAndCaculateParaCount(caculate, errorInfo, "PadLeft", 3, out para1, out para2, out para3);
            if (errorInfo.HaveErrorInfo())
            {
                return DefaultNullValue;
            }

            try
            {
                // The width comes first, so PadLeft("42", 5, "0") fails here on its first
                // argument.
                if (para1.ExpressionValueType != ExpressionValueTypes.Integer)
                {
                    errorInfo.SetErrorInfo(ErrorInfoTypes.ParaTypeError,
                        String.Format("{0}函数要求第一个参数的类型为[{1}]，但参数实际类型为[{2}]",
                            "PadLeft",
                            ExpressionValue.GetTypeName(ExpressionValueTypes.Integer),
                            ExpressionValue.GetTypeName(para1.ExpressionValueType)),
                        GetCurrentSymbolPosition(),
                        CurSymbol);
                    return DefaultNullValue;
                }
                if (para2.ExpressionValueType != ExpressionValueTypes.String)
                {
                    errorInfo.SetErrorInfo(ErrorInfoTypes.ParaTypeError,
                        String.Format("{0}函数要求第二个参数的类型为[{1}]，但参数实际类型为[{2}]",
                            "PadLeft",
                            ExpressionValue.GetTypeName(ExpressionValueTypes.String),
                            ExpressionValue.GetTypeName(para2.ExpressionValueType)),
                        GetCurrentSymbolPosition(),
                        CurSymbol);
                    return DefaultNullValue;
                }
                if (para3.ExpressionValueType != ExpressionValueTypes.String)
                {
                    errorInfo.SetErrorInfo(ErrorInfoTypes.ParaTypeError,
                        String.Format("{0}函数要求第三个参数的类型为[{1}]，但参数实际类型为[{2}]",
                            "PadLeft",
                            ExpressionValue.GetTypeName(ExpressionValueTypes.String),
                            ExpressionValue.GetTypeName(para3.ExpressionValueType)),
                        GetCurrentSymbolPosition(),
                        CurSymbol);
                    return DefaultNullValue;
                }

                if (caculate)
                {
                    // A negative width sets only ErrorInfoType and returns a Null value flagged
                    // IsErrorValue. A width at or below the text length returns the text
                    // unchanged.
                    if (para1.IntegerValue < 0)
                    {
                        errorInfo.ErrorInfoType = ErrorInfoTypes.OtherError;
                        return new ExpressionValue(ExpressionValueTypes.Null) { IsErrorValue = true };
                    }

                    if (para3.StringValue.Length == 1)
                    {
                        return new ExpressionValue(para2.StringValue.PadLeft(para1.IntegerValue, Convert.ToChar(para3.StringValue)));
                    }

                    // A longer pad string is cut to its first character; an empty pad string makes
                    // Substring throw, which becomes AppException.
                    return new ExpressionValue(para2.StringValue.PadLeft(para1.IntegerValue, Convert.ToChar(para3.StringValue.Substring(0, 1))));
                }

                return new ExpressionValue("");
            }
            catch (Exception e)
            {
                errorInfo.SetErrorInfo(ErrorInfoTypes.AppException, String.Format("计算函数[{0}]时出现异常，异常信息：{1}", "PadLeft", e.Message), GetCurrentSymbolPosition(), CurSymbol);
                return DefaultNullValue;
            }
        }
        #endregion
        #region PadRight
        /// <summary>
        /// Right-side counterpart of PadLeft with the same width, text, pad order: PadRight(4,
        /// "ab", "*") gives "ab**".
        /// </summary>
        private ExpressionValue PadRight(bool caculate, ErrorInfo errorInfo)
        {
            ExpressionValue para1, para2, para3;
            CheckAndCaculateParaCount(caculate, errorInfo, "PadRight", 3, out para1, out para2, out para3);
            if (errorInfo.HaveErrorInfo())
            {
                return DefaultNullValue;
            }

            try
            {
                if (para1.ExpressionValueType != ExpressionValueTypes.Integer)
                {
                    errorInfo.SetErrorInfo(ErrorInfoTypes.ParaTypeError,
                        String.Format("{0}函数要求第一个参数的类型为[{1}]，但参数实际类型为[{2}]",
                            "PadRight",
                            ExpressionValue.GetTypeName(ExpressionValueTypes.Integer),
                            ExpressionValue.GetTypeName(para1.ExpressionValueType)),
                        GetCurrentSymbolPosition(),
                        CurSymbol);
                    return DefaultNullValue;
                }
                if (para2.ExpressionValueType != ExpressionValueTypes.String)
                {
                    errorInfo.SetErrorInfo(ErrorInfoTypes.ParaTypeError,
                        String.Format("{0}函数要求第二个参数的类型为[{1}]，但参数实际类型为[{2}]",
                            "PadRight",
                            ExpressionValue.GetTypeName(ExpressionValueTypes.String),
                            ExpressionValue.GetTypeName(para2.ExpressionValueType)),
                        GetCurrentSymbolPosition(),
                        CurSymbol);
                    return DefaultNullValue;
                }
                if (para3.ExpressionValueType != ExpressionValueTypes.String)
                {
                    errorInfo.SetErrorInfo(ErrorInfoTypes.ParaTypeError,
                        String.Format("{0}函数要求第三个参数的类型为[{1}]，但参数实际类型为[{2}]",
                            "PadRight",
                            ExpressionValue.GetTypeName(ExpressionValueTypes.String),
                            ExpressionValue.GetTypeName(para3.ExpressionValueType)),
                        GetCurrentSymbolPosition(),
                        CurSymbol);
                    return DefaultNullValue;
                }

                if (caculate)
                {
                    if (para1.IntegerValue < 0)
                    {
                        errorInfo.ErrorInfoType = ErrorInfoTypes.OtherError;
                        return new ExpressionValue(ExpressionValueTypes.Null) { IsErrorValue = true };
                    }

                    if (para3.StringValue.Length == 1)
                    {
                        return new ExpressionValue(para2.StringValue.PadRight(para1.IntegerValue, Convert.ToChar(para3.StringValue)));
                    }

                    // As in PadLeft only the first pad character counts: PadRight(4, "ab", "xy")
                    // gives "abxx".
                    return new ExpressionValue(para2.StringValue.PadRight(para1.IntegerValue, Convert.ToChar(para3.StringValue.Substring(0, 1))));
                }

                return new ExpressionValue("");
            }
            catch (Exception e)
            {
                errorInfo.SetErrorInfo(ErrorInfoTypes.AppException, String.Format("计算函数[{0}]时出现异常，异常信息：{1}", "PadRight", e.Message), GetCurrentSymbolPosition(), CurSymbol);
                return DefaultNullValue;
            }
        }
        #endregion
        #region Insert
        /// <summary>
        /// Inserts the third String into the first at the index given by the second: Insert("abc",
        /// 1, "X") gives "aXbc". The index is held within the string's bounds.
        /// </summary>
        private ExpressionValue Insert(bool caculate, ErrorInfo errorInfo)
        {
            ExpressionValue para1, para2, para3;
            CheckAndCaculateParaCount(caculate, errorInfo, "Insert", 3, out para1, out para2, out para3);
            if (errorInfo.HaveErrorInfo())
            {
                return DefaultNullValue;
            }

            try
            {
                if (para1.ExpressionValueType != ExpressionValueTypes.String)
                {
                    errorInfo.SetErrorInfo(ErrorInfoTypes.ParaTypeError,
                        String.Format("{0}函数要求第一个参数的类型为[{1}]，但参数实际类型为[{2}]",
                            "Insert",
                            ExpressionValue.GetTypeName(ExpressionValueTypes.String),
                            ExpressionValue.GetTypeName(para1.ExpressionValueType)),
                        GetCurrentSymbolPosition(),
                        CurSymbol);
                    return DefaultNullValue;
                }
                if (para2.ExpressionValueType != ExpressionValueTypes.Integer)
                {
                    errorInfo.SetErrorInfo(ErrorInfoTypes.ParaTypeError,
                        String.Format("{0}函数要求第二个参数的类型为[{1}]，但参数实际类型为[{2}]",
                            "Insert",
                            ExpressionValue.GetTypeName(ExpressionValueTypes.Integer),
                            ExpressionValue.GetTypeName(para2.ExpressionValueType)),
                        GetCurrentSymbolPosition(),
                        CurSymbol);
                    return DefaultNullValue;
                }
                if (para3.ExpressionValueType != ExpressionValueTypes.String)
                {
                    errorInfo.SetErrorInfo(ErrorInfoTypes.ParaTypeError,
                        String.Format("{0}函数要求第三个参数的类型为[{1}]，但参数实际类型为[{2}]",
                            "Insert",
                            ExpressionValue.GetTypeName(ExpressionValueTypes.String),
                            ExpressionValue.GetTypeName(para3.ExpressionValueType)),
                        GetCurrentSymbolPosition(),
                        CurSymbol);
                    return DefaultNullValue;
                }

                if (caculate)
                {
                    // A negative index inserts at the front: Insert("abc", -5, "X") gives "Xabc".
                    if (para2.IntegerValue < 0)
                    {
                        return new ExpressionValue(para1.StringValue.Insert(0, para3.StringValue));
                    }

                    // An index past the end appends: Insert("abc", 9, "X") gives "abcX".
                    if (para2.IntegerValue > para1.StringValue.Length)
                    {
                        return new ExpressionValue(para1.StringValue.Insert(para1.StringValue.Length, para3.StringValue));
                    }

                    return new ExpressionValue(para1.StringValue.Insert(para2.IntegerValue, para3.StringValue));
                }

                return new ExpressionValue("");
            }
            catch (Exception e)
            {
                errorInfo.SetErrorInfo(ErrorInfoTypes.AppException, String.Format("计算函数[{0}]时出现异常，异常信息：{1}", "Insert", e.Message), GetCurrentSymbolPosition(), CurSymbol);
                return DefaultNullValue;
            }
        }
        #endregion
        #region Repeat
        /// <summary>
        /// Concatenates a String with itself n times: Repeat("ab", 3) gives "ababab"; an n of 0 or
        /// less gives "".
        /// </summary>
        private ExpressionValue Repeat(bool caculate, ErrorInfo errorInfo)
        {
            ExpressionValue para1, para2, para3;
            CheckAndCaculateParaCount(caculate, errorInfo, "Repeat", 2, out para1, out para2, out para3);
            if (errorInfo.HaveErrorInfo())
            {
                return DefaultNullValue;
            }

            try
            {
                if (para1.ExpressionValueType != ExpressionValueTypes.String)
                {
                    errorInfo.SetErrorInfo(ErrorInfoTypes.ParaTypeError,
                        String.Format("{0}函数要求第一个参数的类型为[{1}]，但参数实际类型为[{2}]",
                            "Repeat",
                            ExpressionValue.GetTypeName(ExpressionValueTypes.String),
                            ExpressionValue.GetTypeName(para1.ExpressionValueType)),
                        GetCurrentSymbolPosition(),
                        CurSymbol);
                    return DefaultNullValue;
                }
                if (para2.ExpressionValueType != ExpressionValueTypes.Integer)
                {
                    errorInfo.SetErrorInfo(ErrorInfoTypes.ParaTypeError,
                        String.Format("{0}函数要求第二个参数的类型为[{1}]，但参数实际类型为[{2}]",
                            "Repeat",
                            ExpressionValue.GetTypeName(ExpressionValueTypes.Integer),
                            ExpressionValue.GetTypeName(para2.ExpressionValueType)),
                        GetCurrentSymbolPosition(),
                        CurSymbol);
                    return DefaultNullValue;
                }

                if (caculate)
                {
                    if (para2.IntegerValue <= 0)
                    {
                        return new ExpressionValue("");
                    }

                    // The shared StringBuilderHelper is reset first. Both arguments were fully
                    // evaluated before this point, so a nested Repeat inside an argument has
                    // already finished with the buffer.
                    StringBuilderHelper.Length = 0;
                    for (int i = para2.IntegerValue; i > 0; i--)
                    {
                        StringBuilderHelper.Append(para1.StringValue);
                    }

                    // StringBuilder.ToString creates a new string, so later reuse of the builder
                    // does not alter this result.
                    return new ExpressionValue(StringBuilderHelper.ToString());
                }

                return new ExpressionValue("");
            }
            catch (Exception e)
            {
                errorInfo.SetErrorInfo(ErrorInfoTypes.AppException, String.Format("计算函数[{0}]时出现异常，异常信息：{1}", "Repeat", e.Message), GetCurrentSymbolPosition(), CurSymbol);
                return DefaultNullValue;
            }
        }
        #endregion
        #endregion
        #region 日期函数
        #region Year
        /// <summary>
        /// Year number of a Date argument, read from DateValue.Year and returned as an Integer.
        /// </summary>
        private ExpressionValue Year(bool caculate, ErrorInfo errorInfo)
        {
            ExpressionValue para1, para2, para3;
            CheckAndCaculateParaCount(caculate, errorInfo, "Year", 1, out para1, out para2, out para3);
            if (errorInfo.HaveErrorInfo())
            {
                return DefaultNullValue;
            }

            try
            {
                switch (para1.ExpressionValueType)
                {
                    case ExpressionValueTypes.Date:
                        if (caculate)
                        {
                            return new ExpressionValue(para1.DateValue.Year);
                        }
                        else
                        {
                            // Integer 0 placeholder while only checking, so the year can take part
                            // in arithmetic.
                            return new ExpressionValue(0);
                        }
                    default:
                        errorInfo.SetErrorInfo(ErrorInfoTypes.ParaTypeError,
                            String.Format("{0}函数要求参数的类型为[{1}]，但参数实际类型为[{2}]",
                                "Year",
                                ExpressionValue.GetTypeName(ExpressionValueTypes.Date),
                                ExpressionValue.GetTypeName(para1.ExpressionValueType)),
                            GetCurrentSymbolPosition(),
                            CurSymbol);
                        return DefaultNullValue;
                }
            }
            catch (Exception e)
            {
                errorInfo.SetErrorInfo(ErrorInfoTypes.AppException,
                    String.Format("计算函数[{0}]时出现异常，异常信息：{1}",
                        "Year",
                        e.Message),
                    GetCurrentSymbolPosition(),
                    CurSymbol);
                return DefaultNullValue;
            }
        }
        #endregion
        #region Month
        /// <summary>
        /// Month number of a Date argument, taken from DateValue.Month as an Integer.
        /// </summary>
        private ExpressionValue Month(bool caculate, ErrorInfo errorInfo)
        {
            ExpressionValue para1, para2, para3;
            CheckAndCaculateParaCount(caculate, errorInfo, "Month", 1, out para1, out para2, out para3);
            if (errorInfo.HaveErrorInfo())
            {
                return DefaultNullValue;
            }

            try
            {
                switch (para1.ExpressionValueType)
                {
                    case ExpressionValueTypes.Date:
                        if (caculate)
                        {
                            return new ExpressionValue(para1.DateValue.Month);
                        }
                        else
                        {
                            return new ExpressionValue(0);
                        }
                    default:
                        errorInfo.SetErrorInfo(ErrorInfoTypes.ParaTypeError,
                            String.Format("{0}函数要求参数的类型为[{1}]，但参数实际类型为[{2}]",
                                "Month",
                                ExpressionValue.GetTypeName(ExpressionValueTypes.Date),
                                ExpressionValue.GetTypeName(para1.ExpressionValueType)),
                            GetCurrentSymbolPosition(),
                            CurSymbol);
                        return DefaultNullValue;
                }
            }
            catch (Exception e)
            {
                errorInfo.SetErrorInfo(ErrorInfoTypes.AppException,
                    String.Format("计算函数[{0}]时出现异常，异常信息：{1}",
                        "Month",
                        e.Message),
                    GetCurrentSymbolPosition(),
                    CurSymbol);
                return DefaultNullValue;
            }
        }
        #endregion
        #region Day
        /// <summary>
        /// Day of the month of a Date argument, taken from DateValue.Day as an Integer.
        /// </summary>
        private ExpressionValue Day(bool caculate, ErrorInfo errorInfo)
        {
            ExpressionValue para1, para2, para3;
            CheckAndCaculateParaCount(caculate, errorInfo, "Day", 1, out para1, out para2, out para3);
            if (errorInfo.HaveErrorInfo())
            {
                return DefaultNullValue;
            }

            try
            {
                switch (para1.ExpressionValueType)
                {
                    case ExpressionValueTypes.Date:
                        if (caculate)
                        {
                            return new ExpressionValue(para1.DateValue.Day);
                        }
                        else
                        {
                            return new ExpressionValue(0);
                        }
                    default:
                        errorInfo.SetErrorInfo(ErrorInfoTypes.ParaTypeError,
                            String.Format("{0}函数要求参数的类型为[{1}]，但参数实际类型为[{2}]",
                                "Day",
                                ExpressionValue.GetTypeName(ExpressionValueTypes.Date),
                                ExpressionValue.GetTypeName(para1.ExpressionValueType)),
                            GetCurrentSymbolPosition(),
                            CurSymbol);
                        return DefaultNullValue;
                }
            }
            catch (Exception e)
            {
                errorInfo.SetErrorInfo(ErrorInfoTypes.AppException,
                    String.Format("计算函数[{0}]时出现异常，异常信息：{1}",
                        "Day",
                        e.Message),
                    GetCurrentSymbolPosition(),
                    CurSymbol);
                return DefaultNullValue;
            }
        }
        #endregion
        #region Now
        /// <summary>
        /// Current date and time from DateTimeEx.Now. It takes no arguments and must be written
        /// with empty brackets, Now().
        /// </summary>
        private ExpressionValue Now(bool caculate, ErrorInfo errorInfo)
        {
            ExpressionValue para1, para2, para3;
            CheckAndCaculateParaCount(caculate, errorInfo, "Now", 0, out para1, out para2, out para3);
            if (errorInfo.HaveErrorInfo())
            {
                return DefaultNullValue;
            }

            try
            {
                if (caculate)
                {
                    // Both modes call DateTimeEx.Now, so checking mode also reads the clock.
                    return new ExpressionValue(DateTimeEx.Now);
                }
                else
                {
                    return new ExpressionValue(DateTimeEx.Now);
                }
            }
            catch (Exception e)
            {
                errorInfo.SetErrorInfo(ErrorInfoTypes.AppException,
                    String.Format("计算函数[{0}]时出现异常，异常信息：{1}",
                        "Now",
                        e.Message),
                    GetCurrentSymbolPosition(),
                    CurSymbol);
                return DefaultNullValue;
            }
        }
        #endregion
        #region AddDays
        /// <summary>
        /// Adds a whole number of days, which may be negative, to a Date and returns the resulting
        /// Date.
        /// </summary>
        private ExpressionValue AddDays(bool caculate, ErrorInfo errorInfo)
        {
            ExpressionValue para1, para2, para3;
            CheckAndCaculateParaCount(caculate, errorInfo, "AddDays", 2, out para1, out para2, out para3);
            if (errorInfo.HaveErrorInfo())
            {
                return DefaultNullValue;
            }

            try
            {
                if (para1.ExpressionValueType != ExpressionValueTypes.Date)
                {
                    errorInfo.SetErrorInfo(ErrorInfoTypes.ParaTypeError,
                        String.Format("{0}函数要求参数的类型为[{1}]，但参数实际类型为[{2}]",
                            "AddDays",
                            ExpressionValue.GetTypeName(ExpressionValueTypes.Date),
                            ExpressionValue.GetTypeName(para1.ExpressionValueType)),
                        GetCurrentSymbolPosition(),
                        CurSymbol);
                    return DefaultNullValue;
                }
                // The same message text serves both argument checks; here it names the Integer
                // type expected for the day count.
                if (para2.ExpressionValueType != ExpressionValueTypes.Integer)
                {
                    errorInfo.SetErrorInfo(ErrorInfoTypes.ParaTypeError,
                        String.Format("{0}函数要求参数的类型为[{1}]，但参数实际类型为[{2}]",
                            "AddDays",
                            ExpressionValue.GetTypeName(ExpressionValueTypes.Integer),
                            ExpressionValue.GetTypeName(para2.ExpressionValueType)),
                        GetCurrentSymbolPosition(),
                        CurSymbol);
                    return DefaultNullValue;
                }

                if (caculate)
                {
                    // AddDay is called on the object returned by Clone(), not on para1.DateValue
                    // itself.
                    DateTimeEx date = para1.DateValue.Clone();
                    date.AddDay(para2.IntegerValue);
                    return new ExpressionValue(date);
                }

                // Date placeholder for checking mode; only its type is used.
                return new ExpressionValue(DateTimeEx.Now);
            }
            catch (Exception e)
            {
                errorInfo.SetErrorInfo(ErrorInfoTypes.AppException,
                    String.Format("计算函数[{0}]时出现异常，异常信息：{1}",
                        "AddDays",
                        e.Message),
                    GetCurrentSymbolPosition(),
                    CurSymbol);
                return DefaultNullValue;
            }
        }
        #endregion
        #region AddMonths
        /// <summary>
        /// Adds an Integer number of months to a Date through DateTimeEx.AddMonth; how a day past
        /// the end of the target month is handled is decided by DateTimeEx.
        /// </summary>
        private ExpressionValue AddMonths(bool caculate, ErrorInfo errorInfo)
        {
            ExpressionValue para1, para2, para3;
            CheckAndCaculateParaCount(caculate, errorInfo, "AddMonths", 2, out para1, out para2, out para3);
            if (errorInfo.HaveErrorInfo())
            {
                return DefaultNullValue;
            }

            try
            {
                if (para1.ExpressionValueType != ExpressionValueTypes.Date)
                {
                    errorInfo.SetErrorInfo(ErrorInfoTypes.ParaTypeError,
                        String.Format("{0}函数要求参数的类型为[{1}]，但参数实际类型为[{2}]",
                            "AddMonths",
                            ExpressionValue.GetTypeName(ExpressionValueTypes.Date),
                            ExpressionValue.GetTypeName(para1.ExpressionValueType)),
                        GetCurrentSymbolPosition(),
                        CurSymbol);
                    return DefaultNullValue;
                }
                if (para2.ExpressionValueType != ExpressionValueTypes.Integer)
                {
                    errorInfo.SetErrorInfo(ErrorInfoTypes.ParaTypeError,
                        String.Format("{0}函数要求参数的类型为[{1}]，但参数实际类型为[{2}]",
                            "AddMonths",
                            ExpressionValue.GetTypeName(ExpressionValueTypes.Integer),
                            ExpressionValue.GetTypeName(para2.ExpressionValueType)),
                        GetCurrentSymbolPosition(),
                        CurSymbol);
                    return DefaultNullValue;
                }

                if (caculate)
                {
                    // As in AddDays, the month step is applied to the result of Clone() rather
                    // than to the argument's date.
                    DateTimeEx date = para1.DateValue.Clone();
                    date.AddMonth(para2.IntegerValue);
                    return new ExpressionValue(date);
                }

                return new ExpressionValue(DateTimeEx.Now);
            }
            catch (Exception e)
            {
                errorInfo.SetErrorInfo(ErrorInfoTypes.AppException,
                    String.Format("计算函数[{0}]时出现异常，异常信息：{1}",
                        "AddMonths",
                        e.Message),
                    GetCurrentSymbolPosition(),
                    CurSymbol);
                return DefaultNullValue;
            }
        }
        #endregion
        #region AddYears
        /// <summary>
        /// Adds an Integer number of years to a Date through DateTimeEx.AddYear, working on the
        /// value returned by Clone() as AddDays does.
        /// </summary>
        private ExpressionValue AddYears(bool caculate, ErrorInfo errorInfo)
        {
            ExpressionValue para1, para2, para3;
            CheckAndCaculateParaCount(caculate, errorInfo, "AddYears", 2, out para1, out para2, out para3);
            if (errorInfo.HaveErrorInfo())
            {
                return DefaultNullValue;
            }

            try
            {
                if (para1.ExpressionValueType != ExpressionValueTypes.Date)
                {
                    errorInfo.SetErrorInfo(ErrorInfoTypes.ParaTypeError,
                        String.Format("{0}函数要求参数的类型为[{1}]，但参数实际类型为[{2}]",
                            "AddYears",
                            ExpressionValue.GetTypeName(ExpressionValueTypes.Date),
                            ExpressionValue.GetTypeName(para1.ExpressionValueType)),
                        GetCurrentSymbolPosition(),
                        CurSymbol);
                    return DefaultNullValue;
                }
                if (para2.ExpressionValueType != ExpressionValueTypes.Integer)
                {
                    errorInfo.SetErrorInfo(ErrorInfoTypes.ParaTypeError,
                        String.Format("{0}函数要求参数的类型为[{1}]，但参数实际类型为[{2}]",
                            "AddYears",
                            ExpressionValue.GetTypeName(ExpressionValueTypes.Integer),
                            ExpressionValue.GetTypeName(para2.ExpressionValueType)),
                        GetCurrentSymbolPosition(),
                        CurSymbol);
                    return DefaultNullValue;
                }

                if (caculate)
                {
                    DateTimeEx date = para1.DateValue.Clone();
                    date.AddYear(para2.IntegerValue);
                    return new ExpressionValue(date);
                }

                return new ExpressionValue(DateTimeEx.Now);
            }
            catch (Exception e)
            {
                errorInfo.SetErrorInfo(ErrorInfoTypes.AppException,
                    String.Format("计算函数[{0}]时出现异常，异常信息：{1}",
                        "AddYears",
                        e.Message),
                    GetCurrentSymbolPosition(),
                    CurSymbol);
                return DefaultNullValue;
            }
        }
        #endregion
        #region DaysInMonth
        /// <summary>
        /// Number of days in the month of the given Date, from DateTimeEx.DaysInMonth with the
        /// date's year and month.
        /// </summary>
        private ExpressionValue DaysInMonth(bool caculate, ErrorInfo errorInfo)
        {
            ExpressionValue para1, para2, para3;
            CheckAndCaculateParaCount(caculate, errorInfo, "DaysInMonth", 1, out para1, out para2, out para3);
            if (errorInfo.HaveErrorInfo())
            {
                return DefaultNullValue;
            }

            try
            {
                switch (para1.ExpressionValueType)
                {
                    case ExpressionValueTypes.Date:
                        if (caculate)
                        {
                            return new ExpressionValue(DateTimeEx.DaysInMonth(para1.DateValue.Year, para1.DateValue.Month));
                        }
                        else
                        {
                            return new ExpressionValue(0);
                        }
                    default:
                        errorInfo.SetErrorInfo(ErrorInfoTypes.ParaTypeError,
                            String.Format("{0}函数要求参数的类型为[{1}]，但参数实际类型为[{2}]",
                                "DaysInMonth",
                                ExpressionValue.GetTypeName(ExpressionValueTypes.Date),
                                ExpressionValue.GetTypeName(para1.ExpressionValueType)),
                            GetCurrentSymbolPosition(),
                            CurSymbol);
                        return DefaultNullValue;
                }
            }
            catch (Exception e)
            {
                errorInfo.SetErrorInfo(ErrorInfoTypes.AppException,
                    String.Format("计算函数[{0}]时出现异常，异常信息：{1}",
                        "DaysInMonth",
                        e.Message),
                    GetCurrentSymbolPosition(),
                    CurSymbol);
                return DefaultNullValue;
            }
        }
        #endregion
        #region IsLeapYear
        /// <summary>
        /// Boolean telling whether the year of the given Date is a leap year, from
        /// DateTimeEx.IsLeapYear.
        /// </summary>
        private ExpressionValue IsLeapYear(bool caculate, ErrorInfo errorInfo)
        {
            ExpressionValue para1, para2, para3;
            CheckAndCaculateParaCount(caculate, errorInfo, "IsLeapYear", 1, out para1, out para2, out para3);
            if (errorInfo.HaveErrorInfo())
            {
                return DefaultNullValue;
            }

            try
            {
                switch (para1.ExpressionValueType)
                {
                    case ExpressionValueTypes.Date:
                        if (caculate)
                        {
                            return new ExpressionValue(DateTimeEx.IsLeapYear(para1.DateValue.Year));
                        }
                        else
                        {
                            // The Boolean placeholder false keeps the result usable with AND and
                            // OR during checking.
                            return new ExpressionValue(false);
                        }
                    default:
                        errorInfo.SetErrorInfo(ErrorInfoTypes.ParaTypeError,
                            String.Format("{0}函数要求参数的类型为[{1}]，但参数实际类型为[{2}]",
                                "IsLeapYear",
                                ExpressionValue.GetTypeName(ExpressionValueTypes.Date),
                                ExpressionValue.GetTypeName(para1.ExpressionValueType)),
                            GetCurrentSymbolPosition(),
                            CurSymbol);
                        return DefaultNullValue;
                }
            }
            catch (Exception e)
            {
                errorInfo.SetErrorInfo(ErrorInfoTypes.AppException,
                    String.Format("计算函数[{0}]时出现异常，异常信息：{1}",
                        "IsLeapYear",
                        e.Message),
                    GetCurrentSymbolPosition(),
                    CurSymbol);
                return DefaultNullValue;
            }
        }
        #endregion
        #region DayOfWeek
        /// <summary>
        /// Wraps the weekday that DateTimeEx.DayOfWeek computes for the given Date; the numbering
        /// is that library's.
        /// </summary>
        private ExpressionValue DayOfWeek(bool caculate, ErrorInfo errorInfo)
        {
            ExpressionValue para1, para2, para3;
            CheckAndCaculateParaCount(caculate, errorInfo, "DayOfWeek", 1, out para1, out para2, out para3);
            if (errorInfo.HaveErrorInfo())
            {
                return DefaultNullValue;
            }

            try
            {
                switch (para1.ExpressionValueType)
                {
                    case ExpressionValueTypes.Date:
                        if (caculate)
                        {
                            return new ExpressionValue(DateTimeEx.DayOfWeek(para1.DateValue));
                        }
                        else
                        {
                            return new ExpressionValue(0);
                        }
                    default:
                        errorInfo.SetErrorInfo(ErrorInfoTypes.ParaTypeError,
                            String.Format("{0}函数要求参数的类型为[{1}]，但参数实际类型为[{2}]",
                                "DayOfWeek",
                                ExpressionValue.GetTypeName(ExpressionValueTypes.Date),
                                ExpressionValue.GetTypeName(para1.ExpressionValueType)),
                            GetCurrentSymbolPosition(),
                            CurSymbol);
                        return DefaultNullValue;
                }
            }
            catch (Exception e)
            {
                errorInfo.SetErrorInfo(ErrorInfoTypes.AppException,
                    String.Format("计算函数[{0}]时出现异常，异常信息：{1}",
                        "DayOfWeek",
                        e.Message),
                    GetCurrentSymbolPosition(),
                    CurSymbol);
                return DefaultNullValue;
            }
        }
        #endregion
        #region DayOfYear
        /// <summary>
        /// Wraps the day number within the year that DateTimeEx.DayOfYear computes for the given
        /// Date.
        /// </summary>
        private ExpressionValue DayOfYear(bool caculate, ErrorInfo errorInfo)
        {
            ExpressionValue para1, para2, para3;
            CheckAndCaculateParaCount(caculate, errorInfo, "DayOfYear", 1, out para1, out para2, out para3);
            if (errorInfo.HaveErrorInfo())
            {
                return DefaultNullValue;
            }

            try
            {
                switch (para1.ExpressionValueType)
                {
                    case ExpressionValueTypes.Date:
                        if (caculate)
                        {
                            return new ExpressionValue(DateTimeEx.DayOfYear(para1.DateValue));
                        }
                        else
                        {
                            return new ExpressionValue(0);
                        }
                    default:
                        errorInfo.SetErrorInfo(ErrorInfoTypes.ParaTypeError,
                            String.Format("{0}函数要求参数的类型为[{1}]，但参数实际类型为[{2}]",
                                "DayOfYear",
                                ExpressionValue.GetTypeName(ExpressionValueTypes.Date),
                                ExpressionValue.GetTypeName(para1.ExpressionValueType)),
                            GetCurrentSymbolPosition(),
                            CurSymbol);
                        return DefaultNullValue;
                }
            }
            catch (Exception e)
            {
                errorInfo.SetErrorInfo(ErrorInfoTypes.AppException,
                    String.Format("计算函数[{0}]时出现异常，异常信息：{1}",
                        "DayOfYear",
                        e.Message),
                    GetCurrentSymbolPosition(),
                    CurSymbol);
                return DefaultNullValue;
            }
        }
        #endregion
        #endregion
        #region 其他函数
        /// <summary>
        /// Chooses between the second and third arguments by a Boolean first argument. All three
        /// arguments are parsed and evaluated before the choice, so a function call in the branch
        /// not taken still runs. The two branches may be of different types.
        /// </summary>
        private ExpressionValue If(bool caculate, ErrorInfo errorInfo)
        {
            ExpressionValue para1, para2, para3;
            CheckAndCaculateParaCount(caculate, errorInfo, "If", 3, out para1, out para2, out para3);
            if (errorInfo.HaveErrorInfo())
            {
                return DefaultNullValue;
            }

            // The condition must be Boolean, so If(1, 2, 3) is a ParaTypeError.
            if (para1.ExpressionValueType != ExpressionValueTypes.Boolean)
            {
                errorInfo.SetErrorInfo(ErrorInfoTypes.ParaTypeError,
                    String.Format("{0}函数要求第一个参数的类型为[{1}]，但参数实际类型为[{2}]",
                        "If",
                        ExpressionValue.GetTypeName(ExpressionValueTypes.Boolean),
                        ExpressionValue.GetTypeName(para1.ExpressionValueType)),
                    GetCurrentSymbolPosition(),
                    CurSymbol);
                return DefaultNullValue;
            }

            try
            {
                if (caculate)
                {
                    if (para1.BooleanValue)
                    {
                        // The chosen argument value is returned itself, not wrapped in a new
                        // ExpressionValue.
                        return para2;
                    }
                    else
                    {
                        return para3;
                    }
                }

                // In checking mode the result is the shared Null value, so the grammar has no
                // result type for If during GrammarAnalyze.
                return DefaultNullValue;
            }
            catch (Exception e)
            {
                errorInfo.SetErrorInfo(ErrorInfoTypes.AppException,
                    String.Format("计算函数[{0}]时出现异常，异常信息：{1}",
                        "If",
                        e.Message),
                    GetCurrentSymbolPosition(),
                    CurSymbol);
                return DefaultNullValue;
            }
        }
        #endregion
        #region 类型转换函数
        #region ToDecimal
        /// <summary>
        /// Converts an Integer, a Decimal or a numeric String to Decimal: ToDecimal(3) gives 3 and
        /// ToDecimal("2.5") gives 2.5.
        /// </summary>
        private ExpressionValue ToDecimal(bool caculate, ErrorInfo errorInfo)
        {
            ExpressionValue para1, para2, para3;
            CheckAndCaculateParaCount(caculate, errorInfo, "ToDecimal", 1, out para1, out para2, out para3);
            if (errorInfo.HaveErrorInfo())
            {
                return DefaultNullValue;
            }

            try
            {
                switch (para1.ExpressionValueType)
                {
                    case ExpressionValueTypes.Integer:
                        if (caculate)
                        {
                            return new ExpressionValue(Convert.ToDecimal(para1.IntegerValue));
                        }
                        else
                        {
                            return new ExpressionValue((decimal)0);
                        }
                    case ExpressionValueTypes.Decimal:
                        if (caculate)
                        {
                            return new ExpressionValue(para1.DecimalValue);
                        }
                        else
                        {
                            return new ExpressionValue((decimal)0);
                        }
                    case ExpressionValueTypes.String:
                        if (caculate)
                        {
                            // Visual Basic's IsNumeric screens the text first, so non-numeric text
                            // is reported as ErrorFormat. Text it accepts but Convert.ToDecimal
                            // cannot parse, such as the hex form &H10, throws and becomes
                            // AppException.
                            if (Microsoft.VisualBasic.Information.IsNumeric(para1.StringValue))
                            {
                                // Convert.ToDecimal(string) reads the text with the current
                                // culture's format.
                                return new ExpressionValue(Convert.ToDecimal(para1.StringValue));
                            }
                            else
                            {
                                errorInfo.SetErrorInfo(ErrorInfoTypes.ErrorFormat,
                                    String.Format("{0}函数无法将字符串[{1}]转换为实数值",
                                        "ToDecimal",
                                        para1.StringValue),
                                    GetCurrentSymbolPosition(),
                                    CurSymbol);
                                return DefaultNullValue;
                            }
                        }
                        else
                        {
                            return new ExpressionValue((decimal)0);
                        }

                    default:
                        errorInfo.SetErrorInfo(ErrorInfoTypes.ParaTypeError,
                            String.Format("{0}函数要求参数的类型为[{1}]、[{2}]或[{3}]，但参数实际类型为[{4}]",
                                "ToDecimal",
                                ExpressionValue.GetTypeName(ExpressionValueTypes.Decimal),
                                ExpressionValue.GetTypeName(ExpressionValueTypes.Integer),
                                ExpressionValue.GetTypeName(ExpressionValueTypes.String),
                            ExpressionValue.GetTypeName(para1.ExpressionValueType)),
                            GetCurrentSymbolPosition(),
                            CurSymbol);
                        return DefaultNullValue;
                }
            }
            catch (Exception e)
            {
                errorInfo.SetErrorInfo(ErrorInfoTypes.AppException,
                    String.Format("计算函数[{0}]时出现异常，异常信息：{1}",
                        "ToDecimal",
                        e.Message),
                    GetCurrentSymbolPosition(),
                    CurSymbol);
                return DefaultNullValue;
            }
        }
        #endregion
        #region ToInteger
        /// <summary>
        /// Converts an Integer, a Decimal or a numeric String to Integer, truncating toward zero:
        /// ToInteger(3.9) gives 3 and ToInteger("-3.9") gives -3.
        /// </summary>
        private ExpressionValue ToInteger(bool caculate, ErrorInfo errorInfo)
        {
            ExpressionValue para1, para2, para3;
            CheckAndCaculateParaCount(caculate, errorInfo, "ToInteger", 1, out para1, out para2, out para3);
            if (errorInfo.HaveErrorInfo())
            {
                return DefaultNullValue;
            }

            try
            {
                switch (para1.ExpressionValueType)
                {
                    case ExpressionValueTypes.Integer:
                        if (caculate)
                        {
                            return new ExpressionValue(para1.IntegerValue);
                        }
                        else
                        {
                            return new ExpressionValue(0);
                        }
                    case ExpressionValueTypes.Decimal:
                        if (caculate)
                        {
                            // Math.Truncate removes the fraction first, so Convert.ToInt32 does no
                            // rounding; values outside the int range throw OverflowException,
                            // reported as AppException.
                            return new ExpressionValue(Convert.ToInt32(Math.Truncate(para1.DecimalValue)));
                        }
                        else
                        {
                            return new ExpressionValue(0);
                        }
                    case ExpressionValueTypes.String:
                        if (caculate)
                        {
                            if (Microsoft.VisualBasic.Information.IsNumeric(para1.StringValue))
                            {
                                // Strings go through decimal first, so "12.7" becomes 12 where a
                                // direct int parse would fail.
                                return new ExpressionValue(Convert.ToInt32(Math.Truncate(Convert.ToDecimal(para1.StringValue))));
                            }
                            else
                            {
                                errorInfo.SetErrorInfo(ErrorInfoTypes.ErrorFormat,
                                    String.Format("{0}函数无法将字符串[{1}]转换为整数值",
                                        "ToInteger",
                                        para1.StringValue),
                                    GetCurrentSymbolPosition(),
                                    CurSymbol);
                                return DefaultNullValue;
                            }
                        }
                        else
                        {
                            return new ExpressionValue(0);
                        }

                    default:
                        errorInfo.SetErrorInfo(ErrorInfoTypes.ParaTypeError,
                            String.Format("{0}函数要求参数的类型为[{1}]、[{2}]或[{3}]，但参数实际类型为[{4}]",
                                "ToInteger",
                                ExpressionValue.GetTypeName(ExpressionValueTypes.Decimal),
                                ExpressionValue.GetTypeName(ExpressionValueTypes.Integer),
                                ExpressionValue.GetTypeName(ExpressionValueTypes.String),
                            ExpressionValue.GetTypeName(para1.ExpressionValueType)),
                            GetCurrentSymbolPosition(),
                            CurSymbol);
                        return DefaultNullValue;
                }
            }
            catch (Exception e)
            {
                errorInfo.SetErrorInfo(ErrorInfoTypes.AppException,
                    String.Format("计算函数[{0}]时出现异常，异常信息：{1}",
                        "ToInteger",
                        e.Message),
                    GetCurrentSymbolPosition(),
                    CurSymbol);
                return DefaultNullValue;
            }
        }
        #endregion
        #region ToString
        /// <summary>
        /// Text form of any non-Null value through each type's ToString: ToString(12) gives "12",
        /// and a Boolean gives "True" or "False".
        /// </summary>
        private ExpressionValue ToString(bool caculate, ErrorInfo errorInfo)
        {
            ExpressionValue para1, para2, para3;
            CheckAndCaculateParaCount(caculate, errorInfo, "ToString", 1, out para1, out para2, out para3);
            if (errorInfo.HaveErrorInfo())
            {
                return DefaultNullValue;
            }

            try
            {
                switch (para1.ExpressionValueType)
                {
                    case ExpressionValueTypes.Integer:
                        if (caculate)
                        {
                            return new ExpressionValue(para1.IntegerValue.ToString());
                        }
                        else
                        {
                            return new ExpressionValue("");
                        }
                    case ExpressionValueTypes.Decimal:
                        if (caculate)
                        {
                            // decimal.ToString keeps the value's trailing zeros and uses the
                            // current culture, so 2.50 gives "2.50" where the decimal separator is
                            // a point.
                            return new ExpressionValue(para1.DecimalValue.ToString());
                        }
                        else
                        {
                            return new ExpressionValue("");
                        }
                    case ExpressionValueTypes.String:
                        if (caculate)
                        {
                            return new ExpressionValue(para1.StringValue);
                        }
                        else
                        {
                            return new ExpressionValue("");
                        }
                    case ExpressionValueTypes.Boolean:
                        if (caculate)
                        {
                            return new ExpressionValue(para1.BooleanValue.ToString());
                        }
                        else
                        {
                            return new ExpressionValue("");
                        }
                    case ExpressionValueTypes.Date:
                        if (caculate)
                        {
                            // The text layout of dates comes from DateTimeEx.ToString.
                            return new ExpressionValue(para1.DateValue.ToString());
                        }
                        else
                        {
                            return new ExpressionValue("");
                        }
                    default:
                        // Reached for Null or any other type without a case above; the message
                        // names only the actual type.
                        errorInfo.SetErrorInfo(ErrorInfoTypes.ParaTypeError,
                            String.Format("参数的类型为[{0}]",
                                ExpressionValue.GetTypeName(para1.ExpressionValueType)),
                            GetCurrentSymbolPosition(),
                            CurSymbol);
                        return DefaultNullValue;
                }
            }
            catch (Exception e)
            {
                errorInfo.SetErrorInfo(ErrorInfoTypes.AppException,
                    String.Format("计算函数[{0}]时出现异常，异常信息：{1}",
                        "ToString",
                        e.Message),
                    GetCurrentSymbolPosition(),
                    CurSymbol);
                return DefaultNullValue;
            }
        }
        #endregion
        #region ToDate
        /// <summary>
        /// Parses a String into a Date with DateTimeEx.ConvertToDateTimeEx. Only String arguments
        /// are accepted, so ToDate of a Date is a ParaTypeError.
        /// </summary>
        private ExpressionValue ToDate(bool caculate, ErrorInfo errorInfo)
        {
            ExpressionValue para1, para2, para3;
            CheckAndCaculateParaCount(caculate, errorInfo, "ToDate", 1, out para1, out para2, out para3);
            if (errorInfo.HaveErrorInfo())
            {
                return DefaultNullValue;
            }

            try
            {
                if (para1.ExpressionValueType == ExpressionValueTypes.String)
                {
                    if (caculate)
                    {
                        DateTimeEx time = DateTimeEx.ConvertToDateTimeEx(para1.StringValue);
                        // A null result means the text could not be parsed; it is reported as
                        // ErrorFormat with the text in the message.
                        if (time == null)
                        {
                            errorInfo.SetErrorInfo(ErrorInfoTypes.ErrorFormat,
                                String.Format("{0}函数无法将字符串[{1}]转换为日期值",
                                    "ToDate",
                                    para1.StringValue),
                                GetCurrentSymbolPosition(),
                                CurSymbol);
                            return DefaultNullValue;
                        }
                        return new ExpressionValue(time);
                    }
                    else
                    {
                        // Checking mode returns the current time as a Date placeholder, which
                        // reads the clock.
                        return new ExpressionValue(DateTimeEx.Now);
                    }
                }
                else
                {
                    errorInfo.SetErrorInfo(ErrorInfoTypes.ParaTypeError,
                        String.Format("{0}函数要求参数的类型为[{1}]，但参数实际类型为[{2}]",
                            "ToDate",
                            ExpressionValue.GetTypeName(ExpressionValueTypes.String),
                            ExpressionValue.GetTypeName(para1.ExpressionValueType)),
                        GetCurrentSymbolPosition(),
                        CurSymbol);
                    return DefaultNullValue;
                }
            }
            catch (Exception e)
            {
                errorInfo.SetErrorInfo(ErrorInfoTypes.AppException,
                    String.Format("计算函数[{0}]时出现异常，异常信息：{1}",
                        "ToDate",
                        e.Message),
                    GetCurrentSymbolPosition(),
                    CurSymbol);
                return DefaultNullValue;
            }
        }
        #endregion
        #region ToBool
        /// <summary>
        /// Converts to Boolean: numbers are true when non-zero, and Strings must be t, true, f or
        /// false in any letter case. ToBool(0) gives false and ToBool("T") gives true.
        /// </summary>
        private ExpressionValue ToBool(bool caculate, ErrorInfo errorInfo)
        {
            ExpressionValue para1, para2, para3;
            CheckAndCaculateParaCount(caculate, errorInfo, "ToBool", 1, out para1, out para2, out para3);
            if (errorInfo.HaveErrorInfo())
            {
                return DefaultNullValue;
            }

            try
            {
                switch (para1.ExpressionValueType)
                {
                    case ExpressionValueTypes.Integer:
                        if (caculate)
                        {
                            return new ExpressionValue(!(para1.IntegerValue == 0));
                        }
                        else
                        {
                            return new ExpressionValue(false);
                        }
                    case ExpressionValueTypes.Decimal:
                        if (caculate)
                        {
                            return new ExpressionValue(!(para1.DecimalValue == (decimal)0));
                        }
                        else
                        {
                            return new ExpressionValue(false);
                        }
                    case ExpressionValueTypes.String:
                        if (caculate)
                        {
                            // ToLower uses the current culture; any other text, including "yes" or
                            // "1", is an ErrorFormat.
                            if (para1.StringValue.ToLower() == "t" || para1.StringValue.ToLower() == "true")
                            {
                                return new ExpressionValue(true);
                            }
                            else if (para1.StringValue.ToLower() == "f" || para1.StringValue.ToLower() == "false")
                            {
                                return new ExpressionValue(false);
                            }
                            else
                            {
                                errorInfo.SetErrorInfo(ErrorInfoTypes.ErrorFormat,
                                    String.Format("{0}函数无法将字符串[{1}]转换为逻辑值",
                                        "ToBool",
                                        para1.StringValue),
                                    GetCurrentSymbolPosition(),
                                    CurSymbol);
                                return DefaultNullValue;
                            }
                        }
                        else
                        {
                            return new ExpressionValue(false);
                        }

                    default:
                        // Boolean and Date arguments have no case, so ToBool of a Boolean is a
                        // ParaTypeError.
                        errorInfo.SetErrorInfo(ErrorInfoTypes.ParaTypeError,
                            String.Format("{0}函数要求参数的类型为[{1}]、[{2}]或[{3}]，但参数实际类型为[{4}]",
                                "ToBool",
                                ExpressionValue.GetTypeName(ExpressionValueTypes.Decimal),
                                ExpressionValue.GetTypeName(ExpressionValueTypes.Integer),
                                ExpressionValue.GetTypeName(ExpressionValueTypes.String),
                            ExpressionValue.GetTypeName(para1.ExpressionValueType)),
                            GetCurrentSymbolPosition(),
                            CurSymbol);
                        return DefaultNullValue;
                }
            }
            catch (Exception e)
            {
                errorInfo.SetErrorInfo(ErrorInfoTypes.AppException,
                    String.Format("计算函数[{0}]时出现异常，异常信息：{1}",
                        "ToBool",
                        e.Message),
                    GetCurrentSymbolPosition(),
                    CurSymbol);
                return DefaultNullValue;
            }
        }
        #endregion
        #endregion
    }
}
