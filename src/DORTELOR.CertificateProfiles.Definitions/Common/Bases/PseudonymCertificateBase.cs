/*
 * Base for pseudonym certificate subjects: the string and partly typed constructors chain down to
 * the fully typed one, which fixes the common name from the pseudonym. ToX509NameCollection emits
 * any address first, then pseudonym, common name, country and ID card info, skipping null entries.
 */
using DORTELOR.CertificateProfiles.Definitions.X509Names;

namespace DORTELOR.CertificateProfiles.Definitions.Common.Bases;

public abstract class PseudonymCertificateBase
{
    public PseudonymCertificateBase(string pseudonym, string countryName, string idCardInfo) 
        : this((Pseudonym)pseudonym, countryName, idCardInfo) =>
        IdCardInfo = idCardInfo;

    /// <summary>
    /// The country and ID card strings convert implicitly to their typed forms; the address is
    /// null, so no address attributes are emitted.
    /// </summary>
    public PseudonymCertificateBase(Pseudonym pseudonym, string countryName, string idCardInfo)
        : this(pseudonym, countryName, idCardInfo, null!) { }

    public PseudonymCertificateBase(Pseudonym pseudonym, CountryName countryName,
        SerialNumber idCardInfo, Address address)
    {
        Pseudonym = pseudonym;
        CountryName = countryName;
        IdCardInfo = idCardInfo;
        Address = address;
        // Appends " - PSEUDONYM" unless it is already there: "Alpha" becomes "Alpha - PSEUDONYM",
        // and that value stays as is; a null pseudonym throws here.
        CommonName = Pseudonym.Data.AsSpan().EndsWith(" - PSEUDONYM") ?
            Pseudonym.Data : $"{Pseudonym.Data} - PSEUDONYM";
    }

    public Address Address { get; set; }
    public Pseudonym Pseudonym { get; init; }
    public CommonName CommonName { get; }
    public CountryName CountryName { get; init; }
    public SerialNumber IdCardInfo { get; init; }



    public virtual X509NameCollection ToX509NameCollection()
    {
        var collection = new X509NameCollection();
        if (Address != null) { collection.AddRange(Address.ToX509NameCollection()); }
        collection.AddIfNotNull(Pseudonym);
        collection.AddIfNotNull(CommonName);
        collection.AddIfNotNull(CountryName);
        collection.AddIfNotNull(IdCardInfo);
        return collection;
    }
}
