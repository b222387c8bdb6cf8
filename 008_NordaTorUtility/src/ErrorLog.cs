/*
 * Static helpers that append formatted, timestamped records to a text log file and that can mail
 * the file's contents. Each writer builds a block of text in a StringBuilder, makes sure the file
 * exists, recreates it empty once it passes 3 MB, then appends the block, and reports failure by
 * returning false instead of throwing. SendErrorLogFileToEMail first probes the mail host through
 * the nested TestInternetState class, then reads the whole log and hands it to SendErrorMail.
 * Failures along that path are written back into the same log file and shown to the user with
 * MsgHelper.
 */
using System;
using System.Collections;
using System.Text;
using System.Reflection;
using System.IO;
using System.Web.Mail;
using System.Net;
using System.Net.Sockets;
using System.Data;
using System.Windows.Forms;


namespace NordaTor.Utility
{
    /// <summary>
    /// 错误日志记录工具类。
    /// </summary>
    public class ErrorLog
    {
        /// <summary>
        /// All members are static, and this private constructor keeps the class from being
        /// instantiated.
        /// </summary>
        private ErrorLog()
        {
        }

        /// <summary>
        /// 记录错误信息到错误日志文件中
        /// </summary>
        /// <param name="logFileName">日志文件名</param>
        /// <param name="message">显示给用户的提示信息</param>
        /// <returns></returns>
        public static bool LogErrorInfo(string logFileName, string message)
        {
            // This stays true unless the catch block runs.
            bool mNormal = true;
            try
            {
                StringBuilder mMessage = new StringBuilder();
                // This overload has no exception to take a position code from, so the header slot
                // gets fixed placeholder text.
                mMessage.Append("\r\n\r\n******************************************* 错误位置代码：");
                mMessage.Append("无      ");
                mMessage.Append(" *****************************************\r\n");
                mMessage.Append("* 时间：");
                mMessage.Append(DateTime.Now.ToShortDateString());
                mMessage.Append(" ");
                mMessage.Append(DateTime.Now.ToShortTimeString());
                mMessage.Append(" ");
                mMessage.Append("程序版本：");
                // Any exception in this or a later step lands in the catch block and makes the
                // method return false.
                mMessage.Append(Assembly.GetEntryAssembly().GetName().Version.ToString());
                mMessage.Append(" ");
                mMessage.Append("数据库版本：");
                mMessage.Append("\r\n* \r\n* ");
                // Each line break in message is followed by "* " so that multi-line text keeps the
                // star margin. Example: "a\r\nb" is written as "a\r\n* b".
                mMessage.Append(message.Replace("\r\n", "\r\n* ") + "\r\n");
                
                mMessage.Append("\r\n************************************************************************************************************");

                string mErrorLogFileName = logFileName;
                FileInfo mErrorLogFile = new FileInfo(mErrorLogFileName);
                // The file is created and closed at once, so the StreamWriter below is the only
                // open handle on it.
                if (!mErrorLogFile.Exists)
                {
                    FileStream mTempStream = mErrorLogFile.Create();
                    mTempStream.Close();
                }
                else if (mErrorLogFile.Length > 1024 * 1024 * 3)//如果文件大于3M;直接删除
                {
                    // The threshold is 3 × 1024 × 1024 = 3,145,728 bytes. Older records are
                    // discarded rather than kept in a second file.
                    mErrorLogFile.Delete();
                    FileStream mTempStream = mErrorLogFile.Create();
                    mTempStream.Close();
                }
                // Passing true for append adds the block at the end of the file. Write adds no
                // trailing newline; blocks stay apart because each one starts with "\r\n\r\n".
                StreamWriter mStreamWriter = new StreamWriter(mErrorLogFileName, true);
                mStreamWriter.Write(mMessage.ToString());
                mStreamWriter.Flush();
                mStreamWriter.Close();
                mNormal = true;
            }
            catch
            {
                // Any failure, such as a bad path, missing permission or a null message, turns
                // into false; callers never see an exception.
                mNormal = false;
            }
            return mNormal;
        }

