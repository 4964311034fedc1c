/*
 * Sealed name for the JURISDICTION_LOCALITY_NAME identifier, in UTF8String. Implicit conversion
 * maps null or empty text to null, which AddIfNotNull skips.
 */
using System;

namespace DORTELOR.CertificateProfiles.Definitions.X509Names
{
    public sealed class JurisdictionLocalityName : X509Name
    {
        public JurisdictionLocalityName(string data) : base(Oid.JURISDICTION_LOCALITY_NAME, data, DataType.UTF8STRING) { }

        public static implicit operator JurisdictionLocalityName(string data)
        {
            if (String.IsNullOrEmpty(data)) return null;
            return new JurisdictionLocalityName(data);
        }
    }
}
