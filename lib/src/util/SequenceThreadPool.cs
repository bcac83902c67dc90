/*
 * Lets only one message per sort key be out at a time. The first message for a key starts on an
 * idle worker or waits in waitingMessages, and later ones for that key line up in its busySortKeys
 * queue. freeSortKey hands out the key's next message or retires the key. QueueWorkerThread gives
 * a returning worker a waiting message or parks it as idle. Every shared collection is read and
 * changed only under sync.
 */
using System;
using System.Collections;
using System.Threading;

namespace lib.util
{
    /// <summary>
    /// Runs messages of the same sort key one after another, in the order queued,
    /// and messages of different sort keys at the same time on different workers.
    /// </summary>
    public class SequenceThreadPool
    {
        /// <summary>
        /// Cleared by stop. It is volatile so other threads read the new value without taking the
        /// lock.
        /// </summary>
        public volatile bool isRunning = true;

        private Object sync = new Object();
        private IList workers = new ArrayList();
        private Queue idleWorkers = new Queue();
        private Queue waitingMessages = new Queue();
        // sort key -> messages queued behind the one running (or waiting) for that key
        private IDictionary busySortKeys = new Hashtable();

        //--------------------------------------------------------
        public SequenceThreadPool(int a_workers)
        {
            // With zero workers nothing is ever idle, so every first message of a key stays in
            // waitingMessages until QueueWorkerThread is called.
            for (int i = 0; i < a_workers; i++)
            {
                WorkerThreadRunnable worker = new WorkerThreadRunnable(this);
                workers.Add(worker);
                idleWorkers.Enqueue(worker);
            }
        }

        //--------------------------------------------------------
        public void queueMessage(Object a_sortkey, WaitCallback a_callback, Object a_data)
        {
            SeqMessage msg = new SeqMessage(a_sortkey, a_callback, a_data);
            lock (sync)
            {
                Queue keyQueue = (Queue)busySortKeys[a_sortkey];
                if (keyQueue != null)
                {
                    keyQueue.Enqueue(msg);
                    return;
                }
                // An empty queue marks the key busy, so a message for it that arrives before
                // freeSortKey retires the key lines up behind this one.
                busySortKeys[a_sortkey] = new Queue();
                if (idleWorkers.Count > 0)
                {
                    ((WorkerThreadRunnable)idleWorkers.Dequeue()).run(msg);
                }
                else
                {
                    waitingMessages.Enqueue(msg);
                }
            }
        }

        //--------------------------------------------------------
        public SeqMessage freeSortKey(Object a_sortkey)
        {
            lock (sync)
            {
                Queue keyQueue = (Queue)busySortKeys[a_sortkey];
                // The key is dropped only once its queue is empty. For example, after a1 and a2
                // are queued, the first call returns a2 and the second returns null.
                if (keyQueue.Count > 0)
                {
                    return (SeqMessage)keyQueue.Dequeue();
                }
                busySortKeys.Remove(a_sortkey);
                return null;
            }
        }

        //--------------------------------------------------------
        public void QueueWorkerThread(WorkerThreadRunnable a_worker)
        {
            lock (sync)
            {
                if (waitingMessages.Count > 0)
                {
                    a_worker.run((SeqMessage)waitingMessages.Dequeue());
                }
                else
                {
                    idleWorkers.Enqueue(a_worker);
                }
            }
        }

        //--------------------------------------------------------
        public void stop()
        {
            lock (sync)
            {
                isRunning = false;
                foreach (WorkerThreadRunnable worker in workers)
                {
                    worker.run(null);
                }
            }
        }
    }
}
