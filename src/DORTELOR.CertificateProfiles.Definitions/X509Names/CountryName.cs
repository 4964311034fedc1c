/*
 * Country attribute encoded as PrintableString rather than UTF8String. Implicit conversion of null
 * or empty text gives null.
 */
using System;

namespace DORTELOR.CertificateProfiles.Definitions.X509Names
{
    public class CountryName : X509Name
    {
        public CountryName(string data) : base(Oid.COUNTRY_NAME, data, DataType.PRINTABLESTRING) { }

        public static implicit operator CountryName(string data)
        {
            if (String.IsNullOrEmpty(data)) return null;
            return new CountryName(data);
        }
    }
}
