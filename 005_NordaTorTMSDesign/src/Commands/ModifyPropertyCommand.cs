/*
 * Base class for the property-editing commands. Execute and UnExecute forward to the virtual
 * DoExecute and DoUnExecute, which subclasses override with the real work. Three protected helpers
 * raise the panel's notifications afterwards. The constructor hands only the panel to BaseCommand,
 * so each subclass keeps its own related controls and new property. The helpers share one
 * convention: related controls sit in a Hashtable keyed "0" to Count-1, and the control under key
 * "0" stands for the group when names are compared.
 */
using System.Collections;
using System.Collections.Generic;
using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis;
using NordaTor.TMS.Design.DesignArea;

namespace NordaTor.TMS.Design.Commands
{
    /// <summary>
    /// 修改控件属性命令的基类
    /// </summary>
    public class ModifyPropertyCommand : BaseCommand, ICommand
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="controlPanel">控件面板</param>
        /// <param name="relatedControls">相关的控件（键为序号字符串）</param>
        /// <param name="newProperty">新的属性</param>
        public ModifyPropertyCommand(ControlPanel controlPanel, Hashtable relatedControls, ControlProperty newProperty)
            : base(controlPanel)
        {
        }

        #region ICommand 成员

        /// <summary>
        /// 执行命令
        /// </summary>
        public new void Execute()
        {
            // This entry point can run more than once, which is why the derived commands guard
            // their snapshot so it is taken only on the first call.
            DoExecute();
        }

        /// <summary>
        /// 撤销命令
        /// </summary>
        public new void UnExecute()
        {
            DoUnExecute();
        }

        #endregion

        /// <summary>
        /// 执行命令的实际操作，由子类重载
        /// </summary>
        protected virtual void DoExecute()
        {
        }

        /// <summary>
        /// 撤销命令的实际操作，由子类重载
        /// </summary>
        protected virtual void DoUnExecute()
        {
        }

        /// <summary>
        /// 触发控件属性改变事件
        /// </summary>
        /// <param name="controlProperty">控件属性</param>
        /// <param name="relatedControls">相关的控件</param>
        protected void RaiseEvent(ControlProperty controlProperty, Hashtable relatedControls)
        {
            if (mControlPanel != null)
            {
                // Only the number of related controls is passed on to the panel.
                mControlPanel.RaiseControlPropertyChangedEvnet(relatedControls.Count);
            }
        }

        /// <summary>
        /// 控件名称改变时触发名称改变事件
        /// </summary>
        /// <param name="oldProperty">改变前的属性</param>
        /// <param name="newProperty">改变后的属性</param>
        /// <param name="relatedControls">相关的控件</param>
        protected void RaiseNameChangedEvent(ControlProperty oldProperty, ControlProperty newProperty, Hashtable relatedControls)
        {
            // A missing panel or property ends the call quietly, which is how an empty control
            // group, whose "0" lookup yields null, is tolerated.
            if (mControlPanel == null || oldProperty == null || newProperty == null)
            {
                return;
            }
            BaseControl control = relatedControls["0"] as BaseControl;
            // Only the control keyed "0" is checked, against its current name. For example, an old
            // property named Date1 and a control now named StartDate raise the event with Date1
            // and StartDate. Equal names raise nothing.
            if (control != null && oldProperty.Name != control.Name)
            {
                mControlPanel.RaiseDrawNameChangedEvent(control, oldProperty.Name, control.Name);
            }
        }

        /// <summary>
        /// 公式改变时触发公式改变事件
        /// </summary>
        /// <param name="controlProperty">标签类控件的属性</param>
        /// <param name="relatedControls">相关的控件</param>
        protected void RaiseFormulaChangedEvent(LabelControlProperty controlProperty, Hashtable relatedControls)
        {
            // Nothing is raised unless the property reports FormulaChanged. Non-label entries are
            // skipped below, so the list passed on may be shorter than the group, or empty.
            if (mControlPanel == null || controlProperty == null || !controlProperty.FormulaChanged)
            {
                return;
            }
            List<LabelControl> labels = new List<LabelControl>();
            for (int i = 0; i < relatedControls.Count; i++)
            {
                LabelControl label = relatedControls[i.ToString()] as LabelControl;
                if (label != null)
                {
                    labels.Add(label);
                }
            }
            mControlPanel.RaiseFormulaChangedEvent(controlProperty, labels);
        }
    }
}
