/*
 * Buffers diagnostic jobs so that at most one job waits per key, where a key names a connection
 * plus the diagnostic data it targets. Producers build a job with CreateClassicJob or
 * CreateInnovationJob, which check the inputs and build a ClassicCommKey or InnovationCommKey, and
 * then pass it to AddOrReplace. A job whose key equals a queued one either replaces it or is
 * merged into it; the first enqueue time is kept and the callback delegates are combined.
 * JobEvaluator.Evaluate calls PopOldest repeatedly and invokes each job's Method with its Args.
 * GetLength, AddOrReplace and PopOldest lock the queue instance, and ResetNrJobs returns and
 * clears the per-cycle counters.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Siemens.Welrator.SystemDiagnosis.Basics;

namespace Siemens.Welrator.SystemDiagnosis.Sdal.SdalPE
{
    /// <summary>
    /// The job queue that buffers the diagnostic jobs waiting for execution by the <see cref="JobEvaluator"/>.
    /// </summary>
    /// Es handelt sich um eine einfache Queue (e.g. FIFO), bei der die enqueued Job-Elemente eindeutig identifizierbar
    /// sind. Aus Effizienzgründen wird die enqueue-Operation (bei der ein (einfacher) Suchvorgang durchgeführt) mit der 
    /// dequeue-Operation (bei der ein (aufwendigeres) Maximum-Suchvorgang ausgeführt wird) verbunden.
    public class JobQueue
    {
        /// <summary>
        /// GetDataKind maps the caller's kind string to this enum and returns Unknown for any other
        /// string. ClassicCommKey rejects Unknown in both Set and Equals.
        /// </summary>
        public enum DataKindType
        {
            Unknown,
            SystemStateList,
            ProfibusDataSet,
            ProfinetDataSet
        };


        // ##########################################################
        // Definition of the key and job
        // ##########################################################
        #region Key

        /// <summary>
        /// The abstract base class for keys in the job queue.
        /// </summary>
        public abstract class Key
            : IEquatable<Key>
        {
            /// <summary>
            /// The dictionary in the queue compares keys through this method, because Key
            /// implements IEquatable&lt;Key&gt;. Together with each subclass's GetHashCode, it
            /// decides whether a new job replaces a queued one.
            /// </summary>
            public abstract bool Equals(Key other);
            public string ConnectionIdentifier { get; set; }
            protected Key() { }
        }

        #endregion Key

        #region ClassicCommKey

        /// <summary>
        /// Identifies classic-communication data. Only the fields that belong to DataKind are
        /// filled and compared; the others stay at their default of zero.
        /// </summary>
        public class ClassicCommKey
            : Key
        {
            public DataKindType DataKind { get; set; }
            public uint SslId { get; set; }
            public uint SslIndex { get; set; }
            public uint DatasetId { get; set; }
            public uint Slot { get; set; }
            public uint SubSlot { get; set; }
            public uint IMType { get; set; }
            public uint ExtendedFunctionNumber { get; set; }

            /// <summary>
            /// Keys of different subclasses are never equal, so a classic and an innovation job
            /// never replace each other.
            /// </summary>
            public override bool Equals(Key other)
            {
                if (other is ClassicCommKey)
                {
                    return Equals((ClassicCommKey)other);
                }
                else
                {
                    return false;
                }
            }

            public bool Equals(ClassicCommKey other)
            {
                if (other == null)
                {
                    return false;
                }

                // A null ConnectionIdentifier on the other key or a different DataKind ends the
                // comparison early. Without this check, the ConnectionIdentifier.Equals calls
                // below would throw on null.
                if (other.ConnectionIdentifier == null || other.DataKind != DataKind)
                {
                    return false;
                }

                // The compared fields match those that Set fills for each kind. For example, two
                // SystemStateList keys on the same connection with equal SslId and SslIndex are
                // equal, whatever their Slot values.
                switch (DataKind)
                {
                    case DataKindType.SystemStateList:
                        return other.ConnectionIdentifier.Equals(ConnectionIdentifier)
                            && other.SslId == SslId
                            && other.SslIndex == SslIndex;

                    case DataKindType.ProfibusDataSet:
                        return other.ConnectionIdentifier.Equals(ConnectionIdentifier)
                            && other.DatasetId == DatasetId
                            && other.Slot == Slot
                            && other.IMType == IMType;

                    case DataKindType.ProfinetDataSet:
                        return other.ConnectionIdentifier.Equals(ConnectionIdentifier)
                            && other.DatasetId == DatasetId
                            && other.ExtendedFunctionNumber == ExtendedFunctionNumber
                            && other.Slot == Slot
                            && other.SubSlot == SubSlot
                            && other.IMType == IMType;
                }
                return false;
            }

            /// <summary>
            /// Builds a readable key, for example "SSL_17#index_1@" followed by the connection
            /// identifier. For Unknown only "@" and the connection identifier remain.
            /// </summary>
            public string Idenitifier
            {
                get
                {
                    string s = "";
                    switch (DataKind)
                    {
                        case DataKindType.SystemStateList:
                            s = "SSL_" + SslId + "#index_" + SslIndex;
                            break;

                        case DataKindType.ProfibusDataSet:
                            s = "PBdataset_" + DatasetId + "#Slot_" + Slot + "#IMType_" + IMType;
                            break;

                        case DataKindType.ProfinetDataSet:
                            s = "PNdataset_" + DatasetId + "#ExtFuncNr_" + ExtendedFunctionNumber + "#Slot_" + Slot + "#SubSlot_" + SubSlot + "#IMType_" + IMType;
                            break;
                    }

                    return s + "@" + ConnectionIdentifier;
                }
            }

            /// <summary>
            /// Equal keys get equal hashes because every field used here is either compared in
            /// Equals or left at zero by Set. For example, SslId 17 and SslIndex 1 give 17 ^ 1 =
            /// 16.
            /// </summary>
            public override int GetHashCode()
            {
                return (int)(SslId ^ SslIndex ^ Slot ^ IMType);
            }

            /// <summary>
            /// Fills the key from the raw parameter array and returns false if the connection is
            /// null, the array is null, the array is too short for the kind, or the kind is
            /// Unknown.
            /// </summary>
            public bool Set(string connectionIdentifier, DataKindType diagnosticDataKind, uint[] diagnosticDataKindParameter)
            {
                if (connectionIdentifier == null)
                {
                    return false;
                }

                if (diagnosticDataKindParameter == null)
                {
                    return false;
                }

                // These two properties are assigned before the length checks, so a call that
                // returns false has already changed them.
                ConnectionIdentifier = connectionIdentifier;
                DataKind = diagnosticDataKind;

                switch (diagnosticDataKind)
                {
                    case DataKindType.SystemStateList:
                        if (!(diagnosticDataKindParameter.Length > 4))
                        {
                            return false;
                        }
                        // SystemStateList needs at least 5 entries and reads indexes 3 and 4.
                        SslId = (uint)diagnosticDataKindParameter[3];
                        SslIndex = (uint)diagnosticDataKindParameter[4];
                        return true;

                    // ProfibusDataSet needs at least 6 entries and reads indexes 2, 3 and 5.
                    case DataKindType.ProfibusDataSet:
                        if (!(diagnosticDataKindParameter.Length > 5))
                        {
                            return false;
                        }
                        DatasetId = (uint)diagnosticDataKindParameter[3];
                        Slot = (uint)diagnosticDataKindParameter[5];
                        IMType = (uint)diagnosticDataKindParameter[2];
                        return true;

                    // ProfinetDataSet needs at least 9 entries and reads indexes 2, 3, 5, 6 and 8.
                    case DataKindType.ProfinetDataSet:
                        if (!(diagnosticDataKindParameter.Length > 8))
                        {
                            return false;
                        }
                        DatasetId = (uint)diagnosticDataKindParameter[3];
                        Slot = (uint)diagnosticDataKindParameter[5];
                        SubSlot = (uint)diagnosticDataKindParameter[6];
                        IMType = (uint)diagnosticDataKindParameter[2];
                        ExtendedFunctionNumber = (uint)diagnosticDataKindParameter[8];
                        return true;
                }

                return false;
            }

        }
        #endregion ClassicCommKey


        #region InnovationCommKey

        /// <summary>
        /// Identifies innovation-communication data by the connection plus an attribute address of
        /// any length.
        /// </summary>
        public class InnovationCommKey
            : Key
        {
            private uint[] AttributeAddress
            {
                get
                {
                    return m_AttributeAddress;
                }
                set
                {
                    // The setter copies the array, so later changes to the caller's array do not
                    // change a queued key or its hash.
                    m_AttributeAddress = new uint[value.Length];
                    value.CopyTo(m_AttributeAddress, 0);
                }
            }

            private uint[] m_AttributeAddress;

            public bool Set(string connectionIdentifier, uint[] diagnosticDataKindParameter)
            {
                if (connectionIdentifier == null)
                {
                    return false;
                }

                if (diagnosticDataKindParameter == null)
                {
                    return false;
                }

                ConnectionIdentifier = connectionIdentifier;
                AttributeAddress = diagnosticDataKindParameter;

                return true;
            }

            #region IEquatable<InnovationCommKey> Members

            public override bool Equals(Key other)
            {
                if (other is InnovationCommKey)
                {
                    return Equals((InnovationCommKey)other);
                }
                else
                {
                    return false;
                }
            }

            public bool Equals(InnovationCommKey other)
            {
                if (other == null)
                {
                    return false;
                }

                // Keys are equal only if they have the same connection and the same address
                // length, and every address element then matches in order.
                bool result = other.ConnectionIdentifier.Equals(ConnectionIdentifier)
                    && other.AttributeAddress.Length == AttributeAddress.Length;

                if (result)
                {
                    for (int i = 0; i < AttributeAddress.Length; ++i)
                    {
                        if (AttributeAddress[i] != other.AttributeAddress[i])
                        {
                            result = false;
                            break;
                        }
                    }
                }

                return result;
            }

            #endregion

            /// <summary>
            /// The hash uses only the two lengths. For example, a 2-character connection and a
            /// 3-element address give 2 ^ 3 = 1, so keys with equal lengths share a bucket and
            /// Equals separates them.
            /// </summary>
            public override int GetHashCode()
            {
                if (ConnectionIdentifier != null && AttributeAddress != null)
                    return ConnectionIdentifier.Length ^ AttributeAddress.Length;
                else
                    return 0;
            }
        }
        #endregion

        #region Job

        /// <summary>
        /// The diagnostic job to execute.
        /// </summary>
        public abstract class Job
        {
            /// <summary>
            /// JobEvaluator passes this array to Method.DynamicInvoke, which binds the entries to
            /// the delegate's parameters by position.
            /// </summary>
            public abstract object[] Args { get; }

            public abstract void Tracing(string sourceMethod);
            public Key JobKey { get; set; }
            /// <summary>
            /// Set by AddOrReplace when the key is first queued and kept across replacements.
            /// PopOldest orders the jobs by this value.
            /// </summary>
            public DateTime EnqueueTime { get; set; }
            public Delegate Method { get; set; }

            /// <summary>
            /// AddOrReplace compares this value to decide whether a job with an equal key replaces
            /// the queued one.
            /// </summary>
            public int OamCounter { get; set; }
            protected Job()
            {
            }
        }
        #endregion Job

        #region ClassicCommJob

        /// <summary>
        /// The job with diagnostic result data to be executed on classic communication target (train model).
        /// </summary>
        public class ClassicCommJob : Job
        {
            public override object[] Args
            {
                get
                {
                    // This order must match the parameter list of every delegate stored in Method,
                    // because DynamicInvoke binds arguments by position.
                    return new object[] { Result, Timestamp, OamCounter, ResultInfo, IgnoreCounter };
                }
            }
            public byte[] Result { get; set; }
            public SdalResultinfo ResultInfo { get; set; }
            public DateTime Timestamp { get; set; }
            public bool IgnoreCounter { get; set; }
            public uint[] DiagnosticDataKindParameter { get; set; }

            public override void Tracing(string sourceMethod)
            {
                if (sourceMethod == null)
                    throw new ArgumentNullException("sourceMethod");

                // Method can be a combined delegate, and Target then refers to its last entry.
                string onlineTargetName = "";
                if (Method != null && Method.Target != null)
                {
                    onlineTargetName = Method.Target.ToString();
                }

                uint[] p = DiagnosticDataKindParameter;
                string sslId = "";
                string index = "";
                if (p != null)
                {
                    if (p.Length > 3)
                        sslId = "" + p[3];

                    if (p.Length > 4)
                        index = "" + p[4];
                }

                // The trace line depends on ErrorId: -1 logs without a status prefix, 0 logs "OK"
                // with the buffer length (-1 when Result is null), and any other value logs "NOK"
                // with that value.
                switch (ResultInfo.ErrorId)
                {
                    case -1:
                        TraceHelper.TraceDebug(sourceMethod, "onlineTarget: {0}, sslId: {1}, sslIndex: {2}", onlineTargetName, sslId, index);
                        break;
                    case 0:
                        TraceHelper.TraceDebug(sourceMethod, "OK: onlineTarget: {0}, sslId: {1}, sslIndex: {2}, bufferLength: {3}", onlineTargetName, sslId, index, Result == null ? -1 : Result.Length);
                        break;
                    default:
                        TraceHelper.TraceDebug(sourceMethod, "NOK: onlineTarget: {0}, sslId: {1}, sslIndex: {2}, oamError: {3}", onlineTargetName, sslId, index, ResultInfo.ErrorId);
                        break;
                }
            }

        }

        #endregion ClassicCommJob

        #region InnovationCommJob

        /// <summary>
        /// The job for innovation communication.
        /// </summary>
        public class InnovationCommJob : Job
        {
            /// <summary>
            /// The array is returned as it was given to CreateInnovationJob, with no copy.
            /// </summary>
            public object[] MyArgs { get; set; }

            public override object[] Args
            {
                get
                {
                    return MyArgs;
                }
            }

            /// <summary>
            /// Traces the online target and the OAM counter of this job.
            /// </summary>
            /// <param name="sourceMethod"></param>
            public override void Tracing(string sourceMethod)
            {
                if (sourceMethod == null)
                    throw new ArgumentNullException("sourceMethod");

                string onlineTargetName = "";
                if (Method != null && Method.Target != null)
                {
                    onlineTargetName = Method.Target.ToString();
                }

                TraceHelper.TraceDebug(sourceMethod, "onlineTarget: {0}, OamCounter: {1}", onlineTargetName, OamCounter);
            }


        }
        #endregion InnovationCommJob

        #region Class JobQueue

        /// <summary>
        /// Holds one job per key. Dictionary order is not a queue order, which is why PopOldest
        /// scans by EnqueueTime.
        /// </summary>
        private Dictionary<Key, Job> m_JobList = new Dictionary<Key, Job>();
        /// <summary>
        /// Counts accepted AddOrReplace calls, including replacements, since the last ResetNrJobs.
        /// </summary>
        private uint m_NrTotalJobs = 0;
        private uint m_NrReplacedJobs = 0;
        /// <summary>
        /// Returns both counters through the ref parameters and resets them to zero.
        /// JobEvaluator.Evaluate calls it once per cycle for its trace of added and replaced jobs.
        /// </summary>
        public void ResetNrJobs(ref uint nrTotalJobs, ref uint nrReplacedJobs)
        {
            nrTotalJobs = m_NrTotalJobs;
            m_NrTotalJobs = 0;
            nrReplacedJobs = m_NrReplacedJobs;
            m_NrReplacedJobs = 0;
        }

        public int GetLength()
        {
            lock (this)
            {
                return m_JobList.Count;
            }
        }



        /// <summary>
        /// The comparison is exact and case-sensitive.
        /// </summary>
        private DataKindType GetDataKind(string diagnosticDataKind)
        {
            if (diagnosticDataKind == "SystemStateList")
            {
                return DataKindType.SystemStateList;
            }
            else if (diagnosticDataKind == "ProfibusDataSet")
            {
                return DataKindType.ProfibusDataSet;
            }
            else if (diagnosticDataKind == "ProfinetDataSet")
            {
                return DataKindType.ProfinetDataSet;
            }
            else
            {
                return DataKindType.Unknown;
            }
        }

        /// <summary>
        /// Only builds the job; the caller must still call AddOrReplace. Returns null when the
        /// delegate or parameters are missing, the kind is unknown, or ClassicCommKey.Set rejects
        /// the input.
        /// </summary>
        public ClassicCommJob CreateClassicJob(Delegate method, byte[] result, DateTime timestamp, int oamCounter, SdalResultinfo sdalResultinfo, bool ignoreCounter, string diagnosticDataKind, uint[] diagnosticDataKindParameter, string connectionIdentifier)
        {
            if (method == null)
            {
                return null;
            }

            if (diagnosticDataKindParameter == null)
            {
                return null;
            }

            // This is a common lower bound for all kinds; Set then applies the stricter length
            // required by each kind.
            if(!(diagnosticDataKindParameter.Length>4))
            {
                return null;
            }

            DataKindType dataKind = GetDataKind(diagnosticDataKind);
            if (dataKind == DataKindType.Unknown)
            {
                return null;
            }

            ClassicCommKey key = new ClassicCommKey();
            if (!key.Set(connectionIdentifier, dataKind, diagnosticDataKindParameter))
            {
                return null;
            }

            // Result and the parameter array are cloned, so the caller can reuse its buffers once
            // this returns.
            ClassicCommJob job = new ClassicCommJob()
            {
                JobKey = key,
                Method = method,
                Result = result != null ? (byte[])result.Clone() : null,
                ResultInfo = sdalResultinfo,
                Timestamp = timestamp,
                OamCounter = oamCounter,
                IgnoreCounter = ignoreCounter,
                DiagnosticDataKindParameter = (uint[])diagnosticDataKindParameter.Clone()
            };
            return job;
        }


        /// <summary>
        /// Returns null when the delegate or address is missing, or when the connection identifier
        /// is null.
        /// </summary>
        public InnovationCommJob CreateInnovationJob(Delegate method, object[] args, int oamCounter, uint[] diagnosticDataKindParameter, string connectionIdentifier)
        {
            if (method == null)
            {
                return null;
            }

            if (diagnosticDataKindParameter == null)
            {
                return null;
            }

            InnovationCommKey key = new InnovationCommKey();
            if (!key.Set(connectionIdentifier, diagnosticDataKindParameter))
            {
                return null;
            }

            // The args array is stored by reference, unlike the byte and parameter arrays of
            // classic jobs.
            InnovationCommJob job = new InnovationCommJob()
            {
                JobKey = key,
                Method = method,
                OamCounter = oamCounter,
                MyArgs = args
            };
            return job;
        }




        /// <summary>
        /// Returns true only when the key was not yet queued. It returns false for a null job or
        /// key and also when an existing job was replaced or merged.
        /// </summary>
        public bool AddOrReplace(JobQueue.Job newJob)
        {
            if (newJob == null || newJob.JobKey == null)
            {
                return false;
            }

            bool isNew = false;
            lock (this)
            {
                JobQueue.Job existingJob;
                // With an equal key queued, the job with the higher OamCounter supplies the data,
                // and a tie favours the new job. For example, a queued counter of 7 is replaced by
                // 9 but kept against 5. In both cases the other job's callback is merged in, so no
                // caller loses its notification.
                if (m_JobList.TryGetValue(newJob.JobKey, out existingJob))
                {
                    // job is already in queue, so update its attributes       

                    if (newJob.OamCounter >= existingJob.OamCounter)
                    {
                        // new job is newer, so replace                       
                        newJob.EnqueueTime = existingJob.EnqueueTime;

                        // The new job takes over the original EnqueueTime, so a frequently updated
                        // key keeps its place and is not pushed behind newer keys in PopOldest.
                        m_JobList[newJob.JobKey] = newJob;
                        m_NrReplacedJobs++;

                        // The third argument is the job that receives the merged delegate list;
                        // here it is the new job, which has just replaced the old one.
                        CombineDelegates(existingJob.Method, newJob.Method, newJob);
                    }
                    else
                    {
                        // Keep attributes from older job
                        CombineDelegates(existingJob.Method, newJob.Method, existingJob);
                    }
                }
                else
                {
                    // add new job to queue
                    newJob.EnqueueTime = DateTime.UtcNow;
                    // Only a new key gets the current time, and that time fixes its position for
                    // PopOldest.
                    m_JobList.Add(newJob.JobKey, newJob);
                    isNew = true;
                }

                // Counted for new jobs, replacements and merges alike.
                ++m_NrTotalJobs;

            }

            return isNew;
        }

        /// <summary>
        /// Stores in destination.Method the existing invocation list, with newMethod appended
        /// unless an equal delegate is already in it. Equal delegates share target and method, so
        /// each callback runs once when the job is invoked.
        /// </summary>
        void CombineDelegates(Delegate existingMethodList, Delegate newMethod, Job destination)
        {
            bool combineIsRequired = false;
           
          Delegate[] invocationList = existingMethodList.GetInvocationList();
          if (invocationList != null)
          {
            for (int i = 0; i < invocationList.Length; ++i)
            {
              if (invocationList[i] == newMethod)
              {
                combineIsRequired = true;
                break;
              }
            }
          }
            // The flag is set when newMethod is already in the list; in that case the list is kept
            // as it is.
            if (!combineIsRequired)
            {
                destination.Method = Delegate.Combine(existingMethodList, newMethod);
            }
            else
            {
                destination.Method = existingMethodList;
            }

        }

        /// <summary>
        /// Removes and returns the oldest job from the job queue (see <see cref="Job.EnqueueTime"/>).
        /// </summary>
        public Job PopOldest()
        {
            // This is a linear scan over all queued jobs on every call, run under the same lock as
            // AddOrReplace.
            lock (this)
            {
                KeyValuePair<Key, Job> pair = new KeyValuePair<Key, Job>();

                // find the oldest job in the queue ...
                foreach (KeyValuePair<Key, Job> currentPair in m_JobList)
                {
                    // A default pair has a null Value, so the first entry is always taken. The
                    // strict comparison keeps the first-enumerated job when two jobs have the same
                    // EnqueueTime.
                    if (null == pair.Value || currentPair.Value.EnqueueTime < pair.Value.EnqueueTime)
                    {
                        pair = currentPair;
                    }
                }

                // .. remove it and return it
                if (null != pair.Value)
                {
                    // If the queue was empty, pair.Value stays null and the method returns null,
                    // which ends the Evaluate loop.
                    Job job = pair.Value;
                    m_JobList.Remove(pair.Key);
                    return job;
                }
            }

            return null;
        }

        #endregion Class JobQueue
    }
}
