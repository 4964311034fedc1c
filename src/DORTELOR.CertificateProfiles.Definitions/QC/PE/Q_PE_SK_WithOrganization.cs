/*
 * Extends Q_PE_SK by appending an organization's names after the personal ones. The two-argument
 * constructor passes a null address.
 */
using DORTELOR.CertificateProfiles.Definitions.Common;
using DORTELOR.CertificateProfiles.Definitions.X509Names;

namespace DORTELOR.CertificateProfiles.Definitions.QC.PE
{
    public class Q_PE_SK_WithOrganization : Q_PE_SK
    {
        public Q_PE_SK_WithOrganization(Person person, Organization organization) : this(person, organization, null) { }

        public Q_PE_SK_WithOrganization(Person person, Organization organization, Address address) : base(person, address) =>
            Organization = organization;

        public Organization Organization { get; init; }

        public override X509NameCollection ToX509NameCollection()
        {
            var names = base.ToX509NameCollection();
            // Organization must be non-null here, or this call throws a NullReferenceException.
            names.AddRange(Organization.ToX509NameCollection());
            return names;
        }
    }
}
