using System.Windows.Forms;

using Siemens.Automation.Basics;

using Siemens.Welrator.Hmi.Utah.Framework;

namespace Siemens.Welrator.Hmi.Utah.Globalization.PropertyView
{
    /// <summary>
    /// Implementation of PropertyControl for the Image object. This class gets visible in the
    /// plant engineering system in the property view of the Image object.
    /// </summary>
    public class ImagePropertyControl : PropertyControl, Siemens.Automation.Basics.IDlc
    {
        /// <summary>
        /// Creates the property tree of the Image object.
        /// </summary>
        /// <returns>The property tree for images.</returns>
        public override Siemens.Welrator.Hmi.Utah.Framework.PropertyTree CreatePropertyTree()
        {
            // A fixed accessible name lets UI automation find the tree whatever the UI language
            // is.
            ImagePropertyTree imagePropertyTree = new ImagePropertyTree(this.WorkingContext);
            imagePropertyTree.AccessibleName = "ImagePropertyTree";
            return imagePropertyTree;
        }

        /// <summary>
        /// Enumerator holding the result state of the <see cref="PreDetach"/>.
        /// </summary>
        /// <seealso cref="PreDetach"/>
        /// <seealso cref="IDlc.CanUnload"/>
        PreDetachResults IDlc.CanUnload
        {
            // Every explicit IDlc member only forwards to the PropertyControl base, so the DLC
            // lifecycle runs the base behaviour unchanged.
            get { return base.CanUnload; }
        }

        /// <summary>
        /// A string containing the class name of the Dlc. The value must be the equivalent
        ///  of the value returned by "Object.GetType().FullName".
        /// </summary>
        public string ClassName
        {
            // Taken from the runtime type, so a subclass reports its own full name, as the
            // contract requires.
            get { return this.GetType().FullName; }
        }

        /// <summary>
        /// The next object of the chain of responsibility defined through this attribute
        /// </summary>
        IWorkingContext IDlc.WorkingContext
        {
            get { return this.WorkingContext; }
        }

        /// <summary>
        /// Interface member being called when a DLC shall be activated after its
        /// loading with the plant engineering system.
        /// </summary>
        /// <param name="workingContext">the working context for the DLC</param>
        /// <returns>Indicating the success of the operation</returns>
        bool IDlc.Attach(IWorkingContext workingContext)
        {
            return base.Attach(workingContext);
        }

        /// <summary>
        /// Interface member being called by the plant engineering system when a DLC
        /// requests to clone itself.
        /// </summary>
        /// <param name="workingContext">the new working context for the DLC</param>
        /// <returns>New instance of the DLC</returns>
        IDlc IDlc.Clone(IWorkingContext workingContext)
        {
            return base.Clone(workingContext);
        }

        /// <summary>
        /// Interface member being called by the plant engineering system when a DLC
        /// shall be unloaded from the plant engineering system memory.
        /// </summary>
        void IDlc.Detach()
        {
            base.Detach();
        }

        /// <summary>
        /// Runs after Attach and forwards to the base.
        /// </summary>
        void IDlc.PostAttach()
        {
            base.PostAttach();
        }

        /// <summary>
        /// Runs before Detach and forwards to the base. The outcome is reported through CanUnload.
        /// </summary>
        void IDlc.PreDetach()
        {
            base.PreDetach();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ImagePropertyControl"/> class.
        /// </summary>
        public ImagePropertyControl()
            : base()
        {          
        }
    }
}
