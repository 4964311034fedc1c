/*
 * Sealed variant of Q_ES with no members of its own. Each constructor forwards its arguments
 * unchanged, so its subject list is exactly the one Q_ES builds.
 */
using DORTELOR.CertificateProfiles.Definitions.Common;
using DORTELOR.CertificateProfiles.Definitions.X509Names;

namespace DORTELOR.CertificateProfiles.Definitions.QC
{
    public sealed class Q_ES_PSD2 : Q_ES
    {
        public Q_ES_PSD2(string commonName, Organization organization, CountryName countryName)
            : base(commonName, organization, countryName) { }

        public Q_ES_PSD2(CommonName commonName, Organization organization, CountryName countryName) : base(commonName,
            organization, countryName) { }

        public Q_ES_PSD2(CommonName commonName, Organization organization, CountryName countryName, Address address) :
            base(commonName, organization, countryName, address) { }
    }
}
