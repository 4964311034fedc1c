/*
 * Compares, attribute by attribute and in order, the subjects that personal, pseudonym, seal,
 * website and SSL profiles build, using Subject.Is. A change in attribute order, string type or
 * skipping of empty values fails here. Personal subjects put the address after the person, and
 * website and SSL subjects run from country down to the common name.
 */
using DORTELOR.CertificateProfiles.Definitions.Common;
using DORTELOR.CertificateProfiles.Definitions.Common.Bases;
using DORTELOR.CertificateProfiles.Definitions.KC;
using DORTELOR.CertificateProfiles.Definitions.KC.SSL;
using DORTELOR.CertificateProfiles.Definitions.QC;
using DORTELOR.CertificateProfiles.Definitions.QC.PE;
using DORTELOR.CertificateProfiles.Definitions.QC.Q_PE;
using DORTELOR.CertificateProfiles.Definitions.X509Names;
using static DORTELOR.CertificateProfiles.Definitions.Tests.Subject;

namespace DORTELOR.CertificateProfiles.Definitions.Tests;

public class ProfileTests
{
    private static Address Address() => new("Hlavní 1", "Praha 1", "11000", "Hlavní město Praha");

    private static readonly (string, DataType, string)[] AddressNames =
    {
        (Oid.STREET_ADDRESS, Utf8, "Hlavní 1"), (Oid.LOCALITY_NAME, Utf8, "Praha 1"),
        (Oid.POSTAL_CODE, Utf8, "11000"), (Oid.STATE_OR_PROVINCE_NAME, Utf8, "Hlavní město Praha")
    };

    [Fact]
    public void PersonalSubjectHasCommonNamePersonThenAddress()
    {
        // The nine arguments give degrees before and after, names, country, two ID documents,
        // initials and generation. The degrees wrap the name in the common name, and each ID
        // becomes its own serial number.
        var person = new Person("Ing.", "PhD.", "Jan", "Novák", "CZ", "IDCCZ-1", "PAS-2", "J. N.", "Jr.");
        var personNames = new (string, DataType, string)[]
        {
            (Oid.COMMON_NAME, Utf8, "Ing. Jan Novák PhD."), (Oid.GIVEN_NAME, Utf8, "Jan"),
            (Oid.SURNAME, Utf8, "Novák"), (Oid.COUNTRY_NAME, Printable, "CZ"),
            (Oid.SERIAL_NUMBER, Printable, "IDCCZ-1"), (Oid.SERIAL_NUMBER, Printable, "PAS-2"),
            (Oid.INITIALS, Utf8, "J. N."), (Oid.GENERATION_QUALIFIER, Utf8, "Jr.")
        };

        // All three profiles that are given an address emit the same person attributes followed by
        // the address ones.
        foreach (var profile in new PersonalCertificateBase[]
                 { new PublicPersonalCertificate(Address(), person), new Q_PE_CZ(person, Address()), new Q_PE_SK(person, Address()) })
            Is(profile.ToX509NameCollection(), personNames.Concat(AddressNames).ToArray());
        // Without an address, this profile emits only the person attributes.
        Is(new Q_PE_SK(person).ToX509NameCollection(), personNames);
    }

    [Fact]
    public void PersonalSubjectWithOrganizationEndsWithOrganization()
    {
        // There are no degrees or ID documents here, so the common name is just first and last
        // name and no serial number appears.
        var person = new Person("Eva", "Malá", "SK");
        var organization = new Organization("ACME s.r.o.", "NTRSK-123",
            new List<OrganizationUnitName> { "IT" }, new List<Title> { "CTO" });

        // Organization attributes follow the person's, and the organization identifier does not
        // also become a serial number.
        foreach (var profile in new PersonalCertificateBase[]
                 {
                     new PublicPersonalCertificateWithOrganization(person, organization),
                     new Q_PE_CZ_WithOrganization(person, organization), new Q_PE_SK_WithOrganization(person, organization)
                 })
            Is(profile.ToX509NameCollection(),
                (Oid.COMMON_NAME, Utf8, "Eva Malá"), (Oid.GIVEN_NAME, Utf8, "Eva"), (Oid.SURNAME, Utf8, "Malá"),
                (Oid.COUNTRY_NAME, Printable, "SK"), (Oid.ORGANIZATION_NAME, Utf8, "ACME s.r.o."),
                (Oid.ORGANIZATION_IDENTIFIER, Utf8, "NTRSK-123"), (Oid.ORGANIZATION_UNIT_NAME, Utf8, "IT"),
                (Oid.TITLE, Utf8, "CTO"));
    }

