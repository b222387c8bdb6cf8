/*
 * Command that applies one TextControlProperty to a set of text controls and restores their
 * earlier properties on undo. DoExecute snapshots the old properties on its first run only,
 * applies the new property, raises the formula, general and name-changed events, and refreshes the
 * panel. DoUnExecute writes the snapshots back and raises the same events.
 */
using System.Windows.Forms;
using System.Collections;

using NordaTor.TMS.Common.ControlPropertyManage.PropertyOperater;
using NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis;
using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Design.DesignArea;

namespace NordaTor.TMS.Design.Commands.TextCommands
{
    /// <suWmmary>
    /// 类：修改文本控件属性的命令
    /// </suWmmary>
    public class ModifyTextProperty : ModifyPropertyCommand, ICommand
    {
        /// <summary>
        /// Keyed by string index "0" to "Count-1", and looked up through i.ToString().
        /// </summary>
        private Hashtable mReleatedTexts;

        /// <summary>
        /// Per-control snapshots under the same keys; null until the first DoExecute.
        /// </summary>
        private Hashtable mOldPropertyOfTexts;

        private TextControlProperty mNewProperty;
        

        /// <suWmmary>
        /// 返回修改文本控件的实例
        /// </suWmmary>
        /// <param name="controlPanel"></param>
        /// <param name="controlWillReset"></param>
        public ModifyTextProperty(ControlPanel controlPanel,
            Hashtable relatedTexts, TextControlProperty newProperty)
            : base(controlPanel,relatedTexts,newProperty)
        {
            mNewProperty = (TextControlProperty)newProperty.Clone();

            mOldPropertyOfTexts = null;
            mReleatedTexts = relatedTexts;
        }

        protected override void DoExecute()
        {
            TextPropertyOperater pto = new TextPropertyOperater();

            // 设置旧属性的内容
            if (mOldPropertyOfTexts == null)
            {
                // Filled only on the first run, so a redo after undo still holds the values from
                // before the first change.
                mOldPropertyOfTexts = new Hashtable();

                TextControlProperty p = null;
                for (int i = 0; i < mReleatedTexts.Count; i++)
                {
                    // 取得属性
                    p = (TextControlProperty)mNewProperty.Clone();
                    // Each snapshot object starts as a clone of mNewProperty, then the control's
                    // current values are read into it.
                    pto.GetPropertyFromControl((BaseControl)(TextControl)mReleatedTexts[i.ToString()],
                        p);

                    // 设置属性
                    mOldPropertyOfTexts.Add(i.ToString(), p);
                }
            }

            for (int i = 0; i < mReleatedTexts.Count; i++)
            {
                // 设置属性
                pto.SetPropertyToControl((BaseControl)mReleatedTexts[i.ToString()],
                    mNewProperty,false);
            }

            RaiseFormulaChangedEvent(mNewProperty, mReleatedTexts);
            RaiseEvent(mNewProperty, mReleatedTexts);
            // The name event receives control "0"'s snapshot as the old value, so the earlier
            // state it reports is the first control's.
            RaiseNameChangedEvent((TextControlProperty)mOldPropertyOfTexts[("0")],
                 mNewProperty, mReleatedTexts);

            if (this.mControlPanel != null)
            {
                this.mControlPanel.Refresh();
            }
        }

        protected override void DoUnExecute()
        {
            TextPropertyOperater pto = new TextPropertyOperater();

            TextControlProperty oldP = null;
            TextControlProperty newP = null;
            Hashtable hashTablePro = new Hashtable();
            for (int i = 0; i < mReleatedTexts.Count; i++)
            {
                oldP = (TextControlProperty)mOldPropertyOfTexts[i.ToString()];

                // 设置属性
                newP = new TextControlProperty();
                // The current state is read before restoring, so the name event below can report
                // the value being undone.
                pto.GetPropertyFromControl((BaseControl)(TextControl)mReleatedTexts[i.ToString()],
                newP);
                hashTablePro.Add(i.ToString(),newP);

                // Undo passes true as the last argument, where DoExecute passes false.
                pto.SetPropertyToControl((BaseControl)(TextControl)mReleatedTexts[i.ToString()],
                    oldP,true);
            }

            // After the loop, oldP holds the last control's snapshot, and that is what these
            // events receive.
            RaiseFormulaChangedEvent(oldP, mReleatedTexts);
            RaiseEvent(oldP, mReleatedTexts);
            RaiseNameChangedEvent((TextControlProperty)hashTablePro[("0")],
               oldP, mReleatedTexts);

            if (this.mControlPanel != null)
            {
                this.mControlPanel.Refresh();
            }
        }
    }
}
