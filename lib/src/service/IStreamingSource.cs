/*
 * Contract for a source where callers register and remove a StreamingFilter under a string id,
 * request data with an opaque state object, and read connection info.
 */
using lib.info;
using lib.streaming;

namespace lib.service
{
	/// <summary>
	/// IBroadcastCentre and IQueueManager both extend this contract; removeFilter hands back the
	/// filter it removed.
	/// </summary>
	public interface IStreamingSource
	{
		//--------------------------------------------------------
		void setFilter(string a_id, StreamingFilter a_filter);

		//--------------------------------------------------------
		void requestStreamingData(string a_id, object a_state);

		//--------------------------------------------------------
		StreamingFilter removeFilter(string a_id);

		//--------------------------------------------------------
		IPConnectionInfo getConnectionInfo();
	}
}
