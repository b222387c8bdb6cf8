using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using NordaTor.TMS.Common.AppException ;
using NordaTor.Utility;

namespace NordaTor.TMS.Common.Controls
{
	/// <summary>
	/// 说明：用于实现表格中的各种控件 时的算法的基类
	/// </summary>
	public abstract class BaseControl
	{
		//控件名称
		private string mName ;

		/// <summary>
		/// 字符型属性。控件名称。必须唯一，缺省是控件的类型名称
		/// </summary>
		public string Name
		{ 
			get { return mName; }
			set { mName = value; }
		}

		//控件名称的别名。该文件打开后，需要将各个控件转化为脚本、并替换该文件的内容。
		//被替换的便是控件名称的别名
		private string mAlias ;

		/// <summary>
		/// 获取或设置  控件名称的别名
		/// </summary>
		public string Alias
		{
			get { return mAlias; }
			set { mAlias = value; }
		}
		
		//控件类型的唯一标识。对于指定类型的控件，每次执行Create函数，该属性都是相同的。
		//对于不同类型的控件，属性值是不同的。TypeIdentity属性，用于保存复制时的源。
		protected string mTypeIdentity ;

		/// <summary>
		/// 只读字符型属性。控件类型标识。
		/// </summary>
		public string TypeIdentity
		{ 
			// Has no setter; only subclasses can fill the protected mTypeIdentity field, and the
			// constructor leaves it as an empty string.
			get { return mTypeIdentity; }
		}
		//控件是否在主视图内可见
		private bool mDisplay;

		/// <summary>
		/// 属性。控件是否在主视图内可见
		/// </summary>
		public bool Display
		{
			get { return mDisplay; }
			set { mDisplay = value ; }
		}

		//控件是否在预览时可见
		private bool mPreview;

		/// <summary>
		/// 属性。控件是否在预览时可见
		/// </summary>
		public bool Preview
		{
			get { return mPreview; }
			set { mPreview = value; }
		}
		//控件是否在打印时可见
		private bool mPrint;

		/// <summary>
		/// 属性。控件是否在打印时可见
		/// </summary>
		public bool Print
		{
			get { return mPrint; }
			set { mPrint = value; }
		}
		//控件是否被选中
		private bool mSelected;

		/// <summary>
		/// 属性。控件是否被选中
		/// </summary>
		public bool Selected
		{
			get { return mSelected; }
			set { mSelected = value; }
		}
		
		//控件是否是标准格式。
		//标准格式包括：1）控件名称的开头是单词“标准”;
		private bool mFormatStandard ;

		/// <summary>
		/// 属性。控件是否是标准格式(不允许繁华操作形上下左右移动，不允许编辑)
		/// </summary>
		public bool FormatStandard
		{
			get { return mFormatStandard ; }
			set { mFormatStandard = value; }
		}
		//边框颜色
		private Color mBorderColor ;

		/// <summary>
		/// 控件的边框颜色
		/// </summary>
		public Color BorderColor
		{
			get { return mBorderColor ; }
			set { mBorderColor = value; }
		}
		//边框宽度
        private int mBorderWidthP ;
		private decimal mBorderWidth ;
		
		/// <summary>
		/// 控件边框的宽度，0.1毫米为单位。
		/// </summary>
		public decimal BorderWidth
		{
			get { return mBorderWidth ; }
			set 
			{
				// The millimetre value is kept exactly as given, and the pixel width used for
				// drawing is derived from it on every assignment.
				mBorderWidth = value;
                // The pixel width is clamped to at least 1, so a zero or very small width still
                // gives a one-pixel border instead of an invisible one.
                mBorderWidthP = Math.Max(1, MTPHelper.MToP(mBorderWidth) );
			}
		}
        /// <summary>
        /// 控件边框的宽度，以像素为单位。
        /// </summary>
        protected int BorderWidthP
        {
            // This value is only refreshed by the BorderWidth setter and by ChangeDisplayRatio, so
            // writing mBorderWidth directly would leave it stale.
            get { return mBorderWidthP; }
        }

		//背景色
		private Color mBackColor ; 

		/// <summary>
		/// 获取或设置背景色
		/// </summary>
		public Color BackColor
		{
			// Both directions go through the virtual GetBackColor and SetBackColor methods, so a
			// subclass can keep its colour elsewhere and mBackColor is then only used by the base
			// implementations.
			get { return GetBackColor(); }
			set { SetBackColor(value); }
		}
		//是否透明
		private bool mTransparence ;

		/// <summary>
		/// 是否透明
		/// </summary>
		public bool Transparence
		{
			get { return mTransparence ; }
			set { mTransparence = value; }
		}
		/// <summary>
		/// 控件的控制点的数目
		/// </summary>
		protected virtual int HandleCount
		{
			// The base class reports zero handles, so DoDrawHandles draws nothing until a subclass
			// overrides this count.
			get { return 0 ; }
		}
		//标记上一次画笔颜色
		private static Color mLastUsedBorderColor ;  

