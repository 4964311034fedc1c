/*
 * Ordered list of subject names. AddIfNotNull skips a null name or a name whose Data is null,
 * while Add keeps both.
 */
using System.Collections.Generic;

namespace DORTELOR.CertificateProfiles.Definitions.X509Names
{
    public class X509NameCollection : List<X509Name>
    {
        public void AddIfNotNull(X509Name x509Name)
        {
            if (x509Name == null || x509Name.Data == null)
                return;
            Add(x509Name);
        }
    }
}
