/*
 * Keeps controls whose formulas reference other controls, data source items and template variables
 * up to date. SetFormulaBinding must run first. It detaches existing value-change handlers and
 * builds a dependency graph from label formulas. It sorts that graph into TopoSortedList with a
 * name-to-control map, attaches one shared handler to referenced controls, and evaluates every
 * formula once. On a value change, or through ReCaculateAllControls, the handler walks the sorted
 * list, collecting values under upper-cased names, evaluating each formula after its inputs and
 * writing results back. Renaming and reference queries read and patch the same list and map.
 */
using System;
using System.Collections.Generic;
using NordaTor.Utility;
using NordaTor.TMS.Common.DataSourceDefine;
using NordaTor.TMS.Common.DesignArea;
using NordaTor.TMS.Common.Controls;
using NordaTor.Common.Expression.TopoAnalysis;
using NordaTor.Common.Expression.PhraseAnalyzer;

namespace NordaTor.TMS.Common.BindingDataManage
{
	public class BindingInfomation
	{
		/// <summary>
		/// Fully qualified class name, used only as the prefix of logged and rethrown error
		/// messages.
		/// </summary>
		private string mClassName;
		
		/// <summary>
		/// Panel that supplies the controls, the data source and the template variables; set once
		/// by the constructor and read through ControlPanel.
		/// </summary>
		private NordaTor.TMS.Common.DesignArea.BaseControlPanel mControlPanel;
		private NordaTor.TMS.Common.DesignArea.BaseControlPanel ControlPanel
		{
			get
			{
				return mControlPanel;
			}
		}
		
		/// <summary>
		/// Graph nodes in evaluation order, built by SetFormulaBinding; null until then, so every
		/// other public method depends on SetFormulaBinding having run first.
		/// </summary>
		private List<GraphicNode> topoSortedList;
		private List<GraphicNode> TopoSortedList
		{
			get
			{
				return topoSortedList;
			}
			set
			{
				topoSortedList = value;
			}
		}
		
		/// <summary>
		/// Maps each node name, spelled as in TopoSortedList, to its control; lookups here are
		/// case-sensitive, unlike the upper-cased keys used for formula values.
		/// </summary>
		private Dictionary<string, BaseControl> topoSortedControls;
		private Dictionary<string, BaseControl> TopoSortedControls
		{
			get
			{
				return topoSortedControls;
			}
			set
			{
				topoSortedControls = value;
			}
		}
		
		/// <summary>
		/// One delegate instance shared by every subscription this class makes, created in the
		/// constructor.
		/// </summary>
		private ValuePropertyChangedEventHandle mValuePropertyChangedEventHandle;
		
		
		public BindingInfomation(NordaTor.TMS.Common.DesignArea.BaseControlPanel controlPanel)
		{
			mClassName = "NordaTor.TMS.Common.BindingDataManage.BindingInfomation";
			
			this.mControlPanel = controlPanel;
			
			mValuePropertyChangedEventHandle = new ValuePropertyChangedEventHandle(this.BindingInfomation_ValuePropertyChanged);
		}
		
