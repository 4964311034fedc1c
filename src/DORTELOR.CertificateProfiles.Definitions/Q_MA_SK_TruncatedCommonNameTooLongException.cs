/*
 * Exception for a Q_MA_SK common name that is still longer than CommonNameMaxLength after both
 * names are cut to one char. The four constructors only pass their arguments to Exception.
 */
using System;
using System.Runtime.Serialization;

namespace DORTELOR.CertificateProfiles.Definitions
{
    public sealed class Q_MA_SK_TruncatedCommonNameTooLongException : Exception
    {
        public Q_MA_SK_TruncatedCommonNameTooLongException()
        { }

        public Q_MA_SK_TruncatedCommonNameTooLongException(string message) : base(message)
        { }

        public Q_MA_SK_TruncatedCommonNameTooLongException(SerializationInfo info, StreamingContext context) : base(info, context)
        { }

        public Q_MA_SK_TruncatedCommonNameTooLongException(string message, Exception innerException) : base(message, innerException)
        { }
    }
}
