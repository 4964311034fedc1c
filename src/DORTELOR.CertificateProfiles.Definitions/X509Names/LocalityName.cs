/*
 * Locality attribute in UTF8String. Implicit conversion returns null for null or empty text
 * instead of a name with no data.
 */
namespace DORTELOR.CertificateProfiles.Definitions.X509Names
{
    public class LocalityName : X509Name
    {
        public LocalityName(string data) : base(Oid.LOCALITY_NAME, data, DataType.UTF8STRING) { }

        public static implicit operator LocalityName(string data)
        {
            if (string.IsNullOrEmpty(data)) return null;
            return new LocalityName(data);
        }
    }
}
