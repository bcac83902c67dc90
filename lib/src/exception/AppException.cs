/*
 * Application exception identified by a resource key and optional string values. The base message
 * is the key alone, while the overridden Message appends each value after an encoded separator.
 * getLocalizedExceptionMessage passes the language, key and values to Library.msg. Serialization
 * saves and restores the key and values under encoded names, so GetObjectData and the protected
 * constructor must keep those names equal.
 */
using System;
using System.Runtime.Serialization;
using System.Text;
using lib.lang;

namespace lib.exception
{
    [Serializable]
    public class AppException : ApplicationException, ISerializable
    {
        String reskey;
        string[] values;

        public AppException(String a_reskey)
            : base(a_reskey)
        {
            this.reskey = a_reskey;
        }

        public AppException(String a_reskey, params String[] a_values)
            : base(a_reskey)
        {
            this.reskey = a_reskey;
            this.values = a_values;
        }

        protected AppException(SerializationInfo info, StreamingContext context) : base(info, context) 
        {
            reskey = info.GetString(EncodedString.Decode("cgBlAHMAawBlAHkA"));
            values = (String[])info.GetValue(EncodedString.Decode("dgBhAGwAdQBlAHMA"), typeof( String [] ));
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context) 
        {
            base.GetObjectData(info, context);
            info.AddValue(EncodedString.Decode("cgBlAHMAawBlAHkA"), reskey);
            info.AddValue(EncodedString.Decode("dgBhAGwAdQBlAHMA"), values);
        }

        public String getReskey()
        {
            return this.reskey;
        }

        public String[] getValues()
        {
            return this.values;
        }

        public virtual String getLocalizedExceptionMessage(String a_language)
        {
            return lib.util.Library.msg(a_language, this.reskey, this.values);
        }

        /// <summary>
        /// Example: key K with values a and b gives K, separator, a, separator, b. With no values
        /// array, or an empty one, the key comes back alone.
        /// </summary>
        public override string Message
        {
            get
            {
                if (values == null)
                {
                    return reskey;
                }
                else
                {
                    StringBuilder sb = new StringBuilder();
                    sb.Append(reskey);
                    foreach (String value in values)
                    {
                        sb.Append(EncodedString.Decode("LAA=")).Append(value);
                    }
                    return sb.ToString();
                }
            }
        }
    }
}
