/*
 * Base dialog window with a fixed single border, no maximise or minimise boxes, a help button, and
 * start-up centred on the parent. On Load it walks every nested control and hooks HelpRequested on
 * each one that has tooltip text. It then restores the saved location and, only when the border is
 * Sizable, the saved size. On FormClosed it saves the same values, depending on the two AutoResume
 * flags. A help request copies the control's tooltip text into the HelpProvider as its help
 * string.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using NordaTor.Utility;
using NordaTor.TMS.Common.ControlPropertyManage.PropertyAttributeHelper;

namespace NordaTor.TMS.Common.Forms.BaseForms
{	
	/// <summary>
	/// BaseDialogForm 对话框窗口的基类，窗口边框固定，不可最大化和最小化。
	/// </summary>
	public class BaseDialogForm : BaseForm
	{
		#region 成员变量

		/// <summary>
		/// Owns the tooltip component, so the tooltip is released in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components ;

		// 所有控件的 ToolTipInfo 
		public System.Windows.Forms.ToolTip tlpHelpButtonInfo;

		// 控件帮助系统
		private System.Windows.Forms.HelpProvider mHelpProvider;

		// 窗体是否自动恢复窗体位置
		private bool m_AutoResumeLocation;

		// 窗体是否自动恢复窗体尺寸
		private bool m_AutoResumeSize;
		#endregion

		#region 属性定义

		/// <summary>
		/// 属性
		///		获取或设置 窗体是否自动恢复窗体位置。
		/// </summary>
		[PropertyOrder(1)]
		[System.ComponentModel.Description("是否自动恢复窗口位置。")]
		[System.ComponentModel.DefaultValue(false)]
		[ChinesePropertyName("名称")]
		[System.ComponentModel.Category("其他")]
		public bool AutoResumeLocation
		{
			get
			{
				return m_AutoResumeLocation;
			}	
			set
			{
				m_AutoResumeLocation = value ;
			}
		}

		/// <summary>
		/// 属性
		///		获取或设置 窗体是否自动恢复窗体尺寸。
		/// </summary>
		[PropertyOrder(2)]
		[System.ComponentModel.Description("是否自动恢复窗口大小。")]
		[System.ComponentModel.DefaultValue(false)]
		[ChinesePropertyName("名称")]
		[System.ComponentModel.Category("其他")]
		public bool AutoResumeSize
		{
			get
			{
				return m_AutoResumeSize;
			}	
			set
			{
				m_AutoResumeSize = value ;
			}
		}
		#endregion

		#region Windows 窗体设计器生成的代码

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.tlpHelpButtonInfo = new System.Windows.Forms.ToolTip(this.components);
			this.SuspendLayout();
			// 
			// TMSBaseDialogForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(528, 429);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.HelpButton = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "BaseDialogForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Load += new System.EventHandler(this.BaseDialogForm_Load);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.BaseDialogForm_FormClosed);
			this.ResumeLayout(false);
		}
		#endregion

		#region 公共方法

		public BaseDialogForm()
		{
			InitializeComponent();
			
			// 创建该可重用组件的实例
			mHelpProvider = new System.Windows.Forms.HelpProvider();	

			// Both flags start false, so nothing is saved or restored unless a subclass or caller
			// turns them on.
			m_AutoResumeLocation = false;
			m_AutoResumeSize = false;
		}
		#endregion

		#region 重载析构函数

		/// <summary>
		/// 析构函数。
		/// </summary>		
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region 私有处理事件

		/// <summary>
		/// 窗口加载时执行的 Load 事件方法。
		/// 
		/// 该方法完成初始化窗口的操作。
		/// </summary>
		private void BaseDialogForm_Load(object sender, System.EventArgs e)
		{
			const string proc = "窗口加载时出现错误！" ;
			try
			{
				// 先设置好控件的信息
				SetControlToolTipInfo(this.Controls);
						
				//	按设置恢复窗体的初始位置和大小。
				
				if(this.AutoResumeLocation)
				{
					// Uses the parameterless overload, which clamps the saved point to the area
					// covered by all screens.
					this.ResumeFormLocation();
				}
				
				// Because the designer sets a FixedSingle border, size is restored only when a
				// subclass switches to Sizable. ResumeFormSize checks this again.
				if(this.AutoResumeSize && this.FormBorderStyle == System.Windows.Forms.FormBorderStyle.Sizable)
				{
					this.ResumeFormSize();
				}
			}
			catch(System.Exception error)
			{
				ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, 
					proc + "错误描述：" + error.Message);
				MsgHelper.ShowExclamationMsg(this, proc);
			}
		}

		private void BaseDialogForm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			if(this.AutoResumeLocation)
			{
				// Values are stored under keys built from the runtime class name, so each form
				// class keeps its own position and size.
				this.SaveFormLocation();
			}
			if(this.AutoResumeSize)
			{
				this.SaveFormSize();
			}
		}

		/// <summary>
		/// 响应在所有主窗口控件和子窗体控件中点击 HelpButton 后的请求。
		/// </summary>
		private void Control_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			const string proc = "控件请求ToolTip帮助时出现错误！" ;
			try
			{
				if (sender is System.Windows.Forms.Control)
				{
					System.Windows.Forms.Control objControl = (System.Windows.Forms.Control)sender;
					// GetToolTip returns an empty string for a control without a tooltip, so the
					// Length check skips those controls.
					string strHelpText = this.tlpHelpButtonInfo.GetToolTip(objControl);
					
					if (strHelpText.Length > 0)
					{
						this.mHelpProvider.SetHelpString(objControl, strHelpText);
					}
				}
			}
			catch(System.Exception error)
			{
				ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, 
					proc + "错误描述：" + error.Message);
				MsgHelper.ShowExclamationMsg(this, proc);
			}
		}

		/// <summary>
		/// 设置所有控件的 ToolTipInfo，并为所有存在 ToolTipInfo 的控件设置 HelpRequested 响应方法。
		/// </summary>
		private void SetControlToolTipInfo(System.Windows.Forms.Control.ControlCollection controls)
		{
			string strHelpText;
				
			// 检查采用递归形式在所有控件上进行。
			foreach (System.Windows.Forms.Control objControl in controls)
			{
				// Only controls with tooltip text get the HelpRequested handler.
				strHelpText = this.tlpHelpButtonInfo.GetToolTip(objControl);
				if (strHelpText.Length > 0)
				{
					//　如果控件具有帮助文本,创建 HelpRequested事件	
					objControl.HelpRequested += new HelpEventHandler(Control_HelpRequested) ;
				}
				
				// Recurses into child containers so controls nested inside panels or group boxes
				// are also covered.
				if (objControl.Controls.Count > 0)
				{
					SetControlToolTipInfo(objControl.Controls);
				}
			}
		}
		#endregion
	}
}
