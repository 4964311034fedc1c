/*
 * Adds an organization identifier to QWAC and rebuilds the subject list itself. The identifier
 * goes between the serial number and the common name, and everything else follows QWAC's order.
 */
using DORTELOR.CertificateProfiles.Definitions.Common;
using DORTELOR.CertificateProfiles.Definitions.X509Names;

namespace DORTELOR.CertificateProfiles.Definitions.QC
{
    public class QWAC_PSD2 : QWAC
    {
        public QWAC_PSD2(CommonName commonName, OrganizationName organizationName,
            OrganizationIdentifier organizationIdentifier, BusinessCategory businessCategory,
            SerialNumber serialNumber, CountryName countryName, JurisdictionCountryName jurisdictionCountryName)
            : base(commonName, organizationName, businessCategory, serialNumber, countryName,
                jurisdictionCountryName) =>
            OrganizationIdentifier = organizationIdentifier;


        public QWAC_PSD2(CommonName commonName, OrganizationName organizationName,
            OrganizationIdentifier organizationIdentifier, BusinessCategory businessCategory,
            SerialNumber serialNumber, CountryName countryName, Address address,
            JurisdictionCountryName jurisdictionCountryName) :
            base(commonName, organizationName, businessCategory, serialNumber, countryName, address,
                jurisdictionCountryName) =>
            OrganizationIdentifier = organizationIdentifier;

        public OrganizationIdentifier OrganizationIdentifier { get; set; }

        /// <summary>
        /// base.ToX509NameCollection is not called, so the whole sequence is repeated here with the
        /// identifier inserted.
        /// </summary>
        public override X509NameCollection ToX509NameCollection()
        {
            var names = new X509NameCollection
            {
                CountryName
            };
            names.Add(Address?.StateOrProvinceName);
            names.Add(Address?.LocalityName);
            names.AddIfNotNull(Address?.PostalCode);
            names.AddIfNotNull(Address?.StreetAddress);
            names.Add(OrganizationName);
            names.Add(BusinessCategory);
            names.Add(JurisdictionCountryName);
            names.Add(SerialNumber);
            // Plain Add keeps a null identifier as a null entry. With no address and all fields
            // set, the list is: C, null, null, O, business category, jurisdiction country, serial
            // number, identifier, CN.
            names.Add(OrganizationIdentifier);
            names.AddIfNotNull(CommonName);
            return names;
        }
    }
}
