using System;

using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.CommonServices;
using Siemens.Automation.DomainServices.FolderService;
using Siemens.Automation.DomainServices.FolderService.Meta;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.Utah.Alarm;
using Siemens.Welrator.Hmi.Utah.Common.Base;

namespace Siemens.Welrator.Hmi.Utah.Alarm
{
  #region IDlc Implementation

  /// <summary>
  /// Gives an alarm-related object its browsing parent. If its core parent is an alarm group, alarm
  /// class or screen item, that parent is used; otherwise the virtual folder holding it.
  /// </summary>
  public class AlarmBrowsingExtension : IDlc, IGenericBrowserBrowsingExtension
  {
    #region Member variables

    private IWorkingContext m_WorkingContext;

    /// <summary>
    /// These type names are resolved in Attach and are null when the object factory cannot be
    /// loaded.
    /// </summary>
    string alarmGroupCoreFullName;
    string alarmClassCoreFullName;
    string screenItemCoreFullName;

    #endregion

    #region Browsing related 
    
    public IBrowsableCollection GetAdditionalChildren(
                                    IBrowsable parent, 
                                    string[] relationNames,
                                    IBrowsingFilter filter, 
                                    IBrowsingSorter sorter,
                                    IBrowsableCollection targetCollection)
    {

        // A new collection is always returned. targetCollection only lends its Behavior and is not
        // filled.
        BrowsableCollection resultCollection = new BrowsableCollection(targetCollection.Behavior);
      ICoreObject parentObject = parent as ICoreObject;
      // Parents that are not core objects are rejected with InvalidOperationException.
      if (parentObject == null)
      {
        throw new InvalidOperationException("Parent object must be an ICoreObject!");
      }

      ICoreAttributes coreAttributesOfParent = (parentObject.GetAttributeSet(
        typeof(ICoreAttributes)) as ICoreAttributes);

      // The names compared were resolved in Attach, so Attach must run before any browsing.
      if (coreAttributesOfParent.Parent != null && ((coreAttributesOfParent.Parent.GetObjectType().FullName == alarmGroupCoreFullName) ||
             (coreAttributesOfParent.Parent.GetObjectType().FullName == screenItemCoreFullName) ||
             (coreAttributesOfParent.Parent.GetObjectType().FullName == alarmClassCoreFullName)))
      {
        resultCollection.Add(((coreAttributesOfParent.Parent) as IBrowsable));
      }
      else
      {
        IFolderService folderService = (WorkingContext.DlcManager.Load(
          "Siemens.Automation.DomainServices.FolderService") as IFolderService);

        // With no core parent or no folder service, the result stays empty.
        if (coreAttributesOfParent.Parent != null && folderService != null)
       {
          // The core parent is the folder search's start; the browsed object selects the folder
          // types.
          IBrowsable virtualParentFolder = GetParentVirtualFolder(coreAttributesOfParent.Parent, parent);
          if (virtualParentFolder != null)
          {
            resultCollection.Add(virtualParentFolder);
          }
        }
      }

      return resultCollection;
    }

    public IBrowsableCollection GetChildren(IBrowsable parent, string[] relationNames, IBrowsingFilter filter, IBrowsingSorter sorter, BrowsableCollectionBehavior collectionBehavior)
    {
      IBrowsableCollection resultCollection = new BrowsableCollection(collectionBehavior);

      return GetAdditionalChildren(parent, relationNames, filter, sorter, resultCollection);
    }

    public bool SupportsMultiRelationQuery
    {
      get 
      {
        return false;
      }
    }

    #endregion

    #region IDlc member

    public virtual bool Attach(IWorkingContext workingContext)
    {
      if (workingContext == null)
      {
        throw new ArgumentNullException("workingContext");
      }

      // The context is stored first because GetCoreTypeFullName loads the factory through
      // WorkingContext.
      m_WorkingContext = workingContext;

      alarmGroupCoreFullName = GetCoreTypeFullName("Siemens.Welrator.Hmi.Utah.Alarm.HmiAlarmGroup");
      alarmClassCoreFullName = GetCoreTypeFullName("Siemens.Welrator.Hmi.Utah.Alarm.HmiAlarmClass");
      screenItemCoreFullName = GetCoreTypeFullName("Siemens.Welrator.Hmi.Utah.GraphX.HmiScreenItem");

      return true;
    }

    /// <summary>
    /// The clone is a new instance attached to the given context, so its type names are resolved
    /// there.
    /// </summary>
    public IDlc Clone(IWorkingContext workingContext)
    {
      AlarmBrowsingExtension dlc = new AlarmBrowsingExtension();
      dlc.Attach(workingContext);
      return dlc;
    }

    public void Detach()
    {
        // Browsing needs an attached context; after this, WorkingContext is null.
        m_WorkingContext = null;
    }

    public void PostAttach()
    {
    }

    public PreDetachResults CanUnload
    {
      get { return PreDetachResults.CanBeUnloaded; }
    }

    public void PreDetach()
    {
    }

    public string ClassName
    {
      get { return GetType().FullName; }
    }

    public IWorkingContext WorkingContext
    {
      get { return m_WorkingContext; }
    }
    #endregion

    #region helper functions
    
    private string GetCoreTypeFullName(string hmiTypeName)
    {
      IHmiObjectFactory hmiObjectFactory = (WorkingContext.DlcManager.Load(
        "Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectFactory") as IHmiObjectFactory);

      if (hmiObjectFactory != null)
      {
        return (hmiObjectFactory.GetPrimaryCoreTypeFullName(hmiTypeName));
      }

      return null;
    }


    #region browsingthings
    private IBrowsable GetParentVirtualFolder(ICoreObject device, IBrowsable parent)
    {
      IBrowsable virtualFolder = null;

      IFolderService folderService = (WorkingContext.DlcManager.Load(
          "Siemens.Automation.DomainServices.FolderService") as IFolderService);

      IVirtualFolderMeta[] virtualFolderMetas = folderService.FolderServiceMeta.ResolveElement2VirtualFolders(parent);

      // With no folder types for the object, no folder is searched and null is returned.
      if (virtualFolderMetas != null && virtualFolderMetas.Length != 0)
      {
        virtualFolder = FindVirtualFolder(folderService, device as IBrowsable, virtualFolderMetas);
      }

      return virtualFolder;
    }

    /// <summary>
    /// The search first checks the given object's direct virtual folders against the types, taking
    /// the types in order. Only then does it descend depth-first into each folder. The first match
    /// wins, and null means none.
    /// </summary>
    private static IBrowsable FindVirtualFolder(
      IFolderService folderService,
      IBrowsable parent, 
      IVirtualFolderMeta[] metas)
    {
      IBrowsable[] numberOfVirtualFolders = folderService.GetVirtualFolders(parent);

      // An object without virtual folders ends this branch of the recursion.
      if (numberOfVirtualFolders.Length == 0) // if there are no vfs, skip the rest
      {
        return null;
      }

      // First, try to find folders belonging to the "parent"
      foreach (IVirtualFolderMeta meta in metas)
      {
        foreach (IBrowsable folder in numberOfVirtualFolders)
        {
          if (meta.TypeIdentifier.Equals(folder.GetBrowsableType().TypeName))
          {
            return folder;
          }
        }
      }

      // Then, try to find children folders inside the parent folder
      foreach (IBrowsable folder in numberOfVirtualFolders)
      {
        IBrowsable result = FindVirtualFolder(folderService, folder, metas);
        if (result != null)
        {
          return result;
        }
      }

      // Failed
      return null;
    }


    #endregion

    #endregion
  }
  #endregion
}
