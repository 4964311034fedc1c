/*
 * Wraps the GIVEN_NAME attribute as UTF8String. Implicitly converted null or empty text becomes
 * null instead of a name.
 */
using System;

namespace DORTELOR.CertificateProfiles.Definitions.X509Names
{
    public class GiveName : X509Name
    {
        public GiveName(string data) : base(Oid.GIVEN_NAME, data, DataType.UTF8STRING){ }

        public static implicit operator GiveName(string data)
        {
            if (String.IsNullOrEmpty(data)) return null;
            return new GiveName(data);
        }
    }
}
