using System.Windows.Forms;

namespace NordaTor.Utility
{
    /// <summary>
    /// Static front end for message boxes. Every call goes through one shared MsgHelperForm and
    /// uses the shared title.
    /// </summary>
    public class MsgHelper
    {
        /// <summary>
        /// One title shared by every dialog. SetMsgTitle changes it for all later calls in the
        /// process.
        /// </summary>
        private static string mTitle = "系统提示";
        /// <summary>
        /// 信息提示框的标题。（默认为“系统提示”）
        /// </summary>
        public static string Title
        {
            get
            {
                return mTitle;
            }
        }

        /// <summary>
        /// 修改信息提示框的标题。（MsgHelper.Title的默认值为“系统提示”）
        /// </summary>
        /// <param name="title"></param>
        public static void SetMsgTitle(string title)
        {
            // The value is stored as given, with no check for null or empty text.
            mTitle = title;
        }

        /// <summary>
        /// Created on first access and reused for every later message. ShowInTaskbar is set only
        /// when it is created.
        /// </summary>
        private static MsgHelperForm mMsgForm_;
        public static MsgHelperForm MsgForm
        {
            get
            {
                if (mMsgForm_ == null)
                {
                    mMsgForm_ = new MsgHelperForm();
                    mMsgForm_.ShowInTaskbar = false;
                }
                return mMsgForm_;
            }
        }

        /// <summary>
        /// 信息提示，只有一个“确定”按钮。
        /// </summary>
        /// <param name="form">要显示到的窗口，null为在桌面右下角显示，不为null则在窗口的中心显示。</param>
        /// <param name="text">提示的文本信息。</param>
        public static void ShowInformationMsg(IWin32Window form, string text)
        {
            // Forwards with an empty detail text. The detail overload passes 0 as the close delay.
            ShowInformationMsg(form, text, "");
        }
        /// <summary>
        /// 信息提示，只有一个“确定”按钮。
        /// </summary>
        /// <param name="form"></param>
        /// <param name="text"></param>
        /// <param name="closeSeconde">提示框在多少秒之后自动关闭</param>
        public static void ShowInformationMsg(IWin32Window form, string text, int closeSeconde)
        {
            // The timed overloads always pass an empty detail text, so a close delay and detail
            // text cannot be combined.
            MsgForm.ShowMsg(form, mTitle, text, "", MessageBoxButtons.OK, MessageBoxDefaultButton.Button1, MessageBoxIcon.Information, closeSeconde);
        }
        /// <summary>
        /// 信息提示，只有一个“确定”按钮。
        /// </summary>
        /// <param name="form"></param>
        /// <param name="text"></param>
        /// <param name="detailMsg"></param>
        public static void ShowInformationMsg(IWin32Window form, string text, string detailMsg)
        {
            // Detail overloads always pass 0 as the close delay.
            MsgForm.ShowMsg(form, mTitle, text, detailMsg, MessageBoxButtons.OK, MessageBoxDefaultButton.Button1, MessageBoxIcon.Information, 0);
        }

        /// <summary>
        /// 警告操作出现的问题。只有一个“确定”按钮。
        /// </summary>
        /// <param name="form"></param>
        /// <param name="text"></param>
        public static void ShowWarningMsg(IWin32Window form, string text)
        {
            ShowWarningMsg(form, text, "");
        }
        /// <summary>
        /// 警告操作出现的问题。只有一个“确定”按钮。
        /// </summary>
        /// <param name="form"></param>
        /// <param name="text"></param>
        /// <param name="closeSeconde">提示框在多少秒之后自动关闭</param>
        public static void ShowWarningMsg(IWin32Window form, string text, int closeSeconde)
        {
            MsgForm.ShowMsg(form, mTitle, text, "", MessageBoxButtons.OK, MessageBoxDefaultButton.Button1, MessageBoxIcon.Warning, closeSeconde);
        }
        /// <summary>
        /// 警告操作出现的问题。只有一个“确定”按钮。
        /// </summary>
        /// <param name="form"></param>
        /// <param name="text"></param>
        /// <param name="detailMsg"></param>
        public static void ShowWarningMsg(IWin32Window form, string text, string detailMsg)
        {
            MsgForm.ShowMsg(form, mTitle, text, detailMsg, MessageBoxButtons.OK, MessageBoxDefaultButton.Button1, MessageBoxIcon.Warning, 0);
        }

        /// <summary>
        /// 警告操作出现的问题。只有一个“确定”按钮。
        /// </summary>
        /// <param name="form"></param>
        /// <param name="text"></param>
        public static void ShowExclamationMsg(IWin32Window form, string text)
        {
            ShowExclamationMsg(form, text, "");
        }
        /// <summary>
        /// 警告操作出现的问题。只有一个“确定”按钮。
        /// </summary>
        /// <param name="form"></param>
        /// <param name="text"></param>
        /// <param name="closeSeconde">提示框在多少秒之后自动关闭</param>
        public static void ShowExclamationMsg(IWin32Window form, string text, int closeSeconde)
        {
            // In Windows Forms, MessageBoxIcon.Exclamation and MessageBoxIcon.Warning have the
            // same value. These overloads show the same icon as ShowWarningMsg.
            MsgForm.ShowMsg(form, mTitle, text, "", MessageBoxButtons.OK, MessageBoxDefaultButton.Button1, MessageBoxIcon.Exclamation, closeSeconde);
        }
        /// <summary>
        /// 警告操作出现的问题。只有一个“确定”按钮。
        /// </summary>
        /// <param name="form"></param>
        /// <param name="text"></param>
        /// <param name="detailMsg"></param>
        public static void ShowExclamationMsg(IWin32Window form, string text, string detailMsg)
        {
            MsgForm.ShowMsg(form, mTitle, text, detailMsg, MessageBoxButtons.OK, MessageBoxDefaultButton.Button1, MessageBoxIcon.Exclamation, 0);
        }

