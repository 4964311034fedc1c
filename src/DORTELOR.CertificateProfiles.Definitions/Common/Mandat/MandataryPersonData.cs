/*
 * Holds the mandatary person's attributes and builds their X509 name collection: given name,
 * surname, country and ID card info first, then the optional secondary ID, the address attributes
 * and the work title. The permission text is stored but is not emitted.
 */
using DORTELOR.CertificateProfiles.Definitions.X509Names;

namespace DORTELOR.CertificateProfiles.Definitions.Common.Mandat;

public class MandataryPersonData
{
    /// <summary>
    /// Passes null for the secondary ID, address and work title; ToX509NameCollection skips each of
    /// these when it is null.
    /// </summary>
    public MandataryPersonData(GiveName firstName, Surname lastName, string permission, 
        SerialNumber idCardInfo, CountryName countryName)
        : this(firstName, lastName, permission, idCardInfo, null!, null!, countryName, null!) { }

    public MandataryPersonData(GiveName firstName, Surname lastName, string permission,
        SerialNumber idCardInfo, SerialNumber secondaryIdCardInfo, 
        Address address, CountryName countryName, Title workTitle)
    {
        FirstName = firstName;
        LastName = lastName;
        Permission = permission;
        IdCardInfo = idCardInfo;
        SecondaryIdCardInfo = secondaryIdCardInfo;
        Address = address;
        CountryName = countryName;
        WorkTitle = workTitle;
    }

    /// <summary>
    /// OID: 2.5.4.42
    /// </summary>
    public GiveName FirstName { get; set; }
    /// <summary>
    /// OID: 2.5.4.4
    /// </summary>
    public Surname LastName { get; set; }
    /// <summary>
    /// OID: 2.5.4.5
    /// </summary>
    public SerialNumber IdCardInfo { get; set; }
    /// <summary>
    /// OID: 2.5.4.5
    /// ID card of the mandatary person - necessary if there are multiple employees with
    /// the same name
    /// </summary>
    public SerialNumber SecondaryIdCardInfo { get; set; }
    public string Permission { get; set; }
    public Address Address { get; set; }
    public CountryName CountryName { get; set; }
    public Title WorkTitle { get; set; }

    public virtual X509NameCollection ToX509NameCollection(bool mandatorMustNotBeInSubject)
    {
        // These four go in through plain Add with no null check, unlike the optional entries that
        // follow.
        var collection = new X509NameCollection
        {
            FirstName,
            LastName,
            CountryName,
            IdCardInfo
        };

        collection.AddIfNotNull(SecondaryIdCardInfo);

        // Address attributes come after the ID entries and before the work title, in the order
        // street, locality, postal code, province.
        if (Address != null)
        {
            collection.AddRange(Address.ToX509NameCollection());
        }

        collection.AddIfNotNull(WorkTitle);

        return collection;
    }
}
