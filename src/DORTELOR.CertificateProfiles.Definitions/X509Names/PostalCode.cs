/*
 * Postal code attribute in UTF8String. Null or empty text converts implicitly to null, which
 * AddIfNotNull then leaves out.
 */
using System;

namespace DORTELOR.CertificateProfiles.Definitions.X509Names
{
    public class PostalCode : X509Name
    {
        public PostalCode(string data) : base(Oid.POSTAL_CODE, data, DataType.UTF8STRING) { }

        public static implicit operator PostalCode(string data)
        {
            if (String.IsNullOrEmpty(data)) return null;
            return new PostalCode(data);
        }
    }
}
