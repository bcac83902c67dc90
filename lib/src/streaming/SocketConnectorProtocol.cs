namespace lib.streaming
{
	/// <summary>Summary description for SocketConnectorProtocol.</summary>
	public enum SocketConnectorProtocol
	{
		Tcp  = 0,
		Udp = 1,
		UdpBoardcast = 2
	}
}
