/*
 * Hands out open ADO.NET connections for SQL Server, Oracle and Firebird, and has only static
 * members because the constructor is private. A Static request shares one cached connection per
 * provider. That connection is created and opened on first use and reopened when it is found
 * closed. Any other connect type gets a fresh, opened connection that is recorded in a shared
 * list. CloseConnection closes and disposes the cached connections and the recorded ones, so the
 * next Static request builds a new connection. Failures come back as a Fatal DACBaseException that
 * carries the underlying message and the original exception.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.OracleClient;
using FirebirdSql.Data.FirebirdClient;

namespace Raltetec.Tools.DAC
{
    public class ConnectionsManager
    {
        /// <summary>
        /// Cached connections for DBConnectType.Static, one per provider. Each is null until first
        /// requested and again after CloseConnection.
        /// </summary>
        private static SqlConnection mSQLStaticConnection;
        private static OracleConnection mDDOraStaticConnection;
        private static FbConnection mFbStaticConnection;

        /// <summary>
        /// Connections handed out for non-Static requests, kept so CloseConnection can release
        /// them. Entries may be null or closed until AddDynamicConnection prunes them.
        /// </summary>
        private static List<IDbConnection> mDynamicConnection;

        static ConnectionsManager()
        {
            mDynamicConnection = new List<IDbConnection>();
        }

        /// <summary>
        /// Private, so no code outside this class can create an instance.
        /// </summary>
        private ConnectionsManager()
        {
            
        }

        /// <summary>
        /// Finalizing an instance releases every managed connection, including ones other callers
        /// still share.
        /// </summary>
        ~ConnectionsManager()
        {
            CloseConnection();
        }

        /// <summary>
        /// For Static, this only obtains the shared connection and leaves it open. For other types,
        /// it reopens the fresh connection once, disposes it and drops it from the tracked list.
        /// Any failure, including an unsupported provider, yields false with the wrapped exception.
        /// </summary>
        public static bool TestConnection(ProviderType providerType, string connectionString,DBConnectType dbConnectType, out DACException.DACBaseException exception)
        {
            try
            {
                IDbConnection conn = GetConnection(providerType, connectionString, dbConnectType);
                if (dbConnectType != DBConnectType.Static)
                {
                    // GetConnection already opened it, so it is closed first so that the following
                    // Open is a real attempt.
                    if (conn.State != ConnectionState.Closed) conn.Close();
                    conn.Open();
                    conn.Close();
                    conn.Dispose();
                    // Removed by reference so that CloseConnection skips the already disposed
                    // object.
                    mDynamicConnection.Remove(conn);
                }
                exception = null;
                return true;
            }
            catch (Exception exc)
            {
                exception = new DACException.DACBaseException(ExceptionLevel.Fatal, "测试数据库连接 时出现错误！", 0, DateTime.Now, "ConnectionsManager.TestConnection()", exc.Message, exc);
                return false;
            }
        }

        /// <summary>
        /// The connection string is used only when a new connection is created. Once a provider's
        /// Static connection exists, later calls get that same object whatever string they pass.
        /// Disposing a Static result affects every caller sharing it.
        /// </summary>
        public static IDbConnection GetConnection(ProviderType providerType, string connectionString, DBConnectType dbConnectType)
        {
            IDbConnection result = null;

            switch (providerType)
            {
                case ProviderType.SQLServer:
                    #region SQLserver
                    try
                    {
                        if (dbConnectType == DBConnectType.Static)
                        {
                            if (mSQLStaticConnection == null)
                            { 
                                // The field is assigned before Open, so if Open throws it holds a
                                // closed connection and the next Static call retries it through
                                // the Closed branch.
                                mSQLStaticConnection = new SqlConnection(connectionString);
                                mSQLStaticConnection.Open();
                            }
                            else if (mSQLStaticConnection.State == ConnectionState.Closed)
                            {
                                mSQLStaticConnection.Open();
                            }
                            result = mSQLStaticConnection;
                        }
                        else
                        {
                            result = new SqlConnection(connectionString);
                            result.Open();
                            // Tracked only after Open succeeds, so a connection that fails to open
                            // is never recorded.
                            AddDynamicConnection(result);
                        }
                    }
                    catch (Exception exc)
                    {
                        throw new DACException.DACBaseException(ExceptionLevel.Fatal, "不能获取数据库连接！", 0, DateTime.Now, "ConnectionsManager.GetConnection()", exc.Message, exc);
                    }
                    break;
                #endregion
                case ProviderType.DDOracle:
                    #region Oracle DDTek
                    try
                    {
                        if (dbConnectType == DBConnectType.Static)
                        {
                            if (mDDOraStaticConnection == null)
                            {
                                mDDOraStaticConnection = new OracleConnection(connectionString);
                                mDDOraStaticConnection.Open();
                            }
                            else if (mDDOraStaticConnection.State == ConnectionState.Closed)
                            {
                                mDDOraStaticConnection.Open();
                            }
                            result = mDDOraStaticConnection;
                        }
                        else
                        {
                            result = new OracleConnection(connectionString);
                            result.Open();
                            AddDynamicConnection(result);
                        }
                    }
                    catch (Exception exc)
                    {
                        throw new DACException.DACBaseException(ExceptionLevel.Fatal, "不能获取数据库连接！", 0, DateTime.Now, "ConnectionsManager.GetConnection()", exc.Message, exc);
                    }
                    break;
                #endregion
                case ProviderType.FireBird :
                    #region firebirdSQL
                    try
                    {
                        if (dbConnectType == DBConnectType.Static)
                        {
                            if (mFbStaticConnection == null)
                            {
                                mFbStaticConnection = new FbConnection(connectionString);
                                mFbStaticConnection.Open();
                            }
                            else if (mFbStaticConnection.State == ConnectionState.Closed)
                            {
                                mFbStaticConnection.Open();
                            }
                            result = mFbStaticConnection;
                        }
                        else
                        {
                            result = new FbConnection(connectionString);
                            result.Open();
                            AddDynamicConnection(result);
                        }
                    }
                    catch (Exception exc)
                    {
                        throw new DACException.DACBaseException(ExceptionLevel.Fatal, "不能获取数据库连接！", 0, DateTime.Now, "ConnectionsManager.GetConnection()", exc.Message, exc);
                    }
                    break;
                #endregion
                // These throws sit outside the per-provider try blocks, so they reach the caller
                // unwrapped.
                case ProviderType.None:
                    throw new DACException.DACBaseException(ExceptionLevel.Fatal, "没有指定数据库类型！", 0, DateTime.Now, "ConnectionsManager.GetConnection()", "", null);
                default:
                    throw new DACException.DACBaseException(ExceptionLevel.Fatal, "未实现的数据库类型！", 0, DateTime.Now, "ConnectionsManager.GetConnection()", "", null);
            }
            return result;
        }

        private static void AddDynamicConnection(IDbConnection connection)
        {
            // Drops null and closed entries before appending. For example, [open A, closed B,
            // null] becomes [A, C] after adding C.
            mDynamicConnection.RemoveAll(delegate(IDbConnection c) { return c == null || c.State == ConnectionState.Closed; });
            mDynamicConnection.Add(connection);
        }

        /// <summary>
        /// Each cached connection is closed, disposed and nulled, then each tracked one is closed
        /// and disposed. If any step throws, the remaining connections stay as they are and the
        /// error is wrapped.
        /// </summary>
        public static void CloseConnection()
        {
            try
            {
                if (mSQLStaticConnection != null)
                {
                    if (mSQLStaticConnection.State != ConnectionState.Closed)
                        mSQLStaticConnection.Close();
                    mSQLStaticConnection.Dispose();
                    mSQLStaticConnection = null;
                }
                if (mDDOraStaticConnection!=null)
                {
                    if (mDDOraStaticConnection.State != ConnectionState.Closed)
                        mDDOraStaticConnection.Close();
                    mDDOraStaticConnection.Dispose();
                    mDDOraStaticConnection = null;
                }
                if (mFbStaticConnection != null)
                {
                    if (mFbStaticConnection.State != ConnectionState.Closed)
                        mFbStaticConnection.Close();
                    mFbStaticConnection.Dispose();
                    mFbStaticConnection = null;
                    // Also clears the Firebird client pools, so pooled physical connections are
                    // released.
                    FbConnection.ClearAllPools();
                }
                for (int i = 0; i < mDynamicConnection.Count; i++)
                {
                    if (mDynamicConnection[i] != null)
                    {
                        if (mDynamicConnection[i].State != ConnectionState.Closed)
                            mDynamicConnection[i].Close();
                        mDynamicConnection[i].Dispose();
                        // The slot is nulled, not removed, and AddDynamicConnection prunes it on
                        // the next dynamic request.
                        mDynamicConnection[i] = null;
                    }
                }
            }
            catch (Exception exc)
            {
                throw new DACException.DACBaseException(ExceptionLevel.Fatal, "关闭数据库连接出错！", 0, DateTime.Now, "ConnectionsManager.CloseConnection()", exc.Message, exc);
            }
        }
    }
}