        /// <summary>
        /// 记录异常信息到错误日志文件中
        /// </summary>
        /// <param name="logFileName">日志文件名</param>
        /// <param name="message">显示给用户的提示信息</param>
        /// <param name="exception">业务逻辑层抛出来的异常信息</param>
        /// <returns></returns>
        public static bool LogErrorInfo(string logFileName, string message, HXBaseException exception)
        {
            bool mNormal = true;
            try
            {
                // The layout matches the two-argument overload, plus sections for the exception's
                // position code, its parameter list, its message and its additional lines. With a
                // null exception each of these sections prints the placeholder text.
                StringBuilder mMessage = new StringBuilder();
                mMessage.Append("\r\n\r\n******************************************* 错误位置代码：");
                if (exception != null)
                {
                    // Whatever the exception carries in ErrorPositionCode fills the header slot.
                    mMessage.Append(exception.ErrorPositionCode);
                }
                else
                {
                    mMessage.Append("无      ");
                }
                mMessage.Append(" *******************************************\r\n");
                mMessage.Append("* 时间：");
                mMessage.Append(DateTime.Now.ToShortDateString());
                mMessage.Append(" ");
                mMessage.Append(DateTime.Now.ToShortTimeString());
                mMessage.Append(" ");
                mMessage.Append("程序版本：");
                mMessage.Append(Assembly.GetEntryAssembly().GetName().Version.ToString());
                mMessage.Append(" ");
                mMessage.Append("数据库版本：");
                mMessage.Append("\r\n* \r\n* ");
                mMessage.Append("显示给用户的提示信息：");
                // A null message makes Replace throw, and the method then returns false without
                // writing anything.
                mMessage.Append(message.Replace("\r\n", "\r\n* "));
                mMessage.Append("\r\n");

                mMessage.Append("*\r\n");
                mMessage.Append("* 最底层出错函数的参数信息：\r\n");
                if (exception == null)
                {
                    mMessage.Append("*     无\r\n");
                }
                else if (exception.ParameterInfo == null)
                {
                    mMessage.Append("*     无\r\n");
                }
                else
                {
                    // ParameterInfo is enumerated as DictionaryEntry items, so it must be a
                    // dictionary-style collection. Each entry writes a name line and then a value
                    // line, in the collection's enumeration order.
                    foreach (DictionaryEntry de in exception.ParameterInfo)
                    {
                        mMessage.Append("*     参数名称：");
                        mMessage.Append(de.Key);
                        mMessage.Append("\r\n");
                        mMessage.Append("*     参数值：");
                        mMessage.Append(de.Value);
                        mMessage.Append("\r\n");
                    }
                }

                mMessage.Append("*\r\n");
                if (exception == null)
                {
                    mMessage.Append("* 异常信息：无\r\n");
                }
                else
                {
                    mMessage.Append("* 异常信息：");
                    // The exception's own message is re-indented with "* " after each line break,
                    // the same way as the user message.
                    mMessage.Append(exception.Message.Replace("\r\n", "\r\n* "));
                    mMessage.Append("\r\n");
                }

                mMessage.Append("*\r\n");
                mMessage.Append("* 附加信息：（一般按照调用层次，由下向上）\r\n");

                int count;
                if (exception == null)
                {
                    mMessage.Append("*     无\r\n");
                }
                else if (exception.AddtionalInfo == null)
                {
                    mMessage.Append("*     无\r\n");
                }
                else if (mMessage.Length == 0)
                {
                    mMessage.Append("*     无\r\n");
                }
                else
                {
                    // AddtionalInfo is read by index up to Count. Each item's ToString goes on its
                    // own "*     " line, in index order.
                    for (count = 0; count < exception.AddtionalInfo.Count; count++)
                    {
                        mMessage.Append("*     " + exception.AddtionalInfo[count].ToString().Replace("\r\n", "\r\n* "));
                        mMessage.Append("\r\n");
                    }

                }
                mMessage.Append("************************************************************************************************************\r\n");

                string mErrorLogFileName = logFileName;
                FileInfo mErrorLogFile = new FileInfo(mErrorLogFileName);
                if (!mErrorLogFile.Exists)
                {
                    FileStream mTempStream = mErrorLogFile.Create();
                    mTempStream.Close();
                }
                else if (mErrorLogFile.Length > 1024 * 1024 * 3)//如果文件大于3M;直接删除
                {
                    mErrorLogFile.Delete();
                    FileStream mTempStream = mErrorLogFile.Create();
                    mTempStream.Close();
                }
                StreamWriter mStreamWriter = new StreamWriter(mErrorLogFileName, true);
                // Unlike the two-argument overload, WriteLine adds a line break after the block.
                mStreamWriter.WriteLine(mMessage.ToString());
                mStreamWriter.Flush();
                mStreamWriter.Close();
                mNormal = true;
            }
            catch
            {
                mNormal = false;
            }
            return mNormal;
        }

