// Stand-in for the engineering platform (Siemens.Automation.Basics), members that 006_SDAL uses: not part of this product.
namespace Siemens.Automation.Basics
{
    using System;

    public partial interface IWorkingContext
    {
        /// <summary>"Project" for a project's context, "LifeList" for the accessible devices' context.</summary>
        string Scope { get; }

        /// <summary>The service (DLC) of that name, loaded if it is not yet; null if there is none.</summary>
        object GetService(string serviceName);
    }

    public partial class WorkingContext
    {
        private string m_Scope = "Project";

        public string Scope
        {
            get { return m_Scope; }
            set { m_Scope = value; }
        }

        public object GetService(string serviceName)
        {
            return m_DlcManager.Load(serviceName, true);
        }
    }

    /// <summary>The version of a DLC (or of an ACF) as its meta data declares it.</summary>
    public class DlcVersion
    {
        public DlcVersion(int major, int minor)
        {
            Major = major;
            Minor = minor;
        }

        public int Major { get; private set; }
        public int Minor { get; private set; }

        public override string ToString()
        {
            return Major + "." + Minor;
        }
    }
}

namespace Siemens.Automation.Basics.Synchronizer
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Threading;

    public interface ISynchronizer
    {
        bool IsOperational { get; }
    }

    /// <summary>A synchronizer that runs a delegate in the context of a job (the life list's jobs).</summary>
    public interface IJobbasedSynchronizeInvoke
    {
        IAsyncResult BeginInvoke(Delegate method, object[] args, int jobId);
        object Invoke(Delegate method, object[] args, int jobId);
    }

    /// <summary>
    /// The platform's thread synchronizer (a DLC): one worker thread runs the delegates handed to it in order;
    /// BeginInvoke queues, Invoke waits for the result (or runs at once on the worker thread).
    /// </summary>
    public class ThreadSynchronizer : StandInDlc, ISynchronizeInvoke, ISynchronizer, IJobbasedSynchronizeInvoke
    {
        private readonly Queue<WorkItem> m_Queue = new Queue<WorkItem>();
        private Thread m_Thread;

        public bool IsOperational { get { return m_Thread != null; } }
        public bool InvokeRequired { get { return Thread.CurrentThread != m_Thread; } }

        public override void PostAttach()
        {
            m_Thread = new Thread(Run);
            m_Thread.IsBackground = true;
            m_Thread.Name = "ThreadSynchronizer";
            m_Thread.Start();
        }

        public override void Detach()
        {
            lock (m_Queue)
            {
                m_Queue.Enqueue(null);
                Monitor.Pulse(m_Queue);
            }
        }

        public IAsyncResult BeginInvoke(Delegate method, object[] args)
        {
            WorkItem item = new WorkItem(method, args);
            lock (m_Queue)
            {
                m_Queue.Enqueue(item);
                Monitor.Pulse(m_Queue);
            }
            return item;
        }

        public object EndInvoke(IAsyncResult result)
        {
            WorkItem item = (WorkItem)result;
            item.AsyncWaitHandle.WaitOne();
            if (item.Error != null)
            {
                throw new System.Reflection.TargetInvocationException(item.Error);
            }
            return item.Result;
        }

        public object Invoke(Delegate method, object[] args)
        {
            if (!InvokeRequired)
            {
                return method.DynamicInvoke(args);
            }
            return EndInvoke(BeginInvoke(method, args));
        }

        public IAsyncResult BeginInvoke(Delegate method, object[] args, int jobId)
        {
            return BeginInvoke(method, args);
        }

        public object Invoke(Delegate method, object[] args, int jobId)
        {
            return Invoke(method, args);
        }

        /// <summary>Waits until the worker thread has run everything queued so far (and what that queued).</summary>
        public void WaitIdle(int timeoutMilliseconds)
        {
            DateTime end = DateTime.UtcNow.AddMilliseconds(timeoutMilliseconds);
            lock (m_Queue)
            {
                while ((m_Queue.Count > 0 || m_Busy) && DateTime.UtcNow < end)
                {
                    Monitor.Wait(m_Queue, 50);
                }
            }
        }

        private bool m_Busy;

        private void Run()
        {
            while (true)
            {
                WorkItem item;
                lock (m_Queue)
                {
                    m_Busy = false;
                    Monitor.PulseAll(m_Queue);
                    while (m_Queue.Count == 0)
                    {
                        Monitor.Wait(m_Queue);
                    }
                    item = m_Queue.Dequeue();
                    m_Busy = item != null;
                }
                if (item == null)
                {
                    return;
                }
                try
                {
                    item.Result = item.Method.DynamicInvoke(item.Args);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    item.Error = ex.InnerException;
                    Console.Error.WriteLine("ThreadSynchronizer: " + ex.InnerException);
                }
                item.Done.Set();
            }
        }

        private class WorkItem : IAsyncResult
        {
            public WorkItem(Delegate method, object[] args)
            {
                Method = method;
                Args = args;
                Done = new ManualResetEvent(false);
            }

            public Delegate Method { get; private set; }
            public object[] Args { get; private set; }
            public object Result { get; set; }
            public Exception Error { get; set; }
            public ManualResetEvent Done { get; private set; }
            public bool IsCompleted { get { return Done.WaitOne(0); } }
            public WaitHandle AsyncWaitHandle { get { return Done; } }
            public object AsyncState { get { return null; } }
            public bool CompletedSynchronously { get { return false; } }
        }
    }
}
