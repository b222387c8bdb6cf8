/*
 * Applies one ellipse property set to several ellipse controls as an undoable command, and on undo
 * gives each control back its own earlier values. The related controls are read from a Hashtable
 * by the string keys "0", "1", … up to its Count, so callers must key it that way. DoExecute
 * snapshots every control's properties only on its first run, then writes the shared new property
 * to all of them. DoUnExecute writes each snapshot back, and both methods raise the change and
 * name-changed events and refresh the panel.
 */
using System.Collections;
using NordaTor.TMS.Common.ControlPropertyManage;
using NordaTor.TMS.Design.DesignArea;
using NordaTor.TMS.Common.ControlPropertyManage.PropertyOperater;
using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis;

namespace NordaTor.TMS.Design.Commands.EllipseCommands
{
    /// <summary>
    /// 模拟球体屬性設置
    /// </summary>
    public class ModifyEllipseProperty : ModifyPropertyCommand, ICommand
    {
        #region 字段
        /// <summary>關聯的屬性
        /// </summary>
        private Hashtable mReleatedEllipses;
        /// <summary>原來的參數
        /// </summary>
        private Hashtable mOldPropertyOfEllipses;
        /// <summary>新的參數
        /// </summary>
        private EllipseControlProperty mNewProperty;
        #endregion

        #region 構造函數
        public ModifyEllipseProperty(ControlPanel  controlPanel ,Hashtable relatedEllipse, EllipseControlProperty newProperty)
            : base(controlPanel, relatedEllipse, newProperty)
        {
            // Stores the result of Clone rather than the caller's object, so the command keeps its
            // own instance to apply on every redo.
            this.mNewProperty = (EllipseControlProperty)newProperty.Clone();
            // Null marks that no snapshot exists yet; DoExecute fills it on its first run and
            // DoUnExecute indexes into it, so undo assumes an execute has already happened.
            this.mOldPropertyOfEllipses = null;
            mReleatedEllipses=relatedEllipse;
        }
        #endregion

        /// <summary>
        /// 撤銷響應函數
        /// </summary>
        protected override void DoUnExecute()
        {
            EllipsePropertyOperater operater = new EllipsePropertyOperater(); ;
            EllipseControlProperty oldProperty = null;

            //記錄當前屬性
            EllipseControlProperty currentProperty = null;
            Hashtable propertyOfCurrentEllipses = new Hashtable();

            // For each key the pre-undo values are read before the snapshot is written back; with
            // two ellipses the loop ends with oldProperty holding the snapshot for key "1", and
            // that is what RaiseEvent receives.
            for (int i = 0; i < mReleatedEllipses.Count; i++)
            {
                oldProperty = ((EllipseControlProperty)mOldPropertyOfEllipses[i.ToString()]);

                currentProperty = new EllipseControlProperty();
                operater.GetPropertyFromControl((EllipseControl)mReleatedEllipses[i.ToString()], currentProperty);
                propertyOfCurrentEllipses.Add(i.ToString(), currentProperty);

                operater.SetPropertyToControl((EllipseControl)mReleatedEllipses[i.ToString()], oldProperty, true);
            }

            this.RaiseEvent(oldProperty, mReleatedEllipses);
            // The name-changed event gets the pre-undo values of key "0" as its old side and the
            // last restored snapshot as its new side; with an empty table both are null.
            RaiseNameChangedEvent((EllipseControlProperty)propertyOfCurrentEllipses["0"], oldProperty, mReleatedEllipses);
            if (mControlPanel != null)
            {
                mControlPanel.Refresh();
            }

        }

        /// <summary>
        /// 重做響應函數
        /// </summary>
        protected override void DoExecute()
        {
            EllipsePropertyOperater operater = new EllipsePropertyOperater(); ;

            //若第一次解雇此命令，則記錄以前的屬性
            if (this.mOldPropertyOfEllipses == null)
            {
                this.mOldPropertyOfEllipses = new Hashtable();

                EllipseControlProperty controlProperty = null;
                for (int i = 0; i < this.mReleatedEllipses.Count; i++)
                {
                    //注意此項，屬性庫屬性的ControlType與當前ellipse不同造成的問題
                    controlProperty = (EllipseControlProperty)this.mNewProperty.Clone();
                    // Each snapshot starts as a fresh clone of the new property and is then filled
                    // from the control, so every key gets its own object.
                    operater.GetPropertyFromControl((EllipseControl)this.mReleatedEllipses[i.ToString()],
                        controlProperty);
                    this.mOldPropertyOfEllipses.Add(i.ToString(), controlProperty);

                }
            }


            // Every control receives the same mNewProperty object; a redo after an undo reuses the
            // first snapshot, so changes made in between are not captured again.
            for (int i = 0; i < mReleatedEllipses.Count; i++)
            {
                operater.SetPropertyToControl((EllipseControl)mReleatedEllipses[i.ToString()], this.mNewProperty, false);
            }

            this.RaiseEvent(mNewProperty, mReleatedEllipses);
            // Uses the snapshot of key "0" as the old side of the name change, mirroring the key
            // "0" choice in DoUnExecute.
            RaiseNameChangedEvent((EllipseControlProperty)mOldPropertyOfEllipses["0"], this.mNewProperty, mReleatedEllipses);

            if (mControlPanel != null)
            {
                mControlPanel.Refresh();
            }
        }
    }
}
