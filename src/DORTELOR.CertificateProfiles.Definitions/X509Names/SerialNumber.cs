/*
 * Serial number attribute encoded as PrintableString. Implicit conversion returns null for null or
 * empty text, so no empty serial is built.
 */
namespace DORTELOR.CertificateProfiles.Definitions.X509Names
{
    public class SerialNumber : X509Name
    {
        public SerialNumber(string data) : base(Oid.SERIAL_NUMBER, data, DataType.PRINTABLESTRING) { }

        public static implicit operator SerialNumber(string data)
        {
            if (string.IsNullOrEmpty(data)) return null;
            return new SerialNumber(data);
        }
    }
}
