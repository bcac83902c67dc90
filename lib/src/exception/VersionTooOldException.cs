/*
 * AppException with a fixed encoded resource key and three values: the library name, the server
 * version number and the client version number, in that order, which Message and
 * getLocalizedExceptionMessage pass on.
 */
using System;
using System.Runtime.Serialization;
using lib.lang;

namespace lib.exception
{
	[Serializable]
	public class VersionTooOldException : AppException
	{
		public VersionTooOldException(string a_lib_name,string a_server_version_no,string a_client_version_no)
            : base(EncodedString.Decode("RQByAHIAbwByAC4AVgBlAHIAcwBpAG8AbgBUAG8AbwBPAGwAZAA="), new string[] { a_lib_name, a_server_version_no, a_client_version_no })
        {
		}

		protected VersionTooOldException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
