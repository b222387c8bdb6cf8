using System;
using NordaTor.Utility;

namespace NordaTor.TMS.Common.AppException
{
    /// <summary>
    /// 隧道管理系统业务异常
    /// </summary>
    public class TMSException : HXBaseException
    {
        /// <summary>
        /// 隧道管理系统业务异常
        /// </summary>
        public TMSException()
        {
        }

        /// <summary>
        /// 隧道管理系统业务异常
        /// </summary>
        /// <param name="message"></param>
        public TMSException(string message) : base(message)
        {

        }

        /// <summary>
        /// 隧道管理系统业务异常
        /// </summary>
        /// <param name="message"></param>
        /// <param name="errorPositionCode"></param>
        public TMSException(string message, string errorPositionCode) : base(message)
        {

        }

        /// <summary>
        /// 隧道管理系统业务异常
        /// </summary>
        /// <param name="message"></param>
        /// <param name="innerException"></param>
        public TMSException(string message, Exception innerException)
            : base(message, innerException)
        {

        }
    }
}
