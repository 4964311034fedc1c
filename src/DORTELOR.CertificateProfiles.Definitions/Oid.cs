/*
 * Gathers dotted object identifier strings as constants, so name classes and profiles use a symbol
 * instead of a literal. X509Name.Equals compares OID strings exactly, so editing a value changes
 * which names count as equal. Each value is const and is copied into compiled callers, so a change
 * reaches other assemblies only when they are rebuilt.
 */
namespace DORTELOR.CertificateProfiles.Definitions
{
    public class Oid
    {
        /// <summary>
        /// Directory attribute types under the 2.5.4 arc. Each X509Name subclass passes one of
        /// these to its base; for example, CommonName passes COMMON_NAME.
        /// </summary>
        public const string GIVEN_NAME                            = "2.5.4.42";
        public const string SURNAME                               = "2.5.4.4";
        public const string TITLE                                 = "2.5.4.12";
        public const string ORGANIZATION_NAME                     = "2.5.4.10";
        public const string ORGANIZATION_UNIT_NAME                = "2.5.4.11";
        public const string ORGANIZATION_IDENTIFIER               = "2.5.4.97";
        public const string COUNTRY_NAME                          = "2.5.4.6";
        public const string SERIAL_NUMBER                         = "2.5.4.5";
        public const string COMMON_NAME                           = "2.5.4.3";
        public const string LOCALITY_NAME                         = "2.5.4.7";
        public const string STATE_OR_PROVINCE_NAME                = "2.5.4.8";
        public const string STREET_ADDRESS                        = "2.5.4.9";
        public const string POSTAL_CODE                           = "2.5.4.17";
        public const string PSEUDONYM                             = "2.5.4.65";
        public const string INITIALS                              = "2.5.4.43";
        public const string GENERATION_QUALIFIER                  = "2.5.4.44";
        public const string BUSINESS_CATEGORY                     = "2.5.4.15";
        /// <summary>
        /// Jurisdiction attributes used by the three Jurisdiction name classes. They lie outside
        /// the 2.5.4 arc but are used in the same way.
        /// </summary>
        public const string JURISDICTION_COUNTRY_NAME             = "1.3.6.1.4.1.311.60.2.1.3";
        public const string JURISDICTION_STATE_OR_PROVINCE_NAME   = "1.3.6.1.4.1.311.60.2.1.2";
        public const string JURISDICTION_LOCALITY_NAME            = "1.3.6.1.4.1.311.60.2.1.1";
        /// <summary>
        /// Extended key usage purposes, which name what a key may be used for rather than a subject
        /// attribute.
        /// </summary>
        public const string EMAIL_PROTECTION                      = "1.3.6.1.5.5.7.3.4";
        public const string DOCUMENT_SIGNING                      = "1.3.6.1.4.1.311.10.3.12";
        public const string CLIENT_AUTH                           = "1.3.6.1.5.5.7.3.2";
        /// <summary>
        /// Elliptic-curve identifiers, kept under their lower-case names.
        /// </summary>
        public const string prime256v1                            = "1.2.840.10045.3.1.7";
        public const string ansip384r1                            = "1.3.132.0.34";
        public const string ansip521r1                            = "1.3.132.0.35";
        /// <summary>
        /// Hash algorithm identifiers for SHA-256, SHA-384 and SHA-512.
        /// </summary>
        public const string SHA_256                               = "2.16.840.1.101.3.4.2.1";
        public const string SHA_384                               = "2.16.840.1.101.3.4.2.2";
        public const string SHA_512                               = "2.16.840.1.101.3.4.2.3";        
    }
}
