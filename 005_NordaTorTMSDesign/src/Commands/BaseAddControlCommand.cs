/*
 * Adds a control to the design panel as an undoable command and removes it again on undo.
 * BaseAddControlCommand holds the two shared steps. AddControlInitialize makes the control the
 * only selection, names it, gives it a tab index and adds it to the panel's control list. It then
 * raises the panel's events, repaints and marks the panel dirty. DeleteAddControl reverses this by
 * selecting only that control and deleting the selection. AddNumberCommand builds one
 * NumberControl in its constructor, adds it in Execute and removes it in UnExecute.
 */
using System;
using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Design.DesignArea;
using NordaTor.Utility; 
using NordaTor.TMS.Common; 
 

namespace NordaTor.TMS.Design.Commands
{
    /// <summary>
    /// 所有添加控件操作命令的基类
    /// </summary>
    public class BaseAddControlCommand:BaseCommand
    {
        /// <summary>
        /// 无参数构造 
        /// </summary>
        public BaseAddControlCommand():base()
        {
            // This constructor sets no panel; mDebugID is the current long time string, then "--",
            // then the current millisecond.
            mControlPanel = null;
            mDebugID = DateTime.Now.ToLongTimeString() + "--" + DateTime.Now.Millisecond.ToString();
        }

        /// <summary>
        /// 有参数构造
        /// </summary>
        /// <param name="controlPanel">操作管理的控件面板</param>
        public BaseAddControlCommand(ControlPanel controlPanel)
            : base(controlPanel)
        {
            // Keeps the panel that every later add and delete step works on.
            this.mControlPanel = controlPanel;
        }
             

        /// <summary>
        /// 添加控件的初始化
        /// </summary> 
        public void AddControlInitialize(BaseControl addedControl)
        {
            //判断参数是否正确
            if (addedControl == null)
            {
                // A null control makes the call do nothing: no selection change, no add, no
                // events.
                return;
            }

            //取消之前被选中的控件
            this.mControlPanel.ControlsList.UnselectAll();

            //选中新添加的控件
            addedControl.Selected = true;

            //添加控件的初始化造作
            addedControl.Name = this.mControlPanel.ControlsList.GetDefaultNameOfControl(addedControl);
            // Name and tab index are computed before Add, so they come from the controls already
            // in the list, not counting this one.
            addedControl.TabIndex = this.mControlPanel.ControlsList.GetNewTabIndex();
            this.mControlPanel.ControlsList.SetFormatStandardObject(addedControl);
            this.mControlPanel.ControlsList.Add(addedControl, mControlPanel.DR); 

            // Events are raised after Add so listeners see the new control already in the list;
            // the panel is repainted and marked dirty last.
            this.mControlPanel.RaiseControlAddEvent(new BaseControl[] { addedControl });  //触发添加一个控件的事件
            this.mControlPanel.RaiseChangeControlsPositionAndSizeEvent(); //触发控件位置或者大小发生改变的事件
            this.mControlPanel.RaiseMoveControlCompleteEvent();//触发控件移动完成的事件

            this.mControlPanel.Refresh();
            this.mControlPanel.SetDirty(); 
        }


        /// <summary>
        /// 删除添加的控件
        /// </summary> 
        public void DeleteAddControl(BaseControl addedControl)
        {
            //判断参数是否正确
            if (addedControl == null)
            {
                return;
            }

            //取消之前被选中的控件
            this.mControlPanel.ControlsList.UnselectAll();

            //选中新添加的控件
            addedControl.Selected = true; 

            // The earlier UnselectAll and the selection of this control alone make DeleteSelection
            // remove just this control.
            this.mControlPanel.ControlsList.SetFormatStandardObject(addedControl);
            this.mControlPanel.ControlsList.DeleteSelection();
            this.mControlPanel.RaiseChangeControlsPositionAndSizeEvent();//触发 控件位置或者大小发生改变的事件
            this.mControlPanel.RaiseMoveControlCompleteEvent();//触发控件移动完成的事件

            // Unlike the add path, the delete event comes after the position and move events.
            this.mControlPanel.RaiseControlDeletedEvent(new BaseControl[] { addedControl });//触发删除控件的事件
            this.mControlPanel.SetDirty();
            this.mControlPanel.Refresh();
        }  
    }// Class end
}

namespace NordaTor.TMS.Design.Commands.NumberCommands
{
    ///<summary>
    /// 添加数字控件的命令
    /// </summary>
    public class AddNumberCommand : BaseAddControlCommand, ICommand
    {
        /// <summary>
        /// One instance is created in the constructor and reused, so undo and redo act on the same
        /// control object.
        /// </summary>
        private NordaTor.TMS.Common.Controls.NumberControl mAddedNumber;
        /// <summary>
        /// 需要添加的数字控件
        /// </summary>
        public NumberControl AddedNumber
        {
            get {  return mAddedNumber; }
            set {  mAddedNumber = value; }
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="controlPanel">需要添加控件的控件面板</param>
        /// <param name="x">控件x坐标</param>
        /// <param name="y">控件y坐标</param>
        /// <param name="w">控件宽度</param>
        /// <param name="h">控件高度</param>
        public AddNumberCommand(ControlPanel controlPanel, int x, int y, int w, int h):base(controlPanel)
        {
            
            AddedNumber=new NumberControl(x, y, w, h);
            
        }

        #region ICommand 成员
        /// <summary>
        /// 命令的执行操作
        /// </summary>
        public void Execute()
        {
            // Each Execute, including a redo after UnExecute, assigns a fresh default name and tab
            // index.
            this.AddControlInitialize(mAddedNumber);
        }

        /// <summary>
        /// 命令的撤销操作
        /// </summary>
        public void UnExecute()
        {
            // Removes the same instance that Execute added.
            this.DeleteAddControl(mAddedNumber);
        }

        #endregion
    }
}