    [Fact]
    public void PseudonymSubjectMarksCommonNameOnce()
    {
        // The pseudonym comes before the common name, which is the pseudonym plus " - PSEUDONYM".
        Is(new PublicPseudonymCertificate("Fox", "CZ", "IDCCZ-1").ToX509NameCollection(),
            (Oid.PSEUDONYM, Utf8, "Fox"), (Oid.COMMON_NAME, Utf8, "Fox - PSEUDONYM"),
            (Oid.COUNTRY_NAME, Printable, "CZ"), (Oid.SERIAL_NUMBER, Printable, "IDCCZ-1"));
        // A pseudonym already ending in " - PSEUDONYM" gets no second suffix, and without an ID
        // document no serial number follows.
        Is(new Q_PE_CZ_Pseudonym("Fox - PSEUDONYM", "CZ").ToX509NameCollection(),
            (Oid.PSEUDONYM, Utf8, "Fox - PSEUDONYM"), (Oid.COMMON_NAME, Utf8, "Fox - PSEUDONYM"),
            (Oid.COUNTRY_NAME, Printable, "CZ"));

        // SecondaryIdCardInfo, set through the initializer, yields a second serial number after
        // the first. This profile puts the address before the pseudonym.
        var slovak = new Q_PE_SK_Pseudonym("Fox", "SK", "IDCSK-1", Address()) { SecondaryIdCardInfo = "PAS-2" };
        Is(slovak.ToX509NameCollection(), AddressNames.Concat(new (string, DataType, string)[]
        {
            (Oid.PSEUDONYM, Utf8, "Fox"), (Oid.COMMON_NAME, Utf8, "Fox - PSEUDONYM"), (Oid.COUNTRY_NAME, Printable, "SK"),
            (Oid.SERIAL_NUMBER, Printable, "IDCSK-1"), (Oid.SERIAL_NUMBER, Printable, "PAS-2")
        }).ToArray());
    }

    [Fact]
    public void SealSubjectHasOrganizationAddressCommonNameThenCountry()
    {
        var organization = new Organization("ACME a.s.", "NTRCZ-1");
        (string, DataType, string)[] organizationNames =
            { (Oid.ORGANIZATION_NAME, Utf8, "ACME a.s."), (Oid.ORGANIZATION_IDENTIFIER, Utf8, "NTRCZ-1") };
        (string, DataType, string)[] tail =
            { (Oid.COMMON_NAME, Utf8, "ACME seal"), (Oid.COUNTRY_NAME, Printable, "CZ") };

        // Seal subjects run organization, then address if given, then common name and country.
        Is(new Q_ES("ACME seal", organization, "CZ").ToX509NameCollection(), organizationNames.Concat(tail).ToArray());
        Is(new PublicNonPersonalCertificateWithOrganization("ACME seal", organization, "CZ").ToX509NameCollection(),
            organizationNames.Concat(tail).ToArray());
        // Only this PSD2 variant takes an address, placed between organization and common name.
        Is(new Q_ES_PSD2("ACME seal", organization, "CZ", Address()).ToX509NameCollection(),
            organizationNames.Concat(AddressNames).Concat(tail).ToArray());
    }

