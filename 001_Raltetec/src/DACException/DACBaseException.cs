/*
 * Defines an application exception that carries a severity level, an information text, a numeric
 * code, a time of occurrence and a location alongside the usual message and inner exception. The
 * two short constructors set these to Error, empty strings, code 0 and the current time. The full
 * constructors store whatever the caller passes. All five values stay writable through properties
 * after construction.
 */
using System;

namespace Raltetec.Tools.DAC.DACException {
	/// <summary>
	/// DACBaseException 的摘要说明。
	/// </summary>
	public class DACBaseException : System.ApplicationException {
		//异常级别
		private ExceptionLevel mExceptionLevel;
		
		//异常信息
		private string mInformation;
		
		//异常代码
		private int mErrorCode;
		
		//异常出现的时间
		private DateTime mOccurTime;
		
		//异常地点
		private string mLocation;

		/// <summary>
		/// An empty message and no inner exception go to the base, so callers read detail from
		/// Information rather than Message.
		/// </summary>
		public DACBaseException():base("",null) {
			mExceptionLevel = ExceptionLevel.Error;
			mInformation = "";
			mErrorCode = 0;
			// The local time is taken when the object is built, not when it is thrown.
			mOccurTime = DateTime.Now;
			mLocation = "";
		}

		public DACBaseException(string Message, Exception InnerEx):base(Message, InnerEx) {
			mExceptionLevel = ExceptionLevel.Error;
			mInformation = "";
			mErrorCode = 0;
			mOccurTime = DateTime.Now;
			mLocation = "";
		}

		/// <summary>
		/// Forwards to the full constructor with a null inner exception.
		/// </summary>
		public DACBaseException(ExceptionLevel Level, string Information, int ErrorCode, DateTime OccurTime, string Location, string Message):this(Level, Information, ErrorCode, OccurTime, Location, Message, null) {
		}

		/// <summary>
		/// Nothing is checked here, so a null Information or Location is stored as is.
		/// </summary>
		public DACBaseException(ExceptionLevel Level, string Information, int ErrorCode, DateTime OccurTime, string Location, string Message, Exception InnerEx):base(Message, InnerEx) {

			mExceptionLevel = Level;
			mInformation = Information;
			mErrorCode = ErrorCode;
			mOccurTime = OccurTime;
			mLocation = Location;
		}

		/// <summary>
		/// 异常级别
		/// </summary>
		public ExceptionLevel ExceptionLevel {
			get {
				return mExceptionLevel;
			}
			set {
				mExceptionLevel=value;
			}
		}

		/// <summary>
		/// 异常信息
		/// </summary>
		public string Information {
			get {
				return mInformation;
			}
			set {
				mInformation=value;
			}
		}
		
		/// <summary>
		/// 异常代码
		/// </summary>
		public int ErrorCode {
			get {
				return mErrorCode;
			}
			set {
				mErrorCode = value;
			}
		}
		
		/// <summary>
		/// 异常出现的时间
		/// </summary>
		public DateTime OccurTime {
			get {
				return mOccurTime;
			}
			set {
				mOccurTime = value;
			}
		}
		
		/// <summary>
		/// 异常地点
		/// </summary>
		public String Location {
			get {
				return mLocation;
			}
			set {
				mLocation = value;
			}
		}
	}
}
