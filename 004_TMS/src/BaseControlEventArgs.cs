/*
 * Event argument types for adding, deleting and renaming controls. Each one is filled in by its
 * constructor and read by handlers. The add, after-add and after-delete types turn a null array
 * into an empty one, so a handler can loop over the array right away. The before-delete type keeps
 * the array as given and also carries a CancelDelete flag that a handler can change. The rename
 * type fixes the control and both names at construction and offers no setters.
 */
using System;
using NordaTor.TMS.Common.Controls;

namespace NordaTor.TMS.Common
{
    /// <summary>
    /// 控件添加前事件的相关参量
    /// </summary>
    public class ControlBeforeAddArgs : EventArgs
    {
        /// <summary>
        /// Set only by the constructor, and the property has no setter, so the type name can't
        /// change after construction.
        /// </summary>
        private string mControlTypeName;
        /// <summary>
        /// 添加的控件类型名
        /// </summary>
        public string ControlTypeName
        {
            get { return mControlTypeName; }
        }

        /// <summary>
        /// 默认构造方法
        /// </summary>
        /// <param name="controlTypeName">添加的控件类型名</param>
        public ControlBeforeAddArgs(string controlTypeName)
        {
            this.mControlTypeName = controlTypeName;
        }
    }

    /// <summary>
    /// 控件添加中事件的相关参量
    /// </summary>
    public class ControlAddArgs : EventArgs
    {
        /// <summary>
        /// Has a public setter, so a handler can replace the array, including with null.
        /// </summary>
        private BaseControl[] mAddedControls;
        /// <summary>
        /// 添加的控件列表
        /// </summary>
        public BaseControl[] AddedControls
        {
            get { return mAddedControls; }
            set { mAddedControls = value; }
        }

        /// <summary>
        /// 默认构造方法
        /// </summary>
        /// <param name="addedControls">添加的控件列表</param>
        public ControlAddArgs(BaseControl[] addedControls)
        {
            // A null argument becomes a zero-length array, so AddedControls is never null right
            // after construction.
            if (addedControls == null)
                this.mAddedControls = new BaseControl[] { };
            else
                this.mAddedControls = addedControls;
        }
    }

    /// <summary>
    /// 控件添加后事件的相关参量
    /// </summary>
    public class ControlAfterAddArgs : EventArgs
    {
        /// <summary>
        /// Has a public setter; the non-null rule below holds only until a handler assigns a new
        /// value.
        /// </summary>
        private BaseControl[] mAddedControls;
        /// <summary>
        /// 添加的控件的列表
        /// </summary>
        public BaseControl[] AddedControls
        {
            get { return mAddedControls; }
            set { mAddedControls = value; }
        }

        /// <summary>
        /// 默认构造方法
        /// </summary>
        /// <param name="addedControls">添加的控件的列表</param>
        public ControlAfterAddArgs(BaseControl[] addedControls)
        {
            // Same null rule as ControlAddArgs: a null argument becomes an empty array.
            if (addedControls == null)
                this.mAddedControls = new BaseControl[] { };
            else
                this.mAddedControls = addedControls;
        }
    }


    /// <summary>
    /// 控件删除后事件的相关参量
    /// </summary>
    public class AfterControlDeletedArgs : EventArgs
    {
        /// <summary>
        /// Has a public setter, so later code may put null here even though the constructor never
        /// does.
        /// </summary>
        private BaseControl[] mDeletedControls;
        /// <summary>
        /// 删除的控件列表
        /// </summary>
        public BaseControl[] DeletedControls
        {
            get { return mDeletedControls; }
            set { mDeletedControls = value; }
        }

        /// <summary>
        /// 默认构造方法
        /// </summary>
        /// <param name="DeletedControls">删除的控件列表</param>
        public AfterControlDeletedArgs(BaseControl[] DeletedControls)
        {
            // A null argument becomes an empty array, so a freshly built instance always has a
            // DeletedControls array to loop over.
            if (DeletedControls == null)
                this.mDeletedControls = new BaseControl[] { };
            else
                this.mDeletedControls = DeletedControls;
        }
    }

    /// <summary>
    /// 控件删除前事件的相关参量
    /// </summary>
    public class BeforeControlDeletedArgs : EventArgs
    {
        /// <summary>
        /// Unlike the add and after-delete types, this array is stored exactly as passed, so it can
        /// be null.
        /// </summary>
        private BaseControl[] mDelControls;
        /// <summary>
        /// 要删除的控件列表
        /// </summary>
        public BaseControl[] DelControls
        {
            get { return mDelControls; }
            set { mDelControls = value; }
        }

        /// <summary>
        /// Starts at the cancel constructor argument and can be changed by any handler through the
        /// public setter.
        /// </summary>
        private bool mCancelDelete;
        /// <summary>
        /// 是否调用相应的事件取消方法
        /// </summary>
        public bool CancelDelete
        {
            get { return mCancelDelete; }
            set { mCancelDelete = value; }
        }

        /// <summary>
        /// 默认构造方法
        /// </summary>
        /// <param name="delControls">要删除的控件列表</param>
        /// <param name="cancel">是否取消删除</param>
        public BeforeControlDeletedArgs(BaseControl[] delControls, bool cancel)
        {
            // Both values are stored as given; there is no null replacement for delControls here.
            this.mCancelDelete = cancel;
            this.mDelControls = delControls;
        }
    }

    /// <summary>
    /// 控件名称改变事件的相关参量
    /// </summary>
    public class ControlNameChangedArgs : EventArgs
    {
        /// <summary>
        /// The three fields are set only in the constructor and have getter-only properties, so an
        /// instance can't change once built.
        /// </summary>
        private BaseControl m_ReleateControl;
        /// <summary>
        /// 相关联的控件
        /// </summary>
        public BaseControl ReleateControl
        {
            get { return m_ReleateControl; }
        }

        private string m_OldName;
        /// <summary>
        /// 改变前的控件名
        /// </summary>
        public string OldName
        {
            get { return m_OldName; }
        }

        private string m_NewName;
        /// <summary>
        /// 改变后的控件名
        /// </summary>
        public string NewName
        {
            get { return m_NewName; }
        }

        /// <summary>
        /// 默认构造函数
        /// </summary>
        /// <param name="releateControl">相应的控件</param>
        /// <param name="oldName">改变前的控件名</param>
        /// <param name="newName">改变后的控件名</param>
        public ControlNameChangedArgs(BaseControl releateControl, string oldName, string newName)
        {
            // Assigned as given; none of the three values is checked for null.
            m_ReleateControl = releateControl;
            m_OldName = oldName;
            m_NewName = newName;
        }
    }
}
