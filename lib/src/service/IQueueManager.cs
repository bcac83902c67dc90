/*
 * Extends IStreamingSource with queues named by a string type that accept and remove arbitrary
 * objects. Distribution filters are registered per id and queue type, carry a ready flag, and can
 * be listed per queue type when ready.
 */
using System;
using System.Collections;

using lib.queue;
using lib.streaming;

namespace lib.service
{
	/// <summary>Summary description for IQueueManager.</summary>
	public interface IQueueManager : IStreamingSource
	{
 		void setDistributionFilter(string a_id, string a_queue_type, DistributionFilter a_filter, bool a_ready);

		//--------------------------------------------------------
		void setReady(string a_id, bool a_ready);

		//--------------------------------------------------------
		void queueMessage(string a_queue_type, Object a_obj);

		//--------------------------------------------------------
		void removeQueuedMessage(string a_queue_type, Object a_obj);

		//--------------------------------------------------------
		IList getReadyDistributionFilters(string a_queue_type);
	}
}
