/*
 * Chooses the product class for the given provider type and passes the provider, connection type
 * and connection string to it unchanged.
 */
using System;
using Raltetec.Tools.DAC;
using Raltetec.Tools.DAC.DACException;
using Raltetec.Tools.DAC.DACProducts;

namespace Raltetec.Tools.DAC {
	/// <summary>
	/// DACFactory 的摘要说明。
	/// </summary>
	public class DACFactory
	{
		public DACFactory() {	
		}

		public IDACProduct CreateDACProduct(ProviderType providerType, DBConnectType dbConnectType, string connectionString) {

			switch (providerType) {
				case ProviderType.SQLServer:
					return new SQLProduct(providerType, dbConnectType, connectionString);
				case ProviderType.DDOracle:
					return new DDOraProduct(providerType, dbConnectType, connectionString);
				case ProviderType.FireBird:
					return new FBProduct(providerType, dbConnectType, connectionString);
				// Both failures throw a Fatal exception with an empty Message and code 0, so the
				// reason is only in Information.
				case ProviderType.None:
					throw new DACBaseException(ExceptionLevel.Fatal, "没有指定数据库类型！", 0, DateTime.Now, "ConnectionsManager.GetConnection()", "", null );
				// Catches any value not listed above, such as an integer cast to the enum.
				default:
					throw new DACBaseException(ExceptionLevel.Fatal, "未实现的数据库类型！", 0, DateTime.Now, "ConnectionsManager.GetConnection()", "", null );
			}

		}
	}
}