		/// <summary>
		/// 上一次画笔颜色
		/// </summary>
		public static Color LastUsedBorderColor
		{ 
			// This static value is shared by all controls; Initialize copies it together with
			// LastUsedBorderWidth into a control's own border settings.
			get { return mLastUsedBorderColor ; }
			set { mLastUsedBorderColor = value; }
		}
		//标记上一次画笔宽度
		private static decimal mLastUsedBorderWidth ;  

		/// <summary>
		/// 上一次画笔宽度
		/// </summary>
		public static decimal LastUsedBorderWidth
		{ 
			get { return mLastUsedBorderWidth ; }
			set { mLastUsedBorderWidth = value; }
		}
		/// <summary>
		/// 控件是否允许输入数据。这里不是只读 属性
		/// </summary>
		protected bool mCanInputData ;

		/// <summary>
		/// 控件是否允许输入数据。这里不是只读 属性
		/// </summary>
		public bool CanInputData
		{ 
			// Has no public setter and the constructor never assigns mCanInputData, so it stays
			// false unless a subclass sets the protected field.
			get { return mCanInputData; }
		}

		//控件的矩形区域
		private Rectangle mRectangle ;

		/// <summary>
		/// 控件的矩形区域。是整数表示法（以像素为单位）
		/// </summary>
		public Rectangle Rectangle
		{
			// This integer rectangle is the only stored geometry; the X, Y, Width and Height
			// properties in millimetres are views over it.
			get { return mRectangle ; }
			set { mRectangle = value; }
		}

		/// <summary>
		/// 控件左边到电子表格的原点（电子表格左上角）的距离，以毫米为单位
		/// </summary>
		public virtual decimal X
		{
			// The getter converts the stored pixel value back with MTPHelper.PToM and passes it
			// through MathHelper.AdjustValueFor02, so a value read back can differ from the value
			// that was set.
			get { return MathHelper.AdjustValueFor02( MTPHelper.PToM( mRectangle.X ) ); }
			// MTPHelper.MToP returns a whole number of pixels, so any part of a millimetre value
			// below one pixel is lost when it is stored.
			set { mRectangle.X = MTPHelper.MToP( value ); }
		}

		/// <summary>
		/// 控件顶部到电子表格的原点（电子表格左上角）的距离，以毫米为单位
		/// </summary>
		public virtual decimal Y
		{
			get { return MathHelper.AdjustValueFor02( MTPHelper.PToM( mRectangle.Y ) ); }
			set { mRectangle.Y = MTPHelper.MToP( value ); }
		}

		/// <summary>
		/// 控件左边到右边的距离，以毫米为单位
		/// </summary>
		public virtual decimal Width
		{
			get { return MathHelper.AdjustValueFor02( MTPHelper.PToM( mRectangle.Width ) ); }
			set { mRectangle.Width = MTPHelper.MToP( value ); }
		}

		/// <summary>
		/// 控件顶部到底部的距离，以毫米为单位
		/// </summary>
		public virtual decimal Height
		{
			get { return MathHelper.AdjustValueFor02( MTPHelper.PToM( mRectangle.Height ) ); }
			set { mRectangle.Height = MTPHelper.MToP(value) ; }
		}

		/// <summary>
		/// 获取控件的以毫米为单位的矩形框
		/// </summary>
		protected RectangleF RectangleMM
		{
			get 
			{
				// The rectangle is built from the virtual millimetre properties rather than from
				// mRectangle, so any subclass override of X, Y, Width or Height is reflected here.
				return new RectangleF( Convert.ToSingle( this.X ), Convert.ToSingle( this.Y ), 
					Convert.ToSingle( this.Width ), Convert.ToSingle( this.Height ) ); 
			}
		}

		/// <summary>
		/// 控件是否被锁定（被锁定之后将不能编辑）
		/// </summary>
		protected bool mLocked ;

		/// <summary>
		/// 控件是否被锁定（被锁定之后将不能编辑）
		/// </summary>
		public bool Locked
		{ 
			get { return mLocked; }
			set { mLocked = value; }
		}

		//应用场合
		protected ApplicationTypes mApplicationType ;

		/// <summary>
		/// 属性。控件的应用场合。（默认是设计状态）
		/// </summary>
		public ApplicationTypes ApplicationType
		{
			get { return mApplicationType ; }
			set { mApplicationType = value ; }
		}

		//标签顺序
		private int mTabIndex ;

		/// <summary>
		/// 标签顺序。（我们这里一般用于录入数据时的，获取、失去焦点顺序）
		/// </summary>
		public int TabIndex
		{
			get { return mTabIndex;	}
			set { mTabIndex = value; }
		}
		//是否必须输入
		private bool mReadOnly ;

		/// <summary>
		/// 必须输入。（如果为真，则在操作员保存数据时，该字段不能为空）
		/// </summary>
		public bool ReadOnly
		{
			get { return mReadOnly;	}
			set { mReadOnly = value; }
		}

