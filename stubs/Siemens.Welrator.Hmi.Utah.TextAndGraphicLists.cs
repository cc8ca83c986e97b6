// Stand-in for the engineering platform (Siemens.Welrator.Hmi.Utah.TextAndGraphicLists): not part of this product.
namespace Siemens.Welrator.Hmi.Utah.TextAndGraphicLists
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Design;
    using System.Globalization;
    using System.Reflection;
    using Siemens.Automation.Basics;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Automation.DomainServices;
    using Siemens.Welrator.Hmi.Utah.Common.Base;
    using Siemens.Welrator.Hmi.Utah.Common.Base.Collections;

    /// <summary>The business object HmiGraphicList (its properties are the attributes of its core object).</summary>
    public partial class HmiGraphicList : HmiObject
    {
        public IHmiObjectCollection Entries { get { return GetAttribute<IHmiObjectCollection>("Entries"); } }
        public ListRangeType ListRange { get { return GetAttribute<ListRangeType>("ListRange"); } set { SetAttribute("ListRange", value); } }
        public GraphicListMode Mode { get { return GetAttribute<GraphicListMode>("Mode"); } set { SetAttribute("Mode", value); } }
    }

    /// <summary>The business object HmiGraphicListEntry (its properties are the attributes of its core object).</summary>
    public partial class HmiGraphicListEntry : HmiObject
    {
        public bool DefaultEntry { get { return GetAttribute<bool>("DefaultEntry"); } set { SetAttribute("DefaultEntry", value); } }
        public ListEntryType EntryType { get { return GetAttribute<ListEntryType>("EntryType"); } set { SetAttribute("EntryType", value); } }
        public int From { get { return GetAttribute<int>("From"); } set { SetAttribute("From", value); } }
        public HmiObjectHandle Picture { get { return GetAttribute<HmiObjectHandle>("Picture"); } set { SetAttribute("Picture", value); } }
        public int To { get { return GetAttribute<int>("To"); } set { SetAttribute("To", value); } }
        public string Value { get { return GetAttribute<string>("Value"); } set { SetAttribute("Value", value); } }
    }

    /// <summary>The business object HmiTextList (its properties are the attributes of its core object).</summary>
    public partial class HmiTextList : HmiObject
    {
        public IHmiObjectCollection Entries { get { return GetAttribute<IHmiObjectCollection>("Entries"); } }
        public ListRangeType ListRange { get { return GetAttribute<ListRangeType>("ListRange"); } set { SetAttribute("ListRange", value); } }
    }

    /// <summary>The business object HmiTextListEntry (its properties are the attributes of its core object).</summary>
    public partial class HmiTextListEntry : HmiObject
    {
        public bool DefaultEntry { get { return GetAttribute<bool>("DefaultEntry"); } set { SetAttribute("DefaultEntry", value); } }
        public ListEntryType EntryType { get { return GetAttribute<ListEntryType>("EntryType"); } set { SetAttribute("EntryType", value); } }
        public int From { get { return GetAttribute<int>("From"); } set { SetAttribute("From", value); } }
        public HmiObjectHandle Text { get { return GetAttribute<HmiObjectHandle>("Text"); } set { SetAttribute("Text", value); } }
        public int To { get { return GetAttribute<int>("To"); } set { SetAttribute("To", value); } }
        public string Value { get { return GetAttribute<string>("Value"); } set { SetAttribute("Value", value); } }
    }

    public enum GraphicListMode
    {
        Simple = 0
    }

    public enum ListEntryType
    {
        Range = 0,
        Value = 1
    }

    public enum ListRangeType
    {
        Decimal = 0
    }

    public partial class RangeTypeConverter : TypeConverter
    {
    }
}
