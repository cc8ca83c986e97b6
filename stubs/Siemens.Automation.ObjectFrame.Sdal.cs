// Stand-in for the engineering platform's object store (Siemens.Automation.ObjectFrame), members that 006_SDAL
// uses: not part of this product. The core context of a project is its ProjectStore.
namespace Siemens.Automation.ObjectFrame
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using Siemens.Automation.ObjectFrame.Meta;
    using Siemens.Automation.ObjectFrame.Runtime;

    /// <summary>The objects of an open project (or of the life list).</summary>
    public partial interface ICoreContext
    {
        ICoreObject LookupInstance(ObjectId id);
        ICorePersistence Persistence { get; }
    }

    /// <summary>A binary attribute value.</summary>
    public class CoreBlob
    {
        private readonly byte[] m_Data;

        public CoreBlob(byte[] data)
        {
            m_Data = data ?? new byte[0];
        }

        public byte[] ReadToArray()
        {
            return (byte[])m_Data.Clone();
        }
    }

    public partial interface ICoreObject
    {
        object GetAttributeSet(IAttributeSetInfo attributeSetInfo, GenericInterfaceMode interfaceMode, GenericAccessMode accessMode, bool create);
        /// <summary>The first object of the relation; null if there is none.</summary>
        ICoreObject GetLinkedObject(string relationName, GetLinkedObjectsFlags flags);
    }

    public partial class CoreObject : IGenericAttributeSet
    {
        private static readonly Dictionary<string, string> s_BaseTypes = new Dictionary<string, string>(StringComparer.Ordinal);

        /// <summary>Declares the base type of an object type (the platform's type meta data).</summary>
        public static void RegisterBaseType(string typeName, string baseTypeName)
        {
            lock (s_BaseTypes)
            {
                s_BaseTypes[typeName] = baseTypeName;
            }
        }

        /// <summary>The registered base type of an object type; null if none is registered.</summary>
        internal static string GetRegisteredBaseType(string typeName)
        {
            string baseType;
            lock (s_BaseTypes)
            {
                return s_BaseTypes.TryGetValue(typeName, out baseType) ? baseType : null;
            }
        }

        public object GetAttributeSet(IAttributeSetInfo attributeSetInfo, GenericInterfaceMode interfaceMode, GenericAccessMode accessMode, bool create)
        {
            return attributeSetInfo != null ? this : null;
        }

        public ICoreObject GetLinkedObject(string relationName, GetLinkedObjectsFlags flags)
        {
            foreach (ICoreObject target in GetRelation(relationName))
            {
                if (!target.IsDeleted || (flags & GetLinkedObjectsFlags.IgnoreObjectState) != 0)
                {
                    return target;
                }
            }
            return null;
        }

        /// <summary>A generic attribute: a hex text attribute "CompileId" reads as a blob.</summary>
        object IGenericAttributeSet.GetAttribute(string name)
        {
            object value = GetAttributeValue(name);
            string text = value as string;
            if (text != null && name == "CompileId")
            {
                byte[] bytes = new byte[text.Length / 2];
                for (int i = 0; i < bytes.Length; i++)
                {
                    bytes[i] = byte.Parse(text.Substring(2 * i, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
                }
                return new CoreBlob(bytes);
            }
            return value;
        }
    }

    /// <summary>A project file is the core context of its objects.</summary>
    public partial class ProjectStore : ICoreContext, ICorePersistence
    {
        public ICoreObject LookupInstance(ObjectId id)
        {
            return Find(id);
        }

        public ICorePersistence Persistence { get { return this; } }

        public bool IsOpen { get { return true; } }
    }
}

namespace Siemens.Automation.ObjectFrame.Runtime
{
    /// <summary>The persistence of a core context.</summary>
    public partial interface ICorePersistence
    {
        bool IsOpen { get; }
    }
}
