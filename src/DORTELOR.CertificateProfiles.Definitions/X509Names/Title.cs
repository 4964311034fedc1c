/*
 * Title attribute in UTF8String. Implicit conversion turns null or empty text into null, not a
 * name.
 */
using System;

namespace DORTELOR.CertificateProfiles.Definitions.X509Names
{
    public class Title : X509Name
    {
        public Title(string data) : base(Oid.TITLE, data, DataType.UTF8STRING){}

        public static implicit operator Title(string data)
        {
            if (String.IsNullOrEmpty(data)) return null;
            return new Title(data);
        }
    }
}
