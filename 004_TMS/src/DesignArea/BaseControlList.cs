/*
 * Keeps the designer's controls in one list ordered by stacking: index 0 is the topmost. Add and
 * MoveSelectionToFront insert at the front, MoveSelectionToBack appends, and the drawing methods
 * walk from the last index to 0, so the front control is painted last and ends up on top.
 * Selection is a flag on each control: the select methods set it, while SelectionCount and
 * GetSelectedObject count it in list order. The format-standard flag is cleared on all controls
 * and then set on one. Default names come from a control's TypeIdentity plus a per-type counter in
 * mNameIndexCache. Most public methods log failures and rethrow them as TMSException.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using NordaTor.TMS.Common.Controls;
using NordaTor.Utility;
using NordaTor.TMS.Common.BindingDataManage;
using NordaTor.TMS.Common.AppException;

namespace NordaTor.TMS.Common.DesignArea
{
    /// <summary>
    /// 控件列表，处理控件类的生成、删除、绘制、选择等功能
    /// 注意： 列表中的控件是从下往上排列的，即列表中最下边的控件在最上层而被显示
    ///        作用是在点击控件换起来后，上层可见的总是刚刚被点击的那个控件
    /// </summary>
    [Serializable]
    public class BaseControlList
    {
        //存储所有控件的列表
        protected List<BaseControl> mControlsList;
        //存储控件名称前缀及对应的计数。此计数是当前控件名称的对应的序号。
        private Dictionary<string, int> mNameIndexCache;
        //用于错误日志记录、获取当前对象的名称
        private string mClassName;

        /// <summary>
        /// 控件的总个数
        /// </summary>
        public int Count
        {
            // Counts every control in the list, align lines included, whatever their selection
            // state.
            get { return mControlsList.Count; }
        }

        /// <summary>
        /// 索引器
        /// </summary>
        public BaseControl this[int index]
        {
            get
            {
                // An out-of-range index, negative ones included, gives null instead of throwing,
                // so callers must check the result.
                if ((index < 0) || (index >= mControlsList.Count))
                { return null; }
                return mControlsList[index];
            }
        }

        /// <summary>
        /// 被选中的控件的个数
        /// </summary>
        public int SelectionCount
        {
            get
            {
                int result = 0;
                // Recounts by scanning the whole list on every read, so code that reads it inside
                // a loop pays a full pass each time.
                foreach (BaseControl baseControl in mControlsList)
                {
                    if (baseControl.Selected)
                    { result++; }
                }

                return result;
            }
        }

        /// <summary>
        /// 构造函数，进行成员变量的初始化
        /// </summary>
        public BaseControlList()
        {
            // Full name of the runtime type, so a derived list reports its own class name as the
            // prefix of every error message.
            mClassName = this.GetType().FullName;
            mControlsList = new List<BaseControl>();
            mNameIndexCache = new Dictionary<string, int>();
        }

        /// <summary>
        /// 重新初始化对象
        /// </summary>
        public virtual void ReInitialize()
        {
            // Clears both the controls and the per-type name counters, so default numbering starts
            // again at 0; Clear below empties only the list.
            mControlsList.Clear();
            mNameIndexCache.Clear();
        }

        /// <summary>
        /// 针对屏幕显示，绘制列表中的所有的控件
        /// </summary>
        /// <param name="drawRectangle"></param>
        /// <param name="g"></param>
        /// <param name="drawPositionLine"></param>
        public void DrawForScreenDisplay(Rectangle drawRectangle, Graphics g, bool drawPositionLine)
        {
            try
            {
                // The virtual Do* method does the work; this wrapper only adds logging, and any
                // failure leaves it as a TMSException.
                this.DoDrawForScreenDisplay(drawRectangle, g, drawPositionLine);
            }
            catch (Exception error)
            {
                // Every failure is logged here and replaced by a new TMSException whose text holds
                // this method's context plus the inner message, including one that was already a
                // TMSException.
                string information = this.mClassName + ".DrawForScreenDisplay()"
                                   + "在 针对屏幕显示，绘制所有的控件 时出现错误！";

                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, information + "\r\n错误信息：" + error.Message);

                TMSException e = new TMSException(information + "错误描述： " + error.Message);

                throw e;
            }
        }
        /// <summary>
        /// 针对预览，绘制列表中的所有的控件
        /// </summary>
        /// <param name="drawRectangle"></param>
        /// <param name="g"></param>
        public void DrawForPreview(RectangleF drawRectangle, Graphics g)
        {
            try
            {
                // Same wrapper pattern as DrawForScreenDisplay, delegating to the overridable
                // DoDrawForPreview with a floating-point rectangle.
                this.DoDrawForPreview(drawRectangle, g);
            }
            catch (Exception error)
            {
                string information = this.mClassName + ".DrawForPreview()"
                                   + "在 针对预览， 绘制所有的控件 时出现错误！";

                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, information + "\r\n错误信息：" + error.Message);

                TMSException e = new TMSException(information + "错误描述： " + error.Message);

                throw e;
            }
        }
        /// <summary>
        /// 针对打印，绘制列表中的所有的控件
        /// </summary>
        /// <param name="drawRectangle"></param>
        /// <param name="g"></param>
        public void DrawForPrint(RectangleF drawRectangle, Graphics g)
        {
            try
            {
                // Delegates to the overridable DoDrawForPrint and, like the other two wrappers,
                // logs and rewraps any failure.
                this.DoDrawForPrint(drawRectangle, g);
            }
            catch (Exception error)
            {
                string information = this.mClassName + ".DrawForPrint()"
                                   + "在 针对打印， 绘制所有的控件 时出现错误！";

                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, information + "\r\n错误信息：" + error.Message);

                TMSException e = new TMSException(information + "错误描述： " + error.Message);

                throw e;
            }
        }

        /// <summary>
        /// 针对屏幕显示，绘制列表中的所有的控件。需要被继承。
        /// </summary>
        protected virtual void DoDrawForScreenDisplay(Rectangle drawRectangle, Graphics g, bool drawPositionLine)
        {
            try
            {
                //select 1，用于记录控件列表的个数
                int controlCount = mControlsList.Count;
                // Walks from the last index down to 0, so controls nearer index 0 are drawn later
                // and cover those drawn before them, which puts index 0 on top.
                for (int i = controlCount - 1; i >= 0; i--)
                {
                    // This base implementation passes false as the third argument whatever
                    // drawPositionLine holds.
                    mControlsList[i].DrawForScreen_(drawRectangle, g, false);
                }
            }
            catch (TMSException e)
            {
                string information = "BaseControlList.DoDrawForScreenDisplay()"
                       + " 在 绘制所有的控件 时出现错误！";

                // A TMSException raised by a control keeps its identity and only gains this
                // context line, so its accumulated AddtionalInfo reaches the outer wrapper intact.
                e.AddtionalInfo.Add(information);

                throw e;
            }
            catch (Exception error)
            {
                string information = "BaseControlList.DoDrawForScreenDisplay()"
                           + " 在 绘制所有的控件 时出现错误！";

                // Any other exception becomes a fresh TMSException carrying the original message
                // text.
                TMSException e = new TMSException(information + "错误描述： " + error.Message);

                throw e;
            }
        }
        /// <summary>
        /// 针对预览，绘制列表中的所有的控件
        /// </summary>
        protected virtual void DoDrawForPreview(RectangleF drawRectangle, Graphics g)
        {
            try
            {
                //select 1，用于记录控件列表的个数
                int controlCount = mControlsList.Count;

                // An empty list returns at once; the loop below would do nothing in that case
                // anyway.
                if (controlCount == 0)
                { return; }
                for (int i = controlCount - 1; i >= 0; i--)
                {
                    // Controls whose Print flag is off are left out of the preview, which is the
                    // same filter the print path applies.
                    if (mControlsList[i].Print)
                    {//可打印才打印，数字签名控件需要可以打印
                        mControlsList[i].DrawForPreview_(drawRectangle, g);
                    }
                }
            }
            catch (TMSException e)
            {
                string information = "BaseControlList.DoDrawForPreview()"
                                    + " 在 针对预览，绘制所有的控件 时出现错误！";

                e.AddtionalInfo.Add(information);

                throw e;
            }
            catch (Exception error)
            {
                string information = "BaseControlList.DoDrawForPreview()"
                                    + " 在 针对预览，绘制所有的控件 时出现错误！";

                TMSException e = new TMSException(information + "错误描述： " + error.Message);

                throw e;
            }
        }
        /// <summary>
        /// 针对打印，绘制列表中的所有的控件
        /// </summary>
        protected virtual void DoDrawForPrint(RectangleF drawRectangle, Graphics g)
        {
            try
            {
                //select 1，用于记录控件列表的个数
                int controlCount = mControlsList.Count;

                if (controlCount == 0)
                { return; }

                for (int i = controlCount - 1; i >= 0; i--)
                {
                    // Same Print filter and back-to-front order as DoDrawForPreview, so printing
                    // and preview include the same controls in the same stacking order.
                    if (mControlsList[i].Print)
                    {//可打印才打印，数字签名控件需要可以打印
                        //这个DrawForPrint_是具体对象自己的绘制方法
                        mControlsList[i].DrawForPrint_(drawRectangle, g);
                    }
                }
            }
            catch (TMSException e)
            {
                string information = "BaseControlList.DoDrawForPrint()"
                                           + " 在 针对打印，绘制所有的控件 时出现错误！";

                e.AddtionalInfo.Add(information);

                throw e;
            }
            catch (Exception error)
            {
                string information = "BaseControlList.DoDrawForPrint()"
                                            + " 在 针对打印，绘制所有的控件 时出现错误！";

                TMSException e = new TMSException(information + "错误描述： " + error.Message);

                throw e;
            }
        }

        /// <summary>
        /// 清楚列表中的所有控件
        /// </summary>
        /// <returns></returns>
        public bool Clear()
        {
            //temp 变量的作用是记录列表是否进行了清空工作。如果列表已经为空的话，则temp为false
            //如果列表不为空的话，则temp为true
            bool temp;
            try
            {
                // Records whether anything was present before clearing, so the result is true only
                // when at least one control was removed. mNameIndexCache is untouched, so later
                // default names keep counting up.
                temp = (mControlsList.Count > 0);
                mControlsList.Clear();
                return temp;
            }
            catch (Exception error)
            {
                string information = this.mClassName + ".Clear()"
                                                + "在 清楚列表中的所有控件 时出现错误！";

                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, information + "\r\n错误信息：" + error.Message);

                TMSException e = new TMSException(information + "错误描述： " + error.Message);

                throw e;
            }
        }

        /// <summary>
        /// 获取处于选择状态的控件列表中，指定序号的控件
        /// </summary>
        /// <param name="index">指定的序号</param>
        /// <returns>指定的处于选择状态的控件</returns>
        public BaseControl GetSelectedObject(int index)
        {
            int i;
            try
            {
                // i counts the selected controls met so far and starts at -1, so the first
                // selected one has index 0. For example, with [A selected, B, C selected], index 1
                // returns C. The order is list order, topmost first.
                i = -1;
                foreach (BaseControl baseControl in mControlsList)
                {
                    if (baseControl.Selected)
                    {
                        i++;
                        if (i == index)
                        { return baseControl; }
                    }
                }
                // Reached when index is negative or not less than SelectionCount.
                return null;
            }
            catch (Exception error)
            {
                string information = this.mClassName + ".GetSelectedObject()"
                                                + "在 获取处于选择状态的控件列表中，指定序号的控件 时出现错误！";

                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, information + "\r\n错误信息：" + error.Message);

                TMSException e = new TMSException(information + "错误描述： " + error.Message);

                throw e;
            }
        }
        /// <summary>
        /// 获取所有处于选择状态的控件
        /// </summary>
        /// <returns></returns>
        public List<BaseControl> GetSelectedObjects()
        {
            List<BaseControl> result;
            int i;
            try
            {
                // The result is in list order, topmost first, and is a new list, so removing
                // entries from it does not change this list.
                result = new List<BaseControl>();
                for (i = 0; i < mControlsList.Count; i++)
                {
                    if (mControlsList[i].Selected)
                    { result.Add(mControlsList[i]); }
                }
                return result;
            }
            catch (Exception error)
            {
                string information = this.mClassName + ".GetSelectedObjects()"
                                + "在 获取所有处于选择状态的控件 时出现错误！";

                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, information + "\r\n错误信息：" + error.Message);

                TMSException e = new TMSException(information + "错误描述： " + error.Message);

                throw e;
            }
        }

        /// <summary>
        /// 添加控件到列表中
        /// </summary>
        /// <param name="baseControl"></param>
        /// <param name="displayRatio">绘制比率</param>
        public void Add(BaseControl baseControl, decimal displayRatio)
        {
            try
            {
                // Inserting at index 0 places the new control at the top of the stacking order, so
                // it is painted last and appears above every existing control.
                mControlsList.Insert(0, baseControl);

                // Called after the insert, so an override already sees the new control in
                // mControlsList; the base version does nothing.
                OnControlAdded(baseControl, displayRatio);
            }
            catch (Exception error)
            {
                string information = this.mClassName + ".Add()"
                                + "在 添加控件到列表中 时出现错误！";

                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, information + "\r\n错误信息：" + error.Message);

                TMSException e = new TMSException(information + "错误描述： " + error.Message);

                throw e;
            }
        }

        /// <summary>
        /// 针对本身的一些操作。需要被继承。
        /// 比如 针对类CASBaseControlList， 当进行了添加，插入，删除等控件的操作后，
        ///      为了便于绘制，需要对存储的控件进行纵向排序，以便使索引紧密相连。
        /// </summary>
        protected virtual void OnControlAdded(BaseControl addedControl, decimal displayRatio)
        {
        }

        /// <summary>
        /// 使与指定的矩形区域相交的控件处于选中状态
        /// </summary>
        /// <param name="rectangle"></param>
        public void SelectInRectangle(Rectangle rectangle)
        {
            try
            {
                // Clearing first makes the rectangle replace the previous selection rather than
                // extend it.
                UnselectAll();

                foreach (BaseControl baseControl in mControlsList)
                {
                    // The non-short-circuit & makes IsIntersectsWith run for every control, align
                    // lines included, before the type test excludes them, so align lines are never
                    // selected by a rectangle.
                    if (baseControl.IsIntersectsWith(rectangle) & !(baseControl is AlignLineControl))
                    { baseControl.Selected = true; }
                }
                if (SelectionCount > 0)
                {
                    // The first selected control in list order, the topmost one, becomes the
                    // format standard. If nothing intersected, the previous format-standard flag
                    // is left where it was.
                    SetFormatStandardObject(GetSelectedObject(0));
                }
            }
            catch (Exception error)
            {
                string information = this.mClassName + ".SelectInRectangle()"
                                + "在 使与指定的矩形区域相交的控件处于选中状态 时出现错误！";

                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, information + "\r\n错误信息：" + error.Message);

                TMSException e = new TMSException(information + "错误描述： " + error.Message);

                throw e;
            }
        }

        /// <summary>
        /// 使与指定的矩形区域相交的控件的选中状态取反
        /// </summary>
        /// <param name="rectangle"></param>
        public void SelectInRectangle1(Rectangle rectangle)
        {
            try
            {
                // The existing selection is kept and only intersecting controls flip, so an
                // already selected control inside the rectangle becomes unselected.
                foreach (BaseControl baseControl in mControlsList)
                {
                    if (baseControl.IsIntersectsWith(rectangle) & !(baseControl is AlignLineControl))
                    { baseControl.Selected = !baseControl.Selected; }
                }
                // If the toggles leave nothing selected, the format-standard flag stays on
                // whichever control held it before.
                if (SelectionCount > 0)
                {
                    SetFormatStandardObject(GetSelectedObject(0));
                }
            }
            catch (Exception error)
            {
                string information = this.mClassName + ".SelectInRectangle1()"
                                    + "在 使与指定的矩形区域相交的控件的选中状态取反 时出现错误！";

                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, information + "\r\n错误信息：" + error.Message);

                TMSException e = new TMSException(information + "错误描述： " + error.Message);

                throw e;
            }
        }

        /// <summary>
        /// 取消所有控件的选择状态
        /// </summary>
        public void UnselectAll()
        {
            try
            {
                foreach (BaseControl baseControl in mControlsList)
                {
                    // Clears the flag on every control, align lines included; the format-standard
                    // flag is not touched.
                    baseControl.Selected = false;
                }
            }
            catch (Exception error)
            {
                string information = this.mClassName + ".UnselectAll()"
                                         + "在 取消所有控件的选择状态 时出现错误！";

                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, information + "\r\n错误信息：" + error.Message);

                TMSException e = new TMSException(information + "错误描述： " + error.Message);

                throw e;
            }
        }
        /// <summary>
        /// 设置所有的控件为选择状态
        /// </summary>
        public void SelectAll()
        {
            try
            {
                foreach (BaseControl baseControl in mControlsList)
                {
                    // Align lines are recognised here by the TypeIdentity "AlignLine", while the
                    // rectangle methods test for the AlignLineControl type; both tests must agree
                    // for align lines to stay unselectable.
                    if (baseControl.TypeIdentity != "AlignLine")
                    {
                        //对齐线不能被选中
                        baseControl.Selected = true;
                    }
                }
            }
            catch (Exception error)
            {
                string information = this.mClassName + ".SelectAll()"
                                        + "在 设置所有的控件为选择状态 时出现错误！";

                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, information + "\r\n错误信息：" + error.Message);

                TMSException e = new TMSException(information + "错误描述： " + error.Message);

                throw e;
            }
        }

        /// <summary>
        /// 删除处于选择状态的控件
        /// </summary>
        /// <returns></returns>
        public bool DeleteSelection()
        {
            try
            {
                //temp 变量用于记录删除处理后，列表中控件数量是否有变化
                bool temp = false;
                int controlCount = mControlsList.Count;
                // Removing from the end backwards keeps the indexes of controls not yet visited
                // valid after each RemoveAt.
                for (int i = controlCount - 1; i >= 0; i--)
                {
                    if (mControlsList[i].Selected)
                    {
                        mControlsList.RemoveAt(i);
                        temp = true;
                    }
                }
                // True when at least one control was removed.
                return temp;
            }
            catch (Exception error)
            {
                string information = this.mClassName + ".DeleteSelection()"
                                        + "在 删除处于选择状态的控件 时出现错误！";

                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, information + "\r\n错误信息：" + error.Message);

                TMSException e = new TMSException(information + "错误描述： " + error.Message);

                throw e;
            }
        }

        /// <summary>
        /// 根据标识名称删除对齐线
        /// </summary>
        /// <param name="alignLineID">对齐线的标识</param>
        public void DeleteAlignLineByID(string alignLineID)
        {
            try
            {
                int controlCount = mControlsList.Count;
                for (int i = 0; i < controlCount; i++)
                {
                    // Matches on type and AlignLineID and stops at the first hit, so only one
                    // align line is removed even if several share the ID; returning right after
                    // RemoveAt also keeps the loop from running past the shortened list.
                    if (mControlsList[i] is AlignLineControl &&
                        ((AlignLineControl)mControlsList[i]).AlignLineID == alignLineID)
                    {
                        mControlsList.RemoveAt(i);
                        return;
                    }
                }
            }
            catch (Exception error)
            {
                string information = this.mClassName + ".DeleteAlignLineByID()"
                        + "在 根据标识名称删除对齐线 时出现错误！";

                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, information + "\r\n错误信息：" + error.Message);

                TMSException e = new TMSException(information + "错误描述： " + error.Message);

                throw e;
            }
        }

        /// <summary>
        /// 将选择的控件移动到顶层显示
        /// </summary>
        /// <returns></returns>
        public bool MoveSelectionToFront()
        {
            int count;
            int i;
            List<BaseControl> tempControls;
            try
            {
                tempControls = new List<BaseControl>();
                //count为列表控件的数量
                count = mControlsList.Count;
                //从列表最后一个控件开始，如果这个控件被选中则把这个控件添加到这个临时列表中
                for (i = count - 1; i >= 0; i--)
                {
                    if (mControlsList[i].Selected == true)
                    {
                        //将此控件添加到这个临时列表中
                        tempControls.Add(mControlsList[i]);
                        //移除此控件
                        mControlsList.RemoveAt(i);
                    }
                }
                // tempControls holds the selected controls from back to front, and inserting each
                // at 0 reverses that, so the selection keeps its relative order ahead of all
                // others. For example, [A*, B, C*] gives temp [C, A], then the list [A, C, B].
                count = tempControls.Count;
                for (i = 0; i < count; i++)
                {
                    mControlsList.Insert(0, tempControls[i]);
                }

                // True when at least one control was selected and moved.
                return count > 0;
            }
            catch (Exception error)
            {
                string information = this.mClassName + ".MoveSelectionToFront()"
                                            + "在 将选择的控件移动到顶层显示 时出现错误！";

                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, information + "\r\n错误信息：" + error.Message);

                TMSException e = new TMSException(information + "错误描述： " + error.Message);

                throw e;
            }
        }

        /// <summary>
        /// 将选择的控件移动到最后位置显示
        /// </summary>
        /// <returns></returns>
        public bool MoveSelectionToBack()
        {
            int count;
            int i;
            List<BaseControl> tempControls;
            try
            {
                count = mControlsList.Count;
                tempControls = new List<BaseControl>();
                for (i = count - 1; i >= 0; i--)
                {
                    if (mControlsList[i].Selected)
                    {
                        tempControls.Add(mControlsList[i]);
                        mControlsList.RemoveAt(i);
                    }
                }

                count = tempControls.Count;
                // Appending from the end of tempControls undoes its back-to-front order. For
                // example, [A*, B, C*] gives temp [C, A] and then [B, A, C], so the selected
                // controls keep their order at the bottom of the stack.
                for (i = count - 1; i >= 0; i--)
                {
                    mControlsList.Add(tempControls[i]);
                }

                return count > 0;
            }
            catch (Exception error)
            {
                string information = this.mClassName + ".MoveSelectionToBack()"
                                            + "在 将选择的控件移动到顶层显示 时出现错误！";

                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, information + "\r\n错误信息：" + error.Message);

                TMSException e = new TMSException(information + "错误描述： " + error.Message);

                throw e;
            }
        }

        /// <summary>
        /// 获取被选中的控件的类型标识
        /// 用于判断右键对齐菜单中那些项能用
        /// </summary>
        /// <returns></returns>
        public string GetTypeIdentityOfSelectedControls()
        {
            string result;
            int i;
            try
            {
                // Returns the shared TypeIdentity when every selected control has the same one.
                // The result is the empty string when the types differ or when nothing is
                // selected.
                result = "";
                if (this.SelectionCount > 0)
                {
                    result = this.GetSelectedObject(0).TypeIdentity;
                    // SelectionCount and GetSelectedObject each rescan the whole list on every
                    // iteration, so the cost grows with the selection size times the list length.
                    for (i = 1; i < this.SelectionCount; i++)
                    {
                        if (result != this.GetSelectedObject(i).TypeIdentity)
                        { result = ""; break; }
                    }
                }
                return result;
            }
            catch (Exception error)
            {
                string information = this.mClassName + ".GetTypeIdentityOfSelectedControls()"
                                            + "在 获取被选中的控件的类型标识 时出现错误！";

                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, information + "\r\n错误信息：" + error.Message);

                TMSException e = new TMSException(information + "错误描述： " + error.Message);

                throw e;
            }
        }

        /// <summary>
        /// 设置格式标准对象
        /// </summary>
        /// <param name="formatStandardControl"></param>
        public void SetFormatStandardObject(BaseControl formatStandardControl)
        {
            try
            {
                // Clearing the flag on all controls first leaves at most the given control marked
                // within this list.
                foreach (BaseControl baseControl in mControlsList)
                {
                    baseControl.FormatStandard = false;
                }
                // A null argument throws here and comes back as a TMSException. If the control is
                // not in this list, no control in the list holds the flag afterwards.
                formatStandardControl.FormatStandard = true;
            }
            catch (Exception error)
            {
                string information = this.mClassName + ".SetFormatStandardObject()"
                                + "在 设置格式标准对象 时出现错误！";

                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, information + "\r\n错误信息：" + error.Message);

                TMSException e = new TMSException(information + "错误描述： " + error.Message);

                throw e;
            }
        }
        /// <summary>
        /// 获取格式标准对象
        /// </summary>
        public BaseControl GetFormatStandardObject()
        {
            try
            {
                // Returns the first flagged control in list order, or null when none is flagged.
                foreach (BaseControl baseControl in mControlsList)
                {
                    if (baseControl.FormatStandard)
                    {
                        return baseControl;
                    }
                }
                return null;
            }
            catch (Exception error)
            {
                string information = this.mClassName + ".GetFormatStandardObject()"
                                + "在 获取格式标准对象 时出现错误！";

                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, information + "\r\n错误信息：" + error.Message);

                TMSException e = new TMSException(information + "错误描述： " + error.Message);

                throw e;
            }
        }

        /// <summary>
        /// 获取一个控件的默认的名称
        /// </summary>
        /// <param name="newControl">新的控件</param>
        /// <returns></returns>
        public string GetDefaultNameOfControl(BaseControl newControl)
        {
            string result;
            try
            {
                // The name is TypeIdentity followed by the per-type counter, so successive calls
                // for a type T give T0, T1, T2 and so on.
                result = string.Format("{0}{1}", newControl.TypeIdentity, GetNameIndexOfOneTypeIdentity(newControl.TypeIdentity));

                //如果名称已经存在，则重新获取一个新的名称，直到获取的名称是不存在的名称为止
                while (NameExist(result))
                {
                    // Each retry advances the counter. If T0 and T1 already exist, this tries T0,
                    // then T1, and returns T2, leaving the counter at 2. NameExist compares
                    // exactly, so a name differing only in case does not count as a clash.
                    result = string.Format("{0}{1}", newControl.TypeIdentity, GetNameIndexOfOneTypeIdentity(newControl.TypeIdentity));
                }

                return result;
            }
            catch (Exception error)
            {
                string information = this.mClassName + ".GetDefaultNameOfControl()"
                                + "在 获取一个控件的默认的名称 时出现错误！";

                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, information + "\r\n错误信息：" + error.Message);

                TMSException e = new TMSException(information + "错误描述： " + error.Message);

                throw e;
            }
        }

        /// <summary>
        /// 获取新的Tab键次序
        /// </summary>
        /// <returns></returns>
        public int GetNewTabIndex()
        {
            int i;
            BaseControl control;
            try
            {
                // Starting the maximum at 0 means controls with TabIndex 0 or -1 never raise it.
                // An empty list, or one holding only such controls, gives 1, and tab indexes 3, -1
                // and 7 give 8.
                i = 0;
                control = null;

                for (int j = 0; j < mControlsList.Count; j++)
                {
                    control = mControlsList[j];
                    if (control.TabIndex > i)
                        i = control.TabIndex;
                }

                //返回最大值的下一个序号
                i = i + 1;
                return i;
            }
            catch (Exception error)
            {
                string information = this.mClassName + ".GetNewTabIndex()"
                                        + "在 获取新的Tab键次序 时出现错误！";

                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, information + "\r\n错误信息：" + error.Message);

                TMSException e = new TMSException(information + "错误描述： " + error.Message);

                throw e;
            }
        }

        /// <summary>
        /// 判断控件的名称是否存在
        /// </summary>
        /// <param name="name">控件的名称</param>
        /// <returns></returns>
        public bool NameExist(string name)
        {
            bool result;
            try
            {
                result = false;
                foreach (BaseControl baseControl in mControlsList)
                {
                    // Case-sensitive comparison, unlike the one-argument GetControlByName.
                    if (baseControl.Name == name)
                    {
                        result = true;
                        break;
                    }
                }
                return result;
            }
            catch (Exception error)
            {
                string information = this.mClassName + ".NameExist()"
                                        + "在 判断控件的名称是否存在 时出现错误！";

                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, information + "\r\n错误信息：" + error.Message);

                TMSException e = new TMSException(information + "错误描述： " + error.Message);

                throw e;
            }
        }

        /// <summary>
        /// 根据名称获取控件
        /// </summary>
        /// <param name="name">控件的名称</param>
        /// <returns>找到的控件或者是 空</returns>
        public BaseControl GetControlByName(string name)
        {
            BaseControl result;
            try
            {
                result = null;
                foreach (BaseControl baseControl in mControlsList)
                {
                    // Compares upper-cased names, so the match ignores case. A control with a null
                    // Name, or a null argument, throws and comes back wrapped as a TMSException.
                    if (baseControl.Name.ToUpper() == name.ToUpper())
                    {
                        result = baseControl;
                        break;
                    }
                }

                return result;
            }
            catch (Exception error)
            {
                string information = this.mClassName + ".GetControlByName()"
                                        + "在 根据名称获取控件 时出现错误！";

                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, information + "\r\n错误信息：" + error.Message);

                TMSException e = new TMSException(information + "错误描述： " + error.Message);

                throw e;
            }
        }

        /// <summary>
        /// 根据名称获取控件
        /// </summary>
        /// <param name="name">控件的名称</param>
        /// <param name="ignoreCase">是否忽略大小写</param>
        /// <returns>找到的控件或者是 空</returns>
        public BaseControl GetControlByName(string name, bool ignoreCase)
        {
            BaseControl result;
            try
            {
                result = null;
                foreach (BaseControl baseControl in mControlsList)
                {
                    // With ignoreCase true this behaves like the one-argument overload; with false
                    // it compares exactly, like NameExist.
                    if (ignoreCase)
                    {
                        if (baseControl.Name.ToUpper() == name.ToUpper())
                        {
                            result = baseControl;
                            break;
                        }
                    }
                    else
                    {
                        if (baseControl.Name == name)
                        {
                            result = baseControl;
                            break;
                        }
                    }
                }
                return result;
            }
            catch (Exception error)
            {
                string information = this.mClassName + ".GetControlByName()"
                                        + "在 根据名称获取控件 时出现错误！";

                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, information + "\r\n错误信息：" + error.Message);

                TMSException e = new TMSException(information + "错误描述： " + error.Message);

                throw e;
            }
        }

        /// <summary>
        /// 根据Tab键次序返回下一个可以输入数据的控件
        /// </summary>
        /// <param name="control"></param>
        /// <param name="ignoreCanInputData"></param>
        /// <param name="ignoreReadOnly"></param>
        /// <returns></returns>
        public BaseControl GetNextCanInputDataControlByTabIndex(BaseControl control, bool ignoreCanInputData, bool ignoreReadOnly)
        {
            // Built before the try so that both catch blocks can attach the same context text.
            string information = this.mClassName + ".GetNextCanInputDataControlByTabIndex() "
                                                          + "在 根据Tab键次序返回下一个可以输入数据的控件 时出现错误！";
            BaseControl curControl;
            BaseControl maxTabIndexControl;
            int i;
            BaseControl tempControl;
            int j, k;
            TMSException e;
            try
            {
                // An empty list or a null current control gives null without searching.
                if ((mControlsList.Count == 0) || (control == null))
                { return null; }

                #region 得到最大Tab索引控件

                curControl = null;
                maxTabIndexControl = null;

                for (i = 0; i < mControlsList.Count; i++)
                {
                    curControl = mControlsList[i];
                    // A control is eligible when it is not read-only (or ignoreReadOnly is set)
                    // and it accepts input (or ignoreCanInputData is set). The same test is
                    // repeated in both passes below.
                    if ((ignoreReadOnly || (curControl.ReadOnly == false)) &&
                        (ignoreCanInputData || (curControl.CanInputData == true)))
                    {//控件未设置可输入项应该是也可以输入的，被设置为只读的不可输入,所以都为否则不可输入
                        //TabIndex为-1默认为图片类控件不可输入
                        if (curControl.TabIndex != -1 && (maxTabIndexControl == null || curControl.TabIndex > maxTabIndexControl.TabIndex))
                        {
                            maxTabIndexControl = curControl;
                        }
                    }
                }

                //如果是所有控件的tabindex为-1则不存在最大tabindex控件
                if (maxTabIndexControl == null)
                {
                    // Reached when no eligible control has a TabIndex other than -1.
                    return null;
                }
                #endregion

                //如果当前控件是最后一个，则下一个控件为第一个。
                #region 得到需要的tabindex控件
                BaseControl dcontrol = null;
                // At or past the highest eligible TabIndex, the search wraps to the smallest
                // eligible one. With eligible indexes 2, 5 and 9 and a current TabIndex of 9, it
                // returns the control with 2. dcontrol starts as the current control, so if
                // nothing is smaller the current control is returned.
                if (control.TabIndex >= maxTabIndexControl.TabIndex)
                {
                    dcontrol = control;
                    for (j = 0; j < mControlsList.Count; j++)
                    {
                        tempControl = mControlsList[j];
                        if ((ignoreReadOnly || (tempControl.ReadOnly == false)) &&
                            (ignoreCanInputData || (tempControl.CanInputData == true)))
                        {
                            if (tempControl.TabIndex != -1 && tempControl.TabIndex < dcontrol.TabIndex)
                                dcontrol = tempControl;
                        }
                    }
                }
                else
                {
                    // Otherwise the result is the smallest eligible TabIndex strictly above the
                    // current one, with the maximum as the starting bound. With 2, 5 and 9,
                    // current 3 gives 5 and current 5 gives 9, and a current TabIndex of -1 gives
                    // 2. The current control need not be eligible itself.
                    dcontrol = maxTabIndexControl;
                    for (k = 0; k < mControlsList.Count; k++)
                    {
                        tempControl = mControlsList[k];
                        if ((ignoreReadOnly || (tempControl.ReadOnly == false)) &&
                            (ignoreCanInputData || (tempControl.CanInputData == true)))
                        {
                            if (tempControl.TabIndex != -1 && tempControl.TabIndex > control.TabIndex && tempControl.TabIndex < dcontrol.TabIndex)
                                dcontrol = tempControl;
                        }
                    }
                }
                #endregion
                return dcontrol;
            }
            catch (TMSException error)
            {
                error.AddtionalInfo.Add(information);

                // control is non-null here, because a null control returned before any work that
                // could throw.
                error.ParameterInfo.Add("control.Name", control.Name);

                throw error;
            }
            catch (Exception error)
            {
                e = new TMSException(information + "错误描述： " + error.Message);
                throw e;
            }
        }

        /// <summary>
        /// 返回控件列表中，可以做为公式项的控件
        /// </summary>
        /// <returns></returns>
        public SortedList<string, BaseControl> GetFormulaControls()
        {
            string information = this.mClassName + ".GetFormulaControls() 在 "
                                        + "返回控件列表中，可以做为公式项的控件 时出现错误！";

            SortedList<string, BaseControl> result;
            int i;
            TMSException e;
            try
            {
                result = new SortedList<string, BaseControl>();
                for (i = 0; i < mControlsList.Count; i++)
                {
                    // Only IBindingDataObservable controls qualify, keyed by Name, so the result
                    // is sorted by name. SortedList.Add throws on a duplicate or null key, so two
                    // qualifying controls with the same Name make this method throw a
                    // TMSException.
                    if (mControlsList[i] is IBindingDataObservable)
                    {
                        result.Add(mControlsList[i].Name, mControlsList[i]);
                    }
                }
                return result;
            }
            catch (TMSException error)
            {
                error.AddtionalInfo.Add(information);
                throw error;
            }
            catch (Exception error)
            {
                e = new TMSException(information + "错误描述： " + error.Message);
                throw e;
            }
        }

        /// <summary>
        /// 获取一个控件类型标识的名称序号
        /// </summary>
        /// <param name="typeIdentity"></param>
        /// <returns></returns>
        private int GetNameIndexOfOneTypeIdentity(string typeIdentity)
        {
            // The lock on the dictionary serialises lookup and increment, so two callers cannot
            // read the same old value and hand out the same index.
            lock (mNameIndexCache)
            {
                // The first request for a type stores and returns 0. Each later request stores and
                // returns the next value, so the counter only grows until ReInitialize clears it;
                // deleting controls or calling Clear never lowers it.
                if (!mNameIndexCache.ContainsKey(typeIdentity))
                {
                    mNameIndexCache.Add(typeIdentity, 0);
                    return 0;
                }
                else
                {
                    int newIndex = mNameIndexCache[typeIdentity] + 1;
                    mNameIndexCache[typeIdentity] = newIndex;
                    return newIndex;
                }
            }
        }
    }
}
