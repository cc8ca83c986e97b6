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
            HmiObjectConstants.Register(Context);
            Framework = new UtahFramework(WorkingContext);
            Framework.Start(typeof(Siemens.Welrator.Hmi.Utah.Alarm.AlarmClassManager).Assembly);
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
                HmiObject hmiObject = manager != null && Framework.Managers.Contains(manager) ? Context.GetHmiObject(obj) : null;
                if (hmiObject != null)
                {
                    Bind(hmiObject);
                    objects.Add(hmiObject);
                }
            }
            return objects;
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
    }
}
