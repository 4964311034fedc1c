/*
 * Holds the subject of an organization-linked certificate and flattens it in this order:
 * organization names, optional address names, common name, then country.
 */
using DORTELOR.CertificateProfiles.Definitions.Common;
using DORTELOR.CertificateProfiles.Definitions.X509Names;

namespace DORTELOR.CertificateProfiles.Definitions.QC
{
    public class Q_ES
    {
        /// <summary>
        /// The string common name converts implicitly, so empty text gives a null CommonName, which
        /// ToX509NameCollection still adds.
        /// </summary>
        public Q_ES(string commonName, Organization organization, CountryName countryName)
            : this(commonName, organization, countryName, null) => CountryName = countryName;

        public Q_ES(CommonName commonName, Organization organization, CountryName countryName)
            : this(commonName, organization, countryName, null) =>
            CountryName = countryName;

        public Q_ES(CommonName commonName, Organization organization, CountryName countryName, Address address)
        {
            CommonName = commonName;
            Organization = organization;
            Address = address;
            CountryName = countryName;
        }

        public CommonName CommonName { get; init; }
        public Organization Organization { get; init; }
        public CountryName CountryName { get; set; }

        public Address Address { get; init; }

        public virtual X509NameCollection ToX509NameCollection()
        {
            // Organization is required, and a null value throws here. Only Address is optional.
            var names = Organization.ToX509NameCollection();
            if (Address != null)
                names.AddRange(Address.ToX509NameCollection());

            names.Add(CommonName);
            names.Add(CountryName);
            return names;
        }
    }
}
