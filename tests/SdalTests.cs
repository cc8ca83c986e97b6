/*
 * Exercises the SDAL online-access layer against device models loaded from XML files, along with
 * its value converters, result-code mapping and job queue. Each test opens its own session from a
 * data file, looks modules up by name, such as "PLC_2.AI_1", and gets an access object for that
 * module or for a device's diagnostic manager. Reads, writes, subscriptions and dataset calls go
 * through that object. ChangeDevice edits the model with "Module:Attribute=Value" strings, and
 * Devices exposes the raw stored values. Asynchronous callbacks are checked after WaitForEvents,
 * except where a failure is reported during the call itself.
 */
namespace Tests
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using Example;
    using Siemens.Automation.DomainModel;
    using Siemens.Automation.DomainServices;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Welrator.HwConfiguration.Diagnostic.Online;
    using Siemens.Welrator.SystemDiagnosis.Sdal;
    using Siemens.Welrator.SystemDiagnosis.Sdal.SdalPE;
    using Xunit;

    public class SdalTests
    {
        /// <summary>
        /// Resolves against the test assembly's base directory, so the XML files must sit in
        /// data/sdal under the build output.
        /// </summary>
        private static string Data(string name)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "sdal", name);
        }

        /// <summary>
        /// Looks the module up and asks the session for its SDAL access object; the
        /// diagnostic-manager tests call session.Acf directly with c_AcfDiagManager instead.
        /// </summary>
        private static IAcfOnlineAccess AcfSdal(SdalSession session, string module)
        {
            return session.Acf(session.Find(module), AcfNames.c_AcfSdal);
        }

        [Fact]
        public void S1_GetAttributeConvertsTheDeviceStateAndSetAttributeWritesIt()
        {
            SdalSession session = SdalSession.Open(Data("plant.xml"));
            ICoreObject cpu = session.Find("CPU");
            IAcfOnlineAccess acf = AcfSdal(session, "CPU");
            object value;

            // The out value is already converted: the stored mode comes back as
            // OnlineOperatingMode.Run, and KeySwitch as an OnlineKeySwitch, not as raw model
            // values.
            Assert.Equal(OnlineErrorState.Good, acf.GetAttribute(cpu, "OperatingMode", out value).ResultCode);
            Assert.Equal(OnlineOperatingMode.Run, value);
            acf.GetAttribute(cpu, "KeySwitch", out value);
            Assert.Equal(OnlineKeySwitch.Switch1, value);

            // The write takes a plain string. The model then stores "Stop" as is, and only the
            // read path turns it into OnlineOperatingMode.Stop, so write and read use different
            // shapes of the same value.
            Assert.Equal(OnlineErrorState.Good, acf.SetAttribute(cpu, "OperatingMode", "Stop").ResultCode);
            Assert.Equal("Stop", session.Devices.FindModule(cpu).GetValue("OperatingMode"));
            acf.GetAttribute(cpu, "OperatingMode", out value);
            Assert.Equal(OnlineOperatingMode.Stop, value);

            // An unknown attribute name does not throw; it comes back as InvalidParameter with the
            // out value set to null.
            OnlineAccessResult unknown = acf.GetAttribute(cpu, "NoSuchAttribute", out value);
            Assert.Equal(OnlineErrorState.InvalidParameter, unknown.ResultCode);
            Assert.Null(value);
            // The read on PLC_2.AI_1 fails with RemoteError; the same module makes dataset calls
            // fail with Disabled in the second S3 test.
            ICoreObject notOnline = session.Find("PLC_2.AI_1");
            Assert.Equal(OnlineErrorState.RemoteError, AcfSdal(session, "PLC_2.AI_1").GetAttribute(notOnline, "DiagOwnState", out value).ResultCode);
        }

        [Fact]
        public void S2_ASubscriptionGetsEachChangeOfTheDeviceUntilItEnds()
        {
            SdalSession session = SdalSession.Open(Data("plant.xml"));
            ICoreObject module = session.Find("DI_1");
            IAcfOnlineAccess acf = AcfSdal(session, "DI_1");
            List<object> values = new List<object>();
            // The callback gets each delivered DiagOwnState result until EndGetAttribute. It locks
            // the list because delivery is asynchronous and is only awaited through WaitForEvents.
            IAcfOnlineAccessCookie cookie = acf.GetNewCookie(module, "DiagOwnState", delegate(object sender, AcfOnlineAccessEventArgsBase e)
            {
                lock (values)
                {
                    values.Add(e.Result);
                }
            }, null);

            // Starting the subscription delivers the current value, Ok, once the events are
            // drained.
            acf.StartGetAttribute(cookie);
            session.WaitForEvents();
            session.ChangeDevice("DI_1:DiagOwnState=Error");
            session.WaitForEvents();
            // CompareState is a different attribute, so this change adds nothing to the
            // DiagOwnState subscription.
            session.ChangeDevice("DI_1:CompareState=NoMatch");
            session.WaitForEvents();
            acf.EndGetAttribute(cookie);
            // This change comes after EndGetAttribute and must not reach the callback.
            session.ChangeDevice("DI_1:DiagOwnState=Defect");
            session.WaitForEvents();

            // Trace: the start gives Ok, and DiagOwnState=Error arrives converted as
            // DisabledModule. The CompareState change and the change after the end add nothing,
            // which leaves two entries.
            Assert.Equal(new object[] { OnlineDiagnosticState.Ok, OnlineDiagnosticState.DisabledModule }, values.ToArray());
        }

        [Fact]
        public void S3_DataRecordsAndPeripheralDataAreReadAndWritten()
        {
            SdalSession session = SdalSession.Open(Data("plant.xml"));
            ICoreObject module = session.Find("DI_1");
            IAcfOnlineAccess acf = AcfSdal(session, "DI_1");
            byte[] data;

            // Record 1 starts with the four bytes stored in plant.xml. SetDataset replaces the
            // whole record, so reading it back gives exactly the two written bytes.
            Assert.Equal(OnlineErrorState.Good, acf.GetDatasetSync(module, 1, out data).ResultCode);
            Assert.Equal(new byte[] { 0x00, 0x10, 0x20, 0x30 }, data);
            Assert.Equal(OnlineErrorState.Good, acf.SetDataset(module, 1, new byte[] { 7, 8 }).ResultCode);
            acf.GetDatasetSync(module, 1, out data);
            Assert.Equal(new byte[] { 7, 8 }, data);

            // Writing one byte with argument 1 keeps the existing first byte and puts 0xFF second,
            // so the peripheral data reads back as A5 FF.
            acf.SetPeripheralData(module, 1, new byte[] { 0xFF });
            acf.GetPeripheralDataSync(module, out data);
            Assert.Equal(new byte[] { 0xA5, 0xFF }, data);

            List<AcfOnlineDatasetAccessEventArgsBase> events = new List<AcfOnlineDatasetAccessEventArgsBase>();
            EventHandler<AcfOnlineDatasetAccessEventArgsBase> handler = delegate(object sender, AcfOnlineDatasetAccessEventArgsBase e)
            {
                lock (events)
                {
                    events.Add(e);
                }
            };
            // The asynchronous read returns the record as written above, {7, 8}, in a single event
            // after WaitForEvents.
            acf.AsyncGetDataset(module, 1, handler, "read");
            session.WaitForEvents();
            Assert.Single(events);
            Assert.Equal(new byte[] { 7, 8 }, events[0].Result);
        }

        [Fact]
        public void S3_AFailedDatasetStartTellsTheDatasetClient()
        {
            SdalSession session = SdalSession.Open(Data("plant.xml"));
            List<AcfOnlineDatasetAccessEventArgsBase> events = new List<AcfOnlineDatasetAccessEventArgsBase>();

            // No WaitForEvents follows, so the failure reaches the handler during the call, with
            // Disabled and the requested record id 1 kept in the event.
            AcfSdal(session, "PLC_2.AI_1").AsyncGetDataset(session.Find("PLC_2.AI_1"), 1, delegate(object sender, AcfOnlineDatasetAccessEventArgsBase e) { events.Add(e); }, null);

            Assert.Single(events);
            Assert.Equal(OnlineErrorState.Disabled, events[0].ErrorResult.ResultCode);
            Assert.Equal(1, events[0].DataRecordId);
        }

        [Fact]
        public void S4_TheDiagManagerMergesTheModulesIntoTheWorstState()
        {
            SdalSession session = SdalSession.Open(Data("plant.xml"));
            ICoreObject device = session.Find("PLC_1");
            // The diagnostic manager is bound to the device, not to a module, and returns values
            // merged over its modules. DiagSummaryState comes back as an OwnState, while
            // CompareState comes back as an OnlineCompareState.
            IAcfOnlineAccess diagManager = session.Acf(device, AcfNames.c_AcfDiagManager);
            object value;

            diagManager.GetAttribute(device, "DiagSummaryState", out value);
            Assert.Equal(OwnState.Defect, value);
            diagManager.GetAttribute(device, "CompareState", out value);
            Assert.Equal(OnlineCompareState.UnequalToOffline, value);
        }

        [Fact]
        public void S4_MergeRules()
        {
            SdalSession session = SdalSession.Open(Data("plant.xml"));
            ICoreObject device = session.Find("PLC_1");
            IAcfOnlineAccess diagManager = session.Acf(device, AcfNames.c_AcfDiagManager);
            object value;

            // Setting both modules to Ok makes the merged summary Ok. One module at NoModule then
            // makes the whole summary NoModule, so NoModule outranks Ok.
            session.ChangeDevice("DQ_1:DiagSummaryState=Ok");
            session.ChangeDevice("DI_1:DiagSummaryState=Ok");
            diagManager.GetAttribute(device, "DiagSummaryState", out value);
            Assert.Equal(OwnState.Ok, value);

            session.ChangeDevice("DI_1:DiagSummaryState=NoModule");
            diagManager.GetAttribute(device, "DiagSummaryState", out value);
            Assert.Equal(OwnState.NoModule, value);

            // DQ_1's ErrorActive becomes FaultyPlug for the device, the same pair that
            // ConvertAtributeOnlineDiagnostic2Ownstate maps back in the converter test.
            session.ChangeDevice("DQ_1:DiagOwnState=ErrorActive");
            diagManager.GetAttribute(device, "DiagOwnState", out value);
            Assert.Equal(OnlineDiagnosticState.FaultyPlug, value);

            // KeySwitch on the device is Good with a null value, so a null here does not mean
            // failure.
            OnlineAccessResult result = diagManager.GetAttribute(device, "KeySwitch", out value);
            Assert.Null(value);
            Assert.Equal(OnlineErrorState.Good, result.ResultCode);

            // The I/O modules have no operating mode: the asynchronous request still ends with the merged result.
            List<AcfOnlineAccessEventArgsBase> events = new List<AcfOnlineAccessEventArgsBase>();
            diagManager.AsyncGetAttribute(device, "OperatingMode", delegate(object sender, AcfOnlineAccessEventArgsBase e) { events.Add(e); }, null);
            session.WaitForEvents();
            Assert.Single(events);
            Assert.NotEqual(OnlineErrorState.Good, events[0].ErrorResult.ResultCode);

            // In a second session from two-cpus.xml, the station's merged operating mode is the
            // core OperatingState.Stop, not the OnlineOperatingMode that the SDAL access returns.
            SdalSession twoCpus = SdalSession.Open(Data("two-cpus.xml"));
            ICoreObject station = twoCpus.Find("H_Station");
            twoCpus.Acf(station, AcfNames.c_AcfDiagManager).GetAttribute(station, "OperatingMode", out value);
            Assert.Equal(OperatingState.Stop, value);

            // The priority helpers rank the states that the merge compares: Error above Defect,
            // and NoMatch above MatchOfflineType.
            Assert.True(AttributeHelper.OwnStatePriority(OwnState.Error) > AttributeHelper.OwnStatePriority(OwnState.Defect));
            Assert.True(AttributeHelper.CompareStatePriority(CompareState.NoMatch) > AttributeHelper.CompareStatePriority(CompareState.MatchOfflineType));
        }

        [Fact]
        public void S5_WhenTheDeviceGoesOfflinePendingCookiesEndAndSubscriptionsGetTheError()
        {
            SdalSession session = SdalSession.Open(Data("plant-slow.xml"));
            ICoreObject module = session.Find("DI_1");
            IAcfOnlineAccess acf = AcfSdal(session, "DI_1");
            List<OnlineAccessResult> subscription = new List<OnlineAccessResult>();
            List<OnlineAccessResult> pending = new List<OnlineAccessResult>();
            IAcfOnlineAccessCookie cookie = acf.GetNewCookie(module, "DiagOwnState", delegate(object sender, AcfOnlineAccessEventArgsBase e)
            {
                lock (subscription)
                {
                    subscription.Add(e.ErrorResult);
                }
            }, null);
            acf.StartGetAttribute(cookie);
            session.WaitForEvents();

            // This read is issued right before GoOffline and is expected to end with Disabled
            // instead of a value; its handler gets exactly one result.
            acf.AsyncGetAttribute(module, "DiagOwnState", delegate(object sender, AcfOnlineAccessEventArgsBase e) { pending.Add(e.ErrorResult); }, null);
            // Going offline ends the pending request and sends the subscription a second result
            // after its first normal value: RemoteError with error code 5.
            session.Devices.FindDevice(module).GoOffline();
            session.WaitForEvents();
            acf.EndGetAttribute(cookie);

            Assert.Single(pending);
            Assert.Equal(OnlineErrorState.Disabled, pending[0].ResultCode);
            Assert.Equal(2, subscription.Count);
            Assert.Equal(OnlineErrorState.RemoteError, subscription[1].ResultCode);
            Assert.Equal(5, subscription[1].ErrorCode);
        }

        /// <summary>
        /// Each row gives an attribute name, a stored core value and the expected converted value.
        /// States map to online enums, ActualProtection 3 becomes KeyLevel4, and OperatingState
        /// FAULT and key switch 9 become NotDefined. An attribute with no conversion passes its
        /// value through, 42 to 42.
        /// </summary>
        [Theory]
        [InlineData("DiagOwnState", OwnState.Defect, OnlineDiagnosticState.FaultyModule)]
        [InlineData("DiagSummaryState", OwnState.NoModule, OnlineDiagnosticState.NoModule)]
        [InlineData("CompareState", CompareState.ModuleNotPossible, OnlineCompareState.UnequalToReference)]
        [InlineData("OperatingMode", OperatingState.RUN_RED_SP, OnlineOperatingMode.Run)]
        [InlineData("OperatingMode", OperatingState.FAULT, OnlineOperatingMode.NotDefined)]
        [InlineData("ActualProtection", 3, OnlineProtectionLevel.KeyLevel4)]
        [InlineData("KeySwitch", 9, OnlineKeySwitch.NotDefined)]
        [InlineData("SomeOtherAttribute", 42, 42)]
        public void AttributeConverterConvertsTheCoreValues(string attributeName, object coreValue, object expected)
        {
            Assert.Equal(expected, AttributeConverter.ConvertAttributeValue(attributeName, coreValue));
        }

        [Fact]
        public void AttributeConverterReportsAValueOfTheWrongTypeAsSdalException()
        {
            // A string KeySwitch value throws SdalException with service number 523 rather than
            // mapping to NotDefined.
            SdalException e = Assert.Throws<SdalException>(() => AttributeConverter.ConvertAttributeValue("KeySwitch", "one"));
            Assert.Equal(523, e.ServiceNumber);
            // The reverse conversions map online states back to core ones: FaultyPlug to
            // ErrorActive, and EqualToOffline to MatchOfflineType.
            Assert.Equal(OwnState.ErrorActive, AttributeConverter.ConvertAtributeOnlineDiagnostic2Ownstate(OnlineDiagnosticState.FaultyPlug));
            Assert.Equal(CompareState.MatchOfflineType, AttributeConverter.ConvertAtributeOnlineCompareState2CompareState(OnlineCompareState.EqualToOffline));
        }

        [Fact]
        public void ConvertResultCodeMapsResultAndOrigin()
        {
            // A good result keeps its origin, with default becoming AttributeOrigin.Default.
            OnlineAccessResult good = AcfHelper.ConvertResultCode(new SdalResultinfo(SdalResultcode.SDAL_RESULTCODE_GOOD, SdalValueOrigin.SDAL_VALUE_ORIGIN_DEFAULT, 0, 0));
            Assert.Equal(OnlineErrorState.Good, good.ResultCode);
            Assert.Equal(AttributeOrigin.Default, good.QualityCode);

            // The service id and error code of an error pass through unchanged, 7 and 9 here.
            OnlineAccessResult busy = AcfHelper.ConvertResultCode(new SdalResultinfo(SdalResultcode.SDAL_RESULTCODE_BUSY_ERROR, SdalValueOrigin.SDAL_VALUE_ORIGIN_FROM_DEVICE, 7, 9));
            Assert.Equal(OnlineErrorState.DeviceBusy, busy.ResultCode);
            Assert.Equal(7, busy.ErrorServiceID);
            Assert.Equal(9, busy.ErrorCode);

            // A communication error becomes RemoteError with service id 0x208 in place of the
            // passed 0. Its origin is NonSpecific although the input said it came from the device.
            OnlineAccessResult lost = AcfHelper.ConvertResultCode(new SdalResultinfo(SdalResultcode.SDAL_RESULTCODE_COMMUNICATION_ERROR, SdalValueOrigin.SDAL_VALUE_ORIGIN_FROM_DEVICE, 0, 0));
            Assert.Equal(OnlineErrorState.RemoteError, lost.ResultCode);
            Assert.Equal(0x208, lost.ErrorServiceID);
            Assert.Equal(AttributeOrigin.NonSpecific, lost.QualityCode);

            // An undefined result code has no mapping and throws SdalException.
            Assert.Throws<SdalException>(() => AcfHelper.ConvertResultCode(new SdalResultinfo(SdalResultcode.Undefined, SdalValueOrigin.SDAL_VALUE_ORIGIN_FROM_DEVICE, 0, 0)));
        }

        /// <summary>
        /// Builds a job whose single result byte and counter both equal counter, with sslIndex at
        /// position 4 of the address array. The test below shows that jobs with the same sslIndex
        /// share one queue entry, while a different sslIndex makes a new one.
        /// </summary>
        private static JobQueue.ClassicCommJob Job(JobQueue queue, Delegate method, int counter, uint sslIndex)
        {
            return queue.CreateClassicJob(method, new byte[] { (byte)counter }, DateTime.UtcNow, counter, SdalResultinfo.Good(), false,
                "SystemStateList", new uint[] { 0, 0, 0, 0x91, sslIndex, 0, 0, 0, 0 }, "PLC");
        }

        [Fact]
        public void JobQueueKeepsTheNewestResultPerKeyAndAllItsReceivers()
        {
            JobQueue queue = new JobQueue();
            List<string> calls = new List<string>();
            ClassicResultHandler a = delegate(byte[] r, DateTime t, int c, SdalResultinfo i, bool g) { calls.Add("a" + r[0]); };
            ClassicResultHandler b = delegate(byte[] r, DateTime t, int c, SdalResultinfo i, bool g) { calls.Add("b" + r[0]); };

            // AddOrReplace returns true only when it creates a new entry; the next three jobs
            // reuse sslIndex 3 and return false.
            Assert.True(queue.AddOrReplace(Job(queue, a, 1, 3)));
            Assert.False(queue.AddOrReplace(Job(queue, b, 2, 3)));
            Assert.False(queue.AddOrReplace(Job(queue, a, 3, 3)));
            Assert.False(queue.AddOrReplace(Job(queue, b, 1, 3)));
            Assert.True(queue.AddOrReplace(Job(queue, a, 1, 4)));
            // With only four address entries, CreateClassicJob returns null instead of a job.
            Assert.Null(queue.CreateClassicJob(a, null, DateTime.UtcNow, 1, SdalResultinfo.Good(), false, "SystemStateList", new uint[] { 0, 0, 0, 0x91 }, "PLC"));
            Assert.Equal(2, queue.GetLength());

            // The oldest entry is the sslIndex 3 one; its Method runs every receiver with the
            // stored Args.
            JobQueue.Job job = queue.PopOldest();
            job.Method.DynamicInvoke(job.Args);
            // Trace: a and b each run once, though a was added twice. Both get byte 3 because
            // counter 3 won over the later counter-1 job, so a lower counter does not replace the
            // stored result.
            Assert.Equal(new[] { "a3", "b3" }, calls.ToArray());
        }

        [Fact]
        public void JobEvaluatorRunsAtMostTenJobsPerCycle()
        {
            JobQueue queue = new JobQueue();
            int calls = 0;
            ClassicResultHandler handler = delegate(byte[] r, DateTime t, int c, SdalResultinfo i, bool g) { calls++; };
            // Fifteen different sslIndex values give fifteen separate entries, none merged.
            for (uint index = 0; index < 15; index++)
            {
                queue.AddOrReplace(Job(queue, handler, 1, index));
            }
            using (JobEvaluator evaluator = new JobEvaluator(queue, null))
            {
                // One Evaluate call runs at most ten jobs and leaves the rest queued; the second
                // call runs the remaining five.
                evaluator.Evaluate(1);
                Assert.Equal(10, calls);
                Assert.Equal(5, queue.GetLength());
                evaluator.Evaluate(2);
            }
            // All fifteen handlers have run once the evaluator is disposed.
            Assert.Equal(15, calls);
        }
    }
}
