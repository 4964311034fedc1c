using DORTELOR.CertificateProfiles.Definitions.X509Names;

namespace DORTELOR.CertificateProfiles.Definitions.Tests;

internal static class Subject
{
    public const DataType Utf8 = DataType.UTF8STRING;
    public const DataType Printable = DataType.PRINTABLESTRING;

    /// <summary>
    /// Asserts the whole ordered list of attributes: OID, string type and value of each.
    /// </summary>
    public static void Is(X509NameCollection names, params (string Oid, DataType Type, string Data)[] expected)
        => Assert.Equal(expected, names.Select(name => (name.OID, name.Type, name.Data)));
}
