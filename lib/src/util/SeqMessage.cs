/*
 * Holds one queued unit of work for SequenceThreadPool: the sort key that orders it, the callback
 * to run and the data passed to it.
 */
using System;
using System.Threading;

namespace lib.util
{
    public class SeqMessage
    {
        public Object sortkey;
        public WaitCallback callback;
        public Object data;

        //--------------------------------------------------------
        public SeqMessage(Object a_sortkey, WaitCallback a_callback, Object a_data)
        {
            sortkey = a_sortkey;
            callback = a_callback;
            data = a_data;
        }
    }
}
