// Stand-in for the engineering platform (Siemens.Welrator.Hmi.Utah.Recipe): not part of this product.
namespace Siemens.Welrator.Hmi.Utah.Recipe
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

    /// <summary>The business object HmiRecipe (its properties are the attributes of its core object).</summary>
    public partial class HmiRecipe : HmiObject
    {
        public HmiObjectHandle Connection { get { return GetAttribute<HmiObjectHandle>("Connection"); } set { SetAttribute("Connection", value); } }
        public int DataLen { get { return GetAttribute<int>("DataLen"); } set { SetAttribute("DataLen", value); } }
        public HmiObjectHandle DisplayName { get { return GetAttribute<HmiObjectHandle>("DisplayName"); } set { SetAttribute("DisplayName", value); } }
        public IGetHmiCollection Elements { get { return GetAttribute<IGetHmiCollection>("Elements"); } }
        public int EntryChangedCount { get { return GetAttribute<int>("EntryChangedCount"); } }
        public HmiObjectHandle InfoText { get { return GetAttribute<HmiObjectHandle>("InfoText"); } set { SetAttribute("InfoText", value); } }
        public int Number { get { return GetAttribute<int>("Number"); } set { SetAttribute("Number", value); } }
        public IGetHmiCollection Records { get { return GetAttribute<IGetHmiCollection>("Records"); } }
        public bool SyncTransfer { get { return GetAttribute<bool>("SyncTransfer"); } set { SetAttribute("SyncTransfer", value); } }
        public Hashtable UsedTags { get { return GetAttribute<Hashtable>("UsedTags"); } }
        public string Version { get { return GetAttribute<string>("Version"); } set { SetAttribute("Version", value); } }
    }

    /// <summary>The business object HmiRecipeData (its properties are the attributes of its core object).</summary>
    public partial class HmiRecipeData : HmiObject
    {
        public HmiObjectHandle DisplayName { get { return GetAttribute<HmiObjectHandle>("DisplayName"); } set { SetAttribute("DisplayName", value); } }
        public string Entries { get { return GetAttribute<string>("Entries"); } }
        public Hashtable EntryHashtable { get { return GetAttribute<Hashtable>("EntryHashtable"); } set { SetAttribute("EntryHashtable", value); } }
        public int Number { get { return GetAttribute<int>("Number"); } set { SetAttribute("Number", value); } }
    }

    /// <summary>The business object HmiRecipeEntry (its properties are the attributes of its core object).</summary>
    public partial class HmiRecipeEntry : HmiObject
    {
        public string Address { get { return GetAttribute<string>("Address"); } }
        public int DecimalPlaces { get { return GetAttribute<int>("DecimalPlaces"); } set { SetAttribute("DecimalPlaces", value); } }
        public string DefaultValue { get { return GetAttribute<string>("DefaultValue"); } set { SetAttribute("DefaultValue", value); } }
        public HmiObjectHandle DisplayName { get { return GetAttribute<HmiObjectHandle>("DisplayName"); } set { SetAttribute("DisplayName", value); } }
        public int ElementId { get { return GetAttribute<int>("ElementId"); } set { SetAttribute("ElementId", value); } }
        public HmiObjectHandle InfoText { get { return GetAttribute<HmiObjectHandle>("InfoText"); } set { SetAttribute("InfoText", value); } }
        public int RecipeIndex { get { return GetAttribute<int>("RecipeIndex"); } set { SetAttribute("RecipeIndex", value); } }
        public HmiObjectHandle Tag { get { return GetAttribute<HmiObjectHandle>("Tag"); } set { SetAttribute("Tag", value); } }
        public string TagDataType { get { return GetAttribute<string>("TagDataType"); } }
        public HmiObjectHandle TextList { get { return GetAttribute<HmiObjectHandle>("TextList"); } set { SetAttribute("TextList", value); } }
    }


    public partial class HmiRecipe
    {
        /// <summary>The runtime's recipe limits (set by the platform for the device).</summary>
        public static int MaxLenOfDisplayName { get; set; }
        public static long MaxNrOfInstances { get; set; }
        public static int MaxRecipeNumber { get; set; }
        public static string StoreMethod { get; set; }
    }

    public partial class HmiRecipeData
    {
        /// <summary>The runtime's recipe-data limits (set by the platform for the device).</summary>
        public static int DataLen { get; set; }
        public static int MaxLenOfDisplayName { get; set; }
    }


}
