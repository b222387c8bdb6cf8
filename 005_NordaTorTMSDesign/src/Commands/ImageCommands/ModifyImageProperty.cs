/*
 * Applies one edited set of image properties to a group of image controls and undoes it per
 * control. The group is a Hashtable keyed "0" to Count-1. DoExecute takes the per-control
 * snapshots on its first call only, writes the new values, raises the property-changed and
 * name-changed events and repaints. DoUnExecute reverses this. No formula event is raised here,
 * unlike the currency and date commands.
 */
using System.Collections;
using NordaTor.TMS.Design.DesignArea;
using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis;
using NordaTor.TMS.Common.ControlPropertyManage.PropertyOperater;

namespace NordaTor.TMS.Design.Commands.ImageCommands
{
    /// <summary>
    /// 修改图像属性命令
    /// </summary>
    public class ModifyImageProperty : ModifyPropertyCommand, ICommand
    {
        private Hashtable mReleatedControls;//相关的图像
        private Hashtable mOldPropertyOfControls;//改变前的属性

        private ImageControlProperty mNewProperty;//新属性

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="controlPanel">控件面板</param>
        /// <param name="relatedControls">相关的图像</param>
        /// <param name="newProperty">新的属性</param>
        public ModifyImageProperty(ControlPanel controlPanel, Hashtable relatedControls, ImageControlProperty newProperty)
            : base(controlPanel, relatedControls, newProperty)
        {
            // The working copy is a clone typed as ImageControlProperty, and each old-value
            // snapshot is cloned from it as well.
            mNewProperty = (ImageControlProperty)newProperty.Clone();
            mOldPropertyOfControls = null;//只有在调用执行方法时，才知道原属性是什么

            mReleatedControls = relatedControls;
        }

        /// <summary>
        /// 执行命令的实际操作
        /// </summary>
        protected override void DoExecute()
        {
            ImagePropertyOperater opter = new ImagePropertyOperater();

            // This check keeps the snapshot from the first execution. A later Execute cannot
            // overwrite it with values that this command itself wrote.
            if (mOldPropertyOfControls == null)//如果还没有原属性集合信息
            {
                mOldPropertyOfControls = new Hashtable();
                ImageControlProperty property = null;
                for (int i = 0; i < mReleatedControls.Count; i++)
                {
                    // Each snapshot is a clone of the new values overwritten by
                    // GetPropertyFromControl, so it ends up holding that control's values before
                    // the change.
                    property = (ImageControlProperty)mNewProperty.Clone();
                    opter.GetPropertyFromControl((ImageControl)mReleatedControls[i.ToString()], property);
                    mOldPropertyOfControls.Add(i.ToString(), property);
                }
            }

            for (int i = 0; i < mReleatedControls.Count; i++)
            {
                opter.SetPropertyToControl((ImageControl)mReleatedControls[i.ToString()], mNewProperty, false);
            }

            RaiseEvent(mNewProperty, mReleatedControls);
            // The name event compares the name stored in snapshot "0" with control "0"'s current
            // name, and fires only when they differ.
            RaiseNameChangedEvent((ImageControlProperty)mOldPropertyOfControls["0"], mNewProperty, mReleatedControls);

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
            ImagePropertyOperater opter = new ImagePropertyOperater();

            ImageControlProperty oldProperty = null;
            ImageControlProperty curProperty = null;
            Hashtable curProperties = new Hashtable();

            // Current values are read before each restore so the name event can report the name
            // being undone; an empty group skips the loop and leaves both old and current values
            // null.
            for (int i = 0; i < mReleatedControls.Count; i++)
            {
                oldProperty = (ImageControlProperty)mOldPropertyOfControls[i.ToString()];
                curProperty = new ImageControlProperty();
                opter.GetPropertyFromControl((ImageControl)mReleatedControls[i.ToString()], curProperty);
                curProperties.Add(i.ToString(), curProperty);
                opter.SetPropertyToControl((ImageControl)mReleatedControls[i.ToString()], oldProperty, true);
            }

            // oldProperty is the snapshot of the last control in the loop, so the property event
            // is raised with that control's restored values.
            RaiseEvent(oldProperty, mReleatedControls);
            RaiseNameChangedEvent((ImageControlProperty)curProperties["0"], oldProperty, mReleatedControls);

            if (mControlPanel != null)
            {
                mControlPanel.Refresh();
            }
        }
    }
}
