/*
 * A named node in a directed graph of formulas. Each node holds incoming and outgoing counters, a
 * flag, the formula text, its symbol list, and its successors in a dictionary keyed by node name.
 * CopyEnterCount saves EnterCount into EnterCountCopy, which has no setter, so the saved value
 * stays the same while EnterCount is changed. UpdateSuccessorNodeList renames successor keys and
 * puts a new dictionary in place of the old one.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace NordaTor.Common.Expression.TopoAnalysis
{
    public class GraphicNode
    {   
        private int mEnterCount;
        public int EnterCount
        {
            get { return mEnterCount; }
            set { mEnterCount = value; }
        }
        /// <summary>
        /// Written only by CopyEnterCount and zero until it is called.
        /// </summary>
        private int mEnterCountCopy;
        public int EnterCountCopy
        {
            get { return mEnterCountCopy; }
        }
        private int mOuterCount;
        public int OuterCount
        {
            get { return mOuterCount; }
            set { mOuterCount = value; }
        }
        private bool mEnterTopoSeqFlag;
        public bool EnterTopoSeqFlag
        {
            get { return mEnterTopoSeqFlag; }
            set { mEnterTopoSeqFlag = value; }
        }
        private string mNodeName;
        public string NodeName
        {
            get { return mNodeName; }
            set { mNodeName = value; }
        }
        private string mNodeFormulaString; 
        public string NodeFormulaString
        {
            get { return mNodeFormulaString; }
            set { mNodeFormulaString = value; }
        }
        private ArrayList mNodeFormulaSymbolList;
        public ArrayList NodeFormulaSymbolList
        {
            get { return mNodeFormulaSymbolList; }
            set { mNodeFormulaSymbolList = value; }
        }
        /// <summary>
        /// Uses the default case-sensitive key comparer, while UpdateSuccessorNodeList matches old
        /// names without regard to case.
        /// </summary>
        private Dictionary<String, GraphicNode> mSuccessorNodeList;
        public Dictionary<String, GraphicNode> SuccessorNodeList
        {
            get { return mSuccessorNodeList; }
            set { mSuccessorNodeList = value; }
        }
        public GraphicNode(string nodeName)
        {
            // Counters start at zero and the flag starts false; callers set them as they add
            // edges.
            this.mEnterCount = 0;
            this.mOuterCount = 0;
            this.mEnterTopoSeqFlag = false;
            mNodeName = nodeName;
            this.mSuccessorNodeList = new Dictionary<string, GraphicNode>();
            mNodeFormulaSymbolList = new ArrayList();
        }
        public void CopyEnterCount()
        {
            mEnterCountCopy = EnterCount;
        }
        public void UpdateSuccessorNodeList(string oldName, string newName)
        {
            // A new dictionary is built rather than editing in place, because changing a
            // Dictionary while enumerating its Keys throws.
            Dictionary<string, GraphicNode> successorNodeTable = new Dictionary<string, GraphicNode>();
            foreach (string nodename in SuccessorNodeList.Keys)
            {
                // Every key equal to oldName ignoring case gets renamed. Example: keys
                // {"Cost","Price"} with oldName "cost" and newName "Total" give {"Total","Price"}.
                // If two keys match or newName is already a key, Add throws ArgumentException.
                if (nodename.ToUpper() == oldName.ToUpper())
                {
                    successorNodeTable.Add(newName, SuccessorNodeList[nodename]);
                }
                else
                {
                    successorNodeTable.Add(nodename, SuccessorNodeList[nodename]);
                }
            }
            // Replaces the reference, so code still holding the old dictionary does not see the
            // rename.
            SuccessorNodeList = successorNodeTable;
        }
    }
}
