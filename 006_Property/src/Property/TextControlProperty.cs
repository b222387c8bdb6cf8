/*
 * Adds word dispersion, automatic font sizing and first-line indent to the LabelControlProperty
 * settings of a TextControl. GetPropertyFromControl reads these three values after the base has
 * read its own, and each setter raises its matching flag. SetPropertyToControl, after the base has
 * applied its settings, copies the values whose flags are raised. The constructor also changes
 * base defaults for read-only state, border style and data input, and NumberControlProperty builds
 * on all of this.
 */
using System;
using NordaTor.TMS.Common.Controls;

 namespace NordaTor.TMS.DevLibrary.Property
{
     /// <summary>
     /// 文字控件的属性
     /// </summary>
     [System.Serializable()]
     public class TextControlProperty : LabelControlProperty
     {
         /// <summary>
         /// 设置文本是否左右各自对齐
         /// </summary>
         private bool mWordDisperse;
         /// <summary>
         /// Raised by the WordDisperse setter and checked by SetPropertyToControl before the value
         /// is copied to the control.
         /// </summary>
         private bool mWordDisperseChanged;



         /// <summary>
         /// 设置文本是否可以自动缩放字体来适应文本框
         /// </summary>
         private bool mAutoFontSize;
         private bool mAutoFontSizeChanged;

         /// <summary>
         /// 设置缩进几个字符
         /// </summary>
         private int mIndent;
         private bool mIndentChanged;


         public bool AutoFontSize
         {
             get
             {
                 return this.mAutoFontSize;
             }
             set
             {
                 this.mAutoFontSize = value;
                 this.mAutoFontSizeChanged = true;
             }
         }

         internal bool AutoFontSizeChanged
         {
             get
             {
                 return mAutoFontSizeChanged;
             }
         }




         /// <summary>
         /// 首行缩进几个字符
         /// </summary>
         public int Indent
         {
             get
             {
                 return this.mIndent;
             }
             set
             {
                 this.mIndent = value;
                 this.mIndentChanged = true;
             }
         }

         internal bool IndentChanged
         {
             get
             {
                 return this.mIndentChanged;
             }
         }

         public bool WordDisperse
         {
             get
             {
                 return this.mWordDisperse;
             }
             set
             {
                 this.mWordDisperse = value;
                 this.mWordDisperseChanged = true;
             }
         }

         internal bool WordDisperseChanged
         {
             get
             {
                 return this.mWordDisperseChanged;
             }
         }

         /// <summary>
         /// 设置打印之前是否必须输入数据，默认为false，不必须输入数据。只有文本控件才有。
         /// </summary>
         public bool MustInputDataBeforePrint
         {
             // A pass-through to the base value, with no flag of its own in this class.
             get
             {
                 return base.MustInputDataBeforePrint;
             }
             set
             {
                 base.MustInputDataBeforePrint = value;
             }
         }


         /// <summary>
         /// Sets the base fields mBorderStyle to BorderStyle.Fixed3D, mReadOnly to false and
         /// mCanInputData to true. Subclasses such as NumberControlProperty run this before
         /// applying their own defaults.
         /// </summary>
         public TextControlProperty(string name)
             : base(name)
         {
             mReadOnly = false;
             mWordDisperse = false;
             mAutoFontSize = false;
             mIndent = 0;
             mBorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
             mCanInputData = true;

             LocalSetPropertyUnChanged();

         }

         /// <summary>
         /// Clears the base flags first, then the local ones.
         /// </summary>
         internal override void SetPropertyUnChanged()
         {
             base.SetPropertyUnChanged();
             LocalSetPropertyUnChanged();
         }
         private void LocalSetPropertyUnChanged()
         {
             mWordDisperseChanged = false;
             mAutoFontSizeChanged = false;
             mIndentChanged = true;
         }

         /// <summary>
         /// Throws InvalidCastException at the cast if the control is not a TextControl. Values go
         /// straight into the fields, leaving the flags untouched.
         /// </summary>
         internal override void GetPropertyFromControl(BaseControl control)
         {
             base.GetPropertyFromControl(control);
             TextControl tControl = (TextControl)control;
             
                this.mWordDisperse = tControl.WordDisperse;
             this.mAutoFontSize = tControl.AutoFontSize;
             this.mIndent = tControl.Indent;
         }

         internal override void SetPropertyToControl(BaseControl control)
         {
          

             base.SetPropertyToControl(control);

             TextControl tControl = (TextControl)control;

             // Example: after only AutoFontSize = true is set, the control's AutoFontSize is
             // written and its WordDisperse keeps its current value.
             if (this.AutoFontSizeChanged)
             {
                 tControl.AutoFontSize = this.AutoFontSize;
             }
             if (this.IndentChanged)
             {
                 tControl.Indent = this.Indent;
             }
             if (this.WordDisperseChanged)
             {
                 tControl.WordDisperse = this.WordDisperse;
             }

         }
     }
}
