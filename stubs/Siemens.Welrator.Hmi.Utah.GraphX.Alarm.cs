// Stand-in for the engineering platform (Siemens.Welrator.Hmi.Utah.GraphX): not part of this product.
namespace Siemens.Welrator.Hmi.Utah.GraphX
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;

    using Siemens.Welrator.Hmi.Utah.Common.Base;

    [Flags]
    public enum TabObjectType
    {
        None = 0,
        Resize = 1,
        Scale = 2,
        AddAndRemoveNamesForEOM = 4
    }

    /// <summary>What changes when a screen item is adapted to another device.</summary>
    public partial class AdaptionParameter
    {
    }

    /// <summary>A screen of the HMI device.</summary>
    public partial class HmiScreen : HmiObject
    {
    }

    /// <summary>An item of a screen (a business object with its screen-item properties, kept as attributes of its core object).</summary>
    public abstract partial class HmiScreenItem : HmiObject
    {
        public virtual int Left { get { return GetInt("Left"); } set { SetScreenItemProperty("Left", value); } }
        public virtual int Top { get { return GetInt("Top"); } set { SetScreenItemProperty("Top", value); } }
        public virtual int Width { get { return GetInt("Width"); } set { SetScreenItemProperty("Width", value); } }
        public virtual int Height { get { return GetInt("Height"); } set { SetScreenItemProperty("Height", value); } }
        public virtual System.Drawing.Point Location { get { return new System.Drawing.Point(Left, Top); } set { Left = value.X; Top = value.Y; } }
        public virtual TabObjectType AllowedActions { get { return TabObjectType.None; } }
        public virtual bool ShouldSuspendEventsOnDeviceChange { get { return false; } }

        private int GetInt(string name)
        {
            object value = GetScreenItemProperty(name, false);
            return value == null ? 0 : Convert.ToInt32(value, CultureInfo.InvariantCulture);
        }

        /// <summary>A property of the screen item: the attribute of that name of its core object.</summary>
        protected virtual object GetScreenItemProperty(string propertyName, bool ex)
        {
            return CoreObject != null ? CoreObject.GetAttributeValue(propertyName) : null;
        }

        protected virtual void SetScreenItemProperty(string propertyName, object value)
        {
            if (CoreObject != null)
            {
                CoreObject.SetAttributeValue(propertyName, value);
            }
        }

        protected virtual bool IPropertyTableContains(object key)
        {
            return CoreObject != null && CoreObject.GetAttributeValue(Convert.ToString(key, CultureInfo.InvariantCulture)) != null;
        }

        public virtual void CheckFontListWhenObjectIsMoved()
        {
        }

        public virtual void UpdateOnDeviceChange(AdaptionParameter parameter)
        {
            DoAfterUpdateOnDeviceChange(parameter);
        }

        protected virtual void DoAfterUpdateOnDeviceChange(AdaptionParameter parameter)
        {
        }

        public virtual void DoAddAndRemoveNamesForEOM(List<string> names)
        {
        }

        protected virtual void DoInitializeForCreateEOM(Siemens.Automation.ObjectFrame.IInitializeParams initParams)
        {
        }

        public virtual IBusinessLogicManagedObject DoCreateBLMO(short blmoTypeId, object parent, int optionalIndex, string optionalString)
        {
            return null;
        }

        protected virtual short DoGetLastBlmoTypeId()
        {
            return 0;
        }

        public virtual IList<string> ScriptParameters(string propertyName, string eventName, Siemens.Welrator.Hmi.Utah.Scripting.ScriptLanguages scriptLanguage)
        {
            return new List<string>();
        }

        public virtual string ObjectType(string propertyName, string eventName)
        {
            return GetType().FullName;
        }

        public virtual int[] GetAvailableTagTypes(string propertyName)
        {
            return new int[0];
        }

        public virtual Siemens.Welrator.Hmi.Utah.Tag.IDataTypeGroup GetAvailableTagTypeGroup(string propertyName)
        {
            return null;
        }
    }

    /// <summary>A screen item that is shown by an ActiveX control at runtime.</summary>
    public abstract partial class HmiActiveXScreenItem : HmiScreenItem
    {
    }
}
