/*
 * Common name attribute stored as UTF8String. Converting a null or empty string implicitly yields
 * null rather than an empty name.
 */
namespace DORTELOR.CertificateProfiles.Definitions.X509Names
{
    public class CommonName : X509Name
    {
        public CommonName(string data) : base(Oid.COMMON_NAME, data, DataType.UTF8STRING){}

        public static implicit operator CommonName(string data)
        {
            if (string.IsNullOrEmpty(data)) return null;
            return new CommonName(data);
        }
    }
}
