/*
 * Keeps a WinForms name ComboBox and a property grid in step with the design area's selection.
 * Item 0 of the combo is the "模板" string, which stands for the design area itself. The remaining
 * items are BaseControl objects ordered by a SortedList<string, BaseControl> kept in the combo's
 * Tag, so that the list index plus one is the combo index. Selection methods detach
 * SelectedIndexChanged while they move the combo, so the change does not loop back into selecting
 * controls. Grid edits are checked through operator objects kept in the grid's Tag and are
 * reverted on failure; otherwise they are applied through one batch command that is pushed for
 * undo.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using NordaTor.Utility;
using NordaTor.TMS.Common;
using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Common.DesignArea;
using NordaTor.TMS.Common.ControlPropertyManage;
using NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis;
using NordaTor.TMS.Common.ControlPropertyManage.PropertyOperater;
using NordaTor.TMS.Design.Commands;
using NordaTor.TMS.Design.Commands.CommonCommands;
using NordaTor.TMS.Design.DesignArea;
using NordaTor.TMS.Design.Forms;

namespace NordaTor.TMS.Design.PropertyManager
{
    /// <summary>
    /// 控件的属性设置器，负责控件对应的属性对象与PropertyGrid之间的数据绑定，以及与之相关的操作。
    /// </summary>
    public class PropertyGridController : PropertyController
    {
        #region 成员变量
        private Panel propertyContainer;

        private MainForm mMainForm;

        private NordaTor.TMS.Common.ControlPropertyManage.ControPropertyGrid propertyGrid;
        /// <summary>
        /// 通过下拉框来选择要设置属性的控件
        /// </summary>
        private System.Windows.Forms.ComboBox controlNameList;

        /// <summary>
        /// Invoked with a one-element list when the user picks a control in the combo. When it is
        /// null, no listener is notified.
        /// </summary>
        private ControlSelectedEventHandler controlSelectedEventRefrence = null;
        #endregion

        #region 属性声明

        #region Internal类型
        internal System.Windows.Forms.ComboBox ControlNameList
        {
            get { return this.controlNameList; }
            set { this.controlNameList = value; }
        }
        /// <summary>
        /// 设计界面左下角属性表格
        /// </summary>
        internal NordaTor.TMS.Common.ControlPropertyManage.ControPropertyGrid PropertyGrid
        {
            get { return this.propertyGrid; }
            set { this.propertyGrid = value; }
        }

        internal Panel PropertyContainer
        {
            get { return this.propertyContainer; }
            set { this.propertyContainer = value; }
        }

        internal ControlSelectedEventHandler ControlSelectedEventRefrence
        {
            get { return this.controlSelectedEventRefrence; }
            set { this.controlSelectedEventRefrence = value; }
        }
        #endregion
        #endregion

        public PropertyGridController(ControlPanel controlPanel,
            PanelContainer panelContainer, MainForm mainform, Panel propertyContainer, ControPropertyGrid propertyGrid, ComboBox controlNameList)
            : base(controlPanel, panelContainer)
        {
            mMainForm = mainform;
            this.propertyContainer = propertyContainer;
            this.propertyGrid = propertyGrid;
            this.controlNameList = controlNameList;

            // Index 0 is the only non-BaseControl item, which is why every loop and cast over the
            // items starts at index 1.
            this.controlNameList.Items.Add("模板");

            // The sorted list is the source of the combo's order. AddControlToList,
            // DeleteControlFromList and UpdateCurrentControlName all read it from this Tag.
            ControlNameList.Tag = new SortedList<string, BaseControl>();

            PropertyGrid.GetDataSourceAndTemplate += new GetDataSourceAndTemplateEventHandler(PropertyGrid_GetDataSourceAndTemplate);

            PropertyGrid.PropertyValueChanged += new PropertyValueChangedEventHandler(PropertyGrid_PropertyValueChanged);
            ControlNameList.SelectedIndexChanged += new EventHandler(ControlNameList_SelectedIndexChanged);

            // The handler is already attached at this point, so moving from -1 to 0 runs it and
            // the grid starts out showing the design area's properties.
            ControlNameList.SelectedIndex = 0;
        }

        #region 外部可调用方法
        /// <summary>
        /// 选中某个控件
        /// </summary>
        /// <param name="selectedControl">BaseControl,被选中的控件</param>
        public void SelectControl(BaseControl selectedControl)
        {
            try
            {
                if (selectedControl == null)
                {
                    SetPropertyGrid(null);
                    return;
                }
                // Detached so that setting SelectedIndex below does not unselect every control and
                // reselect one through ControlNameList_SelectedIndexChanged.
                ControlNameList.SelectedIndexChanged -= new EventHandler(ControlNameList_SelectedIndexChanged);
                if (selectedControl is AlignLineControl)
                {
                    // Align lines are never added to the combo, so nothing is shown as selected
                    // for them.
                    ControlNameList.SelectedIndex = -1;
                }
                else
                {
                    // Matches by Name. If no item matches, the combo keeps its previous index
                    // while the grid still switches to the given control.
                    for (int i = 1; i < ControlNameList.Items.Count; i++)
                    {
                        if (selectedControl.Name == ((BaseControl)ControlNameList.Items[i]).Name)
                        {
                            ControlNameList.SelectedIndex = i;
                            break;
                        }
                    }
                }
                SetPropertyGrid(new BaseControl[] { selectedControl });
                ControlNameList.SelectedIndexChanged += new EventHandler(ControlNameList_SelectedIndexChanged);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 选中一些控件
        /// </summary>
        /// <param name="selectedControls">List<BaseControl>被选中控件的集合</param>
        public void SelectControls(List<BaseControl> selectedControls)
        {
            try
            {
                if (selectedControls == null)
                {
                    SetPropertyGrid(null);
                    return;
                }
                ControlNameList.SelectedIndexChanged -= new EventHandler(ControlNameList_SelectedIndexChanged);
                // The combo can show only one name. With zero or several controls it is cleared,
                // and the single-control case mirrors SelectControl.
                switch (selectedControls.Count)
                {
                    case 0:
                        ControlNameList.SelectedIndex = -1;
                        break;
                    case 1:
                        if (selectedControls[0] is AlignLineControl)
                        {
                            ControlNameList.SelectedIndex = -1;
                        }
                        else
                        {
                            for (int i = 1; i < ControlNameList.Items.Count; i++)
                            {
                                if (selectedControls[0].Name == ((BaseControl)ControlNameList.Items[i]).Name)
                                {
                                    ControlNameList.SelectedIndex = i;
                                    break;
                                }
                            }
                        }
                        break;
                    default:
                        ControlNameList.SelectedIndex = -1;
                        break;
                }
                // An empty list reaches SetPropertyGrid as an empty array, which clears the grid.
                SetPropertyGrid(selectedControls.ToArray());
                ControlNameList.SelectedIndexChanged += new EventHandler(ControlNameList_SelectedIndexChanged);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 选择设计区域控件
        /// </summary>
        /// <param name="controlPanel"></param>
        public void SelectControlPanel(ControlPanel controlPanel)
        {
            try
            {
                // Without detaching, setting index 0 would run the handler, which calls this same
                // method again.
                ControlNameList.SelectedIndexChanged -= new EventHandler(ControlNameList_SelectedIndexChanged);
                ControlNameList.SelectedIndex = 0;
                ControlPanelProperty controlPanelProperty = new ControlPanelProperty();
                PanelControlPropertyOperater panelOperater = new PanelControlPropertyOperater();
                // The panel's state is copied into a fresh property object. The operator is kept
                // in the grid's Tag so that PropertyGrid_PropertyValueChanged can validate and
                // apply edits with it.
                panelOperater.GetPropertyObjectFromControl(controlPanel, controlPanelProperty);
                controlPanelProperty.AllControlList = ControlsList;
                PropertyGrid.SelectedObject = controlPanelProperty;
                PropertyGrid.Tag = panelOperater;
                ControlNameList.SelectedIndexChanged += new EventHandler(ControlNameList_SelectedIndexChanged);
            }
            catch (Exception e)
            {
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, "属性表格控制器的SelectControlPanel方法在设置属性表格显示设计区域属性时出现错误！");
                throw e;
            }
        }

        /// <summary>
        /// 添加控件
        /// </summary>
        /// <param name="addedControls">BaseControl[] 添加的控件集合</param>
        public void AddControl(BaseControl[] addedControls)
        {
            try
            {
                if (addedControls == null)
                {
                    return;
                }
                if (addedControls.Length == 0)
                {
                    return;
                }
                ControlNameList.SelectedIndexChanged -= new EventHandler(ControlNameList_SelectedIndexChanged);
                // Only the first control's combo position is kept, because that is the entry the
                // combo selects. A value of -1 means the first control is an align line and the
                // selection is left unchanged.
                int newindex = AddControlToList(addedControls[0]);
                for (int i = 1; i < addedControls.Length; i++)
                {
                    AddControlToList(addedControls[i]);
                }
                if (newindex != -1)
                {
                    ControlNameList.SelectedIndex = newindex;
                }
                SetPropertyGrid(addedControls);
                ControlNameList.SelectedIndexChanged += new EventHandler(ControlNameList_SelectedIndexChanged);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// 删除某个控件
        /// </summary>
        /// <param name="deletedControls">被删除的控件</param>
        public void DeleteControl(BaseControl[] deletedControls)
        {
            try
            {
                if (deletedControls == null || deletedControls.Length == 0)
                {
                    return;
                }
                ControlNameList.SelectedIndexChanged -= new EventHandler(ControlNameList_SelectedIndexChanged);
                // Only the index returned for the last deleted control decides the final
                // selection.
                int index = -1;
                for (int i = 0; i < deletedControls.Length; i++)
                {
                    index = DeleteControlFromList(deletedControls[i]);
                }
                // The handler is reattached before the index is set, so this assignment does
                // trigger selection. For example, 0 (only "模板" left) shows the design area, 1
                // selects the first listed control, and -1 does nothing.
                ControlNameList.SelectedIndexChanged += new EventHandler(ControlNameList_SelectedIndexChanged);
                ControlNameList.SelectedIndex = index;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// After a rename, a control's key in the sorted list no longer equals its Name. Stale keys
        /// are collected first because the list cannot be changed while its Keys are being
        /// enumerated. They are then re-added under the current names to restore sort order.
        /// </summary>
        public void UpdateCurrentControlName(string newName)
        {
            SortedList<string, BaseControl> controllist = (SortedList<string, BaseControl>)ControlNameList.Tag;
            List<string> lstNeedReplaceKeyName = new List<string>();
            foreach (string controlKeyName in controllist.Keys)
            {
                if (controlKeyName != controllist[controlKeyName].Name)
                {
                    lstNeedReplaceKeyName.Add(controlKeyName);
                }
            }
            BaseControl remotingControl = null;
            for (int i = 0; i < lstNeedReplaceKeyName.Count; i++)
            {
                remotingControl = controllist[lstNeedReplaceKeyName[i]];
                controllist.Remove(lstNeedReplaceKeyName[i]);
                // SortedList.Add throws ArgumentException if another control already holds that
                // name.
                controllist.Add(remotingControl.Name, remotingControl);
            }
            // The combo is rebuilt from scratch so its order matches the re-sorted list, with the
            // "模板" placeholder put back at index 0.
            ControlNameList.Items.Clear();
            int newControlIndex = -1;
            this.controlNameList.Items.Add("模板");
            foreach (string controlName in controllist.Keys)
            {
                if (controlName == newName)
                {
                    newControlIndex = ControlNameList.Items.Add(controllist[controlName]);
                    continue;
                }
                ControlNameList.Items.Add(controllist[controlName]);
            }
            // The selection goes to the entry whose name equals newName, or to -1 if none does.
            // The handler stays attached here, so a valid index also selects that control on the
            // design area.
            ControlNameList.SelectedIndex = newControlIndex;
        }
        #endregion

        #region PropertyGrid事件响应

        private void PropertyGrid_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            try
            {
                // The design area branch works on one ControlPanelProperty. The other branch works
                // on one property object per selected control.
                if (PropertyGrid.SelectedObject is ControlPanelProperty)
                {
                    ControlPanelProperty controlpanelpro = (ControlPanelProperty)PropertyGrid.SelectedObject;
                    PanelControlPropertyOperater propertyoperater =
                        (PanelControlPropertyOperater)propertyGrid.Tag;
                    string msg = propertyoperater.ValidatePropertyCanChange(controlpanelpro,
                        e.ChangedItem.PropertyDescriptor.Name, e.ChangedItem.PropertyDescriptor.DisplayName, e.ChangedItem.Value);
                    // A non-empty message means the value is rejected. The old value is written
                    // back to the property object by reflection, and the grid is refreshed to show
                    // it.
                    if (msg.Length > 0)
                    {
                        MsgHelper.ShowInformationMsg(mMainForm, msg);
                        controlpanelpro.GetType().GetProperty(e.ChangedItem.PropertyDescriptor.Name).SetValue(controlpanelpro, e.OldValue, null);
                        PropertyGrid.Refresh();
                        return;
                    }
                    // Each edited property X needs a bool property named "XChanged" on the
                    // property object. Setting it to true marks X as changed. If that property is
                    // missing, the error is logged and nothing is applied to the panel.
                    PropertyInfo info = controlpanelpro.GetType().GetProperty(e.ChangedItem.PropertyDescriptor.Name + "Changed");
                    if (info == null)
                    {
                        ErrorLog.LogErrorInfo(NordaTor.TMS.Common.BaseAppInfo.ErrorLogFile, string.Format("属性{0}没对应的Changed属性。", e.ChangedItem.PropertyDescriptor.Name));
                        return;
                    }
                    info.SetValue(controlpanelpro, true, null);
                    string msg2 = "";
                    // This second check validates the whole property object against the live
                    // panel, not just the single value.
                    if (!propertyoperater.ValidateControlProperty(controlpanelpro, this.ControlPanel, out msg2))
                    {
                        MsgHelper.ShowExclamationMsg(mMainForm, msg2);
                        controlpanelpro.GetType().GetProperty(e.ChangedItem.PropertyDescriptor.Name).SetValue(controlpanelpro, e.OldValue, null);
                        PropertyGrid.Refresh();
                        return;
                    }
                    propertyoperater.SetPropertyObjectToControlPanel(this.ControlPanel, controlpanelpro);
                    // The container's scroll bars are reconfigured only after the new settings
                    // have reached the panel.
                    PanelContainer.ConfigScrollBars();
                }
                else
                {
                    // SetPropertyGrid fills SelectedObjects and the operator array in Tag
                    // together, so the same index pairs each property object with its operator.
                    ControlProperty[] selectedControlPros = (ControlProperty[])PropertyGrid.SelectedObjects;
                    ControlPropertyOperater[] operaters = (ControlPropertyOperater[])PropertyGrid.Tag;
                    // For a nested row, validation and change marking use the top-level property
                    // that contains it, so the name checked below is the row shown at the grid's
                    // top level.
                    GridItem changedparentGridItem = GetParentGridItem(e.ChangedItem);
                    string msg = "";
                    // Renaming is refused for a multi-selection. Each property object reloads that
                    // one property from its first related control so the edit is discarded.
                    if (selectedControlPros.Length > 1 && changedparentGridItem.PropertyDescriptor.Name.ToLower() == "name")
                    {
                        MsgHelper.ShowExclamationMsg(mMainForm, string.Format("当多选控件时，【{0}】属性不能修改。", changedparentGridItem.PropertyDescriptor.DisplayName));
                        for (int iSelect = 0; iSelect < selectedControlPros.Length; iSelect++)
                        {
                            operaters[iSelect].GetPropertyFromControl(selectedControlPros[iSelect].RelatedControls.Values[0], selectedControlPros[iSelect], changedparentGridItem.PropertyDescriptor.Name);
                        }
                        return;
                    }

                    // If any selected object fails, every selected object reloads the property
                    // from its control, not just the failing one, so a multi-select edit is all or
                    // nothing.
                    for (int iSelect = 0; iSelect < selectedControlPros.Length; iSelect++)
                    {
                        msg = operaters[iSelect].ValidatePropertyCanChange(selectedControlPros[iSelect],
                            changedparentGridItem.PropertyDescriptor.Name, changedparentGridItem.PropertyDescriptor.DisplayName, changedparentGridItem.Value);
                        if (msg.Length > 0)
                        {
                            MsgHelper.ShowExclamationMsg(mMainForm, msg);
                            for (int iSelect2 = 0; iSelect2 < selectedControlPros.Length; iSelect2++)
                            {
                                operaters[iSelect2].GetPropertyFromControl(selectedControlPros[iSelect2].RelatedControls.Values[0], selectedControlPros[iSelect2], changedparentGridItem.PropertyDescriptor.Name);
                            }
                            PropertyGrid.Refresh();
                            return;
                        }
                    }
                    string msg2 = "";
                    // This pass checks each object against the design panel. A failure reverts all
                    // selected objects the same way as the first pass.
                    for (int iSelect = 0; iSelect < selectedControlPros.Length; iSelect++)
                    {
                        if (!operaters[iSelect].ValidateControlProperty(changedparentGridItem.PropertyDescriptor.Name, selectedControlPros[iSelect], ControlPanel, out msg2))
                        {
                            MsgHelper.ShowExclamationMsg(mMainForm, msg2);
                            for (int iSelect2 = 0; iSelect2 < selectedControlPros.Length; iSelect2++)
                            {
                                operaters[iSelect2].GetPropertyFromControl(selectedControlPros[iSelect2].RelatedControls.Values[0], selectedControlPros[iSelect2], changedparentGridItem.PropertyDescriptor.Name);
                            }
                            PropertyGrid.Refresh();
                            return;
                        }
                    }
                    PropertyInfo info = null;
                    // The "Changed" flag is set on every selected object. A missing flag logs an
                    // error and stops before any command is built.
                    for (int iSelect = 0; iSelect < selectedControlPros.Length; iSelect++)
                    {
                        info = selectedControlPros[iSelect].GetType().GetProperty(changedparentGridItem.PropertyDescriptor.Name + "Changed");
                        if (info == null)
                        {
                            ErrorLog.LogErrorInfo(NordaTor.TMS.Common.BaseAppInfo.ErrorLogFile, string.Format("属性{0}没对应的Changed属性。", changedparentGridItem.PropertyDescriptor.Name));
                            return;
                        }
                        info.SetValue(selectedControlPros[iSelect], true, null);
                    }
                    //UNDO
                    Hashtable allDic = null;
                    ModifyPropertyCommand modifyProperty = null;
                    BatCommand bat = new BatCommand(this.ControlPanel);
                    bool isLabelControlIndex = false;
                    List<BaseControl> cs = new List<BaseControl>();
                    // Each selected control gets its own ModifyPropertyCommand, with the control
                    // stored under key "0". All of them go into one BatCommand, so a single undo
                    // reverts the edit for the whole selection.
                    for (int iSelect = 0; iSelect < selectedControlPros.Length; iSelect++)
                    {
                        // Label controls whose Formula changed are collected so the grid can be
                        // rebuilt for them after the commands run.
                        if (selectedControlPros[iSelect] is LabelControlProperty && ((LabelControlProperty)selectedControlPros[iSelect]).FormulaChanged)
                        {
                            isLabelControlIndex = true;
                            cs.Add(selectedControlPros[iSelect].RelatedControls.Values[0]);
                        }
                        allDic = new Hashtable();
                        allDic.Add("0", selectedControlPros[iSelect].RelatedControls.Values[0]);
                        modifyProperty = this.GetModifyCommand(selectedControlPros[iSelect].RelatedControls.Values[0].TypeIdentity, ControlPanel, allDic, selectedControlPros[iSelect]);
                        bat.AddBatCommand(modifyProperty);
                    }
                    bat.Execute();
                    CommandManager.PushCommand(bat);
                    if (isLabelControlIndex)
                    {
                        // The grid is rebuilt only for the label controls collected above, so any
                        // other controls drop out of the grid's selection.
                        SetPropertyGrid(cs.ToArray());
                    }
                }
                // Both branches reach this point only on success. Every rejection above returns
                // without marking the panel dirty.
                this.ControlPanel.SetDirty();
                this.ControlPanel.Refresh();
            }
            catch (Exception ex)
            {
                //当修改设计区域的名字或态时会触发PropertyValueChanged事件 
                Console.Out.WriteLine(ex.Message);
            }
        }

        private void ControlNameList_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // A value of -1 is set when nothing, several controls or an align line is
                // selected, so there is nothing to select.
                if (ControlNameList.SelectedIndex == -1)
                {
                    return;
                }
                // Clearing first makes the combo's choice the only selection, for both the design
                // area and a single control.
                ControlPanel.ControlsList.UnselectAll();
                if (ControlNameList.SelectedIndex == 0)
                {
                    SelectControlPanel(ControlPanel);
                    ControlPanel.Refresh();
                }
                else
                {
                    BaseControl controlSelected = (BaseControl)ControlNameList.Items[ControlNameList.SelectedIndex];
                    controlSelected.Selected = true;
                    ControlPanel.ControlsList.SetFormatStandardObject(controlSelected);//将设置为该控件所有属性的标准刷
                    ControlPanel.Refresh();
                    if (controlSelectedEventRefrence != null)
                    {
                        List<BaseControl> t = new List<BaseControl>();
                        t.Add(controlSelected);
                        // The listener is told about the pick so it can follow the same
                        // single-control selection that the combo made.
                        controlSelectedEventRefrence(new ControlSelectedArgs(t));
                    }
                }
            }
            catch (Exception ex)
            {
                Console.Out.WriteLine(ex.Message);
            }

        }

        private void PropertyGrid_GetDataSourceAndTemplate(GetDataSourceAndTemplateArgs e)
        {
            // The grid raises this event to get the panel's current data source and template
            // variables, and this handler supplies them.
            e.DataSource = this.ControlPanel.DataSource;
            e.TemplateVariables = this.ControlPanel.TemplateVariables;
        }
        #endregion
        #region private

        /// <summary>
        /// 将添加的控件控件加入相关属性面板中
        /// </summary>
        /// <param name="addedControl">控件</param>
        /// <returns>新添加的放在下拉列表中的位置</returns>
        private int AddControlToList(BaseControl addedControl)
        {
            try
            {
                // Align lines are kept out of both the sorted list and the combo, and -1 tells the
                // caller that nothing was inserted.
                if (addedControl.TypeIdentity == "AlignLine")
                {
                    return -1;
                }
                SortedList<string, BaseControl> controllist = (SortedList<string, BaseControl>)ControlNameList.Tag;
                controllist.Add(addedControl.Name, addedControl);
                // The plus one skips the placeholder. Example: with keys "A" and "C" listed,
                // adding "B" gives IndexOfKey 1, so the combo index is 2, right after "模板" and
                // "A".
                int i = controllist.IndexOfKey(addedControl.Name) + 1;
                ControlNameList.Items.Insert(i, addedControl);
                return i;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 将要删除的控制从相关的属性面板中移除
        /// </summary>
        /// <param name="deletedControl">控件</param>
        /// <returns>新的选择的对象在下拉框中的位置</returns>
        private int DeleteControlFromList(BaseControl deletedControl)
        {
            try
            {
                SortedList<string, BaseControl> controllist = (SortedList<string, BaseControl>)ControlNameList.Tag;
                int i = -1;
                if (controllist.ContainsKey(deletedControl.Name))
                {
                    // The position is read before Remove, while the key still maps to the same
                    // combo item.
                    i = controllist.IndexOfKey(deletedControl.Name) + 1;
                    controllist.Remove(deletedControl.Name);
                }
                if (i == -1)
                {
                    // For a control that is not listed, such as an align line, the current
                    // selection is returned so the combo stays where it was.
                    return ControlNameList.SelectedIndex;
                }
                ControlNameList.Items.RemoveAt(i);
                // After a removal the selection goes to index 0 (the design area) if no controls
                // remain, otherwise to index 1, the first control by name. It does not go to the
                // deleted control's neighbour.
                if (ControlNameList.Items.Count == 1)
                {
                    return 0;
                }
                else
                {
                    return 1;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 设置PropertyGrid控制
        /// </summary>
        /// <param name="controls"></param>
        private void SetPropertyGrid(BaseControl[] controls)
        {
            if (controls == null || controls.Length == 0)
            {
                // Both are cleared together so the value-changed handler never finds an operator
                // for objects that are no longer shown.
                PropertyGrid.SelectedObject = null;
                propertyGrid.Tag = null;
                return;
            }
            ControlProperty[] cps = new ControlProperty[controls.Length];
            ControlPropertyOperater[] cpoperaters = new ControlPropertyOperater[controls.Length];
            for (int i = 0; i < controls.Length; i++)
            {
                cps[i] = GetControlProperty(controls[i].TypeIdentity);
                cpoperaters[i] = GetPropertySetter(controls[i].TypeIdentity);
                cpoperaters[i].GetPropertyFromControl(controls[i], cps[i]);
                cps[i].AllControlList = ControlsList; //给绑定属性传递一个控件列表的引用
                // The name and formula rows are shown only for a single selection. This matches
                // the handler's refusal to rename several controls at once.
                cps[i].DisplayNamePropertyInPropertyGrid = controls.Length == 1;
                cps[i].DisplayFormulaPropertyInPropertyGrid = controls.Length == 1;
            }
            PropertyGrid.SelectedObjects = cps;
            propertyGrid.Tag = cpoperaters;
        }

        /// <summary>
        /// Walks up from the changed row while each parent is itself a property row, returning the
        /// top-level property row. For a top-level row it returns the row itself. On any exception
        /// the changed item is used unchanged.
        /// </summary>
        private GridItem GetParentGridItem(GridItem changedItem)
        {
            try
            {
                if (changedItem.Parent.GridItemType == GridItemType.Property)
                {
                    GridItem gi = changedItem.Parent;
                    while (gi.Parent.GridItemType == GridItemType.Property)
                    {
                        gi = gi.Parent;
                    }
                    return gi;
                }
                else
                {
                    return changedItem;
                }
            }
            catch (Exception)
            {
                return changedItem;
            }
        }
        #endregion
    }
}
