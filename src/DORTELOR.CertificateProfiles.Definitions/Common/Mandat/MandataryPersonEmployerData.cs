/*
 * Holds the employer of a mandatary person and builds its X509 name collection: organization name,
 * organization identifier, the same identifier again as a serial number, then any organization
 * units and work titles in list order.
 */
using DORTELOR.CertificateProfiles.Definitions.X509Names;

namespace DORTELOR.CertificateProfiles.Definitions.Common.Mandat;

public class MandataryPersonEmployerData
{
    /// <summary>
    /// Leaves both lists null; the main constructor replaces them with empty lists.
    /// </summary>
    public MandataryPersonEmployerData(string employerOrganizationName, string employerOrganizationIdentifier)
        : this(employerOrganizationName, employerOrganizationIdentifier, null!, null!) { }

    public MandataryPersonEmployerData(
        string employerOrganizationName, 
        string employerOrganizationIdentifier,
        List<OrganizationUnitName>? orgUnits = default!, 
        List<Title>? workTitles = default!)
    {
        OrganizationName = employerOrganizationName;
        OrganizationIdentifier = employerOrganizationIdentifier;
        // Null lists become empty ones, so the collection simply gets no unit or title entries.
        OrganizationUnitName = orgUnits ?? new();
        WorkTitles = workTitles ?? new();
        // Copies the identifier text into a serial number attribute, so one value appears under
        // both OIDs.
        OrganizationIdentifierAsSerialNumber = OrganizationIdentifier?.Data!;
    }

    /// <summary>
    /// OID 2.5.4.5
    /// </summary>
    public SerialNumber OrganizationIdentifierAsSerialNumber { get; init; }
    /// <summary>
    /// OID 2.5.4.10
    /// </summary>
    public OrganizationName OrganizationName { get; init; }
    /// <summary>
    /// OID 2.5.4.97
    /// </summary>
    public OrganizationIdentifier OrganizationIdentifier { get; init; }
    /// <summary>
    /// OID 2.5.4.11
    /// </summary>
    public List<OrganizationUnitName> OrganizationUnitName { get; init; }
    public List<Title> WorkTitles { get; init; }
    public virtual X509NameCollection ToX509NameCollection()
    {
        var collection = new X509NameCollection
        {
            OrganizationName,
            OrganizationIdentifier,
            OrganizationIdentifierAsSerialNumber
        };

        // Still checked, because an object initializer can set the list to null after
        // construction.
        if (OrganizationUnitName != null)
        {
            collection.AddRange(OrganizationUnitName);
        }

        if (WorkTitles != null)
        {
            collection.AddRange(WorkTitles);
        }

        return collection;
    }
}
