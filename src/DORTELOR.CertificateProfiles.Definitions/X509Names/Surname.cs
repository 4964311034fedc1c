/*
 * Surname attribute as UTF8String. The implicit conversion gives null for null or empty input
 * rather than an empty name.
 */
using System;

namespace DORTELOR.CertificateProfiles.Definitions.X509Names
{
    public class Surname : X509Name
    {
        public Surname(string data) : base(Oid.SURNAME, data, DataType.UTF8STRING){ }

        public static implicit operator Surname(string data)
        {
            if (String.IsNullOrEmpty(data)) return null;
            return new Surname(data);
        }
    }
}
