/*
 * Supplies an AccessManager that turns a host id into a DnnGraph. It looks the id up in an open
 * core context, asks a host-description provider for that object's bytes and deserializes them as
 * RDF. The lifecycle order matters: Attach stores the working context, and PostAttach then uses it
 * to build the service provider and load the host-description provider. PreDetach marks the
 * provider's working context invalid, and Dispose drops the provider reference.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using Siemens.Automation.Basics;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.SystemDiagnosis.Basics;
using Siemens.Welrator.SystemDiagnosis.Sdal.DataModel;
using Siemens.Welrator.SystemDiagnosis.Sdal.SdalCore;

namespace Siemens.Welrator.SystemDiagnosis.Sdal.SdalPE
{
    public class AccessManagerPE : AccessManager, IDlc, IDisposable
    {
        /// <inheritDoc/>
        public override IServiceProvider Services
        {
            get
            {
                return m_ServiceProvider;
            }
        }

        private IWorkingContext m_WorkingContext;

        /// <summary>
        /// Yields the core context only while its persistence is open; a closed persistence gives
        /// null just like a missing service, so callers need only one null check.
        /// </summary>
        private ICoreContext CoreContext
        {
            get
            {
                ICoreContext cc = null;
                // The "as" cast gives null when the service is absent or is not an ICoreContext,
                // which the null check below relies on.
                cc = m_ServiceProvider.GetService(typeof(Siemens.Automation.ObjectFrame.ICoreContext)) as Siemens.Automation.ObjectFrame.ICoreContext;
                if (cc != null)
                {
                    if (!cc.Persistence.IsOpen)
                    {
                        cc = null;
                    }
                }
                return cc;
            }
        }

        private IServiceProviderSdalPe m_ServiceProvider;
        private IHostDescriptionProvider m_HostDescriptionProvider;

        #region IDisposable Members

        /// <summary>
        /// Guards Dispose so the managed cleanup runs at most once; repeated Dispose calls do
        /// nothing further.
        /// </summary>
        private bool m_Disposed = false;

        /// <summary>
        /// Public implementation of Dispose pattern.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases the service provider.
        /// </summary>
        /// <param name="disposing"></param>
        private void Dispose(bool disposing)
        {
            if (!this.m_Disposed)
            {
                if (disposing)
                {
                    // Dispose managed resources.
                    this.m_ServiceProvider = null;
                }

                // There are no unmanaged resources to release, but
                // if we add them, they need to be released here.
            }
            m_Disposed = true;
        }

        #endregion

        #region IDlc members

        ///<inheritDoc/>
        public bool Attach(IWorkingContext workingContext)
        {
            bool result = false;

            // A null context is rejected here, so the method either throws or stores the context
            // and returns true; it never returns false.
            if (workingContext == null)
            {
                throw new ArgumentNullException("workingContext");
            }

            result = true;

            this.m_WorkingContext = workingContext;
            return result;

        }

        ///<inheritDoc/>
        public void PostAttach()
        {
            // Requires Attach to have run first, because WorkingContext is dereferenced here and
            // is null until then.
            m_ServiceProvider = new SdalPE.ServiceProvider(this.WorkingContext);
            // The direct cast throws InvalidCastException if the loaded object does not implement
            // IHostDescriptionProvider.
            this.m_HostDescriptionProvider = ((IHostDescriptionProvider)this.WorkingContext.DlcManager.Load("Siemens.Welrator.SystemDiagnosis.Sdel.SdelSite", true));
        }

        /// <inheritDoc/>
        public void PreDetach()
        {

            // Only acts when PostAttach created a provider and Dispose has not cleared it since.
            if (m_ServiceProvider != null)
            {
                m_ServiceProvider.SetWorkingContextInValid();
            }
            return;
        }

        /// <inheritDoc/>
        public void Detach()
        {
            return;
        }

        /// <inheritDoc/>
        public IDlc Clone(IWorkingContext workingContext)
        {
            // The clone runs the same Attach then PostAttach sequence against the new context, so
            // it builds its own service provider and host-description provider instead of sharing
            // this instance's.
            AccessManagerPE clone = new AccessManagerPE();
            clone.Attach(workingContext);
            clone.PostAttach();
            return clone;
        }

        /// <inheritDoc/>
        public PreDetachResults CanUnload
        {
            get
            {
                // Never blocks unloading.
                return PreDetachResults.Success;
            }
        }

        /// <inheritDoc/>
        public string ClassName
        {
            get { return this.GetType().ToString(); }
        }

        /// <inheritDoc/>
        public IWorkingContext WorkingContext
        {
            get
            {
                return this.m_WorkingContext;
            }
        }

        #endregion

        /// <summary>
        /// Returns null when no open core context exists, when hostId is null, or when it does not
        /// parse as an ObjectId. It throws SdalException only when the id parses but no instance is
        /// found. Needs PostAttach to have loaded the host-description provider.
        /// </summary>
        protected override DnnGraph GetDnnGraph(string hostId)
        {
            ObjectId objectId;
            if (this.CoreContext != null)
            {
                if (hostId != null &&
                    ObjectId.TryParse(hostId, out objectId))
                {
                    // CoreContext is a computed property, so this re-queries the service provider
                    // and re-checks that persistence is open.
                    var o = this.CoreContext.LookupInstance(objectId);
                    if (o != null)
                    {
                        var buffer = m_HostDescriptionProvider.GetHostDescription(o, TargetPlattform.LocalPC, null);
                        // The using block disposes the memory stream once deserialization returns
                        // the graph.
                        using (var stream = new MemoryStream(buffer))
                        {
                            return Basics.Rdf.RdfSerializer.Deserialize(stream);
                        }
                    }
                    else
                    {
                        throw new SdalException("DiagItemData object not found for plc", 0x208, 2);
                    }
                }
            }

            return null;
        }
    }
}
