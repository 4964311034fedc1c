/*
 * Organization name attribute as UTF8String. An implicitly converted null or empty string becomes
 * null, and QWAC adds that null as it is.
 */
using System;

namespace DORTELOR.CertificateProfiles.Definitions.X509Names
{
    public class OrganizationName : X509Name
    {
        public OrganizationName(string data) : base(Oid.ORGANIZATION_NAME, data, DataType.UTF8STRING) { }

        public static implicit operator OrganizationName(string data)
        {
            if (String.IsNullOrEmpty(data)) return null;
            return new OrganizationName(data);
        }
    }
}
