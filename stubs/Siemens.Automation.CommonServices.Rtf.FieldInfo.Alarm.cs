// Stand-in for the engineering platform (Siemens.Automation.CommonServices.Rtf.FieldInfo): not part of this product.
namespace Siemens.Automation.CommonServices.Rtf.FieldInfo
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;

    using Siemens.Automation.Basics;

    public enum Alignment
    {
        LeftAligned = 0,
        RightAligned = 1,
        Centered = 2
    }

    public enum DisplayFormats
    {
        Decimal = 0,
        Hex = 1,
        Binary = 2
    }

    /// <summary>The display format of a field in a formatted text.</summary>
    public partial interface IRtFieldFormat
    {
    }

    /// <summary>The base of a field's display format.</summary>
    public abstract partial class RtFieldFormat : IRtFieldFormat
    {
        /// <summary>The resources of the format (its texts).</summary>
        protected System.Resources.ResourceManager m_ResourceManager;

        /// <summary>The kind of the format as it is serialized.</summary>
        public string FieldFormatType
        {
            get { return m_FieldFormatType ?? GetType().FullName; }
            set { m_FieldFormatType = value; }
        }

        private string m_FieldFormatType;

        /// <summary>The number of characters the field takes.</summary>
        public int Length { get; set; }

        /// <summary>The format as it is serialized in the field.</summary>
        public abstract string GetFormat();

        /// <summary>The names of the format's properties with their types.</summary>
        public abstract IDictionary<string, object> GetPropertyNamesAndTypes();

        /// <summary>Sets the format's properties from their serialized values.</summary>
        public abstract void SetPropertyValues(IDictionary<string, string> values);
    }

    /// <summary>The objects a field of a formatted text refers to.</summary>
    public abstract partial class ReferenceLinkListBase
    {
        private readonly List<ReferenceLink> m_Links = new List<ReferenceLink>();

        /// <summary>The links of the field (set up by the derived list).</summary>
        public IList<ReferenceLink> Links { get { return m_Links; } }

        public abstract void Initialize();

        /// <summary>Adds a link: its index, object id, property, the property to display and the type of the object.</summary>
        protected void Add(int index, string objectId, string propertyName, string displayProperty, string objectType)
        {
            m_Links.Add(new ReferenceLink(index, objectId, propertyName, displayProperty, objectType));
        }

        /// <summary>The index of the link that the field shows.</summary>
        public int MainIndex { get; set; }

        public int Count { get { return m_Links.Count; } }

        private ReferenceLink Main { get { return m_Links.Count > MainIndex && MainIndex >= 0 ? m_Links[MainIndex] : null; } }

        /// <summary>The object id of the main link (empty when no object is linked).</summary>
        public string GetObjectId()
        {
            return Main != null ? Main.ObjectId ?? string.Empty : string.Empty;
        }

        public string GetObjectId(int index) { return m_Links[index].ObjectId ?? string.Empty; }
        public void SetObjectId(string objectId) { Main.ObjectId = objectId; }
        public void SetObjectId(int index, string objectId) { m_Links[index].ObjectId = objectId; }
        public int GetIndex() { return Main != null ? Main.Index : -1; }
        public int GetIndex(int index) { return m_Links[index].Index; }
        public void SetIndex(int value) { Main.Index = value; }
        public void SetIndex(int index, int value) { m_Links[index].Index = value; }
        public string GetPropertyToDisplay() { return Main != null ? Main.DisplayProperty : null; }
        public string GetPropertyToDisplay(int index) { return m_Links[index].DisplayProperty; }
        public void SetPropertyToDisplay(string value) { Main.DisplayProperty = value; }
        public void SetPropertyToDisplay(int index, string value) { m_Links[index].DisplayProperty = value; }
    }

    /// <summary>A link of a field to a project object.</summary>
    public partial class ReferenceLink
    {
        public ReferenceLink(int index, string objectId, string propertyName, string displayProperty, string objectType)
        {
            Index = index;
            ObjectId = objectId;
            PropertyName = propertyName;
            DisplayProperty = displayProperty;
            ObjectType = objectType;
        }

        public int Index { get; set; }
        public string ObjectId { get; set; }
        public string PropertyName { get; set; }
        public string DisplayProperty { get; set; }
        public string ObjectType { get; set; }
    }

    /// <summary>The base of a field in a formatted text that refers to project objects (a DLC that reads and writes the field).</summary>
    public abstract partial class ReferenceFieldInfo : IDlc
    {
        public IWorkingContext WorkingContext { get { return PEWorkingContext; } }
        public IWorkingContext PEWorkingContext { get; set; }
        public string FieldType { get; set; }
        public string FieldTypeInfo { get; set; }
        public string EditorType { get; set; }
        public ReferenceLinkListBase ReferenceLinkList { get; set; }
        public RtFieldFormat FieldFormat { get; set; }
        public abstract string ClassName { get; }
        public abstract IDlc Clone(IWorkingContext workingContext);
        public abstract void ReadData(string addedValue);
        protected abstract string SerializeFieldInfo(bool forUI);

        /// <summary>Whether the field refers to an object (its main link has an object id).</summary>
        public virtual bool IsValid(out MultiLanguageString invalidReason)
        {
            invalidReason = null;
            if (ReferenceLinkList != null && ReferenceLinkList.Count > 0 && string.IsNullOrEmpty(ReferenceLinkList.GetObjectId()))
            {
                invalidReason = new MultiLanguageString("The field refers to no object.");
                return false;
            }
            return true;
        }

        /// <summary>Whether the objects the field refers to are valid for it.</summary>
        public virtual bool IsValid(out MultiLanguageString invalidReason, IList<Siemens.Automation.ObjectFrame.ICoreObject> valueToValidate)
        {
            invalidReason = null;
            return true;
        }

        public bool Attach(IWorkingContext workingContext)
        {
            PEWorkingContext = workingContext;
            return true;
        }

        public void PostAttach() { }
        public PreDetachResults CanUnload { get { return PreDetachResults.Ok; } }
        public void PreDetach() { }
        public void Detach() { }

        /// <summary>The serialized field as it stands in a formatted text.</summary>
        public string GetFieldInfo(bool forUI)
        {
            return SerializeFieldInfo(forUI);
        }

        public override string ToString()
        {
            return SerializeFieldInfo(false);
        }
    }
}
