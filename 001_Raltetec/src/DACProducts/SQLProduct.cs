/*
 * Runs SQL Server commands through SqlClient and hands back scalars, data readers, XML readers,
 * DataSets and DataTables; it also writes DataSet or DataTable changes back and runs non-queries.
 * Most public overloads check their text argument, pass it on to a fuller overload, and rewrap any
 * failure in a DACBaseException that carries a method-name string. The fullest overloads build
 * their command through CreateCommand, which uses the open transaction's connection or a
 * connection from ConnectionsManager. The two fields, mTransactionStart and mTransaction, are
 * shared by all calls on an instance. After BeginTransaction, commands from CreateCommand join
 * that transaction and connections stay open until CommitTransaction or RollbackTransaction closes
 * them. Outside a transaction, in Instance connect mode, each method closes its own connection.
 */
namespace Raltetec.Tools.DAC.DACProducts {
    using System;
    using System.Xml;
    using System.Data;
    using System.Data.SqlClient;
    using System.Data.Common;
    using Raltetec.Tools.DAC.DACException;
    /// <summary>
    /// SQL数据库操作的一个执行类
    /// </summary>
    public class SQLProduct : DACBaseProduct, IDACProduct
    {
        /// <summary>
        /// True from a successful BeginTransaction until a successful CommitTransaction or
        /// RollbackTransaction. While it is true, CreateCommand reuses the transaction's connection
        /// and attaches the transaction to each command, and the query methods skip their own
        /// connection close. ExecuteReader and GetTableStructure also leave out
        /// CommandBehavior.CloseConnection while it is true.
        /// </summary>
        private bool mTransactionStart;
        /// <summary>
        /// The current local transaction, read only while mTransactionStart is true. It is not set
        /// back to null after a commit or rollback, so the flag, not this field, says whether a
        /// transaction is active.
        /// </summary>
        private System.Data.SqlClient.SqlTransaction mTransaction;

        /// <summary>
        /// 默认构造函数
        /// </summary>
        /// <param name="providerType"></param>
        /// <param name="dbConnectType"></param>
        /// <param name="connectionString"></param>
        public SQLProduct(ProviderType providerType, DBConnectType dbConnectType, string connectionString)
            : base(providerType, dbConnectType, connectionString)
        {
            // ProviderType.None is refused after the base constructor has received the arguments
            // but before the fields are set, so no usable instance exists without a provider type.
            if(providerType == ProviderType.None)
                throw new DACBaseException(ExceptionLevel.Fatal,"未指定数据库类型！",0,System.DateTime.Now,"ConnectionsManager.GetConnection()","",null);
            
            // A new instance starts outside any transaction, so each command gets a connection
            // from ConnectionsManager until BeginTransaction is called.
            mTransactionStart = false;
            mTransaction = null;
        }

        #region 获取单值操作

