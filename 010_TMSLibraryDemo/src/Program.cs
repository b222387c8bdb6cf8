/*
 * Starts the demo application: it enables visual styles, configures MsgHelper, attaches a handler
 * for unhandled UI-thread exceptions and runs MainDemoForm as the main form. The handler shows the
 * exception message in an error box, and the message loop keeps running.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace NordaTor.TMS.LibraryDemo
{
    /// <summary>
    /// 票据开发库演示程序主入口类
    /// </summary>
    static class Program
    {
        /// <summary>
        /// 应用程序主入口方法。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // This must be called before any window is created, or it throws
            // InvalidOperationException.
            Application.SetCompatibleTextRenderingDefault(false);
            NordaTor.Utility.MsgHelper.SetMsgTitle("票据开发库演示程序");//设置消息对话框的标题

            //启动UI线程未知且未被处理的异常事件，当出现该事件的时候进行处理。
            Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
            Application.Run(new MainDemoForm());
        }

        /// <summary>
        /// 当应用程序各个线程出现未知异常且没有处理的时候，进行处理
        /// </summary>
        static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            NordaTor.Utility.MsgHelper.ShowErrorMsg(null, "系统出现未知线程异常！\r\n\r\n错误信息：" + e.Exception.Message);
        }
    }
}
