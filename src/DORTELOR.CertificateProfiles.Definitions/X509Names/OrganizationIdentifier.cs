/*
 * Organization identifier attribute as UTF8String, used by QWAC_PSD2. Implicit conversion returns
 * null for null or empty strings.
 */
using System;

namespace DORTELOR.CertificateProfiles.Definitions.X509Names
{
    public class OrganizationIdentifier : X509Name
    {
        public OrganizationIdentifier(string data) : base(Oid.ORGANIZATION_IDENTIFIER, data, DataType.UTF8STRING) { }

        public static implicit operator OrganizationIdentifier(string data)
        {
            if (String.IsNullOrEmpty(data)) return null;
            return new OrganizationIdentifier(data);
        }
    }
}
