/*
 * Applies one new property set to a group of rectangles as an undoable step, then raises the base
 * class's property and name events and refreshes the panel. The first Execute records each
 * rectangle's current properties. UnExecute writes those records back. The rectangles arrive in a
 * Hashtable keyed by the strings "0" to "Count-1", since every lookup uses the loop index as text.
 */
using System.Collections;
using NordaTor.TMS.Design.DesignArea;
using NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis;
using NordaTor.TMS.Common.ControlPropertyManage.PropertyOperater;
using NordaTor.TMS.Common.Controls;

namespace NordaTor.TMS.Design.Commands.RectangleCommands
{
    public class ModifyRectangleProperty : ModifyPropertyCommand, ICommand
    {
        /// <summary>
        /// Same Hashtable reference the caller passed, so later changes to it change the set of
        /// rectangles this command affects.
        /// </summary>
        private Hashtable mReleatedRectantles;//相关的矩形
        private Hashtable mOldPropertyOfRectantles;//改变前的属性

        private RectangleControlProperty mNewProperty;//新属性

        public ModifyRectangleProperty(ControlPanel controlPanel, Hashtable relatedRectangles, RectangleControlProperty newProperty)
            : base(controlPanel, relatedRectangles, newProperty)
        {
            // The clone keeps the command independent of the caller's instance and is reused as
            // the template for each record.
            mNewProperty =  (RectangleControlProperty)newProperty.Clone();
            mOldPropertyOfRectantles = null;//只有在调用执行方法时，才知道原属性是什么

            mReleatedRectantles = relatedRectangles;
        }

        protected override void DoExecute()
        {
            RectanglePropertyOperater opter = new RectanglePropertyOperater();

            // Recording happens only once; a redo reapplies mNewProperty without capturing again,
            // so undo always returns to the values seen on the first Execute.
            if (mOldPropertyOfRectantles == null)//如果还没有原属性集合信息
            {
                mOldPropertyOfRectantles = new Hashtable();
                RectangleControlProperty property = null;
                for (int i = 0; i < mReleatedRectantles.Count; i++)
                {
                    // Cloning mNewProperty gives each record the same concrete type before
                    // GetPropertyFromControl fills it from the rectangle.
                    property = (RectangleControlProperty)mNewProperty.Clone();
                    opter.GetPropertyFromControl((RectangleControl)mReleatedRectantles[i.ToString()], property);
                    this.mOldPropertyOfRectantles.Add(((int)i).ToString(), property);
                }
            }

            for (int i = 0; i < mReleatedRectantles.Count; i++)
            {
                opter.SetPropertyToControl((RectangleControl)mReleatedRectantles[i.ToString()], mNewProperty, false);
            }

            this.RaiseEvent(mNewProperty, mReleatedRectantles);

            // Only rectangle "0"'s previous values reach the name event; if the table is empty the
            // lookup returns null.
            this.RaiseNameChangedEvent(this.mOldPropertyOfRectantles["0"] as RectangleControlProperty, mNewProperty, mReleatedRectantles);
            if (this.mControlPanel != null)
            {
                mControlPanel.Refresh();
            }
        }

        protected override void  DoUnExecute()
        {
            RectanglePropertyOperater opter = new RectanglePropertyOperater();

            RectangleControlProperty tempOldProperty = null;
            RectangleControlProperty tempNewProperty = null;

            Hashtable tempMNewProperty = new Hashtable();

            for (int i = 0; i < mReleatedRectantles.Count; i++)
            {
                tempOldProperty = (RectangleControlProperty)this.mOldPropertyOfRectantles[i.ToString()];
                tempNewProperty = new RectangleControlProperty();
                // Reading the present values before restoring lets the name event report what
                // rectangle "0" changes from.
                opter.GetPropertyFromControl((RectangleControl)mReleatedRectantles[i.ToString()], tempNewProperty);
                tempMNewProperty.Add(i.ToString(), tempNewProperty);
                opter.SetPropertyToControl((RectangleControl)mReleatedRectantles[i.ToString()], tempOldProperty, true);
            }
            
            // tempOldProperty now holds the last rectangle's record (key Count-1), or null when
            // there were none, and that object is what the events receive.
            this.RaiseEvent(tempOldProperty, mReleatedRectantles);
            this.RaiseNameChangedEvent(tempMNewProperty["0"] as RectangleControlProperty, tempOldProperty, mReleatedRectantles);

            if (this.mControlPanel != null)
            {
                mControlPanel.Refresh();
            }
        }
    }
}
