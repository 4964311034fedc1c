using DORTELOR.CertificateProfiles.Definitions.X509Names;

namespace DORTELOR.CertificateProfiles.Definitions.Common;

/// <summary>
/// Postal address attributes of a subject; each part is optional in the emitted list.
/// </summary>
public class Address
{
    /// <param name="street">2.5.4.9 - Full Street address</param>
    /// <param name="localityName">2.5.4.7 - City / Town name</param>
    /// <param name="postalCode">2.5.4.17 - Postcode (ZIP-code)</param>
    /// <param name="province">2.5.4.8 - County / Region name</param>
    public Address(string street, string localityName, string postalCode, string province)
        => (StreetAddress, LocalityName, PostalCode, StateOrProvinceName)
            = (street, localityName, postalCode, province);

    public Address(StreetAddress street, LocalityName localityName, PostalCode postalCode, StateOrProvinceName province)
        => (StreetAddress, LocalityName, PostalCode, StateOrProvinceName)
            = (street, localityName, postalCode, province);

    /// <summary>
    /// OID 2.5.4.9
    /// </summary>
    public StreetAddress StreetAddress { get; set; }

    /// <summary>
    /// OID 2.5.4.7
    /// </summary>
    public LocalityName LocalityName { get; set; }

    /// <summary>
    /// OID 2.5.4.17
    /// </summary>
    public PostalCode PostalCode { get; set; }

    /// <summary>
    /// OID 2.5.4.8
    /// </summary>
    public StateOrProvinceName StateOrProvinceName { get; set; }

    /// <summary>
    /// Order is street, locality, postal code, province; null parts are skipped, so an empty
    /// address yields an empty collection.
    /// </summary>
    public X509NameCollection ToX509NameCollection()
    {
        var collection = new X509NameCollection();
        collection.AddIfNotNull(StreetAddress);
        collection.AddIfNotNull(LocalityName);
        collection.AddIfNotNull(PostalCode);
        collection.AddIfNotNull(StateOrProvinceName);
        return collection;
    }
}