		//预览的显示比例（需要重新计算表格中各个控件的坐标）
		private decimal mPreDisplayRatio;
		/// <summary>
		/// 预览的显示比例
		/// 如果预览的显示比例发生了改变，相应会调用OnChangeDisplayRatio方法。再由该方法重新计算该类
		/// 的各个属性
		/// </summary>
		public decimal PreDisplayRatio
		{
			// ChangeDisplayRatio divides by this value and then replaces it, so it must hold the
			// ratio that currently applies before the first rescale.
			get { return mPreDisplayRatio ; }
			set { mPreDisplayRatio = value; }
		}
		//水平上边的对齐线
		private AlignLineControl mHAlignLineTop ;
		//水平下边的对齐线
		private AlignLineControl mHAlignLineBottom ;
		//垂直左边的对齐线
		private AlignLineControl mVAlignLineLeft ;
		//垂直右边的对齐线
		private AlignLineControl mVAlignLineRight ;

		/// <summary>
		/// 属性。控件上边框的对齐线
		/// </summary>
		public AlignLineControl HAlignLineTop
		{
			get { return mHAlignLineTop ; }
			set { mHAlignLineTop = value ; }
		}
		/// <summary>
		/// 属性。控件下边框的对齐线
		/// </summary>
		public AlignLineControl HAlignLineBottom
		{
			get { return mHAlignLineBottom ; }
			set { mHAlignLineBottom = value ; }
		}
		/// <summary>
		/// 属性。控件左边框的对齐线
		/// </summary>
		public AlignLineControl VAlignLineLeft
		{
			get { return mVAlignLineLeft ; }
			set { mVAlignLineLeft = value ; }
		}
		/// <summary>
		/// 属性。控件右边框的对齐线
		/// </summary>
		public AlignLineControl VAlignLineRight
		{
			get { return mVAlignLineRight ; }
			set { mVAlignLineRight = value ; }
		}
		
		//控件对象，是否可见（这个属性如果有问题，则设置下面的房屋顶就不会执行相应的功能-也就不会影响
		//ExpTreeView中的判断）
		private bool mVisible ;

		/// <summary>
		/// 属性。控件对象，是否可用（这个属性如果有问题，则设置下面的房屋顶就不会执行相应的功能-也就不会影响
		/// ExpTreeView中的判断）
		/// </summary>
		public bool Visible
		{
			get { return mVisible ; }
			set { mVisible = value; }
		}

		/// <summary>
		/// 获取控件类型名称
		/// </summary>
		public virtual string ControlTypeName
		{
			// Returns an empty string in the base class; ToString shows this value as the type
			// part of its summary.
			get { return "" ; }
		}

		/// <summary>
		/// 获取本类的名称
		/// </summary>
		private string ClassName
		{
			get { return "NordaTor.TMS.Common.Controls.BaseControl" ;}
		}

		/// <summary>
		/// 构造销毁的函数
		/// </summary>
		public BaseControl()
		{
			//参数的初始化
			mName = "";
			mAlias = "" ;
			mTypeIdentity = "" ;
			
			//选中
			mSelected = false;
			//标准格式化
			mFormatStandard = false ;
			
			mBorderColor = Color.Black ;
			// The width is set through the property, not the field, so that mBorderWidthP is also
			// computed when the object is built.
			this.BorderWidth = 0.2M ;		//0.1毫米为单位
			mBackColor =  Color.White ;
			mTransparence = false ;

			//控件的应用场合。（默认是设计状态）
			mLocked = false ;
			mDisplay = true ;
			mPreview = true ;
			mPrint = true ;
			mApplicationType = ApplicationTypes.Design ;
			
			//标签顺序
			mTabIndex = 0 ;
			//是否必须输入
			mReadOnly = true ;
			// The value -1 stays until PreDisplayRatio is assigned, and ChangeDisplayRatio would
			// otherwise divide by it.
			mPreDisplayRatio = -1 ;
			//控件是否可用
			mVisible = true ;
		}
		/// <summary>
		/// 静态的构造函数
		/// </summary>
		static BaseControl()
		{
			//标记上一次操作的时候，画笔颜色、宽度，背景色，方便一次性改变。初始化为默认值
			mLastUsedBorderColor = Color.Black ;
			mLastUsedBorderColor = Color.Black ;	//默认为画笔颜色，默认为黑色
			mLastUsedBorderWidth = 0.2M ;		//0.1毫米为单位
		}
		#region 控件类自身的GDI+绘图功能的函数（3个）
		/// <summary>
		/// 针对主视图区域的屏幕显示，绘制自身。
		/// </summary>
		/// <param name="drawRectangle">屏幕显示的 矩形区域</param>
		/// <param name="g">GDI图形对象</param>
		public void DrawForScreen_(Rectangle drawRectangle, Graphics g, bool drawPositionLine)
		{
            // Nothing is drawn unless both Visible and Display are true.
            if (Visible && Display)
            {
                try
                {
                    // Any exception from the subclass drawing is caught here and is not logged on
                    // this screen path, unlike the preview and print paths.
                    DoDrawForScreen_(drawRectangle, g, drawPositionLine);
                }
                catch
                {
                    try
                    {
                        // The fallback is a red outline with both diagonals. It has its own empty
                        // catch, so a failure while drawing the fallback is also swallowed.
                        g.DrawRectangle(Pens.Red, drawRectangle);
                        g.DrawLine(Pens.Red, drawRectangle.Left, drawRectangle.Top, drawRectangle.Right, drawRectangle.Bottom);
                        g.DrawLine(Pens.Red, drawRectangle.Right, drawRectangle.Top, drawRectangle.Left, drawRectangle.Bottom);
                    }
                    catch { }
                }
            }
		}
		/// <summary>
		/// 针对预览，绘制自身。此时也是用屏幕显示，只是与 针对屏幕显示 区域不同
		/// </summary>
		/// <param name="drawRectangle">打印、预览的显示矩形区域</param>
		/// <param name="g">GDI图形对象</param>
		public void DrawForPreview_(RectangleF drawRectangle, Graphics g)
		{
            // Preview drawing depends on Preview instead of Display, so a control can be hidden on
            // screen and still appear in the preview.
            if (Visible && Preview)
            {
                try
                {
                    DoDrawForPreview_(drawRectangle, g);
                }
                catch (Exception e)
                {
                    string s = "NordaTor.TMS.Common.Controls.DrawForPreview(RectangleF drawRectangle, Graphics g)在 针对打印、预览，绘制自身 时出现错误！";
                    // The failure is written to BaseAppInfo.ErrorLogFile before the placeholder is
                    // drawn.
                    ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, s + "\r\n错误信息：" + e.Message);

                    // This red crossed box has no inner try, so if drawing it fails the exception
                    // leaves the method.
                    g.DrawRectangle(Pens.Red, drawRectangle.X, drawRectangle.Y, drawRectangle.Width, drawRectangle.Height);
                    g.DrawLine(Pens.Red, drawRectangle.Left, drawRectangle.Top, drawRectangle.Right, drawRectangle.Bottom);
                    g.DrawLine(Pens.Red, drawRectangle.Right, drawRectangle.Top, drawRectangle.Left, drawRectangle.Bottom);
                }
            }
		}

