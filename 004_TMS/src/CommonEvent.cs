/*
 * Declares the delegate types for the designer's events. Most handlers receive one argument
 * object, typed from the DesignArea or Controls namespaces, in place of the usual
 * sender-plus-EventArgs pair, so everything a handler needs travels inside that object. The two
 * print-outcome delegates pass only a sender, and a handful pass nothing at all.
 */
using NordaTor.TMS.Common.DesignArea;
using NordaTor.TMS.Common.Controls;

namespace NordaTor.TMS.Common
{
    /// <summary>
    /// 系统发起读数据事件
    /// </summary>
    public delegate void InputDataEventHandle(InputDataArgs e);

    /// <summary>
    /// 表达想的代理
    /// </summary>
    public delegate void ValuePropertyChangedEventHandle(ValuePropertyChangedArgs e);

    /// <summary>
    /// 公式变更事件
    /// </summary>
    public delegate void ControlFormulaChangedEventHanlder(ControlFormulaChangedArgs e);

    /// <summary>
    /// 命令序列变更事件
    /// </summary>
    public delegate void CommandSequenceChangedHandler(CommandSequenceChangedEventArgs e);

    /// <summary>
    /// 自动保存间隔改变事件
    /// </summary>
    public delegate void AutoSaveIntervalChangedEventHandler(AutoSaveIntervalChangedArgs e);

    /// <summary>
    /// 模版保存事件
    /// </summary>
    public delegate void TemplateSavedEventHandler(TemplateSavedArgs e);

    /// <summary>
    /// Handlers get only a ControlNameChangedArgs, so any details of the rename must be read from
    /// that object, since no sender is passed.
    /// </summary>
    public delegate void ControlNameChangedEventHandler(ControlNameChangedArgs e);
    /// <summary>
    /// 控件的属性发生变化
    /// </summary>
    public delegate void ControlPropertyChangedEventHandler(ControlPropertyChangedArgs e);

    /// <summary>
    /// 要删除控件前发生的事件
    /// </summary>
    public delegate void BeforeControlDeletedEventHandler(BeforeControlDeletedArgs e);


    /// <summary>
    /// 删除控件后发生的事件
    /// </summary>
    public delegate void AfterControlDeletedEventHandler(AfterControlDeletedArgs e);
    /// <summary>
    /// 改变打印或预览的相对位置量
    /// </summary>
    public delegate void ChangePrintOffsetEventHandler(ChangePrintOffsetArgs e);

    /// <summary>
    /// Whatever controls and geometry are involved travel inside the single
    /// ChangeControlsPositionAndSizeArgs argument.
    /// </summary>
    public delegate void ChangeControlsPositionAndSizeEventHandler(ChangeControlsPositionAndSizeArgs e);

    /// <summary>
    /// 是否显示状态栏事件
    /// </summary>
    public delegate void ShowStateBarChangedEventHandler(ShowStateBarChangedArgs e);

    /// <summary>
    /// 打印成功
    /// </summary>
    /// <param name="sender"></param>
    public delegate void DelegatePrintSuccessEventHandler(object sender);

    /// <summary>
    /// 打印失败
    /// </summary>
    /// <param name="sender"></param>
    public delegate void DelegatePrintFailEventHandler(object sender);

    /// <summary>
    /// 票据模板已经被装载发生的事件
    /// </summary>
    public delegate void TicketTemplateLoadedEventHandler(TicketTemplateLoadedArgs e);

    /// <summary>
    /// Parameterless, so a handler has to reach any state it needs through its own references.
    /// </summary>
    public delegate void BeforeShowDialogEventHandler();

    /// <summary>
    /// Parameterless notification; the handler decides what to re-read when it fires.
    /// </summary>
    public delegate void RefreshRulePanelEvnetHandle();

    /// <summary>
    /// Carries no information about which property changed, only that a change happened.
    /// </summary>
    public delegate void ControlPanelPropertyChangedEventHandler();

    /// <summary>
    /// Signals completion of a move with no arguments, so the moved controls are not passed along.
    /// </summary>
    public delegate void MoveControlCompleteHandler();

    /// <summary>
    /// Signals completion of a resize, likewise without arguments.
    /// </summary>
    public delegate void SizeControlCompleteHandler();

    /// <summary>
    /// All change details come from the TicketManageChangedArgs instance.
    /// </summary>
    public delegate void TicketManageChangedEventHandle(TicketManageChangedArgs e);

    /// <summary>
    /// 额外传递新添加的控件，因为一般而言用sender来传递没有问题
    /// 但是EntityFieldControl可能在绑定数据增加了明细或添加字段
    /// 这些情况下就也必须告诉我们新添文本框或集合框集控件如此特殊，才使用额外的传递。
    /// </summary>
    public delegate void ControlBeforeAddEventHandler(ControlBeforeAddArgs e);

    /// <summary>
    /// 控件添加事件。准备废弃的
    /// </summary>
    public delegate void ControlAddEventHandler(ControlAddArgs e);

    /// <summary>
    /// 控件添加事件。可用。
    /// </summary>
    public delegate void ControlAfterAddEventHandler(ControlAfterAddArgs e);

    /// <summary>
    /// Matches any void method taking no arguments, so it can wrap an arbitrary parameterless
    /// callback.
    /// </summary>
    public delegate void InvokeDelegate();

    /// <summary>
    /// Print-information changes arrive packed in a ChangePrintInfoArgs.
    /// </summary>
    public delegate void ChangePrintInfoEventHandler(ChangePrintInfoArgs e);

    /// <summary>
    /// The handler receives the data source and template request inside a single args object.
    /// </summary>
    public delegate void GetDataSourceAndTemplateEventHandler(GetDataSourceAndTemplateArgs e);

    /// <summary>
    /// 控件已被选择的事件
    /// </summary>
    public delegate void ControlSelectedEventHandler(ControlSelectedArgs e);

    /// <summary>
    /// 控件面板中的鼠标移动事件
    /// </summary>
    public delegate void ControlPanelMouseMoveEventHandler(ControlPanelMouseMoveEventArgs e);
    /// <summary>
    /// 控件面板中的鼠标移除事件
    /// </summary>
    public delegate void ControlPanelMouseLeaveEventHandler();

}
