namespace lib.util
{
	/// <summary>
	/// Description of StreamDirection.
	/// </summary>
	public enum StreamDirection
	{
		Read,
		Write
	}
}
