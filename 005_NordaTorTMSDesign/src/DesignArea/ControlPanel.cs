/*
 * Hosts a design surface that keeps a list of drawable controls and alignment lines, paints them
 * with an optional grid, separator lines and a license watermark, and hands mouse and keyboard
 * input to whichever drawing tool is active. InitializeControlPanel builds one tool object per
 * DrawToolType value into mTools, indexed by the enum value, and gives each tool the panel's event
 * handlers; until it runs, mTools is null and several methods return early. Mouse, key and
 * deactivate handling all dispatch through mTools[(int)mActiveTool], so the active tool decides
 * what a click or drag does. Selection, move, size and delete notifications are routed through the
 * pointer tool, while add, rename, formula and property notifications are raised straight from the
 * panel's own events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

using NordaTor.TMS.Design.ControlTools;
using NordaTor.TMS.Design.PropertyManager;
using NordaTor.TMS.Common;
using NordaTor.TMS.Common.DesignArea;
using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis;

using NordaTor.Utility;

namespace NordaTor.TMS.Design.DesignArea
{
    public class ControlPanel : BaseControlPanel
    {
        #region 枚举成员

        /// <summary>
        /// Each member's numeric value doubles as its index into mTools, so values must stay
        /// contiguous from 0 and match the slot each tool is stored in.
        /// </summary>
        public enum DrawToolType
        {
            Pointer = 0,
            Line = 1,
            Rectangle = 2,
            Ellipse = 3,
            Label = 4,
            Text = 5,
            ComboBox = 6,
            Date = 7,
            Currency = 8,
            Image = 9,
            Number = 10,
            /// <summary>
            /// Not a tool: its value is the number of tool slots and sizes mTools, so it has to
            /// stay last and equal to the count of real tools (11 here).
            /// </summary>
            NumberOfDrawTools = 11
        }

        #endregion

        #region 变量定义

        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Starts as Pointer so input arriving before anything else is chosen goes to the selection
        /// tool.
        /// </summary>
        private DrawToolType mActiveTool = DrawToolType.Pointer;
        private System.Drawing.Point mMousePoint = new System.Drawing.Point(0, 0);

        /// <summary>
        /// One entry per DrawToolType value, filled by InitializeControlPanel; null until then,
        /// which the guards below check for.
        /// </summary>
        private List<ToolObject> mTools = null;

        private PanelContainer mPanelContainer = null;

        /// <summary>
        /// 强制光标，用来实现不受TOOl影响设置成窗体的光标
        /// </summary>
        private Cursor mForcibleCursor = null;

        #endregion

        #region 属性成员

        [Browsable(false)]
        public DrawToolType ActiveTool
        {
            get { return mActiveTool; }
            // The field is stored even when the tools are not built yet, so a tool chosen early
            // still takes effect once mTools exists; only the cursor update waits for the list.
            set
            {
                this.mActiveTool = value;
                if (mTools != null &&
                    mTools[(int)mActiveTool] != null)
                {
                    // Goes through the hiding Cursor property below, so a forcible cursor still
                    // overrides the tool's cursor.
                    this.Cursor = mTools[(int)mActiveTool].Cursor;
                }
            }
        }

        [Browsable(false)]
        public List<ToolObject> Tools
        {
            get
            {
                return mTools;
            }
        }

        [Browsable(false)]
        public ControlList ControlsList
        {
            // The cast yields null if the base list is not a ControlList; InitControlList below
            // always creates a ControlList, so after initialization this is non-null.
            get { return base.BaseControlsList as ControlList; }
        }

        [Browsable(false)]
        public PanelContainer PanelContainer
        {
            get { return mPanelContainer; }
            set { mPanelContainer = value; }
        }

        [Browsable(false)]
        internal Cursor ForcibleCursor
        {
            get { return this.mForcibleCursor; }
            set { this.mForcibleCursor = value; }
        }

        /// <summary>
        /// Hides the base Cursor so every assignment made through this type is filtered by
        /// ForcibleCursor; code that sets Control.Cursor through a base-typed reference bypasses
        /// the filter.
        /// </summary>
        public new Cursor Cursor
        {
            get
            {
                return base.Cursor;
            }
            set
            {
                // Setting ForcibleCursor alone does not change what is shown; it takes effect on
                // the next assignment to this property, and clearing it lets the next assigned
                // value through again.
                if (this.ForcibleCursor == null)
                    base.Cursor = value;
                else
                    base.Cursor = this.ForcibleCursor;
            }
        }
        #endregion

        #region 公共事件

        /// <summary>
        /// Several of these events are also copied into the tools during InitializeControlPanel, so
        /// the tools only see handlers that were attached before that call.
        /// </summary>
        public event ChangeControlsPositionAndSizeEventHandler ChangeControlsPositionAndSize;
        public event MoveControlCompleteHandler MoveControlComplete;
        public event SizeControlCompleteHandler SizeControlComplete;
        public event ControlSelectedEventHandler ControlSelected;
        public event ControlPanelMouseLeaveEventHandler ControlPanelMouseLeave;
        public event ControlPanelMouseMoveEventHandler ControlPanelMouseMove;
        public event ControlNameChangedEventHandler ControlNameChanged;
        public event ControlFormulaChangedEventHanlder ControlFormulaChanged;
        public event RefreshRulePanelEvnetHandle RefreshRulePanel;

        public event ControlBeforeAddEventHandler BeforeControlAdd;
        public event ControlAddEventHandler ControlAdd;
        public event ControlAfterAddEventHandler AfterControlAdd;

        public event BeforeControlDeletedEventHandler BeforeControlDeleted;
        public event AfterControlDeletedEventHandler ControlDeleted;

        public event ControlPanelPropertyChangedEventHandler ControlPanelPropertyChanged;
        public event ControlPropertyChangedEventHandler ControlPropertyChanged;

        public event BeforeShowDialogEventHandler BeforeShowDialog;

        #endregion

        #region 构造函数

        public ControlPanel()
            : base()
        {
            InitializeComponent();
        }

        #endregion

        #region 组建设计器生成的代码
        /// <summary>
        /// Wires the panel's own mouse, paint and double-click events to the private handlers
        /// below, which forward input to the active tool.
        /// </summary>
        private void InitializeComponent()
        {
            base.SuspendLayout();
            // 
            // ControlPanel
            // 
            this.Name = "ControlPanel";
            this.Size = new System.Drawing.Size(448, 304);
            this.DoubleClick += new System.EventHandler(this.ControlPanel_DoubleClick);
            this.MouseLeave += new System.EventHandler(this.ControlPanel_MouseLeave);
            this.Paint += new PaintEventHandler(this.ControlPanel_Paint);
            this.MouseMove += new MouseEventHandler(this.ControlPanel_MouseMove);
            this.MouseDown += new MouseEventHandler(this.ControlPanel_MouseDown);
            this.MouseUp += new MouseEventHandler(ControlPanel_MouseUp);
            base.ResumeLayout(false);
        }

        #endregion

        #region 重写方法

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 初始化控件面板
        /// </summary>
        protected override void InitializeControlPanel(Form owner)
        {
            // The base call runs first; any base logic that depends on mTools at this point will
            // still see the previous list, or null on first use.
            base.InitializeControlPanel(owner);
            mActiveTool = DrawToolType.Pointer;

            //绘图上下文呢建
            int _toolSize = (int)DrawToolType.NumberOfDrawTools;

            // Filled with nulls first so each tool can be stored at the index of its enum value
            // regardless of creation order; for example Number (10) is created before ComboBox
            // (6).
            mTools = new List<ToolObject>(_toolSize);
            for (int i = 0; i < _toolSize; i++)
            {
                mTools.Add(null);
            }

            ToolPointer aToolPointer = new ToolPointer();
            // Reading an event field here copies its current delegate, so the tool gets a
            // snapshot: handlers subscribed to the panel after this point are not seen by the
            // tool.
            aToolPointer.ChangeControlsPositionAndSizeEventRefrence = this.ChangeControlsPositionAndSize;
            aToolPointer.MoveControlCompleteEventRefrence = this.MoveControlComplete;
            aToolPointer.SizeControlCompleteEventRefrence = this.SizeControlComplete;
            aToolPointer.ControlPanelMouseLeaveEventRefrence = this.ControlPanelMouseLeave;
            // Only the pointer tool receives ControlSelected and ControlPanelMouseLeave; the other
            // tools are given move, size, mouse-move, delete and rename handlers only.
            aToolPointer.ControlSelectedEventRefrence = this.ControlSelected;
            aToolPointer.BeforeControlDeletedEventRefrence = this.BeforeControlDeleted;
            aToolPointer.AfterControlDeletedEventRefrence = this.ControlDeleted;
            aToolPointer.ControlPanelMouseMoveEventRefrence = this.ControlPanelMouseMove;
            aToolPointer.ControlNameChanged = this.ControlNameChanged;
            // Pointer tool is the one the Raise methods below use to fire move, size and delete
            // notifications, so this slot must be filled for them to work.
            this.mTools[(int)DrawToolType.Pointer] = aToolPointer;

            ToolLine aToolLine = new ToolLine();
            aToolLine.ChangeControlsPositionAndSizeEventRefrence = this.ChangeControlsPositionAndSize;
            aToolLine.MoveControlCompleteEventRefrence = this.MoveControlComplete;
            aToolLine.SizeControlCompleteEventRefrence = this.SizeControlComplete;
            aToolLine.ControlPanelMouseMoveEventRefrence = this.ControlPanelMouseMove;
            aToolLine.BeforeControlDeletedEventRefrence = this.BeforeControlDeleted;
            aToolLine.AfterControlDeletedEventRefrence = this.ControlDeleted;
            aToolLine.ControlNameChanged = this.ControlNameChanged;
            this.mTools[(int)DrawToolType.Line] = aToolLine;

            ToolRectangle aToolRectangle = new ToolRectangle();
            aToolRectangle.ChangeControlsPositionAndSizeEventRefrence = this.ChangeControlsPositionAndSize;
            aToolRectangle.MoveControlCompleteEventRefrence = this.MoveControlComplete;
            aToolRectangle.SizeControlCompleteEventRefrence = this.SizeControlComplete;
            aToolRectangle.ControlPanelMouseMoveEventRefrence = this.ControlPanelMouseMove;
            aToolRectangle.BeforeControlDeletedEventRefrence = this.BeforeControlDeleted;
            aToolRectangle.AfterControlDeletedEventRefrence = this.ControlDeleted;
            aToolRectangle.ControlNameChanged = this.ControlNameChanged;
            this.mTools[(int)DrawToolType.Rectangle] = aToolRectangle;

            ToolEllipse aToolOval = new ToolEllipse();
            aToolOval.ChangeControlsPositionAndSizeEventRefrence = this.ChangeControlsPositionAndSize;
            aToolOval.MoveControlCompleteEventRefrence = this.MoveControlComplete;
            aToolOval.SizeControlCompleteEventRefrence = this.SizeControlComplete;
            aToolOval.ControlPanelMouseMoveEventRefrence = this.ControlPanelMouseMove;
            aToolOval.BeforeControlDeletedEventRefrence = this.BeforeControlDeleted;
            aToolOval.AfterControlDeletedEventRefrence = this.ControlDeleted;
            aToolOval.ControlNameChanged = this.ControlNameChanged;
            this.mTools[(int)DrawToolType.Ellipse] = aToolOval;

            ToolLabel aToolLabel = new ToolLabel();
            aToolLabel.ChangeControlsPositionAndSizeEventRefrence = this.ChangeControlsPositionAndSize;
            aToolLabel.MoveControlCompleteEventRefrence = this.MoveControlComplete;
            aToolLabel.SizeControlCompleteEventRefrence = this.SizeControlComplete;
            aToolLabel.ControlPanelMouseMoveEventRefrence = this.ControlPanelMouseMove;
            aToolLabel.BeforeControlDeletedEventRefrence = this.BeforeControlDeleted;
            aToolLabel.AfterControlDeletedEventRefrence = this.ControlDeleted;
            aToolLabel.ControlNameChanged = this.ControlNameChanged;
            this.mTools[(int)DrawToolType.Label] = aToolLabel;

            ToolText aToolText = new ToolText();
            aToolText.ChangeControlsPositionAndSizeEventRefrence = this.ChangeControlsPositionAndSize;
            aToolText.MoveControlCompleteEventRefrence = this.MoveControlComplete;
            aToolText.SizeControlCompleteEventRefrence = this.SizeControlComplete;
            aToolText.ControlPanelMouseMoveEventRefrence = this.ControlPanelMouseMove;
            aToolText.BeforeControlDeletedEventRefrence = this.BeforeControlDeleted;
            aToolText.AfterControlDeletedEventRefrence = this.ControlDeleted;
            aToolText.ControlNameChanged = this.ControlNameChanged;
            this.mTools[(int)DrawToolType.Text] = aToolText;

            ToolNumber toolNumber = new ToolNumber();
            toolNumber.ChangeControlsPositionAndSizeEventRefrence = this.ChangeControlsPositionAndSize;
            toolNumber.MoveControlCompleteEventRefrence = this.MoveControlComplete;
            toolNumber.SizeControlCompleteEventRefrence = this.SizeControlComplete;
            toolNumber.ControlPanelMouseMoveEventRefrence = this.ControlPanelMouseMove;
            toolNumber.BeforeControlDeletedEventRefrence = this.BeforeControlDeleted;
            toolNumber.AfterControlDeletedEventRefrence = this.ControlDeleted;
            toolNumber.ControlNameChanged = this.ControlNameChanged;
            this.mTools[(int)DrawToolType.Number] = toolNumber;

            ToolComboBox aToolComboBox = new ToolComboBox();
            aToolComboBox.ChangeControlsPositionAndSizeEventRefrence = this.ChangeControlsPositionAndSize;
            aToolComboBox.MoveControlCompleteEventRefrence = this.MoveControlComplete;
            aToolComboBox.SizeControlCompleteEventRefrence = this.SizeControlComplete;
            aToolComboBox.ControlPanelMouseMoveEventRefrence = this.ControlPanelMouseMove;
            aToolComboBox.BeforeControlDeletedEventRefrence = this.BeforeControlDeleted;
            aToolComboBox.AfterControlDeletedEventRefrence = this.ControlDeleted;
            aToolComboBox.ControlNameChanged = this.ControlNameChanged;
            this.mTools[(int)DrawToolType.ComboBox] = aToolComboBox;

            ToolDate aToolDate = new ToolDate();
            aToolDate.ChangeControlsPositionAndSizeEventRefrence = this.ChangeControlsPositionAndSize;
            aToolDate.MoveControlCompleteEventRefrence = this.MoveControlComplete;
            aToolDate.SizeControlCompleteEventRefrence = this.SizeControlComplete;
            aToolDate.ControlPanelMouseMoveEventRefrence = this.ControlPanelMouseMove;
            aToolDate.BeforeControlDeletedEventRefrence = this.BeforeControlDeleted;
            aToolDate.AfterControlDeletedEventRefrence = this.ControlDeleted;
            aToolDate.ControlNameChanged = this.ControlNameChanged;
            this.mTools[(int)DrawToolType.Date] = aToolDate;

            ToolCurrency aToolCurrency = new ToolCurrency();
            aToolCurrency.ChangeControlsPositionAndSizeEventRefrence = this.ChangeControlsPositionAndSize;
            aToolCurrency.MoveControlCompleteEventRefrence = this.MoveControlComplete;
            aToolCurrency.SizeControlCompleteEventRefrence = this.SizeControlComplete;
            aToolCurrency.ControlPanelMouseMoveEventRefrence = this.ControlPanelMouseMove;
            aToolCurrency.BeforeControlDeletedEventRefrence = this.BeforeControlDeleted;
            aToolCurrency.AfterControlDeletedEventRefrence = this.ControlDeleted;
            aToolCurrency.ControlNameChanged = this.ControlNameChanged;
            this.mTools[(int)DrawToolType.Currency] = aToolCurrency;

            ToolImage aToolImage = new ToolImage();
            aToolImage.ChangeControlsPositionAndSizeEventRefrence = this.ChangeControlsPositionAndSize;
            aToolImage.MoveControlCompleteEventRefrence = this.MoveControlComplete;
            aToolImage.SizeControlCompleteEventRefrence = this.SizeControlComplete;
            aToolImage.ControlPanelMouseMoveEventRefrence = this.ControlPanelMouseMove;
            aToolImage.BeforeControlDeletedEventRefrence = this.BeforeControlDeleted;
            aToolImage.AfterControlDeletedEventRefrence = this.ControlDeleted;
            aToolImage.ControlNameChanged = this.ControlNameChanged;
            // After this line all 11 slots, 0 through 10, hold a tool, so indexing by any real
            // DrawToolType no longer yields null.
            this.mTools[(int)DrawToolType.Image] = aToolImage;
        }

        /// <summary>
        /// 初始化成员
        /// </summary>
        public override void InitializeFileds()
        {
            // Base defaults are applied first and then replaced by the designer-wide defaults from
            // DesignAppInfo for grid, back colour and position lines.
            base.InitializeFileds();
            this.ShowGrid = DesignAppInfo.DefaultDrawGrid;
            this.GridColor = DesignAppInfo.DefaultGridColor;
            this.GridSize = DesignAppInfo.DefaultGridSize;
            this.BackColor = DesignAppInfo.DefaultBackColor;
            this.DrawPositionLine = DesignAppInfo.DefaultDrawPositionLine;
        }

        /// <summary>
        /// 触发改变控加大小的事件
        /// </summary>
        public override void RaiseChangeControlsPositionAndSizeEvent()
        {
            if (mTools == null) return;

            // Does nothing when no control is selected; otherwise the pointer tool fires the event
            // with the current selection.
            if (this.ControlsList.SelectionCount > 0)
            {
                this.mTools[(int)DrawToolType.Pointer].RaiseChangeControlsPositionAndSizeEvent(this.ControlsList.GetSelectedObjects());
            }
        }

        /// <summary>
        /// 触发移动控加完成事件
        /// </summary>
        public override void RaiseMoveControlCompleteEvent()
        {
            if (mTools == null) return;

            // Routed through the pointer tool, which holds the handler snapshot taken in
            // InitializeControlPanel rather than the live MoveControlComplete event.
            this.mTools[(int)DrawToolType.Pointer].RaiseMoveControlCompleteEvent();
        }

        /// <summary>
        /// 触发调整控加大小完成事件
        /// </summary>
        public override void RaiseSizeControlCompleteEvent()
        {
            if (mTools == null) return;

            this.mTools[(int)DrawToolType.Pointer].RaiseSizeControlCompleteEvent();
        }

        /// <summary>
        /// 触发加控加事前事件
        /// </summary>
        public override void RaiseControlBeforeAddEvent(string controlTypeName)
        {
            // Unlike the selection events, the add events are raised from the panel's own event
            // fields, so handlers attached at any time are called.
            if (this.BeforeControlAdd != null)
            {
                this.BeforeControlAdd(new ControlBeforeAddArgs(controlTypeName));
            }
        }

        /// <summary>
        /// 触发加控加事件
        /// </summary>
        /// <param name="addedControl">增加的控加集合</param>
        public override void RaiseControlAddEvent(BaseControl[] addedControl)
        {
            if (this.ControlAdd != null)
            {
                this.ControlAdd(new ControlAddArgs(addedControl));
            }
        }

        /// <summary>
        /// 触发加控加事后事件
        /// </summary>
        public override void RaiseControlAfterAddEvent(BaseControl[] addedControl)
        {
            if (this.AfterControlAdd != null)
            {
                this.AfterControlAdd(new ControlAfterAddArgs(addedControl));
            }
        }

        /// <summary>
        /// 触发删除事前事件
        /// </summary>
        public override void RaiseBeforeControlDeletedEvent(BeforeControlDeletedArgs beforeDeleteControlEventArg)
        {
            if (mTools == null) return;
            // Delete notifications go through the pointer tool even when another tool is active,
            // so the pointer's handler snapshot is what gets called.
            this.mTools[(int)DrawToolType.Pointer].RaiseBeforeControlDeleteEvent(beforeDeleteControlEventArg);
        }

        /// <summary>
        /// 触发删除控加事情
        /// </summary>
        /// <param name="deletedControl">被删除的控加集合</param>
        public override void RaiseControlDeletedEvent(BaseControl[] deletedControl)
        {
            if (mTools == null) return;
            this.mTools[(int)DrawToolType.Pointer].RaiseAfterControlDeletedEvent(deletedControl);
        }

        /// <summary>
        /// 改变名称事件
        /// </summary>
        public override void RaiseDrawNameChangedEvent(BaseControl releatedControl, string oldName, string newName)
        {
            if (this.ControlNameChanged != null)
            {
                this.ControlNameChanged(new ControlNameChangedArgs(releatedControl, oldName, newName));
            }
        }

        /// <summary>
        /// 改变公式事件
        /// </summary>
        public override void RaiseFormulaChangedEvent(LabelControlProperty controlProperty, List<LabelControl> releateControls)
        {
            if (this.ControlFormulaChanged != null)
            {
                this.ControlFormulaChanged(new ControlFormulaChangedArgs(controlProperty, releateControls));
            }
        }

        /// <summary>
        /// 控加面板属性改变事件
        /// </summary>
        public override void RaiseControlPanelPropertyChangedEvnet()
        {
            if (this.ControlPanelPropertyChanged != null)
            {
                this.ControlPanelPropertyChanged();
            }
        }

        /// <summary>
        /// 控加属性改变事件
        /// </summary>
        public override void RaiseControlPropertyChangedEvnet(int releateControlCount)
        {
            if (this.ControlPropertyChanged != null)
            {
                this.ControlPropertyChanged(new ControlPropertyChangedArgs(releateControlCount));
            }
        }

        /// <summary>
        /// 初始化控加列表
        /// </summary>
        protected override void InitControlList()
        {
            // An existing list is reinitialized in place rather than replaced, so anything that
            // already holds a reference to it keeps seeing the same instance.
            if (base.BaseControlsList == null)
            {
                base.BaseControlsList = new ControlList();
            }
            else
            {
                base.BaseControlsList.ReInitialize();
            }
        }

        #endregion

        #region 普通方法

        /// <summary>
        /// 显示属性窗体
        /// </summary>
        public void DisplayPropertyForm()
        {
            // Raised before the dialog is built so listeners can finish pending work first.
            if (this.BeforeShowDialog != null)
            {
                this.BeforeShowDialog();
            }

            PropertyFormController _controller = new PropertyFormController(this, mPanelContainer);
            // Only when the dialog reports a change are the scroll bars reconfigured and both the
            // panel and its container repainted; PanelContainer must be set by then or these calls
            // throw.
            if (_controller.ShowPropertiesDialog(this))
            {
                this.PanelContainer.ConfigScrollBars();
                this.Refresh();
                this.mPanelContainer.Refresh();
            }
        }

        /// <summary>
        /// 处理改变工作区域后Tool状态改变后的显示问题
        /// </summary>
        public void DoFormDeactivedEvent()
        {
            try
            {
                if (this.mTools == null)
                {
                    return;
                }
                // Lets the active tool drop any in-progress state when the form loses focus;
                // errors are logged rather than raised, so a failing tool cannot break
                // deactivation.
                this.mTools[(int)mActiveTool].DoDeactive(this);
                this.Refresh();
            }
            catch (Exception ex)
            {
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, "DoFormDeactivedEvent()  " + ex.Message);
            }
        }

        /// <summary>
        /// 更改当前控加位置大小信息, 比例恢复为100%正常比例
        /// </summary>
        protected override void DRChanged()
        {
            // Applies the panel's current display ratio DR to every control so their on-screen
            // positions and sizes are recomputed from it.
            if (ControlsList == null) return;

            for (int i = 0; i < ControlsList.Count; i++)
            {
                ControlsList[i].ChangeDisplayRatio(DR);
            }
        }

        internal void MoveToFront()
        {
            // The list reports whether it changed anything; only then is the document marked dirty
            // and repainted, so an empty selection costs nothing.
            if (this.ControlsList.MoveSelectionToFront())
            {
                this.SetDirty();
                this.Refresh();
            }
        }

        internal void MoveToBack()
        {
            if (this.ControlsList.MoveSelectionToBack())
            {
                this.SetDirty();
                this.Refresh();
            }
        }

        /// <summary>
        /// 处理按键事件
        /// </summary>
        protected override void OnKeyPress(Keys keys)
        {
            // Keys go to whichever tool is active; this relies on InitializeControlPanel having
            // run, as there is no null check here.
            mTools[(int)mActiveTool].DoKeyPress(this, keys);
        }

        /// <summary>
        /// 增加新的对齐线
        /// </summary>
        public void AddNewAlignLine(AlignLineControl drawAlignLine)
        {
            // A Location of -1 marks a line that has not been placed yet; it is given a default
            // position and moved off lines of the same orientation.
            if (drawAlignLine.Location == -1)
            {
                List<AlignLineControl> list = GetAllAlignLine(drawAlignLine.AlighType);
                drawAlignLine.Location = MTPHelper.MToP(10m);

                // Single pass in list order: each existing line found at the current candidate
                // shifts it by MTPHelper.MToP(2m). With lines at MToP(10m) and then MToP(12m), the
                // new line goes to 10, then 12, and ends at 14.
                for (int i = 0; i < list.Count; i++)
                {
                    if (drawAlignLine.Location == list[i].Location)
                    {
                        drawAlignLine.Location += MTPHelper.MToP(2m);
                    }
                }
            }
            if (drawAlignLine.AlignLineID.Length == 0)
            {
                // An empty ID gets the first free number counting up from the number of stored
                // lines; with keys "0" and "2" the count is 2, "2" is taken, so the new ID is "3".
                int newID = base.AlignLineLists.Values.Count;
                while (base.AlignLineLists.ContainsKey(newID.ToString()))
                {
                    newID++;
                }
                drawAlignLine.AlignLineID = newID.ToString();
            }

            // The line is stored both in the base alignment-line table, keyed by ID, and in the
            // drawable control list at the current display ratio; DeleteAlignLine removes it from
            // both.
            base.AlignLineLists.Add(drawAlignLine.AlignLineID, drawAlignLine);

            ControlsList.Add(drawAlignLine, base.DR);
        }

        public void DeleteAlignLine(AlignLineControl delDrawAlignLine)
        {
            this.ControlsList.DeleteAlignLineByID(delDrawAlignLine.AlignLineID);
            base.AlignLineLists.Remove(delDrawAlignLine.AlignLineID);
        }

        /// <summary>
        /// 得到所有的对齐线
        /// </summary>
        public List<AlignLineControl> GetAllAlignLine(AlignTypes alignType)
        {
            // Returns a new list each call, so callers may change it without touching the stored
            // lines; it is empty when no line has this orientation.
            List<AlignLineControl> alignLines = new List<AlignLineControl>();

            foreach (AlignLineControl line in base.AlignLineLists.Values)
            {
                if (line.AlighType == alignType)
                {
                    alignLines.Add(line);
                }
            }

            return alignLines;
        }

        /// <summary>
        /// 找出最近的对齐线
        /// </summary>
        public AlignLineControl GetNearestAlignLine(AlignTypes alignType, int location)
        {
            // Null only when no alignment lines exist at all; with lines of other orientations
            // only, the placeholder below is returned instead.
            if (base.AlignLineLists.Count == 0)
            {
                return null;
            }

            // A placeholder placed at the panel's height (horizontal) or width serves as the
            // starting best match, so a line must be strictly closer than that edge to be picked.
            int longOrWidth = alignType == AlignTypes.Horizontal ? base.Height : base.Width;
            AlignLineControl alignInfo = new AlignLineControl();

            alignInfo.Location = longOrWidth;

            foreach (AlignLineControl info in base.AlignLineLists.Values)
            {
                if (info.AlighType == alignType)
                {
                    // Strict less-than keeps the first line found on ties. Example: height 300,
                    // location 100, lines at 50 and 180: 50 is 50 away versus 200 for the
                    // placeholder and wins, and 180 at distance 80 does not replace it.
                    if (Math.Abs(location - info.Location) < Math.Abs(location - alignInfo.Location))
                    {
                        alignInfo = info;
                    }
                }
            }

            // May be the placeholder, a new AlignLineControl that is not in AlignLineLists, when
            // no line of this orientation is closer than the panel edge.
            return alignInfo;
        }

        #endregion

        #region 控加内部事件

        /// <summary>
        /// 控加面板刷新事件
        /// </summary>
        private void ControlPanel_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Pixel units are set first so every later drawing call in this handler uses pixel
                // coordinates.
                e.Graphics.PageUnit = GraphicsUnit.Pixel;
                // Drawing order sets stacking: grid, then controls, then the watermark, then
                // alignment lines, then separator lines, and the net selection last so it stays on
                // top.
                if (mShowGrid)
                {
                    DrawGrids(e);
                }
                if (ControlsList != null)
                {
                    //如果绘制位置
                    ControlsList.DrawForScreenDisplay(e.ClipRectangle, e.Graphics, mDrawPositionLine && mRequestDrawPosition);
                }

                ShowLicenseInfo(e.Graphics, base.Width, base.Height);
                if (this.AlignLineLists != null)
                {
                    foreach (AlignLineControl control in this.AlignLineLists.Values)
                    {
                        control.DrawForScreen_(e.ClipRectangle, e.Graphics, false);
                    }
                }

                if (this.HSeparatorCount > 1)
                {
                    DrawHSeparatorLines(e);
                }

                DrawNetSelection(e.Graphics);
            }
            catch (Exception ex)
            {
                // Paint failures are logged and swallowed so one bad control does not stop the
                // panel from repainting.
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, "DreaArea的Refresh事件出现错误！错误信息：" + ex.Message);
            }
        }

        /// <summary>
        /// 控加面板鼠标按下事件
        /// </summary>
        private void ControlPanel_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            //设置输入焦点，弹出编辑框
            Select();

            // Select is called for every button so the panel gets keyboard focus, but only the
            // left button is handed to the active tool.
            if (e.Button == MouseButtons.Left)
            {
                mTools[(int)mActiveTool].DoMouseDown(this, e);
            }

            // The press position is recorded for every button, after the tool has handled it.
            mMousePoint.X = e.X;
            mMousePoint.Y = e.Y;
        }

        /// <summary>
        /// 控加面板鼠标移动事件
        /// </summary>
        private void ControlPanel_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Button None is plain hovering, so the tool sees moves both while dragging with the
            // left button and while hovering; a drag with any other button only resets the cursor.
            if (e.Button == MouseButtons.Left || e.Button == MouseButtons.None)
            {
                mTools[(int)mActiveTool].DoMouseMove(this, e);
            }
            else
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 控加面板鼠标松开事件
        /// </summary>
        private void ControlPanel_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                mTools[(int)mActiveTool].DoMouseUp(this, e);
            }

            // Raised after every mouse release, whichever button, so the rule panel can redraw
            // after a move or resize.
            if (this.RefreshRulePanel != null)
            {
                this.RefreshRulePanel();
            }
        }

        /// <summary>
        /// 控加面板鼠标离开事件
        /// </summary>
        private void ControlPanel_MouseLeave(object sender, EventArgs e)
        {
            // Mouse leave can arrive before the tools exist, so this handler checks for null
            // unlike the other mouse handlers.
            if (mTools == null) return;

            mTools[(int)mActiveTool].DoMouseLeave(this);
        }

        /// <summary>
        /// 控加面板鼠标双击事件
        /// </summary>
        private void ControlPanel_DoubleClick(object sender, EventArgs e)
        {
            if (this.RefreshRulePanel != null)
            {
                this.RefreshRulePanel();
            }

            // Cleared before Refresh so the repaint drawn behind the property dialog shows no
            // position lines.
            base.RequestDrawPosition = false;

            this.Refresh();

            DisplayPropertyForm();
        }

        #endregion

        #region 私有方法

        /// <summary>
        /// 绘制各表区之间的分隔线
        /// </summary>
        private void DrawHSeparatorLines(PaintEventArgs e)
        {
            if (this.HSeparatorCount == 1)
            {
                return;
            }

            // Each band is the design-area height divided by the separator count, converted to an
            // integer and scaled by MTPHelper.MTOP; with a height of 100 and 3 bands the step is
            // 33 times MTOP.
            int height = Convert.ToInt32(this.DesignAreaHeight / this.HSeparatorCount) * MTPHelper.MTOP;
            int sumHeight = 0;
            Pen aPen = new Pen(Color.LightCoral, 1f);
            aPen.DashStyle = DashStyle.Solid;
            // Draws count minus one lines at the band boundaries, since the top and bottom edges
            // need none; each line spans from x = 0 to the clip rectangle's width.
            for (int i = 1; i < this.HSeparatorCount; i++)
            {
                sumHeight += height;
                e.Graphics.DrawLine(aPen, 0, sumHeight, e.ClipRectangle.Width, sumHeight);
            }

        }

        private void ShowLicenseInfo(Graphics g, int areaWidth, int areaHeight)
        {
            string infoStr = "";

            // A missing or invalid license always gets a watermark; a valid license gets one only
            // for the three limited types listed.
            if (DesignAppInfo.LicenseInfo == null || !DesignAppInfo.LicenseInfo.LicenseIsRight)
            {
                infoStr = "未注册";
            }
            else
            {
                switch (DesignAppInfo.LicenseInfo.LicenseType)
                {
                    case Lic.LicensesMana.LicenseTypes.UnOfficialVersion:
                        { infoStr = "测试版"; } break;
                    case Lic.LicensesMana.LicenseTypes.ExperienceVersion:
                        { infoStr = "试用版"; } break;
                    case Lic.LicensesMana.LicenseTypes.PresentationVersion:
                        { infoStr = "演示版"; } break;
                    // Normal and entire licenses return at once, so nothing is drawn; any license
                    // type not listed in the switch leaves the text empty and also returns below.
                    case Lic.LicensesMana.LicenseTypes.NormalVersion:
                    case Lic.LicensesMana.LicenseTypes.EntireVersion:
                        {
                            return;
                        }
                }
            }

            if (string.IsNullOrEmpty(infoStr))
            {
                return;
            }

            // Candidate sizes go from 60 down to 4 in steps of 2; the first size whose measured
            // text fits inside the panel is used.
            int[] sizeValues ={ 60, 58, 56, 54, 52, 50, 48, 46, 44, 42, 40, 38, 36, 34, 32, 30, 28, 26, 24,
                            22,20,18,16,14,12,10,8,6,4};
            Font tempFont = null;
            SizeF strSize = g.MeasureString(infoStr, new Font("宋体", 30, FontStyle.Bold | FontStyle.Italic));

            for (int i = 0; i < sizeValues.Length; i++)
            {
                tempFont = new Font("宋体", sizeValues[i], FontStyle.Bold | FontStyle.Italic);
                strSize = g.MeasureString(infoStr, tempFont);

                // If no size fits, the loop ends with the last, smallest font and the text is
                // drawn anyway, possibly clipped.
                if (strSize.Width < areaWidth && strSize.Height < areaHeight)
                {
                    break;
                }
            }

            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            // Both brushes use alpha 50 out of 255, so the watermark stays faint over the controls
            // beneath it.
            SolidBrush brush1 = new SolidBrush(Color.FromArgb(50, 0, 0, 0));
            SolidBrush brush2 = new SolidBrush(Color.FromArgb(50, 255, 255, 255));

            float y = (areaHeight - strSize.Height) / 2;
            // With centre alignment the x coordinate is the middle of the text, so half the width
            // centres it; y is computed from the measured height to centre it vertically.
            float x = areaWidth / 2; //水平总是居中显示

            // Dark copy offset by one pixel down and right is drawn first and the light copy over
            // it, giving a shadowed text readable on light and dark backgrounds.
            g.DrawString(infoStr, tempFont, brush1, new PointF(x + 1, y + 1), sf);
            g.DrawString(infoStr, tempFont, brush2, new PointF(x, y), sf);

            brush2.Dispose();
            brush1.Dispose();
        }

        #endregion

    }
}
