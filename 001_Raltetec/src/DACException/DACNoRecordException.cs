/*
 * Exception for a data set that was created but holds no records, thrown to stop the next step.
 * Each constructor only forwards to the matching base constructor and adds no state.
 */
using System;

namespace Raltetec.Tools.DAC.DACException {
	/// <summary>
	/// DACNoRecordException 的摘要说明。
	/// 本异常主要指数据集中没有记录抛出的异常。
	/// 其使用场合是：已经创建了数据集，但是数据集中没有任何数据记录
	/// 而你并不希望执行下一步操作，此时可以通过 throw this 抛出，并
	/// 停止其操作。
	/// </summary>
	public class DACNoRecordException : DACBaseException
	{
		public DACNoRecordException():base() {
		}

		public DACNoRecordException(string message, Exception innerEx):base(message, innerEx) {
		}

		/// <summary>
		/// There is no overload without an inner exception, so pass null when there is none.
		/// </summary>
		public DACNoRecordException(ExceptionLevel level, string information, int errorCode, DateTime occurTime, string location, string message, Exception innerEx):base(level, information, errorCode, occurTime, location, message, innerEx){
		}
	}
}
