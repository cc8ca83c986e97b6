// Stand-in for the engineering platform (Siemens.Welrator.Hmi.Utah.Common.Base): not part of this product.
// Additions for 004_SiemensWelratorHmiGlobalization.
namespace Siemens.Welrator.Hmi.Utah.Common.Base
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;

    public enum PreDetachResult { Success, Failed }
    public partial interface ILoadable
    {
        bool Attach(IContext context);
        void PostAttach();
        PreDetachResult PreDetach(bool canCloseQuery);
        void Detach();
    }
    public partial interface IEventManager { }
    public partial interface IHmiHelp { }
    public enum HelpSupportType { ObjectLevel, TooltipViaWindow }
    public partial interface IHmiHelpObjectSupport { }
}

namespace Siemens.Welrator.Hmi.Utah.Common.Base
{
    using System;


    public partial interface IContext
    {
        void AddService(Type serviceType, object service);
    }

    public partial class HmiContext
    {
        public void AddService(Type serviceType, object service)
        {
            PeWorkingContext.AddService(serviceType, service);
        }
    }
}

namespace Siemens.Welrator.Hmi.Utah.Common.Base
{
    using System;
    using Siemens.Automation.Basics;
    using Siemens.Automation.CommonServices;

    /// <summary>A command sent to a snap-in.</summary>
    public partial class CommandArgs : EventArgs
    {
        public CommandArgs(string commandId)
        {
            CommandID = commandId;
        }

        public string CommandID { get; private set; }
    }

    /// <summary>A command about an object to edit.</summary>
    public partial class ObjectEditCommandArgs : CommandArgs
    {
        public ObjectEditCommandArgs(string commandId, IHmiObject objectToEdit)
            : base(commandId)
        {
            ObjectToEdit = objectToEdit;
        }

        public IHmiObject ObjectToEdit { get; private set; }
    }

    /// <summary>A device type changed.</summary>
    public partial class DeviceTypeChangeEventArgs : EventArgs
    {
        public DeviceTypeChangeEventArgs(IHmiObject device)
        {
            DeviceHmiObject = device;
        }

        public IHmiObject DeviceHmiObject { get; private set; }
    }

}

namespace Siemens.Welrator.Hmi.Utah.Common.Base
{
    using System;
    using System.Collections.Generic;
    using Siemens.Automation.Basics;
    using Siemens.Automation.ObjectFrame;

    /// <summary>The help of the HMI editors: tool tips and help keys of registered elements.</summary>
    public partial interface IHmiHelp
    {
        void RegisterHelpInterface(IHmiHelpObjectSupport helpObject, object element);
    }

    /// <summary>An element that gives its own tool tips and help keys.</summary>
    public partial interface IHmiHelpObjectSupport
    {
    }

    public partial interface IHmiObjectEvents
    {
        /// <summary>The object was deleted.</summary>
        event EventHandler ObjectDeletedEvent;
    }

    public partial class ObjectEvents
    {
        public event EventHandler ObjectDeletedEvent;

        /// <summary>Tells that the object was deleted.</summary>
        public void RaiseObjectDeleted(object sender)
        {
            if (ObjectDeletedEvent != null)
            {
                ObjectDeletedEvent(sender, EventArgs.Empty);
            }
        }
    }

    public abstract partial class HmiObject
    {
        private EventHandler m_ObjectDeleted;
        private bool m_WatchingDeletion;

        public event EventHandler ObjectDeletedEvent
        {
            add
            {
                m_ObjectDeleted += value;
                if (!m_WatchingDeletion && CoreObject != null)
                {
                    m_WatchingDeletion = true;
                    CoreObject.Context.Store.ObjectChanged += delegate
                    {
                        EventHandler handler = m_ObjectDeleted;
                        if (CoreObject.IsDeleted && handler != null)
                        {
                            m_ObjectDeleted = null;
                            handler(this, EventArgs.Empty);
                        }
                    };
                }
            }
            remove
            {
                m_ObjectDeleted -= value;
            }
        }
    }

    /// <summary>The named events of the project (a handler is added to an event's targets).</summary>
    public partial interface IEventManager
    {
        IEvent this[string eventName] { get; }
    }

    public partial interface IEvent
    {
        EventTargets Targets { get; set; }
    }

    /// <summary>The handlers of a named event.</summary>
    public sealed partial class EventTargets
    {
        private readonly Delegate m_Handlers;

        public EventTargets(Delegate handlers)
        {
            m_Handlers = handlers;
        }

        public Delegate Handlers
        {
            get { return m_Handlers; }
        }

        public static EventTargets operator +(EventTargets targets, Delegate handler)
        {
            return new EventTargets(Delegate.Combine(targets != null ? targets.m_Handlers : null, handler));
        }

        public static EventTargets operator -(EventTargets targets, Delegate handler)
        {
            return new EventTargets(Delegate.Remove(targets != null ? targets.m_Handlers : null, handler));
        }
    }

    /// <summary>The event manager: named events whose targets are called when the event is fired.</summary>
    public partial class EventManager : IEventManager
    {
        private readonly Dictionary<string, IEvent> m_Events = new Dictionary<string, IEvent>();

        public IEvent this[string eventName]
        {
            get
            {
                IEvent namedEvent;
                if (!m_Events.TryGetValue(eventName, out namedEvent))
                {
                    namedEvent = new NamedEvent();
                    m_Events[eventName] = namedEvent;
                }
                return namedEvent;
            }
        }

        /// <summary>Calls the targets of the event with the sender and arguments.</summary>
        public void Fire(string eventName, object sender, EventArgs args)
        {
            EventTargets targets = this[eventName].Targets;
            if (targets != null && targets.Handlers != null)
            {
                targets.Handlers.DynamicInvoke(sender, args);
            }
        }

