/*
 * Street address attribute as UTF8String. Converting a null or empty string implicitly yields
 * null, which AddIfNotNull leaves out.
 */
using System;

namespace DORTELOR.CertificateProfiles.Definitions.X509Names
{
    public class StreetAddress : X509Name
    {
        public StreetAddress(string data) : base(Oid.STREET_ADDRESS, data, DataType.UTF8STRING) { }

        public static implicit operator StreetAddress(string data)
        {
            if (String.IsNullOrEmpty(data)) return null;
            return new StreetAddress(data);
        }
    }
}
