/*
 * Exposes one process-wide static facade over a provider-specific data-access object. SetInitInfo
 * tests the connection, asks the factory for an IDACProduct for the chosen provider and stores it;
 * every other public method forwards its arguments to that stored object and returns its result
 * unchanged. The required order is therefore SetInitInfo, then queries, updates or transaction
 * calls, then ReleaseResource, after which SetInitInfo may configure again. All state sits in
 * static fields that every caller shares, and no lock guards them. Each method turns failures into
 * a DACBaseException naming the method, keeping the caught exception as inner exception and its
 * Message as detail, while the single-value getters keep a separate DACNoRecordException at
 * Warning level.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Xml;
using Raltetec.Tools.DAC.DACProducts;
using Raltetec.Tools.DAC.DACException;

namespace Raltetec.Tools.DAC
{

	/// <summary>
	/// Every member is static and the constructor is private, so callers reach the data layer only
	/// through the class itself and one configuration applies to the whole process.
	/// </summary>
	public class DBAccess	
	{
		/// <summary>
		/// Guards SetInitInfo: while true, later SetInitInfo calls skip testing and creating, so
		/// the first successful configuration stays in force until ReleaseResource clears it.
		/// </summary>
		private static bool mConnectionSetted = false;
		/// <summary>
		/// Read only by the ExecuteXmlReader overloads to choose a branch. SetInitInfo sets it and
		/// ReleaseResource leaves it as it was.
		/// </summary>
		private static ProviderType mProviderType;
		/// <summary>
		/// Created once with the class and reused; SetInitInfo asks it for a new product each time
		/// the flag is false.
		/// </summary>
		private static DACFactory mDACFactory = new DACFactory();
		/// <summary>
		/// The single object that every forwarding method calls. It is null before SetInitInfo
		/// succeeds and after ReleaseResource, and a call made then raises NullReferenceException,
		/// which the catch(Exception) clause wraps as an Error-level DACBaseException.
		/// </summary>
		private static IDACProduct mDACProduct;

		/// <summary>
		/// Private so that no instance can be created; all work goes through the static members.
		/// </summary>
		private DBAccess()
		{
		}

		/// <summary>
		/// Configures the data layer once. Example: a first call with SQLServer tests the
		/// connection, creates the product and sets the flag; a second call with another connection
		/// string passes the None check and then returns without changing anything.
		/// </summary>
		public static void SetInitInfo(ProviderType providerType, string connectionString, DBConnectType dbConnectType)
		{
			try
			{
				// This check runs before the flag test, so None is rejected even when a connection
				// is already configured. The Fatal exception thrown here is caught below and
				// rewrapped at Error level, with itself as inner exception.
				if (providerType == ProviderType.None) throw new DACBaseException(ExceptionLevel.Fatal, "未指定数据库类型！", 0, DateTime.Now, "ConnectionsManager.GetConnection()", "", null);

				if (! mConnectionSetted)
				{
					DACBaseException TestConnectionException = null;
					// The connection is tested before any field changes, so a failed test leaves
					// the earlier state untouched and throws the exception the test reported into
					// the catch below.
					if (! ConnectionsManager.TestConnection(providerType, connectionString, dbConnectType, out TestConnectionException))
					{
						throw TestConnectionException;
					}
					// The flag is set only after the factory returns, so if CreateDACProduct
					// throws, the flag stays false and the next call tries again; mProviderType
					// has already taken the new value by then.
					mProviderType = providerType;
					mDACProduct = mDACFactory.CreateDACProduct(providerType, dbConnectType, connectionString);
					mConnectionSetted = true;
				}
			}
			catch(DACBaseException e)
			{
				// DAC exceptions from the test or the factory are wrapped with this method's name;
				// the caught exception stays as inner exception and its Message becomes the detail
				// text.
				throw new DACBaseException(ExceptionLevel.Error, "SetInitInfo方法出错！", 0, DateTime.Now, "DBAccess.SetInitInfo()", e.Message, e);
			}
			catch(Exception e)
			{
				// Any exception that is not a DACBaseException gets the generic unknown-error
				// message instead of the method-specific one, still at Error level with the
				// original as inner exception.
				throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0, DateTime.Now, "DBAccess.SetInitInfo()", e.Message, e);
			}
		}
		
		/// <summary>
		/// Closes the connection through ConnectionsManager, then drops the product and clears the
		/// flag so that the next SetInitInfo tests and creates again.
		/// </summary>
		public static void ReleaseResource()
		{
			try
			{
				// Closing comes first; if it throws, the product and the flag stay as they were
				// and the facade remains configured.
				ConnectionsManager.CloseConnection();
				mDACProduct = null;
				mConnectionSetted = false;
			}
			catch(DACBaseException e)
			{
				throw new DACBaseException(ExceptionLevel.Error, "ReleaseResource方法出错！", 0, DateTime.Now, "DBAccess.ReleaseResource()", e.Message, e);
			}
			catch(Exception e)
			{
				throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0, DateTime.Now, "DBAccess.ReleaseResource()", e.Message, e);
			}
		}

		/// <summary>
		/// Returns one string value for the query text through the product. Failures are sorted
		/// three ways: the product's no-record exception, any other DAC exception, and everything
		/// else.
		/// </summary>
		public static string GetString(string ExecuteText)
		{
			string stMethodName = "DBAccess.GetString(string ExecuteText)";
			try
			{
				return mDACProduct.GetString(ExecuteText);
			}
			catch(DACNoRecordException e)
			{
				// This clause comes before the DACBaseException one so the no-record case keeps
				// its own type and Warning level; its fixed detail text replaces the inner
				// message, which stays reachable through the inner exception.
				throw new DACNoRecordException(ExceptionLevel.Warning, "查询命令需要返回记录！", 0, DateTime.Now, stMethodName, "执行获取单值的操作，但查询语句没有返回记录！", e);
			}
			catch(DACBaseException e)
			{
				throw new DACBaseException(ExceptionLevel.Error, "GetString方法出错！", 0, DateTime.Now, stMethodName, e.Message, e);
			}
			catch(Exception e)
			{
				throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0, DateTime.Now, stMethodName, e.Message, e);
			}
		}

		/// <summary>
		/// Same as the one-argument form, with the DACParameters handed to the product unchanged.
		/// </summary>
		public static string GetString(string ExecuteText, DACParameters Parameters)
		{
			string stMethodName = "DBAccess.GetString(string ExecuteText, DACParameters Parameters)";
			try
			{
				return mDACProduct.GetString(ExecuteText, Parameters);
			}
			catch(DACNoRecordException e)
			{
				throw new DACNoRecordException(ExceptionLevel.Warning, "查询命令需要返回记录！", 0, DateTime.Now, stMethodName, "执行获取单值的操作，但查询语句没有返回记录！", e);
			}
			catch(DACBaseException e)
			{
				throw new DACBaseException(ExceptionLevel.Error, "GetString方法出错！", 0, DateTime.Now, stMethodName, e.Message, e);
			}
			catch(Exception e)
			{
				throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0, DateTime.Now, stMethodName, e.Message, e);
			}
		}

		/// <summary>
		/// Integer counterpart of GetString; the conversion to int happens inside the product, and
		/// its failures are wrapped in the same three ways.
		/// </summary>
		public static int GetInteger(string ExecuteText)
		{
			string stMethodName = "DBAccess.GetInteger(string ExecuteText)";
			try
			{
				return mDACProduct.GetInteger(ExecuteText);
			}
			catch(DACNoRecordException e)
			{
				throw new DACNoRecordException(ExceptionLevel.Warning, "查询命令需要返回记录！", 0, DateTime.Now, stMethodName, "执行获取单值的操作，但查询语句没有返回记录！", e);
			}
			catch(DACBaseException e)
			{
				throw new DACBaseException(ExceptionLevel.Error, "GetInteger方法出错！", 0, DateTime.Now, stMethodName, e.Message, e);
			}
			catch(Exception e)
			{
				throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0, DateTime.Now, stMethodName, e.Message, e);
			}
		}

		/// <summary>
		/// Parameterized integer lookup; the parameters go to the product as given and the wrapping
		/// matches the other single-value getters.
		/// </summary>
		public static int GetInteger(string ExecuteText, DACParameters Parameters)
		{
			string stMethodName = "DBAccess.GetInteger(string ExecuteText, DACParameters Parameters)";
			try
			{
				return mDACProduct.GetInteger(ExecuteText, Parameters);
			}
			catch(DACNoRecordException e)
			{
				throw new DACNoRecordException(ExceptionLevel.Warning, "查询命令需要返回记录！", 0, DateTime.Now, stMethodName, "执行获取单值的操作，但查询语句没有返回记录！", e);
			}
			catch(DACBaseException e)
			{
				throw new DACBaseException(ExceptionLevel.Error, "GetInteger方法出错！", 0, DateTime.Now, stMethodName, e.Message, e);
			}
			catch(Exception e)
			{
				throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0, DateTime.Now, stMethodName, e.Message, e);
			}
		}


		/// <summary>
		/// Decimal counterpart of GetString; a no-record result from the product still surfaces as
		/// DACNoRecordException rather than as a zero value.
		/// </summary>
		public static decimal GetDecimal(string ExecuteText)
		{
			string stMethodName = "DBAccess.GetDecimal(string ExecuteText)";
			try
			{
				return mDACProduct.GetDecimal(ExecuteText);
			}
			catch(DACNoRecordException e)
			{
				throw new DACNoRecordException(ExceptionLevel.Warning, "查询命令需要返回记录！", 0, DateTime.Now, stMethodName, "执行获取单值的操作，但查询语句没有返回记录！", e);
			}
			catch(DACBaseException e)
			{
				throw new DACBaseException(ExceptionLevel.Error, "GetDecimal方法出错！", 0, DateTime.Now, stMethodName, e.Message, e);
			}
			catch(Exception e)
			{
				throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0, DateTime.Now, stMethodName, e.Message, e);
			}
		}

		/// <summary>
		/// Parameterized decimal lookup, with the same three-way wrapping as the other single-value
		/// getters.
		/// </summary>
		public static decimal GetDecimal(string ExecuteText, DACParameters Parameters)
		{
			string stMethodName = "DBAccess.GetDecimal(string ExecuteText)";
			try
			{
				return mDACProduct.GetDecimal(ExecuteText, Parameters);
			}
			catch(DACNoRecordException e)
			{
				throw new DACNoRecordException(ExceptionLevel.Warning, "查询命令需要返回记录！", 0, DateTime.Now, stMethodName, "执行获取单值的操作，但查询语句没有返回记录！", e);
			}
			catch(DACBaseException e)
			{
				throw new DACBaseException(ExceptionLevel.Error, "GetDecimal方法出错！", 0, DateTime.Now, stMethodName, e.Message, e);
			}
			catch(Exception e)
			{
				throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0, DateTime.Now, stMethodName, e.Message, e);
			}
		}

		/// <summary>
		/// DateTime counterpart of GetString; as with the other getters there is no default value
		/// for an empty result, only the Warning-level no-record exception.
		/// </summary>
		public static DateTime GetDateTime(string ExecuteText)
		{
			string stMethodName = "DBAccess.GetDateTime(string ExecuteText)";
			try
			{
				return mDACProduct.GetDateTime(ExecuteText);
			}
			catch(DACNoRecordException e)
			{
				throw new DACNoRecordException(ExceptionLevel.Warning, "查询命令需要返回记录！", 0, DateTime.Now, stMethodName, "执行获取单值的操作，但查询语句没有返回记录！", e);
			}
			catch(DACBaseException e)
			{
				throw new DACBaseException(ExceptionLevel.Error, "GetDateTime方法出错！", 0, DateTime.Now, "DBAccess.GetDateTime(string ExecuteText)", e.Message, e);
			}
			catch(Exception e)
			{
				throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0, DateTime.Now, "DBAccess.GetDateTime(string ExecuteText)", e.Message, e);
			}
		}


		/// <summary>
		/// Parameterized DateTime lookup; the parameters go to the product unchanged.
		/// </summary>
		public static DateTime GetDateTime(string ExecuteText, DACParameters Parameters)
		{
			string stMethodName = "DBAccess.GetDateTime(string ExecuteText, DACParameters Parameters)";
			try
			{
				return mDACProduct.GetDateTime(ExecuteText, Parameters);
			}
			catch(DACNoRecordException e)
			{
				throw new DACNoRecordException(ExceptionLevel.Warning, "查询命令需要返回记录！", 0, DateTime.Now, stMethodName, "执行获取单值的操作，但查询语句没有返回记录！", e);
			}
			catch(DACBaseException e)
			{
				throw new DACBaseException(ExceptionLevel.Error, "GetDateTime方法出错！", 0, DateTime.Now, stMethodName, e.Message, e);
			}
			catch(Exception e)
			{
				throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0, DateTime.Now, stMethodName, e.Message, e);
			}
		}


		/// <summary>
		/// Returns the product's IDataReader as is; this method neither reads from nor closes it,
		/// so the caller holds the reader and whatever it keeps open.
		/// </summary>
		public static IDataReader ExecuteReader(string executeText)
		{
			try
			{
				return mDACProduct.ExecuteReader(executeText);
			}
			catch(DACBaseException e)
			{
				throw new DACBaseException(ExceptionLevel.Error, "ExecuteReader方法出错！", 0, DateTime.Now, "DBAccess.ExecuteReader(string executeText)", e.Message, e);
			}
			catch(Exception e)
			{
				throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0, DateTime.Now, "DBAccess.ExecuteReader(string executeText)", e.Message, e);
			}
		}

		/// <summary>
		/// Passes only a table name; how it turns into a command is decided by the product, and the
		/// reader goes back to the caller unread.
		/// </summary>
		public static IDataReader TableReader(string tableName)
		{
			try
			{
				return mDACProduct.TableReader(tableName);
			}
			catch(DACBaseException e)
			{
				throw new DACBaseException(ExceptionLevel.Error, "TableReader方法出错！", 0, DateTime.Now, "DBAccess.TableReader(string tableName)", e.Message, e);
			}
			catch(Exception e)
			{
				throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0, DateTime.Now, "DBAccess.TableReader(string tableName)", e.Message, e);
			}
		}

		/// <summary>
		/// Passes only a procedure name to the product and returns its reader unchanged.
		/// </summary>
		public static IDataReader ProcedureReader(string procedureName)
		{
			try
			{
				return mDACProduct.ProcedureReader(procedureName);
			}
			catch(DACBaseException e)
			{
				throw new DACBaseException(ExceptionLevel.Error, "ProcedureReader方法出错！", 0, DateTime.Now, "DBAccess.ProcedureReader(string procedureName)", e.Message, e);
			}
			catch(Exception e)
			{
				throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0, DateTime.Now, "ProcedureReader(string procedureName)", e.Message, e);
			}
		}

		/// <summary>
		/// The CommandType lets the caller say how the product should treat the text, instead of
		/// choosing between the text, table and procedure methods.
		/// </summary>
		public static IDataReader ExecuteReader(CommandType executeType, string executeText)
		{
			try
			{
				return mDACProduct.ExecuteReader(executeType, executeText);
			}
			catch(DACBaseException e)
			{
				throw new DACBaseException(ExceptionLevel.Error, "ExecuteReader方法出错！", 0, DateTime.Now, "DBAccess.ExecuteReader(CommandType executeType, string executeText)", e.Message, e);
			}
			catch(Exception e)
			{
				throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0, DateTime.Now, "DBAccess.ExecuteReader(CommandType executeType, string executeText)", e.Message, e);
			}
		}

		/// <summary>
		/// Adds DACParameters to the CommandType form; they are passed through without being
		/// checked or copied here.
		/// </summary>
		public static IDataReader ExecuteReader(CommandType executeType, string executeText, DACParameters parameters)
		{
			try
			{
				return mDACProduct.ExecuteReader(executeType, executeText, parameters);
			}
			catch(DACBaseException e)
			{
				throw new DACBaseException(ExceptionLevel.Error, "ExecuteReader方法出错！", 0, DateTime.Now, "DBAccess.ExecuteReader(CommandType executeType, string executeText, DACParameters parameters)", e.Message, e);
			}
			catch(Exception e)
			{
				throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0, DateTime.Now, "DBAccess.ExecuteReader(CommandType executeType, string executeText, DACParameters parameters)", e.Message, e);
			}
		}

		/// <summary>
		/// Returns whatever reader the product builds for the table's structure; no no-record case
		/// is split out here, so every failure arrives as an ordinary DACBaseException wrapper.
		/// </summary>
		public static IDataReader GetTableStructure(string tableName)
		{
			try
			{
				return mDACProduct.GetTableStructure(tableName);
			}
			catch(DACBaseException e)
			{
				throw new DACBaseException(ExceptionLevel.Error, "GetTableStructure方法出错！", 0, DateTime.Now, "DBAccess.GetTableStructure(string tableName)", e.Message, e);
			}
			catch(Exception e)
			{
				throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0, DateTime.Now, "DBAccess.GetTableStructure(string tableName)", e.Message, e);
			}
		}

		/// <summary>
		/// Only this group of methods consults mProviderType: the call reaches the product only for
		/// SQLServer, and every other value throws before the product is touched. Example: after
		/// SetInitInfo with DDOracle, this throws the Error-level unsupported exception, which the
		/// catch below wraps again.
		/// </summary>
		public static XmlReader ExecuteXmlReader(string executeText)
		{
			try
			{
				// Before any SetInitInfo call the field holds default(ProviderType), the enum
				// member with value zero, so the branch taken then depends on that member.
				switch(mProviderType)
				{
						//目前只支持SQLServer数据库产品
					case ProviderType.SQLServer:
						return mDACProduct.ExecuteXmlReader(executeText);
					case ProviderType.DDOracle:
						throw new DACBaseException(ExceptionLevel.Error, "DDOracle数据提供程序不支持该方法调用！", 0, DateTime.Now, "DBAccess.ExecuteXmlReader(string executeText)", "", null);
					// SetInitInfo never stores None because it throws first, so this branch only
					// sees a value that SetInitInfo did not assign.
					case ProviderType.None:
						throw new DACBaseException(ExceptionLevel.Fatal, "未指定数据库类型！", 0, DateTime.Now, "ConnectionsManager.GetConnection()", "", null);
					// Any provider without its own case lands here, so a newly added provider
					// needs a case above before its product is ever reached for XML.
					default:
						throw new DACBaseException(ExceptionLevel.Fatal, "未实现的数据库类型！", 0, DateTime.Now, "ConnectionsManager.GetConnection()", "", null);
				}
			}
			catch(DACBaseException e)
			{
				// The exceptions thrown by the branches above are wrapped again here, so callers
				// see Error level on the outer layer even for the Fatal branches and must look at
				// the inner exception for the original level.
				throw new DACBaseException(ExceptionLevel.Error, "ExecuteXmlReader方法出错！", 0, DateTime.Now, "DBAccess.ExecuteXmlReader(string executeText)", e.Message, e);
			}
			catch(Exception e)
			{
				throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0, DateTime.Now, "DBAccess.ExecuteXmlReader(string executeText)", e.Message, e);
			}
		}

		/// <summary>
		/// Same provider switch as the one-argument form, adding the CommandType for the product
		/// call.
		/// </summary>
		public static XmlReader ExecuteXmlReader(CommandType executeType, string executeText)
		{
			try
			{
				switch(mProviderType)
				{
						//目前只支持SQLServer数据库产品
					case ProviderType.SQLServer:
						return mDACProduct.ExecuteXmlReader(executeType, executeText);
					case ProviderType.DDOracle:
						throw new DACBaseException(ExceptionLevel.Error, "DDOracle数据提供程序不支持该方法调用！", 0, DateTime.Now, "DBAccess.ExecuteXmlReader(CommandType executeType, string executeText)", "", null);
					case ProviderType.None:
						throw new DACBaseException(ExceptionLevel.Fatal, "未指定数据库类型！", 0, DateTime.Now, "ConnectionsManager.GetConnection()", "", null);
					default:
						throw new DACBaseException(ExceptionLevel.Fatal, "未实现的数据库类型！", 0, DateTime.Now, "ConnectionsManager.GetConnection()", "", null);
				}
			}
			catch(DACBaseException e)
			{
				throw new DACBaseException(ExceptionLevel.Error, "ExecuteXmlReader方法出错！", 0, DateTime.Now, "DBAccess.ExecuteXmlReader(CommandType executeType, string executeText)", e.Message, e);
			}
			catch(Exception e)
			{
				throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0, DateTime.Now, "DBAccess.ExecuteXmlReader(CommandType executeType, string executeText)", e.Message, e);
			}
		}

		/// <summary>
		/// Same provider switch again; only the SQLServer branch ever sees the parameters.
		/// </summary>
		public static XmlReader ExecuteXmlReader(CommandType executeType, string executeText, DACParameters parameters)
		{
			try
			{
				switch(mProviderType)
				{
						//目前只支持SQLServer数据库产品
					case ProviderType.SQLServer:
						return mDACProduct.ExecuteXmlReader(executeType, executeText, parameters);
					case ProviderType.DDOracle:
						throw new DACBaseException(ExceptionLevel.Error, "DDOracle数据提供程序不支持该方法调用！", 0, DateTime.Now, "DBAccess.ExecuteXmlReader(CommandType executeType,string executeText, DACParameters parameters)", "", null);
					case ProviderType.None:
						throw new DACBaseException(ExceptionLevel.Fatal, "未指定数据库类型！", 0, DateTime.Now, "ConnectionsManager.GetConnection()", "", null);
					default:
						throw new DACBaseException(ExceptionLevel.Fatal, "未实现的数据库类型！", 0, DateTime.Now, "ConnectionsManager.GetConnection()", "", null);
				}
			}
			catch(DACBaseException e)
			{
				throw new DACBaseException(ExceptionLevel.Error, "ExecuteXmlReader方法出错！", 0, DateTime.Now, "DBAccess.ExecuteXmlReader(CommandType executeType, string executeText, DACParameters parameters)", e.Message, e);
			}
			catch(Exception e)
			{
				throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0, DateTime.Now, "DBAccess.ExecuteXmlReader(CommandType executeType, string executeText, DACParameters parameters)", e.Message, e);
			}
		}

		/// <summary>
		/// Returns the product's DataSet; the DataSetName and TableName strings go through
		/// unchanged for the product to use when naming the result.
		/// </summary>
		public static DataSet ExecuteTextDataSet(string ExecuteText, string DataSetName, string TableName)
		{
			try
			{
				return mDACProduct.ExecuteTextDataSet(ExecuteText, DataSetName, TableName);
			}
			catch(DACBaseException e)
			{
				throw new DACBaseException(ExceptionLevel.Error, "ExecuteTextDataSet方法出错！", 0, DateTime.Now, "DBAccess.ExecuteTextDataSet(string ExecuteText, string DataSetName, string TableName)", e.Message, e);
			}
			catch(Exception e)
			{
				throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0, DateTime.Now, "DBAccess.ExecuteTextDataSet(string ExecuteText, string DataSetName, string TableName)", e.Message, e);
			}
		}

		/// <summary>
		/// Procedure form of ExecuteTextDataSet, with the same naming arguments passed through.
		/// </summary>
		public static DataSet ExecuteProcedureDataSet(string ProcedureName, string DataSetName, string TableName)
		{
			try
			{
				return mDACProduct.ExecuteProcedureDataSet(ProcedureName, DataSetName, TableName);
			}
			catch(DACBaseException e)
			{
				throw new DACBaseException(ExceptionLevel.Error, "ExecuteProcedureDataSet方法出错！", 0, DateTime.Now, "DBAccess.ExecuteProcedureDataSet(string ProcedureName,string DataSetName, string TableName)", e.Message, e);
			}
			catch(Exception e)
			{
				throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0, DateTime.Now, "DBAccess.ExecuteProcedureDataSet(string ProcedureName,string DataSetName, string TableName)", e.Message, e);
			}
		}

		/// <summary>
		/// Table form; Table names the source and TableName is passed separately for the product to
		/// use.
		/// </summary>
		public static DataSet ExecuteTableDataSet(string Table, string DataSetName, string TableName)
		{
			try
			{
				return mDACProduct.ExecuteTableDataSet(Table, DataSetName, TableName);
			}
			catch(DACBaseException e)
			{
				throw new DACBaseException(ExceptionLevel.Error, "ExecuteTableDataSet方法出错！", 0, DateTime.Now, "DBAccess.ExecuteTableDataSet(string Table, string DataSetName,string TableName)", e.Message, e);
			}
			catch(Exception e)
			{
				throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0, DateTime.Now, "DBAccess.ExecuteTableDataSet(string Table, string DataSetName,string TableName)", e.Message, e);
			}
		}

		/// <summary>
		/// CommandType form that covers the text, procedure and table variants above in one call.
		/// </summary>
		public static DataSet ExecuteDataSet(CommandType ExecuteType, string ExecuteText, string DataSetName, string TableName)
		{
			try
			{
				return mDACProduct.ExecuteDataSet(ExecuteType, ExecuteText, DataSetName, TableName);
			}
			catch(DACBaseException e)
			{
				throw new DACBaseException(ExceptionLevel.Error, "ExecuteDataSet方法出错！", 0, DateTime.Now, "DBAccess.ExecuteDataSet(CommandType ExecuteType,string ExecuteText, string DataSetName, string TableName)", e.Message, e);
			}
			catch(Exception e)
			{
				throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0, DateTime.Now, "DBAccess.ExecuteDataSet(CommandType ExecuteType,string ExecuteText, string DataSetName, string TableName)", e.Message, e);
			}
		}

		/// <summary>
		/// Adds DACParameters to the CommandType DataSet form; all five arguments go to the product
		/// unchanged.
		/// </summary>
		public static DataSet ExecuteDataSet(CommandType ExecuteType, string ExecuteText, DACParameters Parameters, string DataSetName, string TableName)
		{
			try
			{
				return mDACProduct.ExecuteDataSet(ExecuteType, ExecuteText, Parameters, DataSetName, TableName);
			}
			catch(DACBaseException e)
			{
				throw new DACBaseException(ExceptionLevel.Error, "ExecuteDataSet方法出错！", 0, DateTime.Now, "DBAccess.ExecuteDataSet(CommandType ExecuteType,string ExecuteText, DACParameters Parameters, string DataSetName,string TableName)", e.Message, e);
			}
			catch(Exception e)
			{
				throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0, DateTime.Now, "DBAccess.ExecuteDataSet(CommandType ExecuteType,string ExecuteText, DACParameters Parameters, string DataSetName,string TableName)", e.Message, e);
			}
		}

		/// <summary>
		/// Takes a DataTableMapping array instead of one table name, which leaves the product to
		/// name more than one result table.
		/// </summary>
		public static DataSet ExecuteDataSet(CommandType ExecuteType, string ExecuteText, DACParameters Parameters, string DataSetName, DataTableMapping[] TableNames)
		{
			try
			{
				return mDACProduct.ExecuteDataSet(ExecuteType, ExecuteText, Parameters, DataSetName, TableNames);
			}
			catch(DACBaseException e)
			{
				throw new DACBaseException(ExceptionLevel.Error, "ExecuteDataSet方法出错！", 0, DateTime.Now, "DBAccess.ExecuteDataSet(CommandType ExecuteType,string ExecuteText, DACParameters Parameters, string DataSetName, DataTableMapping[] TableNames)", e.Message, e);
			}
			catch(Exception e)
			{
				throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0, DateTime.Now, "DBAccess.ExecuteDataSet(CommandType ExecuteType,string ExecuteText, DACParameters Parameters, string DataSetName, DataTableMapping[] TableNames)", e.Message, e);
			}
		}

		/// <summary>
		/// Returns nothing: the caller's DataSet object goes to the product, so any result is seen
		/// through that same object afterwards.
		/// </summary>
		public static void ExecuteSTDataSet(DataSet STDataSet, string ExecuteText, string TableName)
		{
			try
			{
				mDACProduct.ExecuteSTDataSet(STDataSet, ExecuteText, TableName);
			}
			catch(DACBaseException e)
			{
				throw new DACBaseException(ExceptionLevel.Error, "ExecuteSTDataSet方法出错！", 0, DateTime.Now, "DBAccess.ExecuteSTDataSet(DataSet STDataSet, string ExecuteText, string TableName)", e.Message, e);
			}
			catch(Exception e)
			{
				throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0, DateTime.Now, "DBAccess.ExecuteSTDataSet(DataSet STDataSet, string ExecuteText, string TableName)", e.Message, e);
			}
		}

		/// <summary>
		/// Parameterized form of ExecuteSTDataSet; the caller's DataSet again carries whatever the
		/// product does with it.
		/// </summary>
		public static void ExecuteSTDataSet(DataSet STDataSet, CommandType ExecuteType, string ExecuteText, DACParameters Parameters, string TableName)
		{
			try
			{
				mDACProduct.ExecuteSTDataSet(STDataSet, ExecuteType, ExecuteText, Parameters, TableName);
			}
			catch(DACBaseException e)
			{
				throw new DACBaseException(ExceptionLevel.Error, "ExecuteSTDataSet方法出错！", 0, DateTime.Now, "DBAccess.ExecuteSTDataSet(DataSet STDataSet, CommandType ExecuteType, string ExecuteText, DACParameters Parameters, string TableName)", e.Message, e);
			}
			catch(Exception e)
			{
				throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0, DateTime.Now, "DBAccess.ExecuteSTDataSet(DataSet STDataSet, CommandType ExecuteType, string ExecuteText, DACParameters Parameters, string TableName)", e.Message, e);
			}
		}

		/// <summary>
		/// Returns a single DataTable instead of a DataSet; TableName is passed for the product to
		/// use.
		/// </summary>
		public static DataTable ExecuteTextDataTable(string ExecuteText, string TableName)
		{
			try
			{
				return mDACProduct.ExecuteTextDataTable(ExecuteText, TableName);
			}
			catch(DACBaseException e)
			{
				throw new DACBaseException(ExceptionLevel.Error, "ExecuteTextDataTable方法出错！", 0, DateTime.Now, "DBAccess.ExecuteTextDataTable(string ExecuteText, string TableName)", e.Message, e);
			}
			catch(Exception e)
			{
				throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0, DateTime.Now, "DBAccess.ExecuteTextDataTable(string ExecuteText, string TableName)", e.Message, e);
			}
		}

		/// <summary>
		/// Procedure form of ExecuteTextDataTable.
		/// </summary>
		public static DataTable ExecuteProcedureDataTable(string ProcedureName, string TableName)
		{
			try
			{
				return mDACProduct.ExecuteProcedureDataTable(ProcedureName, TableName);
			}
			catch(DACBaseException e)
			{
				throw new DACBaseException(ExceptionLevel.Error, "ExecuteProcedureDataTable方法出错！", 0, DateTime.Now, "DBAccess.ExecuteProcedureDataTable(string ProcedureName,string TableName)", e.Message, e);
			}
			catch(Exception e)
			{
				throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0, DateTime.Now, "DBAccess.ExecuteProcedureDataTable(string ProcedureName,string TableName)", e.Message, e);
			}
		}

		/// <summary>
		/// Table form of ExecuteTextDataTable, with the source table and the result name passed
		/// separately.
		/// </summary>
		public static DataTable ExecuteTableDataTable(string Table, string TableName)
		{
			try
			{
				return mDACProduct.ExecuteTableDataTable(Table, TableName);
			}
			catch(DACBaseException e)
			{
				throw new DACBaseException(ExceptionLevel.Error, "ExecuteTableDataTable方法出错！", 0, DateTime.Now, "DBAccess.ExecuteTableDataTable(string Table, string TableName)", e.Message, e);
			}
			catch(Exception e)
			{
				throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0, DateTime.Now, "DBAccess.ExecuteTableDataTable(string Table, string TableName)", e.Message, e);
			}
		}

		/// <summary>
		/// CommandType form of the DataTable methods.
		/// </summary>
		public static DataTable ExecuteDataTable(CommandType ExecuteType, string ExecuteText, string TableName)
		{
			try
			{
				return mDACProduct.ExecuteDataTable(ExecuteType, ExecuteText, TableName);
			}
			catch(DACBaseException e)
			{
				throw new DACBaseException(ExceptionLevel.Error, "ExecuteDataTable方法出错！", 0, DateTime.Now, "DBAccess.ExecuteDataTable(CommandType ExecuteType, string ExecuteText, string TableName)", e.Message, e);
			}
			catch(Exception e)
			{
				throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0, DateTime.Now, "DBAccess.ExecuteDataTable(CommandType ExecuteType, string ExecuteText, string TableName)", e.Message, e);
			}
		}

		/// <summary>
		/// Adds DACParameters to the CommandType DataTable form.
		/// </summary>
		public static DataTable ExecuteDataTable(CommandType ExecuteType, string ExecuteText, DACParameters Parameters, string TableName)
		{
			try
			{
				return mDACProduct. ExecuteDataTable(ExecuteType, ExecuteText, Parameters, TableName);
			}
			catch(DACBaseException e)
			{
				throw new DACBaseException(ExceptionLevel.Error, "ExecuteDataTable方法出错！", 0, DateTime.Now, "DBAccess.ExecuteDataTable(CommandType ExecuteType,string ExecuteText, DACParameters Parameters, string TableName)", e.Message, e);
			}
			catch(Exception e)
			{
				throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0, DateTime.Now, "DBAccess.ExecuteDataTable(CommandType ExecuteType, string ExecuteText,DACParameters Parameters, string TableName)", e.Message, e);
			}
		}

		/// <summary>
		/// Hands the three caller-built commands and the DataSet to the product; commands from
		/// GetCommand have the IDbCommand type these parameters take.
		/// </summary>
		public static void UpdateDBByDataSet(IDbCommand InsertCommand, IDbCommand DeleteCommand, IDbCommand UpdateCommand, DataSet SourceData, string TableName)
		{
			try
			{
				mDACProduct.UpdateDBByDataSet(InsertCommand, DeleteCommand, UpdateCommand, SourceData, TableName);
			}
			catch(DACBaseException e)
			{
				throw new DACBaseException(ExceptionLevel.Error, "UpdateDBByDataSet方法出错！", 0, DateTime.Now, "DBAccess.UpdateDBByDataSet(IDbCommand InsertCommand, IDbCommand DeleteCommand, IDbCommand UpdateCommand, DataSet SourceData, string TableName)", e.Message, e);
			}
			catch(Exception e)
			{
				throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0, DateTime.Now, "DBAccess.UpdateDBByDataSet(IDbCommand InsertCommand, IDbCommand DeleteCommand, IDbCommand UpdateCommand, DataSet SourceData, string TableName)", e.Message, e);
			}
		}

		/// <summary>
		/// DataTable counterpart of UpdateDBByDataSet, needing no table name because the table
		/// itself is passed.
		/// </summary>
		public static void UpdateDBByDataTable(IDbCommand InsertCommand, IDbCommand DeleteCommand, IDbCommand UpdateCommand, DataTable SourceData)
		{
			try
			{
				mDACProduct.UpdateDBByDataTable(InsertCommand, DeleteCommand, UpdateCommand, SourceData);
			}
			catch(DACBaseException e)
			{
				throw new DACBaseException(ExceptionLevel.Error, "UpdateDBByDataTable方法出错！", 0, DateTime.Now, "DBAccess.UpdateDBByDataTable(IDbCommand InsertCommand, IDbCommand DeleteCommand, IDbCommand UpdateCommand, DataTable SourceData)", e.Message, e);
			}
			catch(Exception e)
			{
				throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0, DateTime.Now, "DBAccess.UpdateDBByDataTable(IDbCommand InsertCommand, IDbCommand DeleteCommand, IDbCommand UpdateCommand, DataTable SourceData)", e.Message, e);
			}
		}

		/// <summary>
		/// Returns the product's int result for the text.
		/// </summary>
		public static int ExecuteNonQuery(string ExecuteText)
		{
			try
			{
				return mDACProduct.ExecuteNonQuery(ExecuteText);
			}
			catch(DACBaseException e)
			{
				throw new DACBaseException(ExceptionLevel.Error, "ExecuteNonQuery方法出错！", 0, DateTime.Now, "DBAccess.ExecuteNonQuery(string ExecuteText)", e.Message, e);
			}
			catch(Exception e)
			{
				throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0, DateTime.Now, "DBAccess.ExecuteNonQuery(string ExecuteText)", e.Message, e);
			}
		}

		/// <summary>
		/// Runs a procedure by name through the product and returns its int result.
		/// </summary>
		public static int ExecuteProcedure(string ProcedureName)
		{
			try
			{
				return mDACProduct.ExecuteProcedure(ProcedureName);
			}
			catch(DACBaseException e)
			{
				throw new DACBaseException(ExceptionLevel.Error, "ExecuteProcedure方法出错！", 0, DateTime.Now, "DBAccess.ExecuteProcedure(string ProcedureName)", e.Message, e);
			}
			catch(Exception e)
			{
				throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0, DateTime.Now, "DBAccess.ExecuteProcedure(string ProcedureName)", e.Message, e);
			}
		}

		/// <summary>
		/// WithTransaction is only passed through; what it changes is decided by the product.
		/// </summary>
		public static int ExecuteNonQuery(string ExecuteText, bool WithTransaction)
		{
			try
			{
				return mDACProduct.ExecuteNonQuery(ExecuteText, WithTransaction);
			}
			catch(DACBaseException e)
			{
				throw new DACBaseException(ExceptionLevel.Error, "ExecuteNonQuery方法出错！", 0, DateTime.Now, "DBAccess.ExecuteNonQuery(string ExecuteText, bool WithTransaction)", e.Message, e);
			}
			catch(Exception e)
			{
				throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0, DateTime.Now, "DBAccess.ExecuteNonQuery(string ExecuteText, bool WithTransaction)", e.Message, e);
			}
		}

		/// <summary>
		/// Adds a CommandType to the transactional ExecuteNonQuery form.
		/// </summary>
		public static int ExecuteNonQuery(CommandType ExecuteType, string ExecuteText, bool WithTransaction)
		{
			try
			{
				return mDACProduct.ExecuteNonQuery(ExecuteType, ExecuteText, WithTransaction);
			}
			catch(DACBaseException e)
			{
				throw new DACBaseException(ExceptionLevel.Error, "ExecuteNonQuery方法出错！", 0, DateTime.Now, "DBAccess.ExecuteNonQuery(CommandType ExecuteType, string ExecuteText, bool WithTransaction)", e.Message, e);
			}
			catch(Exception e)
			{
				throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0, DateTime.Now, "DBAccess.ExecuteNonQuery(CommandType ExecuteType, string ExecuteText,bool WithTransaction)", e.Message, e);
			}
		}

		/// <summary>
		/// Fullest ExecuteNonQuery form: CommandType, text, parameters and the transaction flag all
		/// reach the product unchanged.
		/// </summary>
		public static int ExecuteNonQuery(CommandType ExecuteType, string ExecuteText, DACParameters Parameters, bool WithTransaction)
		{
			try
			{
				return mDACProduct.ExecuteNonQuery(ExecuteType, ExecuteText, Parameters, WithTransaction);
			}
			catch(DACBaseException e)
			{
				throw new DACBaseException(ExceptionLevel.Error, "ExecuteNonQuery方法出错！", 0, DateTime.Now, "DBAccess.ExecuteNonQuery(CommandType ExecuteType, string ExecuteText, DACParameters Parameters, bool WithTransaction)", e.Message, e);
			}
			catch(Exception e)
			{
				throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0, DateTime.Now, "DBAccess.ExecuteNonQuery(CommandType ExecuteType, string ExecuteText, DACParameters Parameters, bool WithTransaction)", e.Message, e);
			}
		}

		/// <summary>
		/// Builds a command through the product without running it, so it can be handed to
		/// UpdateDBByDataSet or UpdateDBByDataTable.
		/// </summary>
		public static IDbCommand GetCommand(CommandType ExecuteType, string ExecuteText, DACParameters Parameters)
		{
			try
			{
				return mDACProduct.GetCommand(ExecuteType, ExecuteText, Parameters);
			}
			catch(DACBaseException e)
			{
				throw new DACBaseException(ExceptionLevel.Error, "GetCommand方法出错！", 0, DateTime.Now, "DBAccess.GetCommand(CommandType ExecuteType, string ExecuteText, DACParameters Parameters, bool WithTransaction)", e.Message, e);
			}
			catch(Exception e)
			{
				throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0, DateTime.Now, "DBAccess.GetCommand(CommandType ExecuteType, string ExecuteText, DACParameters Parameters, bool WithTransaction)", e.Message, e);
			}
		}

		/// <summary>
		/// The transaction is kept by the one shared product, so every caller in the process works
		/// with it; it is ended by CommitTransaction or RollbackTransaction.
		/// </summary>
		public static void BeginTransaction()
		{
			try
			{
				mDACProduct.BeginTransaction();
			}
			catch(DACBaseException e)
			{
				throw new DACBaseException(ExceptionLevel.Error, "StartTransaction方法出错！", 0, DateTime.Now, "DBAccess.StartTransaction()", e.Message, e);
			}
			catch(Exception e)
			{
				throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0, DateTime.Now, "DBAccess.StartTransaction()", e.Message, e);
			}
		}

		/// <summary>
		/// Forwards the commit to the shared product; failures come back wrapped like every other
		/// call.
		/// </summary>
		public static void CommitTransaction()
		{
			try
			{
				mDACProduct.CommitTransaction();
			}
			catch(DACBaseException e)
			{
				throw new DACBaseException(ExceptionLevel.Error, "CommitTransaction方法出错！", 0, DateTime.Now, "DBAccess.CommitTransaction()", e.Message, e);
			}
			catch(Exception e)
			{
				throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0, DateTime.Now, "DBAccess.CommitTransaction()", e.Message, e);
			}

		}

		/// <summary>
		/// Forwards the rollback to the shared product; as elsewhere, a call before SetInitInfo
		/// ends in the unknown-error wrapper.
		/// </summary>
		public static void RollbackTransaction()
		{
			try
			{
				mDACProduct.RollbackTransaction();
			}
			catch(DACBaseException e)
			{
				throw new DACBaseException(ExceptionLevel.Error, "RollbackTransaction方法出错！", 0, DateTime.Now, "DBAccess.RollbackTransaction()", e.Message, e);
			}
			catch(Exception e)
			{
				throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0, DateTime.Now, "DBAccess.RollbackTransaction()", e.Message, e);
			}
		}
	}
}
