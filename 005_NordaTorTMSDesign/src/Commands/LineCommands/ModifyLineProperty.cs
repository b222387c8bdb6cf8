/*
 * Applies one LineControlProperty to a set of lines held in a Hashtable keyed by the strings "0"
 * to "n-1", and restores each line's earlier values on undo. The first DoExecute captures every
 * line's current property, and later redos reuse that snapshot. After each change, both methods
 * raise the property event and the name-changed event, then repaint the panel if there is one.
 */
using System.Collections;
using NordaTor.TMS.Common;
using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Design;
using NordaTor.TMS.Design.DesignArea;
using NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis;
using NordaTor.TMS.Common.ControlPropertyManage.PropertyOperater;

namespace NordaTor.TMS.Design.Commands.LineCommands
{
	/// <summary>
	/// 修改线的属性命令
	/// </summary>
	public class ModifyLineProperty : ModifyPropertyCommand, ICommand
	{
		private Hashtable mReleatedLines;
		private Hashtable mOldPropertyOfLins;
		private LineControlProperty mNewProperty;
		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="controlPanel">控件面板</param>
		/// <param name="relatedLines">所有线</param>
		/// <param name="newProperty">新的属性</param>
		public ModifyLineProperty(ControlPanel controlPanel, Hashtable relatedLines, LineControlProperty newProperty)
			: base(controlPanel, relatedLines, newProperty)
		{
			// Keeps a clone, so the command does not apply the caller's instance directly.
			mNewProperty = (LineControlProperty)newProperty.Clone();
			mOldPropertyOfLins = null;
			mReleatedLines = relatedLines;

		}


		/// <summary>
		/// 执行命令的实际操作
		/// </summary>
		protected override void DoExecute()
		{
			LinePropertyOperater linePropOperator = new LinePropertyOperater();
			// The snapshot is taken only on the first run, before any line changes. Each old value
			// starts as a clone of the new property and is then filled from its line.
			if (mOldPropertyOfLins == null)
			{
				mOldPropertyOfLins = new Hashtable();
				LineControlProperty lcp=null ;
				for (int i = 0; i < mReleatedLines.Count; i++)
				{
					lcp = (LineControlProperty)mNewProperty.Clone();
                    linePropOperator.GetPropertyFromControl(((LineControl)mReleatedLines[i.ToString()]), lcp);
					mOldPropertyOfLins.Add(i.ToString(), lcp);
				}
			}
			for (int i = 0; i < mReleatedLines.Count; i++)
			{
                linePropOperator.SetPropertyToControl(((LineControl)mReleatedLines[i.ToString()]), mNewProperty, false);
			}
			
			RaiseEvent(mNewProperty, mReleatedLines);

			// The name-changed event compares line "0"'s old property with the new one.
			RaiseNameChangedEvent((LineControlProperty)mOldPropertyOfLins["0"], mNewProperty,mReleatedLines);

			if (this.mControlPanel != null)
			{
				mControlPanel.Refresh();
			}

		}

		/// <summary>
		/// 撤消命令的实际操作
		/// </summary>
		protected override void DoUnExecute()
		{
			LinePropertyOperater linePropOperator = new LinePropertyOperater();
			LineControlProperty oldP = null;
			LineControlProperty curP = null;
			Hashtable newProperties = new Hashtable();

			for (int i = 0; i < mReleatedLines.Count; i++)
			{
				// Reads each line's current values into newProperties before restoring the old
				// ones, so the name-changed event can report line "0"'s pre-undo property.
				oldP = (LineControlProperty)mOldPropertyOfLins[i.ToString()];
				curP = new LineControlProperty();
                linePropOperator.GetPropertyFromControl(((LineControl)mReleatedLines[i.ToString()]), curP);
				newProperties.Add(i.ToString(), curP);
                linePropOperator.SetPropertyToControl(((LineControl)mReleatedLines[i.ToString()]), oldP, true);
			}
			
			// oldP is the last line's restored property, left over from the loop.
			RaiseEvent(oldP, mReleatedLines);

			RaiseNameChangedEvent((LineControlProperty)newProperties["0"], oldP,this.mReleatedLines);

			if (this.mControlPanel != null)
			{
				mControlPanel.Refresh();
			}
		}

	}
}
