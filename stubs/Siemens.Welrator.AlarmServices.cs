// Stand-in for the engineering platform (Siemens.Welrator.AlarmServices): not part of this product.
// The PLC alarm model (the controller's alarms and alarm classes) that the HMI alarms mirror.
namespace Siemens.Welrator.AlarmServices
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;
}

namespace Siemens.Welrator.AlarmServices
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using Siemens.Automation.Basics;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Automation.ObjectFrame.Filter;
    using Siemens.Welrator.AlarmServices.EventArgs;
    using Siemens.Welrator.AlarmServices.Interfaces;
    using Siemens.Welrator.AlarmServices.Interfaces.AlarmClasses;
    using Siemens.Welrator.AlarmServices.Interfaces.Alarms;
    using Siemens.Welrator.AlarmServices.ObjectFrame;

    /// <summary>
    /// The PLC alarm model of the open project: PLC alarms and alarm classes are core objects of the project file
    /// (types ending in "ControllerAlarmData" and "AlarmClassData"); their business objects read their attributes.
    /// Registered with the DLC manager under the name "Siemens.Welrator.AlarmServices".
    /// </summary>
    public partial class AlarmServicesDlc : StandInDlc, IAlarmServices, IPlcAlarmClassManager, IPlcAlarmManager, IAlarmDataConverter
    {
        public const string AlarmClassType = "Siemens.Welrator.AlarmServices.ObjectFrame.AlarmClassData";
        public const string ControllerAlarmType = "Siemens.Welrator.AlarmServices.ObjectFrame.Private.SimpleControllerAlarmData";

        public IPlcAlarmClassManager AlarmClassManager { get { return this; } }
        public IAlarmDataConverter AlarmDataConverter { get { return this; } }
        public IPlcAlarmManager AlarmManager { get { return this; } }

        /// <summary>The alarm classes below the project's root object.</summary>
        public IAlarmClass[] GetAlarmClasses(ICoreObject projectRoot)
        {
            List<IAlarmClass> classes = new List<IAlarmClass>();
            if (projectRoot != null)
            {
                foreach (ICoreObject obj in projectRoot.Store.AllObjects())
                {
                    if (obj.IsTypeOf(AlarmClassType) && IsBelow(obj, projectRoot))
                    {
                        classes.Add((IAlarmClass)((IBusinessLogicConnector)obj).GetBusinessLogic(typeof(AlarmBusinessLogicFactory).FullName));
                    }
                }
            }
            return classes.ToArray();
        }

        /// <summary>Creates an alarm class below the parent (its id: one more than the highest of the project).</summary>
        public IAlarmClass CreateAlarmClass(ICoreObject parent, string name)
        {
            int id = 0;
            foreach (IAlarmClass existing in GetAlarmClasses(parent.Store.EnvironmentRootObject))
            {
                id = Math.Max(id, existing.Id);
            }
            ICoreObject obj = parent.Store.Create(AlarmClassType, name, parent);
            obj.SetAttributeValue("Id", id + 1);
            return (IAlarmClass)((IBusinessLogicConnector)obj).GetBusinessLogic(typeof(AlarmBusinessLogicFactory).FullName);
        }

        /// <summary>The PLC alarms of a controller: the alarm objects below it or whose relation "Target" names it.</summary>
        public ICoreObjectCollection GetAlarmsForRuntime(ICoreObject controllerTarget, ICoreObject[] connections, object filter, CollectionFlag flags)
        {
            List<ICoreObject> alarms = new List<ICoreObject>();
            foreach (ICoreObject obj in controllerTarget.Store.AllObjects())
            {
                if (obj.IsTypeOf(ControllerAlarmType) && (IsBelow(obj, controllerTarget) || obj.GetRelation("Target").Contains(controllerTarget)))
                {
                    alarms.Add(obj);
                }
            }
            return new CoreObjectCollection(alarms);
        }

        /// <summary>The text of a producer: the object of type "...ProducerText" whose attribute Id is the producer.</summary>
        public ICoreText GetProducer(int producer)
        {
            return FindText("ProducerText", producer);
        }

        /// <summary>The text of a name: the object of type "...TextName" whose attribute Id is the id.</summary>
        public ICoreText GetTextName(int id)
        {
            return FindText("TextName", id);
        }

        private ICoreText FindText(string typeName, int id)
        {
            ProjectStore store = WorkingContext != null ? WorkingContext.GetService(typeof(ProjectStore)) as ProjectStore : null;
            if (store == null)
            {
                return null;
            }
            foreach (ICoreObject obj in store.AllObjects())
            {
                if (obj.IsTypeOf(typeName) && Convert.ToString(obj.GetAttributeValue("Id"), CultureInfo.InvariantCulture) == id.ToString(CultureInfo.InvariantCulture))
                {
                    return (ICoreText)obj;
                }
            }
            return null;
        }

        internal static bool IsBelow(ICoreObject obj, ICoreObject ancestor)
        {
            for (ICoreObject parent = obj; parent != null; parent = parent.Parent)
            {
                if (ReferenceEquals(parent, ancestor))
                {
                    return true;
                }
            }
            return false;
        }
    }

    /// <summary>Creates the business objects of PLC alarms and alarm classes.</summary>
    public partial class AlarmBusinessLogicFactory : IBusinessLogicFactory
    {
        public IBusinessLogicObject CreateBusinessLogic(ICoreObject coreObject)
        {
            if (coreObject.IsTypeOf(AlarmServicesDlc.AlarmClassType))
            {
                return new AlarmClass(coreObject);
            }
            return new Alarm(coreObject);
        }
    }

    /// <summary>A PLC alarm class over its core object.</summary>
    public partial class AlarmClass : IAlarmClass, IBusinessLogicObject
    {
        public AlarmClass(ICoreObject coreObject)
        {
            CoreObject = coreObject;
        }

        public ICoreObject CoreObject { get; private set; }

        public int Id
        {
            get { return (int)CoreTypes.Convert(CoreObject.GetAttributeValue("Id"), typeof(int)); }
            set { CoreObject.SetAttributeValue("Id", value); }
        }

        public string Name
        {
            get { return CoreObject.Name; }
            set { CoreObject.Name = value; }
        }

        public bool Acknowledgement
        {
            get { return (bool)CoreTypes.Convert(CoreObject.GetAttributeValue("Acknowledgement"), typeof(bool)); }
            set { CoreObject.SetAttributeValue("Acknowledgement", value); }
        }
    }

    /// <summary>
    /// A PLC alarm over its core object: its attributes (Id, Priority, DisplayClass...), the relations AlarmClass and
    /// Target, and its texts (attributes "Text&lt;index&gt;.&lt;culture&gt;" or "Text&lt;index&gt;"). A change of an attribute raises the event of that name.
    /// </summary>
    public partial class Alarm : IAlarm, ITextCollection, IBusinessLogicObject
    {
        public Alarm(ICoreObject coreObject)
        {
            CoreObject = coreObject;
            coreObject.Changed += OnCoreObjectChanged;
        }

        public ICoreObject CoreObject { get; private set; }

        private T Get<T>(string attribute)
        {
            return (T)CoreTypes.Convert(CoreObject.GetAttributeValue(attribute), typeof(T));
        }

        public long Id { get { return Get<long>("Id"); } }
        public long IdAtRuntime { get { return CoreObject.GetAttributeValue("IdAtRuntime") != null ? Get<long>("IdAtRuntime") : Id; } }
        public string Name { get { return CoreObject.Name; } }

        public IAlarmClass AlarmClass
        {
            get
            {
                ICoreObject alarmClass = CoreObject.GetLinkedObject("AlarmClass");
                return alarmClass != null ? (IAlarmClass)((IBusinessLogicConnector)alarmClass).GetBusinessLogic(typeof(AlarmBusinessLogicFactory).FullName) : null;
            }
        }

        public int Priority { get { return Get<int>("Priority"); } }
        public DateTime CreationTime { get { return Get<DateTime>("CreationTime"); } }
        public DateTime ModifiedTime { get { return Get<DateTime>("ModifiedTime"); } }
        public int AcknowledgementGroup { get { return Get<int>("AcknowledgementGroup"); } }
        public AlarmType AlarmType { get { return Get<AlarmType>("AlarmType"); } }
        public AlarmKind AlarmKind { get { return Get<AlarmKind>("AlarmKind"); } }
        public int Range { get { return Get<int>("Range"); } }
        public int DisplayClass { get { return Get<int>("DisplayClass"); } }
        public int Producer { get { return Get<int>("Producer"); } }
        public bool Report { get { return Get<bool>("Report"); } }
        public bool IsInvalid { get { return Get<bool>("IsInvalid"); } }
        public ICoreObject Target { get { return CoreObject.GetLinkedObject("Target") ?? CoreObject.Parent; } }
        public ITextCollection TextCollection { get { return this; } }

        public object GetExpandoAttribute(string attributeSet, string name)
        {
            return CoreObject.GetAttributeValue(attributeSet + "." + name);
        }

        public ICoreObjectCollection UsedTextLists { get { return CoreObject.GetLinkedObjects("UsedTextLists"); } }

        public string GetText(int index, CultureInfo culture)
        {
            string name = "Text" + index.ToString(CultureInfo.InvariantCulture);
            return (CoreObject.GetAttributeValue(name + "." + culture.Name) ?? CoreObject.GetAttributeValue(name)) as string ?? string.Empty;
        }

        public bool GetTextIsValid(int index, CultureInfo culture)
        {
            return !Get<bool>("Text" + index.ToString(CultureInfo.InvariantCulture) + "Invalid");
        }

        public event EventHandler<AlarmEventArgs> AcknowledgementChanged;
        public event EventHandler<AlarmEventArgs> AcknowledgementGroupChanged;
        public event EventHandler<AlarmEventArgs> AlarmClassChanged;
        public event EventHandler<AlarmEventArgs> DisplayClassChanged;
        public event EventHandler<AlarmEventArgs> ModifiedTimeChanged;
        public event EventHandler<AlarmEventArgs> NameChanged;
        public event EventHandler<AlarmEventArgs> PriorityChanged;
        public event EventHandler<AlarmEventArgs> ReportChanged;
        public event EventHandler<AlarmEventArgs> RangeChanged;
        public event EventHandler<TextEventArgs> TextChanged;

        private void OnCoreObjectChanged(object sender, CoreObjectChangedEventArgs e)
        {
            string member = e.MemberName ?? string.Empty;
            if (member.StartsWith("Text", StringComparison.Ordinal))
            {
                int index;
                string digits = member.Substring(4).Split('.')[0];
                if (int.TryParse(digits, NumberStyles.Integer, CultureInfo.InvariantCulture, out index) && TextChanged != null)
                {
                    TextChanged(this, new TextEventArgs(index));
                }
                return;
            }
            EventHandler<AlarmEventArgs> handler = null;
            switch (member)
            {
                case "Acknowledgement": handler = AcknowledgementChanged; break;
                case "AcknowledgementGroup": handler = AcknowledgementGroupChanged; break;
                case "AlarmClass": handler = AlarmClassChanged; break;
                case "DisplayClass": handler = DisplayClassChanged; break;
                case "ModifiedTime": handler = ModifiedTimeChanged; break;
                case "Name": handler = NameChanged; break;
                case "Priority": handler = PriorityChanged; break;
                case "Report": handler = ReportChanged; break;
                case "Range": handler = RangeChanged; break;
            }
            if (handler != null)
            {
                handler(this, new AlarmEventArgs(member));
            }
        }
    }
}
