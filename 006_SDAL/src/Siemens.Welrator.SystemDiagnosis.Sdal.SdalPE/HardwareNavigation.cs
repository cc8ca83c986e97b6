namespace Siemens.Welrator.SystemDiagnosis.Sdal.SdalPE
{
   using System;
   using System.Collections.Generic;

   using Siemens.Automation.Basics;
   using Siemens.Automation.CommonServices;
   using Siemens.Automation.ObjectFrame;
   using Siemens.Welrator.HwConfiguration.Basics.Basics;
   using Siemens.Welrator.HwConfiguration.Basics.LinkNavigator;
   using Siemens.Welrator.HwConfiguration.Model;
   using Siemens.Welrator.HwConfiguration.Basics.Utilities;
   using Siemens.Welrator.SystemDiagnosis.Basics;

   /// <summary>
   /// Working class for HardwareNavigation on neighbor objects in HWCN of the given object
   /// </summary>
   internal class HardwareNavigation
   {
      /// <summary>
      /// HwcnLinkNavigator for Hwcn links.
      /// </summary>
      private static ILinkNavigator m_HwcnLinkNavigator;

      /// <summary>
      /// <para> Zoekt voor opgegeven object(dit kan een hwcn-Core Object zijn of Hwcn-Im Object) een IEnumerator van HWCN-Core objecten.
      /// De objecten worden volgens Service Requirement (deel A) gezocht.
      /// In de lijst kunnen de gezochte objecten opgenomen zijn.
      /// Het is allerdings ook mogelijk dat de gezochte objecten slechts indirect uit de lijst afgeleitet kunnen worden.
      /// Worden geen objecten gevonden, dan wird eine leere Enumeration returniert
      /// </para>
      /// <param name="startObject">HWCN-Core Object or Hwcn-Im Object which is used as start point to determine hardware neighbors to a HWCN object</param>
      /// <param name="workingContext">Working context</param>
      /// <example>
      /// Geeft een IEnumerator Enumerator van objecten die via de hardware(HWCN) en volgens de Top-Down-Regel van de Service_Requirement is afgeleitet
      ///
      /// </example>
      /// <returns>Enumerator of objects which is support the Interface Siemens.Welrator.HwConfiguration.Core.WrappingInterfaces.ICoreObjectCollection</returns>
      public static IHwcnCoreObjectCollection FindHostOnLineTarget(IConfigBase startObject, IWorkingContext workingContext)
      {
         // The navigator is loaded once and cached in a static field. It is shared by all calls,
         // including FindGraphCarrier.
         if (null == m_HwcnLinkNavigator)
         {
            // Instantiate link description service
            m_HwcnLinkNavigator = workingContext.DlcManager.Load("Siemens.Welrator.HwConfiguration.Basics.LinkNavigator.LinkNavigator") as ILinkNavigator;
         }

         // A failed load is an exception here. The cache stays null, so the next call tries
         // loading again.
         if (m_HwcnLinkNavigator == null)
         {
            string str = "HwDiag.NavigationService.HwcnLinkNavigator: HwcnLinkNavigator could not be loaded";
            throw new ConfigException(str);
         }

         ICoreObject coreObject = startObject.CoreObject;
         // The navigator's collection is returned as it is, without filtering.
         IHwcnCoreObjectCollection hwcnCoreObjectCoolection = m_HwcnLinkNavigator.GetObjects(coreObject, "LinkNavigator", "GetOnlineTarget");

         return hwcnCoreObjectCoolection;
      }

      /// <summary>
      /// FindGraphCarrier findet zu einem Object das HwCn-Objekt, welches als Grafik repraesentiert werden soll.
      /// </summary>
      /// <param name="startObject">object for which the graph Carrier should be found</param>
      /// <returns>HwCn-Objekt, welches als Grafik repraesentiert wird,
      /// on failure: null</returns>
      public static IConfigBase FindGraphCarrier(IConfigBase startObject)
      {
         IConfigBase hostOnlineTarget = null;
         IHwcnBasicsFacade hwcnBasicsFacade = null;
         IWorkingContext workingContext = null;

         IHwcnCoreObjectCollection HwcnCoreObjectCoolection = null;

         // The facade is needed later to map each core object back to a config object.
         hwcnBasicsFacade = startObject.HwcnBasicsFacade;
         if (null == hwcnBasicsFacade)
         {
            string errmsg = "HwcnBasicsFacade could not be founded";
            TraceHelper.TraceError("FindGraphCarrier", errmsg);
         }

         if (null == m_HwcnLinkNavigator)
         {
            workingContext = startObject.HwcnBasicsFacade.WorkingContext;
            if (null == workingContext)
            {
               string errmsg = "workingContext could not be founded";
               TraceHelper.TraceError("FindGraphCarrier", errmsg);
            }

            // Instantiate link description service
            m_HwcnLinkNavigator = workingContext.DlcManager.Load("Siemens.Welrator.HwConfiguration.Basics.LinkNavigator.LinkNavigator") as ILinkNavigator;

            if (null == m_HwcnLinkNavigator)
            {
               string errmsg = "HwDiag.NavigationService.HwcnLinkNavigator: HwcnLinkNavigator could not be loaded";
               TraceHelper.TraceError("FindGraphCarrier", errmsg);
            }
         }

         ICoreObject coreObject = startObject.CoreObject;
         HwcnCoreObjectCoolection = m_HwcnLinkNavigator.GetObjects(coreObject, "LinkNavigator", "GetOnlineTarget");

         // The first core object the facade maps to an IConfigBase wins, and later ones are
         // ignored. An empty collection gives null.
         foreach (ICoreObject cObject in HwcnCoreObjectCoolection)
         {
            hostOnlineTarget = hwcnBasicsFacade.GetConfigObject(cObject) as IConfigBase;
            if (null != hostOnlineTarget)
            {
               break;
            }
         }

         if (null != hostOnlineTarget)
         {
            TraceHelper.TraceInfo("FindGraphCarrier", "HostOnlineTarget {0} is found for {1}", hostOnlineTarget.CoreObject.Id, startObject.CoreObject.Id);
         }
         else
         {
            TraceHelper.TraceInfo("FindGraphCarrier", "HostOnlineTarget is not found for {0}", startObject.CoreObject.Id);
         }

         return hostOnlineTarget;
      }

      /// <summary>
      /// FindGraphCarrierForOffline finds for an object  the HWCN object which is relevant for the offline diagnosis
      /// </summary>
      /// <param name="startObject">Object for which the graph Carrier should be found</param>
      /// <returns>HWCN-Object which is provided by Graph; On failure: null</returns>
      public static IConfigBase FindGraphCarrierForOffline(IConfigBase startObject)
      {
         // cycle detection 
         using (CycleDetection cd = new CycleDetection())
         {
            // Each public call gets its own using block, so the shared path is emptied again once
            // this search returns.
            return FindGraphCarrierForOffline(startObject, cd);
         }
      }

      private static IConfigBase FindGraphCarrierForOffline(IConfigBase startObject, CycleDetection cd)
      {
         IConfigBase hwcnObject = null;

         // A null start object, or one already visited in this search, yields null, so a caller
         // looping over candidates moves on to the next one.
         if ((null != startObject) && cd.EnterObject(startObject))
         {
            // The device item check comes first, so an object that is both a device item and a
            // device only follows the device item rules.
            if (startObject.IsTypeOf((int)DeviceItemBaseData.TypeId, true))
            {
               // The default is null when the attribute is missing. An empty or null subtype
               // leaves both station flags false.
               string subType = startObject.AttributeAccess.GetAnyAttribute<string>("Subtype", new AttributeAccessCode(), null);
               bool FoundPcStation = false;
               bool FoundHmiStation = false;

               if (!string.IsNullOrEmpty(subType))
               {
                  FoundPcStation = subType.Contains(".AdHocPrgConnections");
                  FoundHmiStation = subType.Contains(".Connection");
               }

               if (FoundPcStation || FoundHmiStation)
               {
                  // An HMI connection object is represented by its parent, while a PC ad hoc
                  // connection object is its own carrier. If both markers are found, the HMI rule
                  // wins.
                  hwcnObject = FoundHmiStation ? startObject.LinkAccess.ParentObject : startObject;
               }
               else
               {
                  // it is a module, submodule or cpu
                  hwcnObject = startObject.LinkAccess.GetLinkedObject((int)DeviceItemBaseData.Controller);

                  // A linked controller takes precedence. The device item type is only consulted
                  // when there is no controller link.
                  if (null == hwcnObject)
                  {
                     IDeviceItemType devItemType = (IDeviceItemType)startObject.HwcnBasicsFacade.GetObject(typeof(IDeviceItemType), null, new object[] { startObject });
                     // Without a device item type the result stays null for this object.
                     if (null != devItemType)
                     {
                        if (string.IsNullOrEmpty(subType) == false && subType.StartsWith("PC."))
                        {
                           //PC-Hardware: The PC-station has to be the graph-carrier; 
                           //Submodules are treated on the same way as modules
                           //Modules or submodules of PC-station are not the controller 
                           if (devItemType.Module)
                           {
                              hwcnObject = startObject;
                           }
                           else if (devItemType.Submodule)
                           {
                              // A PC submodule climbs to its container, where the module rule
                              // above makes the containing module the carrier. PC items that are
                              // neither module nor submodule keep a null result.
                              hwcnObject = FindGraphCarrierForOffline(startObject.LinkAccess.GetLinkedObject((int)DeviceItemData.Container), cd);
                           }
                        }
                        else if (string.IsNullOrEmpty(subType) == false && subType.StartsWith("HMI."))
                        {
                           //ClassicID panel PC: The panel has to be the graph-carrier
                           hwcnObject = startObject;
                        }
                        else if (devItemType.Cpu)
                        {
                           //This 'if' is for Cpu-containing devices like PC. otherwise the following elseif(devItemType.IOControllerDevice) is capturing
                           hwcnObject = startObject;
                        }
                        else
                        {
                           // A rack takes the carrier of the first of its elements that yields
                           // one, in collection order. A rack with no elements yields null.
                           if (devItemType.Rack)
                           {
                              // special handling of Dp/Pn NonCoCur devices which have two "rack" devices for their two subnet modules.
                              IConfigObjectCollection Containers = startObject.LinkAccess.GetLinkedObjects((int)DeviceItemData.Elements);
                              if (Containers.Count > 0)
                              {
                                 foreach (IConfigBase Container in Containers)
                                 {
                                    hwcnObject = FindGraphCarrierForOffline(Container, cd);
                                    if (hwcnObject != null)
                                    {
                                       break;
                                    }
                                 }
                              }
                           }
                           else if (devItemType.IOControllerDevice)
                           {
                              // see Symptom FLYT81931 AdHocConfig instead of PnVd
                              hwcnObject = FindGraphCarrierForOffline(startObject.LinkAccess.ParentObject, cd);
                           }
                           else if (devItemType.Headmodule && startObject.ConfigObjectType.Name.Contains(@"ASi\Compact"))
                           {
                              // special handling of AS-i for acyclic PROFIBUS access
                              IConfigBase HeadModuleToASMaster = startObject.LinkAccess.GetLinkedObject((int)DeviceItemBaseData.HeadModuleToMastersystem);
                              // Follows head module, then mastersystem link, then target, then its
                              // controller. Any missing link leaves the result null.
                              if (null != HeadModuleToASMaster)
                              {
                                 IConfigBase ASMaster = HeadModuleToASMaster.LinkAccess.GetLinkedObject((int)DeviceItemBaseData.Target);
                                 if (null != ASMaster)
                                 {
                                    IConfigBase PbMaster = ASMaster.LinkAccess.GetLinkedObject((int)DeviceItemBaseData.Controller);
                                    hwcnObject = PbMaster;
                                 }
                              }
                           }
                           else
                           {
                              // try the graph carrier of the controlling object of the address range
                              IConfigObjectCollection AddressContainers = startObject.LinkAccess.GetLinkedObjects((int)DeviceItemBaseData.Addresses);
                              // Walks address containers, then range masters, then controllers,
                              // and stops at the first controller that yields a carrier.
                              if (AddressContainers.Count > 0)
                              {
                                 foreach (IConfigBase AddressContainer in AddressContainers)
                                 {
                                    IConfigObjectCollection AddressRangeMasters = AddressContainer.LinkAccess.GetLinkedObjects((int)AddressObjectData.AddressContainer);

                                    if (AddressRangeMasters.Count > 0)
                                    {
                                       foreach (IConfigBase AddressRangeMaster in AddressRangeMasters)
                                       {
                                          IConfigObjectCollection Controllers = AddressRangeMaster.LinkAccess.GetLinkedObjects((int)DeviceItemBaseData.AddressRangeMaster);
                                          if (Controllers.Count > 0)
                                          {
                                             foreach (IConfigBase Controller in Controllers)
                                             {
                                                hwcnObject = FindGraphCarrierForOffline(Controller, cd);
                                                if (null != hwcnObject)
                                                {
                                                   break;
                                                }
                                             }
                                          }
                                          // The inner break only leaves the controller loop. This
                                          // check and the next one carry the first hit out of the
                                          // two outer loops.
                                          if (null != hwcnObject)
                                          {
                                             break;
                                          }
                                       }
                                    }
                                    if (null != hwcnObject)
                                    {
                                       break;
                                    }
                                 }
                              }

                              // The virtual slave and container fallbacks run only when the
                              // address route found nothing.
                              if (null == hwcnObject)
                              {
                                 if (devItemType.VirtualSlave)
                                 {
                                    IConfigBase ISlave = startObject.LinkAccess.GetLinkedObject((int)DeviceItemBaseData.ISlave);
                                    if (null != ISlave)
                                    {
                                       // find IO-controller of corresponding IO-Device
                                       bool PnIsLocalVirtualDevice = false;
                                       bool UseISlave = true;

                                       AttributeAccessCode code = new AttributeAccessCode();
                                       int ISlaveAddressContainer = startObject.AttributeAccess.GetAnyAttribute<int>("ISlaveAddressContainer", code, 0);
                                       // If the attribute exists, a nonzero value selects the
                                       // ISlave route and zero selects the head module route.
                                       if (code.IsOkay == true)
                                       {
                                          // an ISlaveAddressContainer exists we have to decide whether we want to use it
                                          UseISlave = (ISlaveAddressContainer != 0);
                                       }
                                       else
                                       {
                                          // enhance compatibility
                                          code.Reset();
                                          // The access code is reset first, so the failed status
                                          // of the first read does not decide this one.
                                          bool isLocalVirtualDevice = startObject.AttributeAccess.GetAnyAttribute<bool>("PnIsLocalVirtualDevice", code, true);
                                          if (code.IsOkay == true)
                                          {
                                             UseISlave = isLocalVirtualDevice;
                                             // This flag records that the attribute could be read,
                                             // not its value. It chooses the device items route
                                             // below.
                                             PnIsLocalVirtualDevice = true;
                                          }
                                       }

                                       // If neither attribute can be read, UseISlave keeps its
                                       // initial true.
                                       if (UseISlave)
                                       {
                                          hwcnObject = FindGraphCarrierForOffline(ISlave, cd);
                                       }
                                       else
                                       {
                                          if (PnIsLocalVirtualDevice)
                                          {
                                             // Only the first IO device that has a
                                             // head-module-to-mastersystem link is followed. The
                                             // loop stops there even when that recursion returns
                                             // null.
                                             IConfigObjectCollection IODevices = ISlave.LinkAccess.GetLinkedObjects((int)DeviceItemData.DeviceItems);
                                             if (IODevices.Count > 0)
                                             {
                                                foreach (IConfigBase iodevice in IODevices)
                                                {
                                                   IConfigBase HeadModuleToMastersystem = iodevice.LinkAccess.GetLinkedObject((int)DeviceItemBaseData.HeadModuleToMastersystem);
                                                   if (null != HeadModuleToMastersystem)
                                                   {
                                                      hwcnObject = FindGraphCarrierForOffline(HeadModuleToMastersystem, cd);
                                                      break;
                                                   }
                                                }
                                             }
                                          }
                                          else
                                          {
                                             IConfigBase HeadModuleToMastersystem = ISlave.LinkAccess.GetLinkedObject((int)DeviceItemBaseData.HeadModuleToMastersystem);
                                             // A missing link passes null, and the recursion
                                             // returns null for it.
                                             hwcnObject = FindGraphCarrierForOffline(HeadModuleToMastersystem, cd);
                                          }
                                       }
                                    }
                                 }
                                 else
                                 {
                                    // Other device items first try their container. If that gives
                                    // nothing, they try their own elements in order.
                                    hwcnObject = FindGraphCarrierForOffline(startObject.LinkAccess.GetLinkedObject((int)DeviceItemData.Container), cd);

                                    if (hwcnObject == null)
                                    {
                                       IConfigObjectCollection Elements = startObject.LinkAccess.GetLinkedObjects((int)DeviceData.Elements);
                                       if (Elements.Count > 0)
                                       {
                                          foreach (IConfigBase item in Elements)
                                          {
                                             hwcnObject = FindGraphCarrierForOffline(item, cd);
                                             if (null != hwcnObject)
                                             {
                                                break;
                                             }
                                          }
                                       }
                                    }
                                 }
                              }
                           }
                        }
                     }
                  }
               }
            }

            else if (startObject.IsTypeOf((int)DeviceData.TypeId, true))
            {
               // A device takes the carrier of its first element that yields one. A device without
               // elements yields null.
               IConfigObjectCollection devices = startObject.LinkAccess.GetLinkedObjects((int)DeviceData.Elements);
               if (devices.Count > 0)
               {
                  foreach (IConfigBase device in devices)
                  {
                     hwcnObject = FindGraphCarrierForOffline(device, cd);
                     if (null != hwcnObject)
                     {
                        break;
                     }
                  }
               }
            }
            else if (startObject.IsTypeOf((int)MastersystemData.TypeId, true))
            {
               // A mastersystem is resolved through its master.
               hwcnObject = FindGraphCarrierForOffline(startObject.LinkAccess.GetLinkedObject((int)MastersystemData.Master), cd);
            }
         }
         return hwcnObject;
      }

      /// <summary>
      /// FindGraphCarrierForLifelist finds for an object the HWCN object which is relevant for the lifelist
      /// </summary>
      /// <param name="startObject">HWCN object for which the graph Carrier should be found</param>
      /// <returns>HWCN-Object which is provided by Graph; On failure: null</returns>
      public static IConfigBase FindGraphCarrierForLifelist(IConfigBase startObject)
      {
         // cycle detection 
         using (CycleDetection cd = new CycleDetection())
         {
            return FindGraphCarrierForLifelist(startObject, cd);
         }
      }

      private static IConfigBase FindGraphCarrierForLifelist(IConfigBase startObject, CycleDetection cd)
      {
         IConfigBase hwcnObject = null;

         if ((null != startObject) && cd.EnterObject(startObject))
         {
            if (startObject.IsTypeOf((int)DeviceItemBaseData.TypeId, true))
            {
               IDeviceItemType devItemType = (IDeviceItemType)startObject.HwcnBasicsFacade.GetObject(typeof(IDeviceItemType), null, new object[] { startObject });
               if (null != devItemType)
               {
                  // For the lifelist only modules are carriers, and submodules climb to their
                  // container. Other item types, and objects that are neither device item nor
                  // device, yield null.
                  if (devItemType.Module)
                  {
                     hwcnObject = startObject;
                  }
                  else if (devItemType.Submodule)
                  {
                     hwcnObject = FindGraphCarrierForLifelist(startObject.LinkAccess.GetLinkedObject((int)DeviceItemData.Container), cd);
                  }
               }
            }

            else if (startObject.IsTypeOf((int)DeviceData.TypeId, true))
            {
               IConfigObjectCollection devices = startObject.LinkAccess.GetLinkedObjects((int)DeviceData.Elements);
               if (devices.Count > 0)
               {
                  foreach (IConfigBase device in devices)
                  {
                     hwcnObject = FindGraphCarrierForLifelist(device, cd);
                     if (null != hwcnObject)
                     {
                        break;
                     }
                  }
               }
            }
         }

         return hwcnObject;
      }

      #region ICycleDetection

      /// <summary>
      /// Class is used for management objects which are visited during a search operation in a cyclic object structure (for example user guidance objects)
      /// In user guidance (advanced functions) a lot recursive search operations will be done between different objects (for examples: find all peers / on failure find corresponding diag object)
      /// In some cases this operation fails with a stack overflow exception due to a cyclic reference between objects
      /// To prevent this behavior the CycleDetection class should be used
      /// Example for cyclic reference:
      /// Module-Elements-Channel-Sourges-Module
      /// </summary>
      private class CycleDetection : IDisposable
      {
         /// <summary>
         /// The list is static, so every CycleDetection instance shares one path. An object stays
         /// in it until Dispose clears the whole list, so within one top-level search each object
         /// is entered at most once, even when it is reached again by a branch that does not form a
         /// cycle.
         /// </summary>
         private static List<IConfigBase> s_Path = new List<IConfigBase>();

         public CycleDetection()
         {
         }

         /// <summary>
         /// Returns false for an object already entered in this search. The recursive finders then
         /// return null for that branch, which ends a cyclic link chain instead of recursing until
         /// the stack overflows.
         /// </summary>
         public bool EnterObject(IConfigBase obj)
         {
            bool entered = false;

            if (!s_Path.Contains(obj))
            {
               s_Path.Add(obj);
               entered = true;
            }

            return entered;
         }

         public void Dispose()
         {
            // Objects are not removed as each recursion level returns. Clearing the whole path
            // here makes the using block in the public finders the scope of one search.
            s_Path.Clear();
         }
      }
      #endregion
   }
}
