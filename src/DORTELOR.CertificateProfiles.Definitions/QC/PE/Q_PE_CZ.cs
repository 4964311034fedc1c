/*
 * Forwards a person and an optional address to PersonalCertificateBase, and passes a null address
 * when only a person is given.
 */
using DORTELOR.CertificateProfiles.Definitions.Common;
using DORTELOR.CertificateProfiles.Definitions.Common.Bases;

namespace DORTELOR.CertificateProfiles.Definitions.QC.PE
{
    public class Q_PE_CZ : PersonalCertificateBase
    {
        public Q_PE_CZ(Person person) : this(person, null){ }
        public Q_PE_CZ(Person person, Address address) : base(address, person) { }
    }
}
