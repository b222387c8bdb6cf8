using System.Windows.Forms;
using NordaTor.TMS.Design.DesignArea;


namespace NordaTor.TMS.Design.ControlTools
{
	/// <summary>
	/// 控件工具类的虚基类
	/// </summary>
	public abstract class BaseTool
	{
		/// <summary>
		/// 对控件面板的鼠标按下事件进行处理
		/// </summary>
		/// <param name="controlPanel">控件面板</param>
		/// <param name="e">鼠标事件</param>
		public void DoMouseDown(ControlPanel controlPanel, MouseEventArgs e)
		{
			// Each public Do method only forwards to its protected virtual On hook. The panel
			// calls the Do methods, and a tool overrides only the hooks it needs.
			OnMouseDown(controlPanel, e);
		}

		/// <summary>
		/// 对控件面板的鼠标移动事件进行处理
		/// </summary>
		/// <param name="controlPanel">控件面板</param>
		/// <param name="e">鼠标事件</param>
		public void DoMouseMove(ControlPanel controlPanel, MouseEventArgs e)
		{
			// The default hooks do nothing, so an event the tool does not override is ignored.
			OnMouseMove(controlPanel, e);
		}

		/// <summary>
		/// 对控件面板的鼠标放开事件进行处理
		/// </summary>
		/// <param name="controlPanel">控件面板</param>
		/// <param name="e">鼠标事件</param>
		public void DoMouseUp(ControlPanel controlPanel, MouseEventArgs e)
		{
			// The mouse-up handling is entirely up to the derived tool.
			OnMouseUp(controlPanel, e);
		}

		/// <summary>
		/// 对控件工具类的失活事件进行处理
		/// </summary>
		/// <param name="controlPanel">控件面板</param>
		public void DoDeactive(ControlPanel controlPanel)
		{
			// This is called when the tool stops being the active tool. Override it to drop any
			// drag or selection state the tool keeps.
			OnDeactive(controlPanel);
		}

        /// <summary>
        /// 对控件的Leave事件进行处理
        /// </summary>
        /// <param name="controlPanel">控件面板</param>
		public void DoMouseLeave(ControlPanel controlPanel)
		{
			// This runs when the pointer leaves the panel, so a tool can end any hover or drag
			// feedback here.
			OnMouseLeave(controlPanel);
		}

        /// <summary>
        /// 对控件面板上的键按下事件进行处理
        /// </summary>
        /// <param name="controlPanel">控件面板</param>
        /// <param name="e">键盘事件</param>
        public void DoKeyDown(ControlPanel controlPanel, KeyEventArgs e)
        {
            OnKeyDown(controlPanel, e);
        }

        /// <summary>
        /// 对控件面板上的键点击事件进行处理
        /// </summary>
        /// <param name="controlPanel">控件面板</param>
        /// <param name="keys">键</param>
        public void DoKeyPress(ControlPanel controlPanel, Keys keys)
        {
            // The hook receives only the Keys value, not the full event arguments.
            OnKeyPress(controlPanel, keys);
        }

        /// <summary>
        /// 对控件面板上的键弹起事件进行处理
        /// </summary>
        /// <param name="controlPanel">控件面板</param>
        /// <param name="e">键盘事件</param>
        public void DoKeyUp(ControlPanel controlPanel, KeyEventArgs e)
        {
            // Key handling follows the same forwarding pattern as the mouse events.
            OnKeyUp(controlPanel, e);
        }

		/// <summary>
		/// 具体的鼠标按下事件处理
		/// </summary>
		/// <param name="controlPanel">控件面板</param>
		/// <param name="e">鼠标事件</param>
		protected virtual void OnMouseDown(ControlPanel controlPanel, MouseEventArgs e)
		{
		}

		/// <summary>
		/// 具体的鼠标移动事件处理
		/// </summary>
		/// <param name="controlPanel">控件面板</param>
		/// <param name="e">鼠标事件</param>
		protected virtual void OnMouseMove(ControlPanel controlPanel, MouseEventArgs e)
		{
		}

		/// <summary>
		/// 具体的鼠标放开事件处理
		/// </summary>
		/// <param name="controlPanel">控件面板</param>
		/// <param name="e">鼠标事件</param>
		protected virtual void OnMouseUp(ControlPanel controlPanel, MouseEventArgs e)
		{
		}

		/// <summary>
		/// 具体的控件工具类的失活事件处理
		/// </summary>
		/// <param name="controlPanel">控件面板</param>
		protected virtual void OnDeactive(ControlPanel controlPanel)
		{
		}

        /// <summary>
        /// 具体的控件面板上的鼠标移开事件处理
        /// </summary>
        /// <param name="controlPanel">控件面板</param>
		protected virtual void OnMouseLeave(ControlPanel controlPanel)
		{	
		}

        /// <summary>
        /// 具体的控件面板上的鼠标双击事件处理
        /// </summary>
        /// <param name="controlPanel">控件面板</param>
        /// <param name="x">X坐标</param>
        /// <param name="y">Y坐标</param>
        protected virtual void OnMouseDoubleClick(ControlPanel controlPanel, int x, int y)
        {
            
        }

        /// <summary>
        /// 具体的控件面板上的键按下事件
        /// </summary>
        /// <param name="controlPanel">控件面板</param>
        /// <param name="e">键盘事件</param>
        protected virtual void OnKeyDown(ControlPanel controlPanel, KeyEventArgs e)
        {
        }

        /// <summary>
        /// 具体的控件面板上的键点击事件
        /// </summary>
        /// <param name="controlPanel">控件面板</param>
        /// <param name="keys">键</param>
        protected virtual void OnKeyPress(ControlPanel controlPanel, Keys keys)
        {
        }

        /// <summary>
        /// 具体的控件面板上的键弹起事件
        /// </summary>
        /// <param name="controlPanel">控件面板</param>
        /// <param name="e">键盘事件</param>
        protected virtual void OnKeyUp(ControlPanel controlPanel, KeyEventArgs e)
        {
        }
	}
}