        /// <summary>
        /// 发送错误日志文件到邮箱
        /// </summary>
        /// <param name="logFileName">错误日志文件名</param>
        public static void SendErrorLogFileToEMail(IWin32Window ownerFrom, string logFileName)
        {
            //获取日志文件内容
            StringBuilder mLogInfo = null;
            string mToMailAddress = "";
            string mSmtpServer = "";
            try
            {
                // The probe returns -1 if it hit an error, 0 for a reply longer than 100
                // characters, 1 for a shorter reply and 2 when no socket could connect. It talks
                // HTTP to port 80 of the mail host.
                int mScaneResult = TestInternetState.TestConnectToMailServer("mail.errorlog.example", 80, logFileName);
                // A result of -1 stops here. A result of 1 asks the user and stops only on Cancel.
                // A result of 2 shows a message and then carries on with the send. A result of 0
                // matches no case and carries on silently.
                switch (mScaneResult)
                {
                    case -1:
                        MsgHelper.ShowExclamationMsg(ownerFrom, "测试连接邮件服务器时出现错误！");
                        return;
                    case 1:
                        if (MsgHelper.ShowQuestionMsg(ownerFrom, "网络状况不稳定，邮件可能会发送失败，继续吗？") == DialogResult.Cancel)
                        {
                            return;
                        }
                        break;
                    case 2:
                        MsgHelper.ShowExclamationMsg(ownerFrom, "无法连接邮件服务器！");
                        break;
                }
                
                mToMailAddress = "support@errorlog.example";
                mSmtpServer = "mail.errorlog.example";
                // The file's existence is checked only after the network probe, so a missing log
                // is reported after the probe has already run.
                if (!File.Exists(logFileName))
                {
                    MsgHelper.ShowInformationMsg(ownerFrom, "错误日志文件不存在！");
                    return;
                }
                mLogInfo = new StringBuilder();
                // ReadLine strips line endings, and each line gets "\r\n" appended again, so the
                // mail body ends every line with CRLF whatever the file used.
                using (StreamReader mStreamReader = new StreamReader(logFileName))
                {
                    string mTempStr = null;
                    while ((mTempStr = mStreamReader.ReadLine()) != null)
                    {
                        mLogInfo.Append(mTempStr);
                        mLogInfo.Append("\r\n");
                    }
                }
            }
            catch (Exception error)
            {
                // A failure while probing or reading is appended to the same log file, the user is
                // told, and no mail is sent.
                LogErrorInfo(logFileName, "读取日志文件时出现错误！错误描述：" + error.Message);
                MsgHelper.ShowExclamationMsg(ownerFrom, "读取日志文件时出现错误！", error.Message);
                return;
            }
            //发送邮件
            try
            {
                // The subject carries only the short time of day, not the date.
                string mSubject = "error Log " + DateTime.Now.ToShortTimeString();
                SendErrorMail(mToMailAddress, mSmtpServer, mSubject, mLogInfo.ToString());
                MsgHelper.ShowInformationMsg(ownerFrom, "错误日志发送完成。");
            }
            catch (Exception error)
            {
                // Passing null selects the three-argument overload, so the exception sections of
                // this record print the placeholder text.
                LogErrorInfo(logFileName, "发送邮件时出现错误！错误描述：" + error.Message,null);
                MsgHelper.ShowExclamationMsg(ownerFrom, "发送邮件时出现错误！", error.Message);
            }
        }

