/*
 * Checks that SequenceThreadPool keeps each key in order, that a throwing callback is reported
 * without stalling its key, and that stop ends the worker threads.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using lib.util;
using Xunit;

public class PoolTests
{
    [Fact]
    public void SameKeyInOrderOtherKeyNotHeldUp()
    {
        SequenceThreadPool pool = new SequenceThreadPool(4);
        try
        {
            ManualResetEvent release = new ManualResetEvent(false);
            ManualResetEvent aDone = new ManualResetEvent(false);
            ManualResetEvent bDone = new ManualResetEvent(false);
            List<int> a = new List<int>();
            List<int> b = new List<int>();
            // This first a message blocks a worker until release is set, so every later a message
            // waits behind it while the b messages run on other workers.
            pool.queueMessage("a", o => release.WaitOne(), null);
            for (int i = 0; i < 50; i++)
            {
                pool.queueMessage("a", o => { a.Add((int)o); Thread.Sleep(1); if ((int)o == 49) aDone.Set(); }, i);
                pool.queueMessage("b", o => { b.Add((int)o); Thread.Sleep(1); if ((int)o == 49) bDone.Set(); }, i);
            }
            Assert.True(bDone.WaitOne(10000));
            // b has finished while a is still held, so no a callback has run yet.
            Assert.Empty(a);
            release.Set();
            Assert.True(aDone.WaitOne(10000));
            // Both keys ran their messages in queue order, 0 to 49.
            Assert.Equal(Enumerable.Range(0, 50), a);
            Assert.Equal(Enumerable.Range(0, 50), b);
        }
        finally
        {
            pool.stop();
        }
    }

    [Fact]
    public void FailingCallbackIsReportedAndKeyGoesOn()
    {
        TextWriter error = Console.Error;
        StringWriter captured = new StringWriter();
        // Standard error is captured so the reported failure can be checked, and it is restored in
        // finally.
        Console.SetError(captured);
        SequenceThreadPool pool = new SequenceThreadPool(1);
        try
        {
            ManualResetEvent next = new ManualResetEvent(false);
            pool.queueMessage("k", o => { throw new InvalidOperationException("boom"); }, null);
            pool.queueMessage("k", o => next.Set(), null);
            Assert.True(next.WaitOne(10000));
            // The second message for k ran after the first one threw, and the exception text
            // reached standard error.
            Assert.Contains("boom", captured.ToString());
        }
        finally
        {
            pool.stop();
            Console.SetError(error);
        }
    }

    [Fact]
    public void StopEndsTheWorkers()
    {
        SequenceThreadPool pool = new SequenceThreadPool(1);
        Thread worker = null;
        ManualResetEvent ran = new ManualResetEvent(false);
        pool.queueMessage("k", o => { worker = Thread.CurrentThread; ran.Set(); }, null);
        Assert.True(ran.WaitOne(10000));
        pool.stop();
        // After stop, the worker thread ends within ten seconds.
        Assert.True(worker.Join(10000));
    }
}
