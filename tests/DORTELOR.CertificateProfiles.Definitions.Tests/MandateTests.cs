/*
 * Checks the subject built by Q_MA_SK. The mandatary and employer attributes come first. The
 * mandator's three attributes follow, each value prefixed "MANDANT ", unless the constructor flag
 * leaves them out. It also checks how GetCommonName shortens names to fit the static
 * CommonNameMaxLength.
 */
using DORTELOR.CertificateProfiles.Definitions.Common.Mandat;
using DORTELOR.CertificateProfiles.Definitions.QC;
using DORTELOR.CertificateProfiles.Definitions.X509Names;
using static DORTELOR.CertificateProfiles.Definitions.Tests.Subject;

namespace DORTELOR.CertificateProfiles.Definitions.Tests;

/// <summary>
/// Every test that reads or changes the static Q_MA_SK.CommonNameMaxLength is in this class, so
/// none of them runs in parallel with another.
/// </summary>
public class MandateTests
{
    private static Q_MA_SK Mandate(bool mandatorMustNotBeInSubject) => new(
        new MandataryPersonData("Anna", "Nováková", "PODPIS", "IDCSK-1", "SK"),
        new MandataryPersonEmployerData("Úrad", "NTRSK-1",
            new List<OrganizationUnitName> { "Odbor IT" }, new List<Title> { "referent" }),
        new MandatorData("Mesto", "NTRSK-2"),
        mandatorMustNotBeInSubject);

    /// <summary>
    /// This is the shared head of both expected subjects. The common name joins the names,
    /// "OPRÁVNENIE" and the role. The employer's identifier appears twice: as organization
    /// identifier and as a second serial number.
    /// </summary>
    private static readonly (string, DataType, string)[] MandataryAndEmployer =
    {
        (Oid.COMMON_NAME, Utf8, "Anna Nováková OPRÁVNENIE PODPIS"), (Oid.GIVEN_NAME, Utf8, "Anna"),
        (Oid.SURNAME, Utf8, "Nováková"), (Oid.COUNTRY_NAME, Printable, "SK"), (Oid.SERIAL_NUMBER, Printable, "IDCSK-1"),
        (Oid.ORGANIZATION_NAME, Utf8, "Úrad"), (Oid.ORGANIZATION_IDENTIFIER, Utf8, "NTRSK-1"),
        (Oid.SERIAL_NUMBER, Printable, "NTRSK-1"), (Oid.ORGANIZATION_UNIT_NAME, Utf8, "Odbor IT"),
        (Oid.TITLE, Utf8, "referent")
    };

    [Fact]
    public void MandateSubjectEndsWithMandator()
        => Is(Mandate(false).ToX509NameCollection(), MandataryAndEmployer.Concat(new (string, DataType, string)[]
        {
            (Oid.ORGANIZATION_NAME, Utf8, "MANDANT Mesto"), (Oid.SERIAL_NUMBER, Printable, "MANDANT NTRSK-2"),
            (Oid.ORGANIZATION_IDENTIFIER, Utf8, "MANDANT NTRSK-2")
        }).ToArray());

    [Fact]
    public void MandatorIsLeftOutWhenItMustNotBeInSubject()
        => Is(Mandate(true).ToX509NameCollection(), MandataryAndEmployer);

    [Fact]
    public void CommonNameIsShortenedToFitOrThrows()
    {
        try
        {
            // The full text "Anna Novak OPRÁVNENIE X" is 23 characters. At 20, both names are cut
            // to "A." and "Nov.". At 22, only the first name becomes "An.". At 15, the
            // 13-character " OPRÁVNENIE X" tail leaves two characters and the call throws.
            Q_MA_SK.CommonNameMaxLength = 20;
            Assert.Equal("A. Nov. OPRÁVNENIE X", Q_MA_SK.GetCommonName("Anna", "Novak", "X"));

            Q_MA_SK.CommonNameMaxLength = 22;
            Assert.Equal("An. Novak OPRÁVNENIE X", Q_MA_SK.GetCommonName("Anna", "Novak", "X"));

            Q_MA_SK.CommonNameMaxLength = 15;
            Assert.Throws<Q_MA_SK_TruncatedCommonNameTooLongException>(() => Q_MA_SK.GetCommonName("Anna", "Novak", "X"));
        }
        finally
        {
            // This is restored in finally even when an assertion fails, so later tests see 64
            // again.
            Q_MA_SK.CommonNameMaxLength = 64;
        }
    }
}
