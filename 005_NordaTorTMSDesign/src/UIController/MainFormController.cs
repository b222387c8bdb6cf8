/*
 * Drives the main window of a ticket-template designer: it connects the window's toolbar, menus,
 * keys, timer and drawing panel to template commands and keeps the status bar, property grid and
 * button states in step with the panel. The constructor restores the window's placement and hooks
 * the form, toolbar, context menu and panel events. The Load handler then checks the license,
 * creates the SaveController and PropertyGridController, hooks the menus and the idle handler, and
 * opens or creates a template. Until Load has run, mSaveController and propertyGridController are
 * null, so handlers that use them depend on that order. Most layout edits are built as command
 * objects that are executed and then pushed onto CommandManager to give undo and redo. The
 * format-brush mode is kept in two fields, which many handlers clear through
 * ResumeFormateBrushState.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

using BCL = NordaTor.Utility;
using NordaTor.Utility;

using NordaTor.Lic;
using NordaTor.Lic.LicensesMana;

using NordaTor.TMS.Common;
using NordaTor.TMS.Common.AppException;
using NordaTor.TMS.Common.ControlPropertyManage;
using NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis;
using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Common.Forms;

using NordaTor.TMS.Design.Commands;
using NordaTor.TMS.Design.Commands.CommonCommands;
using NordaTor.TMS.Design.Commands.CommonCommands.IntervalCommand;
using NordaTor.TMS.Design.Commands.CommonCommands.AreaCenter;
using NordaTor.TMS.Design.Commands.CommonCommands.SameSizeCommand;
using NordaTor.TMS.Design.Commands.CommonCommands.AlignCommand;
using NordaTor.TMS.Design.DesignArea;
using NordaTor.TMS.Design.PropertyManager;
using NordaTor.TMS.Design.PrintManage;
using NordaTor.TMS.Design.Properties;
using NordaTor.TMS.Design.Forms;

using DrawToolType = NordaTor.TMS.Design.DesignArea.ControlPanel.DrawToolType;

namespace NordaTor.TMS.Design.UIController
{
    /// <summary>
    /// 主窗体界面控制类
    /// </summary>
    public class MainFormController
    {
        /// <summary>
        /// UI对象：主窗体
        /// </summary>
        private MainForm mMainForm;
        /// <summary>
        /// 保存控制对象
        /// </summary>
        private SaveController mSaveController;
        /// <summary>
        /// 属性表格控制对象
        /// </summary>
        private PropertyGridController propertyGridController;
        /// <summary>
        /// 控件选择事件的引用
        /// </summary>
        private ControlSelectedEventHandler controlSelectedEventRefrence = null;
        /// <summary>
        /// 模板保存后发生事件
        /// </summary>
        public event TemplateSavedEventHandler TemplateSaved;
        /// <summary>
        /// 设计器的打印管理对象
        /// </summary>
        private DesignPrintManager mPrintManager;
        /// <summary>
        /// 保存文件对话框
        /// </summary>
        private System.Windows.Forms.SaveFileDialog mSaveFileDialog;
        /// <summary>
        /// 嵌入方式启动时使用的许可信息
        /// </summary>
        private LicenseInfo m_LicenseInfoForEmbed;

        #region 格式刷相关属性

        /// <summary>
        /// 格式刷的状态
        /// </summary>
        private FormatBrushStates m_FormatBrushState = FormatBrushStates.None;
        /// <summary>
        /// 格式刷的状态
        /// </summary>
        private FormatBrushStates FormatBrushState
        {
            // DoFormatBrushes reads this state. None means no brush is pending. Click applies the
            // brush once and then resets. DoubleClick keeps applying it to each newly selected
            // control until ResumeFormateBrushState sets it back to None.
            get { return m_FormatBrushState; }
            set { m_FormatBrushState = value; }
        }
        /// <summary>
        /// 用于格式刷的控件
        /// </summary>
        private BaseControl m_SourceControlForFormatBrush = null;
        /// <summary>
        /// 用于格式刷的控件
        /// </summary>
        private BaseControl SourceControlForFormatBrush
        {
            // This is the control whose format gets copied. CommandBrush sets it only when exactly
            // one control was selected as the brush was turned on. It is cleared to null together
            // with the state, so a non-None state should always come with a source control.
            get { return m_SourceControlForFormatBrush; }
            set { m_SourceControlForFormatBrush = value; }
        }
        /// <summary>
        /// 鼠标经过自由面板的事件注册对象
        /// </summary>
        private EventHandler m_HandleEventHandler = null;

        #endregion

        /// <summary>
        /// 保存文件对话框
        /// </summary>
        private System.Windows.Forms.SaveFileDialog SaveFileDialog
        {
            // Save As and Export BMP share this one dialog instance. Each of them resets the file
            // name, extension, filter and title before showing it, so no setting from one carries
            // over to the other.
            get { return mSaveFileDialog; }
        }

        /// <summary>
        /// 嵌入方式启动时使用的许可信息
        /// </summary>
        public LicenseInfo LicenseInfoForEmbed
        {
            // ValidateLicense reads this only when DesignAppInfo.StartType is not Normal. The host
            // must set it before the form's Load fires. If it is still null at that point, the
            // license counts as missing and the Load handler closes the window.
            get { return m_LicenseInfoForEmbed; }
            set { m_LicenseInfoForEmbed = value; }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="mainForm">主窗体对象</param>
        public MainFormController(MainForm mainForm)
        {
            // One delegate instance is kept in a field because it is subscribed to the panel's
            // ControlSelected event below and is also handed to PropertyGridController in Load.
            // Both places therefore refer to the same handler.
            this.controlSelectedEventRefrence = new ControlSelectedEventHandler(controlPanel_ControlSelected);
            this.mMainForm = mainForm;
            // The print manager gets the form and the drawing panel it prints. Preview and Print
            // later call it with no further setup.
            mPrintManager = new DesignPrintManager(mMainForm, mMainForm.panelContainer.controlPanel);
            // The idle handler is stored so that Load can add it to Application.Idle and the
            // closing handlers can remove the same instance.
            m_HandleEventHandler = new EventHandler(Application_Idle);
            // The designer starts with no brush pending, both brush items unchecked and no forced
            // cursor on the panel.
            ResumeFormateBrushState();
            // The panel's right-click menu is the form's context menu strip, so
            // contextMenuStrip_Opening decides which items are enabled each time it pops up.
            this.mMainForm.panelContainer.controlPanel.ContextMenuStrip = this.mMainForm.contextMenuStrip;
            #region 设置模板设计主窗体
            try
            {
                // The closing handler stores the last size and the maximised flag, and these
                // decide how the window reappears. A failure while restoring is swallowed on
                // purpose, so a bad stored setting cannot stop the controller from being built.
                if (BaseAppInfo.MainFormIsMaxClosing)
                {
                    mMainForm.ResumeFormLocation();
                    mMainForm.WindowState = FormWindowState.Maximized;
                }
                else 
                {
                    mMainForm.ResumeFormLocation(IntPtr.Zero);
                    // In the non-maximised case the stored width and height are applied after the
                    // location, so the window comes back at its last normal size.
                    mMainForm.Size = new Size(BaseAppInfo.MainFormSizeW, BaseAppInfo.MainFormSizeH);
                    mMainForm.WindowState = FormWindowState.Normal;
                }
            }
            catch
            {
            }
            #endregion
            // The dialog is created once here and reused. See the SaveFileDialog property for how
            // each command reconfigures it.
            mSaveFileDialog = new System.Windows.Forms.SaveFileDialog();
            #region 窗体层面的注册事件

            // The form-level events cover the whole lifecycle: Load does most of the setup,
            // Closing may cancel, FormClosed persists settings, and Activated and Deactivate
            // refresh the paste state and notify the panel.
            mMainForm.Load += new EventHandler(mMainForm_Load);
            mMainForm.Closing += new System.ComponentModel.CancelEventHandler(mMainForm_Closing);
            mMainForm.FormClosed += new FormClosedEventHandler(mMainForm_FormClosed);
            mMainForm.Deactivate += new EventHandler(mMainForm_Deactivate);
            mMainForm.Activated += new EventHandler(mMainForm_Activated);
            mMainForm.MouseLeave += new EventHandler(MainForm_MouseLeave);
            // A double-click on the middle splitter collapses or restores the property grid.
            // splMid_DoubleClick stores the width in the panel's Tag.
            mMainForm.splMid.DoubleClick += new EventHandler(splMid_DoubleClick);
            //注册模板设计主窗体的键盘事件
            mMainForm.KeyUp += new KeyEventHandler(mMainForm_KeyUp);
            // KeyPress only turns letter keys into drawing-tool shortcuts. SetUI turns on
            // KeyPreview, so the form sees keys before its child controls do.
            mMainForm.KeyPress += new KeyPressEventHandler(mMainForm_KeyPress);

            #endregion

            #region 控件层面的注册事件

            // Only the toolbar buttons are wired here. The File, Edit, Draw, Format and Help menus
            // are wired in Load, after the license check passes. Each lambda ignores its arguments
            // and calls the matching Command method.
            mMainForm.tbNew.Click += (sr, ea) => { CommandNew(); };
            mMainForm.tbOpen.Click += (sr, ea) => { CommandOpen(); };
            mMainForm.tbSave.Click += (sr, ea) => { CommandSave(); };
            mMainForm.tbPreview.Click += (sr, ea) => { CommandPrintPreview(); };
            mMainForm.tbPrint.Click += (sr, ea) => { CommandPrint(); };
            mMainForm.tbCut.Click += (sr, ea) => { CommandCut(); };
            mMainForm.tbCopy.Click += (sr, ea) => { CommandCopy(); };
            mMainForm.tbPaste.Click += (sr, ea) => { CommandPaste(); };
            // The brush handlers pass the clicked item so CommandBrush can tell the toolbar button
            // from the menu entry. The flag selects single-use mode (false) or repeat mode (true).
            mMainForm.tbFormatBrush.Click += (sender, e) => { CommandBrush(sender, false); };
            mMainForm.tbFormatBrush.DoubleClick += (sender, e) => { CommandBrush(sender, true); };
            mMainForm.tbProperty.Click += (sr, ea) => { CommandShowProperty(); };
            mMainForm.tbUndo.Click += (sr, ea) => { CommandUndo(); };
            mMainForm.tbRedo.Click += (sr, ea) => { CommandRedo(); };
            // Note the pairing: the Zoom-Out button calls CommandZoomOut, which raises the
            // percentage by 20, and the Zoom-In button calls CommmandZoomIn, which lowers it by
            // 20.
            mMainForm.tbZoomOut.Click += (sr, ea) => { CommandZoomOut(); };
            mMainForm.tbZoomIn.Click += (sr, ea) => { CommmandZoomIn(); };
            mMainForm.tbHelp.Click += (sr, ea) => { CommandHelp(); };
            mMainForm.tbClose.Click += (sr, ea) => { CommandExit(); };

            // The tool buttons only switch the panel's ActiveTool. Their check marks are resynced
            // on every idle pass by SetStateOfControls.
            mMainForm.tbPointer.Click += (sr, ea) => { CommandPointer(); };
            mMainForm.tbLine.Click += (sr, ea) => { CommandLine(); };
            mMainForm.tbRectangle.Click += (sr, ea) => { CommandRectangle(); };
            mMainForm.tbEllipse.Click += (sr, ea) => { CommandEllipse(); };
            mMainForm.tbLabel.Click += (sr, ea) => { CommandLabel(); };
            mMainForm.tbText.Click += (sr, ea) => { CommandText(); };
            mMainForm.tbNumber.Click += (sr, ea) => { CommandNumber(); };
            mMainForm.tbCombox.Click += (sr, ea) => { CommandComboBox(); };
            mMainForm.tbDate.Click += (sr, ea) => { CommandDate(); };
            mMainForm.tbCurrency.Click += (sr, ea) => { CommandCurrency(); };
            mMainForm.tbImage.Click += (sr, ea) => { CommandImage(); };

            // The alignment, same-size, spacing and area-centre buttons each build one command
            // over the current selection. Each handler first requires at least one selected
            // control.
            mMainForm.tbAlignToGrid.Click += (sr, ea) => { CommandAlignToGrid(); };
            mMainForm.tbAlignLeft.Click += (sr, ea) => { CommandAlignLeft(); };
            mMainForm.tbAlignCenter.Click += (sr, ea) => { CommandAlignCenter(); };
            mMainForm.tbAlignRight.Click += (sr, ea) => { CommandAlignRight(); };
            mMainForm.tbAlignTop.Click += (sr, ea) => { CommandAlignTop(); };
            mMainForm.tbAlignMiddle.Click += (sr, ea) => { CommandAlignMiddle(); };
            mMainForm.tbAlignBottom.Click += (sr, ea) => { CommandAlignBottom(); };

            mMainForm.tbSameSizeWidth.Click += (sr, ea) => { CommandSameSizeWidht(); };
            mMainForm.tbSameSizeHeight.Click += (sr, ea) => { CommandSameSizeHeight(); };
            mMainForm.tbSameSizeBoth.Click += (sr, ea) => { CommandSameSizeBoth(); };
            mMainForm.tbSameSizeGrid.Click += (sr, ea) => { CommandSameSizeGrid(); };

            mMainForm.tbH_XT.Click += (sr, ea) => { Command_H_XT(); };
            mMainForm.tbH_DZ.Click += (sr, ea) => { Command_H_DZ(); };
            mMainForm.tbH_DJ.Click += (sr, ea) => { Command_H_DJ(); };
            mMainForm.tbH_YC.Click += (sr, ea) => { Command_H_YC(); };
            mMainForm.tbV_XT.Click += (sr, ea) => { Command_V_XT(); };
            mMainForm.tbV_DZ.Click += (sr, ea) => { Command_V_DZ(); };
            mMainForm.tbV_DJ.Click += (sr, ea) => { Command_V_DJ(); };
            mMainForm.tbV_YC.Click += (sr, ea) => { Command_V_YC(); };

            mMainForm.tbHAreaCenter.Click += (sr, ea) => { Command_HAreaCenter(); };
            mMainForm.tbVAreaCenter.Click += (sr, ea) => { Command_VAreaCenter(); };

            mMainForm.tbEditMoveToFront.Click += (sr, ea) => { CommandToFront(); };
            mMainForm.tbEditMoveToBack.Click += (sr, ea) => { CommandToBack(); };

            // Leaving the zoom box throws away any half-typed text and restores the applied
            // percentage from Tag. Tag always holds the last applied value as an int, for example
            // 100 shows as "100%".
            mMainForm.tbZoomList.Leave += (sr, ea) => { mMainForm.tbZoomList.Text = mMainForm.tbZoomList.Tag.ToString() + "%"; };
            mMainForm.tbZoomList.KeyPress += (sender, e) =>
            {
                // Enter ('\r') commits a typed zoom value. Other keys only edit the text until
                // Enter, a list selection or leaving the box.
                if (e.KeyChar == '\r') { CommandZoomListChanged(); }
            };
            // Picking an entry from the drop-down list goes through the same parsing path as typed
            // text.
            mMainForm.tbZoomList.SelectedIndexChanged += (sr, ea) => { CommandZoomListChanged(); };

            // The context-menu items reuse the same Command methods as the toolbar. Their Enabled
            // state is set freshly in contextMenuStrip_Opening.
            mMainForm.mnuContextCopy.Click += (sr, ea) => { CommandCopy(); };
            mMainForm.mnuContextCut.Click += (sr, ea) => { CommandCut(); };
            mMainForm.mnuContextDelete.Click += (sr, ea) => { CommandDelete(); };
            mMainForm.mnuContextDeleteAll.Click += (sr, ea) => { CommandDeleteAll(); };
            mMainForm.mnuContextMoveToBack.Click += (sr, ea) => { CommandToBack(); };
            mMainForm.mnuContextMoveToFront.Click += (sr, ea) => { CommandToFront(); };
            mMainForm.mnuContextPaste.Click += (sr, ea) => { CommandPaste(); };
            mMainForm.mnuContextProperties.Click += (sr, ea) => { CommandShowProperty(); };
            mMainForm.mnuContextSave.Click += (sr, ea) => { CommandSave(); };
            mMainForm.mnuContextSelectAll.Click += (sr, ea) => { CommandSelectAll(); };
            mMainForm.mnuContextUnSelectAll.Click += (sr, ea) => { CommandUnSelectAll(); };

            #endregion

            #region 设置自由面板的事件处理
            // The panel raises these events around selection, add, delete, rename, formula
            // changes, mouse movement and property changes. Their handlers keep the property grid,
            // formula bindings and status bar consistent with the panel's control list.
            mMainForm.panelContainer.controlPanel.ChangeControlsPositionAndSize += new ChangeControlsPositionAndSizeEventHandler(controlPanel_ChangeControlsPositionAndSize);
            // The stored delegate is used here rather than a new one, so it matches the instance
            // given to PropertyGridController.
            mMainForm.panelContainer.controlPanel.ControlSelected += this.controlSelectedEventRefrence;
            mMainForm.panelContainer.controlPanel.BeforeControlAdd += new ControlBeforeAddEventHandler(controlPanel_BeforeControlAdd);
            mMainForm.panelContainer.controlPanel.ControlAdd += new ControlAddEventHandler(controlPanel_ControlAdd);
            mMainForm.panelContainer.controlPanel.AfterControlAdd += new ControlAfterAddEventHandler(controlPanel_AfterControlAdd);
            mMainForm.panelContainer.controlPanel.BeforeControlDeleted += new BeforeControlDeletedEventHandler(controlPanel_BeforeControlDeleted);
            mMainForm.panelContainer.controlPanel.ControlDeleted += new AfterControlDeletedEventHandler(controlPanel_AfterControlDeleted);
            mMainForm.panelContainer.controlPanel.ControlNameChanged += new ControlNameChangedEventHandler(controlPanel_ControlNameChanged);
            mMainForm.panelContainer.controlPanel.ControlFormulaChanged += new ControlFormulaChangedEventHanlder(controlPanel_ControlFormulaChanged);
            mMainForm.panelContainer.controlPanel.ControlPanelMouseMove += new ControlPanelMouseMoveEventHandler(controlPanel_ControlPanelMouseMove);
            mMainForm.panelContainer.controlPanel.ControlPanelMouseLeave += new ControlPanelMouseLeaveEventHandler(controlPanel_ControlPanelMouseLeave);
            mMainForm.panelContainer.controlPanel.ControlPanelPropertyChanged += new ControlPanelPropertyChangedEventHandler(controlPanel_ControlPanelPropertyChanged);
            mMainForm.panelContainer.controlPanel.ControlPropertyChanged += new ControlPropertyChangedEventHandler(controlPanel_ControlPropertyChanged);
            #endregion

            // The timer's interval and enabled state are set in Load from
            // DesignAppInfo.AutoSaveInterval and can change later through CommandOption.
            mMainForm.tmrAutoSave.Tick += new EventHandler(tmrAutoSave_Tick);
        }

        /// <summary>
        /// 设置命令类别按键的状态
        /// </summary>
        public void SetStateOfControls()
        {
            // This runs on every Application.Idle, so the check and enable states are recomputed
            // from the panel each time instead of being updated on every change. Edits anywhere
            // therefore show up here once the message queue empties.
            try
            {
                //设置模板设计工具命令状态
                mMainForm.tbPointer.Checked = mMainForm.panelContainer.controlPanel.ActiveTool == DrawToolType.Pointer;
                // Exactly one tool button ends up checked: the one whose DrawToolType equals the
                // panel's ActiveTool.
                mMainForm.tbLine.Checked = mMainForm.panelContainer.controlPanel.ActiveTool == DrawToolType.Line;
                mMainForm.tbRectangle.Checked = mMainForm.panelContainer.controlPanel.ActiveTool == DrawToolType.Rectangle;
                mMainForm.tbEllipse.Checked = mMainForm.panelContainer.controlPanel.ActiveTool == DrawToolType.Ellipse;
                mMainForm.tbLabel.Checked = mMainForm.panelContainer.controlPanel.ActiveTool == DrawToolType.Label;
                mMainForm.tbText.Checked = mMainForm.panelContainer.controlPanel.ActiveTool == DrawToolType.Text;
                mMainForm.tbNumber.Checked = mMainForm.panelContainer.controlPanel.ActiveTool == DrawToolType.Number;
                mMainForm.tbCombox.Checked = mMainForm.panelContainer.controlPanel.ActiveTool == DrawToolType.ComboBox;
                mMainForm.tbDate.Checked = mMainForm.panelContainer.controlPanel.ActiveTool == DrawToolType.Date;
                mMainForm.tbCurrency.Checked = mMainForm.panelContainer.controlPanel.ActiveTool == DrawToolType.Currency;
                mMainForm.tbImage.Checked = mMainForm.panelContainer.controlPanel.ActiveTool == DrawToolType.Image;
                //设置菜单状态和工具栏按钮匹配
                mMainForm.menuDrawPointer.Checked = mMainForm.panelContainer.controlPanel.ActiveTool == DrawToolType.Pointer;
                // The Draw menu entries mirror the same comparison, so the menu and the toolbar
                // can never disagree after an idle pass.
                mMainForm.menuDrawLine.Checked = mMainForm.panelContainer.controlPanel.ActiveTool == DrawToolType.Line;
                mMainForm.menuDrawRectangle.Checked = mMainForm.panelContainer.controlPanel.ActiveTool == DrawToolType.Rectangle;
                mMainForm.menuDrawEllipse.Checked = mMainForm.panelContainer.controlPanel.ActiveTool == DrawToolType.Ellipse;
                mMainForm.menuDrawLabel.Checked = mMainForm.panelContainer.controlPanel.ActiveTool == DrawToolType.Label;
                mMainForm.menuDrawText.Checked = mMainForm.panelContainer.controlPanel.ActiveTool == DrawToolType.Text;
                mMainForm.menuDrawNumber.Checked = mMainForm.panelContainer.controlPanel.ActiveTool == DrawToolType.Number;
                mMainForm.menuDrawComboBox.Checked = mMainForm.panelContainer.controlPanel.ActiveTool == DrawToolType.ComboBox;
                mMainForm.menuDrawDate.Checked = mMainForm.panelContainer.controlPanel.ActiveTool == DrawToolType.Date;
                mMainForm.menuDrawCurrency.Checked = mMainForm.panelContainer.controlPanel.ActiveTool == DrawToolType.Currency;
                mMainForm.menuDrawImage.Checked = mMainForm.panelContainer.controlPanel.ActiveTool == DrawToolType.Image;
                //设置菜单状态
                bool hasControls = mMainForm.panelContainer.controlPanel.ControlsList.Count > 0;
                // Delete and Move to Front/Back need a selection. Delete All, Select All and
                // Unselect All need at least one control on the panel. Example: 3 controls and
                // none selected enables Delete All but not Delete.
                bool hasSelection = mMainForm.panelContainer.controlPanel.ControlsList.SelectionCount > 0;
                mMainForm.menuEditDelete.Enabled = hasSelection;
                mMainForm.menuEditDeleteAll.Enabled = hasControls;
                mMainForm.menuEditSelectAll.Enabled = hasControls;
                mMainForm.menuEditUnSelectAll.Enabled = hasControls;
                mMainForm.menuEditMoveToFront.Enabled = hasSelection;
                mMainForm.menuEditMoveToBack.Enabled = hasSelection;
            }
            catch (Exception ep)
            {
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, "SetStateOfControls()方法出现错误！");
                // The error is logged and then rethrown. Application_Idle catches it again and
                // only logs it.
                throw ep;
            }
        }

        /// <summary>
        /// 根据许可文件的类型设置界面显示
        /// </summary>
        /// <param name="li">许可信息对象</param>
        public void SetUIAccordingToLicenseType(LicenseInfo li)
        {
            // funcInfo becomes part of any exception raised here, so the caller can see which step
            // failed.
            string funcInfo = "SetUIAccordingToLicenseType() 在 根据许可文件类型，设置界面显示 时出现错误！";
            try
            {
                // A null license or one with LicenseIsRight false shows the "unregistered" text,
                // whatever its LicenseType is.
                if (li == null || !li.LicenseIsRight)
                {
                    mMainForm.stbLicInfo.Text = "未注册";
                }
                else 
                {
                    // Each known license type maps to a fixed label. A type not listed leaves the
                    // previous text in the license panel unchanged.
                    switch (li.LicenseType)
                    {
                        case LicenseTypes.UnOfficialVersion:
                            mMainForm.stbLicInfo.Text = "测试版";
                            break;
                        case LicenseTypes.ExperienceVersion:
                            mMainForm.stbLicInfo.Text = "试用版";
                            break;
                        case LicenseTypes.PresentationVersion:
                            mMainForm.stbLicInfo.Text = "演示版";
                            break;
                        case LicenseTypes.NormalVersion:
                            mMainForm.stbLicInfo.Text = "标准版";
                            break;
                        case LicenseTypes.EntireVersion:
                            mMainForm.stbLicInfo.Text = "完全版";
                            break;
                    }
                }
                // The panel container is refreshed after the status text changes.
                mMainForm.panelContainer.Refresh();
            }
            catch (TMSException tmse)
            {
                // A TMSException gets this method's context appended and is rethrown. Any other
                // exception is wrapped in a new TMSException that carries its message.
                tmse.AddtionalInfo.Add(funcInfo);
                throw tmse;
            }
            catch (Exception ep)
            {
                TMSException to = new TMSException(funcInfo + "错误描述： " + ep.Message);
                throw to;
            }
        }

        #region 窗体级别的事件处理程序

        /// <summary>
        /// 模板设计主窗体的加载事件
        /// </summary>
        /// <param name="sender">事件发布者</param>
        /// <param name="e">事件的数据</param>
        private void mMainForm_Load(object sender, EventArgs e)
        {
            // The order below matters. The license check comes first, then the SaveController,
            // then SetUI (which needs that controller), then the panel and the property grid, and
            // finally the template is opened.
            try
            {
                #region 许可信息的相关处理
                // An invalid license closes the form and returns at once. mSaveController and
                // propertyGridController then stay null, and the menu handlers are never attached.
                if (!ValidateLicense())
                {
                    mMainForm.Close();
                    return;
                }
                #endregion

                //根据传递的启动类型处理
                #region 保存控制对象
                mSaveController = new SaveController(mMainForm, mMainForm.panelContainer.controlPanel);
                // This fires whenever a template file has been loaded.
                // mSaveController_TicketTemplateLoaded resets the undo history and the recent-file
                // list for it.
                mSaveController.TicketTemplateLoaded += new TicketTemplateLoadedEventHandler(mSaveController_TicketTemplateLoaded);
                #endregion
                #region 设置界面
                // SetUI calls mSaveController.ValidateClipboard, so it must follow the creation of
                // the controller above.
                SetUI();
                #endregion
                #region 设置自由面板
                // The panel is initialised with the form before the property grid controller wraps
                // it.
                mMainForm.panelContainer.controlPanel.Initialize(mMainForm);
                #endregion
                #region 属性表格控制对象
                // The property grid controller is given the panel, its container, the form, the
                // grid panel, the property grid and the control-name combo box. This covers
                // everything it keeps in sync with the selection.
                propertyGridController = new PropertyGridController(mMainForm.panelContainer.controlPanel,
                                                                        mMainForm.panelContainer,
                                                                        mMainForm,
                                                                        mMainForm.pnlPropertyGrid,
                                                                        mMainForm.proDOProperty,
                                                                        mMainForm.cboControls);
                // The property grid controller gets the same ControlSelected delegate the panel
                // already raises.
                propertyGridController.ControlSelectedEventRefrence = controlSelectedEventRefrence;
                #endregion
                #region 设置程序的空闲处理
                // From this point SetStateOfControls runs whenever the application goes idle. The
                // closing handlers remove this same handler again.
                Application.Idle += m_HandleEventHandler;
                #endregion
                #region 设置快捷菜单的处理
                // The Opening handler recomputes which context-menu entries are enabled from the
                // current selection.
                mMainForm.contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(contextMenuStrip_Opening);
                #endregion
                #region 注册命令队列状态更新的事件
                // Undo and Redo are enabled only while CommandManager reports commands in the
                // matching queue. CommandUndo and CommandRedo both check this.
                CommandManager.CommandQueueChanged += new CommandSequenceChangedHandler(CommandManager_CommandQueueChanged);
                #endregion

                #region 文件菜单的事件处理程序
                // The menu handlers are attached only after a valid license, so a
                // closed-on-license form never wires them.
                mMainForm.menuFileNew.Click += (sr, ea) => { CommandNew(); };
                mMainForm.menuFileOpen.Click += (sr, ea) => { CommandOpen(); };
                mMainForm.menuFileSave.Click += (sr, ea) => { CommandSave(); };
                mMainForm.menuFileSaveAs.Click += (sr, ea) => { CommandSaveAs(); };
                mMainForm.menuFileExportBMP.Click += (sr, ea) => { CommandExportBMP(); };
                mMainForm.menuFilePrintSetting.Click += (sr, ea) => { CommandPrinterSetting(); };
                mMainForm.menuFilePreview.Click += (sr, ea) => { CommandPrintPreview(); };
                mMainForm.menuFilePrint.Click += (sr, ea) => { CommandPrint(); };
                mMainForm.menuFileExit.Click += (sr, ea) => { CommandExit(); };
                #endregion
                #region 编辑菜单的事件处理程序
                mMainForm.menuEditUndo.Click += (sr, ea) => { CommandUndo(); };
                mMainForm.menuEditRedo.Click += (sr, ea) => { CommandRedo(); };
                mMainForm.menuEditCut.Click += (sr, ea) => { CommandCut(); };
                mMainForm.menuEditCopy.Click += (sr, ea) => { CommandCopy(); };
                mMainForm.menuEditPaste.Click += (sr, ea) => { CommandPaste(); };
                mMainForm.menuEditSelectAll.Click += (sr, ea) => { CommandSelectAll(); };
                mMainForm.menuEditUnSelectAll.Click += (sr, ea) => { CommandUnSelectAll(); };
                mMainForm.menuEditDelete.Click += (sr, ea) => { CommandDelete(); };
                mMainForm.menuEditDeleteAll.Click += (sr, ea) => { CommandDeleteAll(); };
                mMainForm.menuEditProperties.Click += (sr, ea) => { CommandShowProperty(); };
                #endregion
                #region 绘图菜单的事件处理程序
                mMainForm.menuDrawPointer.Click += (sr, ea) => { CommandPointer(); };
                mMainForm.menuDrawLine.Click += (sr, ea) => { CommandLine(); };
                mMainForm.menuDrawRectangle.Click += (sr, ea) => { CommandRectangle(); };
                mMainForm.menuDrawEllipse.Click += (sr, ea) => { CommandEllipse(); };
                mMainForm.menuDrawLabel.Click += (sr, ea) => { CommandLabel(); };
                mMainForm.menuDrawText.Click += (sr, ea) => { CommandText(); };
                mMainForm.menuDrawNumber.Click += (sr, ea) => { CommandNumber(); };
                mMainForm.menuDrawComboBox.Click += (sr, ea) => { CommandComboBox(); };
                mMainForm.menuDrawDate.Click += (sr, ea) => { CommandDate(); };
                mMainForm.menuDrawCurrency.Click += (sr, ea) => { CommandCurrency(); };
                mMainForm.menuDrawImage.Click += (sr, ea) => { CommandImage(); };
                #endregion
                #region 格式菜单的事件处理程序
                //对齐菜单分类下的
                mMainForm.mnuAlignLeft.Click += (sr, ea) => { CommandAlignLeft(); };
                mMainForm.mnuAlignCenter.Click += (sr, ea) => { CommandAlignCenter(); };
                mMainForm.mnuAlignRight.Click += (sr, ea) => { CommandAlignRight(); };
                mMainForm.mnuAlignTop.Click += (sr, ea) => { CommandAlignTop(); };
                mMainForm.mnuAlignMiddle.Click += (sr, ea) => { CommandAlignMiddle(); };
                mMainForm.mnuAlignBottom.Click += (sr, ea) => { CommandAlignBottom(); };
                mMainForm.mnuAlignToGrid.Click += (sr, ea) => { CommandAlignToGrid(); };
                //调整大小菜单分类下的
                mMainForm.mnuSameSizeWidth.Click += (sr, ea) => { CommandSameSizeWidht(); };
                mMainForm.mnuSameSizeHeight.Click += (sr, ea) => { CommandSameSizeHeight(); };
                mMainForm.mnuSameSizeBoth.Click += (sr, ea) => { CommandSameSizeBoth(); };
                mMainForm.mnuSameSizeGrid.Click += (sr, ea) => { CommandSameSizeGrid(); };
                //显示比例菜单分类下的
                mMainForm.mnuDisplayRatio400.Click += (sr, ea) => { CommandDisplayRatio(sr); };
                mMainForm.mnuDisplayRatio300.Click += (sr, ea) => { CommandDisplayRatio(sr); };
                mMainForm.mnuDisplayRatio200.Click += (sr, ea) => { CommandDisplayRatio(sr); };
                mMainForm.mnuDisplayRatio100.Click += (sr, ea) => { CommandDisplayRatio(sr); };
                mMainForm.mnuDisplayRatio80.Click += (sr, ea) => { CommandDisplayRatio(sr); };
                mMainForm.mnuDisplayRatio60.Click += (sr, ea) => { CommandDisplayRatio(sr); };
                mMainForm.mnuDisplayRatio40.Click += (sr, ea) => { CommandDisplayRatio(sr); };
                // The custom zoom item opens a dialog instead of reading a Tag.
                mMainForm.mnuDisplayRatioSelf.Click += (sr, ea) => { CommandDisplayRatioSelf(); };
                //排列菜单分类下的
                //水平间距菜单分类下的
                mMainForm.mnuH_XT.Click += (sr, ea) => { Command_H_XT(); };
                mMainForm.mnuH_DZ.Click += (sr, ea) => { Command_H_DZ(); };
                mMainForm.mnuH_DJ.Click += (sr, ea) => { Command_H_DJ(); };
                mMainForm.mnuH_YC.Click += (sr, ea) => { Command_H_YC(); };
                //垂直间距菜单分类下的
                mMainForm.mnuV_XT.Click += (sr, ea) => { Command_V_XT(); };
                mMainForm.mnuV_DZ.Click += (sr, ea) => { Command_V_DZ(); };
                mMainForm.mnuV_DJ.Click += (sr, ea) => { Command_V_DJ(); };
                mMainForm.mnuV_YC.Click += (sr, ea) => { Command_V_YC(); };
                //区域居中菜单菜单分类下的
                mMainForm.mnuHAreaCenter.Click += (sr, ea) => { Command_HAreaCenter(); };
                mMainForm.mnuVAreaCenter.Click += (sr, ea) => { Command_VAreaCenter(); };
                //移动菜单分类下的
                mMainForm.menuEditMoveToFront.Click += (sr, ea) => { CommandToFront(); };
                mMainForm.menuEditMoveToBack.Click += (sr, ea) => { CommandToBack(); };
                //格式刷
                mMainForm.mnuFormatBrush.Click += (sr, ea) => { CommandBrush(sr, false); };
                #endregion
                #region 设置菜单的事件处理程序
                //模板ID
                mMainForm.mnuTicketID.Click += (sr, ea) => { CommandTicketID(); };
                //合计项定义
                mMainForm.mnuDataSumDefine.Click += (sr, ea) => { CommandDataSumDefine(); };
                //动态表格定义
                mMainForm.mnuCreateTableDefine.Click += (sr, ea) => { CommandCreateTableDefine(); };
                //数据源
                mMainForm.mnuDataSource.Click += (sr, ea) => { CommandDataSource(); };
                //模板变量
                mMainForm.mnuTemplateVariable.Click += (sr, ea) => { CommandTemplateVariable(); };
                //选项设置
                mMainForm.mnuOption.Click += (sr, ea) => { CommandOption(); };
                #endregion
                #region 帮助菜单的事件处理程序
                mMainForm.menuHelpRegist.Click += (sr, ea) => { CommandHelpRegister(); };
                // A click on a status-bar panel is handled by stbState_PanelClick. Only the
                // license panel reacts, and only for licenses below the normal and full versions.
                mMainForm.stbState.PanelClick += new StatusBarPanelClickEventHandler(stbState_PanelClick);
                mMainForm.menuHelpAbout.Click += (sr, ea) => { CommandHelpAbout(); };
                mMainForm.menuHelpHelp.Click += (sr, ea) => { CommandHelp(); };
                #endregion

                // In embedded mode the file to edit must exist, or the form closes. In normal mode
                // a missing or empty default file falls back to a blank template.
                if (DesignAppInfo.StartType == StartTypes.Embed)
                {
                    if (File.Exists(DesignAppInfo.DefaultFileName))
                    {
                        this.OpenRecentFile(DesignAppInfo.DefaultFileName);
                    }
                    else
                    {
                        // A missing file in embedded mode is reported with its name before the
                        // window closes.
                        MsgHelper.ShowExclamationMsg(mMainForm, "要修改的票据模板不存在！", "模板文件名称：" + DesignAppInfo.DefaultFileName);
                        mMainForm.Close();
                        return;
                    }
                }
                else 
                {
                    // In normal mode an empty DefaultFileName goes straight to a new blank
                    // template, with no message.
                    if (!string.IsNullOrEmpty(DesignAppInfo.DefaultFileName))
                    {
                        if (File.Exists(DesignAppInfo.DefaultFileName))
                        {
                            this.OpenRecentFile(DesignAppInfo.DefaultFileName);
                        }
                        else
                        {
                            MsgHelper.ShowExclamationMsg(mMainForm, "要修改的票据模板不存在！", "模板文件名称：" + DesignAppInfo.DefaultFileName);
                            DoNewTemplateProcess();
                        }
                    }
                    else 
                    {
                        DoNewTemplateProcess();
                    }
                }

                //设置自动保存
                if (DesignAppInfo.AutoSaveInterval != 0)
                {
                    // The setting is in minutes and the timer wants milliseconds. Example: 5
                    // becomes 5 * 60 * 1000 = 300000.
                    mMainForm.tmrAutoSave.Interval = DesignAppInfo.AutoSaveInterval * 60 * 1000;
                    mMainForm.tmrAutoSave.Enabled = true;
                }
                else 
                {
                    // A setting of 0 disables autosave. The interval is parked at int.MaxValue so
                    // a later Enabled = true without a new interval would not fire soon.
                    mMainForm.tmrAutoSave.Interval = int.MaxValue;
                    mMainForm.tmrAutoSave.Enabled = false;
                }
            }
            catch (Exception ep)
            {
                // Any other failure during Load is logged and shown, but the form stays open in
                // whatever state it reached.
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, "设计器窗体的Load事件()  " + ep.Message);
                MsgHelper.ShowErrorMsg(mMainForm, "设计器窗体的Load事件出现错误！\r\n错误信息：" + ep.Message);
            }
        }

        /// <summary>
        /// 处理模板加载的事
        /// </summary>
        /// <param name="e">事件的参数</param>
        void mSaveController_TicketTemplateLoaded(TicketTemplateLoadedArgs e)
        {
            // After a load the status bar shows the file name and the undo history is cleared, so
            // the loaded template starts with nothing to undo. The file also moves to the top of
            // the recent list.
            mMainForm.stbFileName.Text = mSaveController.CurrentFileName;
            CommandManager.ClearAllCommand();
            UpdateRecentFiles(mSaveController.CurrentFileName);
            // Scroll bars are reconfigured for the loaded template, and any pending format brush
            // is cancelled.
            mMainForm.panelContainer.ConfigScrollBars();
            ResumeFormateBrushState();
        }

        /// <summary>
        /// 窗体获取焦点的事件
        /// </summary>
        /// <param name="sender">主窗体对象</param>
        /// <param name="e">事件的数据</param>
        private void mMainForm_Activated(object sender, EventArgs e)
        {
            try
            {
                // Before Load creates the save controller, or when Load stopped early on the
                // license check, paste stays disabled instead of touching a null controller.
                if (mSaveController == null)
                {
                    mMainForm.tbPaste.Enabled = false;
                }
                else
                {
                    // Each time the window is activated, paste is re-enabled only when the
                    // clipboard holds content the save controller accepts. Content copied while
                    // the designer was in the background is picked up this way.
                    this.mMainForm.tbPaste.Enabled = this.mSaveController.ValidateClipboard();
                }
            }
            catch (Exception ep)
            {
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, "窗体失去焦点时出现错误！" + ep.Message);
                MsgHelper.ShowErrorMsg(this.mMainForm, "窗体失去焦点时出现错误！\r\n错误信息：" + ep.Message);
            }
        }

        /// <summary>
        /// 窗体失去焦点的事件
        /// </summary>
        /// <param name="sender">主窗体对象</param>
        /// <param name="e">事件的数据</param>
        private void mMainForm_Deactivate(object sender, EventArgs e)
        {
            try
            {
                // The panel gets its own deactivation hook, so its state can react when the window
                // loses focus.
                this.mMainForm.panelContainer.controlPanel.DoFormDeactivedEvent();
            }
            catch (Exception ep)
            {
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, "窗体失去焦点时出现错误！" + ep.Message);
                MsgHelper.ShowErrorMsg(this.mMainForm, "窗体失去焦点时出现错误！\r\n错误信息：" + ep.Message);
            }
        }

        /// <summary>
        /// 窗体关闭的事件
        /// </summary>
        /// <param name="sender">主窗体对象</param>
        /// <param name="e">事件的数据</param>
        private void mMainForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // Closing prompts only when the panel reports unsaved changes. A clean template
                // closes without a question.
                if (this.mMainForm.panelContainer.controlPanel.IsDirty())
                {
                    DialogResult result = MsgHelper.ShowQuestionMsg(this.mMainForm, "当前的模板尚未保存，保存吗？",
                                                                        MessageBoxButtons.YesNoCancel,
                                                                        MessageBoxDefaultButton.Button1);
                    switch (result)
                    {
                        // Cancel in the prompt cancels the close and the window stays open.
                        case DialogResult.Cancel:
                            e.Cancel = true;
                            break;
                        case DialogResult.Yes:
                            // Yes saves first. If the save does not succeed, the close is
                            // cancelled so no work is lost. TemplateSaved is raised only after a
                            // successful save.
                            if (mSaveController.SaveTicket())
                            {
                                if (TemplateSaved != null)
                                {
                                    TemplateSaved(new TemplateSavedArgs(mSaveController.CurrentFileName));
                                }
                                e.Cancel = false;
                            }
                            else
                            {
                                e.Cancel = true;
                            }
                            break;
                        case DialogResult.No:
                            // No discards the changes and lets the window close.
                            Application.Idle -= this.m_HandleEventHandler;
                            e.Cancel = false;
                            break;
                    }
                }
                else
                {
                    e.Cancel = false;
                }
                // Only when the close really goes ahead is the idle handler removed and the window
                // placement stored. The constructor reads the size and maximised flag back the
                // next time it starts.
                if (!e.Cancel)
                {
                    Application.Idle -= this.m_HandleEventHandler;
                    #region 把主窗体的位置信息保存到注册表中
                    mMainForm.SaveFormLocation();
                    #endregion

                    //保存当前窗体的大小
                    BaseAppInfo.MainFormSizeW = mMainForm.Size.Width;
                    BaseAppInfo.MainFormSizeH = mMainForm.Size.Height;
                    // The maximised flag decides in the constructor whether the stored width and
                    // height are used at all.
                    BaseAppInfo.MainFormIsMaxClosing = mMainForm.WindowState == FormWindowState.Maximized;
                }
            }
            catch (Exception ep)
            {
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, "窗体关闭时出现错误！" + ep.Message);
                MsgHelper.ShowErrorMsg(this.mMainForm, "窗体关闭时出现错误！\r\n错误信息：" + ep.Message);
            }
        }

        /// <summary>
        /// 窗体关闭后的事件
        /// </summary>
        /// <param name="sender">主窗体对象</param>
        /// <param name="e">事件的数据</param>
        private void mMainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                //保存设置信息到配置文件
                DesignAppInfo.SaveAppInfoToFile();
                // Settings are written to the file after the window has closed. A failure is only
                // logged, because the window is already gone.
                Application.Idle -= this.m_HandleEventHandler;
            }
            catch (Exception ep)
            {
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, "将设置信息保存到设置文件时出现错误！错误信息：" + ep.Message);
            }
        }

        /// <summary>
        /// 鼠标离开设计器区域事件
        /// </summary>
        /// <param name="sender">事件发布者，设计器对象</param>
        /// <param name="e">事件参数对象</param>
        private void MainForm_MouseLeave(object sender, EventArgs e)
        {
            // The position text is cleared when the mouse leaves the form, so no stale size stays
            // in the status bar.
            mMainForm.stbPanelControlPositionAndSize.Text = "";
        }

        /// <summary>
        /// 窗体的键盘快捷键事件处理代码
        /// </summary>
        /// <param name="sender">事件发布者</param>
        /// <param name="e">事件参数</param>
        void mMainForm_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Releasing any key cancels a pending format brush. With KeyPreview on, this also
                // happens for keys typed in other controls of the form.
                ResumeFormateBrushState();
            }
            catch
            { 
            }
        }

        /// <summary>
        /// 窗体的键盘快捷键事件处理代码
        /// </summary>
        /// <param name="sender">事件发布者</param>
        /// <param name="e">事件参数</param>
        void mMainForm_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Shortcuts work only while the drawing panel has focus. Letters typed into the
            // property grid or the zoom box therefore never switch tools.
            if (this.mMainForm.panelContainer.controlPanel.Focused)
            {
                // Letter map, case-insensitive: o pointer, l line, r rectangle, e ellipse, a
                // label, t text, n number, c combo box, d date, u currency, i image. Any other key
                // is ignored.
                if (e.KeyChar == 'o' || e.KeyChar == 'O')
                {
                    // The button is checked at once for feedback. The next idle pass resyncs every
                    // tool button with ActiveTool anyway.
                    mMainForm.tbPointer.Checked = true;
                    this.CommandPointer();
                }
                else if (e.KeyChar == 'l' || e.KeyChar == 'L')
                {
                    mMainForm.tbLine.Checked = true;
                    this.CommandLine();
                }
                else if (e.KeyChar == 'r' || e.KeyChar == 'R')
                {
                    mMainForm.tbRectangle.Checked = true;
                    this.CommandRectangle();
                }
                else if (e.KeyChar == 'e' || e.KeyChar == 'E')
                {
                    mMainForm.tbEllipse.Checked = true;
                    this.CommandEllipse();
                }
                else if (e.KeyChar == 'a' || e.KeyChar == 'A')
                {
                    mMainForm.tbLabel.Checked = true;
                    this.CommandLabel();
                }
                else if (e.KeyChar == 't' || e.KeyChar == 'T')
                {
                    mMainForm.tbText.Checked = true;
                    this.CommandText();
                }
                else if (e.KeyChar == 'n' || e.KeyChar == 'N')
                {
                    mMainForm.tbNumber.Checked = true;
                    this.CommandNumber();
                }
                else if (e.KeyChar == 'c' || e.KeyChar == 'C')
                {
                    mMainForm.tbCombox.Checked = true;
                    this.CommandComboBox();
                }
                else if (e.KeyChar == 'd' || e.KeyChar == 'D')
                {
                    mMainForm.tbDate.Checked = true;
                    this.CommandDate();
                }
                else if (e.KeyChar == 'u' || e.KeyChar == 'U')
                {
                    mMainForm.tbCurrency.Checked = true;
                    this.CommandCurrency();
                }
                else if (e.KeyChar == 'i' || e.KeyChar == 'I')
                {
                    mMainForm.tbImage.Checked = true;
                    this.CommandImage();
                }
            }

        }

        /// <summary>
        /// 命令队列状态改变的事件
        /// </summary>
        /// <param name="e">事件参数，命令队列状态</param>
        private void CommandManager_CommandQueueChanged(CommandSequenceChangedEventArgs e)
        {
            // The toolbar and the Edit menu get the same enabled state. Example: one undoable
            // command and no redo gives Undo enabled and Redo disabled.
            mMainForm.tbUndo.Enabled = e.UndoCommandCount > 0;
            mMainForm.tbRedo.Enabled = e.RedoCommandCount > 0;
            mMainForm.menuEditUndo.Enabled = e.UndoCommandCount > 0;
            mMainForm.menuEditRedo.Enabled = e.RedoCommandCount > 0;
        }

        #endregion

        #region 自由面板级别的事件处理程序

        /// <summary>
        /// 被选择的控件发生位置和大小改变的事件，说明：这里只处理了同时选择多个控件时或只选择一个控件时改变，反选时不处理。
        /// </summary>
        /// <param name="e">事件参数，改变控件的数据</param>
        private void controlPanel_ChangeControlsPositionAndSize(ChangeControlsPositionAndSizeArgs e)
        {
            // The panel raises this while selected controls are moved or resized. The handler only
            // updates the status text, the property grid and the cut and copy states.
            try
            {
                // With no data, or with more than one entry in PositionAndSize, the position text
                // is cleared. Only a single control gets a readout.
                if (e.HaveData)
                {
                    //判断是否选中 一个 控件
                    if (e.PositionAndSize != null && e.PositionAndSize.Length == 1)
                    {
                        //是对齐线的情况
                        if (e.SelectedControls[0] is AlignLineControl)
                        {
                            // For an alignment line, a nonzero Y is shown as its position.
                            // Otherwise the X value is shown.
                            if (e.SelectedControls[0].Y != 0)
                            {
                                mMainForm.stbPanelControlPositionAndSize.Text = "位置：" + e.SelectedControls[0].Y.ToString();
                            }
                            else
                            {
                                mMainForm.stbPanelControlPositionAndSize.Text = "位置：" + e.SelectedControls[0].X.ToString();
                            }
                        }
                        //是直线控件的情况
                        else if (e.SelectedControls[0] is LineControl)
                        {
                            // A line shows its start and end points instead of a box. Each half is
                            // padded to 16 characters so the columns stay in place.
                            LineControl lc = (LineControl)e.SelectedControls[0];
                            mMainForm.stbPanelControlPositionAndSize.Text =
                                string.Format("{0}  {1}",
                                        string.Format("起点:{0},{1}", lc.StartPoint.X, lc.StartPoint.Y).PadRight(16, ' '),
                                        string.Format("终点:{0},{1}", lc.EndPoint.X, lc.EndPoint.Y).PadRight(16, ' '));
                        }
                        //是其他控件的情况
                        else
                        {
                            // For other controls the four panel values are converted with
                            // MTPHelper.PToM and adjusted by MathHelper.AdjustValueFor02 before
                            // they are shown.
                            decimal x = MathHelper.AdjustValueFor02(MTPHelper.PToM(e.PositionAndSize[0].X));
                            decimal y = MathHelper.AdjustValueFor02(MTPHelper.PToM(e.PositionAndSize[0].Y));
                            decimal width = MathHelper.AdjustValueFor02(MTPHelper.PToM(e.PositionAndSize[0].Width));
                            decimal height = MathHelper.AdjustValueFor02(MTPHelper.PToM(e.PositionAndSize[0].Height));
                            // A negative size is normalised so the status bar always shows the
                            // top-left corner and a positive size. Example: y = 30 and height =
                            // -10 become y = 20 and height = 10. Width is handled the same way for
                            // x.
                            if (height < 0) 
                            {
                                y += height;
                                height = Math.Abs(height);
                            }
                            if (width < 0) 
                            {
                                x += width;
                                width = Math.Abs(width);
                            }
                            // Both halves are padded to 16 characters so the size column does not
                            // jump as the position digits change.
                            mMainForm.stbPanelControlPositionAndSize.Text =
                                string.Format("{0}  {1}",
                                        string.Format("位置:{0},{1}", x, y).PadRight(16, ' '),
                                        string.Format("大小:{0},{1}", width, height).PadRight(16, ' '));
                        }
                    }
                    else
                    {
                        mMainForm.stbPanelControlPositionAndSize.Text = "";
                    }
                }
                else
                {
                    mMainForm.stbPanelControlPositionAndSize.Text = "";
                }
                // The property grid is updated on every call, even when the status text was
                // cleared. Cut and copy then follow the panel's current selection count.
                propertyGridController.SelectControls(e.SelectedControls);
                mMainForm.tbCopy.Enabled = mMainForm.panelContainer.controlPanel.ControlsList.SelectionCount > 0;
                mMainForm.menuEditCopy.Enabled = mMainForm.tbCopy.Enabled;
                mMainForm.tbCut.Enabled = mMainForm.panelContainer.controlPanel.ControlsList.SelectionCount > 0;
                mMainForm.menuEditCut.Enabled = mMainForm.tbCut.Enabled;
            }
            catch (Exception ep)
            {
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, "模板控件的位置和大小改变事件出现错误！" + ep.Message);
                MsgHelper.ShowErrorMsg(this.mMainForm, "模板控件的位置和大小改变事件出现错误！\r\n错误信息：" + ep.Message);
            }
        }

        /// <summary>
        /// 选中模板控件的代码
        /// </summary>
        /// <param name="e">事件的数据</param>
        private void controlPanel_ControlSelected(ControlSelectedArgs e)
        {
            try
            {
                // The handling is chosen by the number of selected controls. Zero shows the
                // panel's own properties, one shows that control, and two or more show a shared
                // selection.
                switch (e.SelectedControls.Count)
                {
                    case 0:
                        DoControlPanelSelectedProcess();
                        break;
                    case 1:
                        // A pending format brush is applied to the newly chosen control before the
                        // selection is displayed, so the property grid shows the target after
                        // formatting.
                        DoFormatBrushes(e.SelectedControls[0]);
                        DoOneControlSelectedProcess(e.SelectedControls[0]);
                        break;
                    default:
                        DoMultiControlSelectedProcess(e.SelectedControls);
                        break;
                }
            }
            catch (Exception ep)
            {
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, "模板控件选择事件出现错误！" + ep.Message);
                MsgHelper.ShowErrorMsg(this.mMainForm, "模板控件选择事件出现错误！\r\n错误信息：" + ep.Message);
            }
        }

        /// <summary>
        /// 控件添加前的事件
        /// </summary>
        /// <param name="e">添加前的数据封装</param>
        private void controlPanel_BeforeControlAdd(ControlBeforeAddArgs e)
        {
            // Starting to add a control cancels any pending brush. The info panel names the
            // control type being added, or is cleared when no type name is given.
            ResumeFormateBrushState();
            if (string.IsNullOrEmpty(e.ControlTypeName))
            {
                SetInfoPanelText(string.Empty);
            }
            else
            {
                SetInfoPanelText(string.Format("添加 {0} 控件", e.ControlTypeName));
            }
        }

        /// <summary>
        /// 控件被添加后发生事件
        /// </summary>
        /// <param name="e">添加后的数据封装</param>
        private void controlPanel_ControlAdd(ControlAddArgs e)
        {
            try
            {
                // Added controls are passed to the property grid controller only when the array is
                // not empty.
                if (e.AddedControls.Length > 0)
                {
                    propertyGridController.AddControl(e.AddedControls);
                }
            }
            catch (Exception ep)
            {
                MsgHelper.ShowErrorMsg(this.mMainForm, "模板控件添加事件处理代码出现错误！");
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, "模板控件添加事件处理代码出现错误！\r\n错误信息：" + ep.Message);
            }
        }

        /// <summary>
        /// 完全添加控件后的事件
        /// </summary>
        /// <param name="e">事件的数据</param>
        private void controlPanel_AfterControlAdd(ControlAfterAddArgs e)
        {
            try
            {
                // The info panel names a newly added control only when exactly one was added.
                // Alignment lines get a fixed label instead of their name.
                if (e.AddedControls.Length == 1)
                {
                    if (e.AddedControls[0].TypeIdentity == "AlignLine")
                    {
                        SetInfoPanelText("控件名称：对齐线");
                    }
                    else 
                    {
                        SetInfoPanelText("控件名称：" + e.AddedControls[0].Name);
                    }
                }
                // Formula bindings are rebuilt and then every control is recalculated, so a new
                // control at once takes part in formulas that refer to its name.
                mMainForm.panelContainer.controlPanel.BindingInformation.SetFormulaBinding();
                mMainForm.panelContainer.controlPanel.BindingInformation.ReCaculateAllControls();
            }
            catch (Exception ep)
            {
                MsgHelper.ShowErrorMsg(mMainForm, "模板控件添加后事件处理代码出现错误！");
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, "模板控件添加后事件处理代码出现错误！\r\n错误信息：" + ep.Message);
            }
        }

        /// <summary>
        /// 删除控件前发生事件
        /// </summary>
        /// <param name="e">事件数据</param>
        private void controlPanel_BeforeControlDeleted(BeforeControlDeletedArgs e)
        {
            try
            {
                // A delete cancels any pending brush. The loop collects names of deleted controls
                // that other controls' formulas still refer to.
                ResumeFormateBrushState();
                List<string> result = new List<string>();
                for (int i = 0; i < e.DelControls.Length; i++)
                {
                    // Alignment lines are skipped, so they never trigger the formula warning.
                    if (e.DelControls[i].TypeIdentity != "AlignLine")
                    {
                        if (mMainForm.panelContainer.controlPanel.BindingInformation.ControlBeRefrenced(e.DelControls[i].Name))
                        {
                            result.Add(e.DelControls[i].Name);
                        }
                    }
                }
                // With no referenced controls the delete goes ahead without a prompt.
                if (result.Count == 0)
                {
                    e.CancelDelete = false;
                }
                else
                {
                    // Names are joined with a separator and the trailing one is removed. Example:
                    // "a、b、" becomes "a、b".
                    StringBuilder sbControlName = new StringBuilder();
                    for (int i = 0; i < result.Count; i++)
                    {
                        sbControlName.Append(result[i]).Append("、");
                    }
                    sbControlName.Remove(sbControlName.Length - 1, 1);
                    string title = string.Format("要删除的控件中：{0}被其他控件的公式引用。\r\n\r\n删除这些控件将会清空相关控件的公式定义。\r\n\r\n继续删除吗？", sbControlName.ToString());
                    // The warning defaults to No (Button2), so pressing Enter keeps the controls.
                    DialogResult backinfo = MsgHelper.ShowQuestionMsg(mMainForm, title, MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2);
                    // Yes allows the delete. Any other answer sets CancelDelete, which leaves the
                    // controls in place.
                    if (backinfo == DialogResult.Yes)
                    {
                        e.CancelDelete = false;
                    }
                    else
                    {
                        e.CancelDelete = true;
                    }
                }
            }
            catch (Exception ep)
            {
                MsgHelper.ShowErrorMsg(mMainForm, "控件删除后事件的处理代码出现错误！");
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, "控件删除后事件的处理代码出现错误！\r\n错误信息：" + ep.Message);
            }
        }

        /// <summary>
        /// 控件删除后发生的处理代码
        /// </summary>
        /// <param name="e">事件参数</param>
        private void controlPanel_AfterControlDeleted(AfterControlDeletedArgs e)
        {
            try
            {
                // An empty deletion does nothing. A single deleted alignment line only refreshes
                // the selection display and does not touch the property grid's control list.
                if (e.DeletedControls.Length > 0)
                {
                    if (e.DeletedControls.Length == 1 && e.DeletedControls[0].TypeIdentity == "AlignLine")
                    {
                        // After an alignment line is removed, the first remaining selected control
                        // is shown, or the panel itself when nothing stays selected.
                        List<BaseControl> result = mMainForm.panelContainer.controlPanel.ControlsList.GetSelectedObjects();
                        if (result.Count > 0)
                        {
                            DoOneControlSelectedProcess(result[0]);
                        }
                        else 
                        {
                            DoControlPanelSelectedProcess();
                        }
                    }
                    else 
                    {
                        // Ordinary deletions are removed from the property grid controller's list
                        // first.
                        propertyGridController.DeleteControl(e.DeletedControls);
                        List<LabelControl> temp = null;
                        for (int i = 0; i < e.DeletedControls.Length; i++)
                        {
                            //单独处理需要重新赋值的控件
                            temp = mMainForm.panelContainer.controlPanel.BindingInformation.GetRefrenceControls(e.DeletedControls[i].Name);
                            for (int j = 0; j < temp.Count; j++)
                            {
                                temp[j].Formula = "";
                            }
                        }
                        // When controls remain, the first selected one is shown and the bindings
                        // are rebuilt. An empty panel falls back to showing the panel's own
                        // properties.
                        if (mMainForm.panelContainer.controlPanel.ControlsList.Count > 0)
                        {
                            List<BaseControl> theControl = mMainForm.panelContainer.controlPanel.ControlsList.GetSelectedObjects();
                            if (theControl.Count > 0)
                            {
                                DoOneControlSelectedProcess(theControl[0]);
                            }
                            mMainForm.panelContainer.controlPanel.BindingInformation.SetFormulaBinding();
                            // Recalculation runs only when the panel's count is larger than the
                            // number just deleted. Example: a count of 5 with 2 deleted
                            // recalculates, while a count of 2 with 2 deleted does not.
                            if (mMainForm.panelContainer.controlPanel.ControlsList.Count > e.DeletedControls.Length)
                                mMainForm.panelContainer.controlPanel.BindingInformation.ReCaculateAllControls();
                        }
                        else
                        {
                            DoControlPanelSelectedProcess();
                        }
                    }
                }
            }
            catch (Exception ep)
            {
                MsgHelper.ShowErrorMsg(this.mMainForm, "删除控件的事件处理代码出现错误！");
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, "删除控件的事件处理代码出现错误！\r\n错误信息：" + ep.Message);
            }
        }

        /// <summary>
        /// 自由面板的鼠标移动事件处理代码
        /// </summary>
        /// <param name="e">事件参数</param>
        private void controlPanel_ControlPanelMouseMove(ControlPanelMouseMoveEventArgs e)
        {
            // The point (0,0), or any point with neither coordinate positive, clears the readout
            // instead of showing it.
            if (e.X > 0 || e.Y > 0)
            {
                mMainForm.stbPanelMousePosition.Text = string.Format("鼠标位置:{0},{1}", e.X, e.Y);
            }
            else
            {
                mMainForm.stbPanelMousePosition.Text = "";
            }
        }

        /// <summary>
        /// 鼠标移出自由面板时的处理代码
        /// </summary>
        private void controlPanel_ControlPanelMouseLeave()
        {
            // The mouse readout is cleared when the pointer leaves the panel, matching what
            // MouseMove does at the origin.
            mMainForm.stbPanelMousePosition.Text = "";
        }

        /// <summary>
        /// 自由面板对象的属性值发生改变时的处理代码
        /// </summary>
        private void controlPanel_ControlPanelPropertyChanged()
        {
            try
            {
                // A change to the panel's own properties reselects the panel in the property grid,
                // so the grid shows fresh values.
                propertyGridController.SelectControlPanel(mMainForm.panelContainer.controlPanel);
            }
            catch (Exception ep)
            {
                MsgHelper.ShowErrorMsg(this.mMainForm, "模板属性改变的事件处理代码出现错误！");
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, "模板属性改变的事件处理代码出现错误！\r\n错误信息：" + ep.Message);
            }
        }

        /// <summary>
        /// 控件属性值发生改变时的处理代码
        /// </summary>
        /// <param name="e">事件参数，控件属性上下文</param>
        private void controlPanel_ControlPropertyChanged(ControlPropertyChangedArgs e)
        {
            try
            {
                // A change to a control's property cancels any pending brush and reloads the
                // current selection into the grid.
                ResumeFormateBrushState();
                propertyGridController.SelectControls(mMainForm.panelContainer.controlPanel.ControlsList.GetSelectedObjects());
            }
            catch (Exception ep)
            {
                MsgHelper.ShowErrorMsg(this.mMainForm, "控件属性改变的事件处理代码出现错误！");
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, "控件属性改变的事件处理代码出现错误！\r\n错误信息：" + ep.Message);
            }
        }

        /// <summary>
        /// 控件名称改变时的处理代码
        /// </summary>
        /// <param name="e">事件参数，名称改变上下文</param>
        private void controlPanel_ControlNameChanged(ControlNameChangedArgs e)
        {
            try
            {
                ResumeFormateBrushState();
                // The grid's current name entry is updated only when the control combo box has a
                // selection.
                if (this.mMainForm.cboControls.SelectedItem != null)
                {
                    this.propertyGridController.UpdateCurrentControlName(e.NewName);
                }
                // Formula bindings are renamed from the old name to the new one, so existing
                // formulas keep pointing at the renamed control.
                mMainForm.panelContainer.controlPanel.BindingInformation.UpdateControlBindingName(e.OldName, e.NewName);
                //如果为模板票据编号控件需要更新
                if (mMainForm.panelContainer.controlPanel.TicketNOControl == e.OldName)
                {
                    // The panel stores the ticket-number control by name, so that reference is
                    // renamed too when it matched the old name.
                    mMainForm.panelContainer.controlPanel.TicketNOControl = e.NewName;
                }
            }
            catch (Exception ep)
            {
                MsgHelper.ShowErrorMsg(this.mMainForm, "控件名称改变的事件处理代码出现错误！");
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, "控件名称改变的事件处理代码出现错误！\r\n错误信息：" + ep.Message);
            }
        }

        /// <summary>
        /// 控件的公式发生改变时处理代码
        /// </summary>
        /// <param name="e">公式改变的事件数据</param>
        private void controlPanel_ControlFormulaChanged(ControlFormulaChangedArgs e)
        {
            try
            {
                // A formula change cancels any pending brush, then rebuilds all bindings and
                // recalculates before the property object is refreshed below.
                ResumeFormateBrushState();

                mMainForm.panelContainer.controlPanel.BindingInformation.SetFormulaBinding();
                mMainForm.panelContainer.controlPanel.BindingInformation.ReCaculateAllControls();

                #region 刷新有公式的控件
                // After recalculation, distinct values are collected from the related controls.
                // Only when they all agree (one distinct value) is that value copied into the
                // property object shown in the grid. Example: "A","A" sets "A", while "A","B"
                // leaves it unchanged.
                if (e.ControlProperty.TypeIdentity == "Label")
                {
                    List<string> temp = new List<string>();
                    for (int i = 0; i < e.RelateControl.Count; i++)
                    {
                        if (!temp.Contains(e.RelateControl[i].Text))
                        {
                            temp.Add(e.RelateControl[i].Text);
                        }
                    }
                    if (temp.Count == 1)
                    {
                        e.ControlProperty.Text = temp[0];
                    }
                }
                else if (e.ControlProperty.TypeIdentity == "Text")
                {
                    // Text controls are cast to TextControl so their Text property is the one
                    // compared.
                    List<string> temp = new List<string>();
                    for (int i = 0; i < e.RelateControl.Count; i++)
                    {
                        if (!temp.Contains(((TextControl)e.RelateControl[i]).Text))
                        {
                            temp.Add(((TextControl)e.RelateControl[i]).Text);
                        }
                    }
                    if (temp.Count == 1)
                    {
                        e.ControlProperty.Text = temp[0];
                    }
                }
                else if (e.ControlProperty.TypeIdentity == "Number")
                {
                    // Number and currency values are compared as decimals. Example: 1.0 and 1.00
                    // are equal decimals and count as one distinct value.
                    List<decimal> temp = new List<decimal>();
                    for (int i = 0; i < e.RelateControl.Count; i++)
                    {
                        if (!temp.Contains(((NumberControl)e.RelateControl[i]).Value))
                        {
                            temp.Add(((NumberControl)e.RelateControl[i]).Value);
                        }
                    }
                    if (temp.Count == 1)
                    {
                        ((NumberControlProperty)e.ControlProperty).Value = temp[0];
                    }
                }
                else if (e.ControlProperty.TypeIdentity == "ComboBox")
                {
                    List<string> temp = new List<string>();
                    for (int i = 0; i < e.RelateControl.Count; i++)
                    {
                        if (!temp.Contains(((ComboBoxControl)e.RelateControl[i]).Text))
                        {
                            temp.Add(((ComboBoxControl)e.RelateControl[i]).Text);
                        }
                    }
                    if (temp.Count == 1)
                    {
                        e.ControlProperty.Text = temp[0];
                    }
                }
                else if (e.ControlProperty.TypeIdentity == "Date")
                {
                    // Dates are compared in a nested loop with the == operator of DateTimeEx
                    // instead of List.Contains, so equality follows that operator.
                    List<BCL.DateTimeEx.DateTimeEx> temp = new List<BCL.DateTimeEx.DateTimeEx>();
                    for (int i = 0; i < e.RelateControl.Count; i++)
                    {
                        bool haved = false;
                        for (int j = 0; j < temp.Count; j++)
                        {
                            if (temp[j] == ((DateControl)e.RelateControl[i]).Date)
                            {
                                haved = true;
                                break;
                            }
                        }
                        if (!haved)
                        {
                            temp.Add(((DateControl)e.RelateControl[i]).Date);
                        }
                    }
                    // Only one distinct date is written to the date property. Mixed dates leave it
                    // untouched.
                    if (temp.Count == 1)
                    {
                        ((DateControlProperty)e.ControlProperty).Date = temp[0];
                    }
                }
                else if (e.ControlProperty.TypeIdentity == "Currency")
                {
                    List<decimal> temp = new List<decimal>();
                    for (int i = 0; i < e.RelateControl.Count; i++)
                    {
                        if (!temp.Contains(((CurrencyControl)e.RelateControl[i]).Value))
                        {
                            temp.Add(((CurrencyControl)e.RelateControl[i]).Value);
                        }
                    }
                    // The currency case mirrors the number case but casts to CurrencyControl and
                    // CurrencyControlProperty.
                    if (temp.Count == 1)
                    {
                        ((CurrencyControlProperty)e.ControlProperty).Value = temp[0];
                    }
                }
                #endregion
            }
            catch (Exception ep)
            {
                MsgHelper.ShowErrorMsg(this.mMainForm, "控件公式改变的事件处理代码出现错误！");
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, "控件公式改变的事件处理代码出现错误！\r\n错误信息：" + ep.Message);
            }
        }

        #endregion

        #region 界面处理代码

        /// <summary>
        /// 拆分工具栏与自由面板
        /// </summary>
        /// <param name="sender">事件发布者，拆分条对象</param>
        /// <param name="e">事件参数，窗体类型的信息</param>
        private void splMid_DoubleClick(object sender, EventArgs e)
        {
            // The current width is kept in Tag before collapsing to 0. The next double-click
            // restores that width. SetUI seeds Tag with the initial width, so the first restore
            // has a value.
            if (this.mMainForm.pnlPropertyGrid.Width > 0)
            {
                this.mMainForm.pnlPropertyGrid.Tag = this.mMainForm.pnlPropertyGrid.Width;
                this.mMainForm.pnlPropertyGrid.Width = 0;
                mMainForm.toolTip.SetToolTip(mMainForm.splMid, "双击隐藏属性表格");
            }
            else
            {
                // The width is restored from Tag, and the splitter tooltip text is changed.
                this.mMainForm.pnlPropertyGrid.Width = Convert.ToInt32(mMainForm.pnlPropertyGrid.Tag);
                mMainForm.toolTip.SetToolTip(mMainForm.splMid, "双击显示属性表格");
            }
        }

        /// <summary>
        /// 自动保存的时间到触任务
        /// </summary>
        /// <param name="sender">事件发布者，定时器</param>
        /// <param name="e">事件参数</param>
        private void tmrAutoSave_Tick(object sender, EventArgs e)
        {
            // Autosave runs only for a template that already has a file name. An untitled template
            // is never saved by the timer, so no Save dialog pops up.
            if (mSaveController.CurrentFileName.Length > 0)
            {
                SetInfoPanelText("启动自动保存...");
                try
                {
                    // Thread.Sleep pauses for half a second before saving and one second
                    // afterwards. The finally block clears the info text even if SaveTicket
                    // throws.
                    System.Threading.Thread.Sleep(500);
                    if (mSaveController.SaveTicket())
                    {
                        SetInfoPanelText("自动保存成功...");
                    }
                }
                finally
                {
                    System.Threading.Thread.Sleep(1000);
                    SetInfoPanelText("");
                }
            }
        }

        /// <summary>
        /// 右键菜单弹出时的处理代码
        /// </summary>
        private void contextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Opening the context menu cancels any pending brush. Each item is then enabled from
            // the current control and selection counts.
            ResumeFormateBrushState();
            e.Cancel = false;
            bool hasControls = mMainForm.panelContainer.controlPanel.ControlsList.Count > 0;
            bool hasSelection = mMainForm.panelContainer.controlPanel.ControlsList.SelectionCount > 0;
            mMainForm.mnuContextCopy.Enabled = hasSelection;
            mMainForm.mnuContextCut.Enabled = hasSelection;
            mMainForm.mnuContextDelete.Enabled = hasSelection;
            mMainForm.mnuContextDeleteAll.Enabled = hasControls;
            mMainForm.mnuContextMoveToBack.Enabled = hasSelection;
            mMainForm.mnuContextMoveToFront.Enabled = hasSelection;
            // Paste, Properties and Save are always enabled here, unlike the toolbar paste, which
            // follows ValidateClipboard.
            mMainForm.mnuContextPaste.Enabled = true;
            mMainForm.mnuContextProperties.Enabled = true;
            mMainForm.mnuContextSave.Enabled = true;
            mMainForm.mnuContextSelectAll.Enabled = hasControls;
            // Unselect All needs a selection here, while the Edit menu enables it whenever any
            // control exists.
            mMainForm.mnuContextUnSelectAll.Enabled = hasSelection;
        }

        /// <summary>
        /// 状态栏的窗格双击事件
        /// </summary>
        /// <param name="sender">事件的发布者，状态栏对象</param>
        /// <param name="e">事件的参数</param>
        private void stbState_PanelClick(object sender, StatusBarPanelClickEventArgs e)
        {
            // The click is matched on the panel's Name. Only the license panel reacts.
            if (e.StatusBarPanel.Name == mMainForm.stbLicInfo.Name)
            {
                // Clicking the license panel opens registration for every license type except the
                // normal and full versions.
                if ((DesignAppInfo.LicenseInfo.LicenseType != LicenseTypes.NormalVersion)
                    && DesignAppInfo.LicenseInfo.LicenseType != LicenseTypes.EntireVersion)
                {
                    CommandHelpRegister();
                }
            }
        }

        /// <summary>
        /// 命令执行方法，新建模板
        /// </summary>
        private void CommandNew()
        {
            try
            {
                // Every file command first resets the drawing tool to the pointer.
                SetPointButtonPushed();
                // Unsaved changes prompt Yes/No/Cancel. Cancel aborts. Yes saves, and a failed
                // save also aborts. No discards the changes and falls through to the new template.
                if (mMainForm.panelContainer.controlPanel.IsDirty())
                {
                    DialogResult result =
                        MsgHelper.ShowQuestionMsg(this.mMainForm, "当前的模板尚未保存，保存吗？",
                                                        MessageBoxButtons.YesNoCancel, MessageBoxDefaultButton.Button1);
                    switch (result)
                    {
                        case DialogResult.Cancel:
                            return;
                        case DialogResult.Yes:
                            if (this.mSaveController.SaveTicket())
                            {
                                if (TemplateSaved != null)
                                {
                                    // Subscribers hear about the save before the template is
                                    // replaced.
                                    TemplateSaved(new TemplateSavedArgs(mSaveController.CurrentFileName));
                                }
                            }
                            else
                            {
                                return;
                            }
                            break;
                    }
                }
                // This clears the panel, the undo history and the file name. See
                // DoNewTemplateProcess.
                DoNewTemplateProcess();
            }
            catch (Exception ep)
            {
                string eInfo = "新建一个空白模板 时出现错误！\r\n错误信息：" + ep.Message;
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, eInfo);
                MsgHelper.ShowErrorMsg(this.mMainForm, eInfo);
            }
        }

        /// <summary>
        /// 命令执行方法，打开模板
        /// </summary>
        private void CommandOpen()
        {
            try
            {
                SetPointButtonPushed();
                // After a successful open, the selection is cleared and the panel's own properties
                // are shown. A cancelled or failed open leaves the current template in place.
                if (this.mSaveController.OpenTicket())
                {
                    mMainForm.panelContainer.controlPanel.ControlsList.UnselectAll();
                    mMainForm.panelContainer.controlPanel.Refresh();
                    DoControlPanelSelectedProcess();
                }
            }
            catch (Exception ep)
            {
                string eInfo = "打开模板 时出现错误！\r\n错误信息：" + ep.Message;
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, eInfo);
                MsgHelper.ShowErrorMsg(this.mMainForm, eInfo);
            }
        }

        /// <summary>
        /// 命令执行方法，保存模板
        /// </summary>
        private void CommandSave()
        {
            try
            {
                SetPointButtonPushed();
                // On success the file name is shown, a confirmation appears, TemplateSaved is
                // raised and the file moves to the top of the recent list. A false result changes
                // nothing.
                if (mSaveController.SaveTicket())
                {
                    mMainForm.stbFileName.Text = mSaveController.CurrentFileName;
                    MsgHelper.ShowInformationMsg(this.mMainForm, "保存成功！");
                    if (TemplateSaved != null)
                    {
                        TemplateSaved(new TemplateSavedArgs(mSaveController.CurrentFileName));
                    }
                    UpdateRecentFiles(mSaveController.CurrentFileName);
                }
            }
            catch (Exception ep)
            {
                string eInfo = "保存模板 时出现错误！\r\n错误信息：" + ep.Message;
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, eInfo);
                MsgHelper.ShowErrorMsg(this.mMainForm, eInfo);
            }
        }

        /// <summary>
        /// 命令执行方法，另存为模板
        /// </summary>
        private void CommandSaveAs()
        {
            this.SetPointButtonPushed();
            try
            {
                // The shared dialog is reconfigured completely because Export BMP uses it with a
                // different filter and extension. The directory then becomes the new current path.
                this.SaveFileDialog.InitialDirectory = DesignAppInfo.CurrentPath;
                this.SaveFileDialog.FileName = "";
                this.SaveFileDialog.DefaultExt = "tic";
                this.SaveFileDialog.Filter = "票据模板文件(*.tic)|*.tic";
                this.SaveFileDialog.ShowHelp = true;
                this.SaveFileDialog.Title = "保存票据模板文件";
                this.SaveFileDialog.CheckFileExists = false;
                this.SaveFileDialog.CheckPathExists = true;
                this.SaveFileDialog.AddExtension = true;
                this.SaveFileDialog.RestoreDirectory = false;
                if (this.SaveFileDialog.ShowDialog(this.mMainForm) == DialogResult.OK)
                {
                    // The chosen directory is remembered in DesignAppInfo.CurrentPath for the next
                    // Save As or export.
                    DesignAppInfo.CurrentPath = Path.GetDirectoryName(this.SaveFileDialog.FileName);
                    // Saving to the chosen name also updates mSaveController.CurrentFileName,
                    // which the status bar and the recent list read afterwards.
                    mSaveController.SaveTicket(this.SaveFileDialog.FileName);
                    mMainForm.stbFileName.Text = mSaveController.CurrentFileName;
                    MsgHelper.ShowInformationMsg(this.mMainForm, "另存成功！");
                    if (TemplateSaved != null)
                    {
                        TemplateSaved(new TemplateSavedArgs(mSaveController.CurrentFileName));
                    }
                    UpdateRecentFiles(mSaveController.CurrentFileName);
                }
            }
            catch (Exception ep)
            {
                string eInfo = "另存模板 时出现错误！\r\n错误信息：" + ep.Message;
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, eInfo);
                MsgHelper.ShowErrorMsg(this.mMainForm, eInfo);
            }
        }

        /// <summary>
        /// 命令执行方法，导出模板为位图文件
        /// </summary>
        private void CommandExportBMP()
        {
            this.SetPointButtonPushed();
            try
            {
                // The same dialog is set up for bitmap output. The fields are set through both the
                // property and the backing field, which refer to the same object.
                this.SaveFileDialog.InitialDirectory = DesignAppInfo.CurrentPath;
                this.SaveFileDialog.FileName = "";
                this.mSaveFileDialog.DefaultExt = "bmp";
                this.mSaveFileDialog.Filter = "位图文件(*.bmp)|*.bmp";
                this.mSaveFileDialog.ShowHelp = true;
                this.mSaveFileDialog.Title = "导出图片...";
                this.mSaveFileDialog.CheckFileExists = false;
                this.mSaveFileDialog.CheckPathExists = true;
                this.mSaveFileDialog.AddExtension = true;
                this.mSaveFileDialog.RestoreDirectory = false;
                if (this.SaveFileDialog.ShowDialog(this.mMainForm) == DialogResult.OK)
                {
                    DesignAppInfo.CurrentPath = Path.GetDirectoryName(this.SaveFileDialog.FileName);
                    NordaTor.TMS.Design.Forms.SelectSaveAsTypeForm selSaveAsType = new NordaTor.TMS.Design.Forms.SelectSaveAsTypeForm();
                    NordaTor.TMS.Common.SaveAsTypes saveAsType = SaveAsTypes.Display;
                    // After the file name, a second dialog asks which save-as type to export.
                    // Cancel there aborts even though a file name was already chosen.
                    DialogResult result = selSaveAsType.GetSaveAsType(mMainForm, out saveAsType);
                    if (result == DialogResult.Cancel)
                    {
                        return;
                    }
                    // Only a successful export offers to open the folder. FileOperateHelper then
                    // selects the new file in Explorer.
                    if (mSaveController.SaveTicketToBmp(this.SaveFileDialog.FileName, saveAsType))
                    {
                        if (MsgHelper.ShowQuestionMsg(this.mMainForm, "导出成功。是否打开导出目录？", MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                        {
                            FileOperateHelper foh = new FileOperateHelper();
                            foh.SelectOneFielInExplorer(this.SaveFileDialog.FileName);
                        }
                    }
                }
            }
            catch (Exception ep)
            {
                string eInfo = "另存图片 时出现错误！\r\n错误信息：" + ep.Message;
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, eInfo);
                MsgHelper.ShowErrorMsg(this.mMainForm, eInfo);
            }
        }

        /// <summary>
        /// 命令执行方法，打印设置
        /// </summary>
        private void CommandPrinterSetting()
        {
            // The print dialog is filled from the panel's current offsets, printer name and paper
            // name, and the values are written back only on OK.
            NordaTor.TMS.Common.Forms.PrintSettingForm psForm = new PrintSettingForm(0);
            psForm.OffsetX = mMainForm.panelContainer.controlPanel.PrintOffsetX;
            psForm.OffsetY = mMainForm.panelContainer.controlPanel.PrintOffsetY;
            psForm.PrinterName = mMainForm.panelContainer.controlPanel.PrinterMame;
            psForm.PaperName = mMainForm.panelContainer.controlPanel.PaperName;
            if (psForm.ShowDialog(mMainForm) == DialogResult.OK)
            {
                mMainForm.panelContainer.controlPanel.PrintOffsetX = psForm.OffsetX;
                mMainForm.panelContainer.controlPanel.PrintOffsetY = psForm.OffsetY;
                mMainForm.panelContainer.controlPanel.PrinterMame = psForm.PrinterName;
                mMainForm.panelContainer.controlPanel.PaperName = psForm.PaperName;
                // When nothing is selected the grid shows the panel's own properties, so the panel
                // property event is raised to refresh the new print values there.
                if (mMainForm.panelContainer.controlPanel.ControlsList.SelectionCount == 0)
                {
                    mMainForm.panelContainer.controlPanel.RaiseControlPanelPropertyChangedEvnet();
                }
            }
        }

        /// <summary>
        /// 命令执行方法，打印预览
        /// </summary>
        private void CommandPrintPreview()
        {
            try
            {
                // Preview and Print are handed to the DesignPrintManager built in the constructor.
                // Print passes false to it.
                mPrintManager.Preview();
            }
            catch (Exception ep)
            {
                string eInfo = "预览 时出现错误！\r\n错误信息：" + ep.Message;
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, eInfo);
                MsgHelper.ShowErrorMsg(this.mMainForm, eInfo);
            }
        }

        /// <summary>
        /// 命令执行方法，直接打印
        /// </summary>
        private void CommandPrint()
        {
            try
            {
                mPrintManager.Print(false);
            }
            catch (Exception ep)
            {
                string eInfo = "打印 时出现错误！\r\n错误信息：" + ep.Message;
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, eInfo);
                MsgHelper.ShowErrorMsg(this.mMainForm, eInfo);
            }
        }

        /// <summary>
        /// 命令执行方法，打开最近一次编辑的模板
        /// </summary>
        private void CommandRecnetFile(object sender, EventArgs e)
        {
            // The menu item's Tag holds the full path. Clicking the template that is already open
            // does nothing.
            if (mSaveController.CurrentFileName != ((ToolStripMenuItem)sender).Tag.ToString())
            {
                OpenRecentFile(((ToolStripMenuItem)sender).Tag.ToString());
            }
        }

        /// <summary>
        /// 命令执行方法，退出设计器
        /// </summary>
        private void CommandExit()
        {
            // Exiting goes through Form.Close, so the unsaved-changes prompt in mMainForm_Closing
            // still applies.
            mMainForm.Close();
        }

        /// <summary>
        /// 命令执行方法，撤销命令
        /// </summary>
        private void CommandUndo()
        {
            try
            {
                // The enabled state of the button is the guard. CommandQueueChanged keeps it true
                // only while the queue holds something, so the menu entry cannot undo on an empty
                // queue.
                if (mMainForm.tbUndo.Enabled)
                {
                    this.SetPointButtonPushed();
                    CommandManager.UndoCommand();
                    mMainForm.panelContainer.controlPanel.Refresh();
                    // After undoing, the panel is repainted and the rulers are refreshed, because
                    // positions or sizes may have changed.
                    this.mMainForm.panelContainer.RefreshRules();
                }
            }
            catch (Exception ep)
            {
                string eInfo = "执行撤销操作 时出现错误！\r\n错误信息：" + ep.Message;
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, eInfo);
                MsgHelper.ShowErrorMsg(this.mMainForm, eInfo);
            }
        }

        /// <summary>
        /// 命令执行方法，重做命令
        /// </summary>
        private void CommandRedo()
        {
            try
            {
                if (mMainForm.tbRedo.Enabled)
                {
                    this.SetPointButtonPushed();
                    CommandManager.RedoCommand();
                    mMainForm.panelContainer.controlPanel.Refresh();
                    // Redo mirrors undo: it is guarded by tbRedo.Enabled and followed by the same
                    // repaint and ruler refresh.
                    this.mMainForm.panelContainer.RefreshRules();
                }
            }
            catch (Exception ep)
            {
                string eInfo = "执行重做操作 时出现错误！\r\n错误信息：" + ep.Message;
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, eInfo);
                MsgHelper.ShowErrorMsg(this.mMainForm, eInfo);
            }
        }

        /// <summary>
        /// 命令执行方法，剪切模板元素
        /// </summary>
        private void CommandCut()
        {
            try
            {
                // Clipboard actions use a short-lived SaveController on the same form and panel,
                // not the field. The boolean it returns sets the enabled state of both paste
                // entries.
                SaveController sc = new SaveController(mMainForm, mMainForm.panelContainer.controlPanel);
                mMainForm.tbPaste.Enabled = sc.CutControl();
                mMainForm.menuEditPaste.Enabled = mMainForm.tbPaste.Enabled;
            }
            catch (Exception ep)
            {
                string eInfo = "剪切模板控件 时出现错误！\r\n错误信息：" + ep.Message;
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, eInfo);
                MsgHelper.ShowErrorMsg(this.mMainForm, eInfo);
            }
        }

        /// <summary>
        /// 命令执行方法，复制模板元素
        /// </summary>
        private void CommandCopy()
        {
            try
            {
                SaveController sc = new SaveController(mMainForm, mMainForm.panelContainer.controlPanel);
                // Copy uses the same pattern as cut. A true result means something is now on the
                // clipboard for paste.
                mMainForm.tbPaste.Enabled = sc.CopyControl();
                mMainForm.menuEditPaste.Enabled = mMainForm.tbPaste.Enabled;
            }
            catch (Exception ep)
            {
                string eInfo = "复制模板控件 时出现错误！\r\n错误信息：" + ep.Message;
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, eInfo);
                MsgHelper.ShowErrorMsg(this.mMainForm, eInfo);
            }
        }

        /// <summary>
        /// 命令执行方法，粘贴模板元素
        /// </summary>
        private void CommandPaste()
        {
            try
            {
                SaveController sc = new SaveController(mMainForm, mMainForm.panelContainer.controlPanel);
                // A non-empty string returned by PasteControl is a message for the user. An empty
                // string means the paste needs no notice.
                string returnInfo = sc.PasteControl();
                if (returnInfo.Length > 0)
                {
                    MsgHelper.ShowExclamationMsg(this.mMainForm, returnInfo);
                }
            }
            catch (Exception ep)
            {
                string eInfo = "粘贴模板控件 时出现错误！\r\n错误信息：" + ep.Message;
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, eInfo);
                MsgHelper.ShowErrorMsg(this.mMainForm, eInfo);
            }
        }

        /// <summary>
        /// 命令执行方法，选择所有元素
        /// </summary>
        private void CommandSelectAll()
        {
            try
            {
                // After selecting everything, the selection handler is called directly with the
                // full list. With two or more controls this takes the multi-selection path.
                mMainForm.panelContainer.controlPanel.ControlsList.SelectAll();
                mMainForm.panelContainer.controlPanel.Refresh();
                controlPanel_ControlSelected(new ControlSelectedArgs(mMainForm.panelContainer.controlPanel.ControlsList.GetSelectedObjects()));
            }
            catch (Exception ep)
            {
                string eInfo = "选择所有模板控件 时出现错误！\r\n错误信息：" + ep.Message;
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, eInfo);
                MsgHelper.ShowErrorMsg(this.mMainForm, eInfo);
            }
        }

        /// <summary>
        /// 命令执行方法，全部取消选择
        /// </summary>
        private void CommandUnSelectAll()
        {
            try
            {
                // Unselect All leaves the panel showing its own properties, with cut and copy
                // disabled.
                mMainForm.panelContainer.controlPanel.ControlsList.UnselectAll();
                mMainForm.panelContainer.controlPanel.Refresh();
                DoControlPanelSelectedProcess();
            }
            catch (Exception ep)
            {
                string eInfo = "模板控件取消选择 时出现错误！\r\n错误信息：" + ep.Message;
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, eInfo);
                MsgHelper.ShowErrorMsg(this.mMainForm, eInfo);
            }
        }

        /// <summary>
        /// 命令执行方法，删除模板元素
        /// </summary>
        private void CommandDelete()
        {
            try
            {
                // Nothing happens without a selection. A lone selected alignment line gets its own
                // delete command. Any other selection, including alignment lines mixed with
                // controls, goes through DeleteControlsCommand.
                if (mMainForm.panelContainer.controlPanel.ControlsList.SelectionCount > 0)
                {
                    if (mMainForm.panelContainer.controlPanel.ControlsList.SelectionCount == 1
                        && mMainForm.panelContainer.controlPanel.ControlsList.GetSelectedObject(0).TypeIdentity == "AlignLine")
                    {
                        DeleteAlignLineControlCommand.DoDeleteAlignLineControl(mMainForm.panelContainer.controlPanel);
                    }
                    else 
                    {
                        // These static helpers run the delete themselves. This handler does not
                        // push anything onto CommandManager.
                        DeleteControlsCommand.DoDeleteControl(mMainForm.panelContainer.controlPanel, false);
                    }
                }
            }
            catch (Exception ep)
            {
                string eInfo = "删除模板控件 时出现错误！\r\n错误信息：" + ep.Message;
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, eInfo);
                MsgHelper.ShowErrorMsg(this.mMainForm, eInfo);
            }
        }

        /// <summary>
        /// 命令执行方法，删除所有模板对象
        /// </summary>
        private void CommandDeleteAll()
        {
            try
            {
                if (mMainForm.panelContainer.controlPanel.ControlsList.Count > 0)
                {
                    // Delete All is built as one batch: a DeleteControlsCommand created with true,
                    // plus one DeleteAlignLineControlCommand for each alignment line. It is
                    // executed and pushed as a single undo step.
                    BatCommand cmd = new BatCommand(mMainForm.panelContainer.controlPanel);
                    DeleteControlsCommand deleteControlCmd = new DeleteControlsCommand(mMainForm.panelContainer.controlPanel, true);
                    cmd.AddBatCommand(deleteControlCmd);
                    DeleteAlignLineControlCommand delAlignLineCmd = null;
                    // Every control is scanned by index, and each one whose TypeIdentity is
                    // "AlignLine" gets its own command.
                    for (int i = 0; i < mMainForm.panelContainer.controlPanel.ControlsList.Count; i++)
                    {
                        if (mMainForm.panelContainer.controlPanel.ControlsList[i].TypeIdentity == "AlignLine")
                        {
                            delAlignLineCmd = new DeleteAlignLineControlCommand(mMainForm.panelContainer.controlPanel, (AlignLineControl)mMainForm.panelContainer.controlPanel.ControlsList[i]);
                            cmd.AddBatCommand(delAlignLineCmd);
                        }
                    }
                    cmd.Execute();
                    CommandManager.PushCommand(cmd);
                }
            }
            catch (Exception ep)
            {
                string eInfo = "删除所有模板控件 时出现错误！\r\n错误信息：" + ep.Message;
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, eInfo);
                MsgHelper.ShowErrorMsg(this.mMainForm, eInfo);
            }
        }

        /// <summary>
        /// 命令执行方法，显示属性表格
        /// </summary>
        private void CommandShowProperty()
        {
            // The property form is shown by the panel itself, for whatever it currently has
            // selected.
            mMainForm.panelContainer.controlPanel.DisplayPropertyForm();
        }

        /// <summary>
        /// 设置面板的绘图类型为光标
        /// </summary>
        private void CommandPointer()
        {
            try
            {
                // Choosing the pointer clears the info text and repaints the panel.
                SetInfoPanelText(string.Empty);
                mMainForm.panelContainer.controlPanel.ActiveTool = DrawToolType.Pointer;
                mMainForm.panelContainer.controlPanel.Refresh();
            }
            catch (Exception ep)
            {
                string eInfo = "选择光标 时出现错误！\r\n错误信息：" + ep.Message;
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, eInfo);
                MsgHelper.ShowErrorMsg(this.mMainForm, eInfo);
            }
        }

        /// <summary>
        /// 设置面板的绘图类型为直线
        /// </summary>
        private void CommandLine()
        {
            // The shape and field tools only set ActiveTool and a hint in the info panel. Check
            // marks catch up on the next idle pass.
            SetInfoPanelText("选择 直线 控件");
            mMainForm.panelContainer.controlPanel.ActiveTool = DrawToolType.Line;
        }

        /// <summary>
        /// 设置面板的绘图类型为矩形
        /// </summary>
        private void CommandRectangle()
        {
            SetInfoPanelText("选择 矩形 控件");
            mMainForm.panelContainer.controlPanel.ActiveTool = DrawToolType.Rectangle;
        }

        /// <summary>
        /// 设置面板的绘图类型为椭圆
        /// </summary>
        private void CommandEllipse()
        {
            SetInfoPanelText("选择 椭圆 控件");
            mMainForm.panelContainer.controlPanel.ActiveTool = DrawToolType.Ellipse;
        }

        /// <summary>
        /// 设置面板的绘图类型为标签
        /// </summary>
        private void CommandLabel()
        {
            SetInfoPanelText("选择 标签 控件");
            mMainForm.panelContainer.controlPanel.ActiveTool = DrawToolType.Label;
        }

        /// <summary>
        /// 设置面板的绘图类型为文本框
        /// </summary>
        private void CommandText()
        {
            SetInfoPanelText("选择 文本框 控件");
            mMainForm.panelContainer.controlPanel.ActiveTool = DrawToolType.Text;
        }

        /// <summary>
        /// 设置面板的绘图类型为数值框
        /// </summary>
        private void CommandNumber()
        {
            SetInfoPanelText("选择 数值框 控件");
            mMainForm.panelContainer.controlPanel.ActiveTool = DrawToolType.Number;
        }

        /// <summary>
        /// 设置面板的绘图类型为下拉列表框
        /// </summary>
        private void CommandComboBox()
        {
            SetInfoPanelText("选择 下拉列表 控件");
            mMainForm.panelContainer.controlPanel.ActiveTool = DrawToolType.ComboBox;
        }

        /// <summary>
        /// Selects the date field as the drawing tool and shows a hint in the info panel.
        /// </summary>
        private void CommandDate()
        {
            SetInfoPanelText("选择 日期 控件");
            mMainForm.panelContainer.controlPanel.ActiveTool = DrawToolType.Date;
        }

        /// <summary>
        /// 设置面板的绘图类型为货币
        /// </summary>
        private void CommandCurrency()
        {
            SetInfoPanelText("选择 金额 控件");
            mMainForm.panelContainer.controlPanel.ActiveTool = DrawToolType.Currency;
        }

        /// <summary>
        /// 设置面板的绘图类型为图片
        /// </summary>
        private void CommandImage()
        {
            SetInfoPanelText("选择 图片 控件");
            mMainForm.panelContainer.controlPanel.ActiveTool = DrawToolType.Image;
        }

        /// <summary>
        /// 左对齐命令的执行
        /// </summary>
        private void CommandAlignLeft()
        {
            try
            {
                // Each alignment command needs a selection and must pass its own ValidateCommand.
                // Only a validated, executed command reaches the undo stack.
                if (mMainForm.panelContainer.controlPanel.ControlsList.SelectionCount > 0)
                {
                    AlignLeftCommand cmd = new AlignLeftCommand(mMainForm.panelContainer.controlPanel);
                    if (cmd.ValidateCommand())
                    {
                        cmd.Execute();
                        CommandManager.PushCommand(cmd);
                    }
                }
            }
            catch (Exception ep)
            {
                string eInfo = "左对齐模板控件 时出现错误！\r\n错误信息：" + ep.Message;
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, eInfo);
                MsgHelper.ShowErrorMsg(this.mMainForm, eInfo);
            }
        }

        /// <summary>
        /// 中间对齐命令的执行
        /// </summary>
        private void CommandAlignCenter()
        {
            try
            {
                // Horizontal centring follows the same validate, execute and push sequence.
                if (mMainForm.panelContainer.controlPanel.ControlsList.SelectionCount > 0)
                {
                    AlignCenterCommand cmd = new AlignCenterCommand(mMainForm.panelContainer.controlPanel);
                    if (cmd.ValidateCommand())
                    {
                        cmd.Execute();
                        CommandManager.PushCommand(cmd);
                    }
                }
            }
            catch (Exception ep)
            {
                string eInfo = "居中对齐（水平方向）模板控件 时出现错误！\r\n错误信息：" + ep.Message;
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, eInfo);
                MsgHelper.ShowErrorMsg(this.mMainForm, eInfo);
            }
        }

        /// <summary>
        /// 右对齐命令的执行
        /// </summary>
        private void CommandAlignRight()
        {
            try
            {
                // Right alignment follows the same validate, execute and push sequence.
                if (mMainForm.panelContainer.controlPanel.ControlsList.SelectionCount > 0)
                {
                    AlignRightCommand cmd = new AlignRightCommand(mMainForm.panelContainer.controlPanel);
                    if (cmd.ValidateCommand())
                    {
                        cmd.Execute();
                        CommandManager.PushCommand(cmd);
                    }
                }
            }
            catch (Exception ep)
            {
                string eInfo = "右对齐模板控件 时出现错误！\r\n错误信息：" + ep.Message;
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, eInfo);
                MsgHelper.ShowErrorMsg(this.mMainForm, eInfo);
            }
        }

        /// <summary>
        /// 顶部对齐命令的执行
        /// </summary>
        private void CommandAlignTop()
        {
            try
            {
                // Top alignment follows the same validate, execute and push sequence.
                if (mMainForm.panelContainer.controlPanel.ControlsList.SelectionCount > 0)
                {
                    AlignTopCommand cmd = new AlignTopCommand(mMainForm.panelContainer.controlPanel);
                    if (cmd.ValidateCommand())
                    {
                        cmd.Execute();
                        CommandManager.PushCommand(cmd);
                    }
                }
            }
            catch (Exception ep)
            {
                string eInfo = "顶端对齐模板控件 时出现错误！\r\n错误信息：" + ep.Message;
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, eInfo);
                MsgHelper.ShowErrorMsg(this.mMainForm, eInfo);
            }
        }

        /// <summary>
        /// 中部对齐命令的执行
        /// </summary>
        private void CommandAlignMiddle()
        {
            try
            {
                // Vertical middle alignment follows the same validate, execute and push sequence.
                if (mMainForm.panelContainer.controlPanel.ControlsList.SelectionCount > 0)
                {
                    AlignMiddleCommand cmd = new AlignMiddleCommand(mMainForm.panelContainer.controlPanel);
                    if (cmd.ValidateCommand())
                    {
                        cmd.Execute();
                        CommandManager.PushCommand(cmd);
                    }
                }
            }
            catch (Exception ep)
            {
                string eInfo = "中间对齐（垂直方向）模板控件 时出现错误！\r\n错误信息：" + ep.Message;
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, eInfo);
                MsgHelper.ShowErrorMsg(this.mMainForm, eInfo);
            }
        }

        /// <summary>
        /// 底部对齐命令的执行
        /// </summary>
        private void CommandAlignBottom()
        {
            try
            {
                // Bottom alignment follows the same validate, execute and push sequence.
                if (mMainForm.panelContainer.controlPanel.ControlsList.SelectionCount > 0)
                {
                    AlignBottomCommand cmd = new AlignBottomCommand(mMainForm.panelContainer.controlPanel);
                    if (cmd.ValidateCommand())
                    {
                        cmd.Execute();
                        CommandManager.PushCommand(cmd);
                    }
                }
            }
            catch (Exception ep)
            {
                string eInfo = "底端对齐模板控件 时出现错误！\r\n错误信息：" + ep.Message;
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, eInfo);
                MsgHelper.ShowErrorMsg(this.mMainForm, eInfo);
            }
        }

        /// <summary>
        /// 对齐到网格的命令
        /// </summary>
        private void CommandAlignToGrid()
        {
            try
            {
                // Grid snapping is validated like the edge alignments before it is executed and
                // pushed.
                if (mMainForm.panelContainer.controlPanel.ControlsList.SelectionCount > 0)
                {
                    AlignToGridCommand cmd = new AlignToGridCommand(mMainForm.panelContainer.controlPanel);
                    if (cmd.ValidateCommand())
                    {
                        cmd.Execute();
                        CommandManager.PushCommand(cmd);
                    }
                }
            }
            catch (Exception ep)
            {
                string eInfo = "对齐模板控件到网格 时出现错误！\r\n错误信息：" + ep.Message;
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, eInfo);
                MsgHelper.ShowErrorMsg(this.mMainForm, eInfo);
            }
        }

        /// <summary>
        /// 设置宽度相同的命令的执行
        /// </summary>
        private void CommandSameSizeWidht()
        {
            try
            {
                // The same-size commands have no ValidateCommand call. With at least one control
                // selected, they are always executed and pushed.
                if (mMainForm.panelContainer.controlPanel.ControlsList.SelectionCount > 0)
                {
                    SameSizeWidthCommand cmd = new SameSizeWidthCommand(mMainForm.panelContainer.controlPanel);
                    cmd.Execute();
                    CommandManager.PushCommand(cmd);
                }
            }
            catch (Exception ep)
            {
                string eInfo = "设置模板控件宽度相同 时出现错误！\r\n错误信息：" + ep.Message;
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, eInfo);
                MsgHelper.ShowErrorMsg(this.mMainForm, eInfo);
            }
        }

        /// <summary>
        /// 设置高度相同的命令的执行
        /// </summary>
        private void CommandSameSizeHeight()
        {
            try
            {
                // Height matching follows the same unvalidated execute-and-push sequence as width.
                if (mMainForm.panelContainer.controlPanel.ControlsList.SelectionCount > 0)
                {
                    SameSizeHeightCommand cmd = new SameSizeHeightCommand(mMainForm.panelContainer.controlPanel);
                    cmd.Execute();
                    CommandManager.PushCommand(cmd);
                }
            }
            catch (Exception ep)
            {
                string eInfo = "设置模板控件高度相同 时出现错误！\r\n错误信息：" + ep.Message;
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, eInfo);
                MsgHelper.ShowErrorMsg(this.mMainForm, eInfo);
            }
        }

        /// <summary>
        /// 设置高度与宽度都相同的命令的执行
        /// </summary>
        private void CommandSameSizeBoth()
        {
            try
            {
                // Matching both dimensions follows the same unvalidated execute-and-push sequence.
                if (mMainForm.panelContainer.controlPanel.ControlsList.SelectionCount > 0)
                {
                    SameSizeBothCommand cmd = new SameSizeBothCommand(mMainForm.panelContainer.controlPanel);
                    cmd.Execute();
                    CommandManager.PushCommand(cmd);
                }
            }
            catch (Exception ep)
            {
                string eInfo = "设置模板控件的宽度与高度都相同 时出现错误！\r\n错误信息：" + ep.Message;
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, eInfo);
                MsgHelper.ShowErrorMsg(this.mMainForm, eInfo);
            }
        }

        /// <summary>
        /// 设置宽度与高度都调整到网格
        /// </summary>
        private void CommandSameSizeGrid()
        {
            try
            {
                // Resizing to the grid follows the same unvalidated execute-and-push sequence.
                if (mMainForm.panelContainer.controlPanel.ControlsList.SelectionCount > 0)
                {
                    SameSizeGridCommand cmd = new SameSizeGridCommand(mMainForm.panelContainer.controlPanel);
                    cmd.Execute();
                    CommandManager.PushCommand(cmd);
                }
            }
            catch (Exception ep)
            {
                string eInfo = "设置模板控件宽度与高度到表格 时出现错误！\r\n错误信息：" + ep.Message;
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, eInfo);
                MsgHelper.ShowErrorMsg(this.mMainForm, eInfo);
            }
        }

        /// <summary>
        /// 设置模板控件水平间距相同
        /// </summary>
        private void Command_H_XT()
        {
            try
            {
                // The horizontal spacing commands (H_XT, H_DZ, H_DJ, H_YC) share one sequence: a
                // selection is required, the command is validated, executed and then pushed for
                // undo.
                if (mMainForm.panelContainer.controlPanel.ControlsList.SelectionCount > 0)
                {
                    H_XTCommand cmd = new H_XTCommand(mMainForm.panelContainer.controlPanel);
                    if (cmd.ValidateCommand())
                    {
                        cmd.Execute();
                        CommandManager.PushCommand(cmd);
                    }
                }
            }
            catch (Exception ep)
            {
                string eInfo = "设置模板控件水平间隔相同 时出现错误！\r\n错误信息：" + ep.Message;
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, eInfo);
                MsgHelper.ShowErrorMsg(this.mMainForm, eInfo);
            }
        }

        /// <summary>
        /// 设置模板水平间距逐渐增大
        /// </summary>
        private void Command_H_DZ()
        {
            try
            {
                // The H_DZ command follows the same validated sequence.
                if (mMainForm.panelContainer.controlPanel.ControlsList.SelectionCount > 0)
                {
                    H_DZCommand cmd = new H_DZCommand(mMainForm.panelContainer.controlPanel);
                    if (cmd.ValidateCommand())
                    {
                        cmd.Execute();
                        CommandManager.PushCommand(cmd);
                    }
                }
            }
            catch (Exception ep)
            {
                string eInfo = "设置模板控件水平间隔递增 时出现错误！\r\n错误信息：" + ep.Message;
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, eInfo);
                MsgHelper.ShowErrorMsg(this.mMainForm, eInfo);
            }
        }

        /// <summary>
        /// 设置模板水平间距逐渐减小
        /// </summary>
        private void Command_H_DJ()
        {
            try
            {
                // The H_DJ command follows the same validated sequence.
                if (mMainForm.panelContainer.controlPanel.ControlsList.SelectionCount > 0)
                {
                    H_DJCommand cmd = new H_DJCommand(mMainForm.panelContainer.controlPanel);
                    if (cmd.ValidateCommand())
                    {
                        cmd.Execute();
                        CommandManager.PushCommand(cmd);
                    }
                }
            }
            catch (Exception ep)
            {
                string eInfo = "设置模板控件水平间隔递减 时出现错误！\r\n错误信息：" + ep.Message;
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, eInfo);
                MsgHelper.ShowErrorMsg(this.mMainForm, eInfo);
            }
        }

        /// <summary>
        /// 模板控件的水平间距移除
        /// </summary>
        private void Command_H_YC()
        {
            try
            {
                // The H_YC command follows the same validated sequence.
                if (mMainForm.panelContainer.controlPanel.ControlsList.SelectionCount > 0)
                {
                    H_YCCommand cmd = new H_YCCommand(mMainForm.panelContainer.controlPanel);
                    if (cmd.ValidateCommand())
                    {
                        cmd.Execute();
                        CommandManager.PushCommand(cmd);
                    }
                }
            }
            catch (Exception ep)
            {
                string eInfo = "移除模板控件水平间距 时出现错误！\r\n错误信息：" + ep.Message;
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, eInfo);
                MsgHelper.ShowErrorMsg(this.mMainForm, eInfo);
            }
        }

        /// <summary>
        /// 设置模板控件垂直间距相同
        /// </summary>
        private void Command_V_XT()
        {
            try
            {
                // The vertical spacing commands (V_XT, V_DZ, V_DJ, V_YC) mirror the horizontal
                // ones along the other axis, with the same validation.
                if (mMainForm.panelContainer.controlPanel.ControlsList.SelectionCount > 0)
                {
                    V_XTCommand cmd = new V_XTCommand(mMainForm.panelContainer.controlPanel);
                    if (cmd.ValidateCommand())
                    {
                        cmd.Execute();
                        CommandManager.PushCommand(cmd);
                    }
                }
            }
            catch (Exception ep)
            {
                string eInfo = "设置模板控件垂直间距相同 时出现错误！\r\n错误信息：" + ep.Message;
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, eInfo);
                MsgHelper.ShowErrorMsg(this.mMainForm, eInfo);
            }
        }

        /// <summary>
        /// 设置模板垂直间距逐渐增大
        /// </summary>
        private void Command_V_DZ()
        {
            try
            {
                // The V_DZ command follows the same validated sequence.
                if (mMainForm.panelContainer.controlPanel.ControlsList.SelectionCount > 0)
                {
                    V_DZCommand cmd = new V_DZCommand(mMainForm.panelContainer.controlPanel);
                    if (cmd.ValidateCommand())
                    {
                        cmd.Execute();
                        CommandManager.PushCommand(cmd);
                    }
                }
            }
            catch (Exception ep)
            {
                string eInfo = "设置模板控件垂直间距递增 时出现错误！\r\n错误信息：" + ep.Message;
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, eInfo);
                MsgHelper.ShowErrorMsg(this.mMainForm, eInfo);
            }
        }

        /// <summary>
        /// 设置模板垂直间距逐渐减小
        /// </summary>
        private void Command_V_DJ()
        {
            try
            {
                // The V_DJ command follows the same validated sequence.
                if (mMainForm.panelContainer.controlPanel.ControlsList.SelectionCount > 0)
                {
                    V_DJCommand cmd = new V_DJCommand(mMainForm.panelContainer.controlPanel);
                    if (cmd.ValidateCommand())
                    {
                        cmd.Execute();
                        CommandManager.PushCommand(cmd);
                    }
                }
            }
            catch (Exception ep)
            {
                string eInfo = "设置模板控件垂直间距递减 时出现错误！\r\n错误信息：" + ep.Message;
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, eInfo);
                MsgHelper.ShowErrorMsg(this.mMainForm, eInfo);
            }
        }

        /// <summary>
        /// 模板控件的垂直间距移除
        /// </summary>
        private void Command_V_YC()
        {
            try
            {
                // The V_YC command follows the same validated sequence.
                if (mMainForm.panelContainer.controlPanel.ControlsList.SelectionCount > 0)
                {
                    V_YCCommand cmd = new V_YCCommand(mMainForm.panelContainer.controlPanel);
                    if (cmd.ValidateCommand())
                    {
                        cmd.Execute();
                        CommandManager.PushCommand(cmd);
                    }
                }
            }
            catch (Exception ep)
            {
                string eInfo = "移除模板控件的垂直间距 时出现错误！\r\n错误信息：" + ep.Message;
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, eInfo);
                MsgHelper.ShowErrorMsg(this.mMainForm, eInfo);
            }
        }

        /// <summary>
        /// 模板控件水平居中
        /// </summary>
        private void Command_HAreaCenter()
        {
            try
            {
                // The horizontal area-centre command is validated before it is executed and
                // pushed.
                if (mMainForm.panelContainer.controlPanel.ControlsList.SelectionCount > 0)
                {
                    HAreaCenterCommand cmd = new HAreaCenterCommand(mMainForm.panelContainer.controlPanel);
                    if (cmd.ValidateCommand())
                    {
                        cmd.Execute();
                        CommandManager.PushCommand(cmd);
                    }
                }
            }
            catch (Exception ep)
            {
                string eInfo = "模板控件水平居中 时出现错误！\r\n错误信息：" + ep.Message;
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, eInfo);
                MsgHelper.ShowErrorMsg(this.mMainForm, eInfo);
            }
        }

        /// <summary>
        /// 模板控件垂直居中
        /// </summary>
        private void Command_VAreaCenter()
        {
            try
            {
                // The vertical area-centre command is validated before it is executed and pushed.
                if (mMainForm.panelContainer.controlPanel.ControlsList.SelectionCount > 0)
                {
                    VAreaCenterCommand cmd = new VAreaCenterCommand(mMainForm.panelContainer.controlPanel);
                    if (cmd.ValidateCommand())
                    {
                        cmd.Execute();
                        CommandManager.PushCommand(cmd);
                    }
                }
            }
            catch (Exception ep)
            {
                string eInfo = "模板控件垂直居中 时出现错误！\r\n错误信息：" + ep.Message;
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, eInfo);
                MsgHelper.ShowErrorMsg(this.mMainForm, eInfo);
            }
        }

        /// <summary>
        /// 命令执行方法，移至前端
        /// </summary>
        private void CommandToFront()
        {
            try
            {
                // The panel changes the z-order itself. No command object is created here.
                mMainForm.panelContainer.controlPanel.MoveToFront();
            }
            catch (Exception ep)
            {
                string eInfo = "模板控件移至前端 时出现错误！\r\n错误信息：" + ep.Message;
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, eInfo);
                MsgHelper.ShowErrorMsg(this.mMainForm, eInfo);
            }
        }

        /// <summary>
        /// 命令执行方法，移至后端
        /// </summary>
        private void CommandToBack()
        {
            try
            {
                // Moving to the back is also handled by the panel, with no command object.
                mMainForm.panelContainer.controlPanel.MoveToBack();
            }
            catch (Exception ep)
            {
                string eInfo = "模板控件移至后端 时出现错误！\r\n错误信息：" + ep.Message;
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, eInfo);
                MsgHelper.ShowErrorMsg(this.mMainForm, eInfo);
            }
        }

        /// <summary>
        /// 命令执行方法，缩小
        /// </summary>
        private void CommandZoomOut()
        {
            // Tag holds the applied percentage, which rises by 20 while below 1000. Example: 100
            // becomes 120, while 1000 or above does nothing.
            int currentPercent = Convert.ToInt32(mMainForm.tbZoomList.Tag);
            if (currentPercent < 1000)
            {
                SetNewDisplayRatio(currentPercent + 20);
            }
        }

        /// <summary>
        /// 命令执行方法，放大
        /// </summary>
        private void CommmandZoomIn()
        {
            // The percentage drops by 20 while above 20. Example: 100 becomes 80, while 20 or
            // below does nothing.
            int currentPercent = Convert.ToInt32(mMainForm.tbZoomList.Tag);
            if (currentPercent > 20)
            {
                SetNewDisplayRatio(currentPercent - 20);
            }
        }

        /// <summary>
        /// 命令处理，选择可缩放级别菜单项
        /// </summary>
        /// <param name="sender">事件发布者，菜单项</param>
        private void CommandDisplayRatio(object sender)
        {
            // Each preset menu item stores its percentage in Tag. For example an item tagged 80
            // sets 80%.
            SetNewDisplayRatio(Convert.ToInt32(((ToolStripMenuItem)sender).Tag));
        }

        /// <summary>
        /// 命令执行方法，调用显示比例设置窗体
        /// </summary>
        private void CommandDisplayRatioSelf()
        {
            // The custom dialog starts from the current percentage. Confirming the same value
            // changes nothing.
            int currentPercent = Convert.ToInt32(mMainForm.tbZoomList.Tag);
            SetDisplayRatio setDisplayRatio = new SetDisplayRatio(currentPercent);
            if (setDisplayRatio.ShowDialog(mMainForm) == DialogResult.OK)
            {
                if (currentPercent == setDisplayRatio.GetNewPercent())
                {
                    return;
                }
                else 
                {
                    SetNewDisplayRatio(setDisplayRatio.GetNewPercent());
                }
            }
        }

        /// <summary>
        /// 命令执行方法，工具条上的显示比例发生改变
        /// </summary>
        private void CommandZoomListChanged()
        {
            // A trailing percent sign is stripped before parsing. Example: "150%" becomes "150".
            string newZoomString = mMainForm.tbZoomList.Text;
            if (newZoomString.EndsWith("%"))
            {
                newZoomString = newZoomString.Replace("%", "");
            }
            // IsNumeric accepts decimals. Convert.ToInt32 rounds the double to the nearest
            // integer, so "12.6" becomes 13.
            if (Microsoft.VisualBasic.Information.IsNumeric(newZoomString))
            {
                SetNewDisplayRatio(Convert.ToInt32(Convert.ToDouble(newZoomString)));
            }
            else
            {
                // Text that is not a number is replaced with the last applied percentage from Tag.
                mMainForm.tbZoomList.Text = mMainForm.tbZoomList.Tag.ToString() + "%";
            }
            // Focus is moved to the panel container after a zoom change.
            mMainForm.panelContainer.Focus();
        }

        private void CommandZoomList_Leave(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 命令的执行方法，格式刷
        /// </summary>
        /// <param name="sender">事件发布者，菜单项或工具按钮</param>
        private void CommandBrush(object sender, bool doubleClick)
        {
            // Only the brush menu entry or the brush toolbar button are accepted as sender, and
            // each copies its Checked state to the other. Any other sender is ignored.
            bool isClick = false;
            if (sender == mMainForm.mnuFormatBrush)
            {
                isClick = mMainForm.mnuFormatBrush.Checked;
                mMainForm.tbFormatBrush.Checked = isClick;
            }
            else if (sender == this.mMainForm.tbFormatBrush)
            {
                isClick = this.mMainForm.tbFormatBrush.Checked;
                this.mMainForm.mnuFormatBrush.Checked = isClick;
            }
            else
            {
                return;
            }
            // An unchecked item turns the brush off. A checked one needs exactly one selected
            // control as the format source.
            if (isClick)
            {
                if (mMainForm.panelContainer.controlPanel.ControlsList.SelectionCount == 1)
                {
                    // The selected control becomes the source. DoFormatBrushes later applies its
                    // format to each control the user selects.
                    SourceControlForFormatBrush = mMainForm.panelContainer.controlPanel.ControlsList.GetSelectedObject(0);
                    //修改格式刷的状态，如果单击用单次，如果双击用重复
                    if (doubleClick)
                    {
                        FormatBrushState = FormatBrushStates.DoubleClick;
                    }
                    else
                    {
                        FormatBrushState = FormatBrushStates.Click;
                    }
                    // A cursor loaded from the embedded resource bytes is forced onto the panel
                    // while the brush is active. ResumeFormateBrushState removes it by setting
                    // null.
                    mMainForm.panelContainer.controlPanel.ForcibleCursor = new Cursor(new MemoryStream(Resources.curFormatBursh));
                }
                else if (mMainForm.panelContainer.controlPanel.ControlsList.SelectionCount > 1)
                {
                    // With several controls, or none, selected, the user is told why the brush
                    // cannot start, and the checked state is reset.
                    MsgHelper.ShowInformationMsg(this.mMainForm, "只有选择一个控件时才能使用格式刷功能。");
                    ResumeFormateBrushState();
                }
                else
                {
                    MsgHelper.ShowInformationMsg(this.mMainForm, "请选择一个控件。");
                    ResumeFormateBrushState();
                }
            }
            else
            {
                ResumeFormateBrushState();
            }
        }

        /// <summary>
        /// 命令执行方法，更新模板ID
        /// </summary>
        private void CommandTicketID()
        {
            // An empty ID is replaced by a new GUID before the dialog opens, so it shows a usable
            // ID. That generated ID stays even if the dialog is cancelled.
            if (mMainForm.panelContainer.controlPanel.TicketID.Length == 0)
            {
                mMainForm.panelContainer.controlPanel.TicketID = System.Guid.NewGuid().ToString();
            }
            TemplateIDForm frmTID = new TemplateIDForm(mMainForm.panelContainer.controlPanel.TicketID);
            if (frmTID.ShowDialog(mMainForm) == DialogResult.OK)
            {
                // Only OK writes the edited ID back to the panel.
                mMainForm.panelContainer.controlPanel.TicketID = frmTID.GetNewID();
            }
        }

        /// <summary>
        /// 命令执行方法，定义数据汇总规则
        /// </summary>
        private void CommandDataSumDefine()
        {
            // The dialog receives the panel's DataSumDefines collection directly, and its result
            // is not checked.
            DataSumDefineForm dsdForm = new DataSumDefineForm(mMainForm.panelContainer.controlPanel.DataSumDefines);
            dsdForm.ShowDialog(mMainForm);
        }

        /// <summary>
        /// 命令执行方法，定义动态统计表
        /// </summary>
        private void CommandCreateTableDefine()
        {
        }

        /// <summary>
        /// 命令执行方法，编辑数据源
        /// </summary>
        private void CommandDataSource()
        {
            // The selection is cleared first, so the grid shows the panel. After the dialog,
            // bindings are rebuilt and every control recalculated, because formulas may refer to
            // data-source fields.
            CommandUnSelectAll();
            DataSourceForm frmDS = new DataSourceForm(mMainForm.panelContainer.controlPanel.DataSource, mMainForm.panelContainer.controlPanel);
            frmDS.ShowDialog(mMainForm);
            mMainForm.panelContainer.controlPanel.BindingInformation.SetFormulaBinding();
            mMainForm.panelContainer.controlPanel.BindingInformation.ReCaculateAllControls();
            mMainForm.panelContainer.controlPanel.Refresh();
        }

        /// <summary>
        /// 命令执行方法，编辑模板变量
        /// </summary>
        private void CommandTemplateVariable()
        {
            // Template variables get the same treatment as the data source: clear the selection,
            // edit, then rebuild bindings, recalculate and repaint.
            CommandUnSelectAll();
            TemplateVariableForm tvForm = new TemplateVariableForm(mMainForm.panelContainer.controlPanel.TemplateVariables, mMainForm.panelContainer.controlPanel);
            tvForm.ShowDialog(mMainForm);
            mMainForm.panelContainer.controlPanel.BindingInformation.SetFormulaBinding();
            mMainForm.panelContainer.controlPanel.BindingInformation.ReCaculateAllControls();
            mMainForm.panelContainer.controlPanel.Refresh();
        }

        /// <summary>
        /// 命令执行方法，选项设置
        /// </summary>
        private void CommandOption()
        {
            OptionForm of = new OptionForm();
            // These handlers run while the options dialog is still open, so changes take effect at
            // once. A new autosave interval of 0 stops the timer. Any other value in minutes is
            // turned into milliseconds, for example 10 becomes 600000.
            of.AutoSaveIntervalChanged += (e) =>
            {
                DesignAppInfo.AutoSaveInterval = e.NewInterval;
                if (DesignAppInfo.AutoSaveInterval == 0)
                {
                    mMainForm.tmrAutoSave.Enabled = false;
                }
                else
                {
                    mMainForm.tmrAutoSave.Enabled = true;
                    mMainForm.tmrAutoSave.Interval = DesignAppInfo.AutoSaveInterval * 60 * 1000;
                }
            };
            // The status-bar setting is applied to the form and also stored in BaseAppInfo, which
            // SetUI reads on the next start.
            of.ShowStateBarChanged += (e) =>
             {
                 mMainForm.stbState.Visible = e.Show;
                 BaseAppInfo.ShowStateBar = e.Show;
             };
            of.ShowDialog(mMainForm);
            
        }

        /// <summary>
        /// 命令执行方法，帮助
        /// </summary>
        private void CommandHelp()
        {
            try
            {
                // The help file is looked for next to the executable. A missing file produces a
                // notice, and any other failure is swallowed.
                string helpFileName = System.IO.Path.Combine(Application.StartupPath, "TMSDesigner.chm");
                if (File.Exists(helpFileName))
                {
                    Help.ShowHelp(mMainForm, helpFileName);
                }
                else
                {
                    MsgHelper.ShowInformationMsg(this.mMainForm, "帮助文件丢失。");
                }
            }
            catch { }
        }

        /// <summary>
        /// 命令执行方法，注册系统或查看注册信息
        /// </summary>
        private void CommandHelpRegister()
        {
            #region 处理许可证文件
            // The registration dialog is built from the error log path, the application title, the
            // public key, the license file path in the start folder, a web address and the form's
            // icon.
            Register reg = new Register(mMainForm,
                BaseAppInfo.ErrorLogFile,
                BaseAppInfo.ApplicationTitle,
                KeyMapping.TMSLibPublicKey,
                Path.Combine(BaseAppInfo.StartPath, "TMSLibLicense.lic"),
                "http://www.softreg.com.cn/detail/APP_ID_PLACEHOLDER/index.html",
                mMainForm.Icon);
            // Regist is given the current license, and whatever it ends with replaces
            // DesignAppInfo.LicenseInfo. The status text is then refreshed for that license.
            reg.Regist(DesignAppInfo.LicenseInfo);
            DesignAppInfo.LicenseInfo = reg.LicInfo;
            SetUIAccordingToLicenseType(DesignAppInfo.LicenseInfo);
            #endregion
        }

        /// <summary>
        /// 命令执行方法，显示模板设计器关于对话框
        /// </summary>
        private void CommandHelpAbout()
        {
            AboutForm about = new AboutForm();
            about.ShowDialog(mMainForm);
        }

        #endregion

        #region 私有方法

        /// <summary>
        /// 设置主窗体界面
        /// </summary>
        private void SetUI()
        {
            // Undo, redo, cut and copy start disabled. Paste depends on the clipboard, which is
            // why mSaveController must already exist when this runs.
            mMainForm.Text = "模板设计器";
            mMainForm.tbRedo.Enabled = false;
            mMainForm.tbUndo.Enabled = false;
            mMainForm.menuEditRedo.Enabled = false;
            mMainForm.menuEditUndo.Enabled = false;

            mMainForm.tbCopy.Enabled = false;
            mMainForm.menuEditCopy.Enabled = false;
            mMainForm.tbCut.Enabled = false;
            mMainForm.menuEditCut.Enabled = false;
            mMainForm.tbPaste.Enabled = mSaveController.ValidateClipboard();
            mMainForm.menuEditPaste.Enabled = mMainForm.tbPaste.Enabled;

            mMainForm.mnuDisplayRatio100.Checked = true;
            // The grid width is seeded into Tag so the splitter double-click has a width to
            // restore.
            mMainForm.pnlPropertyGrid.Tag = mMainForm.pnlPropertyGrid.Width;
            mMainForm.toolTip.SetToolTip(mMainForm.splMid, "双击隐藏属性表格");
            mMainForm.panelContainer.controlPanel.Select();
            // Tag is the source of truth for zoom commands and must stay an int percentage. The
            // zoom-in/out and custom zoom methods convert it back with Convert.ToInt32.
            mMainForm.tbZoomList.Tag = 100;
            mMainForm.tbZoomList.Text = "100%";
            // KeyPreview lets mMainForm_KeyUp and mMainForm_KeyPress see keys before child
            // controls do.
            mMainForm.KeyPreview = true;
            mMainForm.stbState.Visible = BaseAppInfo.ShowStateBar;
            SetRecentFilesMenus();
            // In embedded mode the host supplies the single file. New, Open, Save As, the
            // recent-file list and registration are hidden, so the user can only edit and save
            // that file.
            if (DesignAppInfo.StartType == StartTypes.Embed)
            {
                mMainForm.menuFileNew.Visible = false;
                mMainForm.tbNew.Visible = false;
                mMainForm.menuFileOpen.Visible = false;
                mMainForm.tbOpen.Visible = false;
                mMainForm.menuFileSaveAs.Visible = false;
                mMainForm.menuFileLine2.Visible = false;
                mMainForm.menuFileRecentFiles.Visible = false;
                mMainForm.menuHelpRegist.Visible = false;
                mMainForm.menuHelpLine2.Visible = false;
            }
            // The barcode tool button is always hidden.
            mMainForm.tbBarCode.Visible = false;
        }

        /// <summary>
        /// 当有新的最近编辑的模板时更新最近编辑过的文件
        /// </summary>
        /// <param name="newRecentFileName">新的最近编辑的模板文件名</param>
        private void UpdateRecentFiles(string newRecentFileName)
        {
            // Recent files are one '*'-separated string. The new name is moved to the front and
            // its older copy dropped. Example: "b*a*c" with "a" becomes "a*b*c".
            string[] recentFiles = DesignAppInfo.RecentFiles.Split('*');
            StringBuilder sb = new StringBuilder();
            sb.Append(newRecentFileName).Append("*");
            for (int i = 0; i < recentFiles.Length; i++)
            {
                if (recentFiles[i] != newRecentFileName)
                {
                    sb.Append(recentFiles[i]).Append("*");
                }
            }
            // The loop leaves a trailing '*', which is removed here before the value is stored.
            sb.Remove(sb.Length - 1, 1);
            DesignAppInfo.RecentFiles = sb.ToString();
            // Rebuilding the menu also trims the list to ten entries and blanks files that no
            // longer exist.
            SetRecentFilesMenus();
        }

        /// <summary>
        /// 打开一个最近编辑过的文件
        /// </summary>
        /// <param name="recentFileName">最近编辑的文件名</param>
        private void OpenRecentFile(string recentFileName)
        {
            try
            {
                this.SetPointButtonPushed();
                // On a successful open, the selection is cleared and the panel's properties are
                // shown, the same as in CommandOpen.
                if (mSaveController.OpenTicket(recentFileName))
                {
                    mMainForm.panelContainer.controlPanel.ControlsList.UnselectAll();
                    mMainForm.panelContainer.controlPanel.Refresh();
                    DoControlPanelSelectedProcess();
                }
            }
            catch (Exception ep)
            {
                string eInfo = "打开最近一个模板 时出现错误！\r\n错误信息：" + ep.Message;
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, eInfo);
                MsgHelper.ShowErrorMsg(this.mMainForm, eInfo);
            }
        }

        /// <summary>
        /// 给最近编辑过的文件菜单项赋值
        /// </summary>
        private void SetRecentFilesMenus()
        {
            #region 设置菜单项
            // An empty list keeps the existing menu. Otherwise the submenu is rebuilt from the
            // stored string.
            if (DesignAppInfo.RecentFiles.Length > 0)
            {
                this.mMainForm.menuFileRecentFiles.DropDownItems.Clear();
                string[] recentFiles = DesignAppInfo.RecentFiles.Split('*');
                ToolStripMenuItem recentMenu = null;
                for (int i = 0; i < recentFiles.Length; i++)
                {
                    // Entries after the tenth (index above 9), and files that no longer exist, are
                    // blanked instead of removed, so the positions of the entries stay as they
                    // were.
                    if (i > 9)
                    {
                        recentFiles[i] = "";
                    }
                    else if (File.Exists(recentFiles[i]))
                    {
                        recentMenu = new ToolStripMenuItem();
                        // The display number becomes a mnemonic. Example: the first file shows
                        // "path(&1)".
                        recentMenu.Text = recentFiles[i] + "(&" + (i + 1).ToString() + ")";
                        recentMenu.Tag = recentFiles[i];
                        // Each item routes through CommandRecnetFile, which reads the path from
                        // Tag.
                        recentMenu.Click += (sr, ea) => { CommandRecnetFile(sr, ea); };
                        this.mMainForm.menuFileRecentFiles.DropDownItems.Add(recentMenu);
                    }
                    else
                    {
                        recentFiles[i] = "";
                    }
                }
                #region 更新配置文件
                // The list is rewritten with blanked entries as empty segments. Example:
                // "a*missing*b" becomes "a**b".
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < recentFiles.Length; i++)
                {
                    sb.Append(recentFiles[i]).Append("*");
                }
                if (sb.Length > 0)
                {
                    sb.Remove(sb.Length - 1, 1);
                }
                DesignAppInfo.RecentFiles = sb.ToString();
                #endregion
            }
            #endregion
        }

        /// <summary>
        /// 窗体的空闲时处理
        /// </summary>
        /// <param name="sender">事件发布者，主窗体对象</param>
        /// <param name="e">事件参数</param>
        private void Application_Idle(object sender, EventArgs e)
        {
            try
            {
                // SetStateOfControls runs on every idle pass. Failures are only logged, never
                // shown in a message box.
                SetStateOfControls();
            }
            catch (Exception ep)
            {
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, "Application_Idle事件出现错误！\r\n错误信息：" + ep.Message);
            }
        }

        /// <summary>
        /// 把模板设计器重置为默认状态 光标
        /// </summary>
        private void SetPointButtonPushed()
        {
            // Every tool button is unchecked, including the hidden barcode one, and the pointer
            // becomes the active tool with a repaint.
            this.mMainForm.tbLine.Checked = false;
            this.mMainForm.tbRectangle.Checked = false;
            this.mMainForm.tbEllipse.Checked = false;
            this.mMainForm.tbLabel.Checked = false;
            this.mMainForm.tbText.Checked = false;
            this.mMainForm.tbNumber.Checked = false;
            this.mMainForm.tbCombox.Checked = false;
            this.mMainForm.tbDate.Checked = false;
            this.mMainForm.tbCurrency.Checked = false;
            this.mMainForm.tbBarCode.Checked = false;
            this.mMainForm.tbImage.Checked = false;
            this.mMainForm.tbPointer.Checked = true;
            this.mMainForm.panelContainer.controlPanel.ActiveTool = DrawToolType.Pointer;
            this.mMainForm.panelContainer.controlPanel.Refresh();
        }

        /// <summary>
        /// 验证许可文件的合法性
        /// </summary>
        /// <returns>true，许可文件合法。false，许可文件不合法</returns>
        private bool ValidateLicense()
        {
            string funcInfo = "ValidateLicense() 在 许可验证 时出现错误！";
            try
            {
                // In normal start mode the license is read from the license file in the start
                // folder and checked with the public key. In embedded mode the host's
                // LicenseInfoForEmbed is used as it is.
                LicenseManager licManager = new LicenseManager();
                #region 获取许可文件中的信息
                if (DesignAppInfo.StartType == StartTypes.Normal)
                {
                    DesignAppInfo.LicenseInfo =
                        licManager.ValidateLicenseFile(Path.Combine(BaseAppInfo.StartPath, "TMSLibLicense.lic"), KeyMapping.TMSLibPublicKey);
                }
                else
                {
                    DesignAppInfo.LicenseInfo = this.LicenseInfoForEmbed;
                }
                #endregion
                #region 设置关于许可信息的状态
                // The status text is set once before verification. VerifyLicenseInfo may open
                // registration and replace the license, so the text is set again after it.
                SetUIAccordingToLicenseType(DesignAppInfo.LicenseInfo);
                #endregion
                #region 验证许可文件是否合法
                VerifyLicenseInfo();
                SetUIAccordingToLicenseType(DesignAppInfo.LicenseInfo);
                #endregion
                // The result depends on the license as it stands after any registration. Null or
                // invalid returns false, and the Load handler then closes the form.
                if (DesignAppInfo.LicenseInfo == null || !DesignAppInfo.LicenseInfo.LicenseIsRight)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (TMSException tmse)
            {
                tmse.AddtionalInfo.Add(funcInfo);
                throw tmse;
            }
            catch (Exception ep)
            {
                TMSException to = new TMSException(funcInfo + "错误描述： " + ep.Message);
                throw to;
            }
        }

        /// <summary>
        /// 对许可信息进行验证
        /// </summary>
        /// <returns>true，合法。false，不合法</returns>
        private bool VerifyLicenseInfo()
        {
            // A missing or invalid license is logged, reported and sent to registration.
            // Registration may replace DesignAppInfo.LicenseInfo, which is why the state is
            // checked again below.
            if (DesignAppInfo.LicenseInfo == null)
            {
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, "许可信息不存在！");
                MsgHelper.ShowExclamationMsg(this.mMainForm, "软件尚未注册！请首先注册软件。");
                this.CommandHelpRegister();
            }
            else if (!DesignAppInfo.LicenseInfo.LicenseIsRight)
            {
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, "许可信息不合法！\r\n" + DesignAppInfo.LicenseInfo.LicenseInvalidateInfo + "\r\n" + DesignAppInfo.LicenseInfo.LicenseExcpetionInfo);
                MsgHelper.ShowExclamationMsg(this.mMainForm, "许可信息不合法，请使用合法许可文件重新注册软件！\r\n具体信息：" + DesignAppInfo.LicenseInfo.LicenseInvalidateInfo);
                this.CommandHelpRegister();
            }

            if (DesignAppInfo.LicenseInfo != null && DesignAppInfo.LicenseInfo.LicenseIsRight)
            {
                // Today's date is built without a time part so the subtraction counts whole days.
                DateTime todayDate = new DateTime(System.DateTime.Now.Year,
                                                  System.DateTime.Now.Month,
                                                  System.DateTime.Now.Day);
                DateTime endDate = Convert.ToDateTime(DesignAppInfo.LicenseInfo.EndDate);
                // KeepDays is the end date minus today. An end date 7 days ahead gives 7 and shows
                // the notice. 11 days ahead gives no notice. A past end date gives a negative
                // number, which is also at most 10 and still shows the notice.
                int KeepDays = endDate.Subtract(todayDate).Days;
                if (KeepDays <= 10)
                {
                    MsgHelper.ShowInformationMsg(this.mMainForm, "许可信息的使用期限还有 " + KeepDays.ToString() + " 天。");
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 设置状态栏的信息
        /// </summary>
        /// <param name="infoText">信息提示</param>
        private void SetInfoPanelText(string infoText)
        {
            // All hints and selection names go to the info panel of the status bar.
            mMainForm.stbInfo.Text = infoText;
        }

        /// <summary>
        /// 复位格式刷的状态
        /// </summary>
        private void ResumeFormateBrushState()
        {
            // This resets the brush completely: the forced cursor, both check marks, the state and
            // the source control. Any exception is swallowed so a reset never interrupts the
            // handler that called it.
            try
            {
                mMainForm.panelContainer.controlPanel.ForcibleCursor = null;
                mMainForm.tbFormatBrush.Checked = false;
                mMainForm.mnuFormatBrush.Checked = false;
                FormatBrushState = FormatBrushStates.None;
                SourceControlForFormatBrush = null;
            }
            catch { }
        }

        /// <summary>
        /// 设置新的显示比例
        /// </summary>
        /// <param name="percent">新的显示比例百分数</param>
        private void SetNewDisplayRatio(int percent)
        {
            // The percentage becomes a decimal ratio, for example 120 becomes 1.20. The value is
            // then read back from the container, so the Tag, the box text and the menu checks show
            // whatever ratio the container actually holds.
            mMainForm.panelContainer.DisplayRatio = Convert.ToDecimal(percent) / 100;
            percent = Convert.ToInt32(mMainForm.panelContainer.DisplayRatio * 100);
            this.mMainForm.tbZoomList.Tag = percent;
            this.mMainForm.tbZoomList.Text = percent.ToString() + "%";
            this.SetDisplayRationMenuCheckedState(percent);
        }

        /// <summary>
        /// 设置可显示比率菜单的Checked状态
        /// </summary>
        /// <param name="percent">百分比</param>
        private void SetDisplayRationMenuCheckedState(int percent)
        {
            // All ratio items are cleared first, so at most one stays checked afterwards.
            this.mMainForm.mnuDisplayRatio400.Checked = false;
            this.mMainForm.mnuDisplayRatio300.Checked = false;
            this.mMainForm.mnuDisplayRatio200.Checked = false;
            this.mMainForm.mnuDisplayRatio100.Checked = false;
            this.mMainForm.mnuDisplayRatio80.Checked = false;
            this.mMainForm.mnuDisplayRatio60.Checked = false;
            this.mMainForm.mnuDisplayRatio40.Checked = false;
            this.mMainForm.mnuDisplayRatioSelf.Checked = false;
            // The preset values check their own item. Any other value, such as 120 from zooming,
            // checks the custom entry.
            switch (percent)
            {
                case 400:
                    this.mMainForm.mnuDisplayRatio400.Checked = true;
                    break;
                case 300:
                    this.mMainForm.mnuDisplayRatio300.Checked = true;
                    break;
                case 200:
                    this.mMainForm.mnuDisplayRatio200.Checked = true;
                    break;
                case 100:
                    this.mMainForm.mnuDisplayRatio100.Checked = true;
                    break;
                case 80:
                    this.mMainForm.mnuDisplayRatio80.Checked = true;
                    break;
                case 60:
                    this.mMainForm.mnuDisplayRatio60.Checked = true;
                    break;
                case 40:
                    this.mMainForm.mnuDisplayRatio40.Checked = true;
                    break;
                default:
                    this.mMainForm.mnuDisplayRatioSelf.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// 做新建新模板的工作
        /// </summary>
        private void DoNewTemplateProcess()
        {
            // The controls are copied into an array before the list is cleared. The deleted event
            // then reports every control, and its handler can remove them from the property grid.
            BaseControl[] arrTemp = new BaseControl[this.mMainForm.panelContainer.controlPanel.ControlsList.Count];
            for (int i = 0; i < mMainForm.panelContainer.controlPanel.ControlsList.Count; i++)
            {
                arrTemp[i] = mMainForm.panelContainer.controlPanel.ControlsList[i];
            }
            this.mMainForm.panelContainer.controlPanel.RaiseControlDeletedEvent(arrTemp);
            this.mMainForm.panelContainer.controlPanel.ControlsList.Clear();
            // The panel's fields are reset, the undo history is emptied and the panel is marked
            // clean, so closing at once asks nothing.
            this.mMainForm.panelContainer.controlPanel.InitializeFileds();
            CommandManager.ClearAllCommand();
            this.mMainForm.panelContainer.controlPanel.SetNoDirty();
            this.mMainForm.panelContainer.controlPanel.Refresh();
            // An empty CurrentFileName makes autosave skip the new template until it is saved
            // under a name.
            this.mSaveController.CurrentFileName = "";
            this.mMainForm.stbFileName.Text = "";
            this.DoControlPanelSelectedProcess();
        }

        /// <summary>
        /// 自由面板选择和取消选择时做的工作
        /// </summary>
        private void DoControlPanelSelectedProcess()
        {
            // Showing the panel cancels any brush, points the grid at the panel, clears the size
            // readout, disables cut and copy, and clears the info text.
            ResumeFormateBrushState();
            this.propertyGridController.SelectControlPanel(mMainForm.panelContainer.controlPanel);
            this.mMainForm.stbPanelControlPositionAndSize.Text = "";
            this.mMainForm.tbCut.Enabled = false;
            this.mMainForm.menuEditCut.Enabled = false;
            this.mMainForm.tbCopy.Enabled = false;
            this.mMainForm.menuEditCopy.Enabled = false;
            SetInfoPanelText(string.Empty);
        }

        /// <summary>
        /// 选择一个控件时的处理
        /// </summary>
        /// <param name="selectedControl">被选择的控件</param>
        private void DoOneControlSelectedProcess(Common.Controls.BaseControl selectedControl)
        {
            // An alignment line shows a single coordinate. A line shows its end points. Other
            // controls show X, Y, Width and Height as stored on the control, without the PToM
            // conversion used during moves.
            if (selectedControl is AlignLineControl)
            {
                if (selectedControl.Y != 0)
                {
                    this.mMainForm.stbPanelControlPositionAndSize.Text = "位置：" + selectedControl.Y.ToString();
                }
                else
                {
                    this.mMainForm.stbPanelControlPositionAndSize.Text = "位置：" + selectedControl.X.ToString();
                }
            }
            else if (selectedControl is LineControl)
            {
                LineControl lc = (LineControl)selectedControl;
                this.mMainForm.stbPanelControlPositionAndSize.Text =
                    string.Format("{0}  {1}",
                            string.Format("起点:{0},{1}", lc.StartPoint.X, lc.StartPoint.Y).PadRight(16, ' '),
                            string.Format("终点:{0},{1}", lc.EndPoint.X, lc.EndPoint.Y).PadRight(16, ' '));
            }
            else
            {
                decimal x = selectedControl.X;
                decimal y = selectedControl.Y;
                decimal width = selectedControl.Width;
                decimal height = selectedControl.Height;
                this.mMainForm.stbPanelControlPositionAndSize.Text =
                    string.Format("{0}  {1}",
                            string.Format("位置:{0},{1}", x, y).PadRight(16, ' '),
                            string.Format("大小:{0},{1}", width, height).PadRight(16, ' '));
            }
            // With one control selected, the grid shows it and cut and copy are enabled. The
            // container also shows that control's rectangle.
            propertyGridController.SelectControl(selectedControl);
            this.mMainForm.tbCut.Enabled = true;
            this.mMainForm.menuEditCut.Enabled = true;
            this.mMainForm.tbCopy.Enabled = true;
            this.mMainForm.menuEditCopy.Enabled = true;
            //设置上下文选择控件的油漆块
            mMainForm.panelContainer.DisplayControlPanelRectangle(selectedControl.Rectangle);
            // Alignment lines get a fixed label. Other controls are named in the info panel.
            if (selectedControl.TypeIdentity == "AlignLine")
            {
                SetInfoPanelText("控件名称：对齐线");
            }
            else 
            {
                SetInfoPanelText("控件名称：" + selectedControl.Name);
            }
        }

        /// <summary>
        /// 如果是格式刷命令则执行对应格式刷的代码
        /// </summary>
        /// <param name="selectedControl">目标控件</param>
        private void DoFormatBrushes(BaseControl selectedControl)
        {
            // Nothing happens unless a brush is pending. The command copies format from the source
            // control to the newly selected target.
            if (FormatBrushState != FormatBrushStates.None)
            {
                FormatBrushCommand cmd = new FormatBrushCommand(SourceControlForFormatBrush,
                                                                    selectedControl, mMainForm.panelContainer.controlPanel,mMainForm.panelContainer);
                // Only a command that passes validation is executed and pushed for undo. A
                // rejected one is written to the run log instead.
                if (cmd.ValidateCommand())
                {
                    cmd.Execute();
                    CommandManager.PushCommand(cmd);
                }
                else
                {
                    ErrorLog.LogRunInfo(BaseAppInfo.RunInfoFile, "没有通过格式刷命令的验证，命令不能执行。");
                }
                // Single-use mode resets after one application, whether or not it was valid.
                // Repeat mode stays active for the next selection.
                if (FormatBrushState == FormatBrushStates.Click)
                {
                    ResumeFormateBrushState();
                }
            }
        }

        /// <summary>
        /// 选择多个控件时的处理
        /// </summary>
        /// <param name="selectedControls">被选择的控件</param>
        private void DoMultiControlSelectedProcess(List<Common.Controls.BaseControl> selectedControls)
        {
            // With several controls selected, the size readout is cleared, cut and copy are
            // enabled, and the info panel shows the count, for example "选中 3个控件".
            this.propertyGridController.SelectControls(selectedControls);
            this.mMainForm.stbPanelControlPositionAndSize.Text = "";
            this.mMainForm.tbCut.Enabled = true;
            this.mMainForm.menuEditCut.Enabled = true;
            this.mMainForm.tbCopy.Enabled = true;
            this.mMainForm.menuEditCopy.Enabled = true;
            //设置状态栏的文本
            SetInfoPanelText("选中 " + selectedControls.Count + "个控件");
        }

        #endregion

    }
}
