/*
 * State or province attribute in UTF8String, unlike the country names, which use PrintableString.
 * Empty or null strings convert implicitly to null.
 */
using System;

namespace DORTELOR.CertificateProfiles.Definitions.X509Names
{
    public class StateOrProvinceName : X509Name
    {
        public StateOrProvinceName(string data) : base(Oid.STATE_OR_PROVINCE_NAME, data, DataType.UTF8STRING) { }

        public static implicit operator StateOrProvinceName(string data)
        {
            if (String.IsNullOrEmpty(data)) return null;
            return new StateOrProvinceName(data);
        }
    }
}
