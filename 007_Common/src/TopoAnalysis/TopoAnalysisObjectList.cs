/*
 * Builds a dependency graph of control variables from their formulas and orders it so that each
 * variable comes after the control variables its formula uses. TopoAnalize tokenizes each formula
 * with Analyzer.WordAnalyze. For every control variable a formula references, it adds an edge from
 * that variable to the formula's owner through AddTwoNodeObject. Formulas that use only
 * data-source or template variables become lone nodes via AddOneNodeObject, and formulas that use
 * no variable go into the caller's directCalCtrlVariable. TopoSort then consumes the shared
 * GraphiNodeList as a zero-in-degree topological sort, so TopoAnalize has to run first, and each
 * node that TopoSort returns is removed from the dictionary.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using NordaTor.Common.Expression.PhraseAnalyzer;

namespace NordaTor.Common.Expression.TopoAnalysis
{
    public class TopoAnalysisObjectList
    {
        /// <summary>
        /// Keyed by node name with case-sensitive lookup; TopoAnalize passes formula keys in their
        /// original casing so that one variable maps to one entry.
        /// </summary>
        private Dictionary<string, GraphicNode> mGraphiNodeList;

        public Dictionary<string, GraphicNode> GraphiNodeList
        {
            get { return mGraphiNodeList; }
        }

        public TopoAnalysisObjectList()
        {
            mGraphiNodeList = new Dictionary<string, GraphicNode>();
        }

        /// <summary>
        /// 进行拓扑分析
        /// </summary>
        public void TopoAnalize(List<string> controlVariableNames, List<string> dataSourceItemAndTemplateVariableNames, SortedList<string, string> controlVariableAndFormula,Dictionary<string,string> directCalCtrlVariable)
        {
            // Any exception inside, including a duplicate variable name or a formula that
            // WordAnalyze rejects, is rethrown as one ApplicationException that carries only the
            // original message.
            try
            {
                Dictionary<string, ExpressionValue> variables = new Dictionary<string, ExpressionValue>();
                for (int i = 0; i < controlVariableNames.Count; i++)
                {
                    // Names in the caller's list are upper-cased in place. Both loops share one
                    // dictionary, so a name repeated within or across the lists (for example a and
                    // A) makes Add throw.
                    controlVariableNames[i] = controlVariableNames[i].ToUpper();
                    // Entries are default ExpressionValue instances with Type 0; they supply known
                    // names, not computed values.
                    variables.Add(controlVariableNames[i], new ExpressionValue());
                }
                for (int i = 0; i < dataSourceItemAndTemplateVariableNames.Count; i++)
                {
                    dataSourceItemAndTemplateVariableNames[i] = dataSourceItemAndTemplateVariableNames[i].ToUpper();
                    variables.Add(dataSourceItemAndTemplateVariableNames[i], new ExpressionValue());
                }
                Analyzer analyzer = new Analyzer();
                ArrayList symbolList = new ArrayList();
                ErrorInfo errorInfo = new ErrorInfo();
                List<Symbol> preSymbolList = null;
                bool isExistDataSourceVariable = false;

                // SortedList keeps its keys ordered, so Keys[i] is the variable whose formula is
                // Values[i], and formulas are handled in key order.
                for (int i = 0; i < controlVariableAndFormula.Count; i++)
                {
                    symbolList = new ArrayList();
                    if (!analyzer.WordAnalyze(controlVariableAndFormula.Values[i], symbolList, variables, errorInfo))
                    {
                        throw new ApplicationException("公式定义错误！\r\n公式为：" + controlVariableAndFormula.Values[i] + "错误信息：" + errorInfo.ToString());
                    }
                    // Reset for each formula: the list gathers the distinct control variables that
                    // this formula references, and the flag records any use of a data-source or
                    // template variable.
                    preSymbolList = new List<Symbol>();
                    isExistDataSourceVariable = false;
                    for (int j = 0; j < symbolList.Count; j++)
                    {
                        Symbol symb = (Symbol)symbolList[j];
                        if (symb.IsVariable)
                        {
                            // SymbolString keeps source casing, so it is upper-cased to match the
                            // names upper-cased above; for example, text Total matches TOTAL.
                            if (controlVariableNames.Contains(symb.SymbolString.ToUpper()))
                            {
                                bool isExistSameSymbol = false;
                                // The duplicate check ignores case, so a formula like Total +
                                // total * 2 yields one dependency and one edge.
                                foreach (Symbol tempSymb in preSymbolList)
                                {
                                    if (tempSymb.SymbolString.ToUpper() == symb.SymbolString.ToUpper())
                                    {
                                        isExistSameSymbol = true;
                                        break;
                                    }
                                }
                                if (!isExistSameSymbol)
                                {
                                    preSymbolList.Add(symb);
                                }
                            }
                            else if (dataSourceItemAndTemplateVariableNames.Contains(symb.SymbolString.ToUpper())) //如果公式中有用到数据源变量
                            {
                                isExistDataSourceVariable = true;
                            }
                        }
                    }

                    GraphicNode afterNode = null;
                    // Each formula has one of three outcomes: an edge from each referenced control
                    // variable, a lone node when only data-source or template variables are used,
                    // or direct calculation when no variable is used.
                    if (preSymbolList.Count > 0)
                    {
                        for (int j = 0; j < preSymbolList.Count; j++)
                        {
                            //首先向拓扑图中添加图形节点，并建立起相邻关系
                            Symbol symb = preSymbolList[j];
                            string frontName = symb.SymbolString;
                            // Takes the casing of the matching formula key, so a reference written
                            // total and the formula for Total both map to node Total; a referenced
                            // control variable with no formula keeps its text as written.
                            foreach (string key in controlVariableAndFormula.Keys)
                            {
                                if (key.ToUpper() == frontName.ToUpper())
                                {
                                    frontName = key;
                                    break;
                                }
                            }
                            afterNode = AddTwoNodeObject(frontName, controlVariableAndFormula.Keys[i], controlVariableAndFormula.Values[i]);
                            // The same symbol list is attached to the dependent node on every pass
                            // of this loop.
                            afterNode.NodeFormulaSymbolList = symbolList;
                        }
                    }
                    else if (isExistDataSourceVariable)//公式没有用到模板值变量，但用到了数据源变量。则把它设定为一个一度节点。
                    {
                        // This formula adds no edge into the node, so TopoSort can emit it early;
                        // if an earlier formula already created the node, only its formula text
                        // changes.
                        afterNode = AddOneNodeObject(controlVariableAndFormula.Keys[i], controlVariableAndFormula.Values[i]);
                        afterNode.NodeFormulaSymbolList = symbolList;
                    }
                    else //否则该控制变量不依赖于任何变量，直接计算，加到directCalculateControlVariable中
                    {
                        // Add throws if the caller's dictionary already holds this key, and the
                        // outer catch turns that into an ApplicationException.
                        directCalCtrlVariable.Add(controlVariableAndFormula.Keys[i], controlVariableAndFormula.Values[i]);
                    }

                }
            }
            catch (Exception ex)
            {
                ApplicationException applicationExp = new ApplicationException("NordaTor.Common.Expression.TopoAnalysis.TopoAnalysisObjectList.TopoAnalize()方法在执行 拓扑分析 时出现错误！错误描述： " + ex.Message);
                throw applicationExp;
            }
        }

        /// <summary>
        /// 拓扑排序
        /// </summary>
        /// <returns>返回拓扑排序 后的 图形节点链表</returns>
        public List<GraphicNode> TopoSort()
        {
            // Example: with A = B + 1 and B = X, where X is a data-source variable, TopoAnalize
            // adds the edge B -> A, raising A's EnterCount by one, and then only updates B's
            // formula. B gains no incoming edge, so it is taken first, A's count then drops by
            // one, and the result is [B, A].
            try
            {
                //拓扑排序的结果链表
                List<GraphicNode> resultGraphicNodeList = new List<GraphicNode>();
                //复制一份 图形节点链表 的入度信息【因为在拓扑排序的过程中 可能改变节点的入度信息 所以 造一个 图形节点链表 的备份】
                //复制的入度值 在 拓扑排序 的过程中 容许被更改
                foreach (GraphicNode graphiNode in GraphiNodeList.Values)
                {
                    graphiNode.CopyEnterCount();
                }
                //进行拓扑排序
                for (GraphicNode grahpiNode = this.GetOneNodeOfEnterCountEqualZero(GraphiNodeList); grahpiNode != null; grahpiNode = this.GetOneNodeOfEnterCountEqualZero(GraphiNodeList))
                {
                    // Lowers the count of each direct successor by one; a successor whose count
                    // reaches zero is found by the next scan.
                    foreach (GraphicNode neighborNode in grahpiNode.SuccessorNodeList.Values)
                    {
                        neighborNode.EnterCount = neighborNode.EnterCount - 1;
                    }
                    // Removing the node stops it from being picked again, since its own count
                    // stays at zero. Afterwards GraphiNodeList holds only nodes that were never
                    // emitted, such as nodes on a cycle, which also leaves the result shorter than
                    // the graph.
                    GraphiNodeList.Remove(grahpiNode.NodeName);
                    resultGraphicNodeList.Add(grahpiNode);
                }

                return resultGraphicNodeList;
            }
            catch (Exception ex)
            {
                ApplicationException applicationExp = new ApplicationException("NordaTor.Common.Expression.TopoAnalysis.TopoAnalysisObjectList.TopoSort()方法在执行 拓扑排序 时出现错误！错误描述： " + ex.Message);
                throw applicationExp;
            }
        }

        /// <summary>
        /// 向有向图中，添加单个图形节点。 【向图中添加单个节点】
        /// </summary>
        private GraphicNode AddOneNodeObject(string nodeName, string nodeFormulaString)
        {
            try
            {
                // An existing node, for example one an earlier formula added as a dependency,
                // keeps its edges and counts, and only its formula text is replaced.
                if (GraphiNodeList.ContainsKey(nodeName))
                {
                    GraphicNode existNodeObj = GraphiNodeList[nodeName];
                    existNodeObj.NodeFormulaString = nodeFormulaString;
                    return existNodeObj;
                }
                GraphicNode graphicNodeObj = new GraphicNode(nodeName);
                graphicNodeObj.NodeFormulaString = nodeFormulaString;
                GraphiNodeList.Add(nodeName, graphicNodeObj);
                return graphicNodeObj;
            }
            catch (Exception ex)
            {
                throw new ApplicationException("向有向图中，添加单个节点时出现错误！\r\n节点名：" + nodeName + "\r\n错误信息：" + ex.Message);
            }
        }

        /// <summary>
        /// 向有向图中，添加 相邻 的两个 节点。 【两个节点为 相邻组 关系】
        /// </summary>
        /// <returns>返回 后一个节点的GraphicNode对象</returns>
        private GraphicNode AddTwoNodeObject(string frontNodeName, string afterNodeName, string afterNodeFormulaString)
        {
            try
            {
                // There are four cases, depending on which of the two names already exist. Each
                // case ends with front listing after as a successor and after holding the new
                // formula text, and any newly created node is added to GraphiNodeList.
                GraphicNode frontGraphiNodeObj = null;
                GraphicNode afterGraphiNodeObj = null;
                bool frontNeExist = GraphiNodeList.ContainsKey(frontNodeName);
                bool afterNeExist = GraphiNodeList.ContainsKey(afterNodeName);

                if (frontNeExist && afterNeExist != false)
                {//情形1： 两个节点都存在 于 图形节点链表 中，其实只需要“搭建”起它们之间的 联系 就可以了。

                    //取得这两个图形节点
                    frontGraphiNodeObj = GraphiNodeList[frontNodeName];
                    afterGraphiNodeObj = GraphiNodeList[afterNodeName];
                    afterGraphiNodeObj.NodeFormulaString = afterNodeFormulaString;
                    //建立两个节点的联系
                    if (!frontGraphiNodeObj.SuccessorNodeList.ContainsKey(afterNodeName))
                    {
                        frontGraphiNodeObj.SuccessorNodeList.Add(afterNodeName, afterGraphiNodeObj);
                        //前一个节点出度加“1”
                        frontGraphiNodeObj.OuterCount = frontGraphiNodeObj.OuterCount + 1;
                        //后一个节点入度加“1”
                        afterGraphiNodeObj.EnterCount = afterGraphiNodeObj.EnterCount + 1;
                    }

                }
                else if (!frontNeExist && afterNeExist != false)
                {//情形2： 只有后一个节点存在 于 图形节点链表 中，需要“搭建”起它与前一个节点的联系，又因为前一个节点不存在于 图形节点链表，还需构建出 前一个节点

                    //建立前一个节点
                    frontGraphiNodeObj = new GraphicNode(frontNodeName);
                    //取得后一个节点
                    afterGraphiNodeObj = GraphiNodeList[afterNodeName];
                    afterGraphiNodeObj.NodeFormulaString = afterNodeFormulaString;
                    //建立起它们之间的关系
                    frontGraphiNodeObj.SuccessorNodeList.Add(afterNodeName, afterGraphiNodeObj);
                    // Front is new and this is its only edge, so its out-count is set to 1 rather
                    // than incremented.
                    frontGraphiNodeObj.OuterCount = 1;
                    afterGraphiNodeObj.EnterCount = afterGraphiNodeObj.EnterCount + 1;
                    //向 图形节点链表 中添加前一个节点
                    this.GraphiNodeList.Add(frontNodeName, frontGraphiNodeObj);
                }
                else if (frontNeExist && !afterNeExist)
                {//情形3： 只有前一个节点存在 于 链表 中，需要“搭建”起它与后一个节点的联系，又因为后一个节点不存在于 图形节点链表，还需构建出 后一个节点

                    //取得前一个节点
                    frontGraphiNodeObj = GraphiNodeList[frontNodeName];
                    //建立后一个节点
                    afterGraphiNodeObj = new GraphicNode(afterNodeName);
                    afterGraphiNodeObj.NodeFormulaString = afterNodeFormulaString;
                    //搭建联系
                    frontGraphiNodeObj.SuccessorNodeList.Add(afterNodeName, afterGraphiNodeObj);
                    frontGraphiNodeObj.OuterCount = frontGraphiNodeObj.OuterCount + 1;
                    // After is new and this is its only incoming edge so far, so its in-count is
                    // set to 1.
                    afterGraphiNodeObj.EnterCount = 1;
                    //向 图形节点链表 中添加后一个节点
                    this.GraphiNodeList.Add(afterNodeName, afterGraphiNodeObj);
                }
                else if (frontNeExist == false && afterNeExist == false)
                {//情形4： 两个节点都不存在 于 链表 中，需要构建出这两个 图形节点，并搭建它它们之间的 联系

                    //构建出前一个节点
                    frontGraphiNodeObj = new GraphicNode(frontNodeName);
                    //构建出后一个节点
                    afterGraphiNodeObj = new GraphicNode(afterNodeName);
                    afterGraphiNodeObj.NodeFormulaString = afterNodeFormulaString;
                    //搭建它们之间的联系
                    frontGraphiNodeObj.SuccessorNodeList.Add(afterNodeName, afterGraphiNodeObj);
                    frontGraphiNodeObj.OuterCount = frontGraphiNodeObj.OuterCount + 1;
                    afterGraphiNodeObj.EnterCount = afterGraphiNodeObj.EnterCount + 1;
                    //向 图形节点链表 中添加搭建好的两个节点
                    this.GraphiNodeList.Add(frontNodeName, frontGraphiNodeObj);
                    this.GraphiNodeList.Add(afterNodeName, afterGraphiNodeObj);
                }

                // Returned so that TopoAnalize can attach the formula's symbol list to the
                // dependent node.
                return afterGraphiNodeObj;
            }
            catch (Exception ex)
            {
                throw new ApplicationException("向有向图中，添加相邻节点时出现错误！\r\n前节点：" + frontNodeName + "\r\n后节点：" + afterNodeName + "\r\n错误信息：" + ex.Message);
            }
        }

        /// <summary>
        /// 获取 图形节点链表 中的一个入度为0的节点
        /// </summary>
        private GraphicNode GetOneNodeOfEnterCountEqualZero(Dictionary<string, GraphicNode> graphiNodeList)
        {
            // Returns the first ready node in dictionary enumeration order, or null when no node
            // has count zero, which ends TopoSort's loop; each call scans the whole dictionary.
            foreach (GraphicNode graphiNodeObj in graphiNodeList.Values)
            {
                if (graphiNodeObj.EnterCount == 0)
                {
                    return graphiNodeObj;
                }
            }
            return null;
        }
    }
}
