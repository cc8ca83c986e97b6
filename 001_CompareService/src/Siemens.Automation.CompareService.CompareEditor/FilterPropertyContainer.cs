using System;
using System.Collections;
using System.Collections.Generic;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;

namespace Siemens.Automation.CompareService.CompareEditor
{
    /// <summary>
    /// Do not use this, null object is created to be able to display content of filter in property view    
    /// </summary>
    internal class FilterPropertyContainer : IPropertyContainer
    {
        #region Events

        /// <summary>
        /// Stored for the client and handed back unchanged; nothing in this class raises it.
        /// </summary>
        private EventHandler m_PropertyChanged;

        /// <summary>
        /// Do not use
        /// </summary>
        public event EventHandler ObjectChanged;
        #endregion

        #region Internal members

        private ArrayList m_PropertyAdapterList;
        private IList<string> m_PropertyList;

        #endregion

        /// <summary>
        /// Constructs the PropertyContainer with set event handlers
        /// </summary>
        public FilterPropertyContainer()
        {
            // Subscribing an empty handler keeps ObjectChanged non-null, so the indexer can raise
            // it without a null check.
            ObjectChanged += new EventHandler(FilterPropertyContainer_ObjectChanged);
        }
       
        #region IPropertyContainer Members
        /// <summary>
        /// Do not use
        /// </summary>
        public System.Xml.XmlNode ParameterUI
        {
            get
            {                
                return null;
            }
        }
      
        /// <summary>
        /// This returns the first matching PropertyAdapter. If there is no match, null will 
        /// be returned.
        /// </summary>
        /// <param name="name">Property name</param>
        /// <returns>matching property adapter or null</returns>
        public IPropertyAdapter this[string name]
        {
            get
            {
                // Stays null when no adapter's name matches, including when name is null, since a
                // string compared to null is never 0.
                IPropertyAdapter returnValue=null;

                // The adapter list and m_PropertyList are built lazily together on first access.
                if (m_PropertyAdapterList == null)
                {
                    m_PropertyAdapterList = CreatePropertyAdapterList();
                }
                for (int i = 0; i < m_PropertyAdapterList.Count; i++)
                {
                    IPropertyAdapter propAdaptor = m_PropertyAdapterList[i] as IPropertyAdapter;
                    if (propAdaptor != null)
                    {
                        // Uses culture-sensitive string comparison, and the first match in list
                        // order wins.
                        if (propAdaptor.PropertyName.CompareTo(name) == 0)
                        {
                            returnValue = propAdaptor;
                            break;
                        }
                    }
                }
                // Raised on every lookup, whether or not a match was found.
                ObjectChanged(this, new EventArgs());

                return returnValue;
            }
        }

        /// <summary>
        /// Retrieve the list of properties
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public IList<string> Properties
        {
            get
            {
                // Testing the adapter list rather than m_PropertyList is enough, because both
                // lists are filled by the same call.
                if (m_PropertyAdapterList == null)
                {
                    m_PropertyAdapterList = CreatePropertyAdapterList();
                }
                return m_PropertyList;
            }
        }

        /// <summary>
        /// This is a callback for IPropertyContainer client
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public EventHandler PropertyChanged
        {
            get
            {
                return m_PropertyChanged;
            }
            set
            {
                m_PropertyChanged = value;
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Do not use
        /// </summary>
        /// <param name="sender">Do not use</param>
        /// <param name="e">Do not use</param>
        public void FilterPropertyContainer_ObjectChanged(object sender, EventArgs e)  
        {
        }
        #endregion 

        #region Private Methods

        /// <summary>
        /// Gets filter properties and returns them
        /// as collection of IPropertyAdapters
        /// for placement in property view window
        /// </summary>
        /// <returns>content of filter combo control</returns>
        private ArrayList CreatePropertyAdapterList()
        {
            ArrayList returnList = new ArrayList();

            // Names are added in the same order as the adapters, so index i in both lists refers
            // to the same property.
            m_PropertyList = new List<string>();

            IPropertyAdapter propertyAdaperComb = new FilterPropertyAdapter();
            m_PropertyList.Add(propertyAdaperComb.PropertyName);
            returnList.Add(propertyAdaperComb);

            return returnList;
        }
        
        #endregion
    }
}
