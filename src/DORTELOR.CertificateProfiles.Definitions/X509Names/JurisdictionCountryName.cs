/*
 * Sealed jurisdiction country attribute, encoded as PrintableString like CountryName. A null or
 * empty string converts implicitly to null.
 */
namespace DORTELOR.CertificateProfiles.Definitions.X509Names
{
    public sealed class JurisdictionCountryName : X509Name
    {
        public JurisdictionCountryName(string data) : base(Oid.JURISDICTION_COUNTRY_NAME, data, DataType.PRINTABLESTRING) { }

        public static implicit operator JurisdictionCountryName(string data)
        {
            if (string.IsNullOrEmpty(data)) return null;
            return new JurisdictionCountryName(data);
        }
    }
}
