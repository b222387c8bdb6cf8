/*
 * Mutable error record shared between a caller and the Analyzer: the error kind, its message, a
 * character position and the offending symbol. Each Analyzer entry point resets it with
 * SetNoErrorInfo, failures are stored with SetErrorInfo, and HaveErrorInfo is tested after each
 * step to stop early, so one instance serves one analysis at a time.
 */
namespace NordaTor.Common.Expression.PhraseAnalyzer
{
    public class ErrorInfo
    {
        public ErrorInfo()
        {
        }

        #region 属性
        #region ErrorInfoTypes ErrorInfoType
        private ErrorInfoTypes mErrorInfoType;
        /// <summary>
        /// 出错类型
        /// </summary>
        public ErrorInfoTypes ErrorInfoType
        {
            get { return this.mErrorInfoType; }
            set { this.mErrorInfoType = value; }
        }
        #endregion

        #region string ErrorMsg
        private string mErrorMsg;
        /// <summary>
        /// 词法错误信息提示
        /// </summary>
        public string ErrorMsg
        {
            get { return this.mErrorMsg; }
            set { this.mErrorMsg = value; }
        }
        #endregion

        #region Symbol ErrorSymbol
        private Symbol mErrorSymbol;
        /// <summary>
        /// 词法错误对应的符号
        /// </summary>
        public Symbol ErrorSymbol
        {
            get { return this.mErrorSymbol; }
            set { this.mErrorSymbol = value; }
        }
        #endregion

        #region int ErrorCharPosition
        /// <summary>
        /// SetNoErrorInfo sets it to -1, meaning no position. Analyzer positions count from the
        /// first non-space character of the expression.
        /// </summary>
        private int mErrorCharPosition;
        /// <summary>
        /// 出错字符在发表达中的下标，首字符从0开始计算。
        /// </summary>
        public int ErrorCharPosition
        {
            get { return this.mErrorCharPosition; }
            set { this.mErrorCharPosition = value; }
        }
        #endregion
        #endregion

        #region 方法
        /// <summary>
        /// 设置无出错信息的标记
        /// </summary>
        public void SetNoErrorInfo()
        {
            this.ErrorInfoType = ErrorInfoTypes.NoError;
            this.ErrorMsg = "";
            this.ErrorCharPosition = -1;
            // A placeholder NoneType symbol instead of null, so ErrorSymbol can be read without a
            // null check after a reset.
            this.ErrorSymbol = new Symbol(SympolTypes.NoneType, "");
        }

        /// <summary>
        /// 设置出错信息的标记
        /// </summary>
        public void SetErrorInfo(ErrorInfoTypes errorInfoType, string errorMsg, int errorCharPosition)
        {
            this.ErrorInfoType = errorInfoType;
            this.ErrorMsg = errorMsg;
            this.ErrorCharPosition = errorCharPosition;
            // The three-argument form, used where no symbol exists yet, as in the character
            // scanner, stores the same kind of placeholder symbol.
            this.ErrorSymbol = new Symbol(SympolTypes.NoneType, "");
        }

        public void SetErrorInfo(ErrorInfoTypes errorInfoType, string errorMsg, int errorCharPosition, Symbol errorSymbol)
        {
            this.ErrorInfoType = errorInfoType;
            this.ErrorMsg = errorMsg;
            this.ErrorCharPosition = errorCharPosition;
            this.ErrorSymbol = errorSymbol;
        }

        /// <summary>
        /// 检测是否有出错信息
        /// </summary>
        public bool HaveErrorInfo()
        {
            // Only the type decides: code that sets ErrorInfoType directly, without a message,
            // still counts as an error here.
            return this.ErrorInfoType != ErrorInfoTypes.NoError;
        }
        #endregion
    }
}
