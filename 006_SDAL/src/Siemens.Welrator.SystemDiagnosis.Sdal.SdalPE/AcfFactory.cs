/*
 * Creates ACF objects by name and keeps a working context that is attached and detached through
 * the IDlc lifecycle. CreateAcf depends only on the passed info and never reads the stored
 * context. Attach sets the context and Detach clears it, so WorkingContext is null before the
 * first Attach and after Detach.
 */
using System;
using Siemens.Automation.Basics;
using Siemens.Welrator.HwConfiguration.Basics.Acf;
using Siemens.Welrator.HwConfiguration.Basics.Meta;

namespace Siemens.Welrator.SystemDiagnosis.Sdal.SdalPE
{
    public class AcfFactory : IAcfFactory, IDlc
    {
        /// <summary>
        /// Null until Attach runs and null again after Detach; Clone does not copy it to the new
        /// instance.
        /// </summary>
        IWorkingContext m_WorkingContext;

        public AcfFactory()
        {
        }

        /// <summary>
        /// Picks the concrete type by an exact, case-sensitive match on acfInfo.Name: "AcfSdal"
        /// gives AcfSdal, "AcfDiagManager" gives AcfDiagManager. Any other name returns null rather
        /// than throwing, so callers must check the result.
        /// </summary>
        public IAcf CreateAcf(IAcfInfo acfInfo)
        {
            if (null == acfInfo)
            {
                throw new ArgumentNullException("acfInfo");
            }

            switch (acfInfo.Name)
            {
                case "AcfSdal":
                    return new AcfSdal(acfInfo);

                case "AcfDiagManager":
                    return new AcfDiagManager(acfInfo);

                default:
                    return null;
            }
        }

        public IWorkingContext WorkingContext
        {
            get { return m_WorkingContext; }
        }

        #region IDlc Member


        public void PostAttach()
        {
        }


        /// <summary>
        /// Always reports success; a null context is accepted and stored as given.
        /// </summary>
        public bool Attach(IWorkingContext workingContext)
        {
            m_WorkingContext = workingContext;
            return true;
        }

        
        public void PreDetach()
        {
        }

        
        public void Detach()
        {
            m_WorkingContext = null;
        }

        /// <summary>
        /// Method for cloning a IDlc instance.
        /// </summary>
        /// <param name="workingContext">WorkingContext of a new IDlc instance.</param>
        /// <returns>Cloned object of IDlc attached to the given working context.</returns>
        public IDlc Clone(IWorkingContext workingContext)
        {
            var cloneObj = new AcfFactory();
            cloneObj.Attach(workingContext);
            return cloneObj;
        }

        /// <summary>
        /// Precondition to release resources.
        /// </summary>
        public PreDetachResults CanUnload
        {
            // Always Unloadable, so unloading is never blocked by this factory.
            get { return PreDetachResults.Unloadable; }
        }

        public string ClassName
        {
            // Uses the runtime type, so a subclass reports its own full type name.
            get { return GetType().ToString(); }
        }

        #endregion IDlc Member
    }
}
