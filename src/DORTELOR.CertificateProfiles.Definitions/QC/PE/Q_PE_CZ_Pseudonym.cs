/*
 * Pseudonym profile that only forwards to PseudonymCertificateBase and adds no fields or name
 * order of its own. The two short constructors pass null as a third argument. Only the
 * four-argument constructor supplies an id-card serial number and an address.
 */
using DORTELOR.CertificateProfiles.Definitions.Common;
using DORTELOR.CertificateProfiles.Definitions.Common.Bases;
using DORTELOR.CertificateProfiles.Definitions.X509Names;

namespace DORTELOR.CertificateProfiles.Definitions.QC.PE
{
    public class Q_PE_CZ_Pseudonym : PseudonymCertificateBase
    {
        public Q_PE_CZ_Pseudonym(string pseudonym, string countryName)
            : base(pseudonym, countryName, null) { }

        public Q_PE_CZ_Pseudonym(Pseudonym pseudonym, string countryName)
            : base(pseudonym, countryName, null) { }

        public Q_PE_CZ_Pseudonym(Pseudonym pseudonym, CountryName countryName, SerialNumber idCardInfo, Address address) :
            base(pseudonym, countryName, idCardInfo, address) { }
    }
}
