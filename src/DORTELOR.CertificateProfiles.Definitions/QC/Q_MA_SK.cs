/*
 * Builds a subject from a MandataryPerson, that person's employer and a Mandator. The constructor
 * computes the common name once with GetCommonName, which shortens the first and last names until
 * the text fits CommonNameMaxLength. ToX509NameCollection lists the common name, the person's
 * names, the employer's names and, unless the flag forbids it, the mandator's names.
 */
using Mandat = DORTELOR.CertificateProfiles.Definitions.Common.Mandat;
using DORTELOR.CertificateProfiles.Definitions.X509Names;

namespace DORTELOR.CertificateProfiles.Definitions.QC
{
    public class Q_MA_SK
    {
        /// <summary>
        /// Set once by the constructor. It changes what MandataryPerson emits and decides whether
        /// Mandator appears at all.
        /// </summary>
        private readonly bool _mandatorMustNotBeInSubject;
        public Q_MA_SK(Mandat.MandataryPersonData mandataryPerson, Mandat.MandataryPersonEmployerData mandataryPersonEmployer, Mandat.MandatorData mandator, bool mandatorMustNotBeInSubject)
        {
            MandataryPerson = mandataryPerson;
            MandataryPersonEmployer = mandataryPersonEmployer;
            Mandator = mandator;
            _mandatorMustNotBeInSubject = mandatorMustNotBeInSubject;

            // MandataryPerson and its FirstName and LastName must be non-null. CommonName is fixed
            // here and is not recomputed if the limit or the person changes later.
            CommonName = GetCommonName(MandataryPerson.FirstName.Data, MandataryPerson.LastName.Data, MandataryPerson.Permission);
        }

        /// <summary>
        /// Static and writable, so a change affects every instance built afterwards in the process.
        /// </summary>
        public static uint CommonNameMaxLength { get; set; } = 64; // RFC - https://www.ietf.org/rfc/rfc3280.txt

        public static string GetCommonName(string firstName, string lastName, string permission)
        {
            string fName = firstName;
            string lName = lastName;
            string commonName = BuildCn(fName, lName);
            // Length counts UTF-16 chars, so Á counts as one. With a limit of 25 and the values
            // Jonathan, Smith and X, the first text has 27 chars. Jonatha. still gives 27, because
            // the dot replaces the cut char. Jonath. gives 26, and Jonat. gives 25, which ends the
            // loop.
            while (commonName.Length > CommonNameMaxLength)
            {
                // Throws only when both names are down to one char and the text is still too long,
                // for example because of a long permission.
                if (fName.Length <= 1 && lName.Length <= 1 && commonName.Length > CommonNameMaxLength)
                    throw new Q_MA_SK_TruncatedCommonNameTooLongException(
                        $"CommonName is still too long after truncating FirstName and LastName. CommoName value '{commonName}'");

                // The first name is cut down to one char before the surname is touched, and each
                // shortened name gets a trailing dot.
                if (fName.Length > 1)
                    fName = fName[..^1]; // zmenséi meno o jeden znak
                else if (lName.Length > 1)
                    lName = lName[..^1]; // zmenši priezvisko o jeden znak

                commonName = BuildCn(fName.Length < firstName.Length ? fName + "." : fName, lName.Length < lastName.Length ? lName + "." : lName); // dalsi pokus
            }

            return commonName;

            string BuildCn(string fn, string sn)
            {
                return $"{fn} {sn} OPRÁVNENIE {permission}";
            } //"%MENO% %PRIEZVISKO% OPRÁVNENIE %PERMISSION%"
        }

        public CommonName CommonName { get; private set; }
        public Mandat.MandataryPersonData MandataryPerson { get; init; }
        public Mandat.MandataryPersonEmployerData MandataryPersonEmployer { get; init; }
        public Mandat.MandatorData Mandator { get; init; }

        public virtual X509NameCollection ToX509NameCollection()
        {
            var names = new X509NameCollection
            {
                //0. Common Name
                CommonName
            };

            //Mandataty data
            //1. DataBox package 504 - Mandator, second data set
            //2. DataBox package 501 - Public employee, first set
            names.AddRange(MandataryPerson.ToX509NameCollection(_mandatorMustNotBeInSubject)); //2.
            names.AddRange(MandataryPersonEmployer.ToX509NameCollection()); //1.

            // The same flag passed to MandataryPerson above also keeps the mandator's names out of
            // the list.
            if (!_mandatorMustNotBeInSubject)
            {
                //Mandator
                names.AddRange(Mandator.ToX509NameCollection());
            }

            return names;
        }
    }
}
