/*
 * Describes an organization in a certificate subject. The constructor overloads fill in a null
 * identifier or empty unit and title lists. ToX509NameCollection emits the name, then the
 * identifier if present, then units and job titles in list order.
 */
using DORTELOR.CertificateProfiles.Definitions.X509Names;

namespace DORTELOR.CertificateProfiles.Definitions.Common;


public class Organization
{
    /// <summary>
    /// No identifier is given, so it is null and ToX509NameCollection leaves it out.
    /// </summary>
    public Organization(OrganizationName organizationName)
        : this(organizationName, null!, new(), new()) { }

    public Organization(OrganizationName organizationName, OrganizationIdentifier organizationIdentifier)
        : this(organizationName, organizationIdentifier, new(), new()) { }

    public Organization(OrganizationName organizationName, OrganizationIdentifier organizationIdentifier, List<OrganizationUnitName> organizationUnitNames)
        : this(organizationName, organizationIdentifier, organizationUnitNames, new()) { }

    public Organization(OrganizationName organizationName, OrganizationIdentifier organizationIdentifier, List<Title> jobTitles)
        : this(organizationName, organizationIdentifier, new(), jobTitles) { }

    public Organization(OrganizationName organizationName,
        OrganizationIdentifier organizationIdentifier,
        List<OrganizationUnitName> organizationUnitNames,
        List<Title> jobTitles) 
            => (OrganizationName, OrganizationIdentifier, OrganizationUnitNames, JobTitles) 
                = (organizationName, organizationIdentifier, organizationUnitNames, jobTitles);

    public OrganizationName OrganizationName { get; init; }
    public OrganizationIdentifier OrganizationIdentifier { get; init; }
    public List<OrganizationUnitName> OrganizationUnitNames { get; set; }
    public List<Title> JobTitles { get; init; }
    
    public X509NameCollection ToX509NameCollection()
    {
        // The organization name is added with no null check, unlike every entry after it.
        var collection = new X509NameCollection
        {
            OrganizationName
        };

        collection.AddIfNotNull(OrganizationIdentifier);

        // Skips a null or empty list; OrganizationUnitNames has a public setter and can become
        // null after construction.
        if (OrganizationUnitNames is { Count: > 0 })
        {
            collection.AddRange(OrganizationUnitNames);
        }

        // The same rule applies to job titles, which the overloads without a title list set to
        // empty.
        if (JobTitles is { Count: > 0 })
        {
            collection.AddRange(JobTitles);
        }

        return collection;
    }
}
