/*
 * Holds one expression value as a type tag plus one field for each kind (integer, decimal,
 * boolean, string, DateTimeEx), along with an error flag. The typed constructors and property
 * setters write one field and switch the tag, so the tag names the field in use while the others
 * keep whatever they held. The text constructor parses a string into the field for the requested
 * type and turns a conversion failure into the error flag instead of an exception.
 * GetValueOfTextStyle and GetValueOfDecimalStyle check that flag first and then read the field
 * chosen by the tag. The static helpers map between tags, display names and CLR types.
 */
using System;
using NordaTor.Utility.DateTimeEx;

namespace NordaTor.Common.Expression.PhraseAnalyzer
{
	/// <summary>
	/// 公式值结构。类型包括整数、实数、字符串、日期、逻辑。
	/// </summary>
	public struct ExpressionValue
	{
		#region	属性

		/// <summary>
		/// Read-only from outside; it changes only through the constructors and the typed setters.
		/// </summary>
		private ExpressionValueTypes mExpressionValueType;
		/// <summary>
		/// 公式项类型。
		/// </summary>
		public ExpressionValueTypes ExpressionValueType
		{
			get
			{
				return this.mExpressionValueType;
			}
		}
		
		private int mIntegerValue;
		/// <summary>
		/// 整数值。
		/// </summary>
		public int IntegerValue
		{
			get
			{
				return this.mIntegerValue;
			}
			set
			{
				this.mIntegerValue = value;
				// Each typed setter retags the value but leaves IsErrorValue as it was. Because
				// this is a struct, setting a property on a copy, such as one returned by a
				// property or indexer, does not change the original.
				this.mExpressionValueType = ExpressionValueTypes.Integer;
			}
		}

		private decimal mDecimalValue;
		/// <summary>
		/// 实数值。
		/// </summary>
		public decimal DecimalValue
		{
			get
			{
				return this.mDecimalValue;
			}
			set
			{
				this.mDecimalValue = value;
				this.mExpressionValueType = ExpressionValueTypes.Decimal;
			}
		}
		
		private bool mBooleanValue;
		/// <summary>
		/// 逻辑值。
		/// </summary>
		public bool BooleanValue
		{
			get
			{
				return this.mBooleanValue;
			}
			set
			{
				this.mBooleanValue = value;
				this.mExpressionValueType = ExpressionValueTypes.Boolean;
			}
		}
		
		private string mStringValue;
		/// <summary>
		/// 字符串值。
		/// </summary>
		public string StringValue
		{
			get
			{
				return this.mStringValue;
			}
			set
			{
				this.mStringValue = value;
				this.mExpressionValueType = ExpressionValueTypes.String;
			}
		}
		
		private DateTimeEx mDateTimeValue;
		/// <summary>
		/// 日期值。
		/// </summary>
		public DateTimeEx DateValue
		{
			get
			{
				return this.mDateTimeValue;
			}
			set
			{
				this.mDateTimeValue = value;
				this.mExpressionValueType = ExpressionValueTypes.Date;
			}
		}

		private bool mIsErrorValue;
		/// <summary>
		/// 是否是错误值
		/// </summary>
		public bool IsErrorValue
		{
			get
			{
				return this.mIsErrorValue;
			}
			set
			{
				this.mIsErrorValue = value;
			}
		}
		#endregion 属性

		#region	构造函数
		/// <summary>
		/// 构造函数。
		/// </summary>
		/// <param name="integerValue">整数值。</param>
		public ExpressionValue(int integerValue)
		{
			// A struct constructor must assign every field, so each constructor sets all of them.
			// The non-date constructors put DateTimeEx.Now into the date field, so ToString shows
			// the current time for those values.
			this.mExpressionValueType = ExpressionValueTypes.Integer;
			this.mIntegerValue = integerValue;
			this.mDecimalValue = 0;
			this.mBooleanValue = false;
			this.mDateTimeValue = DateTimeEx.Now;
			this.mStringValue = "";

			this.mIsErrorValue = false;
		}
		
		/// <summary>
		/// 构造函数。
		/// </summary>
		/// <param name="decimalValue">实数值。</param>
		public ExpressionValue(decimal decimalValue)
		{
			this.mExpressionValueType = ExpressionValueTypes.Decimal;
			this.mDecimalValue = decimalValue;
			this.mIntegerValue = 0;
			this.mBooleanValue = false;
			this.mDateTimeValue = DateTimeEx.Now;
			this.mStringValue = "";

			this.mIsErrorValue = false;
		}

		/// <summary>
		/// 构造函数。
		/// </summary>
		/// <param name="boolValue">逻辑值。</param>
		public ExpressionValue(bool boolValue)
		{
			this.mExpressionValueType = ExpressionValueTypes.Boolean;
			this.mBooleanValue = boolValue;
			this.mIntegerValue = 0;
			this.mDecimalValue = 0;
			this.mDateTimeValue = DateTimeEx.Now;
			this.mStringValue = "";

			this.mIsErrorValue = false;
		}