		/// <summary>
		/// Rebuilds all formula bindings and evaluates each formula once; it can be called again
		/// after the design changes because it first detaches handlers. Any failure is logged and
		/// swallowed, leaving whatever state had been reached.
		/// </summary>
		public void SetFormulaBinding()
		{
			try
			{
				#region 声明一些变量
				//被引用源的控件
				BaseControlList AllControls = this.ControlPanel.BaseControlsList;
				
				//被引用的数据源
				DataSource ds = this.ControlPanel.DataSource;
				
				//被引用的模版变量
				List<TemplateVariable> tvs = this.ControlPanel.TemplateVariables;
				#endregion
				
				#region 清空 被引用源 的已有绑定
				
				IBindingDataObservable bobserv = null;
				
				for(int i=0; i<AllControls.Count; i++)
				{
					if(AllControls[i] is IBindingDataObservable)
					{
						bobserv = (IBindingDataObservable)AllControls[i];
						
						// Every delegate on the event is removed, not only this class's handler,
						// so other subscribers on these controls lose theirs as well.
						Delegate[] delegates = bobserv.GetValuePropertyChangedDelegate();
						if(delegates != null)
						{	
							for(int j=0; j<delegates.Length; j++)
							{
								bobserv.ValuePropertyChanged -= (ValuePropertyChangedEventHandle)delegates[j];
							}
						}
					}
				}
				
				#endregion
				
				#region 准备同胚图计算要用的整合 数据
				//获取所有和公式有关系的控件，并按控件名称排序生成 有序列表
				SortedList<string,Controls.BaseControl> fControls =  AllControls.GetFormulaControls();
				
				//临时缓存和公式有关系的控件名称
				List<string> fControlsKeys = new List<string>();
				// The keys come out in SortedList order, that is, sorted by control name.
				foreach(string key in fControls.Keys)
				{
					fControlsKeys.Add(key);
				}
				
				//缓存公式可引用的名字（数据源项和模版变量的名称）
				List<string> tmpNamesOfRefrences = new List<string>();
				{
					//添加 数据源项的 名称
					for(int i=0; i<ds.DataSourceItems.Count; i++)
					{
						tmpNamesOfRefrences.Add( ds.DataSourceItems[i].Name );
					}
					
					//添加 模版变量的 名称
					for(int i=0; i<tvs.Count; i++)
					{
				  		tmpNamesOfRefrences.Add( tvs[i].Name );
					}
				}
				
				//获取计算控件和公式信息，其格式为：{控件名, 表达式}
				SortedList<string,string> FormulaInfo = new SortedList<string,string>();
				{
					// Only LabelControl instances contribute formulas; a label with an empty
					// Formula is left out, and SortedList.Add throws if two formula labels share a
					// name.
					for(int i=0; i<AllControls.Count; i++)
					{
						if(AllControls[i] is LabelControl)
						{
							LabelControl lc = (LabelControl)AllControls[i];
							if(lc.Formula.Length > 0)
							{
								FormulaInfo.Add(lc.Name, lc.Formula);
							}
							
						}
					}
				}
				#endregion
				
				#region 拓扑图计算绑定关系
				//构造拓扑图计算对象
				TopoAnalysisObjectList tobjs = new TopoAnalysisObjectList();
				
				//由拓扑分析填充的 计算控件 与 公式 的关系，其格式为：{控件名, 表达式}
				Dictionary<string, string> variable_expression_relation = new System.Collections.Generic.Dictionary<string, string>();
				
				//计算、生成被引用顺序
				tobjs.TopoAnalize(fControlsKeys, tmpNamesOfRefrences, FormulaInfo, variable_expression_relation);
				
				//使用拓扑排序算法，对分析结果进行排序
				this.TopoSortedList = tobjs.TopoSort();
				
				//建立 控件名称与控件对象 的联系
				this.TopoSortedControls = new Dictionary<string, BaseControl>();
				{
					// Each sorted node is resolved to its control once here, so later passes look
					// controls up by node name; a repeated node name makes Dictionary.Add throw.
					for(int i=0; i<TopoSortedList.Count; i++)
					{
						this.TopoSortedControls.Add(TopoSortedList[i].NodeName, this.ControlPanel.BaseControlsList.GetControlByName(TopoSortedList[i].NodeName, true));
					}
				}
				
				//为 被引用方 的值改变事件函数添加公式值计算事件
				{
					for(int i=0; i<TopoSortedList.Count; i++)
					{
						// Only nodes with OuterCount above zero get the handler, so only those
						// controls trigger recalculation; the cast requires each such control to
						// implement IBindingDataObservable.
						if(TopoSortedList[i].OuterCount > 0)
						{
							((IBindingDataObservable)this.TopoSortedControls[TopoSortedList[i].NodeName]).ValuePropertyChanged += mValuePropertyChangedEventHandle;
						}
					}
				}
				#endregion

				#region 手动计算一次所有具有公式的控件
				//将所有计算控件的公式计算一遍（利用 词法分析器 执行词法分析）
				Analyzer anslizer = new Analyzer();
				
				//定义 名字 与 数据 之间的 关系类型
				Dictionary<string, ExpressionValue> VariablesInfo = new Dictionary<string, ExpressionValue>();
				
				//词法分析结果 变量
				System.Collections.ArrayList wordInfo = new System.Collections.ArrayList();
				
				//定义变量 缓存词法分析过程中发现的错误信息
				ErrorInfo aInfo = new ErrorInfo();
				
				//计算一次 自动计算的 控件值
				{
			  		// VariablesInfo starts empty and nothing in this method adds to it, while
			  		// wordInfo and aInfo are recreated per formula so tokens and errors do not
			  		// carry over to the next control.
			  		foreach(string controlName in variable_expression_relation.Keys)
			  		{
			  			//清理一些变量
			  			aInfo = new ErrorInfo();
			  			wordInfo = new System.Collections.ArrayList();
			  			
			  			//词法分析计算
			  			if(!anslizer.WordAnalyze(variable_expression_relation[controlName], wordInfo, VariablesInfo, aInfo))
			  			{
			  				string errMsg = "计算控件{0}的公式{1}时，发现公式无法通过词法分析！\r\n错误信息为：{2}；\r\n错误符号信息为：{3}。";
			  				errMsg = string.Format(errMsg, controlName, variable_expression_relation[controlName], aInfo.ErrorMsg, aInfo.ErrorSymbol.ToString());
			  				throw new System.ApplicationException(errMsg);
			  			}
			  			
			  			//执行计算
			  			ExpressionValue ev = anslizer.Caculate(wordInfo, VariablesInfo, aInfo);
			  			
			  			// Results go through SetExpressionValueToOneControl, so a formula with a
			  			// calculation error marks its control instead of writing a value.
			  			this.SetExpressionValueToOneControl(AllControls.GetControlByName(controlName, true), ev, aInfo);
			  		}
				}
				#endregion
			}
			catch(System.Exception ex)
			{
				ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, mClassName + ".SetFormulaBinding() 根据公式定义，设置控件绑定 时出现错误！" + "\r\n" + "错误信息：" + ex.Message);
			}
		}
		
