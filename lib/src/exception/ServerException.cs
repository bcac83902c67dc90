/*
 * Carries a server-side exception across serialization as text. The message is copied into the
 * base exception, and the original exception's full ToString, with its type, message and stack
 * trace, is kept as a string rather than as the exception object. GetObjectData and the protected
 * constructor store and read that string under one encoded name, which must stay the same in both.
 */
using System;
using System.Runtime.Serialization;
using lib.lang;

namespace lib.exception
{
    [Serializable]
    public class ServerException : ApplicationException,ISerializable
    {
        private String serverExceptionStackTrace;

        public ServerException(Exception a_server_exception)
            : base(a_server_exception.Message)
        {
            this.serverExceptionStackTrace = a_server_exception.ToString();
        }

        protected ServerException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            serverExceptionStackTrace = info.GetString(EncodedString.Decode("cwBlAHIAdgBlAHIARQB4AGMAZQBwAHQAaQBvAG4AUwB0" +
                "AGEAYwBrAFQAcgBhAGMAZQA="));
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue(EncodedString.Decode("cwBlAHIAdgBlAHIARQB4AGMAZQBwAHQAaQBvAG4AUwB0" +
                "AGEAYwBrAFQAcgBhAGMAZQA="), serverExceptionStackTrace);
        }
        
        public String getServerExceptionStackTrace()
        {
            return serverExceptionStackTrace;
        }
    }
}
