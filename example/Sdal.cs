// Jobs S1-S5 (006_SDAL): the hardware configuration's ACF manager creates the ACFs of a project's hardware
// objects through the AcfFactory DLC; the verbs call them as the hardware editor does. The project file gives
// the stand-in devices (see README, 006_SDAL).
namespace Example
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Threading;
    using Siemens.Automation.Basics;
    using Siemens.Automation.Basics.Synchronizer;
    using Siemens.Automation.DomainServices.Diagnosis;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Automation.OnlineAccess.OnlineInterface.Connection;
    using Siemens.Welrator.HwConfiguration.Basics.Acf;
    using Siemens.Welrator.HwConfiguration.Basics.Basics;
    using Siemens.Welrator.HwConfiguration.Diagnostic.Online;
    using Siemens.Welrator.SystemDiagnosis.Basics;
    using Siemens.Welrator.SystemDiagnosis.Sdal.SdalPE;

    /// <summary>
    /// The suite's part for the SDAL jobs: loads the project file into a working context, connects its stand-in
    /// devices, declares the value types of the diagnostic attributes and hands out the ACFs of an object.
    /// </summary>
    public sealed class SdalSession
    {
        /// <summary>
        /// Loaded as the constructor's last step; Acf goes through it to reach an object's config
        /// object and that object's ACF manager.
        /// </summary>
        private readonly IHwcnBasicsFacade m_Facade;

        private SdalSession(string projectFile, bool useJobQueue)
        {
            // Declares value types before the project is loaded: the four state attributes map to
            // OwnState, the five compare attributes to CompareState, and both operating modes to
            // OperatingState.
            foreach (string name in new[] { DiagAttributes.DiagOwnState, DiagAttributes.OwnState, DiagAttributes.DiagSummaryState, DiagAttributes.DiagSubordinateState })
            {
                DiagnosisAttributeTypes.Register(name, typeof(OwnState));
            }
            foreach (string name in new[] { DiagAttributes.CompareState, DiagAttributes.OwnCompareState, DiagAttributes.DiagSummaryCompareState, DiagAttributes.DiagSubordinateCompareState, DiagAttributes.SubordinateCompareState })
            {
                DiagnosisAttributeTypes.Register(name, typeof(CompareState));
            }
            DiagnosisAttributeTypes.Register(DiagAttributes.OperatingMode, typeof(OperatingState));
            DiagnosisAttributeTypes.Register(DiagAttributes.PreviousOperatingMode, typeof(OperatingState));
            // The job queue switch is passed as 1 or 0; only sdal-subscribe can turn it off,
            // because every other verb opens through the one-argument Open, which passes true.
            MetaService.Instance.SetActivateSdalPeJobQueue(useJobQueue ? 1 : 0);

            // The store is loaded, registered as a service and set as the project manager's
            // current project before the devices connect and the facade is loaded.
            Store = ProjectStore.Load(projectFile);
            Context = new WorkingContext();
            Context.AddService(typeof(ProjectStore), Store);
            ((Siemens.Automation.CommonServices.ProjectManager)Context.DlcManager.Load("Siemens.Automation.CommonServices.ProjectManager")).CurrentProject = Store;
            Devices = OnlineDevices.Connect(Store);
            Context.AddService(typeof(OnlineDevices), Devices);
            m_Facade = (IHwcnBasicsFacade)Context.DlcManager.Load("Siemens.Welrator.HwConfiguration.Basics.Basics.HwcnBasicsFacade");
        }

        public ProjectStore Store { get; private set; }
        public WorkingContext Context { get; private set; }
        public OnlineDevices Devices { get; private set; }

        public static SdalSession Open(string projectFile)
        {
            return new SdalSession(projectFile, true);
        }

        public static SdalSession Open(string projectFile, bool useJobQueue)
        {
            return new SdalSession(projectFile, useJobQueue);
        }

        /// <summary>The object of that id or name.</summary>
        public ICoreObject Find(string idOrName)
        {
            // Tries the text as an object id first; only when that finds nothing does it scan all
            // objects for an exact, case-sensitive name match, returning the first one, so
            // duplicate names resolve to whichever comes first in AllObjects.
            ICoreObject obj = Store.Find(new ObjectId(idOrName));
            if (obj != null)
            {
                return obj;
            }
            foreach (ICoreObject candidate in Store.AllObjects())
            {
                if (candidate.Name == idOrName)
                {
                    return candidate;
                }
            }
            // Reaches Main's handler, which prints it and returns exit code 1.
            throw new ArgumentException("The project has no object '" + idOrName + "'.");
        }

        /// <summary>The ACF of that name of the object, created and initialized by the object's ACF manager.</summary>
        public IAcfOnlineAccess Acf(ICoreObject obj, string acfName)
        {
            // Searches only ACFs that implement IAcfOnlineAccess, compares their names exactly and
            // returns the first match.
            foreach (IAcfOnlineAccess acf in m_Facade.GetConfigObject(obj).AcfManager.GetAcfsByInterface(typeof(IAcfOnlineAccess)))
            {
                if (((IAcf)acf).Name == acfName)
                {
                    return acf;
                }
            }
            throw new ArgumentException(obj.Name + " has no ACF '" + acfName + "'.");
        }

        /// <summary>Waits for the device's answers (its response time) and until the synchronizer has run them.</summary>
        public void WaitForEvents()
        {
            // The sleep is the largest response time of all devices plus 50 ms: devices answering
            // in 100 and 300 ms give 350 ms, and no devices give 50 ms.
            int responseTime = 0;
            foreach (OnlineDevice device in Devices.Devices)
            {
                responseTime = Math.Max(responseTime, device.ResponseTime);
            }
            Thread.Sleep(responseTime + 50);
            // Loaded with the flag false and cast with "as", so when no ThreadSynchronizer comes
            // back the wait is skipped; otherwise it waits up to 5000 ms for idle and ignores the
            // outcome.
            ThreadSynchronizer synchronizer = Context.DlcManager.Load("Siemens.Automation.Basics.Synchronizer.ThreadSynchronizer", false) as ThreadSynchronizer;
            if (synchronizer != null)
            {
                synchronizer.WaitIdle(5000);
            }
        }

        /// <summary>Applies a change "object:attribute=value" to the stand-in device.</summary>
        public void ChangeDevice(string change)
        {
            // Uses the first ':' and the first '=': "CPU1:Mode=Run" gives object "CPU1", attribute
            // "Mode" and value "Run".
            int colon = change.IndexOf(':');
            int equals = change.IndexOf('=');
            // Refuses a missing or leading colon and a missing '=' or one before the colon;
            // "CPU1:=Run" passes with an empty attribute.
            if (colon <= 0 || equals < colon)
            {
                throw new ArgumentException("A change is <object>:<attribute>=<value>, not '" + change + "'.");
            }
            ICoreObject obj = Find(change.Substring(0, colon));
            OnlineModule module = Devices.FindModule(obj);
            if (module == null)
            {
                throw new ArgumentException(obj.Name + " reports no online data.");
            }
            module.SetValue(change.Substring(colon + 1, equals - colon - 1), change.Substring(equals + 1));
        }

        public static string Describe(OnlineAccessResult result)
        {
            // The service id is printed in uppercase hex without padding, so 26 appears as "0x1A".
            return result.ResultCode + " (service 0x" + result.ErrorServiceID.ToString("X", CultureInfo.InvariantCulture) + ", error " + result.ErrorCode + ", " + result.QualityCode + ")";
        }

        public static string Describe(object value)
        {
            // Byte arrays go through OnlineDevices.FormatBytes, null prints as "null", and any
            // other value uses its ToString.
            byte[] bytes = value as byte[];
            return bytes != null ? OnlineDevices.FormatBytes(bytes) : (value == null ? "null" : value.ToString());
        }

        public static string Describe(AcfOnlineAccessEventArgsBase e)
        {
            // The value is appended only when the result code is Good; any other code prints only
            // the result description.
            return "#" + e.EventCounter + " " + e.AttributeName + " [" + e.ClientEventData + "]: " + Describe(e.ErrorResult)
                + (e.ErrorResult.ResultCode == Siemens.Automation.DomainServices.OnlineErrorState.Good ? " = " + Describe(e.Result) : string.Empty);
        }

        public static string Describe(AcfOnlineDatasetAccessEventArgsBase e)
        {
            // Same layout as the attribute event, with the record name in place of the attribute
            // name.
            return "#" + e.EventCounter + " record " + RecordName(e.DataRecordId) + " [" + e.ClientEventData + "]: " + Describe(e.ErrorResult)
                + (e.ErrorResult.ResultCode == Siemens.Automation.DomainServices.OnlineErrorState.Good ? " = " + Describe(e.Result) : string.Empty);
        }

        public static string RecordName(int recordId)
        {
            // The peripheral data id prints as "peripheral"; any other id prints as an invariant
            // decimal number.
            return recordId == RequestManager.PeripheralData ? "peripheral" : recordId.ToString(CultureInfo.InvariantCulture);
        }
    }

    public static partial class Program
    {
        /// <summary>S1: sdal-attribute &lt;project.xml&gt; &lt;object&gt; &lt;attribute&gt;[=&lt;value&gt;]...</summary>
        [Verb("sdal-attribute")]
        public static int SdalAttribute(string[] args)
        {
            if (args.Length < 3)
            {
                Console.Error.WriteLine("usage: sdal-attribute <project.xml> <object> <attribute>[=<value>]...");
                return 2;
            }
            SdalSession session = SdalSession.Open(args[0]);
            ICoreObject module = session.Find(args[1]);
            // Module-level values come from the object's SDAL ACF.
            IAcfOnlineAccess acf = session.Acf(module, AcfNames.c_AcfSdal);
            for (int i = 2; i < args.Length; i++)
            {
                // Splits only at the first '=', so "Mode=a=b" sets Mode to "a=b"; with a value,
                // SetAttribute runs first and GetAttribute always reads back afterwards.
                string[] parts = args[i].Split(new[] { '=' }, 2);
                if (parts.Length == 2)
                {
                    Console.WriteLine("SetAttribute " + module.Name + " " + parts[0] + " = " + parts[1] + ": " + SdalSession.Describe(acf.SetAttribute(module, parts[0], parts[1])));
                }
                object value;
                OnlineAccessResult result = acf.GetAttribute(module, parts[0], out value);
                Console.WriteLine("GetAttribute " + module.Name + " " + parts[0] + ": " + SdalSession.Describe(result) + " = " + SdalSession.Describe(value));
            }
            return 0;
        }

        /// <summary>S2: sdal-subscribe &lt;project.xml&gt; &lt;object&gt; &lt;attribute&gt; [&lt;object&gt;:&lt;attribute&gt;=&lt;value&gt; (a change of the device)]...</summary>
        [Verb("sdal-subscribe")]
        public static int SdalSubscribe(string[] args)
        {
            if (args.Length < 3)
            {
                Console.Error.WriteLine("usage: sdal-subscribe <project.xml> <object> <attribute> [<object>:<attribute>=<value>]... [--no-job-queue]");
                return 2;
            }
            List<string> rest = new List<string>(args);
            // Remove takes out only the first "--no-job-queue" wherever it stands, and its true
            // result switches the job queue off; the remaining arguments shift down.
            bool useJobQueue = !rest.Remove("--no-job-queue");
            SdalSession session = SdalSession.Open(rest[0], useJobQueue);
            ICoreObject module = session.Find(rest[1]);
            IAcfOnlineAccess acf = session.Acf(module, AcfNames.c_AcfSdal);
            // The cookie binds the object, the attribute, the printing handler and the module name
            // as client data, which Describe shows in brackets.
            IAcfOnlineAccessCookie cookie = acf.GetNewCookie(module, rest[2], delegate(object sender, AcfOnlineAccessEventArgsBase e)
            {
                Console.WriteLine("  event " + SdalSession.Describe(e));
            }, module.Name);
            Console.WriteLine("StartGetAttribute " + module.Name + " " + rest[2] + (useJobQueue ? " (job queue)" : string.Empty));
            acf.StartGetAttribute(cookie);
            // Waiting here lets the first events of the subscription print before any device
            // change.
            session.WaitForEvents();
            // Each change is applied and then waited out, so the events it causes print under its
            // "device:" line.
            for (int i = 3; i < rest.Count; i++)
            {
                Console.WriteLine("device: " + rest[i]);
                session.ChangeDevice(rest[i]);
                session.WaitForEvents();
            }
            Console.WriteLine("EndGetAttribute");
            acf.EndGetAttribute(cookie);
            // Reapplies the first change after EndGetAttribute, so any event printed below this
            // line arrived after the subscription ended.
            if (rest.Count > 3)
            {
                Console.WriteLine("device: " + rest[3] + " (after the end: no event)");
                session.ChangeDevice(rest[3]);
                session.WaitForEvents();
            }
            return 0;
        }

        /// <summary>
        /// S3: sdal-record &lt;project.xml&gt; &lt;object&gt; &lt;record&gt;[=&lt;hex bytes&gt;]...; a record is a data record id
        /// or "peripheral" (peripheral data), optionally "peripheral+&lt;address offset&gt;".
        /// </summary>
        [Verb("sdal-record")]
        public static int SdalRecord(string[] args)
        {
            if (args.Length < 3)
            {
                Console.Error.WriteLine("usage: sdal-record <project.xml> <object> <record id|peripheral[+offset]>[=<hex bytes>]...");
                return 2;
            }
            SdalSession session = SdalSession.Open(args[0]);
            ICoreObject module = session.Find(args[1]);
            IAcfOnlineAccess acf = session.Acf(module, AcfNames.c_AcfSdal);
            for (int i = 2; i < args.Length; i++)
            {
                string[] parts = args[i].Split(new[] { '=' }, 2);
                // "peripheral+4" gives the peripheral record with offset 4, and "5" gives record
                // id 5 with offset 0; the offset is used only by SetPeripheralData.
                string[] record = parts[0].Split('+');
                bool peripheral = record[0] == "peripheral";
                int recordId = peripheral ? RequestManager.PeripheralData : int.Parse(record[0], CultureInfo.InvariantCulture);
                uint offset = record.Length > 1 ? uint.Parse(record[1], CultureInfo.InvariantCulture) : 0;
                if (parts.Length == 2)
                {
                    // The hex text after '=' is converted by OnlineDevices.ParseBytes and written
                    // before the read-back.
                    byte[] data = OnlineDevices.ParseBytes(parts[1]);
                    OnlineAccessResult written = peripheral ? acf.SetPeripheralData(module, offset, data) : acf.SetDataset(module, recordId, data);
                    Console.WriteLine("Set " + parts[0] + " = " + OnlineDevices.FormatBytes(data) + ": " + SdalSession.Describe(written));
                }
                byte[] dataset;
                // Reads the record synchronously, then requests it again asynchronously; the
                // peripheral read takes no offset.
                OnlineAccessResult result = peripheral ? acf.GetPeripheralDataSync(module, out dataset) : acf.GetDatasetSync(module, recordId, out dataset);
                Console.WriteLine("GetDatasetSync " + module.Name + " record " + SdalSession.RecordName(recordId) + ": " + SdalSession.Describe(result) + " = " + SdalSession.Describe(dataset));
                EventHandler<AcfOnlineDatasetAccessEventArgsBase> handler = delegate(object sender, AcfOnlineDatasetAccessEventArgsBase e)
                {
                    Console.WriteLine("  AsyncGetDataset event " + SdalSession.Describe(e));
                };
                if (peripheral)
                {
                    acf.AsyncGetPeripheralData(module, handler, module.Name);
                }
                else
                {
                    acf.AsyncGetDataset(module, recordId, handler, module.Name);
                }
                // Waiting before the next argument keeps each asynchronous answer under its own
                // record's lines.
                session.WaitForEvents();
            }
            return 0;
        }

        /// <summary>S4: sdal-device &lt;project.xml&gt; &lt;device&gt; &lt;attribute&gt;...</summary>
        [Verb("sdal-device")]
        public static int SdalDevice(string[] args)
        {
            if (args.Length < 3)
            {
                Console.Error.WriteLine("usage: sdal-device <project.xml> <device> <attribute>...");
                return 2;
            }
            SdalSession session = SdalSession.Open(args[0]);
            ICoreObject device = session.Find(args[1]);
            // The merged, device-level value comes from the device's diagnosis manager ACF rather
            // than its SDAL ACF.
            IAcfOnlineAccess diagManager = session.Acf(device, AcfNames.c_AcfDiagManager);
            for (int i = 2; i < args.Length; i++)
            {
                // The break limits the per-module reads to the modules of the device's first
                // child; each module is asked through its own SDAL ACF, looked up again for every
                // attribute.
                foreach (ICoreObject rack in device.Children)
                {
                    foreach (ICoreObject module in rack.Children)
                    {
                        object moduleValue;
                        OnlineAccessResult moduleResult = session.Acf(module, AcfNames.c_AcfSdal).GetAttribute(module, args[i], out moduleValue);
                        Console.WriteLine("  " + module.Name + " " + args[i] + ": " + SdalSession.Describe(moduleResult) + " = " + SdalSession.Describe(moduleValue));
                    }
                    break;
                }
                object value;
                // After the module lines, the same attribute is read from the device for
                // comparison.
                OnlineAccessResult result = diagManager.GetAttribute(device, args[i], out value);
                Console.WriteLine(device.Name + " " + args[i] + " (merged): " + SdalSession.Describe(result) + " = " + SdalSession.Describe(value));
            }
            return 0;
        }

        /// <summary>
        /// S5: sdal-offline &lt;project.xml&gt; &lt;object&gt;:&lt;attribute&gt;...: subscribes to the attributes, asks each once
        /// more, takes the objects' device offline and prints what the clients get.
        /// </summary>
        [Verb("sdal-offline")]
        public static int SdalOffline(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: sdal-offline <project.xml> <object>:<attribute>...");
                return 2;
            }
            SdalSession session = SdalSession.Open(args[0]);
            // Pairs of ACF and cookie are kept so each subscription can be ended on the ACF that
            // started it.
            List<KeyValuePair<IAcfOnlineAccess, IAcfOnlineAccessCookie>> subscriptions = new List<KeyValuePair<IAcfOnlineAccess, IAcfOnlineAccessCookie>>();
            List<KeyValuePair<ICoreObject, string>> targets = new List<KeyValuePair<ICoreObject, string>>();
            for (int i = 1; i < args.Length; i++)
            {
                // Splits at the first ':', so "CPU1:Mode" subscribes to Mode of CPU1.
                string[] parts = args[i].Split(new[] { ':' }, 2);
                ICoreObject module = session.Find(parts[0]);
                IAcfOnlineAccess acf = session.Acf(module, AcfNames.c_AcfSdal);
                IAcfOnlineAccessCookie cookie = acf.GetNewCookie(module, parts[1], delegate(object sender, AcfOnlineAccessEventArgsBase e)
                {
                    Console.WriteLine("  subscription event " + SdalSession.Describe(e));
                }, module.Name);
                acf.StartGetAttribute(cookie);
                subscriptions.Add(new KeyValuePair<IAcfOnlineAccess, IAcfOnlineAccessCookie>(acf, cookie));
                targets.Add(new KeyValuePair<ICoreObject, string>(module, parts[1]));
            }
            Console.WriteLine("subscribed:");
            // Lets the first subscription events print before the extra reads and the offline
            // step.
            session.WaitForEvents();
            foreach (KeyValuePair<ICoreObject, string> target in targets)
            {
                Console.WriteLine("AsyncGetAttribute " + target.Key.Name + " " + target.Value);
                // No wait separates these asynchronous reads from GoOffline below.
                session.Acf(target.Key, AcfNames.c_AcfSdal).AsyncGetAttribute(target.Key, target.Value, delegate(object sender, AcfOnlineAccessEventArgsBase e)
                {
                    Console.WriteLine("  async event " + SdalSession.Describe(e));
                }, target.Key.Name);
            }
            // Only the device of the first target goes offline; targets on other devices stay
            // connected.
            OnlineDevice device = session.Devices.FindDevice(targets[0].Key);
            Console.WriteLine("device " + device.Station.Name + " goes offline");
            device.GoOffline();
            // Waits out the events caused by the offline step before the subscriptions end.
            session.WaitForEvents();
            Console.WriteLine("the clients end their subscriptions:");
            foreach (KeyValuePair<IAcfOnlineAccess, IAcfOnlineAccessCookie> subscription in subscriptions)
            {
                // Subscriptions end in the order they were started, after the device is already
                // offline.
                subscription.Key.EndGetAttribute(subscription.Value);
            }
            Console.WriteLine("done");
            return 0;
        }
    }
}
