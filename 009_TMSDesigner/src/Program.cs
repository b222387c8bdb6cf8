/*
 * Starts the designer desktop application. It initializes application info, takes the first
 * command-line argument as the startup file only if that file exists, and hooks a handler that
 * logs and reports unhandled UI-thread exceptions. It then runs the main form under its controller
 * and saves application info when the form closes.
 */
using NordaTor.TMS.Common;
using NordaTor.TMS.Design;
using NordaTor.TMS.Design.Forms;
using NordaTor.TMS.Design.UIController;
using System;
using System.Windows.Forms;
using System.Threading;

namespace NordaTor.TMS.DesignStart
{
    /// <summary>
    /// 定制器应用程序主入口类
    /// </summary>
    static class Program
    {
        /// <summary>
        /// 应用程序主入口方法。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Both rendering settings must be applied before any window is created;
            // SetCompatibleTextRenderingDefault throws if a window already exists.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            DesignAppInfo.InitlizeAppInfo();//初始化应用程序基础信息
            DesignAppInfo.StartType = StartTypes.Normal;//设置启动方式为正常启动
            Utility.MsgHelper.SetMsgTitle(BaseAppInfo.ApplicationTitle);//设置消息对话框的标题

            // An empty DefaultFileName means no startup file. A missing path such as "x.tms" also
            // falls back to empty, and arguments after the first are ignored.
            if (args.Length == 0)
            {
                DesignAppInfo.DefaultFileName = "";
            }
            else
            {
                if (System.IO.File.Exists(args[0]))
                {
                    DesignAppInfo.DefaultFileName = args[0];
                }
                else
                {
                    DesignAppInfo.DefaultFileName = "";
                }
            }         

            //启动UI线程未知且未被处理的异常事件，当出现该事件的时候进行处理。
            Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
            //创建主窗体
            MainForm mainForm = new MainForm();
            mainForm.Closed += new EventHandler(mainForm_Closed);//添加窗体关闭时候的事件处理方法
            // The controller instance is not stored; constructing it with the form is its only use
            // here.
            new MainFormController(mainForm);
            // Blocks until the main form closes, so mainForm_Closed runs before Main returns.
            Application.Run(mainForm);
        }

        /// <summary>
        /// 当应用程序各个线程出现未知异常且没有处理的时候，进行处理
        /// </summary>
        static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            // Only the exception message is logged, not its stack trace. Because this handler
            // takes the event, the application keeps running after the dialog.
            Utility.ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, "系统出现未知线程异常！" + e.Exception.Message);
            Utility.MsgHelper.ShowErrorMsg(null, "系统出现未知线程异常！请查看错误日志或与开发人员联系。");
        }

        /// <summary>
        /// 当主窗体关闭的时候执行的方法。保存应用程序信息。
        /// </summary>
        static void mainForm_Closed(object sender, EventArgs e)
        {
            DesignAppInfo.SaveAppInfoToFile();//保存应用程序信息
        }
    }
}