		/// <summary>
		/// 针对 打印 ，绘制自身
		/// </summary>
		/// <param name="drawRectangle">打印、预览的显示矩形区域</param>
		/// <param name="g">GDI图形对象</param>
		public void DrawForPrint_(RectangleF drawRectangle, Graphics g)
		{
            // Print drawing is controlled by the Print flag and otherwise follows the same
            // log-then-placeholder path as preview.
            if (Visible && Print)
            {
                try
                {
                    // The subclass receives a floating-point rectangle here, while screen drawing
                    // passes an integer Rectangle.
                    DoDrawForPrint_(drawRectangle, g);
                }
                catch (Exception e)
                {
                    string s = "NordaTor.TMS.Common.Controls.DrawForPrint(RectangleF drawRectangle, Graphics g)在 针对打印、预览，绘制自身 时出现错误！";
                    ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, s + "\r\n错误信息：" + e.Message);

                    g.DrawRectangle(Pens.Red, drawRectangle.X, drawRectangle.Y, drawRectangle.Width, drawRectangle.Height);
                    g.DrawLine(Pens.Red, drawRectangle.Left, drawRectangle.Top, drawRectangle.Right, drawRectangle.Bottom);
                    g.DrawLine(Pens.Red, drawRectangle.Right, drawRectangle.Top, drawRectangle.Left, drawRectangle.Bottom);
                }
            }
		}

		/// <summary>
		/// 针对主视图内的控件显示，绘制自身
		/// </summary>
		/// <param name="drawRectangle">屏幕显示的 矩形区域</param>
		/// <param name="g">GDI图形对象</param>
		protected virtual void DoDrawForScreen_(Rectangle drawRectangle, Graphics g, bool drawPositionLine)
		{
			
		}
		/// <summary>
		/// 针对预览，绘制自身。此时也是用屏幕显示，只是与 针对屏幕显示 区域不同
		/// </summary>
		/// <param name="drawRectangle">打印、预览的显示矩形区域</param>
		/// <param name="g">GDI图形对象</param>
		protected virtual void DoDrawForPreview_(RectangleF drawRectangle, Graphics g)
		{
		
		}

		/// <summary>
		/// 针对 真正的打印，绘制自身
		/// </summary>
		/// <param name="drawRectangle">打印矩形区域</param>
		/// <param name="g">GDI图形对象</param>
		protected virtual void DoDrawForPrint_(RectangleF drawRectangle, Graphics g)
		{

		}
		#endregion
		/// <summary>
		/// 测试控件是否与笔刷重叠
		/// </summary>
		/// <param name="rectangle">橡皮筋矩形的屏幕表示</param>
		/// <returns>
		/// true--是
		/// false--否
		/// </returns>
		public bool IsIntersectsWith(Rectangle rectangle)
		{
			try
			{
				// The base IntersectsWith always returns false, so controls that do not override
				// it are never picked up by a rubber-band selection.
				return  IntersectsWith(rectangle) ;
			}
			catch(Exception e)
			{
				string s = ClassName + ".IsIntersectsWith(Rectangle rectangle)在 测试控件是否与一个矩形重叠 时出现错误！" ;
				ErrorLog.LogErrorInfo( BaseAppInfo.ErrorLogFile, s + "\r\n错误信息：" + e.Message ) ;

				TMSException l = new TMSException( s + "错误描述： " + e.Message ) ;
				throw l ;
			}
		}

		/// <summary>
		/// 以像素为单位移动对象
		/// </summary>
		/// <param name="deltaX">x轴位移（以像素为单位）</param>
		/// <param name="deltaY">y轴位移（以像素为单位）</param>
		public void Move(int deltaX, int deltaY)
		{
			try
			{
				// The base DoMove shifts mRectangle by whole pixels; any error is logged and
				// rethrown as a TMSException that carries only the message text.
				DoMove( deltaX, deltaY ) ;
			}
			catch(Exception e)
			{
				string s = ClassName + ".Move在 以像素为单位移动控件 时出现错误！" ;
				ErrorLog.LogErrorInfo( BaseAppInfo.ErrorLogFile, s + "\r\n错误信息：" + e.Message ) ;

				TMSException l = new TMSException( s + "错误描述： " + e.Message ) ;
				throw l ;
			}

		}
		/// <summary>
		/// 在控件的边框上绘制控制点
		/// </summary>
		/// <param name="g"></param>
		public void DrawHandles(Graphics g)
		{
			try
			{
				// DoDrawHandles catches and logs its own exceptions, so this wrapper only sees an
				// exception from an override that lets one escape.
				DoDrawHandles( g ) ;
			}
			catch(Exception e)
			{
				string s = ClassName + ".DrawHandles在 在边框上绘制控制点 时出现错误！" ;
				ErrorLog.LogErrorInfo( BaseAppInfo.ErrorLogFile, s + "\r\n错误信息：" + e.Message ) ;

				TMSException l= new TMSException( s + "错误描述： " + e.Message ) ;
				throw l ;
			}
		}
		/// <summary>
		/// 返回指定的控制点应当显示的鼠标光标
		/// </summary>
		/// <param name="handleNumber">控制点编号</param>
		/// <returns>控制点应当显示的鼠标光标</returns>
		public Cursor GetHandleCursor(int handleNumber)
		{
			try
			{
				// The base implementation returns Cursors.Default for every handle number.
				return GetSelfHandleCursor( handleNumber ) ;
			}
			catch(Exception e)
			{
				string s = ClassName + ".GetHandleCursor在 返回指定的控制点应当显示的鼠标光标 时出现错误！" ;
				ErrorLog.LogErrorInfo( BaseAppInfo.ErrorLogFile, s + "\r\n错误信息：" + e.Message ) ;

				TMSException l = new TMSException( s + "错误描述： " + e.Message ) ;
				throw l ;
			}
		}
		/// <summary>
		/// 移动指定控制点到指定位置
		/// </summary>
		/// <param name="point">要移动到的位置</param>
		/// <param name="handleNumber">控制点编号</param>
		public void MoveHandleTo(Point point, int handleNumber)
		{
			try
			{
				// The base DoMoveHandleTo does nothing, so handle dragging has no effect unless a
				// subclass overrides it.
				DoMoveHandleTo( point, handleNumber ) ;
			}
			catch(Exception e)
			{
				string s = ClassName + ".MoveHandleTo在 移动指定控制点到指定位置 时出现错误！" ;
				ErrorLog.LogErrorInfo( BaseAppInfo.ErrorLogFile, s + "\r\n错误信息：" + e.Message ) ;

				TMSException l = new TMSException( s + "错误描述： " + e.Message ) ;
				throw l ;
			}
		}
		/// <summary>
		/// 以相对位移来移动指定控制点到指定位置
		/// </summary>
		/// <param name="newX">新的x坐标值</param>
		/// <param name="newY">新的y坐标值</param>
		/// <param name="oldX">原来的x坐标值</param>
		/// <param name="oldY">原来的y坐标值</param>
		/// <param name="handleNumber">控制点编号</param>
		public void MoveHandleTo1(int newX, int newY, int oldX, int oldY, int handleNumber)
		{
			try
			{
				// Both the new and the old coordinates are passed on, so an override can work from
				// the offset between them instead of the absolute position.
				DoMoveHandleTo1( newX, newY, oldX, oldY, handleNumber ) ;
			}
			catch(Exception e)
			{
				string s = ClassName + ".MoveHandleTo1在 以相对位移来移动指定控制点到指定位置 时出现错误！" ;
				ErrorLog.LogErrorInfo( BaseAppInfo.ErrorLogFile, s + "\r\n错误信息：" + e.Message ) ;

				TMSException l = new TMSException( s + "错误描述： " + e.Message ) ;
				throw l ;
			}
		}
		/// <summary>
		/// 规格化控件
		/// </summary>
		public void Normalize()
		{
			try
			{
				// The base DoNormalize is empty, so calling Normalize on a control that does not
				// override it changes nothing.
				DoNormalize() ;
			}
			catch(Exception e)
			{
				string s = ClassName + ".Normalize在 规格化控件 时出现错误！" ;
				ErrorLog.LogErrorInfo( BaseAppInfo.ErrorLogFile, s + "\r\n错误信息：" + e.Message ) ;

				TMSException l = new TMSException( s + "错误描述： " + e.Message ) ;
				throw l ;
			}
		}
		/// <summary>
		/// 以毫米为单位调整控件大小
		/// </summary>
		public void SizeByMM(decimal deltaWidth, decimal deltaHeight)
		{
			try
			{
				// Each step reads the millimetre value from the pixel rectangle, adds the delta
				// and writes it back through MToP. For example, Width 20 mm plus deltaWidth 1.5 mm
				// is stored as the pixel equivalent of 21.5 mm.
				Width += deltaWidth ;
				Height += deltaHeight ;
			}
			catch(Exception e)
			{
				string s = ClassName + ".SizeByMM在 以毫米为单位调整控件大小 时出现错误！" ;
				ErrorLog.LogErrorInfo( BaseAppInfo.ErrorLogFile, s + "\r\n错误信息：" + e.Message ) ;

				TMSException l = new TMSException( s + "错误描述： " + e.Message ) ;
				throw l ;
			}
		}
        /// <summary>
        /// 测试指定的点，在控件的什么部分
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public int TestPointPosition(int x, int y)
        {
            try
            {
                // Both overloads send the point to DoTestPointPosition, which returns -1 in the
                // base class.
                return DoTestPointPosition( new Point( x,y ) );
            }
            catch (Exception e)
            {
                string s = ClassName + ".TestPointPosition在 测试指定的点，在控件的什么部分 时出现错误！";
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, s + "\r\n错误信息：" + e.Message);

                TMSException l = new TMSException(s + "错误描述： " + e.Message);
                throw l;
            }
        }

        /// <summary>
        /// 测试指定的点，在控件的什么部分
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        public int TestPointPosition(Point point)
        {
            try
            {
                return DoTestPointPosition(point);
            }
            catch (Exception e)
            {
                string s = ClassName + ".TestPointPosition在 测试指定的点，在控件的什么部分 时出现错误！";
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, s + "\r\n错误信息：" + e.Message);

                TMSException l = new TMSException(s + "错误描述： " + e.Message);
                throw l;
            }
        }
		/// <summary>
		/// 测试指定位置的点是否在控件内部
		/// </summary>
		/// <param name="x">要测试的点的x位置</param>
		/// <param name="y">要测试的点的y位置</param>
		/// <returns></returns>
		public bool TestPointInControl(int x, int y)
		{
			try
			{
				// The base PointInObject always returns false, so hit-testing only works for
				// subclasses that override it.
				return PointInObject( new Point( x, y ) ) ;
			}
			catch(Exception e)
			{
				string s = ClassName + ".TestPointInControl在 测试指定位置的点是否在控件内部 时出现错误！" ;
				ErrorLog.LogErrorInfo( BaseAppInfo.ErrorLogFile, s + "\r\n错误信息：" + e.Message ) ;

				TMSException l = new TMSException( s + "错误描述： " + e.Message ) ;
				throw l ;
			}
		}
		#region 子类控件必须重载的、表示控件功能的5个函数（包括4个动态函数、1个工厂方法）

		/// <summary>
		/// 控件特有方法。如果控件不重载该方法，则控制点颜色为白色。
		/// 返回指定控制点的颜色。
		/// </summary>
		/// <param name="handleNumber">控制点编号</param>
		/// <returns></returns>
		protected virtual Color GetHandleColor(int handleNumber )
		{
			// This colour is used for the solid fill or the hatch of every handle in
			// DoDrawHandles.
			return Color.White ;
		}

		/// <summary>
		/// 子类控件必须重载的方法
		/// </summary>
		/// <param name="handleNumber"></param>
		/// <returns></returns>
		public virtual Point GetHandle(int handleNumber)
		{
			// Point.Empty is (0, 0), so a subclass that reports handles without overriding this
			// would draw them all at the origin.
			return Point.Empty ;
		}

        /// <summary>
        /// 获取用于尺寸调整的控制点的编号。用于键盘微操作
        /// </summary>
        /// <returns></returns>
        public virtual int GetKeyboardSizeHanderNumber_H()
        {
            // These two methods have no default; calling either one on a control that does not
            // override it throws NotImplementedException.
            throw new NotImplementedException( "子类控件必须重写该方法。" ) ;
        }

        /// <summary>
        /// 获取用于尺寸调整的控制点的编号。用于键盘微操作
        /// </summary>
        /// <returns></returns>
        public virtual int GetKeyboardSizeHanderNumber_V()
        {
            throw new NotImplementedException( "子类控件必须重写该方法。" );
        }

		#endregion

		/// <summary>
		/// 获取指定控制点的区域
		/// </summary>
		/// 边长为5
		/// <param name="handleNumber">控制点编号</param>
		/// <returns>控制点的矩形区域</returns>
		protected Rectangle GetHandleRectangle(int handleNumber)
		{
			try
			{
				Point point = GetHandle(handleNumber) ;
				// The handle is a 5 by 5 pixel square centred on the handle point. For example,
				// point (10, 20) gives the rectangle (8, 18, 5, 5), which covers x from 8 to 12
				// and y from 18 to 22.
				return new Rectangle( point.X - 2, point.Y - 2, 5, 5 ) ;
			}
			catch(Exception e)
			{
				string s = ClassName + ".GetHandleRectangle在 获取指定控制点的区域 时出现错误！" ;
				ErrorLog.LogErrorInfo( BaseAppInfo.ErrorLogFile, s + "\r\n错误信息：" + e.Message ) ;

				TMSException l = new TMSException( s + "错误描述： " + e.Message ) ;
				throw l ;
			}
		}
		#region 控制点和位置测试

		/// <summary>
		/// 在控件的边框上绘制控制点
		/// </summary>
		/// <param name="g"></param>
		protected virtual void DoDrawHandles(Graphics g)
		{
			try
			{
				// Handles are drawn only for a selected control.
				if( Selected == false ) return ;
			
				Color color ;
				SolidBrush brush = null ;
				RectangleF rectangle ;
			
				// Handle numbers run from 1 to HandleCount inclusive, so GetHandle and
				// GetHandleColor are never asked for handle 0.
				for( int i = 1 ; i <= HandleCount ; i++ ) 
				{
					rectangle = GetHandleRectangle( i ) ;
					color = GetHandleColor( i ) ;
					
					// The Locked style is checked first, so a control that is both locked and in
					// standard format is drawn with the locked style.
					if( Locked == true )
					{
						//控制点类型1
						g.DrawRectangle( Pens.Black,
							rectangle.X, rectangle.Y, 
							rectangle.Width, rectangle.Height ) ;
						
						//控制点类型2
						g.DrawLine( Pens.Black, 
							rectangle.X + 1, rectangle.Y - 2, 
							rectangle.X + 1, rectangle.Y ) ;
						// Besides the outlined square, the locked style draws two short vertical
						// strokes rising above its top edge and a horizontal stroke joining them
						// just above.
						g.DrawLine( Pens.Black, 
							rectangle.Right - 1, rectangle.Y - 2, 
							rectangle.Right - 1, rectangle.Y ) ;
						g.DrawLine( Pens.Black, 
							rectangle.X + 2, rectangle.Y - 3, 
							rectangle.Right - 2, rectangle.Y - 3  ) ;

						//控制点类型3
						rectangle.Offset( 1, 1 ) ;
						// The fill rectangle is shifted by one pixel and shrunk by one, so the
						// colour is drawn inside the black outline and does not cover it.
						rectangle.Width -= 1 ;
						rectangle.Height -= 1 ;
						brush = new SolidBrush( color ) ;
						g.FillRectangle( brush, rectangle ) ;
						brush.Dispose() ;
					}
					else if( mFormatStandard == true )
					{
						//控制点类型1
						g.DrawRectangle( Pens.Black,
							rectangle.X, rectangle.Y, 
							rectangle.Width, rectangle.Height ) ;

						//控制点类型3
						rectangle.Offset( 1, 1 ) ;
						rectangle.Width -= 1 ;
						rectangle.Height -= 1 ;
						brush = new SolidBrush( color ) ;
						g.FillRectangle( brush, rectangle ) ;
						brush.Dispose() ;
					}
					else
					{
						//控制点类型4
						HatchBrush hatchBrush = new HatchBrush( 
							HatchStyle.Percent50, color ) ;
						// An unlocked, non-standard control gets a 50% hatch in the handle colour
						// with no outline.
						g.FillRectangle( hatchBrush, 
							rectangle.X, rectangle.Y, 
							rectangle.Width, rectangle.Height ) ;
						hatchBrush.Dispose() ;
					}
				}
			}
			catch(Exception e)
			{
				string s = ClassName + ".DoDrawHandles在 在边框上绘制控制点 时出现错误！" ;
				// Errors here are logged but not rethrown, so a failure while drawing one handle
				// stops the remaining handles without reaching the caller.
				ErrorLog.LogErrorInfo( BaseAppInfo.ErrorLogFile, s + "\r\n错误信息：" + e.Message ) ;
			}
		}

		/// <summary>
		/// 子类控件必须重载的方法
		/// </summary>
		/// <param name="point">点</param>
		/// <returns></returns>
		protected virtual int DoTestPointPosition(Point point)
		{
			// -1 is the base answer for a point test; subclasses return their own position codes.
			return -1 ;
		}
		/// <summary>
		/// 子类控件必须重载的方法
		/// </summary>
		/// <param name="point">点</param>
		/// <returns></returns>
		protected virtual bool PointInObject(Point point)
		{
			return false ;
		}
		/// <summary>
		/// 子类控件必须重载的方法
		/// </summary>
		/// <param name="handleNumber">基本控件类的控制点编号</param>
		/// <returns></returns>
		protected virtual Cursor GetSelfHandleCursor(int handleNumber)
		{
			return Cursors.Default ;
		}
		#endregion
		#region 子类控件必须重载的、实现控件功能的5三个动态函数
		/// <summary>
		/// 测试控件是否与 矩形区域 重叠。子类大多必须重载它
		/// </summary>
		/// <param name="rectangle">矩形区域</param>
		/// <returns></returns>
		protected virtual bool IntersectsWith(Rectangle rectangle)
		{
			return false ;
		}

		/// <summary>
		/// 以像素为单位移动对象
		/// </summary>
		/// <param name="deltaX">x轴位移（以像素为单位）</param>
		/// <param name="deltaY">y轴位移（以像素为单位）</param>
		protected virtual void DoMove(int deltaX, int deltaY)
		{
			// Only the position changes; the width, height and alignment lines are left as they
			// are.
			mRectangle.X += deltaX ;
			mRectangle.Y += deltaY ;
		}
		/// <summary>
		/// 基本控件类的方法
		/// </summary>
		/// <param name="point">要移动到的位置</param>
		/// <param name="handleNumber">失去控制点以后的编号</param>
		protected virtual void DoMoveHandleTo(Point point, int handleNumber)
		{
			//基本控件类的方法为空，不做任何操作
		}
		/// <summary>
		/// 基本控件类的方法
		/// </summary>
		/// <param name="newX">新的x坐标值</param>
		/// <param name="newY">新的y坐标值</param>
		/// <param name="oldX">原来的x坐标值</param>
		/// <param name="oldY">原来的y坐标值</param>
		/// <param name="handleNumber">控制点编号</param>
		protected virtual void DoMoveHandleTo1(int newX, int newY, int oldX, int oldY, int handleNumber)
		{
			//基本控件类的方法为空，不做任何操作
		}

		/// <summary>
		/// 基本控件类的方法
		/// </summary>
		protected virtual void DoNormalize()
		{
			//基本控件类的方法为空，不做任何操作
		}
		#endregion
		/// <summary>
		/// 用上一次使用的画笔颜色、宽度初始化边框
		/// </summary>
		protected void Initialize()
		{
			//边框颜色
			mBorderColor = LastUsedBorderColor ;
			//边框宽度
			this.BorderWidth = LastUsedBorderWidth ;
		}

		/// <summary>
		/// 子类（如表格控件）必须重载的。用于获取背景色
		/// </summary>
		/// <returns></returns>
		protected virtual Color GetBackColor()
		{
			// This is only the default; a subclass that overrides it can ignore mBackColor
			// completely.
			return mBackColor ;
		}

		/// <summary>
		/// 子类（如表格控件）必须重载的。用于设置背景色
		/// </summary>
		/// <param name="value"></param>
		protected virtual void SetBackColor( Color value )
		{
			mBackColor = value ;
		}
		/// <summary>
		/// 改变显示比例
		/// </summary>
		/// <param name="newRatio">新的显示比例</param>
		public void ChangeDisplayRatio(decimal newRatio)
		{
			try
			{
				// Each coordinate is multiplied by newRatio divided by the stored ratio, and
				// Convert.ToInt32 then rounds the decimal result to a whole pixel. For example, X
				// = 100 with a stored ratio of 1 and a new ratio of 1.5 becomes 150. A stored
				// ratio of 0 throws, and the error is rethrown as a TMSException.
				mRectangle.X = Convert.ToInt32( mRectangle.X * ( newRatio / mPreDisplayRatio ) );
				mRectangle.Y = Convert.ToInt32( mRectangle.Y * ( newRatio / mPreDisplayRatio ) );
				mRectangle.Width = Convert.ToInt32( mRectangle.Width * ( newRatio / mPreDisplayRatio ) );
				mRectangle.Height = Convert.ToInt32( mRectangle.Height * ( newRatio / mPreDisplayRatio ) );

				// 边框宽度最少为1像素
                mBorderWidthP = Math.Max(1, MTPHelper.MToP(mBorderWidth));

				
				// The hook runs after the rectangle has been rescaled but before the stored ratio
				// is replaced, so an override receives both the new and the previous ratio. If it
				// throws, the rectangle stays scaled while mPreDisplayRatio keeps its old value.
				OnChangedDisplayRatio( newRatio, mPreDisplayRatio ) ;

				// Storing the new ratio here makes it the divisor for the next call.
				mPreDisplayRatio = newRatio ;
			}
			catch(Exception e)
			{
				string s = ClassName + ".ChangeDisplayRatio在 改变显示比例 时出现错误！" ;
				ErrorLog.LogErrorInfo( BaseAppInfo.ErrorLogFile, s + "\r\n错误信息：" + e.Message ) ;

				TMSException l = new TMSException( s + "错误描述： " + e.Message ) ;
				throw l ;
			}
		}

		/// <summary>
		/// 当控件的显示比例改变之后，控件的坐标已经改变了，为了控件的其它属性适配改变了的坐标，需要重载
		/// 该方法，以便使控件的显示状态正常。在子类控件中，必须重载该方法
		/// </summary>
		/// <param name="newRatio">控件新的显示比例</param>
		/// <param name="preRatio">控件改变之前的显示比例</param>
		protected virtual void OnChangedDisplayRatio( decimal newRatio, decimal preRatio )
		{
		}

		/// <summary>
		/// 改写ToString，返回控件的摘要信息。在TMS.Design.ControlPropertyForm中将更新属性窗口的标题区的时候被调用
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			// ControlTypeName is empty in the base class, so a base-only control shows just its
			// name after the type label.
			return string.Format( "控件类型：{0} 控件名称：{1}", 
				ControlTypeName, Name ) ;
		}
	}

}
