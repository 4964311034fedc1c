/*
 * Organizational unit attribute stored as UTF8String. Implicit conversion from a null or empty
 * string produces null rather than an object.
 */
using System;

namespace DORTELOR.CertificateProfiles.Definitions.X509Names
{
    public class OrganizationUnitName : X509Name
    {
        public OrganizationUnitName(string data) : base(Oid.ORGANIZATION_UNIT_NAME, data, DataType.UTF8STRING) { }

        public static implicit operator OrganizationUnitName(string data)
        {
            if (String.IsNullOrEmpty(data)) return null;
            return new OrganizationUnitName(data);
        }
    }
}
