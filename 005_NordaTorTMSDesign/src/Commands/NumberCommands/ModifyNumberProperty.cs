/*
 * Applies one NumberControlProperty to a group of number controls and restores each control on
 * undo. The controls are read from the Hashtable under the string keys "0" to Count-1. The first
 * execution saves every control's current properties, and later redo and undo runs reuse that
 * saved set. After the properties are applied or restored, the code raises the formula, general
 * and name-change events and then repaints the panel.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using NordaTor.Utility;
using NordaTor.TMS.Common;
using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Common.ControlPropertyManage;
using NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis;
using NordaTor.TMS.Common.ControlPropertyManage.PropertyOperater;
using NordaTor.TMS.Design.DesignArea;

namespace NordaTor.TMS.Design.Commands.NumberCommands
{
    /// <summary>
    ///数字控件修改属性
    /// </summary>
    public class ModifyNumberProperty : ModifyPropertyCommand, ICommand
    {
        /// <summary>
        /// Keys must be "0" through Count-1, because every loop looks controls up by index text.
        /// </summary>
        private Hashtable mReleatedNumbers;
        private Hashtable mOldPropertyOfNumbers;
        private NumberControlProperty mNewProperty;

        public ModifyNumberProperty(ControlPanel controlPanel, Hashtable relatedNumbers, NumberControlProperty newProperty)
            : base(controlPanel, relatedNumbers, newProperty)
        {
            // The property is cloned so that later edits the caller makes to its own object do not
            // change what redo applies.
            this.mNewProperty = (NumberControlProperty)newProperty.Clone();
            this.mOldPropertyOfNumbers = null;
            this.mReleatedNumbers = relatedNumbers;
        }

        protected override void DoExecute()
        {
            //数字控件属性操作员
            NumberPropertyOperater numberOperater = new NumberPropertyOperater();

            // The snapshot is taken only once. A redo after an undo finds it non-null and keeps
            // the original values instead of capturing the values just restored.
            if (this.mOldPropertyOfNumbers == null)
            {
                //保存旧属性
                NumberControlProperty numberProperty = null;
                this.mOldPropertyOfNumbers = new Hashtable();
                for (int i = 0; i < this.mReleatedNumbers.Count; i++)
                {
                    // Starting from a clone of the new property means any field that
                    // GetPropertyFromControl does not fill keeps the new value.
                    numberProperty = (NumberControlProperty)(this.mNewProperty.Clone());
                    numberOperater.GetPropertyFromControl((NumberControl)this.mReleatedNumbers[i.ToString()], numberProperty);
                    mOldPropertyOfNumbers.Add(i.ToString(), numberProperty);
                }
            }

            //应用控件属性
            for (Int32 i = 0; i < this.mReleatedNumbers.Count; i++)
            {
                // This passes false as the third argument, while DoUnExecute passes true.
                numberOperater.SetPropertyToControl((BaseControl)this.mReleatedNumbers[i.ToString()], this.mNewProperty, false);
            }

            //***********************从如果名称改变了，相应修改公式，并触发公式改变事件********************************************************
            this.RaiseFormulaChangedEvent(this.mNewProperty, this.mReleatedNumbers);
            this.RaiseEvent(this.mNewProperty, this.mReleatedNumbers);
            // Only the first control's old property, key "0", is compared with the new one for the
            // name change.
            this.RaiseNameChangedEvent((NumberControlProperty)this.mOldPropertyOfNumbers["0"], this.mNewProperty, this.mReleatedNumbers);

            if (null != mControlPanel)
            {
                ///重画画布
                this.mControlPanel.Refresh();
            }
        }

        protected override void DoUnExecute()
        {
            NumberPropertyOperater numberOperater = new NumberPropertyOperater();
            NumberControlProperty numberProperty = null;

            NumberControlProperty numberControTemp = null;

            // This holds the values in force just before the undo, so the name-change event can
            // compare them with the restored ones.
            System.Collections.Hashtable preProperty = new System.Collections.Hashtable();

            for (Int32 i = 0; i < this.mReleatedNumbers.Count; i++)
            {
                numberProperty = (NumberControlProperty)this.mOldPropertyOfNumbers[i.ToString()];
                numberControTemp = new NumberControlProperty();

                //获取控件属性
                numberOperater.GetPropertyFromControl((NumberControl)this.mReleatedNumbers[i.ToString()], numberControTemp);

                // Each control's current values are captured before its old properties are written
                // back.
                preProperty.Add(i.ToString(), numberControTemp);
                ///将控件属性改为原来的属性
                numberOperater.SetPropertyToControl((NumberControl)this.mReleatedNumbers[i.ToString()], numberProperty, true);
            }


            //***********************从如果名称改变了，相应修改公式，并触发公式改变事件********************************************************
            this.RaiseFormulaChangedEvent((NumberControlProperty)numberProperty, this.mReleatedNumbers);
            // After the loop, numberProperty is the old property of the last control, and that one
            // value is reported for the whole group.
            this.RaiseEvent((NumberControlProperty)numberProperty, this.mReleatedNumbers);
            this.RaiseNameChangedEvent((NumberControlProperty)preProperty["0"], (NumberControlProperty)numberProperty, this.mReleatedNumbers);

            if (null != mControlPanel)
            {
                ///重画画布
                this.mControlPanel.Refresh();
            }
        }
    }
}
