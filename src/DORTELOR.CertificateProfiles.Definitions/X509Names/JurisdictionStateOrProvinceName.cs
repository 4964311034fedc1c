/*
 * Sealed name for JURISDICTION_STATE_OR_PROVINCE_NAME, encoded as UTF8String, unlike the
 * PrintableString jurisdiction country. Converting null or empty text implicitly gives null.
 */
using System;

namespace DORTELOR.CertificateProfiles.Definitions.X509Names
{
    public sealed class JurisdictionStateOrProvinceName : X509Name
    {
        public JurisdictionStateOrProvinceName(string data) : base(Oid.JURISDICTION_STATE_OR_PROVINCE_NAME, data, DataType.UTF8STRING) { }

        public static implicit operator JurisdictionStateOrProvinceName(string data)
        {
            if (String.IsNullOrEmpty(data)) return null;
            return new JurisdictionStateOrProvinceName(data);
        }
    }
}
