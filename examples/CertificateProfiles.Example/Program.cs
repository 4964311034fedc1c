// Prints the subject of a Czech qualified personal certificate (Q_PE_CZ) built from the command
// line, one attribute a line: OID, string type, value.
using DORTELOR.CertificateProfiles.Definitions.Common;
using DORTELOR.CertificateProfiles.Definitions.QC.PE;

if (args.Length != 6)
{
    Console.Error.WriteLine("usage: <degree before> <degree after> <first name> <last name> <country> <ID card>");
    return 1;
}

var person = new Person(args[0], args[1], args[2], args[3], args[4], args[5]);
foreach (var name in new Q_PE_CZ(person).ToX509NameCollection())
{
    Console.WriteLine($"{name.OID} {name.Type} {name.Data}");
}
return 0;
