/*
 * Runs SQL text, stored procedures and table reads against Oracle through
 * System.Data.OracleClient, and returns scalar values, open data readers, filled DataSets or
 * DataTables, adapter-based updates and affected-row counts, plus an explicit transaction. Each
 * short public overload checks its text argument and forwards to a fuller overload, and the fuller
 * overloads build an OracleCommand through CreateCommand and run it. Two pieces of state steer
 * connection handling: the DBConnectType from the base class, and mTransactionStart with
 * mTransaction. In Instance mode outside a transaction each operation closes its connection after
 * use, while Static mode or an open transaction leaves it open. Between BeginTransaction and
 * CommitTransaction or RollbackTransaction, every command is created on the transaction's
 * connection and enlisted in it. Errors are rewrapped in DACBaseException at each layer with a
 * location string, so the provider's original exception sits at the end of the InnerException
 * chain.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.OracleClient;
using System.Data.Common;
using System.Xml;

using Raltetec.Tools.DAC.DACException;

namespace Raltetec.Tools.DAC.DACProducts
{
	/// <summary>
	/// 提供开发人员访问 Oracle 公共数据提供程序的实现接口
	/// </summary>
	public class DDOraProduct:DACBaseProduct,IDACProduct
	{		
		/// <summary>
		/// True from a successful BeginTransaction until Commit or Rollback succeeds. CreateCommand
		/// reads it, and so do the scalar, reader, fill and update methods, to decide whether to
		/// enlist commands and whether to leave the connection open.
		/// </summary>
		private bool mTransactionStart;         //事务是否启用
		/// <summary>
		/// Holds the open transaction; while mTransactionStart is true its Connection is the one
		/// every command uses. It is not cleared after commit or rollback, so the flag, not a null
		/// check, marks an active transaction.
		/// </summary>
		private OracleTransaction mTransaction; //本次事务
		/// <summary>
		/// Prefix for most location strings handed to DACBaseException, so wrapped errors name the
		/// method that raised them.
		/// </summary>
		private string mClassName = "Raltetec.Tools.DAC.DACProducts.DDOraProduct";        //类名
		
		/// <summary>
		/// The base constructor runs first with the given values; ProviderType.None is rejected
		/// only afterwards, so no instance without a database type leaves construction.
		/// </summary>
		public DDOraProduct(ProviderType providerType,DBConnectType dbConnectType,string connectionString) : base(providerType,dbConnectType,connectionString)
		{
			if(providerType == ProviderType.None)
				throw new DACException.DACBaseException(ExceptionLevel.Fatal,"未指定数据库类型！",0,System.DateTime.Now,"ConnectionsManager.GetConnection()","",null);
			// A new instance has no transaction; commands get their connection from
			// ConnectionsManager until BeginTransaction is called.
			mTransactionStart = false;
			mTransaction = null;
		}

		#region 获取单值

		/// <summary>
		/// Delegates with null parameters to the two-argument overload. A missing or NULL result
		/// still surfaces as DACNoRecordException, rewrapped here with this overload's location.
		/// </summary>
		public string GetString(string ExecuteText)
		{
			string location = "DDOraProduct.GetString(string ExecuteText)";
			try
			{
				return GetString(ExecuteText,null);
			}
			catch(DACNoRecordException ex)
			{
				// Rewrapped as the same no-record type, so callers can still catch the
				// empty-result case separately from general failures.
				throw new DACNoRecordException(ExceptionLevel.Warning,"查询命令需要返回记录！",0,DateTime.Now,location,"执行获取单值的操作，但查询语句没有返回记录！",ex);
			}
			catch(DACBaseException ex)
			{
				throw new DACBaseException(ExceptionLevel.Error,"GetString方法出错！",0,DateTime.Now,location,ex.Message,ex);
			}
			catch(Exception ex)
			{
				throw new DACBaseException(ExceptionLevel.Error,"出现未知错误！",0,DateTime.Now,location,ex.Message,ex);
			}
		}

		/// <summary>
		/// Builds a text command, runs it as a scalar and converts the first column of the first
		/// row with ToString. For example, a query returning the number 42 yields "42", while a
		/// query returning no rows or NULL throws DACNoRecordException instead of returning an
		/// empty string.
		/// </summary>
		public string GetString(string ExecuteText,DACParameters Parameters)
		{
			string location = "DDOraProduct.GetString(string ExecuteText, DACParameters Parameters)";
			// Only an empty string gets this DACBaseException; a null ExecuteText fails on .Length
			// before the try and is not wrapped. The same check opens every public method taking a
			// text argument.
			if(ExecuteText.Length == 0)
				throw new DACBaseException(ExceptionLevel.Error,"ExecuteText参数为空！",0,DateTime.Now,location,"ExecuteText参数为空！",null);
			string result = "";
			try
			{
				using(OracleCommand command = CreateCommand(CommandType.Text,ExecuteText,Parameters))
				{
					object value = ExecuteScalarValue(command,location);
					// ExecuteScalar returns null when the query yields no rows and DBNull.Value
					// when the first column is NULL; both count as "no usable value".
					if(value == null || value == DBNull.Value)
						throw new DACNoRecordException(ExceptionLevel.Warning,"查询命令返回的值为Null！",0,DateTime.Now,location,"执行获取单值的操作，查询命令返回的值为Null！",null);
					result = value.ToString();
				}
			}
			catch(DACNoRecordException)
			{
				// Rethrown unchanged so the handlers below don't turn the no-record case into a
				// generic GetString error.
				throw;
			}
			catch(DACBaseException ex)
			{
				throw new DACBaseException(ExceptionLevel.Error,"GetString方法出错！",0,DateTime.Now,location,ex.Message,ex);
			}
			catch(Exception ex)
			{
				throw new DACBaseException(ExceptionLevel.Error,"出现未知错误！",0,DateTime.Now,location,ex.Message,ex);
			}
			return result;
		}

		/// <summary>
		/// Same delegation pattern as GetString(string), for integer results.
		/// </summary>
		public int GetInteger(string ExecuteText)
		{
			string location = "DDOraProduct.GetInteger(string ExecuteText)";
			try
			{
				return GetInteger(ExecuteText,null);
			}
			catch(DACNoRecordException ex)
			{
				throw new DACNoRecordException(ExceptionLevel.Warning,"查询命令需要返回记录！",0,DateTime.Now,location,"执行获取单值的操作，但查询语句没有返回记录！",ex);
			}
			catch(DACBaseException ex)
			{
				throw new DACBaseException(ExceptionLevel.Error,"GetInteger方法出错！",0,DateTime.Now,location,ex.Message,ex);
			}
			catch(Exception ex)
			{
				throw new DACBaseException(ExceptionLevel.Error,"出现未知错误！",0,DateTime.Now,location,ex.Message,ex);
			}
		}

		/// <summary>
		/// Same flow as the parameterized GetString, but converts with Convert.ToInt32. For a
		/// decimal result this rounds to the nearest integer with ties to even, so 2.5 becomes 2
		/// and 3.5 becomes 4. Values outside the Int32 range raise OverflowException, which ends up
		/// wrapped as "出现未知错误！".
		/// </summary>
		public int GetInteger(string ExecuteText,DACParameters Parameters)
		{
			string location = "DDOraProduct.GetInteger(string ExecuteText, DACParameters Parameters)";
			if(ExecuteText.Length == 0)
				throw new DACBaseException(ExceptionLevel.Error,"ExecuteText参数为空！",0,DateTime.Now,location,"ExecuteText参数为空！",null);
			// The -1 is never returned as a real answer: every path reaching the return has either
			// assigned the converted value or thrown.
			int result = -1;
			try
			{
				using(OracleCommand command = CreateCommand(CommandType.Text,ExecuteText,Parameters))
				{
					object value = ExecuteScalarValue(command,location);
					if(value == null || value == DBNull.Value)
						throw new DACNoRecordException(ExceptionLevel.Warning,"查询命令返回的值为Null",0,DateTime.Now,location,"执行获取单值的操作，但查询语句返回了Null值！",null);
					result = Convert.ToInt32(value);
				}
			}
			catch(DACNoRecordException)
			{
				throw;
			}
			catch(DACBaseException ex)
			{
				throw new DACBaseException(ExceptionLevel.Error,"GetInteger方法出错！",0,DateTime.Now,location,ex.Message,ex);
			}
			catch(Exception ex)
			{
				throw new DACBaseException(ExceptionLevel.Error,"出现未知错误！",0,DateTime.Now,location,ex.Message,ex);
			}
			return result;
		}

		/// <summary>
		/// Same delegation pattern, for decimal results.
		/// </summary>
		public decimal GetDecimal(string ExecuteText)
		{
			string location = "DDOraProduct.GetDecimal(string ExecuteText)";
			try
			{
				return GetDecimal(ExecuteText,null);
			}
			catch(DACNoRecordException ex)
			{
				throw new DACNoRecordException(ExceptionLevel.Warning,"查询命令需要返回记录！",0,DateTime.Now,location,"执行获取单值的操作，但查询语句没有返回记录！",ex);
			}
			catch(DACBaseException ex)
			{
				throw new DACBaseException(ExceptionLevel.Error,"GetDecimal方法出错！",0,DateTime.Now,location,ex.Message,ex);
			}
			catch(Exception ex)
			{
				throw new DACBaseException(ExceptionLevel.Error,"出现未知错误！",0,DateTime.Now,location,ex.Message,ex);
			}
		}

		/// <summary>
		/// Same flow with Convert.ToDecimal, so a fractional value such as 12.345 keeps its digits
		/// instead of being rounded.
		/// </summary>
		public decimal GetDecimal(string ExecuteText,DACParameters Parameters)
		{
			string location = "DDOraProduct.GetDecimal(string ExecuteText, DACParameters Parameters)";
			if(ExecuteText.Length == 0)
				throw new DACBaseException(ExceptionLevel.Error,"ExecuteText参数为空！",0,DateTime.Now,location,"ExecuteText参数为空！",null);
			decimal result = 0m;
			try
			{
				using(OracleCommand command = CreateCommand(CommandType.Text,ExecuteText,Parameters))
				{
					object value = ExecuteScalarValue(command,location);
					if(value == null || value == DBNull.Value)
						throw new DACNoRecordException(ExceptionLevel.Warning,"查询命令返回的值为Null",0,DateTime.Now,location,"执行获取单值的操作，但查询语句返回了Null值！",null);
					result = Convert.ToDecimal(value);
				}
			}
			catch(DACNoRecordException)
			{
				throw;
			}
			catch(DACBaseException ex)
			{
				throw new DACBaseException(ExceptionLevel.Error,"GetDecimal方法出错！",0,DateTime.Now,location,ex.Message,ex);
			}
			catch(Exception ex)
			{
				throw new DACBaseException(ExceptionLevel.Error,"出现未知错误！",0,DateTime.Now,location,ex.Message,ex);
			}
			return result;
		}

		/// <summary>
		/// Same delegation pattern, for date results.
		/// </summary>
		public DateTime GetDateTime(string ExecuteText)
		{
			string location = "DDOraProduct.GetDateTime(string ExecuteText)";
			try
			{
				return GetDateTime(ExecuteText,null);
			}
			catch(DACNoRecordException ex)
			{
				throw new DACNoRecordException(ExceptionLevel.Warning,"查询命令需要返回记录！",0,DateTime.Now,location,"执行获取单值的操作，但查询语句没有返回记录！",ex);
			}
			catch(DACBaseException ex)
			{
				throw new DACBaseException(ExceptionLevel.Error,"GetDateTime方法出错！",0,DateTime.Now,location,ex.Message,ex);
			}
			catch(Exception ex)
			{
				throw new DACBaseException(ExceptionLevel.Error,"出现未知错误！",0,DateTime.Now,location,ex.Message,ex);
			}
		}

		/// <summary>
		/// Same flow with Convert.ToDateTime. A date value is returned as is; a string result is
		/// parsed with the current culture's date format.
		/// </summary>
		public DateTime GetDateTime(string ExecuteText,DACParameters Parameters)
		{
			string location = "DDOraProduct.GetDateTime(string ExecuteText, DACParameters Parameters)";
			if(ExecuteText.Length == 0)
				throw new DACBaseException(ExceptionLevel.Error,"ExecuteText参数为空！",0,DateTime.Now,location,"ExecuteText参数为空！",null);
			// As in the other getters, this initial DateTime.Now is always replaced or abandoned
			// by an exception before the return.
			DateTime result = DateTime.Now;
			try
			{
				using(OracleCommand command = CreateCommand(CommandType.Text,ExecuteText,Parameters))
				{
					object value = ExecuteScalarValue(command,location);
					if(value == null || value == DBNull.Value)
						throw new DACNoRecordException(ExceptionLevel.Warning,"查询命令返回的值为Null",0,DateTime.Now,location,"执行获取单值的操作，但查询语句返回了Null值！",null);
					result = Convert.ToDateTime(value);
				}
			}
			catch(DACNoRecordException)
			{
				throw;
			}
			catch(DACBaseException ex)
			{
				throw new DACBaseException(ExceptionLevel.Error,"GetDateTime方法出错！",0,DateTime.Now,location,ex.Message,ex);
			}
			catch(Exception ex)
			{
				throw new DACBaseException(ExceptionLevel.Error,"出现未知错误！",0,DateTime.Now,location,ex.Message,ex);
			}
			return result;
		}

		//执行单值查询，非事务的实例连接在查询后关闭
		private object ExecuteScalarValue(OracleCommand command,string location)
		{
			object value = null;
			try
			{
				// Any provider error during execution is wrapped with the caller's location, so
				// the message names the public getter rather than this helper.
				value = command.ExecuteScalar();
			}
			catch(Exception ex)
			{
				throw new DACBaseException(ExceptionLevel.Error,"执行查询命令时出错！",0,DateTime.Now,location,ex.Message,ex);
			}
			// Instance mode outside a transaction closes the connection as soon as the value is
			// read. Static mode and an open transaction keep it open, because later commands run
			// on it.
			if(this.DBConnectType == DBConnectType.Instance && !mTransactionStart)
				command.Connection.Close();
			return value;
		}

		#endregion

		#region DataReader

		/// <summary>
		/// The plain text, table and procedure readers all funnel into ExecuteReader(CommandType,
		/// string, DACParameters) with null parameters; they differ only in command type.
		/// </summary>
		public IDataReader ExecuteReader(string ExecuteText)
		{
			string location = mClassName + ".ExecuteReader(string ExecuteText)";
			if(ExecuteText.Length == 0)
				throw new DACBaseException(ExceptionLevel.Error,"ExecuteText参数为空！",0,DateTime.Now,location,"",null);
			try
			{
				return ExecuteReader(CommandType.Text,ExecuteText,null);
			}
			catch(DACBaseException ex)
			{
				throw new DACBaseException(ExceptionLevel.Error,"ExecuteReader方法出错！",0,DateTime.Now,location,ex.Message,ex);
			}
			catch(Exception ex)
			{
				throw new DACBaseException(ExceptionLevel.Error,"出现未知错误！",0,DateTime.Now,location,ex.Message,ex);
			}
		}

		/// <summary>
		/// TableDirect passes the table name itself as the command text, so the reader returns the
		/// table's rows.
		/// </summary>
		public IDataReader TableReader(string TableName)
		{
			string location = mClassName + ".TableReader(string TableName)";
			if(TableName.Length == 0)
				throw new DACBaseException(ExceptionLevel.Error,"TableName参数为空！",0,DateTime.Now,location,"",null);
			try
			{
				return ExecuteReader(CommandType.TableDirect,TableName,null);
			}
			catch(DACBaseException ex)
			{
				throw new DACBaseException(ExceptionLevel.Error,"TableReader方法出错！",0,DateTime.Now,location,ex.Message,ex);
			}
			catch(Exception ex)
			{
				throw new DACBaseException(ExceptionLevel.Error,"出现未知错误！",0,DateTime.Now,location,ex.Message,ex);
			}
		}

		/// <summary>
		/// Runs a stored procedure with no parameters; any rows it returns come back through the
		/// reader.
		/// </summary>
		public IDataReader ProcedureReader(string ProcedureName)
		{
			string location = mClassName + ".ProcedureReader(string ProcedureName)";
			if(ProcedureName.Length == 0)
				throw new DACBaseException(ExceptionLevel.Error,"ProcedureName参数为空！",0,DateTime.Now,location,"",null);
			try
			{
				return ExecuteReader(CommandType.StoredProcedure,ProcedureName,null);
			}
			catch(DACBaseException ex)
			{
				throw new DACBaseException(ExceptionLevel.Error,"ProcedureReader方法出错！",0,DateTime.Now,location,ex.Message,ex);
			}
			catch(Exception ex)
			{
				throw new DACBaseException(ExceptionLevel.Error,"出现未知错误！",0,DateTime.Now,location,ex.Message,ex);
			}
		}

		/// <summary>
		/// Forwards with a caller-chosen command type and no parameters.
		/// </summary>
		public IDataReader ExecuteReader(CommandType ExecuteType,string ExecuteText)
		{
			string location = mClassName + ".ExecuteReader(CommandType ExecuteType, string ExecuteText)";
			if(ExecuteText.Length == 0)
				throw new DACBaseException(ExceptionLevel.Error,"ExecuteText参数为空！",0,DateTime.Now,location,"",null);
			try
			{
				return ExecuteReader(ExecuteType,ExecuteText,null);
			}
			catch(DACBaseException ex)
			{
				throw new DACBaseException(ExceptionLevel.Error,"ExecuteReader方法出错！",0,DateTime.Now,location,ex.Message,ex);
			}
			catch(Exception ex)
			{
				throw new DACBaseException(ExceptionLevel.Error,"出现未知错误！",0,DateTime.Now,location,ex.Message,ex);
			}
		}

		/// <summary>
		/// Returns an open reader that the caller must close. Because the command's connection may
		/// be shared, the CommandBehavior decides whether closing the reader also releases the
		/// connection.
		/// </summary>
		public IDataReader ExecuteReader(CommandType ExecuteType,string ExecuteText,DACParameters Parameters)
		{
			string location = mClassName + ".ExecuteReader(CommandType ExecuteType, string ExecuteText, DACParameters Parameters)";
			if(ExecuteText.Length == 0)
				throw new DACBaseException(ExceptionLevel.Error,"ExecuteText参数为空！",0,DateTime.Now,location,"",null);
			IDataReader reader = null;
			try
			{
				// The command object is disposed when this block exits, after the reader has been
				// created from it.
				using(OracleCommand command = CreateCommand(ExecuteType,ExecuteText,Parameters))
				{
					// In Static mode or during a transaction the connection must outlive the
					// reader, so no behavior flag is given. In Instance mode CloseConnection ties
					// the connection's lifetime to the reader, so closing the reader closes the
					// connection.
					if(this.DBConnectType == DBConnectType.Static || mTransactionStart)
						reader = command.ExecuteReader();
					else
						reader = command.ExecuteReader(CommandBehavior.CloseConnection);
				}
			}
			catch(DACBaseException ex)
			{
				throw new DACBaseException(ExceptionLevel.Error,"ExecuteReader方法出错！",0,DateTime.Now,location,ex.Message,ex);
			}
			catch(Exception ex)
			{
				throw new DACBaseException(ExceptionLevel.Error,"出现未知错误！",0,DateTime.Now,"ExecuteReader(CommandType ExecuteType, string ExecuteText, DACParameters Parameters)",ex.Message,ex);
			}
			return reader;
		}

		/// <summary>
		/// Returns a reader with no rows, carrying only column metadata and key information for the
		/// table; that metadata is read through the reader's GetSchemaTable.
		/// </summary>
		public IDataReader GetTableStructure(string TableName)
		{
			string location = mClassName + ".GetTableStructure(string TableName)";
			if(TableName.Length == 0)
				throw new DACBaseException(ExceptionLevel.Error,"TableName参数为空！",0,DateTime.Now,"GetTableStructure(string TableName)","",null);
			// The name is concatenated into the SQL text, so each character must be a letter,
			// digit, underscore, dollar sign, hash, dot or double quote. For example, HR.EMPLOYEES
			// and "Emp$1" pass, while EMP WHERE 1=1 fails at the first space.
			foreach(char ch in TableName)
			{
				if(!char.IsLetterOrDigit(ch) && ch != '_' && ch != '$' && ch != '#' && ch != '.' && ch != '"')
					throw new DACBaseException(ExceptionLevel.Error,"TableName参数无效！",0,DateTime.Now,location,"",null);
			}
			IDataReader reader = null;
			try
			{
				using(OracleCommand command = CreateCommand(CommandType.Text,"Select * From " + TableName,null))
				{
					try
					{
						// Same connection rule as ExecuteReader: CloseConnection is added only for
						// Instance mode outside a transaction.
						if(this.DBConnectType == DBConnectType.Static || mTransactionStart)
							reader = command.ExecuteReader(CommandBehavior.SchemaOnly | CommandBehavior.KeyInfo);
						else
							reader = command.ExecuteReader(CommandBehavior.SchemaOnly | CommandBehavior.KeyInfo | CommandBehavior.CloseConnection);
					}
					catch(Exception ex)
					{
						throw new DACBaseException(ExceptionLevel.Error,"执行查询命令时出错！",0,DateTime.Now,location,ex.Message,ex);
					}
				}
			}
			catch(DACBaseException ex)
			{
				throw new DACBaseException(ExceptionLevel.Error,"GetTableStructure函数出错！",0,DateTime.Now,location,ex.Message,ex);
			}
			catch(Exception ex)
			{
				throw new DACBaseException(ExceptionLevel.Error,"出现未知错误！",0,DateTime.Now,location,ex.Message,ex);
			}
			return reader;
		}

		#endregion

		#region XmlReader

		/// <summary>
		/// All three XML reader overloads throw unconditionally; this product returns no XML
		/// results, so callers must use the reader, DataSet or DataTable methods.
		/// </summary>
		public XmlReader ExecuteXmlReader(string ExecuteText)
		{
			throw new DACBaseException(ExceptionLevel.Error,"DDOracle数据提供程序不支持该方法调用！",0,DateTime.Now,mClassName + ".ExecuteXmlReader(string ExecuteText)","",null);
		}

		public XmlReader ExecuteXmlReader(CommandType ExecuteType,string ExecuteText)
		{
			throw new DACBaseException(ExceptionLevel.Error,"DDOracle数据提供程序不支持该方法调用！",0,DateTime.Now,mClassName + ".ExecuteXmlReader(CommandType ExecuteType, string ExecuteText)","",null);
		}

		public XmlReader ExecuteXmlReader(CommandType ExecuteType,string ExecuteText,DACParameters Parameters)
		{
			throw new DACBaseException(ExceptionLevel.Error,"DDOracle数据提供程序不支持该方法调用！",0,DateTime.Now,mClassName + ".ExecuteXmlReader(CommandType ExecuteType, string ExecuteText, DACParameters Parameters)","",null);
		}

		#endregion

		#region DataSet

		/// <summary>
		/// The text, procedure and table DataSet variants fix the command type and forward with
		/// null parameters to the five-argument ExecuteDataSet.
		/// </summary>
		public DataSet ExecuteTextDataSet(string ExecuteText,string DataSetName,string TableName)
		{
			string location = mClassName + ".ExecuteTextDataSet(string ExecuteText, string DataSetName, string TableName)";
			if(ExecuteText.Length == 0)
				throw new DACBaseException(ExceptionLevel.Error,"ExecuteText参数为空！",0,DateTime.Now,location,"",null);
			try
			{
				return ExecuteDataSet(CommandType.Text,ExecuteText,null,DataSetName,TableName);
			}
			catch(DACBaseException ex)
			{
				throw new DACBaseException(ExceptionLevel.Error,"ExecuteTextDataSet方法出错！",0,DateTime.Now,location,ex.Message,ex);
			}
			catch(Exception ex)
			{
				throw new DACBaseException(ExceptionLevel.Error,"出现未知错误！",0,DateTime.Now,location,ex.Message,ex);
			}
		}

		/// <summary>
		/// Procedure variant: ProcedureName becomes the command text with
		/// CommandType.StoredProcedure.
		/// </summary>
		public DataSet ExecuteProcedureDataSet(string ProcedureName,string DataSetName,string TableName)
		{
			string location = mClassName + ".ExecuteProcedureDataSet(string ProcedureName, string DataSetName, string TableName)";
			if(ProcedureName.Length == 0)
				throw new DACBaseException(ExceptionLevel.Error,"ProcedureName参数为空！",0,DateTime.Now,location,"",null);
			try
			{
				return ExecuteDataSet(CommandType.StoredProcedure,ProcedureName,null,DataSetName,TableName);
			}
			catch(DACBaseException ex)
			{
				throw new DACBaseException(ExceptionLevel.Error,"ExecuteProcedureDataSet方法出错！",0,DateTime.Now,location,ex.Message,ex);
			}
			catch(Exception ex)
			{
				throw new DACBaseException(ExceptionLevel.Error,"出现未知错误！",0,DateTime.Now,location,ex.Message,ex);
			}
		}

		/// <summary>
		/// Table is the database table to read, while TableName is the name the filled table gets
		/// inside the DataSet.
		/// </summary>
		public DataSet ExecuteTableDataSet(string Table,string DataSetName,string TableName)
		{
			string location = mClassName + ".ExecuteTableDataSet(string Table, string DataSetName, string TableName)";
			if(Table.Length == 0)
				throw new DACBaseException(ExceptionLevel.Error,"Table参数为空！",0,DateTime.Now,location,"",null);
			try
			{
				return ExecuteDataSet(CommandType.TableDirect,Table,null,DataSetName,TableName);
			}
			catch(DACBaseException ex)
			{
				throw new DACBaseException(ExceptionLevel.Error,"ExecuteTableDataSet方法出错！",0,DateTime.Now,location,ex.Message,ex);
			}
			catch(Exception ex)
			{
				throw new DACBaseException(ExceptionLevel.Error,"出现未知错误！",0,DateTime.Now,location,ex.Message,ex);
			}
		}

		/// <summary>
		/// Forwards with a caller-chosen command type and no parameters.
		/// </summary>
		public DataSet ExecuteDataSet(CommandType ExecuteType,string ExecuteText,string DataSetName,string TableName)
		{
			string location = mClassName + ".ExecuteDataSet(CommandType ExecuteType, string ExecuteText, string DataSetName, string TableName)";
			if(ExecuteText.Length == 0)
				throw new DACBaseException(ExceptionLevel.Error,"ExecuteText参数为空！",0,DateTime.Now,mClassName + ".ExecuteTextDataSet(string ExecuteText, string DataSetName, string TableName)","",null);
			try
			{
				return ExecuteDataSet(ExecuteType,ExecuteText,null,DataSetName,TableName);
			}
			catch(DACBaseException ex)
			{
				throw new DACBaseException(ExceptionLevel.Error,"ExecuteDataSet方法出错！",0,DateTime.Now,location,ex.Message,ex);
			}
			catch(Exception ex)
			{
				throw new DACBaseException(ExceptionLevel.Error,"出现未知错误！",0,DateTime.Now,location,ex.Message,ex);
			}
		}

		/// <summary>
		/// Creates a DataSet named DataSetName and fills it through an OracleDataAdapter, which
		/// opens nothing itself and uses the command's connection as returned. For example, calling
		/// it with "select * from dept", "DS" and "Dept" yields a DataSet named DS whose result
		/// sits in Tables["Dept"].
		/// </summary>
		public DataSet ExecuteDataSet(CommandType ExecuteType,string ExecuteText,DACParameters Parameters,string DataSetName,string TableName)
		{
			string location = mClassName + ".ExecuteDataSet(CommandType ExecuteType, string ExecuteText, DACParameters Parameters, string DataSetName, string TableName)";
			if(ExecuteText.Length == 0)
				throw new DACBaseException(ExceptionLevel.Error,"ExecuteText参数为空！",0,DateTime.Now,location,"",null);
			DataSet dataSet = null;
			try
			{
				dataSet = new DataSet(DataSetName);
				using(OracleCommand command = CreateCommand(ExecuteType,ExecuteText,Parameters))
				{
					try
					{
						using(OracleDataAdapter adapter = new OracleDataAdapter(command))
						{
							// The adapter names the first result table "Table" by default; this
							// mapping renames it to TableName. Any further result sets would
							// arrive as Table1, Table2 and keep those names.
							adapter.TableMappings.Add("Table",TableName);
							adapter.Fill(dataSet);
						}
						// Closed only in Instance mode outside a transaction, matching the scalar
						// and reader methods.
						if(this.DBConnectType == DBConnectType.Instance && !mTransactionStart)
							command.Connection.Close();
					}
					catch(Exception ex)
					{
						throw new DACBaseException(ExceptionLevel.Error,"向DataSet填充数据时出错！",0,DateTime.Now,location,ex.Message,ex);
					}
				}
			}
			catch(DACBaseException ex)
			{
				throw new DACBaseException(ExceptionLevel.Error,"ExecuteDataSet方法出错！",0,DateTime.Now,location,ex.Message,ex);
			}
			catch(Exception ex)
			{
				throw new DACBaseException(ExceptionLevel.Error,"出现未知错误！",0,DateTime.Now,location,ex.Message,ex);
			}
			return dataSet;
		}

		/// <summary>
		/// Lets the caller map several result sets at once. Each DataTableMapping renames one
		/// source table, such as Table or Table1, to its DataSet table name, so multi-result
		/// commands land in named tables.
		/// </summary>
		public DataSet ExecuteDataSet(CommandType ExecuteType,string ExecuteText,DACParameters Parameters,string DataSetName,DataTableMapping[] TableNames)
		{
			string location = mClassName + ".ExecuteDataSet(CommandType ExecuteType, string ExecuteText, DACParameters Parameters, string DataSetName, DataTableMapping[] TableNames)";
			if(ExecuteText.Length == 0)
				throw new DACBaseException(ExceptionLevel.Error,"ExecuteText参数为空！",0,DateTime.Now,mClassName + ".ExecuteDataSet(CommandType ExecuteType, string ExecuteText, DACParameters Parameters, string DataSetName, string TableName)","",null);
			DataSet dataSet = null;
			try
			{
				using(OracleCommand command = CreateCommand(ExecuteType,ExecuteText,Parameters))
				{
					try
					{
						using(OracleDataAdapter adapter = new OracleDataAdapter(command))
						{
							dataSet = new DataSet();
							adapter.TableMappings.AddRange(TableNames);
							adapter.Fill(dataSet);
							if(this.DBConnectType == DBConnectType.Instance && !mTransactionStart)
								command.Connection.Close();
						}
					}
					catch(Exception ex)
					{
						throw new DACBaseException(ExceptionLevel.Error,"向DataSet填充数据时出错！",0,DateTime.Now,location,ex.Message,ex);
					}
				}
			}
			catch(DACBaseException ex)
			{
				throw new DACBaseException(ExceptionLevel.Error,"ExecuteDataSet方法出错！",0,DateTime.Now,location,ex.Message,ex);
			}
			catch(Exception ex)
			{
				throw new DACBaseException(ExceptionLevel.Error,"出现未知错误！",0,DateTime.Now,location,ex.Message,ex);
			}
			return dataSet;
		}

		/// <summary>
		/// Text-only shortcut with no parameters that fills a table which already exists in
		/// STDataSet.
		/// </summary>
		public void ExecuteSTDataSet(DataSet STDataSet,string ExecuteText,string TableName)
		{
			string location = mClassName + ".ExecuteSTDataSet(DataSet STDataSet,string ExecuteText, string TableName)";
			if(ExecuteText.Length == 0)
				throw new DACBaseException(ExceptionLevel.Error,"ExecuteText参数为空！",0,DateTime.Now,location,"",null);
			try
			{
				ExecuteSTDataSet(STDataSet,CommandType.Text,ExecuteText,null,TableName);
			}
			catch(DACBaseException ex)
			{
				throw new DACBaseException(ExceptionLevel.Error,"ExecuteSTDataSet方法出错！",0,DateTime.Now,location,ex.Message,ex);
			}
			catch(Exception ex)
			{
				throw new DACBaseException(ExceptionLevel.Error,"出现未知错误！",0,DateTime.Now,location,ex.Message,ex);
			}
		}

		/// <summary>
		/// Fills a table the caller already defined in STDataSet, so its columns, types and
		/// constraints stay as declared. Fill adds the rows, merging by primary key when the table
		/// defines one. The indexer returns null for an unknown TableName, so the table must be
		/// added before calling.
		/// </summary>
		public void ExecuteSTDataSet(DataSet STDataSet,CommandType ExecuteType,string ExecuteText,DACParameters Parameters,string TableName)
		{
			string location = mClassName + ".ExecuteSTDataSet(DataSet STDataSet, CommandType ExecuteType, string ExecuteText, DACParameters Parameters,string TableName)";
			if(ExecuteText.Length == 0)
				throw new DACBaseException(ExceptionLevel.Error,"ExecuteText参数为空！",0,DateTime.Now,mClassName + ".ExecuteSTDataSet(DataSet STDataSet,CommandType ExecuteType, string ExecuteText, DACParameters Parameters,string TableName)","",null);
			try
			{
				using(OracleCommand command = CreateCommand(ExecuteType,ExecuteText,Parameters))
				using(OracleDataAdapter adapter = new OracleDataAdapter(command))
				{
					adapter.Fill(STDataSet.Tables[TableName]);
					if(this.DBConnectType == DBConnectType.Instance && !mTransactionStart)
						command.Connection.Close();
				}
			}
			catch(DACBaseException ex)
			{
				throw new DACBaseException(ExceptionLevel.Error,"ExecuteSTDataSet方法出错！",0,DateTime.Now,location,ex.Message,ex);
			}
			catch(Exception ex)
			{
				throw new DACBaseException(ExceptionLevel.Error,"出现未知错误！",0,DateTime.Now,location,ex.Message,ex);
			}
		}

		#endregion

		#region DataTable

		/// <summary>
		/// The text, procedure and table variants forward to ExecuteDataTable(CommandType, string,
		/// string), which forwards again with null parameters.
		/// </summary>
		public DataTable ExecuteTextDataTable(string ExecuteText,string TableName)
		{
			string location = mClassName + ".ExecuteTextDataTable(string ExecuteText, string TableName)";
			if(ExecuteText.Length == 0)
				throw new DACBaseException(ExceptionLevel.Error,"ExecuteText参数为空！",0,DateTime.Now,location,"",null);
			try
			{
				return ExecuteDataTable(CommandType.Text,ExecuteText,TableName);
			}
			catch(DACBaseException ex)
			{
				throw new DACBaseException(ExceptionLevel.Error,"ExecuteProcedureDataTable方法出错！",0,DateTime.Now,location,ex.Message,ex);
			}
			catch(Exception ex)
			{
				throw new DACBaseException(ExceptionLevel.Error,"出现未知错误！",0,DateTime.Now,location,ex.Message,ex);
			}
		}

		/// <summary>
		/// Procedure variant: the result of ProcedureName is loaded into a new table named
		/// TableName.
		/// </summary>
		public DataTable ExecuteProcedureDataTable(string ProcedureName,string TableName)
		{
			string location = mClassName + ".ExecuteProcedureDataTable(string ProcedureName, string TableName)";
			if(ProcedureName.Length == 0)
				throw new DACBaseException(ExceptionLevel.Error,"ProcedureName参数为空！",0,DateTime.Now,location,"",null);
			try
			{
				return ExecuteDataTable(CommandType.StoredProcedure,ProcedureName,TableName);
			}
			catch(DACBaseException ex)
			{
				throw new DACBaseException(ExceptionLevel.Error,"ExecuteProcedureDataTable方法出错！",0,DateTime.Now,location,ex.Message,ex);
			}
			catch(Exception ex)
			{
				throw new DACBaseException(ExceptionLevel.Error,"出现未知错误！",0,DateTime.Now,location,ex.Message,ex);
			}
		}

		/// <summary>
		/// Table is the database table read with TableDirect; TableName names the returned
		/// DataTable.
		/// </summary>
		public DataTable ExecuteTableDataTable(string Table,string TableName)
		{
			string location = mClassName + ".ExecuteTableDataTable(string Table, string TableName)";
			if(Table.Length == 0)
				throw new DACBaseException(ExceptionLevel.Error,"Table参数为空！",0,DateTime.Now,location,"",null);
			try
			{
				return ExecuteDataTable(CommandType.TableDirect,Table,TableName);
			}
			catch(DACBaseException ex)
			{
				throw new DACBaseException(ExceptionLevel.Error,"ExecuteTableDataTable方法出错！",0,DateTime.Now,location,ex.Message,ex);
			}
			catch(Exception ex)
			{
				throw new DACBaseException(ExceptionLevel.Error,"出现未知错误！",0,DateTime.Now,location,ex.Message,ex);
			}
		}

		/// <summary>
		/// Forwards with a caller-chosen command type and no parameters.
		/// </summary>
		public DataTable ExecuteDataTable(CommandType ExecuteType,string ExecuteText,string TableName)
		{
			string location = mClassName + ".ExecuteDataTable(CommandType ExecuteType, string ExecuteText, string TableName)";
			if(ExecuteText.Length == 0)
				throw new DACBaseException(ExceptionLevel.Error,"ExecuteText参数为空！",0,DateTime.Now,location,"",null);
			try
			{
				return ExecuteDataTable(ExecuteType,ExecuteText,null,TableName);
			}
			catch(DACBaseException ex)
			{
				throw new DACBaseException(ExceptionLevel.Error,"ExecuteDataTable方法出错！",0,DateTime.Now,location,ex.Message,ex);
			}
			catch(Exception ex)
			{
				throw new DACBaseException(ExceptionLevel.Error,"出现未知错误！",0,DateTime.Now,location,ex.Message,ex);
			}
		}

		/// <summary>
		/// Fills a new DataTable named TableName directly, without a DataSet. Filling a single
		/// table loads only the first result set, and the connection is closed afterwards under the
		/// usual Instance-mode rule.
		/// </summary>
		public DataTable ExecuteDataTable(CommandType ExecuteType,string ExecuteText,DACParameters Parameters,string TableName)
		{
			string location = mClassName + ".ExecuteDataTable(CommandType ExecuteType,string ExecuteText, DACParameters Parameters, string TableName)";
			if(ExecuteText.Length == 0)
				throw new DACBaseException(ExceptionLevel.Error,"ExecuteText参数为空！",0,DateTime.Now,mClassName + ".ExecuteDataTable(CommandType ExecuteType, string ExecuteText, DACParameters Parameters, string TableName)","",null);
			DataTable table = null;
			try
			{
				table = new DataTable(TableName);
				using(OracleCommand command = CreateCommand(ExecuteType,ExecuteText,Parameters))
				using(OracleDataAdapter adapter = new OracleDataAdapter(command))
				{
					adapter.Fill(table);
					if(this.DBConnectType == DBConnectType.Instance && !mTransactionStart)
						command.Connection.Close();
				}
			}
			catch(DACBaseException ex)
			{
				throw new DACBaseException(ExceptionLevel.Error,"ExecuteDataTable方法出错！",0,DateTime.Now,location,ex.Message,ex);
			}
			catch(Exception ex)
			{
				throw new DACBaseException(ExceptionLevel.Error,"出现未知错误！",0,DateTime.Now,location,ex.Message,ex);
			}
			return table;
		}

		#endregion

		#region 数据更新

		/// <summary>
		/// Sends the pending inserts, updates and deletes of SourceData.Tables[TableName] to the
		/// database through the supplied commands, such as those from GetCommand. Null commands are
		/// left unset, but at least one must be given, and a changed row whose kind of change has
		/// no command makes Update fail. Each command is cast to OracleCommand, and a null casts to
		/// null without error.
		/// </summary>
		public void UpdateDBByDataSet(IDbCommand InsertCommand,IDbCommand DeleteCommand,IDbCommand UpdateCommand,DataSet SourceData,string TableName)
		{
			string location = mClassName + ".UpdateDBByDataSet(IDbCommand InsertCommand, IDbCommand DeleteCommand, IDbCommand UpdateCommand, DataSet SourceData, string TableName)";
			if(SourceData == null)
				throw new DACBaseException(ExceptionLevel.Error,"SourceData对象为空！",0,DateTime.Now,location,"",null);
			if(TableName.Length == 0)
				throw new DACBaseException(ExceptionLevel.Error,"TableName参数为空！",0,DateTime.Now,location,"",null);
			if(InsertCommand == null && DeleteCommand == null && UpdateCommand == null)
				throw new DACBaseException(ExceptionLevel.Error,"用于提交数据的命令对象都未实例化！",0,DateTime.Now,location,"",null);
			using(OracleDataAdapter adapter = new OracleDataAdapter())
			{
				try
				{
					adapter.UpdateCommand = (OracleCommand)UpdateCommand;
					adapter.InsertCommand = (OracleCommand)InsertCommand;
					adapter.DeleteCommand = (OracleCommand)DeleteCommand;
					adapter.Update(SourceData,TableName);
					// Outside a transaction in Instance mode, only one connection is closed: that
					// of the first non-null command, checked in the order update, insert, delete.
					if(this.DBConnectType == DBConnectType.Instance && !mTransactionStart)
					{
						IDbCommand usedCommand = UpdateCommand ?? InsertCommand ?? DeleteCommand;
						usedCommand.Connection.Close();
					}
					// Marks every row of the table unchanged after a successful update, so a
					// second call with the same DataSet sends nothing again.
					SourceData.Tables[TableName].AcceptChanges();
				}
				catch(Exception ex)
				{
					throw new DACBaseException(ExceptionLevel.Error,"更新数据时出现错误！",0,DateTime.Now,location,ex.Message,ex);
				}
			}
		}

		/// <summary>
		/// Same as UpdateDBByDataSet, but for a standalone table; the adapter writes its changes
		/// without needing a table name.
		/// </summary>
		public void UpdateDBByDataTable(IDbCommand InsertCommand,IDbCommand DeleteCommand,IDbCommand UpdateCommand,DataTable SourceData)
		{
			string location = mClassName + ".UpdateDBByDataTable(IDbCommand InsertCommand, IDbCommand DeleteCommand, IDbCommand UpdateCommand, DataTable SourceData)";
			if(SourceData == null)
				throw new DACBaseException(ExceptionLevel.Error,"SourceData对象为空！",0,DateTime.Now,location,"",null);
			if(InsertCommand == null && DeleteCommand == null && UpdateCommand == null)
				throw new DACBaseException(ExceptionLevel.Error,"用于提交数据的命令对象都未实例化！",0,DateTime.Now,location,"",null);
			using(OracleDataAdapter adapter = new OracleDataAdapter())
			{
				try
				{
					adapter.UpdateCommand = (OracleCommand)UpdateCommand;
					adapter.InsertCommand = (OracleCommand)InsertCommand;
					adapter.DeleteCommand = (OracleCommand)DeleteCommand;
					adapter.Update(SourceData);
					if(this.DBConnectType == DBConnectType.Instance && !mTransactionStart)
					{
						IDbCommand usedCommand = UpdateCommand ?? InsertCommand ?? DeleteCommand;
						usedCommand.Connection.Close();
					}
					SourceData.AcceptChanges();
				}
				catch(Exception ex)
				{
					throw new DACBaseException(ExceptionLevel.Error,"更新数据时出现错误！",0,DateTime.Now,location,ex.Message,ex);
				}
			}
		}

		#endregion

		#region 非查询命令

		/// <summary>
		/// Text statement with no parameters and no transaction of its own; returns the
		/// affected-row count.
		/// </summary>
		public int ExecuteNonQuery(string ExecuteText)
		{
			string location = mClassName + ".ExecuteNonQuery(string ExecuteText)";
			if(ExecuteText.Length == 0)
				throw new DACBaseException(ExceptionLevel.Error,"ExecuteText参数为空！",0,DateTime.Now,location,"",null);
			try
			{
				return ExecuteNonQuery(CommandType.Text,ExecuteText,null,false);
			}
			catch(DACBaseException ex)
			{
				throw new DACBaseException(ExceptionLevel.Error,"ExecuteNonQuery方法出错！",0,DateTime.Now,location,ex.Message,ex);
			}
			catch(Exception ex)
			{
				throw new DACBaseException(ExceptionLevel.Error,"出现未知错误！",0,DateTime.Now,location,ex.Message,ex);
			}
		}

		/// <summary>
		/// Runs a stored procedure by name, with no parameters and no transaction of its own.
		/// </summary>
		public int ExecuteProcedure(string ProcedureName)
		{
			string location = mClassName + ".ExecuteNonQuery(string ExecuteText)";
			if(ProcedureName.Length == 0)
				throw new DACBaseException(ExceptionLevel.Error,"ProcedureName参数为空！",0,DateTime.Now,mClassName + ".ExecuteProcedure(string ProcedureName)","",null);
			try
			{
				return ExecuteNonQuery(CommandType.StoredProcedure,ProcedureName,null,false);
			}
			catch(DACBaseException ex)
			{
				throw new DACBaseException(ExceptionLevel.Error,"ExecuteNonQuery方法出错！",0,DateTime.Now,location,ex.Message,ex);
			}
			catch(Exception ex)
			{
				throw new DACBaseException(ExceptionLevel.Error,"出现未知错误！",0,DateTime.Now,location,ex.Message,ex);
			}
		}

		/// <summary>
		/// With WithTransaction true, the statement runs in a transaction that is begun and then
		/// committed or rolled back inside this call.
		/// </summary>
		public int ExecuteNonQuery(string ExecuteText,bool WithTransaction)
		{
			string location = mClassName + ".ExecuteNonQuery(string ExecuteText, bool WithTransaction)";
			if(ExecuteText.Length == 0)
				throw new DACBaseException(ExceptionLevel.Error,"ExecuteText参数为空！",0,DateTime.Now,location,"",null);
			try
			{
				return ExecuteNonQuery(CommandType.Text,ExecuteText,null,WithTransaction);
			}
			catch(DACBaseException ex)
			{
				throw new DACBaseException(ExceptionLevel.Error,"ExecuteNonQuery方法出错！",0,DateTime.Now,location,ex.Message,ex);
			}
			catch(Exception ex)
			{
				throw new DACBaseException(ExceptionLevel.Error,"出现未知错误！",0,DateTime.Now,location,ex.Message,ex);
			}
		}

		/// <summary>
		/// Forwards with a caller-chosen command type and no parameters; TableDirect is rejected by
		/// the method it forwards to.
		/// </summary>
		public int ExecuteNonQuery(CommandType ExecuteType,string ExecuteText,bool WithTransaction)
		{
			string location = mClassName + ".ExecuteNonQuery(CommandType ExecuteType, string ExecuteText, bool WithTransaction)";
			if(ExecuteText.Length == 0)
				throw new DACBaseException(ExceptionLevel.Error,"ExecuteText参数为空！",0,DateTime.Now,mClassName + ".ExecuteNonQuery(string ExecuteText, bool WithTransaction)","",null);
			try
			{
				return ExecuteNonQuery(ExecuteType,ExecuteText,null,WithTransaction);
			}
			catch(DACBaseException ex)
			{
				throw new DACBaseException(ExceptionLevel.Error,"ExecuteNonQuery方法出错！",0,DateTime.Now,location,ex.Message,ex);
			}
			catch(Exception ex)
			{
				throw new DACBaseException(ExceptionLevel.Error,"出现未知错误！",0,DateTime.Now,location,ex.Message,ex);
			}
		}

		/// <summary>
		/// Runs a single command, optionally inside its own transaction, in the order
		/// BeginTransaction, CreateCommand, ExecuteNonQuery, CommitTransaction. CreateCommand
		/// enlists the command because the flag is set by then, and any failure rolls back. If a
		/// transaction is already open, WithTransaction true makes BeginTransaction throw; pass
		/// false instead, and the command joins the outer transaction through CreateCommand.
		/// </summary>
		public int ExecuteNonQuery(CommandType ExecuteType,string ExecuteText,DACParameters Parameters,bool WithTransaction)
		{
			string checkLocation = mClassName + ".ExecuteNonQuery(CommandType ExecuteType,string ExecuteText,DACParameters Parameters, bool WithTransaction)";
			string location = mClassName + ".ExecuteNonQuery(CommandType ExecuteType, string ExecuteText, DACParameters Parameters, bool WithTransaction)";
			if(ExecuteText.Length == 0)
				throw new DACBaseException(ExceptionLevel.Error,"ExecuteText参数为空！",0,DateTime.Now,checkLocation,"",null);
			// TableDirect names a table rather than a statement, so there is nothing to execute as
			// a non-query.
			if(ExecuteType == CommandType.TableDirect)
				throw new DACBaseException(ExceptionLevel.Error,"执行类型不能为TableDirect！",0,DateTime.Now,checkLocation,"",null);
			int result = -1;
			try
			{
				if(WithTransaction)
					BeginTransaction();
				try
				{
					using(OracleCommand command = CreateCommand(ExecuteType,ExecuteText,Parameters))
					{
						// The provider returns the number of rows affected, for example 3 for an
						// UPDATE that changes three rows.
						result = command.ExecuteNonQuery();
						// Commit also closes the transaction's connection and clears
						// mTransactionStart. The Instance-mode close below then meets an already
						// closed connection, and calling Close on a closed ADO.NET connection has
						// no effect.
						if(WithTransaction)
							CommitTransaction();
						if(this.DBConnectType == DBConnectType.Instance && !mTransactionStart)
							command.Connection.Close();
					}
				}
				catch(Exception ex)
				{
					// Catches failures from both CreateCommand and execution. A failure in
					// BeginTransaction happens before this try, so no rollback is attempted for
					// it.
					if(WithTransaction)
						RollbackTransaction();
					throw new DACBaseException(ExceptionLevel.Error,"执行查询命令时出错！",0,DateTime.Now,location,ex.Message,ex);
				}
			}
			catch(DACBaseException ex)
			{
				throw new DACBaseException(ExceptionLevel.Error,"ExecuteNonQuery方法出错！",0,DateTime.Now,location,ex.Message,ex);
			}
			catch(Exception ex)
			{
				throw new DACBaseException(ExceptionLevel.Error,"出现未知错误！",0,DateTime.Now,location,ex.Message,ex);
			}
			return result;
		}

		/// <summary>
		/// Returns a command built exactly as the execute methods build theirs: on the
		/// transaction's connection and enlisted when a transaction is open, otherwise on a
		/// connection from ConnectionsManager. The caller owns both the command and its
		/// connection's closing; this method disposes and closes nothing.
		/// </summary>
		public IDbCommand GetCommand(CommandType ExecuteType,string ExecuteText,DACParameters Parameters)
		{
			string location = mClassName + ".GetCommand(CommandType ExecuteType, string ExecuteText, DACParameters Parameters, bool WithTransaction)";
			if(ExecuteText.Length == 0)
				throw new DACBaseException(ExceptionLevel.Error,"ExecuteText参数为空！",0,DateTime.Now,location,"",null);
			try
			{
				return CreateCommand(ExecuteType,ExecuteText,Parameters);
			}
			catch(Exception ex)
			{
				throw new DACBaseException(ExceptionLevel.Error,"获取命令对象时出错！",0,DateTime.Now,location,ex.Message,ex);
			}
		}

		#endregion

		#region 事务

		/// <summary>
		/// Allows one transaction per instance: a second call before commit or rollback throws.
		/// This class never calls Open, so the transaction starts on the connection exactly as
		/// ConnectionsManager returns it.
		/// </summary>
		public void BeginTransaction()
		{
			string location = mClassName + ".BeginTransaction()";
			if(mTransactionStart)
				throw new DACBaseException(ExceptionLevel.Error,"在未关闭当前事务的情况下启动了新的事务！",0,DateTime.Now,location,"在未关闭当前事务的情况下启动了新的事务！",null);
			try
			{
				OracleConnection connection = null;
				try
				{
					connection = (OracleConnection)ConnectionsManager.GetConnection(this.ProviderType,ConnectionString,this.DBConnectType);
				}
				catch(DACBaseException ex)
				{
					throw new DACBaseException(ExceptionLevel.Error,"获取数据库连接时出错！",0,DateTime.Now,location,ex.Message,ex);
				}
				catch(Exception ex)
				{
					throw new DACBaseException(ExceptionLevel.Error,"在获取数据库连接时出错！",0,DateTime.Now,location,ex.Message,ex);
				}
				mTransaction = connection.BeginTransaction();
				// Set only after BeginTransaction succeeds, so a failure leaves the instance
				// outside any transaction.
				mTransactionStart = true;
			}
			catch(DACBaseException ex)
			{
				throw new DACBaseException(ExceptionLevel.Error,"BeginTransaction方法出错！",0,DateTime.Now,location,ex.Message,ex);
			}
			catch(Exception ex)
			{
				throw new DACBaseException(ExceptionLevel.Error,"出现未知错误！",0,DateTime.Now,location,ex.Message,ex);
			}
		}

		/// <summary>
		/// Commits, then closes the transaction's connection regardless of DBConnectType, and only
		/// then clears the flag. If Commit throws, mTransactionStart stays true, so a later
		/// RollbackTransaction is still accepted.
		/// </summary>
		public void CommitTransaction()
		{
			string location = mClassName + ".CommitTransaction()";
			if(!mTransactionStart)
				throw new DACBaseException(ExceptionLevel.Error,"在未启动事务的情况下尝试提交事务！",0,DateTime.Now,location,"在未启动事务的情况下尝试提交事务！",null);
			try
			{
				// The connection is read before Commit so it can still be closed afterwards, since
				// a completed transaction may no longer report its connection.
				OracleConnection connection = mTransaction.Connection;
				mTransaction.Commit();
				connection.Close();
				mTransactionStart = false;
			}
			catch(DACBaseException ex)
			{
				throw new DACBaseException(ExceptionLevel.Error,"CommitTransaction方法出错！",0,DateTime.Now,location,ex.Message,ex);
			}
			catch(Exception ex)
			{
				throw new DACBaseException(ExceptionLevel.Error,"出现未知错误！",0,DateTime.Now,location,ex.Message,ex);
			}
		}

		/// <summary>
		/// Mirror of CommitTransaction: rolls back, closes the connection and clears the flag.
		/// ExecuteNonQuery also calls it on failure when it owns the transaction.
		/// </summary>
		public void RollbackTransaction()
		{
			string location = mClassName + ".RollbackTransaction()";
			if(!mTransactionStart)
				throw new DACBaseException(ExceptionLevel.Error,"在未启动事务的情况下尝试回滚事务！",0,DateTime.Now,location,"在未启动事务的情况下尝试回滚事务！",null);
			try
			{
				OracleConnection connection = mTransaction.Connection;
				mTransaction.Rollback();
				connection.Close();
				mTransactionStart = false;
			}
			catch(DACBaseException ex)
			{
				throw new DACBaseException(ExceptionLevel.Error,"RollbackTransaction方法出错！",0,DateTime.Now,location,ex.Message,ex);
			}
			catch(Exception ex)
			{
				throw new DACBaseException(ExceptionLevel.Error,"出现未知错误！",0,DateTime.Now,location,ex.Message,ex);
			}
		}

		#endregion

		//创建命令对象，事务启用时使用事务的连接
		private OracleCommand CreateCommand(CommandType ExecuteType,string ExecuteText,DACParameters parameters)
		{
			string location = "DDOraProduct.CreateCommand()";
			OracleConnection connection = null;
			try
			{
				// During a transaction every command must use the transaction's own connection;
				// otherwise it could not be enlisted below.
				if(mTransactionStart)
					connection = mTransaction.Connection;
				else
					connection = (OracleConnection)ConnectionsManager.GetConnection(this.ProviderType,ConnectionString,this.DBConnectType);
			}
			catch(DACBaseException ex)
			{
				throw new DACBaseException(ExceptionLevel.Error,"获取数据库连接时出错！",0,DateTime.Now,location,ex.Message,ex);
			}
			catch(Exception ex)
			{
				throw new DACBaseException(ExceptionLevel.Error,"在获取数据库连接时出错！",0,DateTime.Now,location,ex.Message,ex);
			}
			OracleCommand command = null;
			try
			{
				command = connection.CreateCommand();
				// By ADO.NET convention, a CommandTimeout of zero places no time limit on the
				// command.
				command.CommandTimeout = 0;
				command.CommandType = ExecuteType;
				command.CommandText = ExecuteText;
				// Enlisting makes the command's work part of mTransaction, so a later commit or
				// rollback covers it.
				if(mTransactionStart)
					command.Transaction = mTransaction;
				if(parameters != null)
				{
					// Parameters are copied in index order; null or empty DACParameters adds none.
					for(int i = 0; i < parameters.Count; i++)
						((DbParameterCollection)command.Parameters).Add((object)parameters[i]);
				}
			}
			catch(DACBaseException ex)
			{
				throw new DACBaseException(ExceptionLevel.Error,"实例化命令对象时出错！",0,DateTime.Now,location,ex.Message,ex);
			}
			catch(Exception ex)
			{
				throw new DACBaseException(ExceptionLevel.Error,"实例化命令对象时出错！",0,DateTime.Now,location,ex.Message,ex);
			}
			return command;
		}
	}
}