		/// <summary>
		/// Passing a null control makes the handler skip seeding a changed value, so every node is
		/// evaluated from current control values and the data source and template variable
		/// defaults.
		/// </summary>
		public void ReCaculateAllControls()
		{
			try
			{
				this.BindingInfomation_ValuePropertyChanged(new ValuePropertyChangedArgs(null, null));
			}
			catch(System.Exception ex)
			{
				ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, mClassName + ".ReCaculateAllControls() 根据公式定义，重新计算所有控件的值 时出现错误！" + "\r\n" + "错误信息：" + ex.Message);
			}
		}
		
		/// <summary>
		/// Renames a control inside every formula that uses it, in both the graph nodes and the
		/// LabelControl.Formula values, then renames the node and its map key. Failures propagate
		/// wrapped in TMSException with the original as inner exception.
		/// </summary>
		public void UpdateControlBindingName(string oldName, string newName)
		{
			try
			{
				//缓存各节点控件的当前值
				Dictionary<string, ExpressionValue> BindingDataList = new Dictionary<string, ExpressionValue>();
				
				System.Collections.ArrayList words = null;
				
				ErrorInfo errInfo = null;
				
				Analyzer anslizer = new Analyzer();
				
				System.Text.StringBuilder newStr = null;
				
				Symbol symbol = new Symbol();
				
				for(int i=0; i<this.TopoSortedList.Count; i++)
				{
					if(TopoSortedList[i].NodeName.ToUpper() != oldName.ToUpper())
					{
						// The case-insensitive substring test is only a filter: renaming A also
						// matches a formula containing AB, but the token pass below replaces only
						// whole identifiers equal to A.
						if(!string.IsNullOrEmpty(TopoSortedList[i].NodeFormulaString) && TopoSortedList[i].NodeFormulaString.ToUpper().IndexOf(oldName.ToUpper()) >= 0)
						{
							errInfo = new ErrorInfo();
						  	words = new System.Collections.ArrayList();
				  			// BindingDataList holds the values of the nodes before this one, fed
				  			// to WordAnalyze the same way the handler does.
				  			if(!anslizer.WordAnalyze(TopoSortedList[i].NodeFormulaString, words, BindingDataList, errInfo))
				  			{
				  				string errMsg = "计算控件{0}的公式{1}时，发现公式无法通过词法分析！\r\n错误信息为：{2}；\r\n错误符号信息为：{3}。";
				  				errMsg = string.Format(errMsg, this.TopoSortedList[i].NodeName, TopoSortedList[i].NodeFormulaString, errInfo.ErrorMsg, errInfo.ErrorSymbol.ToString());
				  				throw new System.ApplicationException(errMsg);
				  			}
				  			newStr = new System.Text.StringBuilder();
				  			for(int j=0; j<words.Count; j++)
				  			{
				  				symbol = (Symbol)words[j];
				  				// For oldName price and newName cost, the formula PRICE*qty is
				  				// rebuilt as cost*qty, while an identifier price2 stays as it is.
				  				if(symbol.SymbolType == SympolTypes.Identifier && symbol.SymbolString.ToUpper() == oldName.ToUpper())
				  				{
				  					newStr.Append(newName);
				  				}
				  				else
				  				{
				  					newStr.Append(symbol.GetOriginalString());
				  				}
				  			}
				  			
				  			// The node and its LabelControl are both updated so the graph and the
				  			// control's formula stay in step; the cast assumes every formula node
				  			// maps to a LabelControl.
				  			TopoSortedList[i].NodeFormulaString = newStr.ToString();
				  			((LabelControl)TopoSortedControls[TopoSortedList[i].NodeName]).Formula = newStr.ToString();
						}
				  	}
				  	
				  	// Every node's current control value is added under its upper-cased name, in
				  	// list order, so later formulas can be analyzed; the renamed node is still
				  	// entered under its old name.
				  	BindingDataList.Add(this.TopoSortedList[i].NodeName.ToUpper(), this.GetExpressionValueOfOneControl(TopoSortedControls[this.TopoSortedList[i].NodeName]));
				}
				
				for(int i=0; i<this.TopoSortedList.Count; i++)
				{
				  	if(TopoSortedList[i].NodeName.ToUpper() == oldName.ToUpper())
				  	{
				  		this.TopoSortedList[i].NodeName = newName;
				  		// Dictionary keys cannot be changed, so a new map is built in which the
				  		// key matching oldName, compared ignoring case, becomes newName and all
				  		// others are copied.
				  		Dictionary<string, BaseControl> tmpTopoSortedControls = new Dictionary<string, BaseControl>();
				  		foreach(string s in this.TopoSortedControls.Keys)
				  		{
				  			if(s.ToUpper() == oldName.ToUpper())
				  			{
				  				tmpTopoSortedControls.Add(newName, this.TopoSortedControls[s]);
				  			}
				  			else
				  			{
				  				tmpTopoSortedControls.Add(s, this.TopoSortedControls[s]);
				  			}
				  		}
				  		this.TopoSortedControls = tmpTopoSortedControls;
				  		break;
				  	}
				  	else
				  	{
				  		// Only nodes before the renamed one get their successor lists patched,
				  		// because the loop stops at the renamed node; if oldName matches no node,
				  		// every node is patched.
				  		this.TopoSortedList[i].UpdateSuccessorNodeList(oldName, newName);
				  	}
				}
			}
			catch(System.Exception ex)
			{
				throw new TMS.Common.AppException.TMSException(mClassName + ".UpdateControlBindingName() 更新控件的绑定名称 时出现错误！"+"\r\n"+"错误信息："+ex.Message, ex);
			}

		}
		
		/// <summary>
		/// Returns true when the named node has OuterCount above zero, or when any node's formula
		/// tokens contain the name as an identifier, comparing case-insensitively; otherwise false.
		/// </summary>
		public bool ControlBeRefrenced(string identifier)
		{
			try
			{
				Symbol sp = new Symbol();
				for(int i=0; i<this.TopoSortedList.Count; i++)
				{
					if(TopoSortedList[i].NodeName.ToUpper() == identifier.ToUpper() && this.TopoSortedList[i].OuterCount > 0)
					{
						return true;
					}
					
					for(int j=0; j<this.TopoSortedList[i].NodeFormulaSymbolList.Count; j++)
					{
						sp = (Symbol)TopoSortedList[i].NodeFormulaSymbolList[j];
						
						if(sp.SymbolType == SympolTypes.Identifier && sp.SymbolString.ToUpper() == identifier.ToUpper())
						{
							return true;
						}
					}
				}
				
				return false;
			}
			catch(System.Exception ex)
			{
				throw new TMS.Common.AppException.TMSException(mClassName + ".ControlBeRefrenced() 判断指定的控件是否被公式所引用 时出现错误！"+"\r\n"+"错误信息："+ex.Message, ex);
			}
		}
		
		/// <summary>
		/// Collects the LabelControls whose formulas directly reference the given name, comparing
		/// case-insensitively; the result is empty when nothing references it.
		/// </summary>
		public List<LabelControl> GetRefrenceControls(string identifier)
		{
			try
			{
				List<LabelControl> rcs = new List<LabelControl>();
				
				Symbol sp = new Symbol();
				
				for(int i=0; i<TopoSortedList.Count; i++)
				{	
					// On reaching the identifier's own node, its successors are taken as the
					// referencing controls and the scan stops; nodes before it are checked by
					// formula tokens, and if no node has the name, every formula is scanned.
					if(TopoSortedList[i].NodeName.ToUpper() == identifier.ToUpper())
					{
						foreach(string nodeName in TopoSortedList[i].SuccessorNodeList.Keys)
						{
							rcs.Add((LabelControl)this.TopoSortedControls[nodeName]);
						}
						
						break;
					}
					
					for(int j=0; j<TopoSortedList[i].NodeFormulaSymbolList.Count; j++)
					{
						sp = (Symbol)TopoSortedList[i].NodeFormulaSymbolList[j];
						
						if(sp.SymbolType == SympolTypes.Identifier && sp.SymbolString.ToUpper() == identifier.ToUpper())
						{
							rcs.Add((LabelControl)this.TopoSortedControls[TopoSortedList[i].NodeName]);
							// One matching token is enough, and the break keeps a control from
							// being added once per occurrence.
							break;
						}
					}
				}
				
				return rcs;
			}
			catch(System.Exception ex)
			{
				throw new TMS.Common.AppException.TMSException(mClassName + ".GetRefrenceControls() 获取 直接 通过公式引用了指定控件的控件 时出现错误！"+"\r\n"+"错误信息："+ex.Message, ex);
			}
		}
		
		
		#region 绑定关系 值改变事件
		/// <summary>
		/// Recomputes every formula in list order, starting from the changed control's value, the
		/// data source and template variable defaults, and the current values of source controls.
		/// </summary>
		private void BindingInfomation_ValuePropertyChanged(ValuePropertyChangedArgs e)
		{	
			try
			{
				//按公式重新计算一次
				Dictionary<string, ExpressionValue> BindingDataList = new Dictionary<string, ExpressionValue>();
				
				if(e.Control != null)
				{
					BindingDataList.Add(e.Control.Name.ToUpper(), this.GetExpressionValueOfOneControl(e.Control));
				}
				
				// Data source items and template variables enter with their DefaultValue under
				// upper-cased names; a name repeated ignoring case, including the changed
				// control's, makes Add throw and the pass ends in the catch.
				for(int i=0; i<this.ControlPanel.DataSource.DataSourceItems.Count; i++)
				{
					BindingDataList.Add(this.ControlPanel.DataSource.DataSourceItems[i].Name.ToUpper(), new ExpressionValue(this.ControlPanel.DataSource.DataSourceItems[i].DataType, this.ControlPanel.DataSource.DataSourceItems[i].DefaultValue));
				}
				
				for(int i=0; i<this.ControlPanel.TemplateVariables.Count; i++)
				{
					BindingDataList.Add(this.ControlPanel.TemplateVariables[i].Name.ToUpper(), new ExpressionValue(this.ControlPanel.TemplateVariables[i].DataType, this.ControlPanel.TemplateVariables[i].DefaultValue));
				}
				
				Analyzer anslizer = new Analyzer();
				
				System.Collections.ArrayList words = null;
				
				ErrorInfo errInfo = null;
				
				ExpressionValue ev;
				
				for(int i=0; i<this.TopoSortedList.Count; i++)
				{
					//刚刚已经被变更过的控件就不需要重复一次
					if(BindingDataList.ContainsKey(TopoSortedList[i].NodeName.ToUpper()))
					{
						continue;
					}
					
					//如果是个源节点（即最基础最终的节点，表示一个具体的数据），则并不需要通过公式来获取它的值，而直接通过直接计算控件的值来获取它
		  			if(TopoSortedList[i].EnterCountCopy == 0 && string.IsNullOrEmpty(TopoSortedList[i].NodeFormulaString))
		  			{
		  				BindingDataList.Add(TopoSortedList[i].NodeName.ToUpper(), this.GetExpressionValueOfOneControl(this.TopoSortedControls[TopoSortedList[i].NodeName]));
		  				continue;
		  			}
		  			
					errInfo = new ErrorInfo();
		  			words = new System.Collections.ArrayList();
		  			// Because the list is in dependency order, each node this formula names has
		  			// already been added to BindingDataList before it is analyzed.
		  			if(!anslizer.WordAnalyze(TopoSortedList[i].NodeFormulaString, words, BindingDataList, errInfo))
		  			{
		  				string errMsg = "计算控件{0}的公式{1}时，发现公式无法通过词法分析！\r\n错误信息为：{2}；\r\n错误符号信息为：{3}。";
		  				errMsg = string.Format(errMsg, this.TopoSortedList[i].NodeName, TopoSortedList[i].NodeFormulaString, errInfo.ErrorMsg, errInfo.ErrorSymbol.ToString());
		  				throw new System.ApplicationException(errMsg);
		  			}

					ev = anslizer.Caculate(words, BindingDataList, errInfo);

		  			// The result is stored even when errInfo records an error, so dependents still
		  			// see a value while this control is marked as a calculation error.
		  			BindingDataList.Add(this.TopoSortedList[i].NodeName.ToUpper(), ev);
		  			
		  			this.SetExpressionValueToOneControl(TopoSortedControls[this.TopoSortedList[i].NodeName], ev, errInfo);
				}
			}
			catch(System.Exception ex)
			{
				// An error ends the pass and is only logged, so controls after the failing node
				// keep their old values.
				ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, mClassName + ".BindingInfomation_ValuePropertyChanged() 处理主动方控件的值改变事件 时出现错误！" + "\r\n" + "错误信息：" + ex.Message);
			}
		}		
		#endregion
		
		/// <summary>
		/// Dispatches on the TypeIdentity string rather than the runtime type, then casts; any
		/// other identity throws ApplicationException.
		/// </summary>
		private ExpressionValue GetExpressionValueOfOneControl(BaseControl control)
		{
			//文本框
			if(control.TypeIdentity == "Text")
			{
				return new ExpressionValue(((TextControl)control).Text);
			}
			//金额框
			if(control.TypeIdentity == "Currency")
			{
				return new ExpressionValue(((CurrencyControl)control).Value);
			}
			//数字框
			if(control.TypeIdentity == "Number")
			{
				NumberControl nc = (NumberControl)control;
				// With no decimal places the value is passed as an integer; Convert.ToInt32 rounds
				// ties to even for decimal or double input, so 2.5 becomes 2 and 3.5 becomes 4.
				if(nc.DecimalPlaces == 0)
				{
					return new ExpressionValue(System.Convert.ToInt32(nc.Value));
				}
				else
				{
					return new ExpressionValue(nc.Value);
				}
			}
			//标签框
			if(control.TypeIdentity == "Label")
			{
				return new ExpressionValue(((LabelControl)control).Text);
			}
			//日期框
			if(control.TypeIdentity == "Date")
			{
				return new ExpressionValue(((DateControl)control).Date);
			}
			//组合框
			if(control.TypeIdentity == "ComboBox")
			{
				return new ExpressionValue(((ComboBoxControl)control).Text);
			}
			
			throw new System.ApplicationException("获取指定控件的值时，遇到未处理的控件类型：" + control.GetType().FullName);
		}
		
		/// <summary>
		/// Writes go through the setters named WithoutValueChangedEvent rather than the plain
		/// properties; the handler is subscribed to these controls' ValuePropertyChanged, so a
		/// write that raised it would start another pass.
		/// </summary>
		private void SetExpressionValueToOneControl(BaseControl control, ExpressionValue ev, ErrorInfo ei)
		{
			if(control.TypeIdentity == "Text")
			{
				if(ei.HaveErrorInfo())
				{
					((TextControl)control).SetCaculateError();
				}
				else
				{
					((TextControl)control).SetTextWithoutValueChangedEvent(ev.GetValueOfTextStyle());
				}
				return;
			}
			
			if(control.TypeIdentity == "Number")
			{
				if(ei.HaveErrorInfo())
				{
					((NumberControl)control).SetCaculateError();
				}
				else
				{
					((NumberControl)control).SetValueWithoutValueChangedEvent(ev.GetValueOfDecimalStyle());
				}
				return;
			}
			
			if(control.TypeIdentity == "Currency")
			{
				if(ei.HaveErrorInfo())
				{
					((CurrencyControl)control).SetCaculateError();
				}
				else
				{
					((CurrencyControl)control).SetValueWithoutValueChangedEvent(ev.GetValueOfDecimalStyle());
				}
				return;
			}
			
			if(control.TypeIdentity == "Label")
			{
				if(ei.HaveErrorInfo())
				{
					((LabelControl)control).SetCaculateError();
				}
				else
				{
					((LabelControl)control).SetTextWithoutValueChangedEvent(ev.GetValueOfTextStyle());
				}
				return;
			}
			
			if(control.TypeIdentity == "ComboBox")
			{
				if(ei.HaveErrorInfo())
				{
					((ComboBoxControl)control).SetCaculateError();
				}
				else
				{
					((ComboBoxControl)control).SetTextWithoutValueChangedEvent(ev.GetValueOfTextStyle());
				}
				return;
			}

			// Date controls take DateValue directly instead of a text or decimal conversion.
			if(control.TypeIdentity == "Date")
			{
				if(ei.HaveErrorInfo())
				{
					((DateControl)control).SetCaculateError();
				}
				else
				{
					((DateControl)control).SetDateWithoutValueChangedEvent(ev.DateValue);
				}
				return;
			}
			
			// Any TypeIdentity not listed above throws, which the calling method catches and logs.
			throw new System.ApplicationException("为指定控件赋值时，遇到未处理的控件类型：" + control.GetType().FullName);
		}
	}
}
