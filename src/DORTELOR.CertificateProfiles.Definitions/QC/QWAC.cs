/*
 * Holds the subject fields of an organization certificate profile and emits them in a fixed order:
 * country, address parts, organization name, business category, jurisdiction country, serial
 * number, then common name. The two constructors differ only in whether an address is stored; the
 * first leaves Address null.
 */
using DORTELOR.CertificateProfiles.Definitions.Common;
using DORTELOR.CertificateProfiles.Definitions.X509Names;

namespace DORTELOR.CertificateProfiles.Definitions.QC
{
    public class QWAC
    {
        public QWAC(CommonName commonName, OrganizationName organizationName, BusinessCategory businessCategory,
            SerialNumber serialNumber, CountryName countryName, JurisdictionCountryName jurisdictionCountryName)
        {
            CommonName = commonName;
            OrganizationName = organizationName;
            BusinessCategory = businessCategory;
            SerialNumber = serialNumber;
            CountryName = countryName;
            JurisdictionCountryName = jurisdictionCountryName;
        }

        public QWAC(
            CommonName commonName,
            OrganizationName organizationName, BusinessCategory businessCategory, SerialNumber serialNumber,
            CountryName countryName, Address address, JurisdictionCountryName jurisdictionCountryName)
        {
            CommonName = commonName;
            OrganizationName = organizationName;
            BusinessCategory = businessCategory;
            SerialNumber = serialNumber;
            CountryName = countryName;
            Address = address;
            JurisdictionCountryName = jurisdictionCountryName;
        }

        public CommonName CommonName { get; init; }
        public OrganizationName OrganizationName { get; init; }
        public BusinessCategory BusinessCategory { get; set; }
        public JurisdictionCountryName JurisdictionCountryName { get; init; }
        public SerialNumber SerialNumber { get; set; }
        public Address Address { get; set; }
        public CountryName CountryName { get; set; }
        


        public virtual X509NameCollection ToX509NameCollection()
        {
            // The order is part of the result. QWAC_PSD2 writes this sequence out again rather
            // than calling this method, so the two stay in step only if both are edited.
            var names = new X509NameCollection
            {
                CountryName
            };
            // Without an address, Address?. yields null and Add still inserts it, so state and
            // locality leave two null entries. Postal code and street go through AddIfNotNull and
            // are left out.
            names.Add(Address?.StateOrProvinceName);
            names.Add(Address?.LocalityName);
            names.AddIfNotNull(Address?.PostalCode);
            names.AddIfNotNull(Address?.StreetAddress);
            names.Add(OrganizationName);
            names.Add(BusinessCategory);
            names.Add(JurisdictionCountryName);
            names.Add(SerialNumber);
            // Only the common name is skipped when null; every other non-address field is added
            // even when it is null.
            names.AddIfNotNull(CommonName);
            return names;
        }
    }
}
