/*
 * Personal certificate profile that passes a person and an optional address to
 * PersonalCertificateBase. Its subject names come from the base, and Q_PE_SK_WithOrganization
 * extends it with organization names.
 */
using DORTELOR.CertificateProfiles.Definitions.Common;
using DORTELOR.CertificateProfiles.Definitions.Common.Bases;
using DORTELOR.CertificateProfiles.Definitions.X509Names;

namespace DORTELOR.CertificateProfiles.Definitions.QC.PE
{
    public class Q_PE_SK : PersonalCertificateBase
    {
        public Q_PE_SK(Person person) : this(person, null) { }
        public Q_PE_SK(Person person, Address address) : base(address, person) { }
    }
}