        private sealed class NamedEvent : IEvent
        {
            public EventTargets Targets { get; set; }
        }
    }

    /// <summary>Validity questions that the editors ask in short forms.</summary>
    public static partial class PropertyValidExtensions
    {
        public static bool IsValid(this IPropertyValid propertyValid, string propertyName)
        {
            MultiLanguageString reason;
            return propertyValid.IsValid(propertyName, null, out reason, ValidationScenario.UiLogicValueSetting);
        }

        public static bool IsValid(this IPropertyValid propertyValid, string propertyName, object valueToValidate, out MultiLanguageString invalidReason)
        {
            return propertyValid.IsValid(propertyName, valueToValidate, out invalidReason, ValidationScenario.UiLogicValueSetting);
        }
    }

    public static partial class TypeResolver
    {
        public static Type TextFontList { get { return Resolve("Siemens.Welrator.Hmi.Utah.Globalization.HmiTextFontList"); } }
        public static Type SettingsEditor { get { return Resolve("Siemens.Welrator.Hmi.Utah.SettingsEditor.HmiSettingsEditor"); } }
        public static Type Image { get { return Resolve("Siemens.Welrator.Hmi.Utah.Globalization.HmiImage"); } }
    }


    /// <summary>Helpers of the Utah editors.</summary>
    public static partial class StaticHelper
    {
        /// <summary>The default folder of the type's objects (the platform's browsing tree); none in the stand-in.</summary>
        public static Siemens.Automation.Basics.Browsing.IBrowsable GetDefaultFolder4Type(Type type, string typeName, HmiTypeDescriptorContext context)
        {
            return null;
        }
    }
}

namespace Siemens.Welrator.Hmi.Utah.Common.Base
{
    using System;

    public static partial class TypeResolver
    {
        public static Type InternalImage { get { return Resolve("Siemens.Welrator.Hmi.Utah.Globalization.HmiInternalImage"); } }
    }

    /// <summary>The name of the copy of an object.</summary>
    public partial class CopyHmiObjectParameterObject
    {
        public CopyHmiObjectParameterObject(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }
}

namespace Siemens.Welrator.Hmi.Utah.Common.Base
{
    using System;
    using Siemens.Automation.Basics;
    using Siemens.Automation.ObjectFrame;

    public partial class CommandArgs
    {
        /// <summary>The undo text of the change the command made.</summary>
        public MultiLanguageString SimpleDescription { get; set; }

        /// <summary>The command's arguments.</summary>
        public object Arguments { get; set; }

        /// <summary>The command UI update data (for the ".UpdateCommandUI" queries).</summary>
        public object PECommandUIUpdate { get; set; }
    }

    public partial class MemberSelector
    {
        public MemberSelector(IMemberSelectorFilter[] filters, string sortOrder)
        {
            foreach (IMemberSelectorFilter filter in filters)
            {
                AddFilter(filter);
            }
            SortOrder = sortOrder;
        }

        public string SortOrder { get; private set; }
        public int PageSize { get; set; }
    }
}

namespace Siemens.Welrator.Hmi.Utah.Common.Base
{
    using Siemens.Automation.CommonServices;

    public partial interface IContext
    {
        ICommandProcessor CommandProcessor { get; }
    }

    public partial class HmiContext
    {
        public ICommandProcessor CommandProcessor
        {
            get { return PeWorkingContext.GetService(typeof(ICommandProcessor)) as ICommandProcessor; }
        }
    }
}

namespace Siemens.Welrator.Hmi.Utah.Common.Base
{
    using System;

    /// <summary>Names the object type a class stands for.</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public partial class UtahObjectTypeAttribute : Attribute
    {
        public UtahObjectTypeAttribute(string typeName)
        {
            TypeName = typeName;
        }

        public string TypeName { get; private set; }
    }
}

namespace Siemens.Welrator.Hmi.Utah.Common.Base
{
    using Siemens.Automation.ObjectFrame;

}

namespace Siemens.Welrator.Hmi.Utah.Common.Base
{
    using System;

    public partial interface IHmiObjectCollection : IDisposable
    {
    }

}

namespace Siemens.Welrator.Hmi.Utah.Common.Base
{
    using System;
    using System.Drawing;
    using Siemens.Automation.DomainServices.FolderService;
    using Siemens.Automation.ObjectFrame;

    public partial interface IHmiHelp
    {
        void RegisterHelp(object element, Type resourceType, string helpKey);
        void UnregisterHelp(object element);
    }

    /// <summary>An object made of sub objects (such as a group of screen items).</summary>
    public partial interface IHierarchicalObject
    {
        object[] SubObjects { get; }
    }

    /// <summary>An object that has a default size for its graphic.</summary>
    public partial interface IDefaultGraficSize
    {
        Size GetDefaultSize();
    }

    public static partial class HmiObjectConstants
    {
        /// <summary>The business object of an object: a business object itself, or the one of a core object or handle.</summary>
        public static IHmiObject GetHmiBaseObjectFromObject(object value)
        {
            IHmiObject hmiObject = value as IHmiObject;
            if (hmiObject != null)
            {
                return hmiObject;
            }
            ICoreObject coreObject = value as ICoreObject;
            if (coreObject != null)
            {
                return GetHmiBaseObjectFromCoreObject(coreObject);
            }
            HmiObjectHandle handle = value as HmiObjectHandle;
            return handle != null ? handle.GetHmiBaseObject() : null;
        }
    }

    public partial interface IContext
    {
        IFolderService GetFolderService();
    }

    public partial class HmiContext
    {
        public IFolderService GetFolderService()
        {
            return PeWorkingContext.GetService(typeof(IFolderService)) as IFolderService;
        }
    }
}
