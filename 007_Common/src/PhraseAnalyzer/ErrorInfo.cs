/*
 * Holds the details of one error: its kind, a message, a start position and the symbol involved.
 * The parameterless constructor and SetNoErrorInfo put the object into the same cleared state:
 * NoError, an empty message, position -1 and a NoneType symbol. HaveErrorInfo looks only at the
 * kind, so a message or position set without a kind other than NoError still counts as no error.
 * ToString builds a three-line text from the kind's display name, the message and the position,
 * but leaves out the symbol. The object is mutable, so one instance can be cleared and filled
 * again through the setters.
 */
namespace NordaTor.Common.Expression.PhraseAnalyzer
{
	/// <summary>
	/// 错误信息
	/// </summary>
	public class ErrorInfo
	{
		#region 属性
		private ErrorInfoTypes mErrorInfoType;
		/// <summary>
		/// 错误类型。
		/// </summary>
		public ErrorInfoTypes ErrorInfoType
		{
			get
			{
				return this.mErrorInfoType;
			}
			set
			{
				this.mErrorInfoType = value;
			}
		}

		private string mErrorMsg;
		/// <summary>
		/// 错误说明。
		/// </summary>
		public string ErrorMsg
		{
			get
			{
				return this.mErrorMsg;
			}
			set
			{
				this.mErrorMsg = value;
			}
		}
		
		/// <summary>
		/// Set to -1 in the cleared state, so -1 here goes together with NoError.
		/// </summary>
		private int mErrorStartPosition;
		/// <summary>
		/// 错误起始位置。
		/// </summary>
		public int ErrorStartPosition
		{
			get
			{
				return this.mErrorStartPosition;
			}
			set
			{
				this.mErrorStartPosition = value;
			}
		}

		/// <summary>
		/// The parameterless constructor, SetNoErrorInfo and the three-argument SetErrorInfo always
		/// put a fresh NoneType symbol here; the four-argument constructor and overload store
		/// whatever symbol they are given.
		/// </summary>
		private Symbol mErrorSymbol;
		/// <summary>
		/// 错误符号
		/// </summary>
		public Symbol ErrorSymbol
		{
			get
			{
				return this.mErrorSymbol;
			}
			set
			{
				this.mErrorSymbol = value;
			}
		}

		#endregion

		#region 构造函数
		/// <summary>
		/// 构造函数
		/// </summary>
		public ErrorInfo()
		{
			// These values must stay the same as in SetNoErrorInfo, since both describe the
			// cleared state.
			this.mErrorInfoType = ErrorInfoTypes.NoError;
			this.mErrorMsg = "";
			this.mErrorStartPosition = -1;
			this.mErrorSymbol = new Symbol(SympolTypes.NoneType,"");
		}

		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="errorInfoType">错误类型</param>
		/// <param name="errorMsg">错误说明</param>
		/// <param name="errorStartPosition">错误起始位置</param>
		/// <param name="errorSymbol">错误符号</param>
		public ErrorInfo(ErrorInfoTypes errorInfoType,string errorMsg,int errorStartPosition,Symbol errorSymbol)
		{
			this.mErrorInfoType = errorInfoType;
			this.mErrorMsg = errorMsg;
			this.mErrorStartPosition = errorStartPosition;
			this.mErrorSymbol = errorSymbol;
		}

		#endregion

		#region 方法
		/// <summary>
		/// 设置为无错误
		/// </summary>
		public void SetNoErrorInfo()
		{
			this.mErrorInfoType = ErrorInfoTypes.NoError;
			this.mErrorMsg = "";
			this.mErrorStartPosition = -1;
			this.mErrorSymbol = new Symbol(SympolTypes.NoneType,"");
		}

		/// <summary>
		/// 设置错误
		/// </summary>
		/// <param name="errorInfoType">错误类型</param>
		/// <param name="errorMsg">错误说明</param>
		/// <param name="errorStartPosition">错误起始位置</param>
		public void SetErrorInfo(ErrorInfoTypes errorInfoType,string errorMsg,int errorStartPosition)
		{
			this.mErrorInfoType = errorInfoType;
			this.mErrorMsg = errorMsg;
			this.mErrorStartPosition = errorStartPosition;
			// Any symbol from an earlier error is replaced, not kept, when this overload is used.
			this.mErrorSymbol = new Symbol(SympolTypes.NoneType,"");
		}

		/// <summary>
		/// 设置错误
		/// </summary>
		/// <param name="errorInfoType">错误类型</param>
		/// <param name="errorMsg">错误说明</param>
		/// <param name="errorStartPosition">错误起始位置</param>
		/// <param name="errorSymbol">错误符号</param>
		public void SetErrorInfo(ErrorInfoTypes errorInfoType,string errorMsg,int errorStartPosition,Symbol errorSymbol)
		{
			this.mErrorInfoType = errorInfoType;
			this.mErrorMsg = errorMsg;
			this.mErrorStartPosition = errorStartPosition;
			this.mErrorSymbol = errorSymbol;
		}


		/// <summary>
		/// 是否有错误。
		/// </summary>
		/// <returns>若存在错误则返回true，否则返回false。</returns>
		public bool HaveErrorInfo()
		{
			// Only the kind decides; the message, position and symbol are not checked.
			return !(this.ErrorInfoType == ErrorInfoTypes.NoError);
		}


		/// <summary>
		/// 取存有错误信息的文本。
		/// </summary>
		/// <returns>存有错误信息的文本。</returns>
		public override string ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			// For example, a DivideByZero error at position 7 gives its display name, the message
			// and 7, each on its own line ending in CRLF.
			sb.Append("错误类型：").Append(this.GetErrorTypeName()).Append("\r\n");
			sb.Append("错误说明：").Append(this.ErrorMsg).Append("\r\n");
			sb.Append("错误位置：").Append(this.ErrorStartPosition).Append("\r\n");

			return sb.ToString();
		}

		/// <summary>
		/// 取错误类型名称。
		/// </summary>
		/// <returns>错误类型名称。</returns>
		private string GetErrorTypeName()
		{
			switch(this.ErrorInfoType)
			{
				case ErrorInfoTypes.NoError:
					return "无错误";
				case ErrorInfoTypes.UnknownIdentify:
					return "不可识别的标识符";
				case ErrorInfoTypes.TypeError:
					return "类型错误";
				case ErrorInfoTypes.MachingError:
					return "界限符匹配错误";
				case ErrorInfoTypes.NoLeftBracket:
					return "缺少左括号";
				case ErrorInfoTypes.MissingParameter:
					return "缺少参数";
				case ErrorInfoTypes.MissingComma:
					return "缺少逗号";
				case ErrorInfoTypes.ErrorChar:
					return "非法字符";
				case ErrorInfoTypes.ErrorFormat:
					return "格式错误";
				case ErrorInfoTypes.ErrorEndChar:
					return "错误的结束字符";
				case ErrorInfoTypes.ErrorEnd:
					return "非正常结束";
				case ErrorInfoTypes.NoRightBracket:
					return "没有右括号";
				case ErrorInfoTypes.ParaTypeError:
					return "参数类型错误";
				case ErrorInfoTypes.DivideByZero:
					return "试图除以0";
				case ErrorInfoTypes.OtherError:
					return "其他错误";
				case ErrorInfoTypes.UnknownChar:
					return "不可识别的字符";
				// A kind with no case here yields an empty name, so the first line of ToString
				// then ends straight after its label.
				default:
					return "";
			}
		}
		#endregion
	}
}
