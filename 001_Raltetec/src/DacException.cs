/*
 * Enumerations for connection sharing, exception severity and the supported database providers.
 */
namespace Raltetec.Tools.DAC
{
    public enum DBConnectType
    {
        Static,
        Instance
    }
    public enum ExceptionLevel 
    { 
        Warning,
        Error,
        Fatal
    }
    public enum ProviderType
    {
        SQLServer = 0,
        DDOracle = 1,
        FireBird = 2,
        None = 1024
    }
}
