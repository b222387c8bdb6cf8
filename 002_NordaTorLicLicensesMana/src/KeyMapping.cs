using System.Windows.Forms;

namespace NordaTor.Lic.LicensesMana
{
    /// <summary>
    /// Key mapping class.
    /// </summary>
    public static class KeyMapping
    {
        /// <summary>
        /// TMS public key.
        /// </summary>
        public readonly static string TMSLibPublicKey = "<RSAKeyValue><Modulus>tC1mR2gMRw3WstCzQL7X0i2NvffsMWDcIRJ/0WPF9M8G9AUQiYOZ+QI563Gp6v3NbifcOJQcGRlIASRj08fNlOciMVxR6FIIF27WkU6xnn7uFOYr9okmby47Mtq82k1keZmImpAtv2Q/FzbCCDk+F7q9So6HkWdwy8vwrMuYwFE=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";

        /// <summary>
        /// PPC public key.
        /// </summary>
        public readonly static string PPCPublicKey = "<RSAKeyValue><Modulus>vKu7kXCrOW9puxDbXUla8DhZTo4XXtxyjH+ERPnViJ3An09BOjX6wERGC2lbybInk6CNthKuDo1voioiiLG8xh1cRuQF3fmBSSWNaTAzDRVzCFRMUJ/eEyG59IcW46ON3NTjYtIkbqNLtX925/uuRFNwh2CCUmdDHiHgciNtDRU=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";
    }
}
