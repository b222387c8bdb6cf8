/*
 * Holds three text-format settings (auto font size, indent and distributed word spacing) on top of
 * the label property set. Each setting is kept as a value plus a Defined flag and a Changed flag,
 * and assigning the value through its public property raises the Changed flag.
 * SetPropertyUnchanged clears those flags after the base clears its own. GetCloneControlProperty
 * supplies a blank instance that CustomClone fills with all nine fields once the base has copied
 * the inherited ones. SetReleateControlType ties the property set to TextControl.
 */
using System;
using System.Xml.Serialization;

using NordaTor.TMS.Common.AppException;
using NordaTor.TMS.Common.ControlPropertyManage.PropertyAttributeHelper;
using NordaTor.TMS.Common.Controls;
using System.ComponentModel;

namespace NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis
{
	[Serializable]
	public class TextControlProperty : LabelControlProperty, System.ICloneable
	{
		#region 字段

		/// <summary>
		/// Each setting uses three fields: the value, a Defined flag that is changed only through
		/// its public property, and a Changed flag that the value setter raises.
		/// </summary>
		private bool mWordDisperse;
		private bool mWordDisperseDefined;
		private bool mWordDisperseChanged;

		private bool mAutoFontSize;
		private bool mAutoFontSizeDefined;
		private bool mAutoFontSizeChanged;

		private int mIndent;
		private bool mIndentDefined;
		private bool mIndentChanged;
		#endregion

		#region 属性

