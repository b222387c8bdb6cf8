/*
 * Event data pairing the LabelControlProperty involved in a formula change with a list of related
 * label controls. Both are read-only and fixed at construction. The list is kept as the same
 * reference the caller passed, so later changes to that list show through RelateControl.
 */
using System;
using System.Collections.Generic;
using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis;

namespace NordaTor.TMS.Common
{
    public class ControlFormulaChangedArgs : EventArgs
    {
        private List<LabelControl> mRelateControl;
        private LabelControlProperty controlProperty;

        /// <summary>
        /// 相关的标签控件
        /// </summary>
        public List<LabelControl> RelateControl
        {
            get { return mRelateControl; }
        }

        /// <summary>
        /// 本次调用的控件的属性
        /// </summary>
        public LabelControlProperty ControlProperty
        {
            get { return controlProperty; }
        }

        public ControlFormulaChangedArgs(LabelControlProperty controlProperty,
            List<LabelControl> relateControl)
        {
            this.mRelateControl = relateControl;
            this.controlProperty = controlProperty;
        }
    }
}
