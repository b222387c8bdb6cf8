/*
 * Runs SQL text, stored procedures and whole-table reads against a Firebird database through
 * FirebirdClient, and returns scalars, data readers, DataSets or DataTables; it also pushes
 * DataSet or DataTable changes back and runs non-query commands. Every command is built by the
 * private CreateCommand, which takes the connection of the open transaction or a new one from
 * ConnectionsManager, so the shared pair mTransactionStart and mTransaction decides which
 * connection and transaction each call uses. BeginTransaction sets both, and CommitTransaction or
 * RollbackTransaction must follow to close that connection and clear the flag before another
 * transaction can start. Outside a transaction, Instance mode closes the connection after each
 * call and Static mode leaves it open. Errors are wrapped in DACBaseException at each level, so a
 * driver error reached through a short overload arrives nested two or three layers deep.
 */
using System;
using System.Data;
using System.Xml;
using System.Data.Common;
using System.Data.SqlClient;
using System.Text;

using FirebirdSql.Data.FirebirdClient;
using Raltetec.Tools.DAC;
//打印错误信息
using Raltetec.Tools.DAC.DACException;

namespace Raltetec.Tools.DAC.DACProducts
{
    /// <summary>
    /// FBProduct类。
    /// </summary>
    public class FBProduct:DACBaseProduct, IDACProduct
    {
        #region   字段
        /// <summary>
        /// 表示一个事务是否已经开启
        /// </summary>
        private bool mTransactionStart;
        /// <summary>
        /// 表示当前的事务
        /// </summary>
        private FbTransaction mTransaction;
        /// <summary>
        /// 当前类名
        /// </summary>
        private string mClassName = "Raltetec.Tools.DAC.DACProducts.FBProduct";
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数，用于实例化FBProduct类
        /// </summary>
        /// <param name="providerType">设定提供的数据库类型，如果没有指定则抛出异常</param>
        /// <param name="dbConnectType">已经指定的数据库连接类型</param>
        /// <param name="connectionString">数据库连接字符串</param>
        public FBProduct(ProviderType providerType,DBConnectType dbConnectType,string connectionString)
            : base(providerType, dbConnectType, connectionString)
        {
            //如果没有指定数据库类型，则抛出异常
            if (providerType == ProviderType.None)
            {
                // The base constructor has already run with the same arguments before this check,
                // so a None provider still goes through base initialisation and only then fails
                // here with a Fatal-level exception.
                throw new DACBaseException(ExceptionLevel.Fatal, "未指定数据库类型！", 0,
                    DateTime.Now, "ConnectionsManager.GetConnection()", "");
            }
            // Starts with no transaction, so CreateCommand asks ConnectionsManager for connections
            // until BeginTransaction is called.
            mTransactionStart = false;
            // The shown methods read mTransaction only while mTransactionStart is true, so this
            // null is not dereferenced before BeginTransaction assigns a real transaction.
            mTransaction = null;
        }
        #endregion

        #region 公共函数
        /// <summary>
        /// 执行查询命令，并返回第一行第一列的值,其类型为字符串
        /// </summary>
        /// <param name="ExecuteText">查询命令字符串</param>
        /// <returns>执行查询命令返回的结果</returns>
        public string GetString(string ExecuteText)
        {
            // Label put into every exception raised here, so the exception chain names each
            // overload the error passed through.
            string ClassAndFuncName = "FBProduct.GetString(string ExecuteText)";
            try
            {
                // The two-argument overload does all the work with a null parameter collection,
                // which CreateCommand skips; whatever it throws is wrapped once more below.
                return GetString(ExecuteText, null);
            }
            catch (DACException.DACNoRecordException err)
            {
                // Keeps the Warning level and the DACNoRecordException type, so a caller can still
                // catch the empty-result case by type after this extra layer.
                throw new DACNoRecordException(ExceptionLevel.Warning, "查询命令需要返回记录！", 0,
                    DateTime.Now, ClassAndFuncName, "执行获取单值的操作，但查询语句没有返回记录！", err);
            }
            catch (DACException.DACBaseException err)
            {
                throw new DACBaseException(ExceptionLevel.Error, "GetString方法出错！", 0,
                    DateTime.Now, ClassAndFuncName, err.Message, err);
            }
            catch (Exception err)
            {
                // Catches failures that were not raised as DAC exceptions, for example the
                // NullReferenceException from a null ExecuteText at the Length check in the
                // callee.
                throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0,
                    DateTime.Now, ClassAndFuncName, err.Message, err); ;
            }
        }