        /// <summary>
        /// 记录程序运行信息到日志文件中
        /// </summary>
        /// <param name="logFileName">日志文件名</param>
        /// <param name="info">程序运行信息</param>
        /// <returns>布尔值</returns>
        public static bool LogRunInfo(string logFileName, string info)
        {
            bool mNormal = true;
            try
            {
                // The run-information record uses Environment.NewLine. It writes info unchanged,
                // without adding the "* " margin after its line breaks. It follows the same
                // create-or-reset rule above 3 MB.
                StringBuilder mMessage = new StringBuilder();
                mMessage.Append( Environment.NewLine);
                mMessage.Append(Environment.NewLine);
                mMessage.Append("******************************************* 程序运行信息");
                mMessage.Append("*******************************************");
                mMessage.Append("  时间：");
                mMessage.Append(DateTime.Now.ToShortDateString());
                mMessage.Append(" ");
                mMessage.Append(DateTime.Now.ToShortTimeString());
                mMessage.Append(" ");
                mMessage.Append(Environment.NewLine);
                mMessage.Append("  程序版本：");
                mMessage.Append(Assembly.GetEntryAssembly().GetName().Version.ToString());
                mMessage.Append(Environment.NewLine);
                mMessage.Append(info);
                mMessage.Append(Environment.NewLine);
                mMessage.Append("************************************************************************************************************");

                string mErrorLogFileName = logFileName;
                FileInfo mErrorLogFile = new FileInfo(mErrorLogFileName);
                if (!mErrorLogFile.Exists)
                {
                    FileStream mTempStream = mErrorLogFile.Create();
                    mTempStream.Close();
                }
                else if (mErrorLogFile.Length > 1024 * 1024 * 3)//如果文件大于3M;直接删除
                {
                    mErrorLogFile.Delete();
                    FileStream mTempStream = mErrorLogFile.Create();
                    mTempStream.Close();
                }
                StreamWriter mStreamWriter = new StreamWriter(mErrorLogFileName, true);
                mStreamWriter.Write(mMessage.ToString());
                mStreamWriter.Flush();
                mStreamWriter.Close();
                // A logging failure returns false, exactly as in the error writers.
                mNormal = true;
            }
            catch
            {
                mNormal = false;
            }
            return mNormal;
        }

        /// <summary>
        /// A helper used only by SendErrorLogFileToEMail to check whether the mail host answers
        /// before a send is tried.
        /// </summary>
        private class TestInternetState
        {
            public static int TestConnectToMailServer(string host, int port, string logFileName)
            {
                try
                {
                    // connectSocket returns null when name resolution or connecting fails, and
                    // that case maps to result 2.
                    Socket mTestSocket = connectSocket(host, port,logFileName);
                    if (mTestSocket == null)
                    {
                        return 2;
                    }
                    Encoding ASCII = Encoding.ASCII;
                    // A minimal HTTP/1.1 GET with "Connection: Close" asks the server to close the
                    // connection after replying, which lets the receive loop below finish.
                    string mGet = "GET / HTTP/1.1\r\nHost: " + host +
                           "\r\nConnection: Close\r\n\r\n";
                    Byte[] ByteGet = ASCII.GetBytes(mGet);
                    Byte[] RecvBytes = new Byte[256];
                    String mStrRetPage = null;
                    mTestSocket.Send(ByteGet, ByteGet.Length, 0);
                    // Receive returns 0 once the peer closes the connection. The loop gathers the
                    // reply in chunks of up to 256 bytes and decodes each chunk as ASCII.
                    int bytes = mTestSocket.Receive(RecvBytes, RecvBytes.Length, 0);
                    mStrRetPage += ASCII.GetString(RecvBytes, 0, bytes);
                    while (bytes > 0)
                    {
                        bytes = mTestSocket.Receive(RecvBytes, RecvBytes.Length, 0);
                        mStrRetPage += ASCII.GetString(RecvBytes, 0, bytes);
                    }
                    // The length test alone decides the result. Example: a 60-character reply
                    // gives 1, and a 300-character reply gives 0.
                    if (mStrRetPage.Length > 100)
                    {
                        return 0;
                    }
                    else
                    {
                        return 1;   //暂时性无法连接
                    }
                }
                catch (Exception error)
                {
                    // Any socket or encoding error is logged through the two-argument overload and
                    // reported as -1.
                    LogErrorInfo(logFileName, "测试连接服务器时出现错误！\r\n错误描述：" + error.Message);
                    return -1;
                }
            }

