using System;
using System.Linq;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.SystemDiagnosis.Sdal.Interface.Host.Innovation;
using Siemens.Automation.ObjectFrame.Meta;
using S7Hwcn=Siemens.Welrator.HwConfiguration.Model;

namespace Siemens.Welrator.SystemDiagnosis.Sdal.SdalPE
{
    /// <summary>
    /// Maps a host id string to the compile id of the controller it identifies, using the core
    /// context taken from the service provider.
    /// </summary>
    internal class CompileIdProvider : ICompileIdProvider
    {
        private ICoreContext m_CoreContext;

        /// <summary>
        /// Requires a service provider with a valid core context.
        /// </summary>
        /// <param name="serviceProvider"></param>
        public CompileIdProvider(IServiceProvider serviceProvider)
        {
            if (serviceProvider == null)
                throw new ArgumentNullException("serviceProvider");

            // The cast yields null both when the service is absent and when it has another type,
            // and both cases fail the check below.
            m_CoreContext = serviceProvider.GetService(typeof(ICoreContext)) as ICoreContext;

            if (m_CoreContext == null)
                throw new InvalidOperationException("Cannot proceed without a CoreContext...");
        }
        /// <summary>
        /// Reads the compile id of the controller identified by the given host id.
        /// </summary>
        /// <param name="hostId"></param>
        /// <returns></returns>
        public byte[] GetCompileId(string hostId)
        {
            // Only null or empty ids throw; an id that does not parse as an ObjectId yields null
            // instead.
            if (string.IsNullOrEmpty(hostId))
                throw new ArgumentException("Not defined: hostId");

            byte[] compileId = null;
            ObjectId objectId;

            if (ObjectId.TryParse(hostId, out objectId))
            {
                // Get the core object from the core context:
                ICoreObject coreObject = m_CoreContext.LookupInstance(objectId);

                // Check, whether we've found an object and whether its type is correct:
                if (coreObject != null &&  coreObject.IsTypeOf(typeof(S7Hwcn.S7ControllerTargetData)))
                {
                    // Retrieve the logical controller object:
                    ICoreObject cpuLogicalObject = coreObject.GetLinkedObject(S7Hwcn.DeviceItemData.LogicalContainer);

                    if (cpuLogicalObject != null)
                    {
                        // Get the attribute set and its type.
                        IObjectTypeInfo cpuLogicalObjectType = cpuLogicalObject.GetObjectType();
                        IAttributeSetInfo attributeSetInfo =
                            cpuLogicalObjectType.AttributeSets["Siemens.Welrator.HwConfiguration.Model.IPersistentExpandoData"];

                        if (attributeSetInfo != null)
                        {
                            // Get the attribute set object itself and the CompileId attribute.
                            IGenericAttributeSet dynAttributes = cpuLogicalObject.GetAttributeSet(
                                attributeSetInfo,
                                GenericInterfaceMode.ReadAccess,
                                GenericAccessMode.NonDerivedValues, false) as IGenericAttributeSet;

                            if (dynAttributes != null)
                            {
                                // An attribute of any type other than CoreBlob is treated as
                                // absent.
                                CoreBlob attrCompileId = dynAttributes.GetAttribute("CompileId") as CoreBlob;

                                // Convert the CompileId CoreBlob into a byte array:
                                if (attrCompileId != null)
                                    compileId = attrCompileId.ReadToArray();
                            }
                        }

                    }
                }
            }

            // Null means some step failed: unparsable id, no object, not a controller target, or
            // no logical container, attribute set or CompileId blob.
            return compileId;
        }
    }
}
