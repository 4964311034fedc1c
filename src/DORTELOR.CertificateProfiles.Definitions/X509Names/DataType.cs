/*
 * ASN.1 universal tag numbers that pick how an X509Name value is encoded; Person uses UTF8STRING
 * for initials and generation qualifier. Tags without a member, such as 11, cannot be chosen.
 */
namespace DORTELOR.CertificateProfiles.Definitions.X509Names;

public enum DataType
{
    EOC = 0,
    BOOLEAN = 1,
    INTEGER = 2,
    BIT_STRING = 3,
    OCTET_STRING = 4,
    NULL = 5,
    OBJECT = 6,
    OBJECT_DESCRIPTOR = 7,
    EXTERNAL = 8,
    REAL = 9,
    ENUMERATED = 10,
    UTF8STRING = 12,
    SEQUENCE = 16,
    SET = 17,
    NUMERICSTRING = 18,
    PRINTABLESTRING = 19,
    TELETEXSTRING = 20,
    VIDEOTEXSTRING = 21,
    IA5STRING = 22,
    UTCTIME = 23,
    GENERALIZEDTIME = 24,
    GRAPHICSTRING = 25,
    VISIBLESTRING = 26,
    GENERALSTRING = 27,
    UNIVERSALSTRING = 28,
    BMPSTRING = 30,
}
