/*
 * Exception type for the ticket development library. One constructor takes a message alone; the
 * other also takes the exception that caused it.
 */
using System;

namespace NordaTor.TMS.DevLibrary
{
    /// <summary>
    /// 票据开发库的异常。
    /// </summary>
    public class DevLibException : Exception
    {
        public DevLibException(string message)
            : base(message)
        {
        }

        public DevLibException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
