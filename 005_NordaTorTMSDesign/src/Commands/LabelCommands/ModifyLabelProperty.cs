/*
 * Applies one new property set to a group of labels as an undoable step and reports it through the
 * base class's events. The first Execute snapshots each label's current properties before writing
 * the new ones. UnExecute writes those snapshots back. The labels come in a Hashtable whose keys
 * must be the strings "0" to "Count-1", because every lookup turns the loop index into text.
 */
using System.Collections;
using NordaTor.TMS.Design.DesignArea;
using NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis;
using NordaTor.TMS.Common.ControlPropertyManage.PropertyOperater;
using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Design.Commands;


namespace NordaTor.TMS.Design.Commands.LabelCommands
{
    public class ModifyLabelProperty : ModifyPropertyCommand, ICommand
    {
        /// <summary>
        /// Holds the caller's Hashtable reference, so entries added or removed later change which
        /// labels Execute and UnExecute touch.
        /// </summary>
        private Hashtable mReleatedLabels;//相关的标签
        private Hashtable mOldPropertyOfLabels;//改变前的属性

        private LabelControlProperty mNewProperty;//新属性

        public ModifyLabelProperty(ControlPanel controlPanel, Hashtable relatedLabels, LabelControlProperty newProperty)
            : base(controlPanel, relatedLabels, newProperty)
        {
            // Keeps the object returned by Clone rather than the caller's instance; it also serves
            // as the template for each snapshot.
            mNewProperty = (LabelControlProperty)newProperty.Clone();
            mOldPropertyOfLabels = null;//只有在调用执行方法时，才知道原属性是什么

            mReleatedLabels = relatedLabels;
        }

        protected override void DoExecute()
        {
            LabelPropertyOperater opter = new LabelPropertyOperater();

            // Snapshots are taken on the first Execute only. A redo after an undo reapplies
            // mNewProperty without re-reading the labels, so the next undo still restores the
            // first-captured values.
            if (mOldPropertyOfLabels == null)//如果还没有原属性集合信息
            {
                mOldPropertyOfLabels = new Hashtable();

                LabelControlProperty property = null;
                for (int i = 0; i < mReleatedLabels.Count; i++)
                {
                    // Each snapshot starts as a clone of the new property, giving it the same type
                    // before GetPropertyFromControl fills it from the label.
                    property = (LabelControlProperty)mNewProperty.Clone();
                    opter.GetPropertyFromControl((LabelControl)mReleatedLabels[i.ToString()], property);
                    this.mOldPropertyOfLabels.Add(((int)i).ToString(), property);
                }
            }

            for (int i = 0; i < mReleatedLabels.Count; i++)
            {
                opter.SetPropertyToControl((LabelControl)mReleatedLabels[i.ToString()], mNewProperty, false);
                
            }

            this.RaiseFormulaChangedEvent(this.mNewProperty, mReleatedLabels);
            this.RaiseEvent(mNewProperty, mReleatedLabels);
            // The name event receives only label "0"'s old values; with no labels the Hashtable
            // lookup yields null, and null is passed.
            this.RaiseNameChangedEvent(this.mOldPropertyOfLabels["0"] as LabelControlProperty, mNewProperty, mReleatedLabels);
            if (this.mControlPanel != null)
            {
                mControlPanel.Refresh();
            }
        }

        protected override void  DoUnExecute()
        {
            LabelPropertyOperater opter = new LabelPropertyOperater();

            LabelControlProperty tempOldProperty = null;
            LabelControlProperty tempNewProperty = null;

            Hashtable tempMNewProperty = new Hashtable();

            for (int i = 0; i < mReleatedLabels.Count; i++)
            {
                tempOldProperty = (LabelControlProperty)this.mOldPropertyOfLabels[i.ToString()];
                tempNewProperty = new LabelControlProperty();
                // The label's present values are read before its snapshot is written back, so the
                // name event can report what label "0" changes from.
                opter.GetPropertyFromControl((LabelControl)mReleatedLabels[i.ToString()], tempNewProperty);
                tempMNewProperty.Add(i.ToString(), tempNewProperty);
                opter.SetPropertyToControl((LabelControl)mReleatedLabels[i.ToString()], tempOldProperty, true);
            }

            // After the loop tempOldProperty is the snapshot of the last label (key Count-1), and
            // that single object goes to the property and formula events; it stays null when there
            // are no labels.
            this.RaiseEvent(tempOldProperty, mReleatedLabels);
            this.RaiseNameChangedEvent(tempMNewProperty["0"] as LabelControlProperty, tempOldProperty, mReleatedLabels);
            this.RaiseFormulaChangedEvent(tempOldProperty, mReleatedLabels);
            if (this.mControlPanel != null)
            {
                mControlPanel.Refresh();
            }
        }
    }
}
