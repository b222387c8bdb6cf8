/*
 * Event data for working out one formula: its symbol list, the name of the variable it defines,
 * and an Analyzer. The symbol list and the variable name are fixed at construction, while a
 * handler can replace the Analyzer through its setter.
 */
using System;
using System.Collections;

namespace NordaTor.Common.Expression.TopoAnalysis
{
    public class CaculateFormulaArgs : EventArgs 
    {
        private ArrayList mSymbolList;
        public ArrayList SymbolList
        {
            get { return mSymbolList; }
        }
        private string mVariableName;
        public string VariableName
        {
            get { return mVariableName; }
        }
        private NordaTor.Common.Expression.PhraseAnalyzer.Analyzer mAnalyzer;

        public NordaTor.Common.Expression.PhraseAnalyzer.Analyzer Analyzer
        {
            get { return mAnalyzer; }
            set { mAnalyzer = value; }
        }
        public CaculateFormulaArgs(ArrayList symbolList,string variableName,NordaTor.Common.Expression.PhraseAnalyzer.Analyzer analyzer)
        {
            // Keeps the caller's ArrayList reference, so later changes the caller makes to that
            // list show through SymbolList.
            mSymbolList = symbolList;
            mVariableName = variableName;

            mAnalyzer = analyzer;
        }
    }
}
