/*
 * Subject for a domain-validated TLS certificate, emitting the country and then the common name,
 * each skipped when null.
 */
using DORTELOR.CertificateProfiles.Definitions.X509Names;

namespace DORTELOR.CertificateProfiles.Definitions.KC.SSL;

public class SSL_DV
{
    /// <summary>
    /// The country stays null, so the collection holds only the common name.
    /// </summary>
    public SSL_DV(CommonName commonName) : this(commonName, null!) { }


    public SSL_DV(CommonName commonName, CountryName countryName)
    {
        CommonName = commonName;
        CountryName = countryName;
    }

    public CommonName CommonName { get; set; }
    public CountryName CountryName { get; set; }

    public virtual X509NameCollection ToX509NameCollection()
    {
        var collection = new X509NameCollection();
        collection.AddIfNotNull(CountryName);
        collection.AddIfNotNull(CommonName);
        return collection;
    }
}
