/*
 * Base for personal certificate subjects: the constructor derives the common name from the person
 * once, and ToX509NameCollection emits that common name first, then the person's attributes, then
 * the address attributes if an address is set.
 */
using DORTELOR.CertificateProfiles.Definitions.X509Names;

namespace DORTELOR.CertificateProfiles.Definitions.Common.Bases;

public abstract class PersonalCertificateBase
{
    protected PersonalCertificateBase(Address address, Person person)
    {
        Address = address;
        Person = person;
        // Computed only here, so a Person replaced later through its init accessor leaves the
        // common name unchanged.
        CommonName = person.AsCommonName();
    }

    protected PersonalCertificateBase(Person person) : this(null!, person) { }

    public Address Address { get; init; }
    public Person Person { get; init; }
    public CommonName CommonName { get; }

    public virtual X509NameCollection ToX509NameCollection()
    {
        var collection = new X509NameCollection();

        collection.AddIfNotNull(CommonName);

        collection.AddRange(Person.ToX509NameCollection());

        if (Address != null)
        {
            collection.AddRange(Address.ToX509NameCollection());
        }

        return collection;
    }
}
