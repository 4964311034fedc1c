/*
 * Holds the mandating organization and prefixes its name and identifier with "MANDANT ". It emits
 * the name, then the identifier as a serial number, then the identifier.
 */
using DORTELOR.CertificateProfiles.Definitions.X509Names;

namespace DORTELOR.CertificateProfiles.Definitions.Common.Mandat;
public class MandatorData
{
    public MandatorData(string organizationName, string organizationIdentifier)
    {
        OrganizationName = "MANDANT " + organizationName;
        OrganizationIdentifier = "MANDANT " + organizationIdentifier;
        // Reads the already prefixed text: identifier "123" gives "MANDANT 123" for both the
        // identifier and the serial number.
        OrganizationIdentifierAsSerialNumber = OrganizationIdentifier.Data;
    }

    public SerialNumber OrganizationIdentifierAsSerialNumber { get; private set; }
    public OrganizationName OrganizationName { get; private set; }
    public OrganizationIdentifier OrganizationIdentifier { get; private set; }
    public virtual X509NameCollection ToX509NameCollection()
        => new()
        {
            OrganizationName,
            OrganizationIdentifierAsSerialNumber,
            OrganizationIdentifier
        };
}
