using System;

namespace lib.streaming
{
	/// <summary>
	/// MessageFormatMethod
	/// </summary>
	public enum MessageFormatMethod
	{
		String = 0,
		Binary = 1
	}
}
