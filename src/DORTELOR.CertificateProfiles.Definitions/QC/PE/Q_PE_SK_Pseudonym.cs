/*
 * Pseudonym profile on PseudonymCertificateBase that can append a second id-card serial number
 * after the base subject names.
 */
using DORTELOR.CertificateProfiles.Definitions.Common;
using DORTELOR.CertificateProfiles.Definitions.Common.Bases;
using DORTELOR.CertificateProfiles.Definitions.X509Names;

namespace DORTELOR.CertificateProfiles.Definitions.QC.PE
{
    public class Q_PE_SK_Pseudonym : PseudonymCertificateBase
    {
        /// <summary>
        /// The strings convert implicitly to Pseudonym, CountryName and SerialNumber, so empty text
        /// becomes null. The address passed on is null.
        /// </summary>
        public Q_PE_SK_Pseudonym(string pseudonym, string countryName, string idCardInfo) :
            this(pseudonym, countryName, idCardInfo, null) { }

        public Q_PE_SK_Pseudonym(Pseudonym pseudonym, CountryName countryName, SerialNumber idCardInfo,
            Address address) : base(pseudonym, countryName, idCardInfo, address) { }

        public SerialNumber SecondaryIdCardInfo { get; set; }

        public override X509NameCollection ToX509NameCollection()
        {
            var names = base.ToX509NameCollection();
            // SecondaryIdCardInfo is set only after construction and goes last. AddIfNotNull drops
            // it while it, or its Data, is null.
            names.AddIfNotNull(SecondaryIdCardInfo);
            return names;
        }
    }
}
