/*
 * Holds a named four-part version. setVersion parses a dotted string into the four numbers,
 * getVersionNo rebuilds the first one to four parts joined by an encoded separator, and ToString
 * formats the name and all four numbers with an encoded composite format.
 */
using System;
using lib.lang;

namespace lib.info
{
	[Serializable]
	public class AppVersionInfo
	{
		public String name;
		public int majorVersion;
		public int minorVersion;
		public int buildVersion;
		public int revisionVersion;

		public AppVersionInfo()
		{			
		}

		/// <summary>
		/// Needs at least four parts, each parsed with Convert.ToInt32. Fewer parts throw
		/// IndexOutOfRangeException and extra parts are ignored. A part such as 01 becomes 1, so
		/// the text may not round-trip.
		/// </summary>
		public void setVersion(String a_version)
		{
			String[] v = a_version.Split(new char[] {'.'});
			this.majorVersion = Convert.ToInt32(v[0]);
			this.minorVersion = Convert.ToInt32(v[1]);
			this.buildVersion = Convert.ToInt32(v[2]);
			this.revisionVersion = Convert.ToInt32(v[3]);
		}

        /// <summary>
        /// Example: with 1, 9, 0 and 1, level 2 gives 1, separator, 9. Levels above 4 act as 4,
        /// levels below 1 give an empty string, and the overload without a level uses 3.
        /// </summary>
        public String getVersionNo(int a_level)
		{
			String version = "";
			if (a_level>=1)  version = version+this.majorVersion;
			if (a_level>=2)  version = version+EncodedString.Decode("LgA=")+this.minorVersion;
			if (a_level>=3)  version = version+EncodedString.Decode("LgA=")+this.buildVersion;
			if (a_level>=4)  version = version+EncodedString.Decode("LgA=")+this.revisionVersion;
			return version;
		}
        
        public String getVersionNo()
		{
			return getVersionNo(3);
		}

        public override String ToString()
        {
            return String.Format(
                EncodedString.Decode("ewAwAH0AIAB7ADEAfQAuAHsAMgB9AC4AewAzAH0ALgB7ADQAfQA=")
                , this.name, this.majorVersion, this.minorVersion, this.buildVersion, this.revisionVersion);
        }
    }
}
