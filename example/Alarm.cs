// Jobs A1-A7 (002_Alarm): the Utah framework creates the alarm part's [UtahManager] managers for the open
// project; each manager gives the business objects of its core objects. The project file is the user's input
// (see README, 002_Alarm).
namespace Example
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using Siemens.Automation.Basics;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Welrator.Hmi.Utah.Common.Base;
    using Siemens.Welrator.Hmi.Utah.Framework;

    /// <summary>
    /// The suite's part for the alarm jobs: loads the project file into a working context, registers the platform's
    /// DLCs the alarm part loads by name, starts the Utah framework on the plug-in and hands the managers the project.
    /// </summary>
    public sealed class AlarmSession
    {
        private AlarmSession(string projectFile)
        {
            Store = ProjectStore.Load(projectFile);
            WorkingContext = new WorkingContext();
            WorkingContext.AddService(typeof(ProjectStore), Store);
            Store.WorkingContext = WorkingContext;
            ((Siemens.Automation.CommonServices.ProjectManager)WorkingContext.DlcManager.Load("Siemens.Automation.CommonServices.ProjectManager")).CurrentProject = Store;
            ((DlcManager)WorkingContext.DlcManager).Register("Siemens.Welrator.AlarmServices", typeof(Siemens.Welrator.AlarmServices.AlarmServicesDlc));
            ((DlcManager)WorkingContext.DlcManager).Register("Siemens.Automation.DomainServices.FolderService", typeof(Siemens.Automation.DomainServices.FolderService.FolderServiceDlc));
            Context = new HmiContext(Store, WorkingContext);
            Context.FollowCreatedObjects();
            HmiObjectConstants.Register(Context);
            ((ILoadable)new Siemens.Welrator.Hmi.Utah.Globalization.GlobalizationService()).Attach(Context);
            Framework = new UtahFramework(WorkingContext);
            Framework.Start(typeof(Siemens.Welrator.Hmi.Utah.Alarm.AlarmClassManager).Assembly);
            Framework.Start(typeof(Siemens.Welrator.Hmi.Utah.Tag.HmiTagManager).Assembly);
            foreach (object manager in Framework.Managers)
            {
                HmiObjectManager hmiManager = manager as HmiObjectManager;
                if (hmiManager != null)
                {
                    hmiManager.Attach(Context);
                }
            }
            Devices = new DeviceFramework();
            Devices.LoadProxies(typeof(Siemens.Welrator.Hmi.Utah.Device.DeviceProxy).Assembly);
            Devices.AttachManagers(Context);
        }

        public ProjectStore Store { get; private set; }
        public WorkingContext WorkingContext { get; private set; }
        public HmiContext Context { get; private set; }
        public UtahFramework Framework { get; private set; }
        public DeviceFramework Devices { get; private set; }

        public static AlarmSession Open(string projectFile)
        {
            return new AlarmSession(projectFile);
        }

        /// <summary>The business objects of the project's objects that a manager of the alarm part is responsible for, in the file's order.</summary>
        public IList<HmiObject> BusinessObjects()
        {
            List<HmiObject> objects = new List<HmiObject>();
            foreach (ICoreObject obj in Store.AllObjects())
            {
                HmiObjectManager manager = Context.GetManager(obj);
                HmiObject hmiObject = manager != null && Framework.Managers.Contains(manager) && manager.GetType().Namespace == typeof(Siemens.Welrator.Hmi.Utah.Alarm.AlarmClassManager).Namespace ? Context.GetHmiObject(obj) : null;
                if (hmiObject != null)
                {
                    Bind(hmiObject);
                    objects.Add(hmiObject);
                }
            }
            return objects;
        }

        /// <summary>The project's (first) HMI device as its business object, bound to its proxy.</summary>
        public Siemens.Welrator.Hmi.Utah.Device.IHmiDevice Device
        {
            get
            {
                ICoreObject device = Store.AllObjects().First(o => o.IsTypeOf(Siemens.Welrator.Hmi.Utah.Device.HmiDeviceData.FullName));
                return (Siemens.Welrator.Hmi.Utah.Device.IHmiDevice)Bind(Context.GetHmiObject(device));
            }
        }

        /// <summary>The business object of the project's object of that name (of a manager of the alarm part), bound to its proxy.</summary>
        public HmiObject Find(string name)
        {
            foreach (HmiObject hmiObject in BusinessObjects())
            {
                if (hmiObject.Name == name)
                {
                    return hmiObject;
                }
            }
            throw new ArgumentException("The project has no alarm object '" + name + "'.");
        }

        /// <summary>A member of a core object as the store holds it: "object: member = value" (a relation as the names of its targets).</summary>
        public static string CoreMember(ICoreObject obj, string member)
        {
            object value = member == "Name" ? obj.Name : obj.GetAttributeValue(member);
            if (value == null && obj.GetRelation(member).Count > 0)
            {
                value = string.Join(", ", obj.GetRelation(member).Select(o => o.Name).ToArray());
            }
            return obj.Name + ": " + member + " = " + Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        /// <summary>Gives the business object (and its device) its device proxy, as the platform does when a property grid shows it.</summary>
        public HmiObject Bind(HmiObject hmiObject)
        {
            HmiObject device = hmiObject.Device as HmiObject;
            if (device != null && device.Proxy == null)
            {
                Devices.CreateProxy(device);
            }
            if (hmiObject.Proxy == null)
            {
                Devices.CreateProxy(hmiObject);
            }
            return hmiObject;
        }

        /// <summary>The properties the property grid shows for the object: name and text through the property's converter.</summary>
        public static IList<KeyValuePair<string, string>> GridProperties(HmiObject hmiObject)
        {
            List<KeyValuePair<string, string>> properties = new List<KeyValuePair<string, string>>();
            foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(hmiObject, new Attribute[] { BrowsableAttribute.Yes }))
            {
                string text;
                try
                {
                    object value = property.GetValue(((ICustomTypeDescriptor)hmiObject).GetPropertyOwner(property));
                    text = property.Converter != null ? property.Converter.ConvertToString(null, CultureInfo.InvariantCulture, value) : Convert.ToString(value, CultureInfo.InvariantCulture);
                }
                catch (Exception ex)
                {
                    Exception inner = ex is System.Reflection.TargetInvocationException && ex.InnerException != null ? ex.InnerException : ex;
                    text = "<" + inner.GetType().Name + ": " + inner.Message + ">";
                }
                properties.Add(new KeyValuePair<string, string>(property.DisplayName, text ?? string.Empty));
            }
            properties.Sort((a, b) => string.CompareOrdinal(a.Key, b.Key));
            return properties;
        }
    }

    public static partial class Program
    {
        /// <summary>A1: alarm-objects &lt;project.xml&gt;: the alarm part's business objects with the properties a property grid shows.</summary>
        [Verb("alarm-objects")]
        public static int AlarmObjects(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: Example alarm-objects <project.xml>");
                return 2;
            }
            AlarmSession session = AlarmSession.Open(args[0]);
            foreach (HmiObject hmiObject in session.BusinessObjects())
            {
                Console.WriteLine(hmiObject.GetType().Name + " '" + hmiObject.Name + "'");
                foreach (KeyValuePair<string, string> property in AlarmSession.GridProperties(hmiObject))
                {
                    Console.WriteLine("  " + property.Key + " = " + property.Value);
                }
            }
            return 0;
        }
    
        /// <summary>A2: alarm-set &lt;project.xml&gt; &lt;object&gt; &lt;property&gt; &lt;value&gt;: sets one property as the property grid does.</summary>
        [Verb("alarm-set")]
        public static int AlarmSet(string[] args)
        {
            if (args.Length != 4)
            {
                Console.Error.WriteLine("usage: Example alarm-set <project.xml> <object> <property> <value>");
                return 2;
            }
            AlarmSession session = AlarmSession.Open(args[0]);
            HmiObject hmiObject = session.Find(args[1]);
            List<string> changes = new List<string>();
            session.Store.InstanceCreated += (sender, e) => changes.Add("created " + e.Object.TypeName + " '" + e.Object.Name + "'");
            session.Store.ObjectChanged += (sender, e) =>
            {
                if (ReferenceEquals(e.Object, hmiObject.CoreObject) && e.MemberName != "Children")
                {
                    changes.Add("core " + AlarmSession.CoreMember(e.Object, e.MemberName));
                }
            };
            string message;
            if (!HmiPropertyGrid.SetValue(hmiObject, args[2], args[3], out message))
            {
                Console.WriteLine(args[1] + "." + args[2] + ": refused: " + message);
                return 1;
            }
            foreach (KeyValuePair<string, string> property in AlarmSession.GridProperties(hmiObject))
            {
                if (property.Key == args[2])
                {
                    Console.WriteLine(args[1] + "." + args[2] + " = " + property.Value);
                }
            }
            foreach (string change in changes.Distinct())
            {
                Console.WriteLine("  " + change);
            }
            return 0;
        }
    
        /// <summary>
        /// A3: alarm-system-events &lt;project.xml&gt; &lt;new language&gt;: the device's system events imported for the project's
        /// languages from the system-event files, their import and synchronized state, the new language added to the
        /// project and synchronized, then all deleted.
        /// </summary>
        [Verb("alarm-system-events")]
        public static int AlarmSystemEvents(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("usage: Example alarm-system-events <project.xml> <new language, e.g. fr-FR>");
                return 2;
            }
            AlarmSession session = AlarmSession.Open(args[0]);
            Siemens.Welrator.Hmi.Utah.Alarm.SystemEventManager manager = (Siemens.Welrator.Hmi.Utah.Alarm.SystemEventManager)session.Context.ManagerHost[typeof(Siemens.Welrator.Hmi.Utah.Alarm.HmiSystemEvent)];
            Siemens.Welrator.Hmi.Utah.Device.IHmiDevice device = session.Device;
            Siemens.Welrator.Hmi.Utah.Alarm.UpdateProgressBoxDelegate progress = (box, text) => Console.WriteLine("  progress: " + text);
            Console.WriteLine("imported: " + manager.QueryImportStateForDevice(device) + ", synchronized: " + manager.QuerySynchronizedStateForDevice(device));
            Console.WriteLine("import for the project languages");
            manager.ImportSystemEventsForSelectedProjectCultures(device, progress, null);
            PrintSystemEvents(session);
            Console.WriteLine("imported: " + manager.QueryImportStateForDevice(device) + ", synchronized: " + manager.QuerySynchronizedStateForDevice(device));
            session.Store.Create(Siemens.Automation.ObjectFrame.CultureManager.CultureTypeName, args[1], null);
            IList<CultureInfo> newCultures;
            Console.WriteLine("new project languages: " + manager.NewProjectCulturesSelected(device, out newCultures) + " " + string.Join(", ", newCultures.Select(c => c.Name).ToArray()));
            manager.SynchronizeSystemEventsForCultures(newCultures, device, null, null);
            PrintSystemEvents(session);
            Console.WriteLine("new project languages after synchronizing: " + manager.NewProjectCulturesSelected(device, out newCultures));
            manager.DeleteAllSystemEventsForDevice(((ICachedObject)device).CoreObject);
            Console.WriteLine("deleted; imported: " + manager.QueryImportStateForDevice(device));
            return 0;
        }

        private static void PrintSystemEvents(AlarmSession session)
        {
            foreach (ICoreObject obj in session.Store.AllObjects().ToList())
            {
                Siemens.Welrator.Hmi.Utah.Alarm.HmiSystemEvent systemEvent = obj.IsDeleted ? null : session.Context.GetHmiObject(obj) as Siemens.Welrator.Hmi.Utah.Alarm.HmiSystemEvent;
                if (systemEvent == null)
                {
                    continue;
                }
                ICoreText text = systemEvent.AlarmText.CoreObject as ICoreText;
                string texts = text == null ? string.Empty : string.Join(" | ", text.AllCultures.Select(c => c.Name + ": " + text[c]).ToArray());
                Console.WriteLine("  " + systemEvent.Name + " Id " + systemEvent.Id + ": " + texts);
            }
        }
    }
}