            private static Socket connectSocket(string server, int port,string logFileName)
            {
                Socket mSocket = null;

                IPHostEntry mDnsHost = null;
                try
                {
                    // The resolved addresses are tried in order, and the first socket that
                    // connects is kept. If Connect throws, control leaves the loop for the catch,
                    // so later addresses are not tried.
                    mDnsHost = Dns.Resolve(server);
                    foreach (IPAddress mMailServerIP in mDnsHost.AddressList)
                    {
                        IPEndPoint ep = new IPEndPoint(mMailServerIP, port);
                        Socket tempSocket = new Socket(ep.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
                        tempSocket.Connect(ep);
                        if (tempSocket.Connected)
                        {
                            mSocket = tempSocket;
                            break;
                        }
                    }
                }
                catch (Exception error)
                {
                    // On failure the error is logged and mSocket is still null, which the caller
                    // reads as "cannot connect".
                    LogErrorInfo(logFileName, "无法连接邮件服务器！错误信息：" + error.Message);
                }
                return mSocket;
            }
        }

        /// <summary>
        /// 发送电子邮件
        /// </summary>
        /// <param name="emailAddress">邮件</param>
        /// <param name="smtpServer">邮件服务器</param>
        /// <param name="subject">邮件主题</param>
        /// <param name="errorInfo">错误日志内容</param>
        private static void SendErrorMail(string emailAddress,
            string smtpServer, string subject, string errorInfo)
        {
            try
            {
                // The message uses System.Web.Mail as a plain-text mail, with the same address as
                // both sender and recipient.
                MailMessage mMessage = new MailMessage();
                mMessage.To = emailAddress;
                mMessage.From = emailAddress;
                mMessage.Subject = subject;
                mMessage.Body = errorInfo;
                mMessage.BodyFormat = MailFormat.Text;

                // These three CDO configuration fields turn on SMTP authentication and supply the
                // account name and password for it.
                mMessage.Fields.Add("http://schemas.microsoft.com/cdo/configuration/smtpauthenticate", "1");
                mMessage.Fields.Add("http://schemas.microsoft.com/cdo/configuration/sendusername", "mailuser");
                mMessage.Fields.Add("http://schemas.microsoft.com/cdo/configuration/sendpassword", "<smtp-password>");
                // SmtpMail.SmtpServer is a static setting, so it also applies to any later send in
                // the process.
                SmtpMail.SmtpServer = smtpServer;
                SmtpMail.Send(mMessage);
            }
            catch (Exception)
            {
                // The error is rethrown with its stack unchanged. SendErrorLogFileToEMail catches
                // it and logs it.
                throw;
            }
        }

        /// <summary>
        /// 检测是否联网（网速是否可靠，站点会不会塞车）
        /// </summary>
        /// <returns></returns>
        private static int ScaneNetState(string logFileName)
        {
            int mResult = -1;
            try
            {
                // ping runs inside a hidden cmd.exe with redirected streams. Writing "exit" ends
                // the shell, which lets ReadToEnd return.
                System.Diagnostics.Process mCmd = new System.Diagnostics.Process();
                mCmd.StartInfo.FileName = "cmd.exe";
                mCmd.StartInfo.UseShellExecute = false;
                mCmd.StartInfo.RedirectStandardInput = true;
                mCmd.StartInfo.RedirectStandardOutput = true;
                mCmd.StartInfo.RedirectStandardError = true;
                mCmd.StartInfo.CreateNoWindow = true;
                mCmd.Start();

                mCmd.StandardInput.WriteLine("ping 203.0.113.4");
                mCmd.StandardInput.WriteLine("exit");
                string mStrRst = mCmd.StandardOutput.ReadToEnd();
                // The output is searched for literal loss summaries: "(0% loss)" gives 0, "(100%
                // loss)" gives 1, and anything else gives 2. Example: "(25% loss)" or output in
                // another language gives 2.
                if (mStrRst.IndexOf("(0% loss)") != -1)
                {
                    mResult = 0;
                }
                else if (mStrRst.IndexOf("(100% loss)") != -1)
                {
                    mResult = 1;
                }
                else
                {
                    mResult = 2;
                }
                mCmd.Close();
            }
            catch (Exception error)
            {
                LogErrorInfo(logFileName, "检测是否联网时出现错误！错误描述：" + error.Message);
                mResult = -1;
            }
            return mResult;
        }

        private static string GetHostName()
        {
            try
            {
                // Returns the local machine name, or an empty string if the lookup throws.
                return Dns.GetHostName();
            }
            catch
            {
                return "";
            }
        }
    }
}