        /// <summary>
        /// 执行数据库查询操作，并且返回一个单一值
        /// </summary>
        /// <param name="ExecuteText">查询命令文本</param>
        /// <returns>执行后的单一值</returns>
        public System.String GetString(System.String ExecuteText)
        {
            // This string only fills the source-method field of the exceptions thrown below, so
            // the wrapper names this overload rather than the one it calls.
            System.String MethodName = "SQLProduct.GetString(string ExecuteText)";
            try
            {
                // Passes a null parameter set. The two-argument overload already wraps its own
                // failures, so an error seen here ends up wrapped once by each overload.
                return GetString(ExecuteText, null);
            }
            catch (DACNoRecordException ex1)
            {
                // A no-record result from the inner overload is rethrown as a fresh
                // DACNoRecordException at Warning level instead of the generic wrapper, so callers
                // can still catch the empty-result case by its own type.
                throw new DACNoRecordException(ExceptionLevel.Warning, "查询命令需要返回记录！", 0, System.DateTime.Now, MethodName, "执行获取单值的操作，但查询语句没有返回记录！", ex1);
            }
            catch (DACBaseException ex2)
            {
                // Any other DAC failure gets one more Error-level layer; the inner message is
                // copied into the new exception's detail, and the inner exception is kept as its
                // cause.
                throw new DACBaseException(ExceptionLevel.Error, "GetString方法出错！", 0, System.DateTime.Now, MethodName, ex2.Message, ex2);
            }
            catch (System.Exception ex3)
            {
                // Reached for non-DAC errors from the inner call. For example, a null ExecuteText
                // fails with NullReferenceException on the Length check of the two-argument
                // overload, which does not catch it, and it is wrapped here as the unknown-error
                // case.
                throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0, System.DateTime.Now, MethodName, ex3.Message, ex3);
            }
        }
        /// <summary>
        /// 执行数据库查询操作，并且返回一个单一值
        /// </summary>
        /// <param name="ExecuteText">查询命令文本</param>
        /// <param name="Parameters">查询命令的参数</param>
        /// <returns>执行后的单一值</returns>
        public System.String GetString(System.String ExecuteText, DACParameters Parameters)
        {
            System.String MethodName = "SQLProduct.GetString(string ExecuteText, DACParameters Parameters)";
            // An empty command text is rejected before any connection is taken. This check sits
            // outside the try block, so its exception is not wrapped again by this method.
            if (ExecuteText.Length == 0)
                throw new DACBaseException(ExceptionLevel.Error, "ExecuteText参数为空！", 0, System.DateTime.Now, MethodName, "ExecuteText参数为空！", null);
            
            // This value is returned only after ToString has set it. The null and DBNull path
            // throws, so the empty string never reaches the caller.
            System.String Str = "";
            try
            {
                // CreateCommand chooses the connection: the transaction's connection when a
                // transaction is open, otherwise one from ConnectionsManager for the configured
                // connect mode.
                System.Data.SqlClient.SqlCommand Command = CreateCommand(System.Data.CommandType.Text, ExecuteText, Parameters);
                try
                {
                    // ExecuteScalar reads the first column of the first row. It yields null when
                    // there are no rows and DBNull.Value when that cell is SQL NULL. Errors from
                    // the query are wrapped at once, so the outer catch adds a second layer around
                    // them.
                    System.Object Obj;
                    //执行查询并获得查询的结果集
                    try
                    {
                        Obj = Command.ExecuteScalar();
                    }
                    catch (System.Exception ex)
                    {
                        throw new DACBaseException(ExceptionLevel.Error, "执行查询命令时出错！", 0, System.DateTime.Now, MethodName, ex.Message, ex);
                    }

                    // The close happens before the value is checked, so the connection is also
                    // closed when the no-record exception follows. In Static mode this block does
                    // nothing and the connection stays open for later calls.
                    if (DBConnectType == DBConnectType.Instance)
                    {
                        //如果事务还未开始过的话就意味着默认操作，为了不影响使用
                        //因此在操作完成后强制关闭连接
                        //如果事务已开始，则等待调用者提供一个提交或回退事务的调用后再关闭连接。
                        if (!mTransactionStart)
                            Command.Connection.Close();
                    }

                    // Both null (no row) and DBNull (a NULL cell) count as no record. For example,
                    // SELECT Name FROM T WHERE 1=0 gives null, and a single row whose Name is NULL
                    // gives DBNull; both raise DACNoRecordException.
                    if (Obj != null && Obj != System.DBNull.Value)
                        Str = Obj.ToString();
                    else
                        throw new DACNoRecordException(ExceptionLevel.Warning, "查询命令返回的值为Null", 0, System.DateTime.Now, MethodName, "执行获取单值的操作，但查询语句返回了Null值！", null);
                }
                finally
                {
                    // The command is disposed on every path, including the no-record one. The
                    // connection is closed only by the mode check above, not by this dispose.
                    if (Command != null) Command.Dispose();
                }
            }
            catch (DACNoRecordException ex1)
            {
                // Rethrows the no-record exception by itself so that it skips the DACBaseException
                // catch below and reaches the caller with its own type.
                throw ex1;
            }
            catch (DACBaseException ex2)
            {
                // Wraps query failures (already wrapped once at ExecuteScalar) and connection or
                // command errors from CreateCommand in one more Error-level layer.
                throw new DACBaseException(ExceptionLevel.Error, "GetString方法出错！", 0, System.DateTime.Now, MethodName, ex2.Message, ex2);
            }
            catch (System.Exception ex3)
            {
                throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0, System.DateTime.Now, MethodName, ex3.Message, ex3);
            }
            return Str;
        }

        /// <summary>
        /// 执行数据库查询操作，并且返回一个单一值
        /// </summary>
        /// <param name="ExecuteText">查询命令文本</param>
        /// <returns>执行后的单一值</returns>
        public System.Int32 GetInteger(System.String ExecuteText)
        {
            // Names this overload in the exceptions below, the same way the GetString wrapper
            // does.
            System.String MethodName = "SQLProduct.GetInteger(string ExecuteText)";
            try
            {
                // Forwards with no parameters and follows the same wrapping rules as
                // GetString(string): no-record stays DACNoRecordException, and all else becomes
                // DACBaseException.
                return GetInteger(ExecuteText, null);
            }
            catch (DACNoRecordException ex1)
            {
                throw new DACNoRecordException(ExceptionLevel.Warning, "查询命令需要返回记录！", 0, System.DateTime.Now, MethodName, "执行获取单值的操作，但查询语句没有返回记录！", ex1);
            }
            catch (DACBaseException ex2)
            {
                throw new DACBaseException(ExceptionLevel.Error, "GetInteger方法出错！", 0, System.DateTime.Now, MethodName, ex2.Message, ex2);
            }
            catch (System.Exception ex3)
            {
                throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0, System.DateTime.Now, MethodName, ex3.Message, ex3);
            }
        }

        /// <summary>
        /// 执行数据库查询操作，并且返回一个单一值
        /// </summary>
        /// <param name="ExecuteText">查询命令文本</param>
        /// <param name="Parameters">查询命令的参数</param>
        /// <returns>执行后的单一值</returns>
        public System.Int32 GetInteger(System.String ExecuteText, DACParameters Parameters)
        {
            System.String MethodName = "SQLProduct.GetInteger(string ExecuteText, DACParameters Parameters)";
            // An empty text is refused up front. A null text throws NullReferenceException here,
            // which the one-argument overload then wraps as an unknown error.
            if (ExecuteText.Length == 0)
                throw new DACBaseException(ExceptionLevel.Error, "ExecuteText参数为空！", 0, System.DateTime.Now, MethodName, "ExecuteText参数为空！", null);
            
            // The -1 is never returned: the conversion below either sets i or an exception leaves
            // the method.
            System.Int32 i = -1;
            try
            {
                System.Data.SqlClient.SqlCommand Command = CreateCommand(System.Data.CommandType.Text, ExecuteText, Parameters);
                try
                {
                    System.Object Obj;
                    //执行查询并获得查询的结果集
                    try
                    {
                        // Only the first column of the first row is read; the rest of the result
                        // is discarded.
                        Obj = Command.ExecuteScalar();
                    }
                    catch (System.Exception ex)
                    {
                        throw new DACBaseException(ExceptionLevel.Error, "执行查询命令时出错！", 0, System.DateTime.Now, MethodName, ex.Message, ex);
                    }

                    // The close comes before the null check, so it also happens when the query
                    // returned no row.
                    if (DBConnectType == DBConnectType.Instance)
                    {
                        //如果事务还未开始过的话就意味着默认操作，为了不影响使用
                        //因此在操作完成后强制关闭连接
                        //如果事务已开始，则等待调用者提供一个提交或回退事务的调用后再关闭连接。
                        if (!mTransactionStart)
                            Command.Connection.Close();
                    }

                    // Convert.ToInt32 rounds non-integral numbers to the nearest even integer, so
                    // a scalar of 2.5 gives 2 and 3.5 gives 4, and a string such as "42" is
                    // parsed. An out-of-range value such as a bigint of 3000000000 throws
                    // OverflowException. That throw lies outside the ExecuteScalar try, so it ends
                    // in the outer unknown-error catch.
                    if (Obj != null && Obj != System.DBNull.Value)
                        i = System.Convert.ToInt32(Obj);
                    else
                        throw new DACNoRecordException(ExceptionLevel.Warning, "查询命令返回的值为Null", 0, System.DateTime.Now, MethodName, "执行获取单值的操作，但查询语句返回了Null值！", null);
                }
                finally
                {
                    if (Command != null) Command.Dispose();
                }
            }
            catch (DACNoRecordException ex1)
            {
                // Keeps the no-record type so callers can tell an empty result from a failed
                // query.
                throw ex1;
            }
            catch (DACBaseException ex2)
            {
                // Adds the GetInteger error layer to exceptions already wrapped by CreateCommand
                // or by the ExecuteScalar catch.
                throw new DACBaseException(ExceptionLevel.Error, "GetInteger方法出错！", 0, System.DateTime.Now, MethodName, ex2.Message, ex2);
            }
            catch (System.Exception ex3)
            {
                throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0, System.DateTime.Now, MethodName, ex3.Message, ex3);
            }
            return i;
        }

        /// <summary>
        /// 执行数据库查询操作，并且返回一个单一值
        /// </summary>
        /// <param name="ExecuteText">查询命令文本</param>
        /// <returns>执行后的单一值</returns>
        public System.Decimal GetDecimal(System.String ExecuteText)
        {
            // Identifies this overload in the wrapping exceptions below.
            System.String MethodName = "SQLProduct.GetDecimal(string ExecuteText)";
            try
            {
                // Forwards with a null parameter set to the overload that does the work.
                return GetDecimal(ExecuteText, null);
            }
            catch (DACNoRecordException ex1)
            {
                throw new DACNoRecordException(ExceptionLevel.Warning, "查询命令需要返回记录！", 0, System.DateTime.Now, MethodName, "执行获取单值的操作，但查询语句没有返回记录！", ex1);
            }
            catch (DACBaseException ex2)
            {
                throw new DACBaseException(ExceptionLevel.Error, "GetDecimal方法出错！", 0, System.DateTime.Now, MethodName, ex2.Message, ex2);
            }
            catch (System.Exception ex3)
            {
                throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0, System.DateTime.Now, MethodName, ex3.Message, ex3);
            }
        }

        /// <summary>
        /// 执行数据库查询操作，并且返回一个单一值
        /// </summary>
        /// <param name="ExecuteText">查询命令文本</param>
        /// <param name="Parameters">查询命令的参数</param>
        /// <returns>执行后的单一值</returns>
        public System.Decimal GetDecimal(System.String ExecuteText, DACParameters Parameters)
        {
            System.String MethodName = "SQLProduct.GetDecimal(string ExecuteText, DACParameters Parameters)";
            // Same precondition as the other scalar getters: the text must be non-empty, and it
            // must not be null.
            if (ExecuteText.Length == 0)
                throw new DACBaseException(ExceptionLevel.Error, "ExecuteText参数为空！", 0, System.DateTime.Now, MethodName, "ExecuteText参数为空！", null);
            
            // Zero only initialises the variable. The method either converts the scalar or throws,
            // so this zero is never returned.
            System.Decimal i = new decimal(0);
            try
            {
                System.Data.SqlClient.SqlCommand Command = CreateCommand(System.Data.CommandType.Text, ExecuteText, Parameters);
                try
                {
                    System.Object Obj;
                    //执行查询并获得查询的结果集
                    try
                    {
                        // As with the other scalar getters, only the first cell of the result is
                        // used.
                        Obj = Command.ExecuteScalar();
                    }
                    catch (System.Exception ex)
                    {
                        throw new DACBaseException(ExceptionLevel.Error, "执行查询命令时出错！", 0, System.DateTime.Now, MethodName, ex.Message, ex);
                    }

                    // Closes the per-call connection in Instance mode when no transaction is open,
                    // before the value is examined.
                    if (DBConnectType == DBConnectType.Instance)
                    {
                        //如果事务还未开始过的话就意味着默认操作，为了不影响使用
                        //因此在操作完成后强制关闭连接
                        //如果事务已开始，则等待调用者提供一个提交或回退事务的调用后再关闭连接。
                        if (!mTransactionStart)
                            Command.Connection.Close();
                    }

                    // An integer scalar such as 7 becomes 7m. A string scalar is parsed with the
                    // current culture, so "1,5" and "1.5" can give different results depending on
                    // the thread's culture.
                    if (Obj != null && Obj != System.DBNull.Value)
                        i = System.Convert.ToDecimal(Obj);
                    else
                        throw new DACNoRecordException(ExceptionLevel.Warning, "查询命令返回的值为Null", 0, System.DateTime.Now, MethodName, "执行获取单值的操作，但查询语句返回了Null值！", null);
                }
                finally
                {
                    if (Command != null) Command.Dispose();
                }
            }
            catch (DACNoRecordException ex1)
            {
                // Passes the no-record exception through unchanged so its type survives this
                // method.
                throw ex1;
            }
            catch (DACBaseException ex2)
            {
                throw new DACBaseException(ExceptionLevel.Error, "GetDecimal方法出错！", 0, System.DateTime.Now, MethodName, ex2.Message, ex2);
            }
            catch (System.Exception ex3)
            {
                throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0, System.DateTime.Now, MethodName, ex3.Message, ex3);
            }
            return i;
        }

        /// <summary>
        /// 执行数据库查询操作，并且返回一个单一值
        /// </summary>
        /// <param name="ExecuteText">查询命令文本</param>
        /// <returns>执行后的单一值</returns>
        public System.DateTime GetDateTime(System.String ExecuteText)
        {
            // Names this overload in the wrapping exceptions below.
            System.String MethodName = "SQLProduct.GetDateTime(string ExecuteText)";
            try
            {
                // Forwards with no parameters; the same rules for no-record and failure wrapping
                // apply as in the other scalar getters.
                return GetDateTime(ExecuteText, null);
            }
            catch (DACNoRecordException ex1)
            {
                throw new DACNoRecordException(ExceptionLevel.Warning, "查询命令需要返回记录！", 0, System.DateTime.Now, MethodName, "执行获取单值的操作，但查询语句没有返回记录！", ex1);
            }
            catch (DACBaseException ex2)
            {
                throw new DACBaseException(ExceptionLevel.Error, "GetDateTime方法出错！", 0, System.DateTime.Now, MethodName, ex2.Message, ex2);
            }
            catch (System.Exception ex3)
            {
                throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0, System.DateTime.Now, MethodName, ex3.Message, ex3);
            }
        }
        /// <summary>
        /// 执行数据库查询操作，并且返回一个单一值
        /// </summary>
        /// <param name="ExecuteText">查询命令文本</param>
        /// <param name="Parameters">查询命令的参数</param>
        /// <returns>执行后的单一值</returns>
        public System.DateTime GetDateTime(System.String ExecuteText, DACParameters Parameters)
        {
            System.String MethodName = "SQLProduct.GetDateTime(string ExecuteText, DACParameters Parameters)";
            // The command text must be non-empty before a connection is requested.
            if (ExecuteText.Length == 0)
                throw new DACBaseException(ExceptionLevel.Error, "ExecuteText参数为空！", 0, System.DateTime.Now, MethodName, "ExecuteText参数为空！", null);
            
            // DateTime.Now only initialises the variable. The null path throws, so the current
            // time is never returned in place of a missing value.
            System.DateTime dt = System.DateTime.Now;
            try
            {
                System.Data.SqlClient.SqlCommand Command = CreateCommand(System.Data.CommandType.Text, ExecuteText, Parameters);
                try
                {
                    System.Object Obj;
                    //执行查询并获得查询的结果集
                    try
                    {
                        // The value must come back as the first column of the first row.
                        Obj = Command.ExecuteScalar();
                    }
                    catch (System.Exception ex)
                    {
                        throw new DACBaseException(ExceptionLevel.Error, "执行查询命令时出错！", 0, System.DateTime.Now, MethodName, ex.Message, ex);
                    }

                    // Instance mode outside a transaction closes the connection here; in Static
                    // mode or inside a transaction it is left open.
                    if (DBConnectType == DBConnectType.Instance)
                    {
                        //如果事务还未开始过的话就意味着默认操作，为了不影响使用
                        //因此在操作完成后强制关闭连接
                        //如果事务已开始，则等待调用者提供一个提交或回退事务的调用后再关闭连接。
                        if (!mTransactionStart)
                            Command.Connection.Close();
                    }

                    // Convert.ToDateTime returns a DateTime scalar as is and parses a string
                    // scalar with the current culture. An int scalar throws InvalidCastException,
                    // which is caught by the outer unknown-error catch.
                    if (Obj != null && Obj != System.DBNull.Value)
                        dt = System.Convert.ToDateTime(Obj);
                    else
                        throw new DACNoRecordException(ExceptionLevel.Warning, "查询命令返回的值为Null", 0, System.DateTime.Now, MethodName, "执行获取单值的操作，但查询语句返回了Null值！", null);
                }
                finally
                {
                    if (Command != null) Command.Dispose();
                }
            }
            catch (DACNoRecordException ex1)
            {
                // The no-record case leaves with its own type and is not rewrapped by the catches
                // below.
                throw ex1;
            }
            catch (DACBaseException ex2)
            {
                throw new DACBaseException(ExceptionLevel.Error, "GetDateTime方法出错！", 0, System.DateTime.Now, MethodName, ex2.Message, ex2);
            }
            catch (System.Exception ex3)
            {
                throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0, System.DateTime.Now, MethodName, ex3.Message, ex3);
            }
            return dt;
        }
        #endregion

        #region 返回结果集操作

        /// <summary>
        /// 执行数据查询，并且返回一个结果集
        /// </summary>
        /// <param name="ExecuteText">查询命令文</param>
        /// <returns>执行后的结果集</returns>
        public System.Data.IDataReader ExecuteReader(System.String ExecuteText)
        {
            // Checks the text, then forwards it as CommandType.Text with no parameters; the
            // three-argument overload checks it again.
            if (ExecuteText.Length == 0)
                throw new DACBaseException(ExceptionLevel.Error, "ExecuteText参数为空！", 0, System.DateTime.Now, "SQLProduct.ExecuteReader(string ExecuteText)", "", null);
            
            try
            {
                // The caller gets the reader from the three-argument overload and must close it.
                // In Instance mode outside a transaction, closing the reader also closes the
                // connection.
                return ExecuteReader(System.Data.CommandType.Text, ExecuteText, null);
            }
            catch (DACBaseException ex1)
            {
                throw new DACBaseException(ExceptionLevel.Error, "ExecuteReader方法出错！", 0, System.DateTime.Now, "SQLProduct.ExecuteReader(string ExecuteText)", ex1.Message, ex1);
            }
            catch (System.Exception ex2)
            {
                throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0, System.DateTime.Now, "SQLProduct.ExecuteReader(string ExecuteText)", ex2.Message, ex2);
            }
        }


        /// <summary>
        /// 读取指定数据表
        /// </summary>
        /// <param name="TableName">数据表名称</param>
        /// <returns>返回指定数据表中的数据记录集</returns>
        public System.Data.IDataReader TableReader(System.String TableName)
        {
            // An empty table name is refused before any SQL is built.
            if (TableName.Length == 0)
                throw new DACBaseException(ExceptionLevel.Error, "TableName参数为空！", 0, System.DateTime.Now, "SQLProduct.TableReader(string TableName)", "", null);
            
            try
            {
                // The table name is joined into the SQL text as written, so "Orders" becomes
                // Select * From Orders and a name containing spaces must carry its own brackets.
                return ExecuteReader(System.Data.CommandType.Text, "Select * From " + TableName, null);
            }
            catch (DACBaseException ex1)
            {
                throw new DACBaseException(ExceptionLevel.Error, "TableReader方法出错！", 0, System.DateTime.Now, "SQLProduct.TableReader(string TableName)", ex1.Message, ex1);
            }
            catch (System.Exception ex2)
            {
                throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0, System.DateTime.Now, "SQLProduct.TableReader(string TableName)", ex2.Message, ex2);
            }
        }


        /// <summary>
        /// 读取指定存储过程
        /// </summary>
        /// <param name="ProcedureName">存储过程名称</param>
        /// <returns>返回存储过程的执行结果，该结果是以Reader形式返回的</returns>
        public System.Data.IDataReader ProcedureReader(System.String ProcedureName)
        {
            // An empty procedure name is refused before a connection is requested.
            if (ProcedureName.Length == 0)
                throw new DACBaseException(ExceptionLevel.Error, "ProcedureName参数为空！", 0, System.DateTime.Now, "SQLProduct.ProcedureReader(string ProcedureName)", "", null);
            
            try
            {
                // StoredProcedure makes the text a procedure name rather than a statement. This
                // overload cannot supply parameters, so it fits only procedures that need none.
                return ExecuteReader(System.Data.CommandType.StoredProcedure, ProcedureName, null);
            }
            catch (DACBaseException ex1)
            {
                throw new DACBaseException(ExceptionLevel.Error, "ProcedureReader方法出错！", 0, System.DateTime.Now, "SQLProduct.ProcedureReader(string ProcedureName)", ex1.Message, ex1);
            }
            catch (System.Exception ex2)
            {
                throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0, System.DateTime.Now, "SQLProduct.ProcedureReader(string ProcedureName)", ex2.Message, ex2);
            }
        }

        /// <summary>
        /// 执行数据查询，并且返回一个结果集
        /// </summary>
        /// <param name="ExecuteText">查询命令文本</param>
        /// <param name="ExecuteType">执行方式</param>
        /// <returns>执行后的结果集</returns>
        public System.Data.IDataReader ExecuteReader(System.Data.CommandType ExecuteType, System.String ExecuteText)
        {
            // The same empty-text rule as the other reader overloads.
            if (ExecuteText.Length == 0)
                throw new DACBaseException(ExceptionLevel.Error, "ExecuteText参数为空！", 0, System.DateTime.Now, "SQLProduct.ExecuteReader(CommandType ExecuteType, string ExecuteText)", "", null);
            
            try
            {
                //如果执行方式为TableDirect，则修改执行命令为“Select * From ...”的形式
                if (ExecuteType == CommandType.TableDirect)
                {
                    return ExecuteReader(CommandType.Text, "Select * From " + ExecuteText, null);
                }
                else
                {
                    // Text and StoredProcedure pass through unchanged with a null parameter set.
                    return ExecuteReader(ExecuteType, ExecuteText, null);
                }
            }
            catch (DACBaseException ex1)
            {
                throw new DACBaseException(ExceptionLevel.Error, "ExecuteReader方法出错！", 0, System.DateTime.Now, "SQLProduct.ExecuteReader(CommandType ExecuteType, string ExecuteText)", ex1.Message, ex1);
            }
            catch (System.Exception ex2)
            {
                throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0, System.DateTime.Now, "SQLProduct.ExecuteReader(CommandType ExecuteType, string ExecuteText)", ex2.Message, ex2);
            }
        }

        /// <summary>
        /// 执行数据查询，并且返回一个结果集
        /// </summary>
        /// <param name="ExecuteType">执行方式</param>
        /// <param name="ExecuteText">查询命令文本</param>
        /// <param name="Parameters">查询命令执行的参数</param>
        /// <returns>执行后的结果集</returns>
        public System.Data.IDataReader ExecuteReader(System.Data.CommandType ExecuteType, System.String ExecuteText, DACParameters Parameters)
        {
            // An empty text is refused. This check is the last one before a command is built for
            // every reader overload.
            if (ExecuteText.Length == 0)
                throw new DACBaseException(ExceptionLevel.Error, "ExecuteText参数为空！", 0, System.DateTime.Now, "ExecuteReader(CommandType ExecuteType, string ExecuteText, DACParameters Parameters)", "", null);
            
            System.Data.IDataReader Reader = null;
            try
            {
                // The command's connection depends on the transaction state; see CreateCommand.
                System.Data.SqlClient.SqlCommand Command = CreateCommand(ExecuteType, ExecuteText, Parameters);
                // The behavior chosen decides who closes the connection. With CloseConnection,
                // closing the returned reader closes the connection. In Static mode or inside a
                // transaction, the connection outlives the reader. In every case the caller owns
                // the reader and must close it, and a second reader on the same connection needs
                // the first one closed.
                try
                {
                    //Command.ExecuteReader()执行后，当Reader关闭后连接也会自动关闭
                    if (DBConnectType == DBConnectType.Static || mTransactionStart)
                        //静态连接模式下或事务已开始时，连接不会被关闭
                        Reader = Command.ExecuteReader();
                    else
                        //动态时关闭连接
                        Reader = Command.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
                }
                finally
                {
                    // The command is disposed before the reader is handed out; the reader is still
                    // returned for the caller to read and close.
                    if (Command != null) Command.Dispose();
                }
            }
            catch (DACBaseException ex1)
            {
                throw new DACBaseException(ExceptionLevel.Error, "ExecuteReader方法出错！", 0, System.DateTime.Now, "SQLProduct.ExecuteReader(CommandType ExecuteType, string ExecuteText)", ex1.Message, ex1);
            }
            catch (System.Exception ex2)
            {
                throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0, System.DateTime.Now, "ExecuteReader(CommandType ExecuteType, string ExecuteText, DACParameters Parameters)", ex2.Message, ex2);
            }

            // The reader is returned open and positioned before the first row.
            return Reader;
        }

        /// <summary>
        /// 返回执行命令对象所返回记录的字段结构，不返回记录集
        /// </summary>
        /// <param name="TableName">表名</param>
        /// <returns>返回查询后的字段结构</returns>
        public System.Data.IDataReader GetTableStructure(System.String TableName)
        {
            // An empty table name is refused before the query is built.
            if (TableName.Length == 0)
                throw new DACBaseException(ExceptionLevel.Error, "TableName参数为空！", 0, System.DateTime.Now, "GetTableStructure(string TableName)", "", null);
            
            System.Data.IDataReader Reader = null;
            try
            {
                // Select * From TableName with SchemaOnly returns column metadata and no rows;
                // KeyInfo adds key and base-table details to that metadata.
                System.Data.SqlClient.SqlCommand Command = CreateCommand(System.Data.CommandType.Text, "Select * From " + TableName, null);
                try
                {
                    //执行查询并获得查询的结果集
                    try
                    {
                        // The same rule as ExecuteReader: CloseConnection is added only outside
                        // Static mode and outside a transaction, so closing the returned reader
                        // closes the connection only then.
                        if (DBConnectType == DBConnectType.Static || mTransactionStart)
                            Reader = Command.ExecuteReader(System.Data.CommandBehavior.SchemaOnly | System.Data.CommandBehavior.KeyInfo);
                        else
                            Reader = Command.ExecuteReader(System.Data.CommandBehavior.SchemaOnly | System.Data.CommandBehavior.KeyInfo | System.Data.CommandBehavior.CloseConnection);
                    }
                    catch (System.Exception ex)
                    {
                        throw new DACBaseException(ExceptionLevel.Error, "执行查询命令时出错！", 0, System.DateTime.Now, "SQLProduct.GetTableStructure(string TableName)", ex.Message, ex);
                    }
                }
                finally
                {
                    // The command is disposed on every path; the schema reader is returned to the
                    // caller, who must close it.
                    if (Command != null) Command.Dispose();
                }
            }
            catch (DACBaseException ex1)
            {
                throw new DACBaseException(ExceptionLevel.Error, "GetTableStructure函数出错！", 0, System.DateTime.Now, "SQLProduct.GetTableStructure(string TableName)", ex1.Message, ex1);
            }
            catch (System.Exception ex2)
            {
                throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0, System.DateTime.Now, "SQLProduct.GetTableStructure(string TableName)", ex2.Message, ex2);
            }

            return Reader;
        }

        /// <summary>
        /// Runs ExecuteText as Text through the three-argument overload. The statement must itself
        /// produce XML, for example with a FOR XML clause or an xml column, because
        /// SqlCommand.ExecuteXmlReader reads the result as XML.
        /// </summary>
        public XmlReader ExecuteXmlReader(string ExecuteText)
        {
            if (ExecuteText.Length == 0)
                throw new DACBaseException(ExceptionLevel.Error, "ExecuteText参数为空！", 0, System.DateTime.Now, "ExecuteXmlReader(string ExecuteText)", "", null);


            try
            {
                // Forwards with no parameters. Any failure is wrapped by the inner overload and
                // then again here.
                return ExecuteXmlReader(CommandType.Text, ExecuteText, null);
            }
            catch (DACBaseException ex1)
            {
                throw new DACBaseException(ExceptionLevel.Error, "ExecuteXmlReader方法出错！", 0, System.DateTime.Now, "SQLProduct.ExecuteXmlReader(string ExecuteText)", ex1.Message, ex1);
            }
            catch (System.Exception ex2)
            {
                throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0, System.DateTime.Now, "SQLProduct.ExecuteXmlReader(string ExecuteText)", ex2.Message, ex2);
            }
        }

        /// <summary>
        /// Forwards with no parameters. For TableDirect, the three-argument overload turns the
        /// table name into a FOR XML query over the whole table.
        /// </summary>
        public System.Xml.XmlReader ExecuteXmlReader(System.Data.CommandType ExecuteType, string ExecuteText)
        {
            if (ExecuteText.Length == 0)
                throw new DACBaseException(ExceptionLevel.Error, "ExecuteText参数为空！", 0, System.DateTime.Now, "ExecuteXmlReader(CommandType ExecuteType, string ExecuteText,bool WithTransaction)", "", null);


            try
            {
                // The XML reader comes back buffered or streaming, depending on the mode check in
                // the three-argument overload.
                return ExecuteXmlReader(ExecuteType, ExecuteText, null);
            }
            catch (DACBaseException ex1)
            {
                throw new DACBaseException(ExceptionLevel.Error, "ExecuteXmlReader方法出错！", 0, System.DateTime.Now, "ExecuteXmlReader(CommandType ExecuteType, string ExecuteText, bool WithTransaction)", ex1.Message, ex1);
            }
            catch (System.Exception ex2)
            {
                throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0, System.DateTime.Now, "ExecuteXmlReader(CommandType ExecuteType, string ExecuteText, bool WithTransaction)", ex2.Message, ex2);
            }
        }

        public XmlReader ExecuteXmlReader(System.Data.CommandType ExecuteType, string ExecuteText, DACParameters Parameters)
        {
            // An empty text is refused before any command is built.
            if (ExecuteText.Length == 0)
                throw new DACBaseException(ExceptionLevel.Error, "ExecuteText参数为空！", 0, System.DateTime.Now, "ExecuteXmlReader(CommandType ExecuteType, string ExecuteText, DACParameters Parameters, bool WithTransaction)", "", null);

            // Stays null only if an exception is thrown, and in that case it is never returned.
            System.Xml.XmlReader XmlRd = null;
            try
            {
                //执行查询并获得查询的结果集
                try
                {
                    // For TableDirect, CreateCommand has already set the text to Select * From
                    // plus the table name, so the append below gives, for example, Select * From
                    // Orders For XML Auto, Elements.
                    System.Data.SqlClient.SqlCommand Command = CreateCommand(ExecuteType, ExecuteText, Parameters);
                    try
                    {
                        //如果执行方式为TableDirect，则以XML形式返回整个数据表
                        if (ExecuteType == CommandType.TableDirect)
                            Command.CommandText += " For XML Auto, Elements";
                        // This reader streams from the open connection, so the connection must
                        // stay open until all of the XML has been read.
                        XmlRd = Command.ExecuteXmlReader();

                        // Outside a transaction in Instance mode, the whole XML is first copied
                        // into memory, because the connection this reader streams from is closed
                        // right after. In Static mode or inside a transaction, the streaming
                        // reader is returned and the connection stays open.
                        if (DBConnectType == DBConnectType.Instance)
                        {
                            //如果事务还未开始过的话就意味着默认操作，为了不影响使用
                            //因此在操作完成后强制关闭连接
                            //如果事务已开始，则等待调用者提供一个提交或回退事务的调用后再关闭连接。
                            if (!mTransactionStart)
                            {
                                XmlRd = BufferXmlReader(XmlRd);
                                Command.Connection.Close();
                            }
                        }
                    }
                    finally
                    {
                        // The command is disposed after the XML has been buffered; a streaming
                        // reader returned in the other modes is left to the caller.
                        if (Command != null) Command.Dispose();
                    }
                }
                catch (Exception ex)
                {
                    // Each failure in this block, including ones CreateCommand has already
                    // wrapped, is wrapped here and then once more by the DACBaseException catch
                    // below.
                    throw new DACBaseException(ExceptionLevel.Error, "执行查询命令时出错！", 0, System.DateTime.Now, "ExecuteXmlReader(CommandType ExecuteType, string ExecuteText, DACParameters Parameters, bool WithTransaction)", ex.Message, ex);
                }
            }
            catch (DACBaseException ex1)
            {
                throw new DACBaseException(ExceptionLevel.Error, "ExecuteXmlReader方法出错！", 0, System.DateTime.Now, "ExecuteXmlReader(CommandType ExecuteType, string ExecuteText, DACParameters Parameters, bool WithTransaction)", ex1.Message, ex1);
            }
            catch (System.Exception ex2)
            {
                throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0, System.DateTime.Now, "ExecuteXmlReader(CommandType ExecuteType, string ExecuteText, DACParameters Parameters, bool WithTransaction)", ex2.Message, ex2);
            }
            return XmlRd;
        }

        /// <summary>
        /// Reads Source to the end and returns a reader over an in-memory copy, so the result no
        /// longer depends on Source or on its connection.
        /// </summary>
        private static System.Xml.XmlReader BufferXmlReader(System.Xml.XmlReader Source)
        {
            System.Text.StringBuilder Sb = new System.Text.StringBuilder();
            // Skips any leading whitespace, comments and processing instructions so the loop
            // starts on the first content node.
            Source.MoveToContent();
            while (!Source.EOF)
            {
                // ReadOuterXml captures an element with all its descendants and moves past it, so
                // each top-level element is appended once; other node kinds are stepped over by
                // Read. For two FOR XML rows, Sb ends up holding two sibling elements side by
                // side.
                if (Source.NodeType == XmlNodeType.Element)
                    Sb.Append(Source.ReadOuterXml());
                else
                    Source.Read();
            }
            // Closing Source before returning lets the caller close the connection safely right
            // after this call.
            Source.Close();
            XmlReaderSettings Settings = new XmlReaderSettings();
            // Fragment conformance is needed because the buffered text may hold several top-level
            // elements with no single root, which a Document-level reader would reject. If there
            // are no elements, the text is empty and the new reader has no nodes.
            Settings.ConformanceLevel = ConformanceLevel.Fragment;
            return XmlReader.Create(new System.IO.StringReader(Sb.ToString()), Settings);
        }
        #endregion

        #region 获取数据集的操作

        /// <summary>
        /// 执行数据查询，并且返回一个数据集
        /// </summary>
        /// <param name="ExecuteText">查询命令文本</param>
        /// <param name="DataSetName">对返回的数据集的命名</param>
        /// <param name="TableName">对返回的数据表的命名</param>
        /// <returns>执行后的数据集</returns>
        public System.Data.DataSet ExecuteTextDataSet(System.String ExecuteText, System.String DataSetName, System.String TableName)
        {
            // An empty text is refused before forwarding.
            if (ExecuteText.Length == 0)
                throw new DACBaseException(ExceptionLevel.Error, "ExecuteText参数为空！", 0, System.DateTime.Now, "SQLProduct.ExecuteTextDataSet(string ExecuteText, string DataSetName, string TableName)", "", null);
            
            try
            {
                // Only the first result set is named TableName; see the five-argument
                // ExecuteDataSet for how the other result sets are named.
                return ExecuteDataSet(CommandType.Text, ExecuteText, null, DataSetName, TableName);
            }
            catch (DACBaseException ex1)
            {
                throw new DACBaseException(ExceptionLevel.Error, "ExecuteTextDataSet方法出错！", 0, System.DateTime.Now, "SQLProduct.ExecuteTextDataSet(string ExecuteText, string DataSetName, string TableName)", ex1.Message, ex1);
            }
            catch (System.Exception ex2)
            {
                throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0, System.DateTime.Now, "SQLProduct.ExecuteTextDataSet(string ExecuteText, string DataSetName, string TableName)", ex2.Message, ex2);
            }
        }

        /// <summary>
        /// 通过执行存储过程的方式将获得的结果集填导DataSet中并返回。
        /// </summary>
        /// <param name="ProcedureName">存储过程名称</param>
        /// <param name="DataSetName">对返回的数据集的命名</param>
        /// <param name="TableName">对返回的数据表的命名</param>
        /// <returns>返回DataSet的对象</returns>
        public System.Data.DataSet ExecuteProcedureDataSet(System.String ProcedureName, System.String DataSetName, System.String TableName)
        {
            // An empty procedure name is refused before forwarding.
            if (ProcedureName.Length == 0)
                throw new DACBaseException(ExceptionLevel.Error, "ProcedureName参数为空！", 0, System.DateTime.Now, "SQLProduct.ExecuteProcedureDataSet(string ProcedureName, string DataSetName, string TableName)", "", null);
            
            try
            {
                // The procedure runs without parameters, and its first result set becomes
                // TableName.
                return ExecuteDataSet(System.Data.CommandType.StoredProcedure, ProcedureName, null, DataSetName, TableName);
            }
            catch (DACBaseException ex1)
            {
                throw new DACBaseException(ExceptionLevel.Error, "ExecuteProcedureDataSet方法出错！", 0, System.DateTime.Now, "SQLProduct.ExecuteProcedureDataSet(string ProcedureName, string DataSetName, string TableName)", ex1.Message, ex1);
            }
            catch (System.Exception ex2)
            {
                throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0, System.DateTime.Now, "SQLProduct.ExecuteProcedureDataSet(string ProcedureName, string DataSetName, string TableName)", ex2.Message, ex2);
            }
        }

        /// <summary>
        /// 通过读取数据表的方式将获得的结果集填导DataSet中并返回
        /// </summary>
        /// <param name="Table">数据表名称</param>
        /// <param name="DataSetName">对返回的数据集的命名</param>
        /// <param name="TableName">对返回的数据表的命名</param>
        /// <returns>返回DataSet的对象</returns>
        public System.Data.DataSet ExecuteTableDataSet(System.String Table, System.String DataSetName, System.String TableName)
        {
            // An empty source table name is refused before forwarding.
            if (Table.Length == 0)
                throw new DACBaseException(ExceptionLevel.Error, "Table参数为空！", 0, System.DateTime.Now, "SQLProduct.ExecuteTableDataSet(string Table, string DataSetName, string TableName)", "", null);
            
            try
            {
                // CreateCommand turns TableDirect into Select * From Table, so every row and
                // column of that table is loaded.
                return ExecuteDataSet(System.Data.CommandType.TableDirect, Table, null, DataSetName, TableName);
            }
            catch (DACBaseException ex1)
            {
                throw new DACBaseException(ExceptionLevel.Error, "ExecuteTableDataSet方法出错！", 0, System.DateTime.Now, "SQLProduct.ExecuteTableDataSet(string Table, string DataSetName, string TableName)", ex1.Message, ex1);
            }
            catch (System.Exception ex2)
            {
                throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0, System.DateTime.Now, "SQLProduct.ExecuteTableDataSet(string Table, string DataSetName, string TableName)", ex2.Message, ex2);
            }
        }

        /// <summary>
        /// 通过指定的方式将获得的结果集填导DataSet中并返回
        /// </summary>
        /// <param name="ExecuteType">执行方式</param>
        /// <param name="ExecuteText">执行命令</param>
        /// <param name="DataSetName">对返回的数据集的命名</param>
        /// <param name="TableName">对返回的数据表的命名</param>
        /// <returns>返回DataSet的对象</returns>
        public System.Data.DataSet ExecuteDataSet(System.Data.CommandType ExecuteType, System.String ExecuteText, System.String DataSetName, System.String TableName)
        {
            // An empty text is refused before forwarding.
            if (ExecuteText.Length == 0)
                throw new DACBaseException(ExceptionLevel.Error, "ExecuteText参数为空！", 0, System.DateTime.Now, "SQLProduct.ExecuteTextDataSet(string ExecuteText, string DataSetName, string TableName)", "", null);
            
            try
            {
                // Forwards with a null parameter set to the overload that fills the DataSet.
                return ExecuteDataSet(ExecuteType, ExecuteText, null, DataSetName, TableName);
            }
            catch (DACBaseException ex1)
            {
                throw new DACBaseException(ExceptionLevel.Error, "ExecuteDataSet方法出错！", 0, System.DateTime.Now, "SQLProduct.ExecuteDataSet(CommandType ExecuteType, string ExecuteText, string DataSetName, string TableName)", ex1.Message, ex1);
            }
            catch (System.Exception ex2)
            {
                throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0, System.DateTime.Now, "SQLProduct.ExecuteDataSet(CommandType ExecuteType, string ExecuteText, string DataSetName, string TableName)", ex2.Message, ex2);
            }
        }

        /// <summary>
        /// 通过指定的方式将获得的结果集填导DataSet中并返回
        /// </summary>
        /// <param name="ExecuteType">执行方式</param>
        /// <param name="ExecuteText">执行命令</param>
        /// <param name="Parameters">执行命令的参数</param>
        /// <param name="DataSetName">对返回的数据集的命名</param>
        /// <param name="TableName">对返回的数据表的命名</param>
        /// <returns>返回DataSet的对象</returns>
        public System.Data.DataSet ExecuteDataSet(System.Data.CommandType ExecuteType, System.String ExecuteText, DACParameters Parameters, System.String DataSetName, System.String TableName)
        {
            // An empty text is refused before the DataSet is created.
            if (ExecuteText.Length == 0)
                throw new DACBaseException(ExceptionLevel.Error, "ExecuteText参数为空！", 0, System.DateTime.Now, "SQLProduct.ExecuteDataSet(CommandType ExecuteType, string ExecuteText, DACParameters Parameters, string DataSetName, string TableName)", "", null);
            
            System.Data.DataSet ds = null;
            try
            {
                // DataSetName becomes the DataSet's name; it is set before any command runs.
                ds = new System.Data.DataSet(DataSetName);

                // The command is disposed in the finally below, after the adapter has finished
                // with it.
                System.Data.SqlClient.SqlCommand Command = CreateCommand(ExecuteType, ExecuteText, Parameters);
                try
                {
                    try
                    {
                        System.Data.SqlClient.SqlDataAdapter Adapter = new System.Data.SqlClient.SqlDataAdapter(Command);
                        try
                        {
                            // The adapter names result sets Table, Table1, Table2 and so on, and
                            // only the first is mapped here. So a procedure that returns two
                            // result sets, called with TableName "Orders", gives tables named
                            // Orders and Table1.
                            Adapter.TableMappings.Add("Table", TableName);
                            // Fill opens the connection when it is closed and restores the closed
                            // state afterwards; an already open connection is left open, which is
                            // why the close below is still needed.
                            Adapter.Fill(ds);
                        }
                        finally
                        {
                            if (Adapter != null) Adapter.Dispose();
                        }

                        // Reached only after Fill succeeds. If Fill fails, the close is skipped
                        // and control goes to the fill-error wrapper.
                        if (DBConnectType == DBConnectType.Instance)
                        {
                            //如果事务还未开始过的话就意味着默认操作，为了不影响使用
                            //因此在操作完成后强制关闭连接
                            //如果事务已开始，则等待调用者提供一个提交或回退事务的调用后再关闭连接。
                            if (!mTransactionStart)
                                Command.Connection.Close();
                        }
                    }
                    catch (System.Exception ex1)
                    {
                        // Fill and close failures get a fill-specific message; the outer catches
                        // then add the ExecuteDataSet layer.
                        throw new DACBaseException(ExceptionLevel.Error, "向DataSet填充数据时出错！", 0, System.DateTime.Now, "SQLProduct.ExecuteDataSet(CommandType ExecuteType, string ExecuteText, DACParameters Parameters, string DataSetName, string TableName)", ex1.Message, ex1);
                    }
                }
                finally
                {
                    if (Command != null) Command.Dispose();
                }
            }
            catch (DACBaseException ex2)
            {
                throw new DACBaseException(ExceptionLevel.Error, "ExecuteDataSet方法出错！", 0, System.DateTime.Now, "SQLDataReaderProduct.ExecuteDataSet(CommandType ExecuteType, string ExecuteText, DACParameters Parameters, string DataSetName, string TableName)", ex2.Message, ex2);
            }
            catch (System.Exception ex3)
            {
                throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0, System.DateTime.Now, "SQLDataReaderProduct.ExecuteDataSet(CommandType ExecuteType, string ExecuteText, DACParameters Parameters, string DataSetName, string TableName)", ex3.Message, ex3);
            }
            // Returns the filled DataSet. An exception is thrown instead of returning a partly
            // filled one.
            return ds;
        }

        /// <summary>
        /// 通过指定的方式将获得的结果集填导DataSet中并返回
        /// </summary>
        /// <param name="ExecuteType">执行方式</param>
        /// <param name="ExecuteText">执行命令</param>
        /// <param name="Parameters">执行命令的参数</param>
        /// <param name="DataSetName">对返回的数据集的命名</param>
        /// <param name="TableNames">对返回的数据表的映射信息</param>
        /// <returns>返回DataSet的对象</returns>
        /// <remarks>
        /// 	<para>对按顺序存储的数据表如果要进行命名可以传入TableNames参数，该参数的定义如下：</para>
        /// 	<para>System.Data.Common.DataTableMapping[] TableNames = new System.Data.Common.DataTableMapping[]{新DataTable1名称,新DataTable2名称......}</para>
        /// </remarks>
        public System.Data.DataSet ExecuteDataSet(System.Data.CommandType ExecuteType, System.String ExecuteText, DACParameters Parameters, System.String DataSetName, DataTableMapping[] TableNames)
        {
            // An empty text is refused before any command is built.
            if (ExecuteText.Length == 0)
                throw new DACBaseException(ExceptionLevel.Error, "ExecuteText参数为空！", 0, System.DateTime.Now, "SQLProduct.ExecuteDataSet(CommandType ExecuteType, string ExecuteText, DACParameters Parameters, string DataSetName, string TableName)", "", null);
            
            System.Data.DataSet ds = null;
            try
            {
                // The command comes from CreateCommand, so inside a transaction it runs on the
                // transaction's connection.
                System.Data.SqlClient.SqlCommand Command = CreateCommand(ExecuteType, ExecuteText, Parameters);
                try
                {
                    try
                    {
                        // The adapter is disposed in the inner finally on every path, even if
                        // filling fails.
                        System.Data.SqlClient.SqlDataAdapter Adapter = new System.Data.SqlClient.SqlDataAdapter(Command);
                        try
                        {
                            //System.Data.DataSet中不含TableName
                            ds = new System.Data.DataSet();
                            // Each DataTableMapping maps a source name such as Table or Table1 to
                            // a DataSet table name, so the order of the result sets decides which
                            // mapping applies. Result sets with no mapping keep the adapter's
                            // default names.
                            Adapter.TableMappings.AddRange(TableNames);
                            Adapter.Fill(ds);

                            // Here the close sits inside the adapter's try, before the adapter is
                            // disposed; the effect on the connection is the same as in the
                            // single-name overload.
                            if (DBConnectType == DBConnectType.Instance)
                            {
                                //如果事务还未开始过的话就意味着默认操作，为了不影响使用
                                //因此在操作完成后强制关闭连接
                                //如果事务已开始，则等待调用者提供一个提交或回退事务的调用后再关闭连接。
                                if (!mTransactionStart)
                                    Command.Connection.Close();
                            }
                        }
                        finally
                        {
                            if (Adapter != null) Adapter.Dispose();
                        }
                    }
                    catch (System.Exception ex1)
                    {
                        throw new DACBaseException(ExceptionLevel.Error, "向DataSet填充数据时出错！", 0, System.DateTime.Now, "SQLProduct.ExecuteDataSet(CommandType ExecuteType, string ExecuteText, DACParameters Parameters, string DataSetName, DataTableMapping[] TableNames)", ex1.Message, ex1);
                    }
                }
                finally
                {
                    if (Command != null) Command.Dispose();
                }
            }
            catch (DACBaseException ex2)
            {
                throw new DACBaseException(ExceptionLevel.Error, "ExecuteDataSet方法出错！", 0, System.DateTime.Now, "SQLProduct.ExecuteDataSet(CommandType ExecuteType, string ExecuteText, DACParameters Parameters, string DataSetName, DataTableMapping[] TableNames)", ex2.Message, ex2);
            }
            catch (System.Exception ex3)
            {
                throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0, System.DateTime.Now, "SQLDataReaderProduct.ExecuteDataSet(CommandType ExecuteType, string ExecuteText, DACParameters Parameters, string DataSetName, DataTableMapping[] TableNames)", ex3.Message, ex3);
            }
            // The DataSet is returned after Fill has loaded every result set the command produced.
            return ds;
        }

        /// <summary>
        /// 执行SQL语句，并将查询结果填入指定的强类型数据集对象STDataSet，对于不需要从数据库返回记录的语句，STDataSet对象中的Table集合不会有任何变化。默认执行方式为Text。
        /// </summary>
        /// <param name="ExecuteText">查询命令文本</param>
        /// <param name="STDataSet">要填充的强类型数据集</param>
        /// <param name="TableName">要填充的数据表名称</param>
        public void ExecuteSTDataSet(DataSet STDataSet, System.String ExecuteText, System.String TableName)
        {
            // An empty text is refused before forwarding.
            if (ExecuteText.Length == 0)
                throw new DACBaseException(ExceptionLevel.Error, "ExecuteText参数为空！", 0, System.DateTime.Now, "SQLProduct.ExecuteSTDataSet(DataSet STDataSet,string ExecuteText, string TableName)", "", null);
            
            try
            {
                // Runs the text with no parameters and fills STDataSet in place.
                ExecuteSTDataSet(STDataSet, System.Data.CommandType.Text, ExecuteText, null, TableName);
            }
            catch (DACBaseException ex1)
            {
                throw new DACBaseException(ExceptionLevel.Error, "ExecuteSTDataSet方法出错！", 0, System.DateTime.Now, "SQLProduct.ExecuteSTDataSet(DataSet STDataSet,string ExecuteText, string TableName)", ex1.Message, ex1);
            }
            catch (System.Exception ex2)
            {
                throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0, System.DateTime.Now, "SQLProduct.ExecuteSTDataSet(DataSet STDataSet,string ExecuteText, string TableName)", ex2.Message, ex2);
            }
        }

        /// <summary>
        /// 执行命令，并将查询结果填入指定的强类型数据集对象STDataSet，对于不需要从数据库返回记录的语句，STDataSet对象中的Table集合不会有任何变化。
        /// </summary>
        /// <param name="STDataSet">要填充的强类型数据集</param>
        /// <param name="ExecuteType">执行方式</param>
        /// <param name="ExecuteText">查询命令文本</param>
        /// <param name="Parameters">查询命令执行的参数</param>
        /// <param name="TableName">要填充的数据表名称</param>
        public void ExecuteSTDataSet(DataSet STDataSet, System.Data.CommandType ExecuteType, System.String ExecuteText, DACParameters Parameters, System.String TableName)
        {
            // An empty text is refused before any command is built.
            if (ExecuteText.Length == 0)
                throw new DACBaseException(ExceptionLevel.Error, "ExecuteText参数为空！", 0, System.DateTime.Now, "SQLProduct.ExecuteSTDataSet(DataSet STDataSet,CommandType ExecuteType, string ExecuteText, DACParameters Parameters,string TableName)", "", null);
            
            try
            {
                // STDataSet is filled in place and nothing is returned, so the caller's own
                // DataSet object holds the rows afterwards.
                System.Data.SqlClient.SqlCommand Command = CreateCommand(ExecuteType, ExecuteText, Parameters);
                try
                {
                    // Fill targets STDataSet.Tables[TableName]. The DataTableCollection string
                    // indexer returns null when no table of that name exists, so the table must
                    // already be defined in the typed DataSet, and fetched rows are added to its
                    // existing columns.
                    System.Data.SqlClient.SqlDataAdapter Adapter = new System.Data.SqlClient.SqlDataAdapter(Command);
                    try
                    {
                        //如果查询语句含where从句并返回记录的话需要强制类型的数据集中包含表结构的信息才能进行反向修改
                        //如果强制类型的数据集没有表结构信息，要做反向修改必须把select改为select *

                        Adapter.Fill(STDataSet.Tables[TableName]); //填充强类型的DataSet
                        // The per-call connection is closed only after a successful Fill, and only
                        // in Instance mode outside a transaction.
                        if (DBConnectType == DBConnectType.Instance)
                        {
                            //如果事务还未开始过的话就意味着默认操作，为了不影响使用
                            //因此在操作完成后强制关闭连接
                            //如果事务已开始，则等待调用者提供一个提交或回退事务的调用后再关闭连接。
                            if (!mTransactionStart)
                                Command.Connection.Close();
                        }
                    }
                    finally
                    {
                        // The adapter is disposed before the command, and in every path.
                        if (Adapter != null) Adapter.Dispose();
                    }
                }
                finally
                {
                    if (Command != null) Command.Dispose();
                }
            }
            catch (DACBaseException ex1)
            {
                throw new DACBaseException(ExceptionLevel.Error, "ExecuteSTDataSet方法出错！", 0, System.DateTime.Now, "SQLProduct.ExecuteSTDataSet(DataSet STDataSet, CommandType ExecuteType, string ExecuteText, DACParameters Parameters,string TableName)", ex1.Message, ex1);
            }
            catch (System.Exception ex2)
            {
                throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0, System.DateTime.Now, "SQLProduct.ExecuteSTDataSet(DataSet STDataSet, CommandType ExecuteType, string ExecuteText, DACParameters Parameters,string TableName)", ex2.Message, ex2);
            }
        }
        #endregion

        #region 获取数据表的操作

        /// <summary>
        /// 执行数据查询，并且返回一个数据表
        /// </summary>
        /// <param name="ExecuteText">查询命令文本</param>
        /// <param name="TableName">对返回的数据表的命名</param>
        /// <returns>执行后的数据表</returns>
        public System.Data.DataTable ExecuteTextDataTable(string ExecuteText, string TableName)
        {
            // An empty text is refused before forwarding.
            if (ExecuteText.Length == 0)
                throw new DACBaseException(ExceptionLevel.Error, "ExecuteText参数为空！", 0, System.DateTime.Now, "SQLProduct.ExecuteTextDataTable(string ExecuteText, string TableName)", "", null);
            
            try
            {
                // Runs the text as Text with no parameters through the four-argument
                // ExecuteDataTable.
                return ExecuteDataTable(System.Data.CommandType.Text, ExecuteText, null, TableName);
            }
            catch (DACBaseException ex1)
            {
                throw new DACBaseException(ExceptionLevel.Error, "ExecuteProcedureDataTable方法出错！", 0, System.DateTime.Now, "SQLProduct.ExecuteTextDataTable(string ExecuteText, string TableName)", ex1.Message, ex1);
            }
            catch (System.Exception ex2)
            {
                throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0, System.DateTime.Now, "SQLProduct.ExecuteTextDataTable(string ExecuteText, string TableName)", ex2.Message, ex2);
            }
        }

        /// <summary>
        /// 通过执行存储过程的方式将获得的结果集填导DataTable中并返回
        /// </summary>
        /// <param name="ProcedureName">存储过程名称</param>
        /// <param name="TableName">对返回的数据表的命名</param>
        /// <returns>返回DataTable的对象</returns>
        public System.Data.DataTable ExecuteProcedureDataTable(System.String ProcedureName, System.String TableName)
        {
            // An empty procedure name is refused before forwarding.
            if (ProcedureName.Length == 0)
                throw new DACBaseException(ExceptionLevel.Error, "ProcedureName参数为空！", 0, System.DateTime.Now, "SQLProduct.ExecuteProcedureDataTable(string ProcedureName, string TableName)", "", null);
            
            try
            {
                // Runs the procedure without parameters; only its first result set ends up in the
                // returned table.
                return ExecuteDataTable(System.Data.CommandType.StoredProcedure, ProcedureName, null, TableName);
            }
            catch (DACBaseException ex1)
            {
                throw new DACBaseException(ExceptionLevel.Error, "ExecuteProcedureDataTable方法出错！", 0, System.DateTime.Now, "SQLProduct.ExecuteProcedureDataTable(string ProcedureName, string TableName)", ex1.Message, ex1);
            }
            catch (System.Exception ex2)
            {
                throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0, System.DateTime.Now, "SQLProduct.ExecuteProcedureDataTable(string ProcedureName, string TableName)", ex2.Message, ex2);
            }
        }

        /// <summary>
        /// 通过读取数据表的方式将获得的结果集填导DataTable中并返回
        /// </summary>
        /// <param name="Table">表名</param>
        /// <param name="TableName">对返回的数据表的命名</param>
        /// <returns>返回DataTable的对象</returns>
        public System.Data.DataTable ExecuteTableDataTable(System.String Table, System.String TableName)
        {
            // An empty source table name is refused before forwarding.
            if (Table.Length == 0)
                throw new DACBaseException(ExceptionLevel.Error, "Table参数为空！", 0, System.DateTime.Now, "SQLProduct.ExecuteTableDataTable(string Table, string TableName)", "", null);
            
            try
            {
                // TableDirect becomes Select * From Table in CreateCommand, so the whole table is
                // loaded.
                return ExecuteDataTable(System.Data.CommandType.TableDirect, Table, null, TableName);
            }
            catch (DACBaseException ex1)
            {
                throw new DACBaseException(ExceptionLevel.Error, "ExecuteTableDataTable方法出错！", 0, System.DateTime.Now, "SQLProduct.ExecuteTableDataTable(string Table, string TableName)", ex1.Message, ex1);
            }
            catch (System.Exception ex2)
            {
                throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0, System.DateTime.Now, "SQLProduct.ExecuteTableDataTable(string Table, string TableName)", ex2.Message, ex2);
            }
        }

        /// <summary>
        /// 通过指定的方式将获得的结果集填导DataTable中并返回
        /// </summary>
        /// <param name="ExecuteType">执行方式</param>
        /// <param name="ExecuteText">查询命令文本</param>
        /// <param name="TableName">对返回的数据表的命名</param>
        /// <returns>返回DataTable的对象</returns>
        public DataTable ExecuteDataTable(System.Data.CommandType ExecuteType, System.String ExecuteText, System.String TableName)
        {
            // An empty text is refused before forwarding.
            if (ExecuteText.Length == 0)
                throw new DACBaseException(ExceptionLevel.Error, "ExecuteText参数为空！", 0, System.DateTime.Now, "SQLProduct.ExecuteDataTable(CommandType ExecuteType, string ExecuteText, string TableName)", "", null);
            
            try
            {
                // Forwards with a null parameter set.
                return ExecuteDataTable(ExecuteType, ExecuteText, null, TableName);
            }
            catch (DACBaseException ex1)
            {
                throw new DACBaseException(ExceptionLevel.Error, "ExecuteDataTable方法出错！", 0, System.DateTime.Now, "SQLProduct.ExecuteDataTable(CommandType ExecuteType, string ExecuteText, string TableName)", ex1.Message, ex1);
            }
            catch (System.Exception ex2)
            {
                throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0, System.DateTime.Now, "SQLProduct.ExecuteDataTable(CommandType ExecuteType, string ExecuteText, string TableName)", ex2.Message, ex2);
            }
        }

        /// <summary>
        /// 通过指定的方式将获得的结果集填导DataTable中并返回
        /// </summary>
        /// <param name="ExecuteType">执行方式</param>
        /// <param name="ExecuteText">查询命令文本</param>
        /// <param name="Parameters">查询命令执行的参数</param>
        /// <param name="TableName">对返回的数据表的命名</param>
        /// <returns>返回DataTable的对象</returns>
        public DataTable ExecuteDataTable(System.Data.CommandType ExecuteType, System.String ExecuteText, DACParameters Parameters, System.String TableName)
        {
            // An empty text is refused before the table is created.
            if (ExecuteText.Length == 0)
                throw new DACBaseException(ExceptionLevel.Error, "ExecuteText参数为空！", 0, System.DateTime.Now, "SQLProduct.ExecuteDataTable(CommandType ExecuteType, string ExecuteText, DACParameters Parameters, string TableName)", "", null);
            
            System.Data.DataTable dt = null;
            try
            {
                // The table is given its name before filling, and Fill loads only the first result
                // set of the command into it.
                dt = new System.Data.DataTable(TableName);

                System.Data.SqlClient.SqlCommand Command = CreateCommand(ExecuteType, ExecuteText, Parameters);
                try
                {
                    System.Data.SqlClient.SqlDataAdapter Adapter = new System.Data.SqlClient.SqlDataAdapter(Command);
                    try
                    {
                        // Fill creates the columns from the result set, because the new table
                        // starts with none.
                        Adapter.Fill(dt);
                    }
                    finally
                    {
                        if (Adapter != null) Adapter.Dispose();
                    }

                    // The close runs after the adapter has been disposed, and only in Instance
                    // mode outside a transaction.
                    if (DBConnectType == DBConnectType.Instance)
                    {
                        //如果事务还未开始过的话就意味着默认操作，为了不影响使用
                        //因此在操作完成后强制关闭连接
                        //如果事务已开始，则等待调用者提供一个提交或回退事务的调用后再关闭连接。
                        if (!mTransactionStart)
                            Command.Connection.Close();
                    }
                }
                finally
                {
                    if (Command != null) Command.Dispose();
                }
            }
            catch (DACBaseException ex1)
            {
                throw new DACBaseException(ExceptionLevel.Error, "ExecuteDataTable方法出错！", 0, System.DateTime.Now, "SQLProduct.ExecuteDataTable(CommandType ExecuteType,string ExecuteText, DACParameters Parameters, string TableName)", ex1.Message, ex1);
            }
            catch (System.Exception ex2)
            {
                throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0, System.DateTime.Now, "SQLProduct.ExecuteDataTable(CommandType ExecuteType,string ExecuteText, DACParameters Parameters, string TableName)", ex2.Message, ex2);
            }
            // Returns the filled table. A failure throws instead, so a null table is never
            // returned.
            return dt;
        }
        #endregion

        #region 回写数据的操作

        /// <summary>
        /// 执行回写操作，将数据集SourceData中指定表中的数据回写到数据库中
        /// </summary>
        /// <param name="InsertCommand">新增记录的命令</param>
        /// <param name="DeleteCommand">删除记录的命令</param>
        /// <param name="UpdateCommand">修改记录的命令</param>
        /// <param name="SourceData">要回写的数据集</param>
        /// <param name="TableName">数据集中的一个表名</param>
        public void UpdateDBByDataSet(System.Data.IDbCommand InsertCommand, System.Data.IDbCommand DeleteCommand, System.Data.IDbCommand UpdateCommand, System.Data.DataSet SourceData, System.String TableName)
        {
            // A null DataSet is refused before any adapter is created.
            if (SourceData == null)
                throw new DACBaseException(ExceptionLevel.Error, "SourceData对象为空！", 0, System.DateTime.Now, "SQLProduct.UpdateDBByDataSet(IDbCommand InsertCommand, IDbCommand DeleteCommand, IDbCommand UpdateCommand, DataSet SourceData, string TableName)", "", null);
            
            // An empty table name is refused because Update needs to know which table of
            // SourceData to write.
            if (TableName.Length == 0)
                throw new DACBaseException(ExceptionLevel.Error, "TableName参数为空！", 0, System.DateTime.Now, "SQLProduct.UpdateDBByDataSet(IDbCommand InsertCommand, IDbCommand DeleteCommand, IDbCommand UpdateCommand, DataSet SourceData, string TableName)", "", null);
            
            // At least one of the three commands must be given. DataAdapter.Update throws only
            // when a changed row needs a command that is missing, for example an added row with no
            // InsertCommand.
            if (InsertCommand == null && DeleteCommand == null && UpdateCommand == null)
                throw new DACBaseException(ExceptionLevel.Error, "用于提交数据的命令对象都未实例化！", 0, System.DateTime.Now, "SQLProduct.UpdateDBByDataSet(IDbCommand InsertCommand, IDbCommand DeleteCommand, IDbCommand UpdateCommand, DataSet SourceData, string TableName)", "", null);
            
            System.Data.SqlClient.SqlDataAdapter Adapter = new System.Data.SqlClient.SqlDataAdapter();
            try
            {
                // The casts require SqlCommand objects, and a null stays null. Another IDbCommand
                // type throws InvalidCastException, which is wrapped by the catch below.
                Adapter.UpdateCommand = (SqlCommand)UpdateCommand;
                Adapter.InsertCommand = (SqlCommand)InsertCommand;
                Adapter.DeleteCommand = (SqlCommand)DeleteCommand;

                // Inside a transaction, any command without a transaction of its own is enlisted
                // in the current one, so its writes commit or roll back with it. Commands from
                // GetCommand made during the transaction already carry it and are left alone.
                if (this.mTransactionStart)
                {
                    if (UpdateCommand != null && UpdateCommand.Transaction == null)
                        UpdateCommand.Transaction = mTransaction;
                    if (InsertCommand != null && InsertCommand.Transaction == null)
                        InsertCommand.Transaction = mTransaction;
                    if (DeleteCommand != null && DeleteCommand.Transaction == null)
                        DeleteCommand.Transaction = mTransaction;
                }
                // Update runs InsertCommand, UpdateCommand or DeleteCommand for each changed row
                // of SourceData.Tables[TableName], chosen by row state; unchanged rows are
                // skipped.
                Adapter.Update(SourceData, TableName);
                // The connection is closed through UpdateCommand, so this close happens only when
                // UpdateCommand was supplied, in Instance mode and outside a transaction.
                if (DBConnectType == DBConnectType.Instance)
                {
                    //如果事务还未开始过的话就意味着默认操作，为了不影响使用
                    //因此在操作完成后强制关闭连接
                    //如果事务已开始，则等待调用者提供一个提交或回退事务的调用后再关闭连接。
                    if (!mTransactionStart && UpdateCommand != null)
                        UpdateCommand.Connection.Close();
                }
                // Marks every row of the table as unchanged after a successful write, so a second
                // call sends nothing. It is skipped when Update throws, so the pending row states
                // are kept.
                SourceData.Tables[TableName].AcceptChanges();
            }
            catch (System.Exception ex1)
            {
                throw new DACBaseException(ExceptionLevel.Error, "更新数据时出现错误！", 0, System.DateTime.Now, "SQLProduct.UpdateDBByDataSet(IDbCommand InsertCommand, IDbCommand DeleteCommand, IDbCommand UpdateCommand, DataSet SourceData, string TableName)", ex1.Message, ex1);
            }
            finally
            {
                // Only the adapter is disposed; the three commands stay with the caller.
                if (Adapter != null) Adapter.Dispose();
            }
        }

        /// <summary>
        /// 执行回写操作，将数据表SourceData中的数据回写到数据库中
        /// </summary>
        /// <param name="InsertCommand">新增记录的命令</param>
        /// <param name="DeleteCommand">删除记录的命令</param>
        /// <param name="UpdateCommand">修改记录的命令</param>
        /// <param name="SourceData">要回写的数据表</param>
        public void UpdateDBByDataTable(System.Data.IDbCommand InsertCommand, System.Data.IDbCommand DeleteCommand, System.Data.IDbCommand UpdateCommand, System.Data.DataTable SourceData)
        {
            // A null table is refused before any adapter is created.
            if (SourceData == null)
                throw new DACBaseException(ExceptionLevel.Error, "SourceData对象为空！", 0, System.DateTime.Now, "SQLProduct.UpdateDBByDataTable(IDbCommand InsertCommand, IDbCommand DeleteCommand, IDbCommand UpdateCommand, DataTable SourceData)", "", null);
            // Needs at least one command, under the same rule as UpdateDBByDataSet.
            if (InsertCommand == null && DeleteCommand == null && UpdateCommand == null)
                throw new DACBaseException(ExceptionLevel.Error, "用于提交数据的命令对象都未实例化！", 0, System.DateTime.Now, "SQLProduct.UpdateDBByDataTable(IDbCommand InsertCommand, IDbCommand DeleteCommand, IDbCommand UpdateCommand, DataTable SourceData)", "", null);

            // Works like UpdateDBByDataSet, but writes a single DataTable instead of a named table
            // inside a DataSet.
            System.Data.SqlClient.SqlDataAdapter Adapter = new System.Data.SqlClient.SqlDataAdapter();
            try
            {
                Adapter.UpdateCommand = (SqlCommand)UpdateCommand;
                Adapter.InsertCommand = (SqlCommand)InsertCommand;
                Adapter.DeleteCommand = (SqlCommand)DeleteCommand;
                // Enlists any command that has no transaction in the open transaction, so all of
                // the table's writes belong to it.
                if (this.mTransactionStart)
                {
                    if (UpdateCommand != null && UpdateCommand.Transaction == null)
                        UpdateCommand.Transaction = mTransaction;
                    if (InsertCommand != null && InsertCommand.Transaction == null)
                        InsertCommand.Transaction = mTransaction;
                    if (DeleteCommand != null && DeleteCommand.Transaction == null)
                        DeleteCommand.Transaction = mTransaction;
                }
                // Each changed row is sent with the command that matches its row state.
                Adapter.Update(SourceData);
                // As in UpdateDBByDataSet, only UpdateCommand's connection is closed, and only
                // outside a transaction in Instance mode.
                if (DBConnectType == DBConnectType.Instance)
                {
                    //如果事务还未开始过的话就意味着默认操作，为了不影响使用
                    //因此在操作完成后强制关闭连接
                    //如果事务已开始，则等待调用者提供一个提交或回退事务的调用后再关闭连接。
                    if (!mTransactionStart && UpdateCommand != null)
                        UpdateCommand.Connection.Close();
                }
                // Clears the pending changes only after every row was written without error.
                SourceData.AcceptChanges();
            }
            catch (System.Exception ex1)
            {
                throw new DACBaseException(ExceptionLevel.Error, "更新数据时出现错误！", 0, System.DateTime.Now, "SQLProduct.UpdateDBByDataTable(IDbCommand InsertCommand, IDbCommand DeleteCommand, IDbCommand UpdateCommand, DataTable SourceData)", ex1.Message, ex1);
            }
            finally
            {
                if (Adapter != null) Adapter.Dispose();
            }
        }
        #endregion

        #region 更改数据表操作

        /// <summary>
        /// 执行存储过程，返回受影响的行数
        /// </summary>
        /// <param name="ProcedureName">存储过程名称</param>
        /// <returns>返回执行命令后所影响的行数</returns>
        public System.Int32 ExecuteProcedure(System.String ProcedureName)
        {
            // An empty procedure name is refused before forwarding.
            if (ProcedureName.Length == 0)
                throw new DACBaseException(ExceptionLevel.Error, "ProcedureName参数为空！", 0, System.DateTime.Now, "SQLProduct.ExecuteProcedure(string ProcedureName)", "", null);
            
            try
            {
                // Runs the procedure with no parameters and no transaction of its own; the
                // returned count is whatever SQL Server reports for it.
                return ExecuteNonQuery(System.Data.CommandType.StoredProcedure, ProcedureName, null, false);
            }
            catch (DACBaseException ex1)
            {
                throw new DACBaseException(ExceptionLevel.Error, "ExecuteNonQuery方法出错！", 0, System.DateTime.Now, "SQLProduct.ExecuteNonQuery(string ExecuteText)", ex1.Message, ex1);
            }
            catch (System.Exception ex2)
            {
                throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0, System.DateTime.Now, "SQLProduct.ExecuteNonQuery(string ExecuteText)", ex2.Message, ex2);
            }
        }
        /// <summary>
        /// 执行命令，返回受影响的行数
        /// </summary>
        /// <param name="ExecuteText">查询命令文本</param>
        /// <returns>返回执行命令后所影响的行数</returns>
        public System.Int32 ExecuteNonQuery(System.String ExecuteText)
        {
            // An empty text is refused before forwarding.
            if (ExecuteText.Length == 0)
                throw new DACBaseException(ExceptionLevel.Error, "ExecuteText参数为空！", 0, System.DateTime.Now, "SQLProduct.ExecuteNonQuery(string ExecuteText)", "", null);
            
            try
            {
                // Runs without a transaction of its own. If the caller has already opened one,
                // CreateCommand still enlists this command in it.
                return ExecuteNonQuery(System.Data.CommandType.Text, ExecuteText, null, false);
            }
            catch (DACBaseException ex1)
            {
                throw new DACBaseException(ExceptionLevel.Error, "ExecuteNonQuery方法出错！", 0, System.DateTime.Now, "SQLProduct.ExecuteNonQuery(string ExecuteText)", ex1.Message, ex1);
            }
            catch (System.Exception ex2)
            {
                throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0, System.DateTime.Now, "SQLProduct.ExecuteNonQuery(string ExecuteText)", ex2.Message, ex2);
            }
        }

        /// <summary>
        /// 执行命令，返回受影响的行数
        /// </summary>
        /// <param name="ExecuteText">查询命令文本</param>
        /// <param name="WithTransaction">是否使用事务</param>
        /// <returns>返回执行命令后所影响的行数</returns>
        public System.Int32 ExecuteNonQuery(System.String ExecuteText, System.Boolean WithTransaction)
        {
            // An empty text is refused before forwarding.
            if (ExecuteText.Length == 0)
                throw new DACBaseException(ExceptionLevel.Error, "ExecuteText参数为空！", 0, System.DateTime.Now, "SQLProduct.ExecuteNonQuery(string ExecuteText, bool WithTransaction)", "", null);
            
            try
            {
                // When WithTransaction is true, the four-argument overload wraps this single
                // statement in its own transaction.
                return ExecuteNonQuery(System.Data.CommandType.Text, ExecuteText, null, WithTransaction);
            }
            catch (DACBaseException ex1)
            {
                throw new DACBaseException(ExceptionLevel.Error, "ExecuteNonQuery方法出错！", 0, System.DateTime.Now, "SQLProduct.ExecuteNonQuery(string ExecuteText, bool WithTransaction)", ex1.Message, ex1);
            }
            catch (System.Exception ex2)
            {
                throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0, System.DateTime.Now, "SQLProduct.ExecuteNonQuery(string ExecuteText, bool WithTransaction)", ex2.Message, ex2);
            }
        }

        /// <summary>
        /// 执行命令，返回受影响的行数
        /// </summary>
        /// <param name="ExecuteType">执行方式</param>
        /// <param name="ExecuteText">查询命令文本</param>
        /// <param name="WithTransaction">是否使用事务</param>
        /// <returns>返回执行命令后所影响的行数</returns>
        public System.Int32 ExecuteNonQuery(System.Data.CommandType ExecuteType, System.String ExecuteText, System.Boolean WithTransaction)
        {
            if (ExecuteText.Length == 0)
                throw new DACBaseException(ExceptionLevel.Error, "ExecuteText参数为空！", 0, System.DateTime.Now, "SQLProduct.ExecuteNonQuery(string ExecuteText, bool WithTransaction)", "", null);

            try
            {
                // Forwards with a null parameter set.
                return ExecuteNonQuery(ExecuteType, ExecuteText, null, WithTransaction);
            }
            catch (DACBaseException ex1)
            {
                throw new DACBaseException(ExceptionLevel.Error, "ExecuteNonQuery方法出错！", 0, System.DateTime.Now, "SQLProduct.ExecuteNonQuery(CommandType ExecuteType, string ExecuteText, bool WithTransaction)", ex1.Message, ex1);
            }
            catch (System.Exception ex2)
            {
                throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0, System.DateTime.Now, "SQLProduct.ExecuteNonQuery(CommandType ExecuteType, string ExecuteText, bool WithTransaction)", ex2.Message, ex2);
            }
        }

        /// <summary>
        /// 执行命令，返回受影响的行数
        /// </summary>
        /// <param name="ExecuteType">执行方式</param>
        /// <param name="ExecuteText">查询命令文本</param>
        /// <param name="Parameters">执行命令的参数</param>
        /// <param name="WithTransaction">是否使用事务</param>
        /// <returns>返回执行命令后所影响的行数</returns>
        public System.Int32 ExecuteNonQuery(System.Data.CommandType ExecuteType, System.String ExecuteText, DACParameters Parameters, System.Boolean WithTransaction)
        {
            if (ExecuteText.Length == 0)
                throw new DACBaseException(ExceptionLevel.Error, "ExecuteText参数为空！", 0, System.DateTime.Now, "SQLProduct.ExecuteNonQuery(CommandType ExecuteType,string ExecuteText,DACParameters Parameters, bool WithTransaction)", "", null);
            // TableDirect is refused before any transaction is started or connection is taken.
            if (ExecuteType == CommandType.TableDirect)
                throw new DACBaseException(ExceptionLevel.Error, "执行类型不能为TableDirect！", 0, System.DateTime.Now, "SQLProduct.ExecuteNonQuery(CommandType ExecuteType,string ExecuteText,DACParameters Parameters, bool WithTransaction)", "", null);
            
            // SqlCommand.ExecuteNonQuery itself reports -1 when no row count applies, for example
            // for a procedure run with SET NOCOUNT ON. So -1 does not signal failure; failures
            // throw.
            System.Int32 AffectRows = -1;
            try
            {
                // With WithTransaction, the statement gets a transaction of its own. If one is
                // already open, BeginTransaction throws, and because this line is outside the
                // inner try, that error is wrapped by the outer catch with no rollback.
                if (WithTransaction) BeginTransaction();
                try
                {
                    // BeginTransaction has already set the flag, so CreateCommand attaches the new
                    // transaction to this command.
                    System.Data.SqlClient.SqlCommand Command = CreateCommand(ExecuteType, ExecuteText, Parameters);
                    try
                    {
                        //执行查询并获得查询的结果集
                        AffectRows = Command.ExecuteNonQuery();
                        // Commit closes the transaction's connection and clears mTransactionStart,
                        // so in Instance mode the check below then calls Close on a connection
                        // that is already closed, which SqlConnection allows.
                        if (WithTransaction) CommitTransaction();

                        if (DBConnectType == DBConnectType.Instance)
                        {
                            //如果事务还未开始过的话就意味着默认操作，为了不影响使用
                            //因此在操作完成后强制关闭连接
                            //如果事务已开始，则等待调用者提供一个提交或回退事务的调用后再关闭连接。
                            if (!mTransactionStart)
                                Command.Connection.Close();
                        }
                    }
                    finally
                    {
                        // The command is disposed before any rollback in the catch below runs.
                        if (Command != null) Command.Dispose();
                    }
                }
                catch (System.Exception ex1)
                {
                    // Only a transaction this call began is rolled back. With WithTransaction
                    // false, a failure inside the caller's open transaction is left for the caller
                    // to roll back.
                    if (WithTransaction) RollbackTransaction();
                    throw new DACBaseException(ExceptionLevel.Error, "执行查询命令时出错！", 0, System.DateTime.Now, "SQLProduct.ExecuteNonQuery(CommandType ExecuteType, string ExecuteText, DACParameters Parameters, bool WithTransaction)", ex1.Message, ex1);
                }
            }
            catch (DACBaseException ex2)
            {
                throw new DACBaseException(ExceptionLevel.Error, "ExecuteNonQuery方法出错！", 0, System.DateTime.Now, "SQLProduct.ExecuteNonQuery(CommandType ExecuteType, string ExecuteText, DACParameters Parameters, bool WithTransaction)", ex2.Message, ex2);
            }
            catch (System.Exception ex3)
            {
                throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0, System.DateTime.Now, "SQLProduct.ExecuteNonQuery(CommandType ExecuteType, string ExecuteText, DACParameters Parameters, bool WithTransaction)", ex3.Message, ex3);
            }
            // Returns the affected-row count after the command ran, and after the commit when
            // WithTransaction was set.
            return AffectRows;
        }

        /// <summary>
        /// 获得一个与指定SQL相对应的IDbCommand对象
        /// </summary>
        /// <param name="ExecuteType">执行方式</param>
        /// <param name="ExecuteText">查询命令文本</param>
        /// <param name="Parameters">查询命令执行的参数</param>
        /// <returns>返回一个IDbCommand对象</returns>
        public System.Data.IDbCommand GetCommand(System.Data.CommandType ExecuteType, System.String ExecuteText, DACParameters Parameters)
        {
            // An empty text is refused before a connection is taken.
            if (ExecuteText.Length == 0)
                throw new DACBaseException(ExceptionLevel.Error, "ExecuteText参数为空！", 0, System.DateTime.Now, "SQLProduct.GetCommand(CommandType ExecuteType, string ExecuteText, DACParameters Parameters, bool WithTransaction)", "", null);

            
            try
            {
                // The returned command belongs to the caller, who must dispose it and close its
                // connection when done. During a transaction it already carries that transaction,
                // and it can be passed to UpdateDBByDataSet or UpdateDBByDataTable.
                return CreateCommand(ExecuteType, ExecuteText, Parameters);
            }
            catch (System.Exception ex)
            {
                throw new DACBaseException(ExceptionLevel.Error, "获取命令对象时出错！", 0, System.DateTime.Now, "SQLProduct.GetCommand(CommandType ExecuteType, string ExecuteText, DACParameters Parameters, bool WithTransaction)", ex.Message, ex);
            }
        }
        #endregion

        #region 跟事务相关的操作

        /// <summary>
        /// 启动一个事务
        /// </summary>
        public void BeginTransaction()
        {
            // Only one transaction may be open per instance; a second call before commit or
            // rollback throws.
            if (mTransactionStart)
                throw new DACBaseException(ExceptionLevel.Error, "在未关闭当前事务的情况下启动了新的事务！", 0, System.DateTime.Now, "SQLProduct.BeginTransaction()", "在未关闭当前事务的情况下启动了新的事务！", null);
            try
            {
                SqlConnection Connect = null;
                try
                {
                    // SqlConnection.BeginTransaction needs an open connection, so the connection
                    // returned here must already be open for the next step to succeed.
                    Connect = (SqlConnection)ConnectionsManager.GetConnection(ProviderType, ConnectionString, DBConnectType);
                }
                catch (DACBaseException ex1)
                {
                    throw new DACBaseException(ExceptionLevel.Error, "获取数据库连接时出错！", 0, System.DateTime.Now, "SQLProduct.BeginTransaction()", ex1.Message, ex1);
                }
                catch (System.Exception ex2)
                {
                    throw new DACBaseException(ExceptionLevel.Error, "在获取数据库连接时出错！", 0, System.DateTime.Now, "SQLProduct.BeginTransaction()", ex2.Message, ex2);
                }
                // From here on, CreateCommand takes this transaction's connection instead of
                // asking ConnectionsManager.
                mTransaction = Connect.BeginTransaction();
                // The flag is set only after BeginTransaction succeeds, so a failure leaves the
                // instance outside any transaction.
                mTransactionStart = true;
            }
            catch (DACBaseException ex3)
            {
                throw new DACBaseException(ExceptionLevel.Error, "BeginTransaction方法出错！", 0, System.DateTime.Now, "SQLProduct.BeginTransaction()", ex3.Message, ex3);
            }
            catch (System.Exception ex4)
            {
                throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0, System.DateTime.Now, "SQLProduct.BeginTransaction()", ex4.Message, ex4);
            }
        }

        /// <summary>
        /// 提交事务
        /// </summary>
        public void CommitTransaction()
        {
            // Commit without an open transaction is refused.
            if (!mTransactionStart)
                throw new DACBaseException(ExceptionLevel.Error, "在未启动事务的情况下尝试提交事务！", 0, System.DateTime.Now, "SQLProduct.CommitTransaction()", "在未启动事务的情况下尝试提交事务！", null);
            
            try
            {
                // The connection is read before Commit because SqlTransaction.Connection becomes
                // null once the transaction completes.
                SqlConnection Connect = mTransaction.Connection;
                mTransaction.Commit();
                // The connection is closed after every commit, whatever the connect mode.
                Connect.Close();
                // Cleared only after the commit and close succeed. If Commit throws, the flag
                // stays true, so RollbackTransaction can still be called.
                mTransactionStart = false;
            }
            catch (DACBaseException ex1)
            {
                throw new DACBaseException(ExceptionLevel.Error, "CommitTransaction方法出错！", 0, System.DateTime.Now, "SQLProduct.CommitTransaction()", ex1.Message, ex1);
            }
            catch (System.Exception ex2)
            {
                throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0, System.DateTime.Now, "SQLProduct.CommitTransaction()", ex2.Message, ex2);
            }
        }

        /// <summary>
        /// 回滚一个事务
        /// </summary>
        public void RollbackTransaction()
        {
            // Rollback without an open transaction is refused, so calling it twice throws the
            // second time.
            if (!mTransactionStart)
                throw new DACBaseException(ExceptionLevel.Error, "在未启动事务的情况下尝试回滚事务！", 0, System.DateTime.Now, "SQLProduct.RollbackTransaction()", "在未启动事务的情况下尝试回滚事务！", null);
            
            try
            {
                // Read before Rollback, since the transaction drops its connection once it has
                // been rolled back.
                SqlConnection Connect = mTransaction.Connection;
                mTransaction.Rollback();
                Connect.Close();
                // Cleared only after the rollback and close succeed, which lets later calls start
                // a new transaction.
                mTransactionStart = false;
            }
            catch (DACBaseException ex1)
            {
                throw new DACBaseException(ExceptionLevel.Error, "RollbackTransaction方法出错！", 0, System.DateTime.Now, "SQLProduct.RollbackTransaction()", ex1.Message, ex1);
            }
            catch (System.Exception ex2)
            {
                throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0, System.DateTime.Now, "SQLProduct.RollbackTransaction()", ex2.Message, ex2);
            }
        }
        #endregion

        #region 构造内部命令对象

        /// <summary>
        /// Builds the command behind every query and update method here: it picks the connection,
        /// sets the type and text, enlists the command in the open transaction and copies the
        /// parameters. Callers dispose the command and decide when its connection is closed.
        /// </summary>
        private System.Data.SqlClient.SqlCommand CreateCommand(System.Data.CommandType ExecuteType, System.String ExecuteText, DACParameters parameters)
        {
            System.Data.SqlClient.SqlConnection Connect = null;
            // Inside a transaction, every command must use the transaction's connection; another
            // connection could not see or join its work.
            try
            {
                //如果开启了事务
                //每次新建Command时都使用同样的连接对象
                if (mTransactionStart)
                    Connect = mTransaction.Connection;
                else
                    //如果每次新建Command都要进行实例化时需要考虑连接的处理
                    Connect = (SqlConnection)ConnectionsManager.GetConnection(ProviderType, ConnectionString, DBConnectType);
            }
            catch (DACBaseException ex1)
            {
                // Connection errors are wrapped here with a connection-specific message before any
                // command exists.
                throw new DACBaseException(ExceptionLevel.Error, "获取数据库连接时出错！", 0, System.DateTime.Now, "SQLProduct.CreateCommand()", ex1.Message, ex1);
            }
            catch (System.Exception ex2)
            {
                throw new DACBaseException(ExceptionLevel.Error, "在获取数据库连接时出错！", 0, System.DateTime.Now, "SQLProduct.CreateCommand()", ex2.Message, ex2);
            }



            System.Data.SqlClient.SqlCommand Command = null;
            try
            {
                Command = Connect.CreateCommand();
                Command.CommandTimeout = 0; //设置为无限等待
                // SqlCommand does not accept CommandType.TableDirect, so a table name is turned
                // into a Text query; for example, Orders becomes Select * From Orders.
                if (ExecuteType == System.Data.CommandType.TableDirect)
                {
                    Command.CommandType = System.Data.CommandType.Text;
                    Command.CommandText = "Select * From " + ExecuteText;
                }
                else
                {
                    Command.CommandType = ExecuteType;
                    Command.CommandText = ExecuteText;
                }
                // SqlClient will not run a command on a connection with a pending local
                // transaction unless the command's Transaction is set to that transaction, so this
                // assignment is required.
                if (mTransactionStart)
                    Command.Transaction = mTransaction;
                // A null parameter set adds no parameters; otherwise they are added in index order
                // from 0 to Count - 1.
                if (parameters != null)
                {
                    for (int i = 0; i < parameters.Count; i++)
                    {
                        Command.Parameters.Add(parameters[i]);
                    }
                }
            }
            catch (DACBaseException ex2)
            {
                // Errors while building the command are wrapped here, so callers see at least two
                // exception layers for them.
                throw new DACBaseException(ExceptionLevel.Error, "实例化命令对象时出错！", 0, System.DateTime.Now, "SQLProduct.CreateCommand()", ex2.Message, ex2);
            }
            catch (System.Exception ex3)
            {
                throw new DACBaseException(ExceptionLevel.Error, "实例化命令对象时出错！", 0, System.DateTime.Now, "SQLProduct.CreateCommand()", ex3.Message, ex3);
            }
            // The command is returned with its connection as supplied; it is not opened here.
            return Command;
        }
        #endregion
    }
} 
