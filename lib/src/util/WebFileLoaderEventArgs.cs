/*
 * Event arguments carrying one public log message string, set by the constructor.
 */
using System;

namespace lib.util
{
	public class WebFileLoaderEventArgs : EventArgs 
	{
		//=== instance vars
		public string logMessage;

		//--------------------------------------------------------
		public WebFileLoaderEventArgs(string a_msg)
		{
			logMessage = a_msg;
		}
	}
}
