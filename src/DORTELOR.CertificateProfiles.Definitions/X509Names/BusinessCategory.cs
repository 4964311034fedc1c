/*
 * Business category attribute, encoded as UTF8String. The implicit conversion turns null or empty
 * text into null.
 */
using System;

namespace DORTELOR.CertificateProfiles.Definitions.X509Names
{
    public class BusinessCategory : X509Name
    {
        /// <summary>
        /// Common values for Data. Nothing here restricts Data to these values.
        /// </summary>
        public const string PRIVATE_ORGANIZATION = "Private Organization";
        public const string GOVERNMENT_ENTITY = "Government Entity";
        public const string BUSINESS_ENTITY = "Business Entity";
        public const string NON_COMMERCIAL_ENTITY = "Non-Commercial Entity";

        public BusinessCategory(string data) : base(Oid.BUSINESS_CATEGORY, data, DataType.UTF8STRING) { }

        public static implicit operator BusinessCategory(string data)
        {
            if (String.IsNullOrEmpty(data)) return null;
            return new BusinessCategory(data);
        }
    }
}