        /// <summary>
        /// 执行带参数的查询命令，并返回第一行第一列的值,其类型为字符串
        /// </summary>
        /// <param name="ExecuteText">查询命令字符串</param>
        /// <param name="Parameters">查询参数集合</param>
        /// <returns>执行查询命令返回的结果</returns>
        public string GetString(string ExecuteText, DACParameters Parameters)
        {
            string ClassAndFuncName = "FBProduct.GetString(string ExecuteText, DACParameters Parameters)";
            // Only an empty string is rejected; a null ExecuteText throws NullReferenceException
            // at this check, outside any try in this method.
            if (ExecuteText.Length == 0)
            {
                throw new DACBaseException(ExceptionLevel.Error, "ExecuteText参数为空！", 0,
                    DateTime.Now, ClassAndFuncName, "ExecuteText参数为空！");
            }      
            // Starting value only: the normal path overwrites it with the scalar's text and every
            // other path throws, so the empty string never reaches the return.
            string ReturnValue = "";
            
            try
            {
                // The using block disposes the command on every exit, including the no-record
                // throw inside it; the command's connection and any transaction come from
                // CreateCommand.
                using (IDbCommand Cmd = CreateCommand(CommandType.Text, ExecuteText, Parameters))
                {
                    // Declared outside the inner try so that the null test after it can read the
                    // scalar.
                    object ReturnObject=null;
                    try
                    {             
                        //执行查询命令，返回第一行第一列
                        ReturnObject = Cmd.ExecuteScalar();
                    }
                    catch (Exception err)
                    {
                        // Driver errors during execution are wrapped once here and again by the
                        // outer DACBaseException handler, so the driver message sits two
                        // InnerException levels below the exception the caller sees.
                        throw new DACBaseException(ExceptionLevel.Error, "执行查询命令时出错！", 0,
                            DateTime.Now, ClassAndFuncName, err.Message, err);
                    }

                    //如果采用实例访问方式，则关闭数据库连接
                    if (this.DBConnectType == DBConnectType.Instance)
                    {
                        // Closing comes before the null test, so in Instance mode the connection
                        // is released even when the method is about to throw; inside a transaction
                        // the connection belongs to mTransaction and stays open until commit or
                        // rollback.
                        if (!mTransactionStart) Cmd.Connection.Close();
                    }

                    //如果有查询到值，在返回单值，否则抛出一个异常。
                    if (ReturnObject != null && ReturnObject != DBNull.Value)
                        ReturnValue = ReturnObject.ToString();
                    else
                        throw new DACNoRecordException(ExceptionLevel.Warning, "查询命令返回的值为Null", 0,
                            DateTime.Now, ClassAndFuncName, "执行获取单值的操作，但查询语句返回了Null值！", null);
                }
            }
            catch (DACException.DACNoRecordException err)
            {
                // Passes the no-record warning on unchanged: a query with zero rows gives null
                // from ExecuteScalar and a NULL first column gives DBNull, and both cases arrive
                // here rather than as a generic error.
                throw err;
            }
            catch (DACException.DACBaseException err)
            {
                // Covers DAC errors raised inside, such as a failed connection in CreateCommand or
                // the wrapped execution error, adding one Error-level layer that names this
                // overload.
                throw new DACBaseException(ExceptionLevel.Error, "GetString方法出错！", 0,
                    DateTime.Now, ClassAndFuncName, err.Message, err);
            }
            catch (Exception err)
            {
                // Anything else thrown in the try, including an exception from disposing the
                // command, becomes an unknown error.
                throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0,
                    DateTime.Now, ClassAndFuncName, err.Message, err); ;
            }
            // Reached only with a converted non-null value: a COUNT of 12 comes back as "12", and
            // a DateTime is formatted by ToString with the current culture.
            return ReturnValue;
        }


        /// <summary>
        /// 执行查询命令，并返回第一行第一列的值,其类型为整型
        /// </summary>
        /// <param name="ExecuteText">查询命令字符串</param>
        /// <returns>执行查询命令返回的结果</returns>
        public int GetInteger(string ExecuteText)
        {       
            // Label for the exceptions of this overload; the two-argument version uses its own
            // label, so both appear in the chain.
            string ClassAndFuncName = "FBProduct.GetInteger(string ExecuteText)";
            try
            {
                // Same layering as the string getter: the parameterless call goes through the full
                // overload with a null parameter collection.
                return GetInteger(ExecuteText, null);
            }
            catch (DACException.DACNoRecordException err)
            {
                // Rewraps the empty-result warning at Warning level, so a missing value is still
                // distinguishable from a failure two layers up.
                throw new DACNoRecordException(ExceptionLevel.Warning, "查询命令需要返回记录！", 0,
                              DateTime.Now, ClassAndFuncName, "执行获取单值的操作，但查询语句没有返回记录！", err);
            }
            catch (DACException.DACBaseException err)
            {
                // Any DAC error from the inner call, including a wrapped conversion or connection
                // error, gains an Error-level layer here.
                throw new DACBaseException(ExceptionLevel.Error, "GetInteger方法出错！", 0,
                    DateTime.Now, ClassAndFuncName, err.Message, err);
            }
            catch (Exception err)
            {
                // Catches non-DAC exceptions from the inner call, such as a NullReferenceException
                // from a null ExecuteText.
                throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0,
                    DateTime.Now, ClassAndFuncName, err.Message, err); ;
            }
        }

        /// <summary>
        /// 执行带参数的查询命令，并返回第一行第一列的值,其类型为整型
        /// </summary>
        /// <param name="ExecuteText">查询命令字符串</param>
        /// <param name="Parameters">查询参数集合</param>
        /// <returns>执行查询命令返回的结果</returns>
        public int GetInteger(string ExecuteText, DACParameters Parameters)
        {
            string ClassAndFuncName = "FBProduct.GetInteger(string ExecuteText, DACParameters Parameters)";
            // Rejects an empty command before a connection is requested; null is not handled here
            // and throws NullReferenceException.
            if (ExecuteText.Length == 0)
            {
                throw new DACBaseException(ExceptionLevel.Error, "ExecuteText参数为空！", 0,
                    DateTime.Now, ClassAndFuncName, "ExecuteText参数为空！");
            } 
            // -1 is only a starting value; it is overwritten by the conversion or the method
            // throws, so a -1 returned by this method is a real -1 from the database.
            int ReturnValue = -1;  
            
            try
            {
                // Builds the command on the transaction's connection when one is open, otherwise
                // on a connection from ConnectionsManager.
                using (IDbCommand Cmd = CreateCommand(CommandType.Text, ExecuteText, Parameters))
                {
                    // Kept outside the inner try so the null test after it can read the result.
                    object ReturnObject = null;
                    try
                    {             
                        //执行查询命令，返回第一行第一列
                        ReturnObject = Cmd.ExecuteScalar();
                    }
                    catch (Exception err)
                    {
                        // A driver failure is wrapped once here and again by the outer
                        // DACBaseException handler.
                        throw new DACBaseException(ExceptionLevel.Error, "执行查询命令时出错！", 0,
                            DateTime.Now, ClassAndFuncName, err.Message, err);
                    }

                    //如果采用实例访问方式，则关闭数据库连接
                    if (this.DBConnectType == DBConnectType.Instance)
                    {
                        // Released before the null test, so an Instance-mode connection is closed
                        // even on the no-record path; in Static mode or inside a transaction it
                        // stays open.
                        if (!mTransactionStart) Cmd.Connection.Close();
                    }

                    //如果有查询到值，在返回单值，否则抛出一个异常。
                    if (ReturnObject != null && ReturnObject != DBNull.Value)
                        ReturnValue = Convert.ToInt32(ReturnObject);
                    else
                        throw new DACNoRecordException(ExceptionLevel.Warning, "查询命令返回的值为Null", 0,
                            DateTime.Now, ClassAndFuncName, "执行获取单值的操作，但查询语句返回了Null值！", null);
                }
            }
            catch (DACException.DACNoRecordException err)
            {
                // Re-thrown as is; the one-argument overload, when used, adds its own
                // Warning-level wrapper around it.
                throw err;
            }
            catch (DACException.DACBaseException err)
            {
                // Adds an Error-level layer to DAC errors raised inside, such as the wrapped
                // execution error.
                throw new DACBaseException(ExceptionLevel.Error, "GetInteger方法出错！", 0,
                    DateTime.Now, ClassAndFuncName, err.Message, err);
            }
            catch (Exception err)
            {
                // Exceptions from the conversion land here: Convert.ToInt32 throws
                // OverflowException beyond the Int32 range and FormatException for non-numeric
                // text, and both become unknown errors.
                throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0,
                    DateTime.Now, ClassAndFuncName, err.Message, err); ;
            }
            // Convert.ToInt32 rounds fractional values to the nearest even integer, so a NUMERIC
            // 2.5 returns 2 while 3.5 returns 4, and a BIGINT 5 returns 5.
            return ReturnValue;
        }

        /// <summary>
        /// 执行查询命令，并返回第一行第一列的值,其类型为decimal
        /// </summary>
        /// <param name="ExecuteText">查询命令字符串</param>
        /// <returns>执行查询命令返回的结果</returns>
        public decimal GetDecimal(string ExecuteText)
        {
            // Label for this overload's exceptions; the two-argument version adds its own.
            string ClassAndFuncName = "FBProduct.GetDecimal(string ExecuteText)";
            try
            {
                // Delegates with a null parameter collection, so CreateCommand adds no parameters
                // to the command.
                return GetDecimal(ExecuteText, null);
            }
            catch (DACException.DACNoRecordException err)
            {
                // Keeps the empty-result case as a Warning-level DACNoRecordException wrapping the
                // original.
                throw new DACNoRecordException(ExceptionLevel.Warning, "查询命令需要返回记录！", 0,
                        DateTime.Now, ClassAndFuncName, "执行获取单值的操作，但查询语句没有返回记录！", err);
            }
            catch (DACException.DACBaseException err)
            {
                // Wraps DAC errors from the inner call in one more Error-level layer.
                throw new DACBaseException(ExceptionLevel.Error, "GetDecimal方法出错！", 0,
                    DateTime.Now, ClassAndFuncName, err.Message, err);
            }
            catch (Exception err)
            {
                // Catches non-DAC exceptions, such as one from a null ExecuteText.
                throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0,
                    DateTime.Now, ClassAndFuncName, err.Message, err); ;
            }
        }

        /// <summary>
        /// 执行带参数的查询命令，并返回第一行第一列的值,其类型为decimal
        /// </summary>
        /// <param name="ExecuteText">查询命令字符串</param>
        /// <param name="Parameters">查询参数集合</param>
        /// <returns>执行查询命令返回的结果</returns>
        public decimal GetDecimal(string ExecuteText, DACParameters Parameters)
        {
            string ClassAndFuncName = "FBProduct.GetDecimal(string ExecuteText, DACParameters Parameters)";
            // An empty command is rejected before any connection is requested.
            if (ExecuteText.Length == 0)
            {
                throw new DACBaseException(ExceptionLevel.Error, "ExecuteText参数为空！", 0,
                    DateTime.Now, ClassAndFuncName, "ExecuteText参数为空！");
            } 
            // Starting value only; the method either assigns the converted scalar or throws, so 0
            // is returned only when the database value is zero.
            decimal ReturnValue = 0;   
            
            try
            {
                // Disposes the command on every exit, including when the result is null and a
                // warning is thrown.
                using (IDbCommand Cmd = CreateCommand(CommandType.Text, ExecuteText, Parameters))
                {
                    // Declared outside the inner try so the null test can see the scalar.
                    object ReturnObject = null;
                    try
                    {             
                        //执行查询命令，返回第一行第一列
                        ReturnObject = Cmd.ExecuteScalar();
                    }
                    catch (Exception err)
                    {
                        // Execution errors are wrapped here and again in the outer handler, two
                        // layers above the driver exception.
                        throw new DACBaseException(ExceptionLevel.Error, "执行查询命令时出错！", 0,
                            DateTime.Now, ClassAndFuncName, err.Message, err);
                    }

                    //如果采用实例访问方式，则关闭数据库连接
                    if (this.DBConnectType == DBConnectType.Instance)
                    {
                        // Closes the Instance-mode connection before testing the result, so it is
                        // released on the warning path too; a transaction's connection is left for
                        // commit or rollback.
                        if (!mTransactionStart) Cmd.Connection.Close();
                    }

                    //如果有查询到值，在返回单值，否则抛出一个异常。
                    if (ReturnObject != null && ReturnObject != DBNull.Value)
                        ReturnValue = Convert.ToDecimal(ReturnObject);
                    else
                        throw new DACNoRecordException(ExceptionLevel.Warning, "查询命令返回的值为Null", 0,
                            DateTime.Now, ClassAndFuncName, "执行获取单值的操作，但查询语句返回了Null值！", null);
                }
            }
            catch (DACException.DACNoRecordException err)
            {
                // Passed on unchanged so callers can tell an empty or NULL result from a failure.
                throw err;
            }
            catch (DACException.DACBaseException err)
            {
                // Adds an Error-level layer to DAC errors from inside the block.
                throw new DACBaseException(ExceptionLevel.Error, "GetDecimal方法出错！", 0,
                    DateTime.Now, ClassAndFuncName, err.Message, err);
            }
            catch (Exception err)
            {
                // A conversion failure, such as FormatException for non-numeric text or
                // OverflowException for a value outside decimal range, becomes an unknown error
                // here.
                throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0,
                    DateTime.Now, ClassAndFuncName, err.Message, err); ;
            }
            // Convert.ToDecimal returns a decimal scalar unchanged, turns an integer 7 into 7m,
            // and converts a double using the double-to-decimal rules, which keep at most 15
            // significant digits.
            return ReturnValue;
        }
        /// <summary>
        /// 执行查询命令，并返回第一行第一列的值,其类型为日期时间型
        /// </summary>
        /// <param name="ExecuteText">查询命令字符串</param>
        /// <returns>执行查询命令返回的结果</returns>
        public DateTime GetDateTime(string ExecuteText)
        {
            // Label for this overload's exceptions.
            string ClassAndFuncName = "FBProduct.GetDateTime(string ExecuteText)";
            try
            {
                // Delegates to the full overload with no parameters; its exceptions are rewrapped
                // below.
                return GetDateTime(ExecuteText, null);
            }
            catch (DACException.DACNoRecordException err)
            {
                // Keeps the Warning level so the empty-result case stays recognisable by type.
                throw new DACNoRecordException(ExceptionLevel.Warning, "查询命令需要返回记录！", 0,
                    DateTime.Now, ClassAndFuncName, "执行获取单值的操作，但查询语句没有返回记录！", err);
            }
            catch (DACException.DACBaseException err)
            {
                // Adds an Error-level layer to DAC errors from the inner call.
                throw new DACBaseException(ExceptionLevel.Error, "GetDateTime方法出错！", 0,
                    DateTime.Now, ClassAndFuncName, err.Message, err);
            }
            catch (Exception err)
            {
                // Catches non-DAC exceptions, such as one from a null ExecuteText.
                throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0,
                    DateTime.Now, ClassAndFuncName, err.Message, err); ;
            }
        }

        /// <summary>
        /// 执行带参数的查询命令，并返回第一行第一列的值,其类型为日期时间型
        /// </summary>
        /// <param name="ExecuteText">查询命令字符串</param>
        /// <param name="Parameters">查询参数集合</param>
        /// <returns>执行查询命令返回的结果</returns>
        public DateTime GetDateTime(string ExecuteText, DACParameters Parameters)
        {
            string ClassAndFuncName = "FBProduct.GetDateTime(string ExecuteText, DACParameters Parameters)";
            // Rejects an empty command; null throws NullReferenceException at this check.
            if (ExecuteText.Length == 0)
            {
                throw new DACBaseException(ExceptionLevel.Error, "ExecuteText参数为空！", 0,
                    DateTime.Now, ClassAndFuncName, "ExecuteText参数为空！");
            }            
            // Starting value only, never returned: the result is either converted from the scalar
            // or the method throws.
            DateTime ReturnValue = DateTime.Now;  
            
            try
            {
                // Command built on the transaction's connection when one is open, otherwise on a
                // new connection.
                using (IDbCommand Cmd = CreateCommand(CommandType.Text, ExecuteText, Parameters))
                {
                    // Declared outside the inner try so the null test can read it.
                    object ReturnObject = null;
                    try
                    {             
                        //执行查询命令，返回第一行第一列
                        ReturnObject = Cmd.ExecuteScalar();
                    }
                    catch (Exception err)
                    {
                        // Driver errors are wrapped here and again by the outer handler.
                        throw new DACBaseException(ExceptionLevel.Error, "执行查询命令时出错！", 0,
                            DateTime.Now, ClassAndFuncName, err.Message, err);
                    }

                    //如果采用实例访问方式，则关闭数据库连接
                    if (this.DBConnectType == DBConnectType.Instance)
                    {
                        // Releases the Instance-mode connection before the null test, so the
                        // warning path does not leave it open; inside a transaction the connection
                        // stays open.
                        if (!mTransactionStart) Cmd.Connection.Close();
                    }

                    //如果有查询到值，在返回单值，否则抛出一个异常。
                    if (ReturnObject != null && ReturnObject != DBNull.Value)
                        ReturnValue = Convert.ToDateTime(ReturnObject);
                    else
                        throw new DACNoRecordException(ExceptionLevel.Warning, "查询命令返回的值为Null", 0,
                            DateTime.Now, ClassAndFuncName, "执行获取单值的操作，但查询语句返回了Null值！", null);
                }
            }
            catch (DACException.DACNoRecordException err)
            {
                // Re-thrown unchanged so the empty-result warning keeps its type.
                throw err;
            }
            catch (DACException.DACBaseException err)
            {
                // Adds an Error-level layer to DAC errors raised inside.
                throw new DACBaseException(ExceptionLevel.Error, "GetDateTime方法出错！", 0,
                    DateTime.Now, ClassAndFuncName, err.Message, err);
            }
            catch (Exception err)
            {
                // A scalar that Convert.ToDateTime cannot handle, such as text that does not parse
                // with the current culture, throws FormatException and is reported here as an
                // unknown error.
                throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0,
                    DateTime.Now, ClassAndFuncName, err.Message, err); ;
            }
            // A DateTime scalar, such as a TIMESTAMP column, passes through Convert.ToDateTime
            // unchanged; a string is parsed with the current culture.
            return ReturnValue;
        }

        /// <summary>
        /// 执行无参数文本命令，返回IDataReader类型的命令结果
        /// </summary>
        /// <param name="ExecuteText">Sql命令字符串</param>
        /// <returns>IDataReader类型的命令结果</returns>
        public IDataReader ExecuteReader(string ExecuteText)
        {
            //检查输入参数是否合法
            if (ExecuteText.Length == 0)
            {
                // Rejects an empty command before any connection is taken; a null string throws
                // NullReferenceException here instead.
                throw new DACBaseException(ExceptionLevel.Error, "ExecuteText参数为空！", 0,
                    DateTime.Now, "FBProduct.ExecuteReader(string ExecuteText)", "");
            }
            try
            {
                // Runs as plain text with no parameters; the reader comes back open, so the caller
                // must close it, which in Instance mode also closes the connection.
                return ExecuteReader(CommandType.Text, ExecuteText, null);
            }
            catch (DACException.DACBaseException err)
            {
                // Wraps the DAC error from the three-argument overload, which may already be two
                // layers deep.
                throw new DACBaseException(ExceptionLevel.Error, "ExecuteReader方法出错！", 0,
                    DateTime.Now, "FBProduct.ExecuteReader(string ExecuteText)", err.Message, err);
            }
            catch (Exception err)
            {
                // Catches exceptions not raised as DAC exceptions by the inner call.
                throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0,
                    DateTime.Now, "FBProduct.ExecuteReader(string ExecuteText)", err.Message, err); ;
            }
        }

        /// <summary>
        /// 返回一个表的IDataReader流读取器
        /// </summary>
        /// <param name="TableName">表名称</param>
        /// <returns>生成好的IDataReader</returns>
        public IDataReader TableReader(string TableName)
        {
            //检查输入参数是否合法
            if (TableName.Length == 0)
            {
                // The table name is checked only for emptiness; a null name throws
                // NullReferenceException here.
                throw new DACBaseException(ExceptionLevel.Error, "TableName参数为空！", 0,
                    DateTime.Now, "FBProduct.TableReader(string TableName)", "");
            }
            try
            {
                // TableName is appended as-is, so "EMPLOYEE" becomes Select * From EMPLOYEE; any
                // quoting or schema prefix must already be part of the argument.
                return ExecuteReader(CommandType.Text, "Select * From " + TableName, null);
            }
            catch (DACException.DACBaseException err)
            {
                // Adds a layer naming TableReader to any DAC error from the reader overload.
                throw new DACBaseException(ExceptionLevel.Error, "TableReader方法出错！", 0,
                    DateTime.Now, "FBProduct.TableReader(string TableName)", err.Message, err);
            }
            catch (Exception err)
            {
                // Catches non-DAC exceptions from the inner call.
                throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0,
                    DateTime.Now, "FBProduct.TableReader(string TableName)", err.Message, err); ;
            }
        }

        /// <summary>
        /// 返回一个存储过程的IDataReader流读取器
        /// </summary>
        /// <param name="ProcedureName">存储过程的名称</param>
        /// <returns>生成好的IDataReader</returns>
        public IDataReader ProcedureReader(string ProcedureName)
        {
            //检查输入参数是否合法
            if (ProcedureName.Length == 0)
            {
                // Only an empty name is rejected; null throws NullReferenceException at this
                // check.
                throw new DACBaseException(ExceptionLevel.Error, "ProcedureName参数为空！", 0,
                    DateTime.Now, "FBProduct.ProcedureReader(string ProcedureName)", "");
            }
            try
            {
                // Runs as a stored procedure with no parameters, so only procedures that need no
                // input can be read this way.
                return ExecuteReader(CommandType.StoredProcedure, ProcedureName, null);
            }
            catch (DACException.DACBaseException err)
            {
                // Adds a layer naming ProcedureReader to DAC errors from the reader overload.
                throw new DACBaseException(ExceptionLevel.Error, "ProcedureReader方法出错！", 0,
                    DateTime.Now, "FBProduct.ProcedureReader(string ProcedureName)", err.Message, err);
            }
            catch (Exception err)
            {
                throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0,
                    DateTime.Now, "FBProduct.ProcedureReader(string ProcedureName)", err.Message, err); ;
            }
        }

        /// <summary>
        /// 执行无参数指定命令类型的命令，返回IDataReader类型的命令结果
        /// </summary>
        /// <param name="ExecuteType">指定命令类型</param>
        /// <param name="ExecuteText">执行命令字符串</param>
        /// <returns>IDataReader类型的命令结果</returns>
        public IDataReader ExecuteReader(CommandType ExecuteType, string ExecuteText)
        {
            //检查输入参数是否合法
            if (ExecuteText.Length == 0)
            {
                // Rejects an empty command before the TableDirect rewrite or any connection
                // request.
                throw new DACBaseException(ExceptionLevel.Error, "ExecuteText参数为空！", 0,
                    DateTime.Now, "SQLProduct.ExecuteReader(CommandType ExecuteType, string ExecuteText)", "");
            }
            try
            {
                //TableDirect类型的命令转换为Text类型的命令
                if (ExecuteType == CommandType.TableDirect)
                {
                    // TableDirect is turned into a text query here, so (TableDirect, "ORDERS")
                    // runs Select * From ORDERS; CreateCommand would make the same rewrite.
                    return ExecuteReader(CommandType.Text, "Select * From " + ExecuteText, null);
                }
                else
                {
                    // Text and StoredProcedure commands pass through unchanged with no parameters.
                    return ExecuteReader(ExecuteType, ExecuteText, null);
                }
            }
            catch (DACException.DACBaseException err)
            {
                // Wraps the DAC error from the three-argument overload in another Error-level
                // layer.
                throw new DACBaseException(ExceptionLevel.Error, "ExecuteReader方法出错！", 0,
                    DateTime.Now, "FBProduct.ExecuteReader(CommandType ExecuteType, string ExecuteText)", err.Message, err);
            }
            catch (Exception err)
            {
                // Catches exceptions not raised as DAC exceptions.
                throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0,
                    DateTime.Now, "FBProduct.ExecuteReader(CommandType ExecuteType, string ExecuteText)", err.Message, err); ;
            }
        }

        /// <summary>
        /// 执行命令类型的命令，返回IDataReader类型的命令结果
        /// </summary>
        /// <param name="ExecuteType">指定命令类型</param>
        /// <param name="ExecuteText">执行命令字符串</param>
        /// <param name="Parameters">为命令指定的参数集合</param>
        /// <returns>IDataReader类型的命令结果</returns>
        public IDataReader ExecuteReader(CommandType ExecuteType, string ExecuteText, DACParameters Parameters)
        {
            //检查输入参数是否合法
            if (ExecuteText.Length == 0)
            {
                // Validated here as well because this overload is public and can be called
                // directly.
                throw new DACBaseException(ExceptionLevel.Error, "ExecuteText参数为空！", 0,
                    DateTime.Now, "ExecuteReader(CommandType ExecuteType, string ExecuteText, DACParameters Parameters)", "");
            }           
            // Stays null only if an exception is thrown, and every exception path rethrows, so a
            // returned reader is never null.
            IDataReader DataReader = null;
            
            try
            {          
                // The command comes from CreateCommand, so inside a transaction the reader runs on
                // the transaction's connection and within that transaction.
                IDbCommand Cmd = CreateCommand(ExecuteType, ExecuteText, Parameters);  //不释放命令对象：释放命令会关闭返回的 DataReader
                {
                    //对于Static模式或事务中的数据库访问,执行命令返回结果,但不关闭连接
                    if (this.DBConnectType == DBConnectType.Static || mTransactionStart)
                        DataReader = Cmd.ExecuteReader();
                    //对于Instance模式下的数据库访问,执行命令返回结果,并关闭连接
                    else
                        DataReader = Cmd.ExecuteReader(CommandBehavior.CloseConnection);
                }
            }
            catch (DACException.DACBaseException err)
            {
                // A DACBaseException from CreateCommand, for example when no connection could be
                // obtained, gains another layer here.
                throw new DACBaseException(ExceptionLevel.Error, "ExecuteReader方法出错！", 0,
                    DateTime.Now, "FBProduct.ExecuteReader(CommandType ExecuteType, string ExecuteText)", err.Message, err);
            }
            catch (Exception err)
            {
                // Driver errors from ExecuteReader arrive here, since there is no inner wrapper in
                // this method.
                throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0,
                    DateTime.Now, "ExecuteReader(CommandType ExecuteType, string ExecuteText, DACParameters Parameters)", err.Message, err); ;
            }
            // The caller owns the reader: in Instance mode outside a transaction, closing it also
            // closes the connection through CloseConnection; in Static mode or inside a
            // transaction the connection stays open after the reader is closed.
            return DataReader;
        }

        /// <summary>
        /// 获取数据库表的结构
        /// </summary>
        /// <param name="TableName">表的名称</param>
        /// <returns>IDataReader类型的查询返回值</returns>
        public IDataReader GetTableStructure(string TableName)
        {
            //检查输入参数是否合法
            if (TableName.Length == 0)
            {
                // Only an empty table name is rejected; the name is later appended to the query
                // as-is.
                throw new DACBaseException(ExceptionLevel.Error, "TableName参数为空！", 0,
                    DateTime.Now, "GetTableStructure(string TableName)", "");
            }

            // Stays null only on exception paths, all of which rethrow.
            IDataReader DataReader = null;
            
            try
            {
                // The query reads the whole table, but the behaviour flags below stop any rows
                // from being returned.
                IDbCommand Cmd = CreateCommand(CommandType.Text, "Select * From " + TableName, null);  //不释放命令对象：释放命令会关闭返回的 DataReader
                {
                    //执行查询命令，返回SchemaOnly和KeyInfo的
                    try
                    {
                        //对于Static模式或事务中的数据库访问,不关闭连接
                        if (this.DBConnectType == DBConnectType.Static || mTransactionStart)
                            DataReader = Cmd.ExecuteReader(CommandBehavior.SchemaOnly | CommandBehavior.KeyInfo);
                        //对于Instance模式下的数据库访问,关闭连接
                        else
                            DataReader = Cmd.ExecuteReader(CommandBehavior.SchemaOnly | CommandBehavior.KeyInfo | CommandBehavior.CloseConnection);
                    }
                    catch (Exception err)
                    {
                        // Driver errors while executing the schema query are wrapped here, then
                        // again by the outer handler.
                        throw new DACBaseException(ExceptionLevel.Error, "执行查询命令时出错！", 0,
                            DateTime.Now, "FBProduct.GetTableStructure(string TableName)", err.Message, err);
                    }
                }
            }
            catch (DACException.DACBaseException err)
            {
                // Adds an Error-level layer naming GetTableStructure to the wrapped execution or
                // connection error.
                throw new DACBaseException(ExceptionLevel.Error, "GetTableStructure函数出错！", 0,
                    DateTime.Now, "FBProduct.GetTableStructure(string TableName)", err.Message, err);
            }
            catch (Exception err)
            {
                // Catches anything not raised as a DAC exception, such as an invalid cast or a
                // failure outside the inner try.
                throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0,
                    DateTime.Now, "FBProduct.GetTableStructure(string TableName)", err.Message, err); ;
            }
            // SchemaOnly returns column metadata and no rows, and KeyInfo adds key column details,
            // so callers read the structure with GetSchemaTable rather than by reading rows;
            // closing the reader in Instance mode also closes the connection.
            return DataReader;
        }

        #region XMLReader方法，本提供程序不支持
        /// <summary>
        /// 执行文本命令,返回XmlReader类型的命令结果
        /// </summary>
        /// <param name="ExecuteText">Sql命令字符串</param>
        /// <returns>XmlReader类型的命令结果</returns>
        public XmlReader ExecuteXmlReader(string ExecuteText)
        {
            // Throws on every call without touching a connection or the transaction state;
            // mClassName supplies the location text.
            throw new DACBaseException(ExceptionLevel.Error, "FireBird数据提供程序不支持该方法调用！", 0,
                DateTime.Now, mClassName + ".ExecuteXmlReader(string ExecuteText)", "");
           
        }

        /// <summary>
        /// 执行指定命令类型的命令,返回XmlReader类型的命令结果
        /// </summary>
        /// <param name="ExecuteType">指定命令类型</param>
        /// <param name="ExecuteText">执行命令字符串</param>
        /// <returns>XmlReader类型的命令结果</returns>
        public XmlReader ExecuteXmlReader(CommandType ExecuteType, string ExecuteText)
        {
            // Same unconditional error as the other XML overloads; the command type and text are
            // ignored.
            throw new DACBaseException(ExceptionLevel.Error, "FireBird数据提供程序不支持该方法调用！", 0,
                DateTime.Now, mClassName + ".ExecuteXmlReader(CommandType ExecuteType, string ExecuteText)", "");
        }

        /// <summary>
        /// 执行指定命令类型及参数的命令,返回XmlReader类型的命令结果
        /// </summary>
        /// <param name="ExecuteType">指定命令类型</param>
        /// <param name="ExecuteText">执行命令字符串</param>
        /// <param name="Parameters">为命令指定的参数集合</param>
        /// <returns>XmlReader类型的命令结果</returns>
        public XmlReader ExecuteXmlReader(CommandType ExecuteType, string ExecuteText, DACParameters Parameters)
        {
            // Throws before any parameter is looked at, so even an empty ExecuteText gives the
            // same unsupported-method error.
            throw new DACBaseException(ExceptionLevel.Error, "FireBird数据提供程序不支持该方法调用！", 0,
                DateTime.Now, mClassName + ".ExecuteXmlReader(CommandType ExecuteType, string ExecuteText, DACParameters Parameters)", "");

        }
        #endregion

        /// <summary>
        /// 执行文本命令，返回DataSet类型的命令结果
        /// </summary>
        /// <param name="ExecuteText">Sql命令字符串</param>
        /// <param name="DataSetName">生成的DataSet的名称</param>
        /// <param name="TableName">生成的DataTable的名称</param>
        /// <returns>DataSet类型的命令结果</returns>
        public DataSet ExecuteTextDataSet(string ExecuteText, string DataSetName, string TableName)
        {
            //检查输入参数是否合法
            if (ExecuteText.Length == 0)
            {
                // An empty command is refused before the DataSet is built; DataSetName and
                // TableName are not checked here.
                throw new DACBaseException(ExceptionLevel.Error, "ExecuteText参数为空！", 0,
                    DateTime.Now, "FBProduct.ExecuteTextDataSet(string ExecuteText, string DataSetName, string TableName)", "");
            }
            try
            {
                // Passes the names through to the five-argument ExecuteDataSet, which names the
                // DataSet and maps the first result table.
                return ExecuteDataSet(CommandType.Text, ExecuteText, null, DataSetName, TableName);
            }
            catch (DACException.DACBaseException err)
            {
                // Wraps DAC errors from ExecuteDataSet, which may already be two layers deep.
                throw new DACBaseException(ExceptionLevel.Error, "ExecuteTextDataSet方法出错！", 0,
                    DateTime.Now, "FBProduct.ExecuteTextDataSet(string ExecuteText, string DataSetName, string TableName)", err.Message, err);
            }
            catch (Exception err)
            {
                // Catches exceptions not raised as DAC exceptions by the inner call.
                throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0,
                    DateTime.Now, "FBProduct.ExecuteTextDataSet(string ExecuteText, string DataSetName, string TableName)", err.Message, err); ;
            }
        }

        /// <summary>
        /// 执行无参数制定存储过程，返回DataSet类型的命令结果
        /// </summary>
        /// <param name="ProcedureName">存储过程名称</param>
        /// <param name="DataSetName">生成的DataSet的名称</param>
        /// <param name="TableName">生成的DataTable的名称</param>
        /// <returns>DataSet类型的命令结果</returns>
        public DataSet ExecuteProcedureDataSet(string ProcedureName, string DataSetName, string TableName)
        {
            //检查输入参数是否合法
            if (ProcedureName.Length == 0)
            {
                // Only an empty procedure name is rejected; null throws NullReferenceException
                // here.
                throw new DACBaseException(ExceptionLevel.Error, "ProcedureName参数为空！", 0,
                    DateTime.Now, "FBProduct.ExecuteProcedureDataSet(string ProcedureName, string DataSetName, string TableName)", "");
            }
            try
            {
                // Runs the procedure with no parameters and fills one DataSet table named
                // TableName.
                return ExecuteDataSet(CommandType.StoredProcedure, ProcedureName, null, DataSetName, TableName);
            }
            catch (DACException.DACBaseException err)
            {
                // Adds an Error-level layer naming this method to the DAC error from
                // ExecuteDataSet.
                throw new DACBaseException(ExceptionLevel.Error, "ExecuteProcedureDataSet方法出错！", 0,
                    DateTime.Now, "FBProduct.ExecuteProcedureDataSet(string ProcedureName, string DataSetName, string TableName)",
                    err.Message, err);
            }
            catch (Exception err)
            {
                // Catches non-DAC exceptions from the inner call.
                throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0,
                    DateTime.Now, "FBProduct.ExecuteProcedureDataSet(string ProcedureName, string DataSetName, string TableName)",
                    err.Message, err); ;
            }
        }

        /// <summary>
        /// 执行无参数的指定表查询命令，返回DataSet类型的命令结果
        /// </summary>
        /// <param name="Table">表名称</param>
        /// <param name="DataSetName">生成的DataSet的名称</param>
        /// <param name="TableName">生成的DataTable的名称</param>
        /// <returns>DataSet类型的命令结果</returns>
        public DataSet ExecuteTableDataSet(string Table, string DataSetName, string TableName)
        {
            //检查输入参数是否合法
            if (Table.Length == 0)
            {
                // Checks the source table name; the result table name is passed on unchecked.
                throw new DACBaseException(ExceptionLevel.Error, "Table参数为空！", 0,
                    DateTime.Now, "FBProduct.ExecuteTableDataSet(string Table, string DataSetName, string TableName)", "");
            }
            try
            {
                // Passes TableDirect on; CreateCommand turns it into Select * From Table, so Table
                // names the database table while TableName names the resulting DataTable.
                return ExecuteDataSet(CommandType.TableDirect, Table, null, DataSetName, TableName);
            }
            catch (DACException.DACBaseException err)
            {
                // Adds an Error-level layer naming this method to the DAC error from
                // ExecuteDataSet.
                throw new DACBaseException(ExceptionLevel.Error, "ExecuteTableDataSet方法出错！", 0,
                    DateTime.Now, "FBProduct.ExecuteTableDataSet(string Table, string DataSetName, string TableName)",
                    err.Message, err);
            }
            catch (Exception err)
            {
                // Catches non-DAC exceptions from the inner call.
                throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0,
                    DateTime.Now, "FBProduct.ExecuteTableDataSet(string Table, string DataSetName, string TableName)",
                    err.Message, err); ;
            }
        }

        /// <summary>
        /// 执行无参数的指定命令类型的命令，返回DataSet类型的命令结果
        /// </summary>
        /// <param name="ExecuteType">提供程序命令类型枚举中的一个值</param>
        /// <param name="ExecuteText">Sql命令字符串</param>
        /// <param name="DataSetName">生成的DataSet的名称</param>
        /// <param name="TableName">生成的DataTable的名称</param>
        /// <returns>DataSet类型的命令结果</returns>
        public DataSet ExecuteDataSet(CommandType ExecuteType, string ExecuteText, string DataSetName,
            string TableName)
        {
            //检查输入参数是否合法
            if (ExecuteText.Length == 0)
            {
                // Rejects an empty command before delegating.
                throw new DACBaseException(ExceptionLevel.Error, "ExecuteText参数为空！", 0,
                    DateTime.Now, "FBProduct.ExecuteTextDataSet(string ExecuteText, string DataSetName, string TableName)", "");
            }
            try
            {
                // Adds a null parameter collection and hands off to the five-argument overload.
                return ExecuteDataSet(ExecuteType, ExecuteText, null, DataSetName, TableName);
            }
            catch (DACException.DACBaseException err)
            {
                // Adds a layer naming this overload to DAC errors from the inner call.
                throw new DACBaseException(ExceptionLevel.Error, "ExecuteDataSet方法出错！", 0,
                    DateTime.Now, "FBProduct.ExecuteDataSet(CommandType ExecuteType, string ExecuteText, string DataSetName, string TableName)",
                    err.Message, err);
            }
            catch (Exception err)
            {
                // Catches exceptions that were not raised as DAC exceptions.
                throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0,
                    DateTime.Now, "FBProduct.ExecuteDataSet(CommandType ExecuteType, string ExecuteText, string DataSetName, string TableName)",
                    err.Message, err); ;
            }
        }

        /// <summary>
        /// 执行查询命令，返回DataSet类型的命令结果
        /// </summary>
        /// <param name="ExecuteType">提供程序命令类型枚举中的一个值</param>
        /// <param name="ExecuteText">Sql命令字符串</param>
        /// <param name="Parameters">为命令指定的参数集合</param>
        /// <param name="DataSetName">生成的DataSet的名称</param>
        /// <param name="TableName">生成的DataTable的名称</param>
        /// <returns>DataSet类型的命令结果</returns>
        public DataSet ExecuteDataSet(CommandType ExecuteType, string ExecuteText, DACParameters Parameters,
            string DataSetName, string TableName)
        {
            //检查输入参数是否合法
            if (ExecuteText.Length == 0)
            {
                // Validated again because this overload is public and callable directly.
                throw new DACBaseException(ExceptionLevel.Error, "ExecuteText参数为空！", 0,
                    DateTime.Now, "FBProduct.ExecuteDataSet(CommandType ExecuteType, string ExecuteText, DACParameters Parameters, string DataSetName, string TableName)", "");
            }
            // Assigned a real DataSet at the start of the try; every failure path rethrows, so
            // null is never returned.
            DataSet ReturnDataSet = null;
            
            try
            {
                //创建DataSetName对象
                ReturnDataSet = new DataSet(DataSetName);

                //创建命令对象
                using (IDbCommand Cmd = CreateCommand(ExecuteType, ExecuteText, Parameters))
                {
                    //使用命令对象创建DataSetAdapter对象，并填充DataSet
                    try
                    {
                        // The adapter runs the command's SELECT; the cast throws
                        // InvalidCastException if CreateCommand ever returned a non-Firebird
                        // command, which would surface as a fill error.
                        using (FbDataAdapter DataAdapter = new FbDataAdapter((FbCommand)Cmd))
                        {
                            // Fill names its first result table "Table"; this mapping renames it,
                            // so a fill with TableName "Orders" yields
                            // ReturnDataSet.Tables["Orders"].
                            DataAdapter.TableMappings.Add("Table", TableName);
                            // Fill opens a closed connection only for the fill and then closes it
                            // again; a connection that is already open, as in Static mode or a
                            // transaction, is left open.
                            DataAdapter.Fill(ReturnDataSet);
                        }

                        //如果采用实例访问方式，则关闭数据库连接
                        if (this.DBConnectType == DBConnectType.Instance)
                        {
                            // Releases the Instance-mode connection after the fill; inside a
                            // transaction it stays open for the rest of the transaction.
                            if (!mTransactionStart) Cmd.Connection.Close();
                        }
                    }
                    catch (Exception err)
                    {
                        // Fill and close errors are wrapped here and again by the outer handler,
                        // so the driver message sits two levels down.
                        throw new DACBaseException(ExceptionLevel.Error, "向DataSet填充数据时出错！", 0,
                            DateTime.Now, "FBProduct.ExecuteDataSet(CommandType ExecuteType, string ExecuteText, DACParameters Parameters, string DataSetName, string TableName)", err.Message, err);
                    }
                }           
            }
            catch (DACException.DACBaseException err)
            {
                // Adds an Error-level layer to the wrapped fill error or to a DAC error from
                // CreateCommand.
                throw new DACBaseException(ExceptionLevel.Error, "ExecuteDataSet方法出错！", 0,
                    DateTime.Now, "SQLDataReaderProduct.ExecuteDataSet(CommandType ExecuteType, string ExecuteText, DACParameters Parameters, string DataSetName, string TableName)",
                    err.Message, err);
            }
            catch (Exception err)
            {
                // Catches exceptions not raised as DAC exceptions, such as one thrown while
                // disposing the command.
                throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0,
                    DateTime.Now, "SQLDataReaderProduct.ExecuteDataSet(CommandType ExecuteType, string ExecuteText, DACParameters Parameters, string DataSetName, string TableName)",
                    err.Message, err);
            }
            // When the query returns no rows the DataSet still holds the mapped table with its
            // columns, so callers get an empty table rather than a missing one.
            return ReturnDataSet;
        }

        /// <summary>
        /// 执行查询命令，返回DataSet类型的命令结果
        /// </summary>
        /// <param name="ExecuteType">提供程序命令类型枚举中的一个值</param>
        /// <param name="ExecuteText">Sql命令字符串</param>
        /// <param name="Parameters">为命令指定的参数集合</param>
        /// <param name="DataSetName">生成的DataSet的名称</param>
        /// <param name="TableNames">生成的DataTable的名称</param>
        /// <returns>DataSet类型的命令结果</returns>
        public DataSet ExecuteDataSet(CommandType ExecuteType, string ExecuteText, DACParameters Parameters,
            string DataSetName, DataTableMapping[] TableNames)
        {
            //检查输入参数是否合法
            if (ExecuteText.Length == 0)
            {
                // Rejects an empty command before any command or DataSet is created.
                throw new DACBaseException(ExceptionLevel.Error, "ExecuteText参数为空！", 0,
                    DateTime.Now, "FBProduct.ExecuteDataSet(CommandType ExecuteType, string ExecuteText, DACParameters Parameters, string DataSetName, string TableName)", "");
            }
            // Assigned inside the adapter block; all failure paths rethrow, so a returned DataSet
            // is never null.
            DataSet ReturnDataSet = null;
            
            try
            {
                //创建命令对象
                using (IDbCommand Cmd = CreateCommand(ExecuteType, ExecuteText, Parameters))
                {
                    //使用命令对象创建DataSetAdapter对象，并填充DataSet
                    try
                    {
                        // The same cast as in the single-table overload; a non-Firebird command
                        // would fail here and be reported as a fill error.
                        using (FbDataAdapter DataAdapter = new FbDataAdapter((FbCommand)Cmd))
                        {
                            // Created inside the adapter block, so a failure before this point
                            // leaves nothing half-built to return.
                            ReturnDataSet = new DataSet();
                            // Each DataTableMapping ties a source name such as "Table" or "Table1"
                            // to a DataTable name, so the caller controls the names of all result
                            // tables at once.
                            DataAdapter.TableMappings.AddRange(TableNames);
                            // Result tables are named through the mappings added above, and
                            // unmapped ones keep their default source names.
                            DataAdapter.Fill(ReturnDataSet);

                            //如果采用实例访问方式，则关闭数据库连接
                            if (this.DBConnectType == DBConnectType.Instance)
                            {
                                // Closes the Instance-mode connection while the adapter is still
                                // alive; inside a transaction it stays open.
                                if (!mTransactionStart) Cmd.Connection.Close();
                            }
                        }
                    }
                    catch (Exception err)
                    {
                        // Fill errors are wrapped here and again by the outer handler.
                        throw new DACBaseException(ExceptionLevel.Error, "向DataSet填充数据时出错！", 0,
                            DateTime.Now, "FBProduct.ExecuteDataSet(CommandType ExecuteType, string ExecuteText, DACParameters Parameters, string DataSetName, DataTableMapping[] TableNames)", err.Message, err);
                    }
                }
            }
            catch (DACException.DACBaseException err)
            {
                // Adds an Error-level layer to the wrapped fill error or a connection error from
                // CreateCommand.
                throw new DACBaseException(ExceptionLevel.Error, "ExecuteDataSet方法出错！", 0,
                    DateTime.Now, "FBProduct.ExecuteDataSet(CommandType ExecuteType, string ExecuteText, DACParameters Parameters, string DataSetName, DataTableMapping[] TableNames)",
                    err.Message, err);
            }
            catch (Exception err)
            {
                // Catches exceptions not raised as DAC exceptions.
                throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0,
                    DateTime.Now, "SQLDataReaderProduct.ExecuteDataSet(CommandType ExecuteType, string ExecuteText, DACParameters Parameters, string DataSetName, DataTableMapping[] TableNames)",
                    err.Message, err);
            }
            // Holds the filled tables named by the mappings; zero rows still leave the tables and
            // their columns in place.
            return ReturnDataSet;
        }

        /// <summary>
        /// 用存储过程的查询命令向已存在的DataSet中填充特定表中数据
        /// </summary>
        /// <param name="STDataSet">要填充的DataSet</param>
        /// <param name="ExecuteText">Sql命令字符串</param>
        /// <param name="TableName">要填充的表名称</param>
        public void ExecuteSTDataSet(DataSet STDataSet, string ExecuteText, string TableName)
        {
            //检查输入参数是否合法
            if (ExecuteText.Length == 0)
            {
                // Rejects an empty command; STDataSet and TableName are checked only when the fill
                // runs.
                throw new DACBaseException(ExceptionLevel.Error, "ExecuteText参数为空！", 0,
                    DateTime.Now, "FBProduct.ExecuteSTDataSet(DataSet STDataSet,string ExecuteText, string TableName)", "");
            }
            try
            {
                // Runs the text as a plain query with no parameters into the existing table.
                ExecuteSTDataSet(STDataSet, CommandType.Text, ExecuteText, null, TableName);
            }
            catch (DACException.DACBaseException err)
            {
                // Adds a layer naming this overload to DAC errors from the five-argument version.
                throw new DACBaseException(ExceptionLevel.Error, "ExecuteSTDataSet方法出错！", 0,
                    DateTime.Now, "FBProduct.ExecuteSTDataSet(DataSet STDataSet,string ExecuteText, string TableName)", err.Message, err);
            }
            catch (Exception err)
            {
                // Catches exceptions not raised as DAC exceptions by the inner call.
                throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0,
                    DateTime.Now, "FBProduct.ExecuteSTDataSet(DataSet STDataSet,string ExecuteText, string TableName)", err.Message, err); ;
            }
        }

        /// <summary>
        /// 用指定命令类型及参数查询命令向已存在的DataSet中填充特定表中数据
        /// </summary>
        /// <param name="STDataSet">要填充的DataSet</param>
        /// <param name="ExecuteType">命令类型</param>
        /// <param name="ExecuteText">Sql命令字符串</param>
        /// <param name="Parameters">命令参数集合</param>
        /// <param name="TableName">要填充的表名称</param>
        public void ExecuteSTDataSet(DataSet STDataSet, CommandType ExecuteType, string ExecuteText, 
            DACParameters Parameters, string TableName)
        {
            //检查输入参数是否合法
            if (ExecuteText.Length == 0)
            {
                // Only the command text is checked here; a null STDataSet throws
                // NullReferenceException at the fill and surfaces as an unknown error.
                throw new DACBaseException(ExceptionLevel.Error, "ExecuteText参数为空！", 0,
                    DateTime.Now, "FBProduct.ExecuteSTDataSet(DataSet STDataSet,CommandType ExecuteType, string ExecuteText, DACParameters Parameters,string TableName)", "");

            }
            // There is no inner wrapper here, so driver errors from the fill reach the outer
            // handlers directly.
            try
            {
                //创建命令对象
                using (IDbCommand Cmd = CreateCommand(ExecuteType,ExecuteText,Parameters))
                {
                    //使用命令对象创建DataSetAdapter对象，并填充DataSet
                    using (FbDataAdapter DataAdapter = new FbDataAdapter((FbCommand)Cmd))
                    {
                        // Fills a table that already exists: if STDataSet has no table named
                        // TableName the indexer returns null and Fill throws
                        // ArgumentNullException. Rows are appended, or matched and updated by
                        // primary key when the table has one, so earlier rows are not cleared.
                        DataAdapter.Fill(STDataSet.Tables[TableName]);

                        //如果采用实例访问方式，则关闭数据库连接
                        if (this.DBConnectType == DBConnectType.Instance)
                        {
                            // Releases the Instance-mode connection after the fill; inside a
                            // transaction it stays open.
                            if (!mTransactionStart) Cmd.Connection.Close();
                        }
                    }
                }
            }
            catch (DACException.DACBaseException err)
            {
                // Wraps DAC errors, such as a failed connection in CreateCommand.
                throw new DACBaseException(ExceptionLevel.Error, "ExecuteSTDataSet方法出错！", 0,
                    DateTime.Now, "FBProduct.ExecuteSTDataSet(DataSet STDataSet, CommandType ExecuteType, string ExecuteText, DACParameters Parameters,string TableName)", 
                    err.Message, err);
            }
            catch (Exception err)
            {
                // Driver errors, a missing table and a null DataSet all end up in this handler as
                // unknown errors.
                throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0,
                    DateTime.Now, "FBProduct.ExecuteSTDataSet(DataSet STDataSet, CommandType ExecuteType, string ExecuteText, DACParameters Parameters,string TableName)",
                    err.Message, err); ;
            }
        }


        /// <summary>
        /// 执行无参数文本命令，返回DataTable类型的命令结果
        /// </summary>
        /// <param name="ExecuteText">Sql命令字符串</param>
        /// <param name="TableName">生成的DataTable的名称</param>
        /// <returns>DataTable类型的命令结果</returns>
        public DataTable ExecuteTextDataTable(string ExecuteText, string TableName)
        {
            //检查输入参数是否合法
            if (ExecuteText.Length == 0)
            {
                // Rejects an empty command before any DataTable is created.
                throw new DACBaseException(ExceptionLevel.Error, "ExecuteText参数为空！", 0,
                    DateTime.Now, "FBProduct.ExecuteTextDataTable(string ExecuteText, string TableName)", "");
            }
            try
            {
                // Runs plain text without parameters through the four-argument ExecuteDataTable.
                return ExecuteDataTable(CommandType.Text, ExecuteText, null, TableName);
            }
            catch (DACException.DACBaseException err)
            {
                // Adds an Error-level layer to DAC errors from the inner overload.
                throw new DACBaseException(ExceptionLevel.Error, "ExecuteProcedureDataTable方法出错！", 0,
                    DateTime.Now, "FBProduct.ExecuteTextDataTable(string ExecuteText, string TableName)", err.Message, err);
            }
            catch (Exception err)
            {
                // Catches exceptions not raised as DAC exceptions.
                throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0,
                    DateTime.Now, "FBProduct.ExecuteTextDataTable(string ExecuteText, string TableName)", err.Message, err); ;
            }
        }

        /// <summary>
        /// 执行无参数制定存储过程，返回DataTable类型的命令结果
        /// </summary>
        /// <param name="ProcedureName">存储过程名称</param>
        /// <param name="TableName">生成的DataTable的名称</param>
        /// <returns>DataTable类型的命令结果</returns>
        public DataTable ExecuteProcedureDataTable(string ProcedureName, string TableName)
        {
            //检查输入参数是否合法
            if (ProcedureName.Length == 0)
            {
                // Only an empty name is refused; null throws NullReferenceException here.
                throw new DACBaseException(ExceptionLevel.Error, "ProcedureName参数为空！", 0,
                    DateTime.Now, "FBProduct.ExecuteProcedureDataTable(string ProcedureName, string TableName)", "");
            }
            try
            {
                // Calls the procedure with no parameters and returns the result as one DataTable
                // named TableName.
                return ExecuteDataTable(CommandType.StoredProcedure, ProcedureName, null, TableName);
            }
            catch (DACException.DACBaseException err)
            {
                // Adds an Error-level layer to DAC errors from ExecuteDataTable.
                throw new DACBaseException(ExceptionLevel.Error, "ExecuteProcedureDataTable方法出错！", 0,
                    DateTime.Now, "FBProduct.ExecuteProcedureDataTable(string ProcedureName, string TableName)", err.Message, err);
            }
            catch (Exception err)
            {
                // Catches non-DAC exceptions from the inner call.
                throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0,
                    DateTime.Now, "FBProduct.ExecuteProcedureDataTable(string ProcedureName, string TableName)", err.Message, err); ;
            }
        }

        /// <summary>
        /// 执行无参数的指定表查询命令，返回DataTable类型的命令结果
        /// </summary>
        /// <param name="Table">表名称</param>
        /// <param name="TableName">生成的DataTable的名称</param>
        /// <returns>DataTable类型的命令结果</returns>
        public DataTable ExecuteTableDataTable(string Table, string TableName)
        {
            //检查输入参数是否合法
            if (Table.Length == 0)
            {
                // Checks the database table name; the DataTable name is passed through unchecked.
                throw new DACBaseException(ExceptionLevel.Error, "Table参数为空！", 0,
                    DateTime.Now, "FBProduct.ExecuteTableDataTable(string Table, string TableName)", "");
            }
            try
            {
                // CreateCommand later rewrites TableDirect, so Table "CUSTOMERS" runs Select *
                // From CUSTOMERS.
                return ExecuteDataTable(CommandType.TableDirect, Table, null, TableName);
            }
            catch (DACException.DACBaseException err)
            {
                // Adds a layer naming this method to DAC errors from the inner call.
                throw new DACBaseException(ExceptionLevel.Error, "ExecuteTableDataTable方法出错！", 0,
                    DateTime.Now, "FBProduct.ExecuteTableDataTable(string Table, string TableName)", err.Message, err);
            }
            catch (Exception err)
            {
                // Catches non-DAC exceptions.
                throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0,
                    DateTime.Now, "FBProduct.ExecuteTableDataTable(string Table, string TableName)", err.Message, err); ;
            }
        }

        /// <summary>
        /// 执行无参数的指定命令类型的命令，返回DataTable类型的命令结果
        /// </summary>
        /// <param name="ExecuteType">提供程序命令类型枚举中的一个值</param>
        /// <param name="ExecuteText">Sql命令字符串</param>
        /// <param name="TableName">生成的DataTable的名称</param>
        /// <returns>DataTable类型的命令结果</returns>
        public DataTable ExecuteDataTable(CommandType ExecuteType, string ExecuteText, string TableName)
        {
            //检查输入参数是否合法
            if (ExecuteText.Length == 0)
            {
                // Rejects an empty command before delegating.
                throw new DACBaseException(ExceptionLevel.Error, "ExecuteText参数为空！", 0,
                    DateTime.Now, "FBProduct.ExecuteDataTable(CommandType ExecuteType, string ExecuteText, string TableName)", "");
            }
            try
            {
                // Supplies a null parameter collection and hands off to the full overload.
                return ExecuteDataTable(ExecuteType, ExecuteText, null, TableName);
            }
            catch (DACException.DACBaseException err)
            {
                // Adds a layer naming this overload to DAC errors from the inner call.
                throw new DACBaseException(ExceptionLevel.Error, "ExecuteDataTable方法出错！", 0,
                    DateTime.Now, "FBProduct.ExecuteDataTable(CommandType ExecuteType, string ExecuteText, string TableName)", err.Message, err);
            }
            catch (Exception err)
            {
                // Catches exceptions not raised as DAC exceptions.
                throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0,
                    DateTime.Now, "FBProduct.ExecuteDataTable(CommandType ExecuteType, string ExecuteText, string TableName)", err.Message, err); ;
            }
        }

        /// <summary>
        /// 执行查询命令，返回DataTable类型的命令结果
        /// </summary>
        /// <param name="ExecuteType">提供程序命令类型枚举中的一个值</param>
        /// <param name="ExecuteText">Sql命令字符串</param>
        /// <param name="Parameters">为命令指定的参数集合</param>
        /// <param name="TableName">生成的DataTable的名称</param>
        /// <returns>DataTable类型的命令结果</returns>
        public DataTable ExecuteDataTable(CommandType ExecuteType, string ExecuteText, DACParameters Parameters,
            string TableName)
        {
            //检查输入参数是否合法
            if (ExecuteText.Length == 0)
            {
                // Validated here too, because this overload is public.
                throw new DACBaseException(ExceptionLevel.Error, "ExecuteText参数为空！", 0,
                    DateTime.Now, "FBProduct.ExecuteDataTable(CommandType ExecuteType, string ExecuteText, DACParameters Parameters, string TableName)", "");
            }
            // Replaced by a new DataTable at the start of the try; failure paths rethrow, so null
            // is never returned.
            DataTable ReturnDataTable = null;
            
            try
            {
                //创建DataTable对象
                ReturnDataTable = new DataTable(TableName);

                //创建命令对象
                using (IDbCommand Cmd = CreateCommand(ExecuteType, ExecuteText, Parameters))
                {
                    //使用命令对象创建DataAdapter对象，并填充DataTable
                    using (FbDataAdapter DataAdapter = new FbDataAdapter((FbCommand)Cmd))
                    {
                        // Fills the named table directly, so no table mapping is needed; a query
                        // with no rows still sets up the columns.
                        DataAdapter.Fill(ReturnDataTable);
                    }

                    //如果采用实例访问方式，则关闭数据库连接
                    if (this.DBConnectType == DBConnectType.Instance)
                    {
                        // Closes the Instance-mode connection once the fill is done; inside a
                        // transaction it stays open.
                        if (!mTransactionStart) Cmd.Connection.Close();
                    }
                }
            }
            catch (DACException.DACBaseException err)
            {
                // There is no inner wrapper in this method, so this layer sits directly on the
                // CreateCommand error.
                throw new DACBaseException(ExceptionLevel.Error, "ExecuteDataTable方法出错！", 0,
                    DateTime.Now, "FBProduct.ExecuteDataTable(CommandType ExecuteType,string ExecuteText, DACParameters Parameters, string TableName)",
                    err.Message, err);
            }
            catch (Exception err)
            {
                // Driver errors from Fill arrive here as unknown errors, one layer above the
                // driver exception.
                throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0,
                    DateTime.Now, "FBProduct.ExecuteDataTable(CommandType ExecuteType,string ExecuteText, DACParameters Parameters, string TableName)",
                    err.Message, err);
            }
            // A DataTable named TableName that holds the query's rows, or just its columns when
            // nothing matched.
            return ReturnDataTable;
        }
        #endregion

        #region 更新数据库方法

        /// <summary>
        /// 采用DataSet对象更新数据库
        /// </summary>
        /// <param name="InsertCommand">用于插入数据的命令对象[查询命令文本用@uc_来代替]</param>
        /// <param name="DeleteCommand">用于删除数据的命令对象[查询命令文本用@wc_来代替]</param>
        /// <param name="UpdateCommand">用于更新数据的命令对象[查询命令文本用@uc_或@wc_来代替]</param>
        /// <param name="SourceData">用于更新数据的DataSet对象</param>
        /// <param name="TableName">用于更新数据的数据源表</param>
        public void UpdateDBByDataSet(IDbCommand InsertCommand, IDbCommand DeleteCommand,
            IDbCommand UpdateCommand, DataSet SourceData,string TableName)
        {
            //检查输入参数是否合法
            if (SourceData==null)
            {
                // A null DataSet is refused before any adapter is built.
                throw new DACBaseException(ExceptionLevel.Error, "SourceData对象为空！", 0,
                    DateTime.Now, "FBProduct.UpdateDBByDataSet(IDbCommand InsertCommand, IDbCommand DeleteCommand, IDbCommand UpdateCommand, DataSet SourceData, string TableName)", "");
            }
            // An empty source table name is refused; null throws NullReferenceException at this
            // check.
            if (TableName.Length == 0)
            {
                throw new DACBaseException(ExceptionLevel.Error, "TableName参数为空！", 0,
                    DateTime.Now, "FBProduct.UpdateDBByDataSet(IDbCommand InsertCommand, IDbCommand DeleteCommand, IDbCommand UpdateCommand, DataSet SourceData, string TableName)", "");
            }
            // At least one of the three commands must exist; with only some set, Update throws
            // once it meets a row whose command is missing.
            if (InsertCommand == null && DeleteCommand == null && UpdateCommand == null)
            {
                throw new DACBaseException(ExceptionLevel.Error, "用于提交数据的命令对象都未实例化！", 0,
                    DateTime.Now, "FBProduct.UpdateDBByDataSet(IDbCommand InsertCommand, IDbCommand DeleteCommand, IDbCommand UpdateCommand, DataSet SourceData, string TableName)", "");
            } 
            
            //创建数据适配器
            FbDataAdapter Adapter = new FbDataAdapter();

            // Everything inside, from the casts to AcceptChanges, is wrapped into one "更新数据时出现错误"
            // exception.
            try
            {
                //将命令
                Adapter.UpdateCommand = (FbCommand)UpdateCommand;
                // Each cast throws InvalidCastException for a non-Firebird command; a null command
                // casts to null and leaves that adapter slot empty.
                Adapter.InsertCommand = (FbCommand)InsertCommand;
                // Commands made by GetCommand inside a transaction already carry mTransaction;
                // commands made elsewhere are given it below.
                Adapter.DeleteCommand = (FbCommand)DeleteCommand;

                //如果事务已启动使用本事务
                if (mTransactionStart)
                {
                    // A transaction the caller already set on a command is kept; only commands
                    // with none are joined to mTransaction.
                    if (UpdateCommand != null && UpdateCommand.Transaction == null)
                        UpdateCommand.Transaction = mTransaction;
                    // Joins the insert command to the open transaction when it has none.
                    if (InsertCommand != null && InsertCommand.Transaction == null)
                        InsertCommand.Transaction = mTransaction;
                    // Joins the delete command to the open transaction when it has none, so all
                    // three commands commit or roll back together.
                    if (DeleteCommand != null && DeleteCommand.Transaction == null)
                        DeleteCommand.Transaction = mTransaction;
                }

                //向数据库提交数据
                Adapter.Update(SourceData, TableName);

                //如果采用实例访问方式，则关闭数据库连接
                if (this.DBConnectType == DBConnectType.Instance)
                {
                    // Outside a transaction in Instance mode, the connection reached through
                    // UpdateCommand is closed; when UpdateCommand is null nothing is closed here.
                    if (!mTransactionStart && UpdateCommand != null)UpdateCommand.Connection.Close();
                }
                // Runs only after Update succeeds, so if Update throws the rows keep their pending
                // states and can be sent again.
                SourceData.Tables[TableName].AcceptChanges();        
            }
            catch (Exception err)
            {
                // Any failure, including a cast error, a missing table or a rejected row, is
                // reported with the driver message as inner exception.
                throw new DACBaseException(ExceptionLevel.Error, "更新数据时出现错误！", 0,
                    DateTime.Now, "FBProduct.UpdateDBByDataSet(IDbCommand InsertCommand, IDbCommand DeleteCommand, IDbCommand UpdateCommand, DataSet SourceData, string TableName)", err.Message, err); ;
            }
            finally
            {
                // The adapter is disposed on every exit, whether or not Update succeeded.
                if (Adapter != null)
                    Adapter.Dispose();
            }
        }

        /// <summary>
        /// 采用DataTable对象更新数据库
        /// </summary>
        /// <param name="InsertCommand">用于插入数据的命令对象[查询命令文本用@uc_来代替]</param>
        /// <param name="DeleteCommand">用于删除数据的命令对象[查询命令文本用@wc_来代替]</param>
        /// <param name="UpdateCommand">用于更新数据的命令对象[查询命令文本用@uc_或@wc_来代替]</param>
        /// <param name="SourceData">用于更新数据的DataTable对象</param>
        public void UpdateDBByDataTable(IDbCommand InsertCommand, IDbCommand DeleteCommand,
            IDbCommand UpdateCommand, DataTable SourceData)
        {
            //检查输入参数是否合法
            if (SourceData == null)
            {
                // A null DataTable is refused before any adapter is built.
                throw new DACBaseException(ExceptionLevel.Error, "SourceData对象为空！", 0,
                    DateTime.Now, "FBProduct.UpdateDBByDataTable(IDbCommand InsertCommand, IDbCommand DeleteCommand, IDbCommand UpdateCommand, DataTable SourceData)", "");
            }
            // At least one command must be supplied; a row whose command is missing makes Update
            // throw.
            if (InsertCommand == null && DeleteCommand == null && UpdateCommand == null)
            {
                throw new DACBaseException(ExceptionLevel.Error, "用于提交数据的命令对象都未实例化！", 0,
                    DateTime.Now, "FBProduct.UpdateDBByDataTable(IDbCommand InsertCommand, IDbCommand DeleteCommand, IDbCommand UpdateCommand, DataTable SourceData)", "");
            }
            
            //创建数据适配器
            FbDataAdapter Adapter = new FbDataAdapter();

            // Everything inside is wrapped into one update error with the original exception kept
            // as inner exception.
            try
            {
                //将命令
                Adapter.UpdateCommand = (FbCommand)UpdateCommand;
                // A non-Firebird command throws InvalidCastException here; a null command leaves
                // the slot empty.
                Adapter.InsertCommand = (FbCommand)InsertCommand;
                // Assigned before the transaction is attached, because the adapter only keeps a
                // reference to the command.
                Adapter.DeleteCommand = (FbCommand)DeleteCommand;

                //如果事务已启动使用本事务
                if (mTransactionStart)
                {
                    // A transaction the caller already set on a command is kept; only commands
                    // with none join mTransaction.
                    if (UpdateCommand != null && UpdateCommand.Transaction == null)
                        UpdateCommand.Transaction = mTransaction;
                    // Joins the insert command to the open transaction when it has none.
                    if (InsertCommand != null && InsertCommand.Transaction == null)
                        InsertCommand.Transaction = mTransaction;
                    // Joins the delete command, so the whole table update commits or rolls back as
                    // one unit with mTransaction.
                    if (DeleteCommand != null && DeleteCommand.Transaction == null)
                        DeleteCommand.Transaction = mTransaction;
                }
                
                //向数据库提交数据
                Adapter.Update(SourceData);

                //如果采用实例访问方式，则关闭数据库连接
                if (this.DBConnectType == DBConnectType.Instance)
                {
                    // In Instance mode outside a transaction, closes the connection reached
                    // through UpdateCommand; nothing is closed here when UpdateCommand is null.
                    if (!mTransactionStart && UpdateCommand != null)UpdateCommand.Connection.Close();
                }
                // Reached only after a successful Update, so a failed batch leaves the pending row
                // states in place for another try.
                SourceData.AcceptChanges();  
            }
            catch (Exception err)
            {
                // Wraps any failure from the casts, the update or AcceptChanges into one
                // Error-level exception.
                throw new DACBaseException(ExceptionLevel.Error, "更新数据时出现错误！", 0,
                    DateTime.Now, "FBProduct.UpdateDBByDataTable(IDbCommand InsertCommand, IDbCommand DeleteCommand, IDbCommand UpdateCommand, DataTable SourceData)", err.Message, err);
            }
            finally
            {
                // Disposes the adapter whether or not the update succeeded.
                if (Adapter != null)
                    Adapter.Dispose();
            }
        }
        #endregion

        #region 非查询类命令方法

        /// <summary>
        /// 执行无参数存储过程方法
        /// </summary>
        /// <param name="ProcedureName">存储过程的名称</param>
        /// <returns>执行一个存储过程影响的行数</returns>
        public int ExecuteProcedure(string ProcedureName)
        {
            //检查输入参数是否合法
            if (ProcedureName.Length == 0)
            {
                // Only an empty name is refused; null throws NullReferenceException at this check.
                throw new DACBaseException(ExceptionLevel.Error, "ProcedureName参数为空！", 0,
                    DateTime.Now, "FBProduct.ExecuteProcedure(string ProcedureName)", "");
            }
            try
            {
                // Runs without a transaction of its own; if the caller has one open, the procedure
                // joins it and is committed only with it.
                return ExecuteNonQuery(CommandType.StoredProcedure, ProcedureName, null, false);
            }
            catch (DACException.DACBaseException err)
            {
                // Adds an Error-level layer to DAC errors from the full ExecuteNonQuery.
                throw new DACBaseException(ExceptionLevel.Error, "ExecuteNonQuery方法出错！", 0,
                    DateTime.Now, "FBProduct.ExecuteNonQuery(string ExecuteText)", err.Message, err);
            }
            catch (Exception err)
            {
                // Catches exceptions not raised as DAC exceptions.
                throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0,
                    DateTime.Now, "FBProduct.ExecuteNonQuery(string ExecuteText)", err.Message, err); ;
            }
        }

        /// <summary>
        /// 执行无参数非查询文本命令，此处不包括客户端事务
        /// </summary>
        /// <param name="ExecuteText">命令字符串</param>
        /// <returns>执行一个非查询命令影响的行数</returns>
        public int ExecuteNonQuery(string ExecuteText)
        {
            //检查输入参数是否合法
            if (ExecuteText.Length == 0)
            {
                // An empty command is refused before any connection is requested.
                throw new DACBaseException(ExceptionLevel.Error, "ExecuteText参数为空！", 0,
                    DateTime.Now, "FBProduct.ExecuteNonQuery(string ExecuteText)", "");
            }
            try
            {
                // WithTransaction false: the command runs on its own, or inside a transaction the
                // caller has already opened.
                return ExecuteNonQuery(CommandType.Text, ExecuteText, null, false);
            }
            catch (DACException.DACBaseException err)
            {
                // Adds an Error-level layer to DAC errors from the full overload.
                throw new DACBaseException(ExceptionLevel.Error, "ExecuteNonQuery方法出错！", 0,
                    DateTime.Now, "FBProduct.ExecuteNonQuery(string ExecuteText)", err.Message, err);
            }
            catch (Exception err)
            {
                // Catches exceptions not raised as DAC exceptions.
                throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0,
                    DateTime.Now, "FBProduct.ExecuteNonQuery(string ExecuteText)", err.Message, err); ;
            }
        }

        /// <summary>
        /// 执行无参数非查询文本命令， 使用客户端事务
        /// </summary>
        /// <param name="ExecuteText">命令字符串</param>
        /// <param name="WithTransaction">是否使用客户端事务</param>
        /// <returns>执行一个非查询命令影响的行数</returns>
        public int ExecuteNonQuery(string ExecuteText, bool WithTransaction)
        {
            //检查输入参数是否合法
            if (ExecuteText.Length == 0)
            {
                // An empty command is refused before any transaction is started.
                throw new DACBaseException(ExceptionLevel.Error, "ExecuteText参数为空！", 0,
                    DateTime.Now, "FBProduct.ExecuteNonQuery(string ExecuteText, bool WithTransaction)", "");
            }
            try
            {
                // With WithTransaction true the call fails if the caller already has a transaction
                // open, because BeginTransaction refuses to start a second one.
                return ExecuteNonQuery(CommandType.Text, ExecuteText, null, WithTransaction);
            }
            catch (DACException.DACBaseException err)
            {
                // Adds an Error-level layer to DAC errors from the full overload.
                throw new DACBaseException(ExceptionLevel.Error, "ExecuteNonQuery方法出错！", 0,
                    DateTime.Now, "FBProduct.ExecuteNonQuery(string ExecuteText, bool WithTransaction)", err.Message, err);
            }
            catch (Exception err)
            {
                // Catches exceptions not raised as DAC exceptions.
                throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0,
                    DateTime.Now, "FBProduct.ExecuteNonQuery(string ExecuteText, bool WithTransaction)", err.Message, err); ;
            }
        }

        /// <summary>
        /// 执行无参数非查询命令
        /// </summary>
        /// <param name="ExecuteType">执行命令的类型</param>
        /// <param name="ExecuteText">命令字符串</param>
        /// <param name="WithTransaction">是否使用客户端事务</param>
        /// <returns>执行一个非查询命令影响的行数</returns>
        public int ExecuteNonQuery(CommandType ExecuteType, string ExecuteText, bool WithTransaction)
        {
            //检查输入参数是否合法
            if (ExecuteText.Length == 0)
            {
                // Rejects an empty command before delegating.
                throw new DACBaseException(ExceptionLevel.Error, "ExecuteText参数为空！", 0,
                    DateTime.Now, "FBProduct.ExecuteNonQuery(string ExecuteText, bool WithTransaction)", "");
            }

            try
            {
                // Adds a null parameter collection; the TableDirect check happens in the full
                // overload.
                return ExecuteNonQuery(ExecuteType, ExecuteText, null, WithTransaction);
            }
            catch (DACException.DACBaseException err)
            {
                // Adds a layer naming this overload to DAC errors from the inner call.
                throw new DACBaseException(ExceptionLevel.Error, "ExecuteNonQuery方法出错！", 0,
                    DateTime.Now, "FBProduct.ExecuteNonQuery(CommandType ExecuteType, string ExecuteText, bool WithTransaction)", err.Message, err);
            }
            catch (Exception err)
            {
                // Catches exceptions not raised as DAC exceptions.
                throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0,
                    DateTime.Now, "FBProduct.ExecuteNonQuery(CommandType ExecuteType, string ExecuteText, bool WithTransaction)", err.Message, err); ;
            }
        }

        /// <summary>
        /// 执行指定类型的非查询命令
        /// </summary>
        /// <param name="ExecuteType">执行命令的类型</param>
        /// <param name="ExecuteText">命令字符串</param>
        /// <param name="Parameters">为命令指定的参数集合</param>
        /// <param name="WithTransaction">是否使用客户端事务</param>
        /// <returns>执行一个非查询命令影响的行数</returns>
        public int ExecuteNonQuery(CommandType ExecuteType, string ExecuteText, DACParameters Parameters,
            bool WithTransaction)
        {
            //检查输入参数是否合法
            if (ExecuteText.Length == 0)
            {
                // Rejects an empty command before anything else runs.
                throw new DACBaseException(ExceptionLevel.Error, "ExecuteText参数为空！", 0,
                    DateTime.Now, "FBProduct.ExecuteNonQuery(CommandType ExecuteType,string ExecuteText,DACParameters Parameters, bool WithTransaction)", "");
            }
            // TableDirect is refused because CreateCommand would turn it into a SELECT, which is
            // not a non-query command.
            if (ExecuteType == CommandType.TableDirect)
            {
                throw new DACBaseException(ExceptionLevel.Error, "执行类型不能为TableDirect！", 0,
                    DateTime.Now, "FBProduct.ExecuteNonQuery(CommandType ExecuteType,string ExecuteText,DACParameters Parameters, bool WithTransaction)", "");
            }
            // Overwritten by the affected-row count on success; every failure path throws, so -1
            // is returned only when the driver itself reports -1.
            int ReturnValue = -1;
            
            // A failure in BeginTransaction sits outside the inner try, so it is wrapped without
            // any rollback attempt.
            try
            {
                //如果使用客户端事务则首先启动客户端事务
                if (WithTransaction) BeginTransaction();
                
                // Any failure in execution or commit reaches the rollback below while
                // WithTransaction is set.
                try
                {
                    // When a transaction is open, whether started just above or by the caller,
                    // CreateCommand puts the command on its connection and transaction.
                    using (IDbCommand Cmd = CreateCommand(ExecuteType, ExecuteText, Parameters))
                    {
                        //执行命令，返回影响的行数
                        ReturnValue = Cmd.ExecuteNonQuery();

                        //如果使用客户端事务则提交所有命令
                        if (WithTransaction) CommitTransaction();

                        //如果采用实例访问方式，则关闭数据库连接
                        if (this.DBConnectType == DBConnectType.Instance)
                        {
                            // After a local commit the flag is already false and the connection
                            // closed, so this Close acts on a closed connection, which ADO.NET
                            // permits; with a caller's transaction the connection stays open.
                            if (!mTransactionStart)Cmd.Connection.Close();
                        }
                    }
                }
                catch (Exception err)
                {
                    //如果使用客户端事务则回滚所有命令
                    if (WithTransaction) RollbackTransaction();

                    //抛出异常
                    throw new DACBaseException(ExceptionLevel.Error, "执行查询命令时出错！", 0,
                        DateTime.Now, "FBProduct.ExecuteNonQuery(CommandType ExecuteType, string ExecuteText, DACParameters Parameters, bool WithTransaction)", err.Message, err);
                }
            }
            catch (DACException.DACBaseException err)
            {
                // Adds another layer to the wrapped execution error or to a failure from
                // BeginTransaction.
                throw new DACBaseException(ExceptionLevel.Error, "ExecuteNonQuery方法出错！", 0,
                    DateTime.Now, "FBProduct.ExecuteNonQuery(CommandType ExecuteType, string ExecuteText, DACParameters Parameters, bool WithTransaction)", err.Message, err);
            }
            catch (Exception err)
            {
                // Catches exceptions not raised as DAC exceptions, such as a failure while rolling
                // back.
                throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0,
                    DateTime.Now, "FBProduct.ExecuteNonQuery(CommandType ExecuteType, string ExecuteText, DACParameters Parameters, bool WithTransaction)", err.Message, err); ;
            }
            // The driver's count of affected rows, e.g. 3 for an UPDATE that changed three rows.
            return ReturnValue;
        }
        #endregion

        #region 获取数据库操作命令对象方法

        /// <summary>
        /// 返回預先生成的重复操作数据库的命令对象
        /// </summary>
        /// <param name="ExecuteType">命令类型</param>
        /// <param name="ExecuteText">命令字符串</param>
        /// <param name="Parameters">命令参数集合</param>
        /// <returns>IDbCommand类型的命令对象</returns>
        public IDbCommand GetCommand(CommandType ExecuteType,
            string ExecuteText, DACParameters Parameters)
        {
            //检查输入参数是否合法
            if (ExecuteText.Length == 0)
            {
                // An empty command is refused before any connection is taken.
                throw new DACBaseException(ExceptionLevel.Error, "ExecuteText参数为空！", 0,
                    DateTime.Now, "FBProduct.GetCommand(CommandType ExecuteType, string ExecuteText, DACParameters Parameters, bool WithTransaction)", "");
            }
            try
            {
                // The command is returned undisposed and its connection stays as CreateCommand
                // left it, so the caller owns both; inside a transaction it is already bound to
                // mTransaction.
                return CreateCommand(ExecuteType, ExecuteText, Parameters);
            }
            catch (Exception err)
            {
                // Any failure while building the command, DAC or not, is wrapped once here.
                throw new DACBaseException(ExceptionLevel.Error, "获取命令对象时出错！", 0,
                    DateTime.Now, "FBProduct.GetCommand(CommandType ExecuteType, string ExecuteText, DACParameters Parameters, bool WithTransaction)", err.Message, err); ;
            }
        }

        #endregion

        #region 事务控制方法
        /// <summary>
        /// 启动事务
        /// </summary>
        public void BeginTransaction()
        {
            //如果事务已启动，则启动新的事务，就抛出异常
            if (mTransactionStart)
            {
                // Only one transaction at a time: the flag must be cleared by a commit or rollback
                // before another can start.
                throw new DACBaseException(ExceptionLevel.Error, "在未关闭当前事务的情况下启动了新的事务！", 0,
                    DateTime.Now, "FBProduct.BeginTransaction()", "在未关闭当前事务的情况下启动了新的事务！");
            }

            // Both connection errors and BeginTransaction errors are wrapped below, and in either
            // case the flag stays false.
            try
            {
                // Local only; the connection is reached afterwards through
                // mTransaction.Connection.
                FbConnection Conn = null;
                
                //建立数据库连接
                try
                {
                    // Takes the connection from ConnectionsManager in the current mode; the cast
                    // fails if the manager returns a non-Firebird connection.
                    Conn = (FbConnection)ConnectionsManager.GetConnection(this.ProviderType, ConnectionString, this.DBConnectType);
                }
                catch (DACException.DACBaseException err)
                {
                    // Connection failures are wrapped here and again by the outer handler.
                    throw new DACBaseException(ExceptionLevel.Error, "获取数据库连接时出错！", 0,
                        DateTime.Now, "FBProduct.BeginTransaction()", err.Message, err);
                }
                catch (Exception err)
                {
                    // Non-DAC failures while getting the connection are wrapped in the same way.
                    throw new DACBaseException(ExceptionLevel.Error, "在获取数据库连接时出错！", 0,
                        DateTime.Now, "FBProduct.BeginTransaction()", err.Message, err);
                }

                //启动处理事务
                mTransaction = Conn.BeginTransaction();
                // Set last, so if Conn.BeginTransaction throws the instance stays outside a
                // transaction and later commands use fresh connections.
                mTransactionStart = true;
            }
            catch (DACException.DACBaseException err)
            {
                // Adds an Error-level layer naming BeginTransaction to the wrapped connection
                // error.
                throw new DACBaseException(ExceptionLevel.Error, "BeginTransaction方法出错！", 0,
                    DateTime.Now, "FBProduct.BeginTransaction()", err.Message, err);
            }
            catch (Exception err)
            {
                // Catches failures from Conn.BeginTransaction, which arrive without a DAC wrapper.
                throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0,
                    DateTime.Now, "FBProduct.BeginTransaction()", err.Message, err); ;
            }
        }

        /// <summary>
        /// 提交事务
        /// </summary>
        public void CommitTransaction()
        {
            //如果没有启动事务处理，则抛出异常
            if (!mTransactionStart)
            {
                // Calling this without an open transaction is an error rather than a no-op.
                throw new DACBaseException(ExceptionLevel.Error, "在未启动事务的情况下尝试提交事务！", 0,
                    DateTime.Now, "FBProduct.CommitTransaction()", "在未启动事务的情况下尝试提交事务！");
            }

            // The steps run in a fixed order: commit, close, then clear the flag.
            try
            {
                // Read before Commit so that the close below does not depend on the transaction
                // object after it has completed.
                FbConnection Conn = mTransaction.Connection;
                // Makes all changes of commands bound to mTransaction permanent.
                mTransaction.Commit();
                // Closes the connection in every mode, Static included, since the transaction's
                // connection is not reused afterwards.
                Conn.Close();
                // Cleared last, so if Commit or Close throws the flag stays set, commands keep
                // running on mTransaction's connection and BeginTransaction keeps refusing until a
                // rollback or commit succeeds.
                mTransactionStart = false;
            }
            catch (DACException.DACBaseException err)
            {
                // Adds an Error-level layer to any DAC error raised inside.
                throw new DACBaseException(ExceptionLevel.Error, "CommitTransaction方法出错！", 0,
                    DateTime.Now, "FBProduct.CommitTransaction()", err.Message, err);
            }
            catch (Exception err)
            {
                // Driver errors from Commit or Close arrive here, wrapped once.
                throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0,
                    DateTime.Now, "FBProduct.CommitTransaction()", err.Message, err); ;
            }
        }

        /// <summary>
        /// 回滚事务
        /// </summary>
        public void RollbackTransaction()
        {
            //如果没有启动事务处理，则抛出异常
            if (!mTransactionStart)
            {
                // Rolling back with no open transaction is an error rather than a no-op.
                throw new DACBaseException(ExceptionLevel.Error, "在未启动事务的情况下尝试回滚事务！", 0,
                    DateTime.Now, "SQLProduct.RollbackTransaction()", "在未启动事务的情况下尝试回滚事务！");
            }

            // Same order as the commit: roll back, close, then clear the flag.
            try
            {
                // Read before Rollback so the close below does not depend on the completed
                // transaction object.
                FbConnection Conn = mTransaction.Connection;
                // Discards the changes of every command that ran on mTransaction.
                mTransaction.Rollback();
                // Closes the transaction's connection in every connection mode.
                Conn.Close();
                // Cleared last, so a failed rollback or close leaves the transaction state set.
                mTransactionStart = false;
            }
            catch (DACException.DACBaseException err)
            {
                // Adds an Error-level layer to any DAC error raised inside.
                throw new DACBaseException(ExceptionLevel.Error, "RollbackTransaction方法出错！", 0,
                    DateTime.Now, "FBProduct.RollbackTransaction()", err.Message, err);
            }
            catch (Exception err)
            {
                // Driver errors from Rollback or Close arrive here, wrapped once.
                throw new DACBaseException(ExceptionLevel.Error, "出现未知错误！", 0,
                    DateTime.Now, "FBProduct.RollbackTransaction()", err.Message, err); ;
            }
        }
        #endregion

        #region 内部函数
        /// <summary>
        /// 生成并返回一个数据库指令对象
        /// </summary>
        /// <param name="ExecuteType">执行命令类型</param>
        /// <param name="ExecuteText">命令字符串</param>
        /// <param name="parameters">参数集合</param>
        /// <returns>数据库指令对象</returns>
        private FbCommand CreateCommand(CommandType ExecuteType, string ExecuteText,
            DACParameters parameters)
        {
            //建立数据库连接
            FbConnection Conn = null;
            // The transaction's connection is reused while a transaction is open, so every command
            // issued before commit or rollback shares one connection.
            try
            {
                //如果已经启动事务则使用本事务
                if (mTransactionStart) Conn = mTransaction.Connection;
                //建立新的数据库连接
                else Conn = (FbConnection)ConnectionsManager.GetConnection(this.ProviderType, ConnectionString, this.DBConnectType);
            }
            catch (DACException.DACBaseException err)
            {
                // Connection errors from ConnectionsManager are wrapped here, and each public
                // caller adds its own layer.
                throw new DACBaseException(ExceptionLevel.Error, "获取数据库连接时出错！", 0,
                    DateTime.Now, "FBProduct.CreateCommand()", err.Message, err);
            }
            catch (Exception err)
            {
                // Non-DAC failures, such as an invalid cast of the returned connection, are
                // wrapped in the same way.
                throw new DACBaseException(ExceptionLevel.Error, "在获取数据库连接时出错！", 0,
                    DateTime.Now, "FBProduct.CreateCommand()", err.Message, err);
            }

            //创建数据库命令
            FbCommand Cmd = null;
            
            // A failure here leaves no command to return, because every catch below rethrows.
            try
            {
                //创建命令对象
                Cmd = Conn.CreateCommand();

                //设置命令执行时间无限制
                Cmd.CommandTimeout = 0;

                //如果启动了事务处理则设置命令的事务
                if (mTransactionStart) Cmd.Transaction = mTransaction;

                // TableDirect is turned into a text SELECT here, so every public path that passes
                // it gets the same query.
                if (ExecuteType == CommandType.TableDirect)
                {
                    //命令对象转换为文本命令类型
                    Cmd.CommandType = CommandType.Text;
                    // The name is appended as-is: "ORDERS" becomes Select * From ORDERS, and any
                    // parameters are not added on this branch.
                    Cmd.CommandText = "Select * From " + ExecuteText;               
                }
                else
                {
                    // Text and StoredProcedure keep their type, so the driver decides how to run
                    // the text.
                    Cmd.CommandType = ExecuteType;
                    // The text is set as given; placeholders in it must match the parameters added
                    // below.
                    Cmd.CommandText = ExecuteText;

                    //添加参数集合
                    if (parameters != null)
                    {
                        // A null collection means no parameters; otherwise every element is added
                        // by index, in order.
                        for (int i = 0; i < parameters.Count; i++)
                        {
                            // Each element is handed as is to the Firebird parameter collection,
                            // so the elements must be objects that collection accepts.
                            Cmd.Parameters.Add(parameters[i]);
                        }
                    }
                }
            }
            catch (DACException.DACBaseException err)
            {
                // DAC errors while configuring the command are wrapped once.
                throw new DACBaseException(ExceptionLevel.Error, "实例化命令对象时出错！", 0,
                    DateTime.Now, "FBProduct.CreateCommand()", err.Message, err);
            }
            catch (Exception err)
            {
                // Driver errors while creating or configuring the command, such as an invalid
                // parameter, are wrapped once.
                throw new DACBaseException(ExceptionLevel.Error, "实例化命令对象时出错！", 0,
                    DateTime.Now, "FBProduct.CreateCommand()", err.Message, err); ;
            }

            // The connection may still be closed at this point; ExecuteScalar, ExecuteReader and
            // ExecuteNonQuery rely on it being usable, while adapter fills open a closed
            // connection themselves.
            return Cmd;
        }
        #endregion
    }
}
