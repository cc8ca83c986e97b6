// Stand-in for the engineering platform (Siemens.Automation.ObjectFrame): not part of this product.
// Creating an object with create parameters: the attribute sets' initial values are written, and whoever follows
// the store (the Utah framework) learns of the new object with its create parameters. The linked objects of a
// relation are the relation's targets themselves.
namespace Siemens.Automation.ObjectFrame
{
    using System;
    using System.Collections;

    public partial class ProjectStore
    {
        /// <summary>Raised when an object was created through the core context with create parameters.</summary>
        public event EventHandler<CoreInstanceCreatedEventArgs> InstanceCreated;

        /// <summary>Writes the initializer's values (by attribute set: attribute name to value) and tells the followers.</summary>
        internal void OnInstanceCreated(ICoreObject obj, ICreateParams createParams)
        {
            if (createParams == null)
            {
                return;
            }
            if (createParams.Initializer != null)
            {
                foreach (DictionaryEntry attributeSet in createParams.Initializer)
                {
                    IDictionary values = attributeSet.Value as IDictionary;
                    foreach (DictionaryEntry value in values ?? new Hashtable())
                    {
                        if ((string)value.Key == "Name")
                        {
                            obj.Name = (string)value.Value;
                        }
                        else
                        {
                            obj.SetAttributeValue((string)value.Key, value.Value);
                        }
                    }
                }
            }
            EventHandler<CoreInstanceCreatedEventArgs> handler = InstanceCreated;
            if (handler != null)
            {
                handler(this, new CoreInstanceCreatedEventArgs(obj, createParams));
            }
        }
    }

    public class CoreInstanceCreatedEventArgs : EventArgs
    {
        public CoreInstanceCreatedEventArgs(ICoreObject obj, ICreateParams createParams)
        {
            Object = obj;
            CreateParams = createParams;
        }

        public ICoreObject Object { get; private set; }
        public ICreateParams CreateParams { get; private set; }
    }

    public partial class CoreObjectCollection
    {
        /// <summary>The targets of a relation themselves: adding or removing an object links or unlinks it.</summary>
        internal CoreObjectCollection(System.Collections.Generic.List<ICoreObject> relationTargets, bool live)
        {
            m_Items = relationTargets;
        }
    }
}
