// Stand-in for the engineering platform's type meta data (Siemens.Automation.ObjectFrame.Meta), members that
// 006_SDAL uses: not part of this product. Every object type has one generic attribute set: the object's attributes.
namespace Siemens.Automation.ObjectFrame.Meta
{
    using System.Collections.Generic;

    public enum GenericInterfaceMode
    {
        ReadAccess,
        WriteAccess
    }

    public enum GenericAccessMode
    {
        NonDerivedValues,
        DerivedValues
    }

    public partial interface IAttributeSetInfo
    {
        string Name { get; }
    }

    public partial interface IObjectTypeInfo
    {
        string Name { get; }
        /// <summary>The attribute sets of the type by their interface name.</summary>
        IDictionary<string, IAttributeSetInfo> AttributeSets { get; }
    }

    internal partial class AttributeSetInfo : IAttributeSetInfo
    {
        public AttributeSetInfo(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    /// <summary>The type of a core object: any attribute set name is answered (the attributes are generic).</summary>
    public partial class ObjectTypeInfo : IObjectTypeInfo
    {
        private readonly AttributeSetLookup m_AttributeSets = new AttributeSetLookup();

        public ObjectTypeInfo(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        public IDictionary<string, IAttributeSetInfo> AttributeSets { get { return m_AttributeSets; } }

        private class AttributeSetLookup : Dictionary<string, IAttributeSetInfo>, IDictionary<string, IAttributeSetInfo>
        {
            IAttributeSetInfo IDictionary<string, IAttributeSetInfo>.this[string key]
            {
                get
                {
                    IAttributeSetInfo info;
                    if (!TryGetValue(key, out info))
                    {
                        info = new AttributeSetInfo(key);
                        Add(key, info);
                    }
                    return info;
                }
                set { this[key] = value; }
            }
        }
    }
}
