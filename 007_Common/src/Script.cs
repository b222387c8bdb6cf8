/*
 * Holds an expression's text together with the symbol list and the variable dictionary it is
 * analysed with.
 */
using System.Collections;
using System.Collections.Generic;
using NordaTor.Common.Expression.PhraseAnalyzer;

namespace NordaTor.Common.Expression
{
    public class Script
    {
        /// <summary>
        /// Both collections start empty rather than null, so callers can fill them directly.
        /// </summary>
        public Script()
        {
            mSymbolList = new List<Symbol>();
            mVariableMapping = new Dictionary<string, ExpressionValue>();
        }

        #region 属性
        #region string Expression
        private string mExpression;
        /// <summary>
        /// 表达式
        /// </summary>
        public string Expression
        {
            get { return this.mExpression; }
            set { this.mExpression = value; }
        }
        #endregion

        #region IList<Symbol> SymbolList
        private IList<Symbol> mSymbolList;
        /// <summary>
        /// 分割表达式得到的符号列表
        /// </summary>
        public IList<Symbol> SymbolList
        {
            get { return this.mSymbolList; }
            set { this.mSymbolList = value; }
        }
        #endregion
        #region Dictionary<string, ExpressionValue> VariableMapping
        /// <summary>
        /// Dictionary of variables for the expression; the analyzer finds entries only under
        /// upper-case keys.
        /// </summary>
        private Dictionary<string, ExpressionValue> mVariableMapping;
        public Dictionary<string, ExpressionValue> VariableMapping
        {
            get { return mVariableMapping; }
            set { mVariableMapping = value; }
        }
        #endregion
        #endregion
    }
}
