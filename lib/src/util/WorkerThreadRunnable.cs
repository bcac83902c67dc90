/*
 * Runs one dedicated thread that waits for a SeqMessage from the public run overload and invokes
 * its callback. It then processes each message that pool.freeSortKey returns until that returns
 * null. After that it clears its slot and queues itself back with the pool, and it exits once the
 * pool stops running.
 */
using System;
using System.Threading;

namespace lib.util
{
	public class WorkerThreadRunnable 
	{
		private AutoResetEvent readyForRun = new AutoResetEvent(false);
		private SeqMessage seqMsg;
	
		private SequenceThreadPool pool;
		private Thread         runningThread;

		//--------------------------------------------------------
		public WorkerThreadRunnable(SequenceThreadPool a_pool)
		{
			pool = a_pool;
			runningThread = new Thread(new ThreadStart(this.run));
			runningThread.Start();
		}

		//--------------------------------------------------------
		private void run()
		{
			while (pool.isRunning)
			{
				waitForReady();
				if (pool.isRunning)
				{
					SeqMessage msg = seqMsg;
					try
					{
						while (msg != null)
						{
							try
							{
								msg.callback(msg.data);
							}
							catch (Exception ex)
							{
								Library.errHandle(this, ex);
							}
							finally
							{
								msg = pool.freeSortKey(msg.sortkey);
							}
						}
					}
					finally
					{
						seqMsg = null;
						pool.QueueWorkerThread(this);
					}
				}
			}
		}

		//--------------------------------------------------------
		private void waitForReady()
		{
			while(pool.isRunning && seqMsg == null)
			{
				// The 30-second timeout lets the loop notice a stopped pool even when no signal
				// arrives.
				readyForRun.WaitOne(30000, true);
			}
		}

		//--------------------------------------------------------
		public void run(SeqMessage a_msg)
		{
			// The message is stored before the signal so the woken thread sees it.
			seqMsg = a_msg;
			readyForRun.Set();
		}
	}
}
