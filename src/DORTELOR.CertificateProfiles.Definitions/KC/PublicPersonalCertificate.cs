/*
 * Concrete personal certificate subject that adds nothing to its base; the person-only constructor
 * leaves the address null, so no address attributes are emitted.
 */
using DORTELOR.CertificateProfiles.Definitions.Common;
using DORTELOR.CertificateProfiles.Definitions.Common.Bases; 

namespace DORTELOR.CertificateProfiles.Definitions.KC;

public class PublicPersonalCertificate : PersonalCertificateBase
{
    public PublicPersonalCertificate(Person person) : base(person) { }
    public PublicPersonalCertificate(Address address, Person person) : base(address, person) { }
}
