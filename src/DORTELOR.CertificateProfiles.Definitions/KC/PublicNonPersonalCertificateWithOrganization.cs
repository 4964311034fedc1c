/*
 * Builds the subject of a non-personal certificate for an organization and flattens it into an
 * ordered X509NameCollection. The constructors store a common name, an organization, a country and
 * an optional address. ToX509NameCollection then lists the organization's names, then the address
 * names when an address exists, and finally the common name and the country.
 */
using DORTELOR.CertificateProfiles.Definitions.Common;
using DORTELOR.CertificateProfiles.Definitions.X509Names;

namespace DORTELOR.CertificateProfiles.Definitions.KC
{
    public class PublicNonPersonalCertificateWithOrganization
    {
        /// <summary>
        /// A string common name goes through CommonName's implicit conversion, so null or empty
        /// text becomes a null CommonName.
        /// </summary>
        public PublicNonPersonalCertificateWithOrganization(string commonName, Organization organization,
            CountryName countryName) : this(commonName, organization, countryName, null) => CountryName = countryName;

        public PublicNonPersonalCertificateWithOrganization(CommonName commonName, Organization organization,
            CountryName countryName) : this(commonName, organization, countryName, null) =>
            CountryName = countryName;

        public PublicNonPersonalCertificateWithOrganization(CommonName commonName, Organization organization,
            CountryName countryName, Address address)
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
            // Organization must be set, because its collection is the list that everything else is
            // appended to.
            var names = Organization.ToX509NameCollection();
            if (Address != null)
                names.AddRange(Address.ToX509NameCollection());

            // Plain Add keeps a null CommonName or CountryName as a null entry instead of skipping
            // it.
            names.Add(CommonName);
            names.Add(CountryName);
            return names;
        }
    }
}
