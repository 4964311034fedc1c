/*
 * One subject attribute: an OID, its text and a DataType encoding. The parameterless constructor
 * lets object initializers set the init-only OID and Type.
 */
namespace DORTELOR.CertificateProfiles.Definitions.X509Names
{
    public class X509Name
    {
        public X509Name(){}

        public X509Name(string oid, string data, DataType type)
        {
            OID = oid;
            Data = data;
            Type = type;
        }

        public string OID { get; init; }
        public string Data { get; set; }
        public DataType Type { get; init; }

        public override bool Equals(object obj)
        {
            // Value equality on OID, Data and Type. A subclass instance equals a plain X509Name
            // that has the same three values.
            if (obj == null || !(obj is X509Name)) return false;
            var right = (X509Name) obj;
            if (OID != right.OID) return false;
            if (Data != right.Data) return false;
            if (Type != right.Type) return false;
            return true;
        }
    }
}
