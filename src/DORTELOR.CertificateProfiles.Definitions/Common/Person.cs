/*
 * Models a natural person for a certificate subject. Constructors take typed attribute values or
 * plain strings. ToX509NameCollection emits the name, country and ID attributes, followed by the
 * optional initials and generation qualifier. AsCommonName joins degrees and names into the common
 * name that PersonalCertificateBase uses. The degrees feed only the common name and are not
 * emitted as attributes.
 */
using DORTELOR.CertificateProfiles.Definitions.X509Names;

namespace DORTELOR.CertificateProfiles.Definitions.Common;

public class Person
{
    public Person(GiveName firstName, Surname lastName, CountryName country)
    {
        FirstName = firstName;
        LastName = lastName;
        Country = country;
    }

    /// <summary>
    /// Chains to the three-argument constructor first, then adds the ID card info.
    /// </summary>
    public Person(GiveName firstName, Surname lastName, 
        CountryName country, SerialNumber idCardInfo) : 
        this(firstName, lastName, country) => IdCardInfo = idCardInfo;

    public Person(
        string degreeBeforeName,
        string degreeAfterName,
        GiveName firstName,
        Surname lastName,
        CountryName country,
        SerialNumber idCardInfo,
        SerialNumber secondaryIdCardInfo,
        string initials,
        string generationSpecs)
    {
        DegreeBeforeName = degreeBeforeName;
        DegreeAfterName = degreeAfterName;
        FirstName = firstName;
        LastName = lastName;
        Country = country;
        IdCardInfo = idCardInfo;
        SecondaryIdCardInfo = secondaryIdCardInfo;
        Initials = initials;
        GenerationSpecs = generationSpecs;
    }
    /// <summary>
    /// Plain strings convert implicitly to the typed name, country and serial number values; the
    /// secondary ID, initials and generation qualifier stay null.
    /// </summary>
    public Person(
        string degreeBeforeName,
        string degreeAfterName,
        string firstName,
        string lastName,
        string country,
        string idCardInfo)
    {
        DegreeBeforeName = degreeBeforeName;
        DegreeAfterName = degreeAfterName;
        FirstName = firstName;
        LastName = lastName;
        Country = country;
        IdCardInfo = idCardInfo;
    }



    /// <summary>
    /// 2.5.4.12
    /// Titul/titulky před jménem osoby
    /// e.g. Ing. , Mgr.
    /// </summary>
    public string DegreeBeforeName { get; set; }

    /// <summary>
    /// 2.5.4.12
    /// Titul/titulky za jménem osoby
    /// e.g. MBA.
    /// </summary>
    public string DegreeAfterName { get; set; }

    /// <summary>
    /// 2.5.4.42
    /// Givenname
    /// </summary>
    public GiveName FirstName { get; init; }

    /// <summary>
    /// 2.5.4.4
    /// Surname
    /// </summary>
    public Surname LastName { get; init; }

    /// <summary>
    /// 2.5.4.6
    /// </summary>
    public CountryName Country { get; init; }

    /// <summary>
    /// 2.5.4.5
    /// </summary>
    public SerialNumber IdCardInfo { get; set; }

    /// <summary>
    /// 2.5.4.5
    /// Additional Id Card Info
    /// </summary>
    public SerialNumber SecondaryIdCardInfo { get; set; }

    /// <summary>
    /// 2.5.4.43
    /// </summary>
    public string Initials { get; set; }

    /// <summary>
    /// 2.5.4.44
    /// </summary>
    public string GenerationSpecs { get; set; }

    public X509NameCollection ToX509NameCollection()
    {
        var collection = new X509NameCollection();
        // Typed attributes are skipped when null, in the order given name, surname, country, ID,
        // secondary ID.
        collection.AddIfNotNull(FirstName);
        collection.AddIfNotNull(LastName);
        collection.AddIfNotNull(Country);
        collection.AddIfNotNull(IdCardInfo);
        collection.AddIfNotNull(SecondaryIdCardInfo);

        // Initials and generation qualifier are plain strings, so they are wrapped here as
        // UTF8String attributes and dropped when null, empty or whitespace.
        if (!string.IsNullOrWhiteSpace(Initials))
        {
            collection.Add(new X509Name(Oid.INITIALS, Initials, DataType.UTF8STRING));
        }

        if (!string.IsNullOrWhiteSpace(GenerationSpecs))
        {
            collection.Add(new X509Name(Oid.GENERATION_QUALIFIER, GenerationSpecs, DataType.UTF8STRING));
        }

        return collection;
    }


    /// <summary>
    /// Only the ends are trimmed: degrees "Ing." and null with names "A" and "B" give "Ing. A B "
    /// and then "Ing. A B". An empty degree before the name only adds a leading space, which Trim
    /// removes. A null FirstName or LastName throws.
    /// </summary>
    public CommonName AsCommonName()
        => $"{DegreeBeforeName} {FirstName.Data} {LastName.Data} {DegreeAfterName}".Trim();
}
