/*
 * Holds the settings a data-access product needs: the database provider type, the connection type
 * and the connection string. The constructor rejects a provider of None and stores all three
 * values; after that, only the connection type can change, through its setter.
 */
using System;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data.Odbc;

using FirebirdSql.Data.FirebirdClient;


namespace Raltetec.Tools.DAC.DACProducts
{
	/// <summary>
	/// 数据库访问相关类库
	/// </summary>
	public class DACBaseProduct
	{
		/// <summary>
		/// 数据库提供商类型
		/// </summary>
		private ProviderType mProviderType;
		/// <summary>
		/// 数据库连接类型
		/// </summary>
		private DBConnectType mDBConnectType;
		/// <summary>
		/// 数据库链接字符串
		/// </summary>
		private string mConnectionString;

		/// <summary>
		/// 数据库提供商类型
		/// </summary>
		public ProviderType ProviderType
		{
			get { return mProviderType; }
		}
		/// <summary>
		/// 数据库连接类型
		/// </summary>
		public DBConnectType DBConnectType
		{
			get
			{
				return mDBConnectType;
			}
			set
			{
				mDBConnectType = value;
			}
		}
		/// <summary>
		/// 数据库链接字符串
		/// </summary>
		public string ConnectionString
		{
			get { return mConnectionString; }
		}

		public DACBaseProduct(ProviderType providerType, DBConnectType dbConnectType, string connectionString)
		{
			// Throws a Fatal DACBaseException before any field is set, so no instance ever has
			// provider None. The connection string is stored without any check, even when it is
			// null or empty.
			if (providerType == ProviderType.None) throw new DACException.DACBaseException(
				ExceptionLevel.Fatal,
				"未指定数据库类型！", 0, DateTime.Now, "ConnectionsManager.GetConnection()", "", (Exception)null);

			mProviderType = providerType;
			mDBConnectType = dbConnectType;
			mConnectionString = connectionString;
		}
	}
}
