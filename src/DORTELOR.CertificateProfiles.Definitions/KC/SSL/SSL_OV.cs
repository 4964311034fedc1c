/*
 * Organization-validated variant that rebuilds the subject rather than extending the base output,
 * placing the address and organization between the country and the common name.
 */
using DORTELOR.CertificateProfiles.Definitions.Common;
using DORTELOR.CertificateProfiles.Definitions.X509Names;

namespace DORTELOR.CertificateProfiles.Definitions.KC.SSL;

public class SSL_OV : SSL_DV
{
    public SSL_OV(CommonName commonName, CountryName countryName, OrganizationName organizationName, Address address)
        : base(commonName, countryName) => (OrganizationName, Address) = (organizationName, address);
    
    public OrganizationName OrganizationName { get; set; }
    public Address Address { get; set; }

    public override X509NameCollection ToX509NameCollection()
    {
        var collection = new X509NameCollection();
        collection.AddIfNotNull(CountryName);
        // With a null address each null-conditional yields null and AddIfNotNull drops it, leaving
        // country, organization and common name.
        collection.AddIfNotNull(Address?.StateOrProvinceName);
        collection.AddIfNotNull(Address?.LocalityName);
        collection.AddIfNotNull(Address?.PostalCode);
        collection.AddIfNotNull(Address?.StreetAddress);
        // The organization name goes in with no null check.
        collection.Add(OrganizationName);
        collection.AddIfNotNull(CommonName);
        return collection;
    }
}
