/*
 * Extends IStreamingSource with two send methods, each taking one StreamingMessage to send.
 */
using lib.streaming;

namespace lib.service
{
	public interface IBroadcastCentre : IStreamingSource
	{
		//--------------------------------------------------------
		void sendMsg(StreamingMessage a_obj);

		//--------------------------------------------------------
		void sendMsgToAllSite(StreamingMessage a_obj);

	}
}
