using lib.remote;

namespace lib.service
{
	/// <summary>Summary description for INamingService.</summary>
	public interface INamingService
	{
		//--------------------------------------------------------
		RemoteInfo getServiceInfo(string a_name);

		//--------------------------------------------------------
		void registerServiceInfo(RemoteInfo a_info);
	}
}