    [Fact]
    public void WebsiteSubjectPutsOrganizationIdentifierBeforeCommonName()
    {
        (string, DataType, string)[] head =
        {
            (Oid.COUNTRY_NAME, Printable, "CZ"), (Oid.STATE_OR_PROVINCE_NAME, Utf8, "Hlavní město Praha"),
            (Oid.LOCALITY_NAME, Utf8, "Praha 1"), (Oid.POSTAL_CODE, Utf8, "11000"),
            (Oid.STREET_ADDRESS, Utf8, "Hlavní 1"), (Oid.ORGANIZATION_NAME, Utf8, "ACME a.s."),
            (Oid.BUSINESS_CATEGORY, Utf8, BusinessCategory.PRIVATE_ORGANIZATION),
            (Oid.JURISDICTION_COUNTRY_NAME, Printable, "CZ"), (Oid.SERIAL_NUMBER, Printable, "12345678")
        };
        var commonName = (Oid.COMMON_NAME, Utf8, "www.acme.cz");

        // Address attributes here run state, locality, postal code, street, the reverse of the
        // personal order. Business category, jurisdiction country and the PrintableString serial
        // number sit between organization and common name.
        Is(new QWAC("www.acme.cz", "ACME a.s.", BusinessCategory.PRIVATE_ORGANIZATION, "12345678", "CZ", Address(), "CZ")
            .ToX509NameCollection(), head.Append(commonName).ToArray());
        // The third argument becomes an organization identifier placed just before the common
        // name.
        Is(new QWAC_PSD2("www.acme.cz", "ACME a.s.", "PSDCZ-CNB-1", BusinessCategory.PRIVATE_ORGANIZATION, "12345678",
                "CZ", Address(), "CZ").ToX509NameCollection(),
            head.Append((Oid.ORGANIZATION_IDENTIFIER, Utf8, "PSDCZ-CNB-1")).Append(commonName).ToArray());
    }

    [Fact]
    public void SslSubjectRunsFromCountryToCommonName()
    {
        // A domain-only profile yields just the common name. The OV form adds country, address and
        // organization before it, in the website order without the business fields.
        Is(new SSL_DV("acme.cz").ToX509NameCollection(), (Oid.COMMON_NAME, Utf8, "acme.cz"));
        Is(new SSL_OV("acme.cz", "CZ", "ACME a.s.", Address()).ToX509NameCollection(),
            (Oid.COUNTRY_NAME, Printable, "CZ"), (Oid.STATE_OR_PROVINCE_NAME, Utf8, "Hlavní město Praha"),
            (Oid.LOCALITY_NAME, Utf8, "Praha 1"), (Oid.POSTAL_CODE, Utf8, "11000"),
            (Oid.STREET_ADDRESS, Utf8, "Hlavní 1"), (Oid.ORGANIZATION_NAME, Utf8, "ACME a.s."),
            (Oid.COMMON_NAME, Utf8, "acme.cz"));
    }

    [Fact]
    public void NullOrEmptyValuesGiveNoAttribute()
    {
        // Converting an empty or null string gives no name object at all.
        Assert.Null((CommonName)"");
        Assert.Null((SerialNumber)(string)null);

        var names = new X509NameCollection();
        // AddIfNotNull skips both a null name and a name whose value is null.
        names.AddIfNotNull(null);
        names.AddIfNotNull(new Title(null));
        Assert.Empty(names);

        // Empty and null address parts are dropped, leaving only street and state.
        Is(new Address("Hlavní 1", "", null, "Praha").ToX509NameCollection(),
            (Oid.STREET_ADDRESS, Utf8, "Hlavní 1"), (Oid.STATE_OR_PROVINCE_NAME, Utf8, "Praha"));
        // Null or empty degrees leave no stray spaces in the common name. Empty, null or blank ID,
        // initials and generation values add nothing.
        Is(new PublicPersonalCertificate(new Person(null, "", "Jan", "Novák", "CZ", "", null, " ", null)).ToX509NameCollection(),
            (Oid.COMMON_NAME, Utf8, "Jan Novák"), (Oid.GIVEN_NAME, Utf8, "Jan"), (Oid.SURNAME, Utf8, "Novák"),
            (Oid.COUNTRY_NAME, Printable, "CZ"));
    }

    [Fact]
    public void NamesAreEqualOnlyWhenOidValueAndTypeMatch()
    {
        // CountryName carries PrintableString, so equality needs the same OID, value and string
        // type. Comparing with null returns false.
        var name = new CountryName("CZ");
        Assert.True(name.Equals(new X509Name(Oid.COUNTRY_NAME, "CZ", DataType.PRINTABLESTRING)));
        Assert.False(name.Equals(new X509Name(Oid.COUNTRY_NAME, "CZ", DataType.UTF8STRING)));
        Assert.False(name.Equals(new X509Name(Oid.JURISDICTION_COUNTRY_NAME, "CZ", DataType.PRINTABLESTRING)));
        Assert.False(name.Equals(new CountryName("SK")));
        Assert.False(name.Equals(null));
    }
}
