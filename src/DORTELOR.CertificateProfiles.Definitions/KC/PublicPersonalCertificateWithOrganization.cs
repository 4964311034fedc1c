/*
 * Personal certificate subject that also names an organization; its name collection is the base
 * output followed by the organization's attributes.
 */
using DORTELOR.CertificateProfiles.Definitions.Common;
using DORTELOR.CertificateProfiles.Definitions.Common.Bases;
using DORTELOR.CertificateProfiles.Definitions.X509Names;

namespace DORTELOR.CertificateProfiles.Definitions.KC;

public class PublicPersonalCertificateWithOrganization : PersonalCertificateBase
{
    /// <summary>
    /// The address is null, so only the common name, person and organization attributes are
    /// emitted.
    /// </summary>
    public PublicPersonalCertificateWithOrganization(Person person, Organization organization) :
        this(person, organization, null!) { }

    public PublicPersonalCertificateWithOrganization(Person person, Organization organization, Address address) :
        base(address, person) => Organization = organization;

    public Organization Organization { get; init; }

    public override X509NameCollection ToX509NameCollection()
    {
        var collection = base.ToX509NameCollection();
        // Organization must be set, since it is dereferenced directly.
        collection.AddRange(Organization.ToX509NameCollection());
        return collection;
    }
}
