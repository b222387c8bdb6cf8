/*
 * Applies one edited set of currency properties to a group of currency controls and can undo it.
 * The controls arrive in a Hashtable keyed by the strings "0", "1" and so on up to Count-1, and
 * every loop reads them with i.ToString(). DoExecute snapshots each control's values on its first
 * run only, writes the new values to all controls, then raises the formula, property and name
 * events and repaints. DoUnExecute writes the snapshots back and raises the same events with old
 * and new swapped.
 */
using System.Collections;
using NordaTor.TMS.Design.DesignArea;
using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis;
using NordaTor.TMS.Common.ControlPropertyManage.PropertyOperater;

namespace NordaTor.TMS.Design.Commands.CurrencyCommands
{
    /// <summary>
    /// 修改币种属性命令
    /// </summary>
    public class ModifyCurrencyProperty : ModifyPropertyCommand, ICommand
    {
        private Hashtable mReleatedControls;//相关的币种
        private Hashtable mOldPropertyOfControls;//改变前的属性

        private CurrencyControlProperty mNewProperty;//新属性

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="controlPanel">控件面板</param>
        /// <param name="relatedControls">相关的币种</param>
        /// <param name="newProperty">新的属性</param>
        public ModifyCurrencyProperty(ControlPanel controlPanel, Hashtable relatedControls, CurrencyControlProperty newProperty)
            : base(controlPanel, relatedControls, newProperty)
        {
            mNewProperty = (CurrencyControlProperty)newProperty.Clone();
            mOldPropertyOfControls = null;//只有在调用执行方法时，才知道原属性是什么

            mReleatedControls = relatedControls;
        }

        /// <summary>
        /// 执行命令的实际操作
        /// </summary>
        protected override void DoExecute()
        {
            CurrencyPropertyOperater opter = new CurrencyPropertyOperater();

            // Snapshots are captured only on the first run, so a later Execute after an undo still
            // keeps the values from before the original change. Each snapshot starts as a clone of
            // the new property and is then filled from its control, so it has the
            // CurrencyControlProperty type that SetPropertyToControl needs during undo.
            if (mOldPropertyOfControls == null)//如果还没有原属性集合信息
            {
                mOldPropertyOfControls = new Hashtable();
                CurrencyControlProperty property = null;
                for (int i = 0; i < mReleatedControls.Count; i++)
                {
                    property = (CurrencyControlProperty)mNewProperty.Clone();
                    opter.GetPropertyFromControl((CurrencyControl)mReleatedControls[i.ToString()], property);
                    mOldPropertyOfControls.Add(i.ToString(), property);
                }
            }

            for (int i = 0; i < mReleatedControls.Count; i++)
            {
                opter.SetPropertyToControl((CurrencyControl)mReleatedControls[i.ToString()], mNewProperty, false);
            }

            //刷新表达式
            RaiseFormulaChangedEvent(mNewProperty, mReleatedControls);

            RaiseEvent(mNewProperty, mReleatedControls);
            // Snapshot "0" holds the first control's name from before the change. The helper
            // compares it with that control's name as it is now, after the new values were
            // written.
            RaiseNameChangedEvent((CurrencyControlProperty)mOldPropertyOfControls["0"], mNewProperty, mReleatedControls);

            if (mControlPanel != null)
            {
                mControlPanel.Refresh();
            }
        }

        /// <summary>
        /// 撤消命令的实际操作
        /// </summary>
        protected override void DoUnExecute()
        {
            CurrencyPropertyOperater opter = new CurrencyPropertyOperater();

            CurrencyControlProperty oldProperty = null;
            CurrencyControlProperty curProperty = null;
            Hashtable curProperties = new Hashtable();

            for (int i = 0; i < mReleatedControls.Count; i++)
            {
                // The current values are read before each restore so the name event receives the
                // name in force just before undo. For example, undoing a rename from Price1 to
                // Price2 reports Price2 changing back to Price1.
                oldProperty = (CurrencyControlProperty)mOldPropertyOfControls[i.ToString()];
                curProperty = new CurrencyControlProperty();
                opter.GetPropertyFromControl((CurrencyControl)mReleatedControls[i.ToString()], curProperty);
                curProperties.Add(i.ToString(), curProperty);
                opter.SetPropertyToControl((CurrencyControl)mReleatedControls[i.ToString()], oldProperty, true);
            }

            //刷新表达式
            RaiseFormulaChangedEvent(oldProperty, mReleatedControls);

            // After the loop, oldProperty holds the snapshot of the last control (key Count-1), so
            // both this event and the formula event above use that control's earlier values. With
            // no controls it stays null, and the formula and name helpers return early.
            RaiseEvent(oldProperty, mReleatedControls);
            RaiseNameChangedEvent((CurrencyControlProperty)curProperties["0"], oldProperty, mReleatedControls);

            if (mControlPanel != null)
            {
                mControlPanel.Refresh();
            }
        }
    }
}