		[System.ComponentModel.DefaultValue(false)]
		[PropertyAttributeHelper.PropertyOrder(151)]
		[System.ComponentModel.Description("自动调整字体。")]
		[TypeConverter(typeof( ControlPropertyManage.PropertyConvertType.AutoConvertToTrueFalseConvert))]
		[System.ComponentModel.Category("	格式")]
		[PropertyAttributeHelper.ChinesePropertyName("自动调整字体")]
		public bool AutoFontSize
		{
			get
			{
				return mAutoFontSize;
			}
			set
			{
				// The Changed flag is raised on every assignment, even when the new value equals
				// the old one.
				mAutoFontSize = value; 
				mAutoFontSizeChanged = true;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public bool AutoFontSizeDefined
		{
			get
			{
				return mAutoFontSizeDefined;
			}
			set
			{
				mAutoFontSizeDefined = value;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public bool AutoFontSizeChanged
		{
			get
			{
				return mAutoFontSizeChanged;
			}
			set
			{
				mAutoFontSizeChanged = value;
			}
		}


		[System.ComponentModel.Description("在文本前增加指定数量的缩进空格。")]
		[PropertyAttributeHelper.ChinesePropertyName("缩进空格")]
		[System.ComponentModel.Category("	格式")]
		[PropertyAttributeHelper.PropertyOrder(152)]
		[System.ComponentModel.DefaultValue(0)]
		public int Indent
		{
			get
			{
				return mIndent;
			}
			set
			{
				// No range check is made, so zero, negative or very large counts are stored as
				// given.
				mIndent = value; 
				mIndentChanged = true;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public bool IndentDefined
		{
			get
			{
				return mIndentDefined;
			}
			set
			{
				mIndentDefined = value;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public bool IndentChanged
		{
			get
			{
				return mIndentChanged;
			}
			set
			{
				mIndentChanged = value;
			}
		}

		[TypeConverter(typeof(ControlPropertyManage.PropertyConvertType.AutoConvertToTrueFalseConvert))]
		[PropertyAttributeHelper.ChinesePropertyName("文字分散对齐")]
		[System.ComponentModel.Description("文字分散对齐。")]
		[System.ComponentModel.Category("	格式")]
		[PropertyAttributeHelper.PropertyOrder(153)]
		[System.ComponentModel.DefaultValue(false)]
		public bool WordDisperse
		{
			get
			{
				return mWordDisperse;
			}
			set
			{
				mWordDisperse = value;
				mWordDisperseChanged = true;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public bool WordDisperseDefined
		{
			get
			{
				return mWordDisperseDefined;
			}
			set
			{
				mWordDisperseDefined = value;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public bool WordDisperseChanged
		{
			get
			{
				return mWordDisperseChanged;
			}
			set
			{
				mWordDisperseChanged = value;
			}
		}


		
		/// <summary>
		/// Overridden only to show ReadOnly in the property grid; the value is still stored by the
		/// base class.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public override bool ReadOnly
		{
			get
			{
				return base.ReadOnly;
			}
			set
			{
				base.ReadOnly = value;
			}
		}

		/// <summary>
		/// The new modifier redeclares BorderStyle only to give the designer a Fixed3D default,
		/// which matches the constructor. Code that goes through a base-typed reference reaches the
		/// base property directly.
		/// </summary>
		[System.ComponentModel.DefaultValue(System.Windows.Forms.BorderStyle.Fixed3D)]
		public new System.Windows.Forms.BorderStyle BorderStyle
		{
			get
			{
				return base.BorderStyle;
			}
			set
			{
				base.BorderStyle = value;
			}
		}

		/// <summary>
		/// 获取或设置在打印前新建单据时时是否强制要求录入其数据。
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public new bool MustInputDataBeforePrint
		{
			get
			{
				return base.MustInputDataBeforePrint;
			}
			set
			{
				base.MustInputDataBeforePrint = value;
			}
		}
		#endregion

		#region 类型定义

		[Browsable(false)]
		private string ClassName
		{
			get
			{
				return "NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis.TextControlProperty";
			}
		}

		#endregion

		/// <summary>
		/// Each Changed flag is cleared explicitly after its value is assigned, so a new instance
		/// starts with nothing marked as modified.
		/// </summary>
		public TextControlProperty()
		{
			this.ReadOnly = false;
			this.ReadOnlyDefined = false;
			this.ReadOnlyChanged = false;

			mWordDisperse = false;
			mWordDisperseDefined = false;
			mWordDisperseChanged = false;

			mAutoFontSize = false;
			mAutoFontSizeDefined = false;
			mAutoFontSizeChanged = false;

			mIndent = 0;
			mIndentDefined = false;
			mIndentChanged = false;

			this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.BorderStyleDefined = false;
			this.BorderStyleChanged = false;

			// Inherited fields: the type identity string and a flag saying this control accepts
			// data entry.
			mTypeIdentity = "Text";
			mCanInputData = true;
		}

		protected override ControlProperty GetCloneControlProperty()
		{
			return new TextControlProperty();
		}

		/// <summary>
		/// 属性
		///		在 CloneThis 方法中调用，获取克隆后的属性，从而运行自定义的属性克隆代码。
		///		自定义的属性克隆代码就是 CLONE 模板函数执行完后的剩余代码。
		///		必须在这里克隆本类中新添加的所有属性。
		/// </summary>
		protected override void CustomClone(NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis.ControlProperty controlProperty)
		{
			// Context text that is added to any error raised below, so the log shows where cloning
			// failed.
			string proc = ClassName + ".()" + "在 自定义的对象自身克隆方法 时出现错误！";

			try
			{
				base.CustomClone(controlProperty);

				// 以下内容添加到自定义的克隆代码中
				TextControlProperty p = (TextControlProperty)controlProperty;
				// Copying a value through the target's public setter raises its Changed flag. The
				// Changed line after it then overwrites that flag with this instance's state, so
				// the value must always be assigned before the Changed flag.
				p.WordDisperse = this.mWordDisperse;
				p.WordDisperseChanged = this.mWordDisperseChanged;
				p.WordDisperseDefined = this.mWordDisperseDefined;

				p.AutoFontSize = this.mAutoFontSize;
				p.AutoFontSizeChanged = this.mAutoFontSizeChanged;
				p.AutoFontSizeDefined = this.mAutoFontSizeDefined;

				p.Indent = this.mIndent;
				p.IndentChanged = this.mIndentChanged;
				p.IndentDefined = this.mIndentDefined;
			}
			catch (NordaTor.TMS.Common.AppException.TMSException err)
			{
				// A TMSException gets this context appended and is rethrown. Any other exception
				// is wrapped in a new TMSException that carries the original message.
				err.AddtionalInfo.Add(proc);
				throw err;
			}
			catch (Exception err)
			{
				TMSException be = new TMSException(proc + "错误描述： " + err.Message); 
				throw be;
			}
		}

		/// <summary>
		/// 属性
		///		将本对象的 *Changed 属性都设置为 false ，说明该属性已经保存。
		/// </summary>
		public override void SetPropertyUnchanged()
		{
			string proc = ClassName + ".SetPropertyUnchanged()" + "在 设置属性对象的各个 *Changed 属性为false 时出现错误！";

			try
			{
				// The base flags are cleared first, then the three flags this class adds.
				base.SetPropertyUnchanged();
				
				// 以下内容添加到自定义代码中
				this.WordDisperseChanged = false;

				this.AutoFontSizeChanged = false;

				this.IndentChanged = false;
			}
			catch (NordaTor.TMS.Common.AppException.TMSException err)
			{
				err.AddtionalInfo.Add(proc);
				throw err;
			}
			catch (Exception err)
			{
				TMSException be = new TMSException(proc + "错误描述： " + err.Message);
				throw be;
			}
		}

		protected override void SetReleateControlType()
		{
			string proc = ClassName + ".SetReleateControlType()" + "在 设置与本属性对象对应的控件的类型 时出现错误！";

			try
			{
				// 以下内容添加到自定义代码中
                mReleateControlType = typeof(TextControl);
			}
			catch (NordaTor.TMS.Common.AppException.TMSException err)
			{
				err.AddtionalInfo.Add(proc);
				throw err;
			}
			catch (Exception err)
			{
				TMSException be = new TMSException(proc + "错误描述： " + err.Message);
				throw be;
			}
		}
	}
}