        /// <summary>
        /// 出现错误的信息提示，一般在显示给用户错误信息时使用，比如：捕捉到异常时。只有一个“确定”按钮。
        /// </summary>
        /// <param name="form"></param>
        /// <param name="text"></param>
        public static void ShowErrorMsg(IWin32Window form, string text)
        {
            ShowErrorMsg(form, text, "");
        }
        /// <summary>
        /// 出现错误的信息提示，一般在显示给用户错误信息时使用，比如：捕捉到异常时。只有一个“确定”按钮。
        /// </summary>
        /// <param name="form"></param>
        /// <param name="text"></param>
        /// <param name="closeSeconde">提示框在多少秒之后自动关闭</param>
        public static void ShowErrorMsg(IWin32Window form, string text, int closeSeconde)
        {
            MsgForm.ShowMsg(form, mTitle, text, "", MessageBoxButtons.OK, MessageBoxDefaultButton.Button1, MessageBoxIcon.Error, closeSeconde);
        }
        /// <summary>
        /// 出现错误的信息提示，一般在显示给用户错误信息时使用，比如：捕捉到异常时。只有一个“确定”按钮。
        /// </summary>
        /// <param name="form"></param>
        /// <param name="text"></param>
        /// <param name="detailMsg"></param>
        public static void ShowErrorMsg(IWin32Window form, string text, string detailMsg)
        {
            // MessageBoxIcon.Stop has the same value as MessageBoxIcon.Error, so this shows the
            // same icon as the other error overloads.
            MsgForm.ShowMsg(form, mTitle, text, detailMsg, MessageBoxButtons.OK, MessageBoxDefaultButton.Button1, MessageBoxIcon.Stop, 0);
        }

        /// <summary>
        /// 要求用户选择是或者不是之类的操作
        /// </summary>
        /// <param name="form"></param>
        /// <param name="text"></param>
        /// <returns></returns>
        public static DialogResult ShowQuestionMsg(IWin32Window form, string text)
        {
            // The default is OK/Cancel with the first button preselected, so Enter chooses OK.
            return ShowQuestionMsg(form, text, MessageBoxButtons.OKCancel,
                    MessageBoxDefaultButton.Button1, MessageBoxIcon.Question);
        }

        /// <summary>
        /// 要求用户选择是或者不是之类的操作
        /// </summary>
        /// <param name="form"></param>
        /// <param name="text"></param>
        /// <param name="defaulteButton"></param>
        /// <returns></returns>
        public static DialogResult ShowQuestionMsg(IWin32Window form, string text, MessageBoxDefaultButton defaultButton)
        {
            // Only the default button changes; the buttons stay OK/Cancel.
            return ShowQuestionMsg(form, text, MessageBoxButtons.OKCancel,
                    defaultButton, MessageBoxIcon.Question);
        }

        /// <summary>
        /// 要求用户选择是或者不是之类的操作
        /// </summary>
        /// <param name="form"></param>
        /// <param name="text"></param>
        /// <param name="buttons"></param>
        /// <param name="defaultButton"></param>
        /// <returns></returns>
        public static DialogResult ShowQuestionMsg(IWin32Window form, string text, MessageBoxButtons buttons, MessageBoxDefaultButton defaultButton)
        {
            return ShowQuestionMsg(form, text, buttons,
                    defaultButton, MessageBoxIcon.Question);
        }

        /// <summary>
        /// 要求用户选择是或者不是之类的操作
        /// </summary>
        /// <param name="form"></param>
        /// <param name="text"></param>
        /// <param name="buttons"></param>
        /// <param name="icon"></param>
        /// <returns></returns>
        public static DialogResult ShowQuestionMsg(IWin32Window form, string text, MessageBoxButtons buttons, MessageBoxDefaultButton defaultButton, MessageBoxIcon icon)
        {
            // Returns the result of ShowMsg. The information, warning and error overloads discard
            // it.
            return MsgForm.ShowMsg(form, mTitle, text, "", buttons, defaultButton, icon, 0);
        }

        /// <summary>
        /// 要求用户选择是或者不是之类的操作
        /// </summary>
        /// <param name="form"></param>
        /// <param name="text"></param>
        /// <param name="buttons"></param>
        /// <param name="icon"></param>
        /// <returns></returns>
        public static DialogResult ShowQuestionMsg(IWin32Window form, string text, MessageBoxButtons buttons, MessageBoxDefaultButton defaultButton, MessageBoxIcon icon, string detailMsg)
        {
            // The only question overload that takes detail text. The close delay is always 0.
            return MsgForm.ShowMsg(form, mTitle, text, detailMsg, buttons, defaultButton, icon, 0);
        }
    }
}
