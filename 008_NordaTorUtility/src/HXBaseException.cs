/*
 * Exception base class that carries, beside the message and inner exception, an error position
 * code, a table of parameter names to values, and an ordered list of additional information for
 * error logs. The constructors only forward to ApplicationException. The extra fields start empty,
 * not null, and the two collections have getters only, so callers add entries in place straight
 * away.
 */
using System;
using System.Collections;

namespace NordaTor.Utility
{
    /// <summary>
    /// 应用程序异常基类，携带错误位置代码、参数信息与附加信息，供错误日志记录。
    /// </summary>
    [Serializable]
    public class HXBaseException : ApplicationException
    {
        private string m_ErrorPositionCode = "";
        private Hashtable m_ParameterInfo = new Hashtable();
        private ArrayList m_AddtionalInfo = new ArrayList();

        public HXBaseException()
        {
        }

        public HXBaseException(string message)
            : base(message)
        {
        }

        public HXBaseException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// 错误位置代码。
        /// </summary>
        public string ErrorPositionCode
        {
            get { return m_ErrorPositionCode; }
            set { m_ErrorPositionCode = value; }
        }

        /// <summary>
        /// 出错函数的参数信息（参数名称 → 参数值）。
        /// </summary>
        public Hashtable ParameterInfo
        {
            get { return m_ParameterInfo; }
        }

        /// <summary>
        /// 附加信息，按调用层次由下向上添加。
        /// </summary>
        public ArrayList AddtionalInfo
        {
            get { return m_AddtionalInfo; }
        }
    }
}
