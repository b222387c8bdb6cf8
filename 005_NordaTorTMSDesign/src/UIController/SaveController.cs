/*
 * Connects the main form and its ControlPanel to template files and the clipboard. It covers
 * saving, through a save dialog when no file name is known, and opening, with format detection, an
 * edit-password check and a TicketTemplateLoaded notification. It also exports the design area as
 * a bitmap and copies, cuts and pastes controls. mCurrentFileName is the shared state: an empty
 * string means the template has no file yet. TemplateFileFormat is read from and written to
 * DesignAppInfo, so a format change made while loading also affects later saves and clipboard
 * work. Each save first builds a CREATE TABLE text from the controls and stores it on the panel.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Text;

using NordaTor.Utility;
using NordaTor.TMS.Common;
using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Design.DesignArea;
using NordaTor.TMS.Design.Commands;
using NordaTor.TMS.Design.Commands.CommonCommands;
using NordaTor.TMS.Design.Forms;
using NordaTor.TMS.Common.SaversAndLoaders;
using NordaTor.TMS.Common.AppException;
using System.Collections.Generic;

namespace NordaTor.TMS.Design.UIController
{
	/// <summary>
	/// SaveController的摘要说明。
	/// </summary>
	public class SaveController
	{
		private ControlPanel mControlPanel = null;
		private Form mForm = null;
		/// <summary>
		/// Empty string, set by the constructor, means the template has not been saved or loaded
		/// yet; SaveTicket() prompts for a name in that case.
		/// </summary>
		private string mCurrentFileName = null;

        /// <summary>
        /// 获取当前文件名称
        /// </summary>
        public string CurrentFileName
        {
            get { return mCurrentFileName; }
            set { mCurrentFileName = value; }
        }

		/// <summary>
		/// Reads and writes the application-wide DesignAppInfo setting, not a per-controller value.
		/// </summary>
		private TemplateFileFormat TemplateFileFormat
		{
			get { return DesignAppInfo.TemplateFileFormat;}
			set { DesignAppInfo.TemplateFileFormat = value;}
		}

        #region 自定义事件

        /// <summary>
        /// 票据模板被加载时发生
        /// </summary>
        internal event TicketTemplateLoadedEventHandler TicketTemplateLoaded;

        #endregion


        #region 辅助保存与打开对话框

        /// <summary>
        /// Created once in the constructor and reused; InitialDirectory is reset from
        /// DesignAppInfo.CurrentPath before each use.
        /// </summary>
        private SaveFileDialog mSaveFileDialog = null;
        private SaveFileDialog SaveFileDialog
        {
            get            { return mSaveFileDialog; }
        }

        private OpenFileDialog mOpenFileDialog = null;
        private OpenFileDialog OpenFileDialog
        {
            get            { return mOpenFileDialog; }
        }

        #endregion

	    /// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="form">主窗体</param>
		/// <param name="controlPanel">控件面板类</param>
		public SaveController(Form form,ControlPanel controlPanel)
		{
			mForm = form;
			mControlPanel = controlPanel;
			// Starts as empty rather than null so the Length checks in SaveTicket() work on the
			// first save.
			mCurrentFileName = "";

			//对话框
			mSaveFileDialog = new SaveFileDialog();
			mSaveFileDialog.DefaultExt = "tic";
			mSaveFileDialog.Filter = "票据模板文件(*.tic)|*.tic";
            mSaveFileDialog.ShowHelp = true;
			mSaveFileDialog.Title = "保存票据模板文件";
			mSaveFileDialog.CheckFileExists = false;
			mSaveFileDialog.CheckPathExists = true;
			mSaveFileDialog.AddExtension = true;
			// RestoreDirectory is false; the folder the user picks is instead kept by copying it
			// into DesignAppInfo.CurrentPath after a successful choice.
			mSaveFileDialog.RestoreDirectory = false;

			mOpenFileDialog = new OpenFileDialog();
			mOpenFileDialog.DefaultExt = "tic";
			mOpenFileDialog.Filter = "票据模板文件(*.tic)|*.tic";
            mOpenFileDialog.ShowHelp = true;
			mOpenFileDialog.Title = "选择票据模板文件";
			// The open dialog requires an existing file, while the save dialog allows a new one.
			mOpenFileDialog.CheckFileExists = true;
			mOpenFileDialog.CheckPathExists = true;
			mOpenFileDialog.AddExtension = true;
			mOpenFileDialog.Multiselect = false;
			mOpenFileDialog.RestoreDirectory = false;
		}

		#region 保存票据模板操作，包括：保存为模板、导出数据源、导出BMP
		/// <summary>
		/// 保存票据模板
		/// </summary>
		public bool SaveTicket()
		{
            // Returns false when the user cancels, declines to clear read-only, or any step
            // throws; only a DoSaveTicket result can be true.
            try
            {
                //1如果当前文件名为空，则由用户指定当前文件
                if (mCurrentFileName.Length == 0)
                {
                    //由用户输入或选择文件
                    SaveFileDialog.InitialDirectory = DesignAppInfo.CurrentPath;
                    // Cleared so the dialog does not offer the previously chosen file.
                    SaveFileDialog.FileName = "";
                    DialogResult ret = SaveFileDialog.ShowDialog(mForm);
                    if (ret == DialogResult.OK)
                    {
                        if (SaveFileDialog.FileName.Length == 0) { return false; }

                        // The chosen folder and file are remembered only after OK with a non-empty
                        // name, so later saves go to the same file without asking.
                        DesignAppInfo.CurrentPath = Path.GetDirectoryName(SaveFileDialog.FileName);
                        mCurrentFileName = SaveFileDialog.FileName;
                    }
                    else { return false; }
                }

                //2确定保存之前检查文件是否存在
                if (File.Exists(mCurrentFileName))
                {
                    //2.1如果文件存在判断是否为处于只读、隐藏状态
                    FileAttributes fileAttr = File.GetAttributes(mCurrentFileName);
                    // Only the ReadOnly bit triggers the question; when the user agrees, both
                    // ReadOnly and Hidden are cleared and other attributes are kept.
                    if ((fileAttr & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                    {
                        if (MsgHelper.ShowQuestionMsg(mForm, "文件：" + mCurrentFileName + " 处于只读或隐藏状态。\r\n\r\n保存操作将取消文件的只读或隐藏状态，是否继续？", MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button1) == DialogResult.No)
                        {
                            return false;
                        }
                        //取消只读或隐藏
                        File.SetAttributes(mCurrentFileName, (fileAttr & ~FileAttributes.ReadOnly & ~FileAttributes.Hidden));
                    }
                }

                //其它情况
                return DoSaveTicket(mCurrentFileName);
            }
            catch (Exception e)
            {
                // DoSaveTicket reports its own failures, so this catch covers dialog and attribute
                // errors, which are logged without a message box.
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, "SaveConrtoller.SaveTicket()  出现错误！\r\n错误信息：" + e.Message);
                return false;
            }
		}


        /// <summary>
        /// 保存票据模板
        /// </summary>
        /// <param name="fileName">票据模板名称</param>
        public void SaveTicket(string fileName)
        {
            try
            {
                // The file name becomes current before saving, so it stays current even if the
                // save fails; the result of DoSaveTicket is discarded here.
                mCurrentFileName = fileName;
                DoSaveTicket(mCurrentFileName);
            }
            catch (Exception e)
            {
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, "SaveConrtoller.SaveTicket(string fileName)  出现错误！\r\n错误信息：" + e.Message);
            }
        }


        /// <summary>
        /// 将票据模板保存为图片
        /// </summary>
        /// <param name="bmpFileName">bmp文件名称</param>
        /// <param name="saveAsType">保存方式类型</param>
        public bool SaveTicketToBmp(string bmpFileName, SaveAsTypes saveAsType)
        {
            try
            {
                //存储当前被选控件数组,之后恢复这个设置
                //这样试图解决生成BMP时被选控件出现虚框或调整句柄

                BaseControl[] controlsSelected = new BaseControl[mControlPanel.ControlsList.Count];
                // controlsSelected runs parallel to ControlsList: the slot holds the control if it
                // was selected, otherwise null. Selection is cleared here so the drawing is made
                // without selection marks.
                for (int i = 0; i < mControlPanel.ControlsList.Count; i++)
                {
						if (mControlPanel.ControlsList[i].Selected)
						{
							controlsSelected[i] = mControlPanel.ControlsList[i];
							mControlPanel.ControlsList[i].Selected = false;
						}
						else
						{
							controlsSelected[i] = null;
						}
                }


                #region  获取位图对象及宽高

                int imgWidth=0, imgHeight=0;
                Graphics g = null;
                Bitmap image = null;
                try
                {
                    // A saveAsType outside these three cases leaves image null, so the Save call
                    // throws and the outer catch logs it and shows an error.
                    switch (saveAsType)
                    {
                        case SaveAsTypes.Display:
                            #region 所见即所得模式,设备单位：像素
                            // Display mode sizes the bitmap with MTPHelper.MToP and draws in pixel
                            // page units over a white background.
                            imgWidth = MTPHelper.MToP(mControlPanel.DesignAreaWidth);
                            imgHeight = MTPHelper.MToP(mControlPanel.DesignAreaHeight);
                            image = new Bitmap(imgWidth, imgHeight);
                            g = Graphics.FromImage(image);
                            g.PageUnit = GraphicsUnit.Pixel;
                            Rectangle screenRect = new Rectangle(0, 0, imgWidth, imgHeight);
                            g.FillRectangle(Brushes.White, screenRect);
                            mControlPanel.ControlsList.DrawForScreenDisplay(screenRect, g, false);
                            break;
                            #endregion

                        case SaveAsTypes.Preview:
                            #region  预览模式,设备单位：毫米
                            // Preview and Print size the bitmap with MToP_A and set millimetre
                            // page units, so the design area's width and height are used directly
                            // as drawing coordinates.
                            imgWidth = MTPHelper.MToP_A(mControlPanel.DesignAreaWidth);
                            imgHeight = MTPHelper.MToP_A(mControlPanel.DesignAreaHeight);
                            image = new Bitmap(imgWidth, imgHeight);
                            g = Graphics.FromImage(image);
                            g.PageUnit = GraphicsUnit.Millimeter;
                            RectangleF rect = new RectangleF(0, 0, (float)mControlPanel.DesignAreaWidth, (float)mControlPanel.DesignAreaHeight);
                            g.FillRectangle(Brushes.White, rect);
                            mControlPanel.ControlsList.DrawForPreview(rect, g);
                            break;
                            #endregion

                        case SaveAsTypes.Print:
                            #region 打印模式,设备单位：毫米
                            imgWidth = MTPHelper.MToP_A(mControlPanel.DesignAreaWidth);
                            imgHeight = MTPHelper.MToP_A(mControlPanel.DesignAreaHeight);
                            image = new Bitmap(imgWidth, imgHeight);
                            g = Graphics.FromImage(image);
                            g.PageUnit = GraphicsUnit.Millimeter;
                            RectangleF rect2 = new RectangleF(0, 0, (float)mControlPanel.DesignAreaWidth, (float)mControlPanel.DesignAreaHeight);
                            g.FillRectangle(Brushes.White, rect2);
                            mControlPanel.ControlsList.DrawForPrint(rect2, g);
                            break;
                            #endregion
                    }
                    //保存为文件
                    image.Save(bmpFileName, System.Drawing.Imaging.ImageFormat.Bmp);
                }
                finally
                {
                    // The Graphics object is disposed even when drawing or saving throws.
                    if (g != null) g.Dispose();
                }

                //恢复被选控件
                for (int i = 0; i < controlsSelected.Length; i++)
                {
                    // Restores the selection from the parallel array; non-selected controls left
                    // null are skipped.
                    if (controlsSelected[i] != null)
                    {
                        controlsSelected[i].Selected = true;
                    }
                }

                return true;
                #endregion
            }
            catch (Exception e)
            {
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, "SaveConrtoller.SaveTicketToBmp()  " + e.Message);
                MsgHelper.ShowErrorMsg(mForm, "另存时出现错误！\r\n错误信息：" + e.Message);
                return false;
            }
        }

		#endregion


		#region 打开票据模板
		/// <summary>
		/// 打开票据模板
		/// </summary>
		public bool OpenTicket()
		{
            try
            {
                //如果当前的有效择保存之
                if (mControlPanel.IsDirty())
                {
                    // Yes saves first and stops the open if that save fails or is cancelled; No
                    // continues and discards the unsaved changes.
                    DialogResult dr = MsgHelper.ShowQuestionMsg(mForm, "当前的票据模板尚未保存，保存吗？", MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button1);
                    switch (dr)
                    {
                        case DialogResult.Cancel:
                            return false;
                        case DialogResult.Yes:
                            if (!SaveTicket()) return false;
                            break;
                    }
                }

                //WIN系统的“打开...”菜单操作
                OpenFileDialog.InitialDirectory = DesignAppInfo.CurrentPath;
                OpenFileDialog.FileName = "";
                if (OpenFileDialog.ShowDialog(mForm) == DialogResult.OK)
                {
                    DesignAppInfo.CurrentPath = Path.GetDirectoryName(OpenFileDialog.FileName);
                    return DoLoadTicket(OpenFileDialog.FileName);
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, "SaveConrtoller.OpenTicket()  " + e.Message);
                // Unlike most methods here, failures are logged and then rethrown to the caller.
                throw e;
            }
		}

		/// <summary>
		/// 打开指定的票据模板文件
		/// </summary>
		/// <param name="ticketFileName">票据模板文件名</param>
		/// <returns>票据模板文件是否被成功加载</returns>
		public bool OpenTicket(string ticketFileName)
		{
            try
            {
                //如果当前的有效择保存之
                if (mControlPanel.IsDirty())
                {
                    DialogResult dr = MsgHelper.ShowQuestionMsg(mForm, "当前的票据模板尚未保存，保存吗？", MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button1);
                    switch (dr)
                    {
                        case DialogResult.Cancel:
                            return false;
                        case DialogResult.Yes:
                            if (!SaveTicket()) return false;
                            break;
                    }
                }

                // Same dirty-check flow as OpenTicket() but without a dialog;
                // DesignAppInfo.CurrentPath is not changed.
                return DoLoadTicket(ticketFileName);
            }
            catch (Exception e)
            {
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, "SaveConrtoller.OpenTicket()  " + e.Message);
                throw e;
            }
		}
		#endregion


		#region 复制控件等功能

        /// <summary>
        /// 复制控件
        /// </summary>
        public bool CopyControl()
        {
            try
            {
                // The saver for the configured format turns the panel's controls into a string; an
                // empty string means there is nothing to copy.
                string str = SaverFactory.GetSaver(TemplateFileFormat).GetCopyControlString(mControlPanel);
                if (str.Length > 0)
                {
                    // Passing true asks Windows Forms to keep the data on the clipboard after the
                    // application exits.
                    Clipboard.SetDataObject(str, true);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, "SaveConrtoller.CopyControl()  " + e.Message);
                return false;
            }
        }

        /// <summary>
        /// 剪切控件
        /// </summary>
        public bool CutControl()
        {
            try
            {
                // Controls are deleted only after the copy succeeded, so a failed copy never
                // removes anything.
                if (CopyControl())
                {
                    DeleteControlsCommand.DoDeleteControl(mControlPanel, false);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, "SaveConrtoller.CutControl()  " + e.Message);
                return false;
            }
        }


        /// <summary>
        /// 粘贴控件
        /// </summary>
        public string PasteControl()
        {
            try
            {
                // Returns an empty string on success, otherwise a message for the caller to show.
                string errMsg = "";
                List<BaseControl> customControlList = null;
                ILoader loader = LoaderFactory.GetLoader(TemplateFileFormat);

                // Loader errors take priority; an empty or null list without an error still counts
                // as failure.
                customControlList = loader.GetControlsInClip(mControlPanel, out errMsg);
                if (errMsg.Length > 0)
                {
                    return errMsg;
                }
                else if (customControlList == null || customControlList.Count == 0)
                {
                    return "无法获取剪贴板上的控件，可能的原因是剪贴板中内容更格式不正确。";
                }

                //构造命令
                PasteCommand pasteCommand = new PasteCommand(mControlPanel, customControlList);
                // Executed first and then pushed onto CommandManager, so only a command that
                // actually ran can be undone.
                if (pasteCommand.ValidateCommand())
                {
                    ///命令执行，并纳入命令管理器，以支持撤销操作
                    pasteCommand.Execute();
                    CommandManager.PushCommand(pasteCommand);
                    return "";
                }
                else
                {
                    //命令执行未通过验证
                    ErrorLog.LogRunInfo(BaseAppInfo.RunInfoFile, "未通过命令验证，粘贴命令没有执行。");
                    return "未通过粘贴命令验证。";
                }
            }
            catch (Exception e)
            {
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, "SaveConrtoller.PasteControl()  " + e.Message);
                return "程序出现异常：" + e.Message;
            }
        }

		/// <summary>
		///检查剪贴板是否存在可以被粘贴的定义数据
		/// </summary>
		public bool ValidateClipboard()
		{
			string errInfo = "";
			try
			{
				// Asks the loader for the configured format whether the clipboard holds a
				// definition; errInfo is not used further.
				return LoaderFactory.GetLoader(TemplateFileFormat).ValidateDefineFromClip(out errInfo);
			}
			catch (Exception e)
			{
				ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, "SaveConrtoller.ValidateClipboard()  " + e.Message);
				return false;
			}
		}

		#endregion


		#region 私有方法

		/// <summary>
		/// 转义方括号内的标识符
		/// </summary>
		private static string EscapeIdentifier(string name)
		{
			// Doubles each closing bracket so the name cannot end its bracketed identifier early:
			// "a]b" becomes "a]]b". Null stays null.
			return name == null ? null : name.Replace("]", "]]");
		}

		/// <summary>
		/// 获取建表语句
		/// </summary>
		/// <returns></returns>
		private string GetCreateTableSQL()
		{
			// Builds the statement as a fixed leading column, one column per data-entry control,
			// then fixed trailing columns, the last of which closes both parentheses.
			StringBuilder sb = new StringBuilder();
			sb.Append("CREATE TABLE [");
			sb.Append(EscapeIdentifier(Convert.ToString(mControlPanel.TicketID)));
			sb.Append("] (\r\n");
			sb.Append("[!TICKETNO] [~!@#$%0] (100),\r\n");
			// Each control column ends with a comma, which is why the fixed columns that follow
			// need no leading separator.
			AddControlColumnsSQL(sb, mControlPanel.ControlsList);
			sb.Append("[!PRINTUSER] [~!@#$%0] (20),\r\n");
			sb.Append("[!PRINTDATETIME] [~!@#$%2], \r\n");
			sb.Append("[!CANCELREASON] [~!@#$%0] (50),\r\n");
			sb.Append("[!CANCELUSER] [~!@#$%0] (20),\r\n");
			sb.Append("[!CANCELTIME] [~!@#$%2], \r\n");
			sb.Append("[!CALLBACKREASON] [~!@#$%0] (50),\r\n");
			sb.Append("[!CALLBACKUSER] [~!@#$%0] (20),\r\n");
			sb.Append("[!CALLBACKTIME] [~!@#$%2], \r\n");
			sb.Append("[!CAVREASON] [~!@#$%0] (50), \r\n");
			sb.Append("[!CAVUSER] [~!@#$%0] (20),\r\n");
			sb.Append("[!CAVDATETIME] [~!@#$%2],\r\n");
			sb.Append("[!STATE] [~!@#$%0] (2))");
			// All line breaks are removed, so the stored statement is a single line.
			return sb.ToString().Replace("\r\n", "");
		}

		/// <summary>
		/// 增加控件列SQL
		/// </summary>
		/// <param name="sql"></param>
		/// <param name="graphicsList"></param>
		private void AddControlColumnsSQL(StringBuilder sql, ControlList graphicsList)
		{
			// Only controls with CanInputData that are not alignment lines become columns; names
			// are upper-cased and escaped.
			string notSupportErrInfo = "AddControlColumnsSQL在SQL语句中增加控件列() 在 在预置数据源中增加控件对应列 时出现错误！";
			for (int i = 0; i < graphicsList.Count; i++)
			{
				if (graphicsList[i].CanInputData && !(graphicsList[i] is AlignLineControl))
				{
					try
					{
						sql.Append("[");
						sql.Append(EscapeIdentifier(graphicsList[i].Name.ToUpper()));
						sql.Append("] ");
						sql.Append(GetControlDataType(graphicsList[i]));
						sql.Append(",\r\n");
					}
					catch (TMSException ex)
					{
						// An existing TMSException gets context about the failing control and is
						// rethrown unchanged in type.
						ex.AddtionalInfo.Add(notSupportErrInfo);
						ex.AddtionalInfo.Add("出现错误的控件为：" + graphicsList[i].Name);
						throw ex;
					}
					catch (Exception ex)
					{
						// Any other failure is wrapped in a new TMSException with the same
						// context. Either way the exception ends the statement build and, through
						// DoSaveTicket, the save itself.
						TMSException tmsEx = new TMSException(notSupportErrInfo + "错误描述： " + ex.Message);
						tmsEx.AddtionalInfo.Add("出现错误的控件为：" + graphicsList[i].Name);
						throw tmsEx;
					}
				}
			}
		}

		/// <summary>
		/// 转换控件类型为数据库字段类型
		/// </summary>
		/// <param name="control"></param>
		/// <returns></returns>
		private string GetControlDataType(BaseControl control)
		{
			string type = "";
			string fullName = control.GetType().FullName;
			// Matches on the full type name string, so a control whose name matches no case falls
			// to the default text-like type.
			switch (fullName)//Type
			{
				case "NordaTor.TMS.Common.Controls.TextCotnrol":
					type = "[~!@#$%0] (500) ";
					break;
				case "NordaTor.TMS.Common.Controls.NumberControl":
					// The scale comes from the control's DecimalPlaces: 4 gives "(18, 4)".
					type = "[~!@#$%1](18, " + ((NumberControl)control).DecimalPlaces.ToString() + ")";
					break;
				case "NordaTor.TMS.Common.Cotnrols.ComboBoxCotnrol":
					type = "[~!@#$%0] (500)";
					break;
				case "NordaTor.TMS.Common.Controls.DateControl":
					type = "[~!@#$%2]";
					break;
				case "NordaTor.TMS.Common.Controls.CurrencyControl":
					type = "[~!@#$%1](18, 2)";
					break;
				case "NordaTor.TMS.Common.Cotnrols.BarCodeCotnrol":
					type = "[~!@#$%0] (500)";
					break;
				default:
					type = "[~!@#$%0] (500)";
					break;
			}
			return type;
		}

        /// <summary>
        /// 打开票据模板
        /// </summary>
        private bool DoLoadTicket(string ticketFileName)
        {
            try
            {
                // An empty file name loads nothing.
                if (ticketFileName.Length == 0) return false;

                ILoader loader = null;
                ILoader loaderXmlFormat = LoaderFactory.GetLoader(TemplateFileFormat.Xml);
                ILoader loaderBinaryFormat = LoaderFactory.GetLoader(TemplateFileFormat.Binary);

                TemplateFileFormat fileFormat;
                #region 验证模板文本是否正确,调整当前的模板格式类型,如不一致将提示并终止
                // Xml is tried before Binary, so a file that passes both checks is treated as Xml.
                if (loaderXmlFormat.ValidateTemplateFile(ticketFileName))
                {
                    fileFormat = TemplateFileFormat.Xml;
                    loader = loaderXmlFormat;
                }
                else if (loaderBinaryFormat.ValidateTemplateFile(ticketFileName))
                {
                    fileFormat = TemplateFileFormat.Binary;
                    loader = loaderBinaryFormat;
                }
                else
                {
                    fileFormat = TemplateFileFormat.Unknown;
                }

                switch (fileFormat)
                {
                    case TemplateFileFormat.Xml:
                        // When the file's format differs from the configured one, the user must
                        // accept switching the global setting; declining aborts the load without
                        // changing anything.
                        if (TemplateFileFormat == TemplateFileFormat.Binary)
                        {
                            if (MsgHelper.ShowQuestionMsg(mForm, "模板文件的格式类型为Xml，但设计器当前的模板格式类型配置为二进制。\r\n是否将模板格式类型配置为Xml？",
                                    MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button1)==DialogResult.Yes)
                            {
                                TemplateFileFormat = TemplateFileFormat.Xml;
                            }
                            else
                            {
                                return false;
                            }
                        }
                        break;
                    case TemplateFileFormat.Binary:
                        if (TemplateFileFormat == TemplateFileFormat.Xml)
                        {
                            if (MsgHelper.ShowQuestionMsg(mForm, "模板文件的格式类型为二进制，但设计器当前的模板格式类型配置为Xml。\r\n是否将模板格式类型配置为二进制？",
                                    MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                            {
                                TemplateFileFormat = TemplateFileFormat.Binary;
                            }
                            else
                            {
                                return false;
                            }
                        }
                        break;
                    case TemplateFileFormat.Unknown:
                        MsgHelper.ShowExclamationMsg(mForm, "模板文件格式不正确！\r\n文件名称：" + ticketFileName);
                        return false;
                }
                #endregion

                //票据模板编辑密码验证
                string editPwd = loader.GetEditPwd(ticketFileName);
                // An empty password means no check; otherwise the entry must match exactly, and
                // cancelling the dialog also aborts.
                if (editPwd.Length > 0)
                {
                    ValidateEditPwdForm validateEditPwdForm = new ValidateEditPwdForm();
                    if (validateEditPwdForm.ShowDialog(mForm) == DialogResult.OK)
                    {
                        if (editPwd != validateEditPwdForm.EditPwd)
                        {
                            MsgHelper.ShowExclamationMsg(mForm, "密码不正确！无法编辑该模板。");
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }

                //加载模块
                string errInfo = loader.Load(ticketFileName, mControlPanel, ApplicationTypes.Design);
                if (errInfo.Length == 0)
                {
                    // The file name becomes current and listeners are notified only after a
                    // successful load.
                    mCurrentFileName = ticketFileName;
                    if (TicketTemplateLoaded != null)
                    {
                        TicketTemplateLoaded(new TicketTemplateLoadedArgs(ticketFileName));
                    }
                    return true;
                }
                else
                {
                    MsgHelper.ShowExclamationMsg(mForm, "加载失败！\r\n错误信息：" + errInfo);
                    return false;
                }
            }
            catch (Exception e)
            {
                // Any exception is logged and shown, and the method returns false instead of
                // throwing.
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, "SaveConrtoller.LoadTicket()  " + e.Message);
                MsgHelper.ShowExclamationMsg(mForm, "加载失败！\r\n错误信息：" + e.Message);
                return false;
            }
        }

        /// <summary>
        /// 保存票据模板
        /// </summary>
        private bool DoSaveTicket(string fileName)
        {
            try
            {
                // The statement is rebuilt and stored on the panel before Save, so the saver sees
                // the current controls; a failure while building it stops the save before any file
                // is written.
                mControlPanel.CreateTableSQL = GetCreateTableSQL();
                SaverFactory.GetSaver(TemplateFileFormat).Save(fileName, mControlPanel);
                // The dirty flag is cleared only after Save returns without throwing.
                mControlPanel.SetNoDirty();
                return true;                
            }
            catch (Exception e)
            {
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, "SaveConrtoller.SaveTicket()  " + e.Message);
                MsgHelper.ShowErrorMsg(mForm, "保存时出现错误！\r\n错误信息：" + e.Message);
                return false;
            }
        }

		#endregion
	}
}
