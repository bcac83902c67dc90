/*
 * AppException subtype with no added behavior, so handlers can tell warnings apart by type. Every
 * constructor forwards to AppException, including the deserializing one, which restores the key
 * and values.
 */
using System;
using System.Runtime.Serialization;

namespace lib.exception
{
    [Serializable]
    public class AppWarningException : AppException
    {
        public AppWarningException(String a_reskey)
            : base(a_reskey)
        {

        }

        public AppWarningException(String a_reskey, params String[] a_values)
            : base(a_reskey, a_values)
        {
        }

        protected AppWarningException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
