/*
 * Applies one set of combo box properties to every combo box in a Hashtable keyed by the strings
 * "0" through Count-1, and gives each box back its own earlier properties on undo. DoExecute
 * records the boxes' current properties only on its first run. It then writes the new property to
 * each box, raises the formula, general and name-change events, and repaints. DoUnExecute reads
 * each box's current state, writes the recorded values back, and raises the same events with old
 * and new swapped. Both loops look boxes up by i.ToString(), so entries under any other keys are
 * never touched.
 */
using System.Collections;
using NordaTor.TMS.Design.DesignArea;
using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis;
using NordaTor.TMS.Design.Commands.CommonCommands.AlignCommand;
using NordaTor.TMS.Common.ControlPropertyManage.PropertyOperater;

namespace NordaTor.TMS.Design.Commands.ComboBoxCommands
{
    /// <summary>
    /// 修改下拉列表属性命令
    /// </summary>
    public class ModifyComboBoxProperty : ModifyPropertyCommand, ICommand
    {
        private Hashtable mReleatedComboBoxes;//影响的下拉列表

        /// <summary>
        /// Null until the first DoExecute. After that it holds one snapshot per key and is never
        /// replaced, so repeated redo and undo cycles always return to the state from before the
        /// first execution.
        /// </summary>
        private Hashtable mOldPropertyOfComboBoxes;//影响的下拉列表的原来的属性
        private ComboboxControlProperty mNewProperty;//新属性

        #region 构造方法
        /// <summary>
        /// 修改下拉列表属性构造函数
        /// </summary>
        /// <param name="controlPanel"></param>
        /// <param name="relatedComboBoxs"></param>
        /// <param name="newProperty"></param>
        public ModifyComboBoxProperty(ControlPanel controlPanel, Hashtable relatedComboBoxs,
                                        ComboboxControlProperty newProperty)
            : base(controlPanel, relatedComboBoxs, newProperty)
        {
            // Kept as a clone rather than the caller's instance. DoExecute also uses it as the
            // template for each snapshot.
            mNewProperty = (ComboboxControlProperty)newProperty.Clone();

            mOldPropertyOfComboBoxes = null;
            mReleatedComboBoxes = relatedComboBoxs;
        }
        #endregion
        #region 实现执行和取消
        /// <summary>
        /// 执行
        /// </summary>
        protected override void DoExecute()
        {
            ComboBoxPropertyOperater operater = new ComboBoxPropertyOperater();

            // A redo skips this block, so the values restored by undo stay those captured on the
            // first run, not on the latest one.
            if (mOldPropertyOfComboBoxes == null)
            {
                mOldPropertyOfComboBoxes = new Hashtable();
                ComboboxControlProperty combox = null;
                for (int i = 0; i < mReleatedComboBoxes.Count; i++)
                {
                    // Each snapshot starts as a clone of the new property and is then filled from
                    // its control by GetPropertyFromControl.
                    combox = (ComboboxControlProperty)mNewProperty.Clone();

                    operater.GetPropertyFromControl((BaseControl)((ComboBoxControl)mReleatedComboBoxes[i.ToString()]), combox);
                    mOldPropertyOfComboBoxes.Add(i.ToString(), combox);
                }
            }
            for (int i = 0; i < mReleatedComboBoxes.Count; i++)
            {
                operater.SetPropertyToControl((BaseControl)((ComboBoxControl)mReleatedComboBoxes[i.ToString()]),
                                              mNewProperty, false);

            }
            //刷新表达式
            RaiseFormulaChangedEvent(mNewProperty, mReleatedComboBoxes);

            // The name-change event raised next takes only the snapshot under key "0" as the old
            // value. With an empty table that lookup yields null.
            RaiseEvent(mNewProperty, mReleatedComboBoxes);

            //刷新Name的引用表达式
            RaiseNameChangedEvent((ComboboxControlProperty)mOldPropertyOfComboBoxes["0"],mNewProperty, mReleatedComboBoxes);

            //重绘
            if (mControlPanel != null)
                mControlPanel.Refresh();
        }
        /// <summary>
        /// 取消
        /// </summary>
        protected override void DoUnExecute()
        {
            ComboBoxPropertyOperater operater = new ComboBoxPropertyOperater();

            ComboboxControlProperty oldProperty = null, newProperty = null;
            Hashtable newPropertyOfComboBoxes = new Hashtable();
            for (int i = 0; i < mReleatedComboBoxes.Count; i++)
            {
                // Requires an earlier DoExecute, because until then the snapshot table is null.
                oldProperty = (ComboboxControlProperty)mOldPropertyOfComboBoxes[i.ToString()];

                //未执行之前的属性，即执行时的属性
                newProperty = new ComboboxControlProperty();
                // The current state is read before the old values are written back, so the
                // name-change event below can receive the values being replaced, taken from key
                // "0".
                operater.GetPropertyFromControl((BaseControl)((ComboBoxControl)mReleatedComboBoxes[i.ToString()]), newProperty);
                newPropertyOfComboBoxes.Add(i.ToString(), newProperty);

                operater.SetPropertyToControl((BaseControl)((ComboBoxControl)mReleatedComboBoxes[i.ToString()]),
                                              oldProperty, true);
            }
            //刷新表达式
            RaiseFormulaChangedEvent(oldProperty, mReleatedComboBoxes);

            // After the loop, oldProperty holds the snapshot of the last index, and that one value
            // goes to the formula and general events. With no boxes it is still null.
            RaiseEvent(oldProperty, mReleatedComboBoxes);

            //刷新Name的引用表达式
            RaiseNameChangedEvent((ComboboxControlProperty)newPropertyOfComboBoxes["0"],oldProperty, mReleatedComboBoxes);

            //重绘
            if (mControlPanel != null)
                mControlPanel.Refresh();
        }
        #endregion
    }
}
