/*
 * Pseudonym attribute in UTF8String. Implicit conversion lets pseudonym profiles accept plain
 * strings, and null or empty text becomes null.
 */
using System;

namespace DORTELOR.CertificateProfiles.Definitions.X509Names
{
    public class Pseudonym : X509Name
    {
        public Pseudonym(string data) : base(Oid.PSEUDONYM, data, DataType.UTF8STRING) { }

        public static implicit operator Pseudonym(string data)
        {
            if (String.IsNullOrEmpty(data)) return null;
            return new Pseudonym(data);
        }
    }
}