		/// <summary>
		/// 构造函数。
		/// </summary>
		/// <param name="stringValue">字符串值。</param>
		public ExpressionValue(string stringValue)
		{
			this.mExpressionValueType = ExpressionValueTypes.String;
			this.mStringValue = stringValue;
			this.mIntegerValue = 0;
			this.mDecimalValue = 0;
			this.mBooleanValue = false;
			this.mDateTimeValue = DateTimeEx.Now;

			this.mIsErrorValue = false;
		}

		/// <summary>
		/// 构造函数。
		/// </summary>
		/// <param name="datetimeValue">日期值。</param>
		public ExpressionValue(DateTimeEx datetimeValue)
		{
			this.mExpressionValueType = ExpressionValueTypes.Date;
			this.mDateTimeValue = datetimeValue;
			this.mIntegerValue = 0;
			this.mDecimalValue = 0;
			this.mBooleanValue = false;
			this.mStringValue = "";

			this.mIsErrorValue = false;
		}

		/// <summary>
		/// 构造函数。
		/// </summary>
		/// <param name="expressionValueType">公式值类型。</param>
		public ExpressionValue(ExpressionValueTypes expressionValueType)
		{
			// With only a tag given, every field holds zero, false or an empty string. With the
			// Null tag, the text form is "" and the decimal form is 0.
			this.mExpressionValueType = expressionValueType;
			this.mIntegerValue = 0;
			this.mDecimalValue = 0;
			this.mBooleanValue = false;
			this.mDateTimeValue = DateTimeEx.Now;
			this.mStringValue = "";

			this.mIsErrorValue = false;
		}

		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="expressionValueType">公式值类型</param>
		/// <param name="valueOfTextStyle">文本类型值</param>
		public ExpressionValue(ExpressionValueTypes expressionValueType, string valueOfTextStyle)
		{
			// The fields get their defaults before parsing, so on failure the field for the
			// requested type holds zero, false or an empty string.
			this.mExpressionValueType = expressionValueType;
			this.mIntegerValue = 0;
			this.mDecimalValue = 0;
			this.mBooleanValue = false;
			this.mDateTimeValue = DateTimeEx.Now;
			this.mStringValue = "";

			try
			{
				// For example, (Decimal, "3.5") stores 3.5m, and (Boolean, "True") stores true.
				// The Null tag and any unlisted tag match no case and end as a non-error value
				// with default fields.
				switch(this.mExpressionValueType)
				{
					case ExpressionValueTypes.Integer:
						this.mIntegerValue = Convert.ToInt32(valueOfTextStyle);
						break;
					case ExpressionValueTypes.Decimal:
						this.mDecimalValue = Convert.ToDecimal(valueOfTextStyle);
						break;
					case ExpressionValueTypes.String:
						this.mStringValue = valueOfTextStyle;
						break;
					case ExpressionValueTypes.Boolean:
						this.mBooleanValue = Convert.ToBoolean(valueOfTextStyle);
						break;
					case ExpressionValueTypes.Date:
						this.mDateTimeValue = new DateTimeEx(valueOfTextStyle);
						break;
				}
			}
			catch
			{
				// Any conversion exception lands here. For example, (Integer, "abc") or (Boolean,
				// "1") keeps its requested tag and its default field, but IsErrorValue becomes
				// true.
				this.mIsErrorValue = true;
				return;
			}
			
			this.mIsErrorValue = false;
		}
		
		#endregion 构造函数

		#region	方法
		
		#region 函数
		/// <summary>
		/// 获取相应的文本样式的值
		/// </summary>
		/// <returns></returns>
		public string GetValueOfTextStyle()
		{
			// The error check comes before the tag, so an error value of any type gives the same
			// marker text.
			if(this.IsErrorValue)
			{
				return "!#Error#!";
			}

			switch(this.ExpressionValueType)
			{
				case ExpressionValueTypes.Boolean:
					return this.BooleanValue.ToString();
				case ExpressionValueTypes.Decimal:
					return this.DecimalValue.ToString();
				case ExpressionValueTypes.Integer:
					return this.IntegerValue.ToString();
				case ExpressionValueTypes.String:
					return this.StringValue;
				case ExpressionValueTypes.Date:
					// Dates use a DateTimeEx format member here, while GetDefaultValueOfTextStyle
					// uses the plain ToString, so the two texts for a date need not match.
					return this.DateValue.ToString(DateTimeExFormats.yyyy_MM_dd);
				case ExpressionValueTypes.Null:
					return "";
				default:
					return "";
			}
		}

