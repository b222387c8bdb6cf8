/*
 * Signature for expression functions: a caculate flag and an ErrorInfo in, an ExpressionValue out.
 */
namespace NordaTor.Common.Expression.PhraseAnalyzer
{
    internal delegate ExpressionValue FunctionHandler(bool caculate, ErrorInfo errorInfo);
}
