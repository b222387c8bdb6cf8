/*
 * Base window for the application: hidden from the taskbar, with its icon loaded from resources.
 * It persists window geometry through AppSetting under keys formed from ClassName plus ".X", ".Y",
 * ".W" or ".H". The save methods write the current values. The resume methods apply the stored
 * values only when both parts are numeric, and they log exceptions instead of throwing. Of the two
 * location restores, one checks the screen under the saved point and otherwise centres on the
 * parent's or primary screen. The other clamps the point against the combined extent of all
 * screens.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;

using NordaTor.Utility;

namespace NordaTor.TMS.Common.Forms.BaseForms
{
	//窗口基类
	public class BaseForm : System.Windows.Forms.Form
	{
		private System.ComponentModel.Container components = null;

		private void InitializeComponent()
		{
			ResourceManager temp_ResourceManager = new ResourceManager(typeof(BaseForm));
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(576, 445);
			this.Icon = ((System.Drawing.Icon)(temp_ResourceManager.GetObject("$this.Icon")));
			this.Name = "TMSBaseForm";
			this.ShowInTaskbar = false;
		}


		/// <summary>
		/// 获取在本系统中唯一确定本窗体的全局唯一标识符（GUID）。
		/// 
		/// 请注意，子窗体应该把自己的 FormID 的返回值字符串作为类标识键，
		/// 用于使类对象依赖于窗体（即其FormDependence属性为正常时）可以在该窗体
		/// 类标识键下注册，从而可以在该窗体上序列化自身到文件或者反序列化。
		/// </summary>
		public virtual string FormID
		{
			get
			{
				// Fixed identifier for this class; subclasses are expected to override it with
				// their own.
				return "{69993524A5FE40a0BE04C3EB9B937C49}";
			}
		}


		/// <summary>
		/// 序列化时获取当前类对象的名称。
		/// </summary>
		public virtual string ClassName
		{
			get
			{
				// Uses the runtime type, so each subclass gets its own settings keys without
				// overriding this.
				string temp_ClassName = this.GetType().FullName;

				return temp_ClassName;
			}
		}


		public BaseForm()
		{
			InitializeComponent();
		}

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






		/// <summary>
		/// 方法
		///		当控件获得焦点并按 Enter 键时，将焦点转移到下一个控件上。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void KeyPress_Enter_ToNextControl(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Enter arrives as a carriage return. Sending TAB moves focus to the next control in
			// tab order, and e.Handled is not set.
			if (e.KeyChar == '\r')
			{
				//转移焦点到下一个控件
				SendKeys.Send("{TAB}");
			}
		}

		/// <summary>
		/// 方法
		///		恢复窗口的初始位置（Location）。
		/// </summary>
		/// <param name="parentHandle">父窗口句柄。</param>
		public void ResumeFormLocation(System.IntPtr parentHandle)
		{
			const string proc = "恢复窗口的初始位置（Location）时出现错误！" ;

			try
			{
				//取得保存的窗口的X,Y坐标

				string temp_XName = this.ClassName + ".X";
				string temp_YName = this.ClassName + ".Y";

				string temp_X = AppSetting.GetAppSetingByName(temp_XName);
				string temp_Y = AppSetting.GetAppSetingByName(temp_YName);
				
				// IsNumeric accepts values such as "12.5" that Convert.ToInt32 rejects. The
				// resulting exception is caught and logged, and the location is left as it was.
				if(Microsoft.VisualBasic.Information.IsNumeric(temp_X) 
					&& Microsoft.VisualBasic.Information.IsNumeric(temp_Y))
				{
					int temp_intX;
					int temp_intY;
					temp_intX = Convert.ToInt32(temp_X);
					temp_intY = Convert.ToInt32(temp_Y);

					//设置窗口在屏幕外没有左上角
					Screen temp_CurScreen = Screen.FromPoint(new Point(temp_intX,temp_intY));
					if (temp_intX >= temp_CurScreen.Bounds.Left)
					{
						if (temp_intX <= temp_CurScreen.Bounds.Right)
						{
							if (temp_intY >= temp_CurScreen.Bounds.Top)
							{
								if (temp_intY <= temp_CurScreen.Bounds.Bottom)
								{
									this.Location = 
										new System.Drawing.Point(temp_intX, temp_intY);
									return ;
								}
							}
						}
					}

					// 窗口在屏幕范围外返回缺省的窗口屏幕位置
					Screen temp_parentScreen = null;
					// A zero handle means no parent, so the primary screen is used.
					if(parentHandle == System.IntPtr.Zero)
					{
						temp_parentScreen = Screen.PrimaryScreen;
					}
					else
					{
						temp_parentScreen = Screen.FromHandle(parentHandle) ;
					}
					
					// Centres the form on the chosen screen. A 1920x1080 screen at 0,0 with a
					// 528x429 form gives x = (1920-528)/2 = 696 and y = (1080-429)/2 = 325.
					temp_intX = temp_parentScreen.Bounds.Left + (temp_parentScreen.Bounds.Width - this.Width  ) / 2;
					temp_intY = temp_parentScreen.Bounds.Top + (temp_parentScreen.Bounds.Height - this.Height) / 2;
					this.Location = new System.Drawing.Point(temp_intX, temp_intY);
				}
			}
			catch (System.Exception error)
			{
				ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, 
					proc + "错误信息：" + error.Message);
			}
		}


		/// <summary>
		/// 方法
		///		恢复窗口的初始位置（Location）。
		///		自动获取主屏幕的位置，如果保存的位置不在此位置内，以此位置类自动调整。
		/// </summary>
		public void ResumeFormLocation()
		{
			const string proc = "恢复窗口的初始位置（Location）时出现错误！" ;

			try
			{
				//取得保存的窗口的X,Y坐标
				string temp_XName = this.ClassName + ".X";
				string temp_YName = this.ClassName + ".Y";

				string temp_X = AppSetting.GetAppSetingByName(temp_XName);
				string temp_Y = AppSetting.GetAppSetingByName(temp_YName);
				
				if(Microsoft.VisualBasic.Information.IsNumeric(temp_X) 
					&& Microsoft.VisualBasic.Information.IsNumeric(temp_Y))
				{
					int temp_intX;
					int temp_intY;
					temp_intX = Convert.ToInt32(temp_X);
					temp_intY = Convert.ToInt32(temp_Y);

					// Starts at 0 and takes the largest Right and Bottom over all screens. Two
					// 1920x1080 screens side by side give MaxRight 3840, so a saved X of 4000
					// becomes 3840 minus the form width.
					int temp_MaxRight = 0;
					int temp_MaxBottom = 0;
					foreach (Screen temp_Scr in Screen.AllScreens)
					{
						temp_MaxRight = Math.Max(temp_MaxRight, temp_Scr.Bounds.Right );
						temp_MaxBottom = Math.Max(temp_MaxBottom, temp_Scr.Bounds.Bottom );
					}
					
					// Negative coordinates are raised to 0. Coordinates past the far edge are
					// pulled back by the form's own width or height.
					if (temp_intX < 0)
					{
						temp_intX = 0 ;
					}
					if (temp_intX > temp_MaxRight)
					{
						temp_intX = temp_MaxRight - this.Width;
					}
					if (temp_intY < 0)
					{
						temp_intY = 0 ;
					}
					if (temp_intY > temp_MaxBottom)
					{
						temp_intY = temp_MaxBottom - this.Height ;
					}

					this.Location = new System.Drawing.Point(temp_intX, temp_intY);
				}
			}
			catch (System.Exception error)
			{
				ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, 
					proc + "错误信息：" + error.Message);
			}
		}

		/// <summary>
		/// 方法
		///		保存窗口的初始位置（Location）。
		/// </summary>
		public void SaveFormLocation()
		{
			const string proc = "保存窗口的初始位置（Location）时出现错误！" ;

			try
			{
				//保存窗口左上角的位置
				string temp_XName = this.ClassName + ".X";
				string temp_YName = this.ClassName + ".Y";

				// Values are stored as integer strings, so the IsNumeric check in the resume
				// methods accepts them on the next load.
				AppSetting.SaveAppSetting(temp_XName, this.Location.X.ToString() );
				AppSetting.SaveAppSetting(temp_YName, this.Location.Y.ToString() );
			}
			catch (System.Exception error)
			{
				ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, 
					proc + "错误信息：" + error.Message);
			}
		}

		/// <summary>
		/// 方法
		///		恢复窗口的大小（Size）。
		///		正常情况下只能在窗口边框时固定的情况下恢复。
		/// </summary>
		public void ResumeFormSize()
		{
			const string proc = "恢复窗口的大小（Size）时出现错误！" ;

			try
			{
				//取得保存的窗口的大小
				string temp_WName = this.ClassName + ".W";
				string temp_HName = this.ClassName + ".H";

				string temp_W = AppSetting.GetAppSetingByName(temp_WName);
				string temp_H = AppSetting.GetAppSetingByName(temp_HName);
				
				// Size is applied only to a Sizable form and only when both stored values are
				// numeric.
				if(this.FormBorderStyle == FormBorderStyle.Sizable 
					&& Microsoft.VisualBasic.Information.IsNumeric(temp_W) 
					&& Microsoft.VisualBasic.Information.IsNumeric(temp_H))
				{
					this.Size = new System.Drawing.Size(
						Convert.ToInt32(temp_W), Convert.ToInt32(temp_H) );
				}
			}
			catch (System.Exception error)
			{
				ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, 
					proc + "错误信息：" + error.Message);
			}
		}

		/// <summary>
		/// 方法
		///		保存窗口的大小（Size）。
		/// </summary>
		public void SaveFormSize()
		{
			const string proc = "保存窗口的大小（Size）时出现错误！" ;

			try
			{
				//保存窗口大小
				string temp_WName = this.ClassName + ".W";
				string temp_HName = this.ClassName + ".H";

				// Stores the current outer size, which ResumeFormSize later applies to Size.
				AppSetting.SaveAppSetting(temp_WName, this.Size.Width.ToString() );
				AppSetting.SaveAppSetting(temp_HName, this.Size.Height.ToString() );
			}
			catch (System.Exception error)
			{
				ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, 
					proc + "错误信息：" + error.Message);
			}
		}
	}
}
