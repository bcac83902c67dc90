/*
 * Enumerates four value kinds with fixed integer codes zero to three.
 */
using System;

namespace lib.info
{
	public enum DataType 
	{
		String = 0,
		Number = 1,
		DateTime = 2,
		Boolean = 3
	}
}
