using System;
using System.Threading;
using Siemens.Welrator.SystemDiagnosis.Basics;
using Siemens.Welrator.SystemDiagnosis.Sdal.SdalPE;
using System.ComponentModel;

namespace Siemens.Welrator.SystemDiagnosis.Sdal.SdalPE
{
    /// <summary>
    /// This class implements the event-based execution of diagnostic jobs.
    /// (Mögliche) Argumente und Gründe für einen direkte Pufferung bzw. asynchrone Jobauslösung 
    /// und Bewertung in einem Evaluator der SdalProvider.PE (statt z.B. Buffering und Jobverarbeitung 
    /// im DiagnosticProvider).
    /// Bereits bestehende Ansätze (z.B. die asynchrone DiagnosticIndication) zeigen, 
    /// dass die Trennung zwischen Datenaktualisierung und dem Versand von zyklischen 
    /// und selbstinitiierten Diagnoseereignissen aus realen Benchmark-Anforderungen 
    /// heraus zwingend ist.
    /// Der Evaluator kapselt diese Verarbeitung und bietet einen klar definierten 
    /// Event-orientierten Diagnostikprozess basierend auf der internen Trigger-Funktion.
    /// Die Bewertung (JobEvaluator.Evaluate) wird asynchron zu den (eingehenden) OAM-Antworten 
    /// angestoßen bzw. ausgeführt.
    /// Das Auslösen definiert einen minimalen und einen maximalen zeitlichen Abstand. 
    /// Der minimale Abstand ergibt sich aus der Anzahl der Jobs= (TriggerLimitJobNumbers) 
    /// in der Jobqueue. Ein Höchstwert für die Zeit (TriggerLimitIntervalInSeconds) wird 
    /// gesetzt um Timeouts zu entdecken. Zu beachten ist, dass der Wert im Unterschied 
    /// zur Konstanten Timeout in SdalGlobals den Zeitapfand nach der letzen Bewertung 
    /// angibt.
    /// </summary>
    public class JobEvaluator
        : IDisposable
    {
        /// <summary>
        /// Delegate used to invoke <see cref="Evaluate"/> via the synchronizer.
        /// Bei Erreichen des resp. Loops im Evaluate wird das <see cref="TriggerEvaluation"/> 
        /// durch einen (internen) Timer angestoßen. 
        /// </summary>
        public delegate void EvaluateDelegate(int callCounter);
        private const int TriggerLimitJobNumbersDefault = 5;
        private const int TriggerLimitIntervalInSecondsDefault = 0;
        private const int MaxNumberJobEvaluationsPerCycleDefault = 10;
        private JobQueue m_JobQueue = null;
        private ISdalSynchronizeInvoke m_Synchronizer = null;
        private bool m_IsPending = false;
        private DateTime m_LastCheck;
        private int m_CallCounter = 0;
        private Timer m_TriggerTimer;
        private int m_TimerIntervalTime = 2000;
        private int m_TimerStartDelay = 1000;
        private bool m_Disposed = false;

        public int TriggerLimitJobNumbers { get; set; }      //!< public PMU-Parameter
        public int TriggerLimitIntervalInSeconds { get; set; }      //!< public PMU-Parameter
        public int MaxNumberJobEvaluationsPerCycle { get; set; }    //!< public PMU-Parameter
        public uint DbgExecDelayTotal { get { return m_dbgExecDelayTotal; } }
        public uint DbgJobsExecutedTotal { get { return m_dbgJobsExecutedTotal; } }

        private uint m_dbgExecDelayTotal = 0;
        private uint m_dbgJobsExecutedTotal = 0;

        /// <summary>
        /// The constructor.
        /// </summary>
        /// <param name="jobQueue"></param>
        /// <param name="synchronizer"> 
        /// The object used to marshal the event handler calls issued by the evaluator object
        /// (necessary for timeout handling). 
        /// </param>
        public JobEvaluator(JobQueue jobQueue, ISdalSynchronizeInvoke synchronizer)
        {
            m_JobQueue = jobQueue;     
            m_Synchronizer = synchronizer;

            m_LastCheck = DateTime.UtcNow;

            // Creation of timer
            TimerCallback tcb = new TimerCallback(Retrigger);
            // Starts ticking at construction, first after 1000 ms, then every 2000 ms, so queued
            // jobs are evaluated even when no new event calls TriggerEvaluation.
            m_TriggerTimer = new Timer(tcb, null, m_TimerStartDelay, m_TimerIntervalTime);
            
            // PMU-Parameter
            TriggerLimitJobNumbers = TriggerLimitJobNumbersDefault;
            TriggerLimitIntervalInSeconds = TriggerLimitIntervalInSecondsDefault;
            MaxNumberJobEvaluationsPerCycle = MaxNumberJobEvaluationsPerCycleDefault;
        }


        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        private void Dispose(bool disposing)
        {
            // Repeated Dispose calls are ignored.
            if (!m_Disposed)
            {
                if (disposing)
                {
                    TraceHelper.TraceDebug("JobEvaluator.Dispose", "Timer will be DISPOSED ");
                    m_TriggerTimer.Dispose();
                }

                m_Disposed = true;
            }
        }


        /// <summary>
        /// Call this function when an event occurs that could have changed
        /// the evaluation state of the jobs. This method checks whether an 
        /// evaluation should be triggered and asynchronously fires the job evaluation, 
        /// if necessary.
        /// </summary>
        public void TriggerEvaluation()
        {
            // Serializes timer-thread and event-thread calls with the flag reset in Evaluate.
            lock (this)
            {
                if (!m_IsPending)
                {
                    if (ShouldTrigger())
                    {
                        // Stamped when the evaluation is requested, not when it finishes, so the
                        // interval counts from the last triggered cycle.
                        m_LastCheck = DateTime.UtcNow;

                        // the beginInvoke method is correct here; The synchronizer is e.g a individual thread for each connection.
                        // This thread (JobEvaluator.Evaluate) is started asynchronously(BeginInvoke) to all
                        // incoming indications (usually from external OAM-thread) to ensure reponsiveness.
                        ((ISynchronizeInvoke)m_Synchronizer).BeginInvoke(new EvaluateDelegate(Evaluate), new object[] { ++m_CallCounter });
                        // Further triggers are ignored until Evaluate starts and clears this flag,
                        // so at most one invocation waits on the synchronizer.
                        m_IsPending = true;
                    }
                }
                else
                {
                    // Traces only when a requested evaluation has not started within 10 seconds of
                    // being triggered.
                    if (TraceHelper.IsActive() && (DateTime.UtcNow - m_LastCheck).TotalSeconds > 10)
                    {
                        TraceHelper.TraceDebug("JobEvaluator.TriggerEvaluation", "Pending evaluation !!");

                    }
                }
            }
        }
        private bool ShouldTrigger ()
	    {
            // Strictly greater: with the default limit of 5, six queued jobs are needed to trigger
            // on length alone.
            bool bQueueTriggered = m_JobQueue.GetLength() > TriggerLimitJobNumbers;
            double interval = (DateTime.UtcNow - m_LastCheck).TotalSeconds;
            // A negative interval means the system clock moved backwards; it counts as timed out
            // so evaluation cannot stall until the clock catches up. With the default limit of 0
            // seconds, any positive elapsed time qualifies, so a non-empty queue triggers on every
            // call.
            bool bTimerTriggered = (interval < 0) || (interval > TriggerLimitIntervalInSeconds);
            // The timer condition alone never fires on an empty queue.
            bool bShouldTrigger = bQueueTriggered || (bTimerTriggered && m_JobQueue.GetLength() > 0);

            if (TraceHelper.IsActive())
            {
                TraceHelper.TraceDebug("JobEvaluator.ShouldTrigger", "bShouldTrigger=" + bShouldTrigger + "  (interval=" + interval + ", queueLen=" + m_JobQueue.GetLength() + ")");
            }

            return bShouldTrigger;
        }

        // for timer
        private void Retrigger(Object info)
        {
            TriggerEvaluation();
        }

        /// <summary>
        /// Evaluates jobs in the job queue and removes them from the queue. 
        /// The jobs are consumed oldest first until the queue is empty or until
        /// <see cref="MaxNumberJobEvaluationsPerCycle"/> jobs have been evaluated while
        /// further jobs are still waiting. In that case the timer is rescheduled, so the
        /// remaining jobs are evaluated in a later cycle and the event handlers stay responsive.
        /// This method is invoked asynchronously via the synchronizer from <see cref="TriggerEvaluation"/>.
        /// </summary>
        /// <param name="callCounter">The number of the triggered evaluation cycle.</param>
        public void Evaluate(int callCounter)
        {
            // Reset-Flag for the asynchronous delegation.
            lock (this)
            {
                // Cleared before draining, not after, so a trigger arriving while jobs run can
                // schedule the next cycle instead of waiting for a timer tick.
                m_IsPending = false;
            }

            int nNrJobs = 0;
            JobQueue.Job job;

            // PopOldest returning null ends the cycle on an empty queue.
            while ((job = m_JobQueue.PopOldest()) != null)
            {
                this.Tracing("JobEvaluator.Evaluate", job);
                object[] methodArgs = job.Args;
                Delegate method = job.Method;
                // An exception from the job leaves Evaluate wrapped in TargetInvocationException;
                // the remaining jobs stay queued and the per-cycle counters below are not reset.
                method.DynamicInvoke(methodArgs);

                nNrJobs++;

                int nJobQueueLength = m_JobQueue.GetLength();
                                
                // Per Zyklus Freiheit/Fairness zwischen evaluierten Jobs und neueingehenden Jobs herstellen.
                // Abbruch der Schleife wenn eine bestimmte Anzahl von Jobs evaluiert wurden,
                // auch wenn die JobQueue nicht leer ist. 
                // Falls die Menge an jetzt evaluierten Jobs groß genug ist, dann abbrechen!
                if (nNrJobs>=MaxNumberJobEvaluationsPerCycle && nJobQueueLength > 0)
                {
                    TraceHelper.TraceDebug("JobEvaluator.Evaluate", "{0}: Leaving method because of fairness ...   (nrJobsEvaluated={1}, jobQueueLength={2})", callCounter, nNrJobs, nJobQueueLength);
                    // restart after 100 ms or 2 seconds
                    m_TriggerTimer.Change(100, m_TimerIntervalTime);
                    break;
                }
            }

            uint nNrTotalJobs = 0;
            uint nNrReplacedJobs = 0;
            // Reads and clears the queue's per-cycle counters, so the totals logged cover only the
            // time since the previous cycle.
            m_JobQueue.ResetNrJobs(ref nNrTotalJobs, ref nNrReplacedJobs);
            TraceHelper.TraceDebug("JobEvaluator.Evaluate", "{0}: Jobs per cycle: Total added={1}, Replaced={2},  Evaluated={3}", callCounter, nNrTotalJobs, nNrReplacedJobs, nNrJobs);
        }


        private void Tracing(string sourceMethod, JobQueue.Job job)
        {
            if (TraceHelper.IsActive())
            {
                if (job == null)
                {
                    TraceHelper.TraceError(sourceMethod, "job==null");
                }
                else
                {
                    // execution delay (ms)
                    uint dMs = (uint)(DateTime.UtcNow - job.EnqueueTime).TotalMilliseconds;  
                    // Accumulated only while tracing is active, so these totals cover traced jobs
                    // only.
                    m_dbgExecDelayTotal += dMs;
                    m_dbgJobsExecutedTotal++;

                    TraceHelper.TraceDebug(sourceMethod, "Execution delay (msec.): last={0}, avg={1}", dMs, (double)m_dbgExecDelayTotal / (double)m_dbgJobsExecutedTotal);

                    job.Tracing(sourceMethod);
                }
            }
        }

    }
}
