/*
 * Event data carrying one exception in a public field set by the constructor.
 */
using System;

namespace lib.events
{
	public class ExceptionEventArgs : EventArgs
	{
		public Exception exception;

		public ExceptionEventArgs(Exception ex)
		{
			exception = ex;
		}
	}
}