		/// <summary>
		/// 获取相应的decimal样式的值
		/// </summary>
		/// <returns></returns>
		public decimal GetValueOfDecimalStyle()
		{
			if(this.IsErrorValue)
			{
				// A real value of -1 gives the same result, so callers that need to tell them
				// apart must check IsErrorValue first.
				return -1;
			}

			switch(this.ExpressionValueType)
			{
				case ExpressionValueTypes.Boolean:
					return this.BooleanValue?1:0;
				case ExpressionValueTypes.Decimal:
					return this.DecimalValue;
				case ExpressionValueTypes.Integer:
					return this.IntegerValue;
				case ExpressionValueTypes.String:
					// The string is converted only when IsNumeric accepts it. For example, "12.5"
					// gives 12.5 and "abc" gives 0.
					if(Microsoft.VisualBasic.Information.IsNumeric(this.StringValue))
					{
						return Convert.ToDecimal(this.StringValue);
					}
					else
					{
						return 0;
					}
				case ExpressionValueTypes.Date:
					// Dates have no numeric form here and give 0, as Null and unknown tags do.
					return 0;
				case ExpressionValueTypes.Null:
					return 0;
				default:
					return 0;
			}
		}
		/// <summary>
		/// String
		/// </summary>
		/// <returns></returns>
		public override String ToString()
		{
			// Every field is printed whatever the tag is, and IsErrorValue is not included.
			string message="ExpressionValueType：{0}；IntegerValue：{1}；DecimalValue：{2}；BooleanValue：{3}；StringValue：{4}；DateValue：{5}";
			object[] s = new object[]{this.ExpressionValueType,this.IntegerValue,this.DecimalValue,this.BooleanValue,this.StringValue,this.DateValue};
			return string.Format(message,s);
		}
		#endregion 函数

		#region 与字符串互转
		/// <summary>
		/// 取得名称。
		/// </summary>
		/// <param name="expressionValueTypes">公式项类型。</param>
		/// <returns>名称。</returns>
		public static string GetTypeName(ExpressionValueTypes	expressionValueTypes)
		{
			switch(expressionValueTypes)
			{
				case ExpressionValueTypes.Decimal:
					return "实数";
				case ExpressionValueTypes.Integer:
					return "整数";
				case ExpressionValueTypes.String:
					return "字符串";
				case ExpressionValueTypes.Date:
					return "日期";
				case ExpressionValueTypes.Boolean:
					return "逻辑";
				case ExpressionValueTypes.Null:
					return "未知";
				default:
					return "";
			}
		}

		/// <summary>
		/// 取得所有类型名称。
		/// </summary>
		/// <returns>名称。</returns>
		public static string[] GetAllTypeName()
		{
			// The Null type's name is not in this list, so only the five concrete types are
			// offered, and each of them maps back through GetTypeByName.
			return new String[]{"实数","整数","字符串","逻辑","日期"};
		}

		/// <summary>
		/// 由名称取得类型。
		/// </summary>
		/// <param name="name">名称。</param>
		/// <returns>类型。</returns>
		public static ExpressionValueTypes GetTypeByName(string name)
		{
			// The comparison is exact and case-sensitive. Any other string, including the name
			// GetTypeName returns for Null, falls through to Null.
			if(name=="实数")
				return ExpressionValueTypes.Decimal;
			else if(name=="整数")
				return ExpressionValueTypes.Integer;
			else if(name=="字符串")
				return ExpressionValueTypes.String;
			else if(name=="逻辑")
				return ExpressionValueTypes.Boolean;
			else if(name=="日期")
				return ExpressionValueTypes.Date;
			else
				return ExpressionValueTypes.Null;
		}

		/// <summary>
		/// 由.Net类型名取得属性值类型。
		/// </summary>
		/// <param name="type">.Net类型名。</param>
		/// <returns>属性值类型。</returns>
		public static ExpressionValueTypes GetTypeByType(Type type)
		{
			// The match is on the FullName string. Double and Single both become Decimal, and
			// Int16 and Int32 both become Integer. Any other type, such as Int64 or a nullable
			// wrapper, yields Null.
			if(type.FullName == "System.Decimal")
				return ExpressionValueTypes.Decimal;
			else if(type.FullName == "System.Double")
				return ExpressionValueTypes.Decimal;
			else if(type.FullName == "System.Single")
				return ExpressionValueTypes.Decimal;
			else if(type.FullName == "System.String")
				return ExpressionValueTypes.String;
			else if(type.FullName == "System.Int32")
				return ExpressionValueTypes.Integer;
			else if(type.FullName == "System.Int16")
				return ExpressionValueTypes.Integer;
			else if(type.FullName == "System.DateTime")
				return ExpressionValueTypes.Date;
			else if(type.FullName == "System.Boolean")
				return ExpressionValueTypes.Boolean;
			else
				return ExpressionValueTypes.Null;
		}

		/// <summary>
		/// 获取默认数值类型的公式值类型
		/// </summary>
		/// <param name="expressionValueTypes">公式值类型</param>
		/// <returns>默认值</returns>
		public static string GetDefaultValueOfTextStyle(ExpressionValueTypes	expressionValueTypes)
		{
			// The defaults for Decimal, Integer and Boolean ("0", "0", "false") parse without
			// error through the text constructor's Convert calls. The Date default is taken from
			// the current time, so it differs from call to call.
			switch(expressionValueTypes)
			{
				case ExpressionValueTypes.Decimal:
					return "0";
				case ExpressionValueTypes.Integer:
					return "0";
				case ExpressionValueTypes.String:
					return "";
				case ExpressionValueTypes.Date:
					return DateTimeEx.Now.ToString();
				case ExpressionValueTypes.Boolean:
					return "false";
				case ExpressionValueTypes.Null:
					return "";
				default:
					return "";
			}
		}
		#endregion 与字符串互转

		#endregion 方法
	}
}
