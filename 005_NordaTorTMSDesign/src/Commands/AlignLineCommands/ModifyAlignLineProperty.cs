/*
 * Applies one new align-line property to a set of align lines, as an undoable command. The old
 * values of each line are read on the first execute and kept for undo and redo. Undo first reads
 * each line's current values, so the name-change event can report the change back to the old
 * values.
 */
using System.Collections;
using NordaTor.TMS.Design.DesignArea;
using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis;
using NordaTor.TMS.Common.ControlPropertyManage.PropertyOperater;

namespace NordaTor.TMS.Design.Commands.AlignLineCommands
{
    /// <summary>
    /// 修改对齐线属性命令
    /// </summary>
    public class ModifyAlignLineProperty : ModifyPropertyCommand, ICommand
    {
        private Hashtable mReleatedControls;//相关的对齐线
        private Hashtable mOldPropertyOfControls;//改变前的属性

        private AlignLineControlProperty mNewProperty;//新属性

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="controlPanel">控件面板</param>
        /// <param name="relatedControls">相关的对齐线</param>
        /// <param name="newProperty">新的属性</param>
        public ModifyAlignLineProperty(ControlPanel controlPanel, Hashtable relatedControls, AlignLineControlProperty newProperty)
            : base(controlPanel, relatedControls, newProperty)
        {
            // The new property is cloned, so later changes to the caller's object don't change
            // what this command applies.
            mNewProperty = (AlignLineControlProperty)newProperty.Clone();
            mOldPropertyOfControls = null;//只有在调用执行方法时，才知道原属性是什么

            mReleatedControls = relatedControls;
        }

        /// <summary>
        /// 执行命令的实际操作
        /// </summary>
        protected override void DoExecute()
        {
            AlignLinePropertyOperater opter = new AlignLinePropertyOperater();

            // The old values are taken only once, on the first run, so a redo after an undo keeps
            // the first snapshots.
            if (mOldPropertyOfControls == null)//如果还没有原属性集合信息
            {
                mOldPropertyOfControls = new Hashtable();
                AlignLineControlProperty property = null;
                for (int i = 0; i < mReleatedControls.Count; i++)
                {
                    // Each snapshot starts as a clone of the new property and is then filled from
                    // the control.
                    property = (AlignLineControlProperty)mNewProperty.Clone();
                    // relatedControls has to be keyed by the strings "0" to Count-1, and the
                    // snapshots use the same keys.
                    opter.GetPropertyFromControl((AlignLineControl)mReleatedControls[i.ToString()], property);
                    mOldPropertyOfControls.Add(i.ToString(), property);
                }
            }

            for (int i = 0; i < mReleatedControls.Count; i++)
            {
                opter.SetPropertyToControl((AlignLineControl)mReleatedControls[i.ToString()], mNewProperty, false);
            }

            RaiseEvent(mNewProperty, mReleatedControls);
            // The name-change event compares the first line's old snapshot (key "0") with the new
            // property, so at least one related line is needed.
            RaiseNameChangedEvent((AlignLineControlProperty)mOldPropertyOfControls["0"], mNewProperty, mReleatedControls);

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
            AlignLinePropertyOperater opter = new AlignLinePropertyOperater();

            AlignLineControlProperty oldProperty = null;
            AlignLineControlProperty curProperty = null;
            Hashtable curProperties = new Hashtable();

            for (int i = 0; i < mReleatedControls.Count; i++)
            {
                // Each line's current values are read before its old snapshot is written back.
                oldProperty = (AlignLineControlProperty)mOldPropertyOfControls[i.ToString()];
                curProperty = new AlignLineControlProperty();
                opter.GetPropertyFromControl((AlignLineControl)mReleatedControls[i.ToString()], curProperty);
                curProperties.Add(i.ToString(), curProperty);
                opter.SetPropertyToControl((AlignLineControl)mReleatedControls[i.ToString()], oldProperty, false);
            }

            // oldProperty here is the snapshot left by the last loop pass, that is, the snapshot
            // of the line with the highest key.
            RaiseEvent(oldProperty, mReleatedControls);
            // Line "0"'s values from before the undo serve as the "from" side of the name change.
            RaiseNameChangedEvent((AlignLineControlProperty)curProperties["0"], oldProperty, mReleatedControls);

            if (mControlPanel != null)
            {
                mControlPanel.Refresh();
            }
        }
    }
}
