// Stand-in for the attestation of protocol drivers (a driver's key checked against its PLC ID,
// vendor and DLL name), which cannot be had here. It holds no key and no algorithm: it refuses
// every driver, and Encode gives no stored form of a key (always empty).
namespace UpdatePlcInfo
{
    /// <summary>
    /// Stand-in driver certification: refuses every driver
    /// </summary>
    public class Certifier
    {
        public void SetCertification(string attestationKey, uint plcId, string vendorName, string dllName)
        {
        }

        public bool IsCertifiedByRaw
        {
            get { return false; }
        }

        public static string Encode(string key)
        {
            return string.Empty;
        }
    }
}
