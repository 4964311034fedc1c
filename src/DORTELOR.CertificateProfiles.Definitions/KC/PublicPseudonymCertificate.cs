/*
 * Concrete pseudonym certificate subject that forwards each constructor to the base unchanged.
 */
using DORTELOR.CertificateProfiles.Definitions.Common;
using DORTELOR.CertificateProfiles.Definitions.Common.Bases;
using DORTELOR.CertificateProfiles.Definitions.X509Names;

namespace DORTELOR.CertificateProfiles.Definitions.KC;

public class PublicPseudonymCertificate : PseudonymCertificateBase
{
    /// <summary>
    /// Takes all values as strings and leaves the address null, so the subject holds only the
    /// pseudonym, the suffixed common name, the country and the ID info.
    /// </summary>
    public PublicPseudonymCertificate(string pseudonym, string countryName, string idCardInfo) 
        : base(pseudonym, countryName, idCardInfo) { }

    public PublicPseudonymCertificate(Pseudonym pseudonym, string countryName, string idCardInfo) 
        : base(pseudonym, countryName, idCardInfo) { }

    public PublicPseudonymCertificate(Pseudonym pseudonym, CountryName countryName, SerialNumber idCardInfo, Address address) 
        : base(pseudonym, countryName, idCardInfo, address) { }
}
