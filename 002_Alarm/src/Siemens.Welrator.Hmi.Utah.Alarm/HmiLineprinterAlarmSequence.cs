using System;
using System.Drawing;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Automation.ObjectFrame.Events;
using Siemens.Welrator.Hmi.Utah.Common;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.GraphX;

namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    /// <summary>
    /// This class implements all functions used for an alarm sequence shown on a report section
    /// </summary>
    public class HmiLineprinterAlarmSequence : HmiAlarmSequenceTable
    {
        /// <summary>
        /// Report section where this alarm sequence is configured
        /// </summary>
        private HmiScreen m_HmiScreen;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="coreObject">Core object associated to the alarm sequence object</param>
        public HmiLineprinterAlarmSequence(ICoreObject coreObject) : base(coreObject)
        {
        }
        /// <summary>
        /// Do copy during a copy action
        /// </summary>
        /// <param name="action">The Action that is performed.</param>
        /// <param name="sourceObject">The istance of the object being copied.</param>
        /// <param name="targetObject">The istance of the object to be created as copy of the input object.</param>
        /// <param name="copyContext">The impotation context of the action.</param>
        protected override void DoCopy(Siemens.Automation.ObjectFrame.Meta.Action action, ICoreObject sourceObject, ICoreObject targetObject, ICopyContext copyContext)
        {		
            base.DoCopy(action, sourceObject, targetObject, copyContext);
            AdaptItemToContainer(false);
        }
        /// <summary>
        /// Do initialization during a create action
        /// </summary>
        /// <param name="createdObject">The created (and initialized) object.</param>
        /// <param name="initParams">The initialization parameters.</param>
        protected override void DoInitialize(ICoreObject createdObject, IInitializeParams initParams)
        {
            base.DoInitialize(createdObject, initParams);
            // On creation Top is always reset to 10. Copy and load keep the current Top unless it
            // sits too close to the bottom.
            AdaptItemToContainer(true);
            AddEventHandlers();
        }
        /// <summary>
        /// This methode is performed after the class object is loaded into the memory.
        /// </summary>
        /// <param name="firstTime">True, if this the first time that instance of the class was loaded into the memory, false if instance of the class was already loaded into the memory before.</param>
        public override void ObjectLoaded(bool firstTime)
        {
            base.ObjectLoaded(firstTime);
            AdaptItemToContainer(false);
            AddEventHandlers();
        }
        protected override void DoDeleting(ICoreObject deletedObject, IDeleteContext deleteContext)
        {
            // Unsubscribe before the base deletion, so the screen no longer calls back into a
            // deleted item.
            RemoveEventHandlers();
            base.DoDeleting(deletedObject, deleteContext);
        }

        /// <summary>
        /// Called on ObjectChanged event
        /// Used for handling container change
        /// </summary>
        /// <param name="affectedCategory">Defines the affected category of the changed object.</param>
        /// <param name="propertyName">Name of the changed property</param>
        /// <param name="oldValue">Old value of the changed property</param>
        /// <param name="coreArgs">Define the CoreObjectEventArgs of the ObjectChanged event</param>
        protected override void OnObjectChanged(AffectedCategories affectedCategory, string propertyName, object oldValue, CoreObjectEventArgs coreArgs)
        {
            if ("ScreenItemContainer".Equals(propertyName))
            {
                // The order matters. Removing first clears m_HmiScreen. That lets AddEventHandlers
                // resolve and subscribe to the new container's screen instead of keeping the old
                // one.
                RemoveEventHandlers();
                AdaptItemToContainer(false);
                AddEventHandlers();
            }
            base.OnObjectChanged(affectedCategory, propertyName, oldValue, coreArgs);
        }
        [NotScan]
        public override int Top
        {
            get { return base.Top; }
            set
            {
                // Every move or resize is followed by a refit. As a result, Height and Width
                // always snap back to the screen's size.
                base.Top = value;
                AdaptItemToContainer(false);
            }
        }
        [NotScan]
        public override int Left
        {
            get { return base.Left; }
            set
            {
                base.Left = value;
                AdaptItemToContainer(false);
            }
        }

        [NotScan]
        public override int Height
        {
            get { return base.Height; }
            set 
            { 
                base.Height = value;
                AdaptItemToContainer(false);
            }
        }

        [NotScan]
        public override int Width
        {
            get { return base.Width; }
            set
            {
                base.Width = value;
                AdaptItemToContainer(false);
            }
        }
        #region private functions

        /// <summary>
        /// Get the HmiReportSection as parent of this object
        /// </summary>
        /// <returns>HmiReportSection object or null if any</returns>
        private HmiScreen GetReportSection()
        {
            // Prototypes never get a report section, so no size handler is attached to them.
            if (IsPrototype)
            {
                return null;
            }

            if (Container != null)
            {
                return Container.GetHmiBaseObject() as HmiScreen;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Add all necessary event handlers
        /// </summary>
        private void AddEventHandlers()
        {
            // Subscribes only while no screen is held. Repeated calls from load, init and
            // container change therefore never add the handler twice.
            if (m_HmiScreen == null)
            {
                m_HmiScreen = GetReportSection();
                if (m_HmiScreen != null)
                {
                    m_HmiScreen.HmiScreenScreenSizeChanged += OnHmiReportSectionSizeChanged;
                }
            }
        }

        /// <summary>
        /// Remove all necessary event handlers
        /// </summary>
        private void RemoveEventHandlers()
        {
            if (m_HmiScreen != null)
            {
                m_HmiScreen.HmiScreenScreenSizeChanged -= OnHmiReportSectionSizeChanged;
                m_HmiScreen = null;
            }
        }

        /// <summary>
        /// Size of the report section has changed
        /// </summary>
        /// <param name="sender">Sender of the event</param>
        /// <param name="arg">Event arguments</param>
        private void OnHmiReportSectionSizeChanged(object sender, EventArgs arg)
        {
            AdaptItemToContainer(false);
        }

        /// <summary>
        /// Adapt the dimensions of the alarm sequence object to those of the container
        /// </summary>
        /// <param name="initTop">true if the top must be initialize</param>
        private void AdaptItemToContainer(bool initTop)
        {
            // Prototypes keep their own geometry.
            if (IsPrototype)
            {
                return;
            }
            HmiObjectHandle container = Container;
            if (!HmiObjectHandle.IsNullOrEmpty(container))
            {
                HmiScreen screen = container.GetHmiBaseObject() as HmiScreen;
                if (screen != null)
                {
                    Point location = new Point(Left, Top);

                    //set the top to 10
                    if (initTop || screen.Height - Top < 10)
                    {
                        location.Y = 10;
                    }

                    //set the height automatically
                    int height = screen.Height - location.Y - 1;

                    //do not perform the action if there are no changes
                    if (Height != height)
                    {
                        // This writes through base so the overridden Height setter does not call
                        // this method again.
                        base.Height = height;
                    }

                    //do not perform the action if there are no changes
                    if (Width != screen.Width)
                    {
                        base.Width = screen.Width;
                    }

                    //if the location changes then apply it if possible
                    if (Location != location)
                    {
                            Location = location;
                    }
                }
            }
        }
        #endregion
    }//end of class HmiLineprinterAlarmSequence
}
