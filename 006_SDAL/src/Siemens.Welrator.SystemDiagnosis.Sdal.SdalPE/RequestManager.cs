using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Text;
using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices;
using Siemens.Automation.DomainModel;
using Siemens.Automation.DomainServices;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.HwConfiguration.Basics.Basics;
using Siemens.Welrator.HwConfiguration.Diagnostic.Online;
using Siemens.Welrator.HwConfiguration.Diagnostic.Online.Interface;
using Siemens.Welrator.HwConfiguration.Model;
using Siemens.Welrator.SystemDiagnosis.Basics;
using Siemens.Welrator.SystemDiagnosis.Sdal.DataModel;
using Siemens.Welrator.SystemDiagnosis.Sdal.SdalCore;
using Siemens.Welrator.SystemDiagnosis.Sdal.Interface;
using Siemens.Welrator.SystemDiagnosis.Host.Classic;

namespace Siemens.Welrator.SystemDiagnosis.Sdal.SdalPE
{

  /// <summary>
  /// RequestManager is the main part of service object
  /// </summary> 
  public class RequestManager
  {
    #region Fields

    #region Constants
    private const string FAKEHOSTID = "FakeHostId";

    /// <summary>
    /// Dnn-Id of the peripheral data.
    /// </summary>
    public const int PeripheralData = unchecked( (int) 0x7fffffff );

    /// <summary>
    /// Device item type flag of a sub device.
    /// </summary>
    private const long SubDeviceItemType = 0x800;

    /// <summary>
    /// Name of the device item type attribute.
    /// </summary>
    private const string DeviceItemTypeAttributeName = "DeviceItemType";
    #endregion

    private IAccess m_Access;
    private IHwcnBasicsFacade m_HwcnBasicsFacade;

    private IObjectLookup m_Lookup;
    private ISynchronizeInvoke m_Synchronizer;
    private FeedbackAdapter m_FeedbackAdapter;

    /// <summary>
    /// Access to the IOnlineService of the HWConfig
    /// DLL
    /// </summary>
    private IOnlineService m_OnlineService;
    /// <summary>
    /// Used as a flag to distinguish, whether the OnlineService has been
    /// already or is still not registered for events, which are called when
    /// the OnlineState of an object has changed. 
    /// </summary>
    private bool m_RegisteredForOnlineStateChangesFlag = false;

    /// <summary>
    /// One ContextHolder per host id from the lookup. An entry is removed once its holder is no
    /// longer active.
    /// </summary>
    private Dictionary<string, ContextHolder> m_HostIdToContextTable
        = new Dictionary<string, ContextHolder>();

    private Dictionary<string, Dictionary<IAcfOnlineAccessCookie, IRequestHandle>> m_ObservationRequestTable
        = new Dictionary<string, Dictionary<IAcfOnlineAccessCookie, IRequestHandle>>();

    /// <summary>
    /// Shared by all converted and synthetic events. Each event takes the value after incrementing,
    /// as its sequence number.
    /// </summary>
    private int m_EventCounter = 0;

    private string m_SourceMethod = null;
    #endregion


    #region Properties
      
    /// <summary>
    /// Contains the methods signature from which the request is done.
    /// It's a helper to get more indepth info on requests, which might
    /// be out in the wild, so one can see, from where the request came
    /// </summary>
    public string SourceMethod
    {
      get
      {
        return m_SourceMethod;
      }
      set
      {
        m_SourceMethod = value;
      }
    }

    /// <summary>
    /// ServiceProvider hosted by the internal Access object; only
    /// for internal use!
    /// </summary>
    public IServiceProvider Services
    {
      [DebuggerStepThrough]
      get
      {
        // Goes through Access, so Access must be loaded before this is read. An IAccess of another
        // type throws InvalidCastException.
        return ((AccessManager) Access).Services;
      }
    }

    /// <summary>
    /// Access to the Access member
    /// </summary>
    private IAccess Access
    {
      [DebuggerStepThrough]
      get
      {
        return m_Access;
      }
    }

    /// <summary>
    /// Access to the Lookup member
    /// </summary>
    private IObjectLookup Lookup
    {
      [DebuggerStepThrough]
      get
      {
        return m_Lookup;
      }
    }

    private Dictionary<string, Dictionary<IAcfOnlineAccessCookie, IRequestHandle>>
        ListOfObservationRequests
    {
      [DebuggerStepThrough]
      get
      {
        return m_ObservationRequestTable;
      }
    }

    /// <summary>
    /// Access to the Synchronizer member
    /// </summary>
    private ISynchronizeInvoke Synchronizer
    {
      [DebuggerStepThrough]
      get
      {
        return m_Synchronizer;
      }
    }
    #endregion


    /// <summary>
    /// Public interface for IOnlineService which determines the OnlineState of
    /// the specified object.
    /// </summary>
    /// <param name="target"> Target, whose OnlineState is to be determined </param>
    /// <returns> The OnlineState of the specified target / Undefined, if no online
    /// state could be retrieved due to absence of the OnlineService </returns>
    public TargetOnlineState GetOnlineState(ICoreObject target)
    {
      // Without an online service this gives Undefined instead of asking.
      if (m_OnlineService != null)
        return m_OnlineService.GetOnlineState(target);
      else
        return TargetOnlineState.Undefined;
    }

    /// <summary>
    /// Public interface for object lookup and returning first online
    /// target corresponding to the specified object
    /// </summary>
    /// <param name="obj"> object for which an online counter part is to be returned undefined</param>
    /// <returns>Found online object / null, if falsy parameter object or if no online target has been found</returns> 
    public ICoreObject GetOnlineTarget(ICoreObject obj)
    {
      if (Lookup != null)
        return Lookup.GetOnlineTarget(obj);

      else
        return null;
    }

    /// <summary>
    /// Gets the next event counter
    /// </summary>
    public int IncrementEventCounter()
    {
      // Returns the field after the increment, i.e. the number the next event would also see as
      // current.
      EventCounterManager.IncrementEventCounter(ref m_EventCounter);
      return m_EventCounter;
    }

    /// <summary>
    /// Callback which is evoked when the online state of any object has changed
    /// </summary>
    /// <param name="sender"> Object which has sent this callback, defaults to null </param>
    /// <param name="args"> Necessary parameters for processing of
    /// OnlineStateChangedCallback </param>
    private void OnOnlineStateChanged(object sender, OnlineStateChangedEventArgs args)
    {
      // Every context holder whose target is the changed object gets an error result. States other
      // than Detached, Restart and StopModified are reported as ErrorConnected, but still with
      // ErrAccessingDevice.
      ICoreObject target = args.OnlineTarget;
      OnlineStateTransition transition = args.StateTransition;
      bool bContextFound = false;
      if (target != null)
      {
        //Determine the result code for the event on basis of new online state
        OnlineErrorState resultCode = OnlineErrorState.ErrorConnected;
        // This handler is registered only when m_OnlineService is non-null, so it is set whenever
        // this runs.
        switch (m_OnlineService.GetOnlineState(target))
        {
          //object is detached from the network
          case TargetOnlineState.Detached:
            resultCode = OnlineErrorState.ErrorDetached;
            break;
          //device waiting after power on
          case TargetOnlineState.Restart:
            resultCode = OnlineErrorState.ErrorRestart;
            break;
          //CPU prog. and offline
          case TargetOnlineState.StopModified:
            resultCode = OnlineErrorState.ErrorStopModified;
            break;
        }
        OnlineAccessResult oar = new OnlineAccessResult();
        oar.ResultCode = resultCode;
        oar.ErrorServiceID = SdalErrorServiceID.Sdal;
        oar.ErrorCode = SdalErrorCode.ErrAccessingDevice;
        oar.QualityCode = AttributeOrigin.Undefined;

        // Compared by reference and without break, so several holders sharing one target are all
        // informed.
        foreach (KeyValuePair<string, ContextHolder> kvp in m_HostIdToContextTable)
        {
          if (kvp.Value.Target == target)
          {
            bContextFound = true;
            kvp.Value.SendInfo(oar);
          }
        } //foreach( KeyValuePair<string,ContextHolder> kvp in ... )

        if (!bContextFound)
        {
          TraceHelper.TraceDebug("OnOnlineStateChanged",
            "{0} has no working context.", target.Id.ToString());
        }
      } //if( target != null )
    }//OnOnlineStateChanged()


    #region Lifecycle 
    /// <summary>
    /// Constructor of the RequestManager class. Wrapped to the 
    /// internal Access, Lookup and so on........
    /// </summary>
    /// <param name="workingContext"> Current working context for dynamic loading</param>
    /// <param name="facade"> Contains an implementation of the interface
    /// for project independant reading os RODbobjects <see cref="IHwcnBasicsFacade"/> </param>
    public RequestManager(IWorkingContext workingContext, IHwcnBasicsFacade facade)
    {
      if (workingContext == null)
        throw new ArgumentNullException("workingContext");

      if (facade == null)
        throw new ArgumentNullException("facade");

      // Services reads through m_Access, so this load must come before the service lookups below.
      m_Access = workingContext.DlcManager.Load(
        "Siemens.Welrator.SystemDiagnosis.Sdal.SdalPE.AccessManagerPE")
              as IAccess;

      m_HwcnBasicsFacade = facade;
      m_Lookup = Services.GetService(typeof(IObjectLookup)) as IObjectLookup;
      m_Synchronizer = Services.GetService(typeof(ISynchronizeInvoke)) as ISynchronizeInvoke;

      // Initialization of the FeedbackAdapter
      m_FeedbackAdapter = new FeedbackAdapter(
          Services.GetService(typeof(IFeedbackService)) as IFeedbackService);

      //Initialization of the IOnlineService + registration for events
      m_OnlineService = Services.GetService(
          typeof(IOnlineService)) as IOnlineService;

      // Done last, after m_OnlineService is set. With no online service nothing is registered and
      // the flag stays false.
      RegisterForOnlineStateChanges();
    }

    /// <summary>
    /// Is called by the ServiceObjectPE to 
    /// prepare the ServiceObject for its shutdown
    ///
    /// Unregisters from the online state changes and checks whether
    /// there are still working contexts left.
    /// </summary>
    public void ShutDown()
    {
      // Unregistering first means no state change reaches the holders while shutting down.
      UnRegisterForOnlineStateChanges();
      if (m_HostIdToContextTable.Count > 0)
      {
        StringBuilder sb = new StringBuilder("Something wrong here... \r\n");

        foreach (ContextHolder ch in m_HostIdToContextTable.Values)
        {
          sb.Append(ch.ToString());
          sb.Append("\r\n");
        }
      }
    }
    #endregion //Lifecycle


    internal void DoBracketOpen(ICoreObject targetObject)
    {
      ContextHolder holder;
      ushort dnnId;
      // true: opening a bracket creates the host's ContextHolder if it does not exist yet.
      if (GetContextHolderForHost(true, targetObject, out holder, out dnnId))
      {
        holder.DoBracketOpen();
      }
      else
      {
        TraceHelper.TraceInfo("DoBracketOpen",
          "There are Error Result from Lookup Methode.");
      }
    }

    internal void DoBracketClose(ICoreObject targetObject)
    {
      ContextHolder holder;
      ushort dnnId;
      // false: a close never creates a holder. After closing, the holder is dropped if it is no
      // longer active.
      if (GetContextHolderForHost(false, targetObject, out holder, out dnnId))
      {
        holder.DoBracketClose();
        RemoveHolderIfNecessary(holder);
      }
      else
      {
        TraceHelper.TraceDebug("DoBracketClose",
          "There are Error Result from Lookup Methode.");
      }
    }

    private void RemoveHolderIfNecessary(ContextHolder contextHolder)
    {
      if (!contextHolder.IsContextActive())
      {
        // The lookup is invalidated for the host as well, so the next access resolves its ids
        // again.
        m_HostIdToContextTable.Remove(contextHolder.HostId);
        Lookup.Invalidate(contextHolder.HostId);
      }
    }


    #region Data Access

    delegate SdalResultinfo DataAccessGetSetAttributeDelegate(
        IData dataAccess, string attributeName, ref object value);

    delegate SdalResultinfo DataAccessGetSetDatasetDelegate(
        IDataset datasetAccess, int dataRecordId, uint datasetLength,
        ref object value);

    private static SdalResultinfo DataAccessGetAttribute(
        IData dataAccess, string attributeName, ref object value)
    {
      // Cleared first, so a failing read hands back null rather than the caller's previous value.
      value = null;
      return dataAccess.GetAttributeSync(attributeName, ref value);
    }

    private static SdalResultinfo DataAccessSetAttribute(
          IData dataAccess, string attributeName, ref object value)
    {
      // The ref is only for the shared delegate signature. A set leaves value unchanged.
      return dataAccess.SetAttribute(attributeName, value);
    }

    #region Exception Handling
    private void HandleException(SdalException e)
    {
      m_FeedbackAdapter.Log(e.ServiceNumber, e.ErrorNumber);
      CheckForRethrow(e);
    }

    private static void CheckForRethrow(SdalException e)
    {
      // Only ErrInvalidDnnId from the Sdal service is rethrown. Every other SdalException is just
      // logged, and the caller returns an error result.
      switch (e.ServiceNumber)
      {
        // Exception caused by error state of Koordinator.
        case SdalErrorServiceID.Sdal:
          switch (e.ErrorNumber)
          {
            // Invalid DNN Id. - Can only occur if a programming error exists
            // in the Observer or if the configuration has changed.
            case SdalErrorCode.ErrInvalidDnnId:
              throw e;
            default:
              break;
          }
          break;
        default:
          break;
      }
    }

    #endregion Exception Handling
    #endregion Data Access

    #region ACF Methods

    /// <summary>
    /// Used wih the evet scheme to wrap the local sdal eventscheme.
    /// <see cref="AttributeEventArgs"/>
    /// </summary>
    /// <param name="attributeEventArgs"></param>
    /// <returns></returns>
    private AcfOnlineAccessEventArgs ConvertEventArguments(
      AttributeEventArgs attributeEventArgs)
    {
      // One increment per converted event, so events reach the client with distinct, rising
      // numbers.
      EventCounterManager.IncrementEventCounter(ref m_EventCounter);
      AcfOnlineAccessEventArgs acfOnlineAccessEventArgs
        = new AcfOnlineAccessEventArgs(
          attributeEventArgs.AttributeName,
          attributeEventArgs.ClientObject,
          AcfHelper.ConvertResultCode( attributeEventArgs.Resultinfo ),
          m_EventCounter,
          ( attributeEventArgs.Resultinfo.Resultcode== SdalResultcode.OK ) ?
          AttributeConverter.ConvertAttributeValue(
              attributeEventArgs.AttributeName, attributeEventArgs.Result)
          : null,
          attributeEventArgs.Timestamp);

      return acfOnlineAccessEventArgs;
    }

    /// <summary>
    /// Used wih the evet scheme to wrap the local sdal eventscheme.
    /// <see cref="DatasetEventArgs"/>
    /// <see
    /// cref="Siemens.Welrator.HwConfiguration.Diagnostic.Online.AcfOnlineDatasetAccessEventArgsBase"/>
    /// </summary>
    /// <param name="datasetEventArgs"></param>
    /// <returns></returns>
    private AcfOnlineDatasetAccessEventArgsBase ConvertEventArguments(
      DatasetEventArgs datasetEventArgs)
    {
      EventCounterManager.IncrementEventCounter(ref m_EventCounter);
      AcfOnlineDatasetAccessEventArgs acfOnlineAccessEventArgs
        = new AcfOnlineDatasetAccessEventArgs(
          datasetEventArgs.DataRecordId,
          datasetEventArgs.ClientObject,
          AcfHelper.ConvertResultCode( datasetEventArgs.Resultinfo ),
          m_EventCounter,
          ( datasetEventArgs.Resultinfo.Resultcode== SdalResultcode.OK ) ?
          datasetEventArgs.Result
          : null,
          datasetEventArgs.Timestamp);

      return acfOnlineAccessEventArgs;
    }

    private IData GetDataAccess(ICoreObject onlineCore,
        string attributeName, ContextHolder holder, ushort dnnId)
    {
      string strMethodName = "GetDataAccess";
      // Null is returned when there is no context, no node for the dnn id, or redirection leaves
      // no node. Callers map null to a network error.
      if (holder.Context == null)
      {
        TraceHelper.TraceInfo(strMethodName,
          "Error on Registeration to TargetID: {0}", holder.HostId);
        return null;
      }

      // Use context of holder to lookup navigation object.
      INavigation nav = holder.Context.GetINavigation(dnnId);
      if (nav == null)
      {
        TraceHelper.TraceInfo(strMethodName,
            "There are no Navigation for dnnId: {0}", dnnId);
        return null;
      }

      // The holder comes from GetContextHolderForHost, so its host id is in the table. Redirection
      // may replace nav, possibly with null.
      bool b = NodeRedirection(onlineCore, attributeName,
        m_HostIdToContextTable[holder.HostId].Context, ref nav);

      if (nav == null)
      {
        TraceHelper.TraceInfo(strMethodName,
          "There are no NodeRedirection with Attribut {0} for dnnId: {1}",
          attributeName, dnnId);
        return null;
      }

      return nav.GetIData();
    }

    ///Redirection for operating mode. Need to get the operating mode from
    ///the CPU but the hardware config has the hardware diagnoses attached
    ///only on the subordinated modules of a rack.
    private bool NodeRedirection(ICoreObject onlineCoreObj, string attributeName,
      IContext context, ref INavigation myNode)
    {
      bool redirected = false;
      INavigation origNode = myNode;
      INavigation topNode = myNode.GetTopLevel();
      string hwcnId;

      ushort hwcnDnnId;

      // On an S7 controller the summary state is read from the top-level node, not from the
      // requested one.
      if (attributeName == "DiagSummaryState" &&
        onlineCoreObj.IsTypeOf(S7ControllerTargetData.FullName))
      {
        redirected = true;
        myNode = topNode;
      }
      else
        //"OperatingMode"
        if (attributeName == "OperatingMode" && myNode == topNode)
        {
          // The operating mode of a top-level node is taken from the node of its host. The online
          // object's host id leads to the host object, whose own ids give the target dnn id in the
          // same context.
          Lookup.GetIdsFromOnlineObject(
            onlineCoreObj, out hwcnId, out hwcnDnnId);
          ObjectId parsedId = default(ObjectId);
          if (hwcnId != null && ObjectId.TryParse(hwcnId, out parsedId))
          {
            ICoreObject co = onlineCoreObj.Context.LookupInstance( parsedId );
            if (co != null)
            {
              Lookup.GetIdsFromOfflineObject(co,
                              out hwcnId, out hwcnDnnId);
              // 0xffff is the lookup's invalid dnn id. Without valid ids no redirection happens.
              if (!string.IsNullOrEmpty(hwcnId) && hwcnDnnId != 0xffff)
              {
                // This may return null. The caller then reports that there is no redirection.
                myNode = context.GetINavigation(hwcnDnnId);
                redirected = true;
              }
            }
          }
        }

      //End of if (attributeName == "OperatingMode" && myNode == topNode)
      //Redirection of hardware diagnoses to redircet Diagnoses attached to
      //"mass" modules to be attached to the bus interface module.
      //NOTE: if new SDAL attributes are added caching of modified modules in
      //the ServerManagement caches has to be updated accordingly.
      if (onlineCoreObj.IsTypeOf(DeviceItemBaseData.FullName))
      {
        if (attributeName == "DiagDiagnosticIdentifierRelated" ||
          attributeName == "DiagDiagnosticIdentifierRelatedHex" ||
          attributeName == "DiagNormTelegram" ||
          attributeName == "DiagSummaryState" ||
          attributeName == "DiagSubordinateState" ||
          attributeName == "DiagRackFaultText" ||
          attributeName == "DiagSummaryCompareState" ||
          attributeName == "DiagPnoIdent" ||
          attributeName == "CompareState" ||
          attributeName == "OwnCompareState" ||
          attributeName == "DiagDiagnosticStandardText")
        {
          IConfigBase config = m_HwcnBasicsFacade.GetConfigObject(onlineCoreObj);
          if (config != null)
          {
            long deviceItemType = ReadDeviceItemType(config);
            // Bit test on the device item type. For example, 0x801 has 0x800 set and counts as a
            // sub device, while 0x001 does not.
            if ((deviceItemType & SubDeviceItemType) == SubDeviceItemType)
            {
              ReadOnlyCollection<INavigation> navParents = myNode.GetParents();
              // Only a unique parent is used. Zero or several parents leave the node unchanged.
              if (navParents != null && navParents.Count == 1)
              {
                redirected = true;
                myNode = navParents[0];
              }
              else
              {
                TraceHelper.TraceWarning("NodeRedirection", "No parent or ambiguous parents while trying to redirect", new object[0]);
              }
            }
          }
        }
      }
      // Traced only when a node remains, since both nodes are asked for their IData.
      if (redirected && null != myNode)
      {
        TraceHelper.TraceInfo("NodeRedirection", "Request to DnnId {0} was redirected to DnnId {1}.",
          origNode.GetIData().DnnId, myNode.GetIData().DnnId);
      }
      return redirected;
    }


    /// <summary>
    /// Returns 0 when the config is null or the attribute read fails. The default -1 would have
    /// every bit set, including 0x800, so it must not leak out.
    /// </summary>
    private static long ReadDeviceItemType(IConfigBase configBase)
    {
      long deviceItemType = 0L;
      if (configBase != null)
      {
        AttributeAccessCode deviceItemTypeAccessCode = new AttributeAccessCode();
        long configBaseDeviceType = ((IConfigObject)configBase).AttributeAccess.GetAnyAttribute<long>(
          DeviceItemTypeAttributeName, deviceItemTypeAccessCode, -1);
        if (deviceItemTypeAccessCode.IsOkay)
        {
          deviceItemType = configBaseDeviceType;
        }
      }

      return deviceItemType;
    }

    private static string CA(string s)
    {
      // Null and empty both give "", for use in exception messages.
      return string.IsNullOrEmpty(s) ? "" : s;
    }

    private OnlineAccessResult CheckTargetOnlineState(ICoreObject onlineCore)
    {
      if (onlineCore == null)
      {
        throw new ArgumentNullException("onlineCore");
      }

      ICoreObject onlineTarget;
      // Starts as Disabled with BestKnown quality. Every path below overwrites the codes it
      // reports.
      OnlineAccessResult result = CreateResult(SdalErrorCode.NoSdalStateInfo);
      result.QualityCode = AttributeOrigin.BestKnown;

      // In the life list only CoreTarget objects are checked. Any other object is reported
      // connected without asking the online service.
      if (Lookup is ObjectLookupLifeList)
      {
        if (onlineCore.IsTypeOf(typeof(CoreTarget)))
        {
          onlineTarget = onlineCore;
        }
        else
        {
          result.ErrorCode = SdalErrorCode.Ok;
          result.ResultCode = OnlineErrorState.ErrorConnected;
          return result;
        }
      }
      else
      {
        onlineTarget = Lookup.GetOnlineTarget(onlineCore);
      }

      // Without an online target the result is Disabled / NoSdalContext with Undefined quality,
      // and nothing is invalidated.
      if (onlineTarget == null)
      {
        TraceHelper.TraceWarning("CheckTargetOnlineState", "{0} has no online target.", onlineCore.Id.ToString());
        result.ErrorServiceID = SdalErrorServiceID.Sdal;
        result.QualityCode = AttributeOrigin.Undefined;
        result.ErrorCode = SdalErrorCode.NoSdalContext;
        result.ResultCode = OnlineErrorState.Disabled;
        return result;
      }

      //Some information about error detection via "GetOnlineState"
      //the result of this function bases completely upon the following calls:
      //IsProgrammingDevice
      //GetCpu
      //GetObjectUnavailableProperty
      //In case of a SDal-Object the last one should NEVER return true, as the
      //former two will always return false, because the parent to the object
      //will be a station. Station is no longer a single programming device.
      //It CAUTUAL, that the connection is "CheckOffline"-disable, as this is
      //necessary for the IM-151....functions
      if (!m_OnlineService.IsOfflineTarget(onlineTarget) && !m_OnlineService.IsOnlineTarget(onlineTarget))
        TraceHelper.TraceWarning("CheckTargetOnlineState", "OnlineObject is not a target");

      TargetOnlineState targetStatus = m_OnlineService.GetOnlineState(onlineTarget);
      // ErrorConnected is the success result here. Undefined, Connected, Single and ModeUndefined
      // count as accessible, four states map to their own error state, and any other value throws.
      switch (targetStatus)
      {
        case TargetOnlineState.Undefined:
        case TargetOnlineState.Connected:
        case TargetOnlineState.Single:
        case TargetOnlineState.ModeUndefined:
          result.ErrorCode = SdalErrorCode.Ok;
          result.ResultCode = OnlineErrorState.ErrorConnected;
          break;

        case TargetOnlineState.Run:
          result.ErrorCode = SdalErrorCode.NoSdalStateInfo;
          result.ResultCode = OnlineErrorState.ErrorCPURun;
          break;

        case TargetOnlineState.Detached:
          result.ErrorCode = SdalErrorCode.NoSdalStateInfo;
          result.ResultCode = OnlineErrorState.ErrorDetached;
          break;

        case TargetOnlineState.Restart:
          result.ErrorCode = SdalErrorCode.NoSdalStateInfo;
          result.ResultCode = OnlineErrorState.ErrorRestart;
          break;

        case TargetOnlineState.StopModified:
          result.ErrorCode = SdalErrorCode.NoSdalStateInfo;
          result.ResultCode = OnlineErrorState.ErrorStopModified;
          break;

        default:
          throw new ArgumentException("Unknown/Not supported value of TargetOnlineState: " + targetStatus,
              "onlineCore");
      }

      //Check is the object is in a working state and it is not so try to
      //reconnect the object / cleanup the potential dangling lookup objects
      if( result.ResultCode != OnlineErrorState.ErrorConnected )
      {
        string hostId;
        ushort dnnId;
        Lookup.GetIdsFromOnlineObject( onlineTarget, out hostId,
                                       out dnnId );
        Lookup.Invalidate( hostId );
      }

      return result;
    }

    private void RegisterForOnlineStateChanges()
    {
      RegisterHandlerForOnlineStateChanges(new EventHandler<OnlineStateChangedEventArgs>(OnOnlineStateChanged),
        ref m_RegisteredForOnlineStateChangesFlag);
    }

    /// <summary>
    /// The caller owns the flag, which keeps the handler added at most once. Without an online
    /// service or handler, nothing changes.
    /// </summary>
    public void RegisterHandlerForOnlineStateChanges(EventHandler<OnlineStateChangedEventArgs> handler, ref bool bRegistrartionFlag)
    {
      if (m_OnlineService != null && handler != null)
      {
        if (bRegistrartionFlag == false)
        {
          m_OnlineService.OnlineStateChanged += handler;
          bRegistrartionFlag = true;
        }
      }
    }

    /// <summary>
    /// Unregisters "OnOnlineStateChanged()" as an event callback
    /// from IOnlineService see <see cref="IOnlineService"/> for details.
    /// </summary>
    private void UnRegisterForOnlineStateChanges()
    {
      // A new delegate for the same method and instance compares equal, so this removes the one
      // added at registration.
      UnRegisterHandlerForOnlineStateChanges(new EventHandler<OnlineStateChangedEventArgs>(OnOnlineStateChanged),
        ref m_RegisteredForOnlineStateChangesFlag);
    }

    public void UnRegisterHandlerForOnlineStateChanges(EventHandler<OnlineStateChangedEventArgs> handler, ref bool bRegistrartionFlag)
    {
      if (m_OnlineService != null && handler != null)
      {
        if (bRegistrartionFlag == true)
        {
          m_OnlineService.OnlineStateChanged -= handler;
          bRegistrartionFlag = false;
        }
      }
    }


    #region Synchronous methods (called via the wrapper objects)
    internal OnlineAccessResult GetAttribute(
      ICoreObject onlineCore, string attributeName, out object value)
    {
      value = null;

      OnlineAccessResult oaResult = GetOrSetAttribute(
          onlineCore, attributeName, ref value,
          DataAccessGetAttribute);

      // The value is converted only on success. On failure it stays as the access returned it,
      // normally null.
      if (oaResult.ResultCode == OnlineErrorState.ErrorConnected)
      {
        // attribute value may not be converted
        value = AttributeConverter.ConvertAttributeValue(attributeName, value);
      }

      // onlineCore is dereferenced here, so it must not be null.
      TraceHelper.TraceInfo("GetAttribute", "obj_Id:{0} atrrbuteName:{1} ResultCode:{2}, Value:{3} .",
        onlineCore.Id.ToString(), attributeName, oaResult.ResultCode.ToString(),
        value != null ? value.ToString() : "null");
      return oaResult;
    }

    internal OnlineAccessResult SetAttributeObserved(
      ICoreObject onlineCore, string attributeName,
      object value)
    {
      return GetOrSetAttribute(
          onlineCore, attributeName, ref value,
          DataAccessSetAttribute);
    }


    /// <summary>
    /// Moves a Created cookie to Normal... or Dummy...StartGetAttributeCalled. Normal is set only
    /// after IncrementUsage, so End decrements exactly when Start incremented.
    /// </summary>
    internal void StartGetAttributeObserved(
      OnlineCookie acfOnlineAccessCookie)
    {
      // not thread save!!!
      if (acfOnlineAccessCookie.State != AcfOnlineAccessCookieState.Created)
      {
        throw new ArgumentException(
          "Cookie passed to StartGetAttribute was in invalid state. State="
          + acfOnlineAccessCookie.State
          + ", AttributeName=" + CA(acfOnlineAccessCookie.AttributeName)
          + ".");
      }

      IData dataAccess = null;
      OnlineAccessResult oar = new OnlineAccessResult();

      // default: we couldn't connect as expected :) so we're not expecting any callbacks
      AcfOnlineAccessCookieState nextState
        = AcfOnlineAccessCookieState.DummyStartGetAttributeCalled;

      try
      {
        // to check if the bracket is open, we use the OnlineObject directly instead
        // of HostId, because hashing would be much more expensive
        oar = CheckTargetOnlineState(acfOnlineAccessCookie.CoreObject);

        // CheckTargetOnlineState may also invalidate the host lookup when the target is not
        // accessible.
        if (oar.ResultCode == OnlineErrorState.ErrorConnected) // bracket is open ?
        {
          // Get the ContextHolder and with it the context and the online data dnn id.
          ContextHolder contextHolder = null;
          ushort dnnId;
          // Must add the ContextHolder if it doesn't exist, because this call needs it.
          if (GetContextHolderForHost(true,
            acfOnlineAccessCookie.CoreObject, out contextHolder, out dnnId))
          {
            contextHolder.IncrementUsage();
            nextState = AcfOnlineAccessCookieState.NormalStartGetAttributeCalled;

            dataAccess = GetDataAccess(
              acfOnlineAccessCookie.CoreObject, acfOnlineAccessCookie.AttributeName,
              contextHolder, dnnId);

            // The cookie is parked in the holder for a later retry. The client still gets a
            // Network error event now, and the state stays Normal so End undoes the usage.
            if (dataAccess == null)
            {
              //Re-try operation: add to list of desired callbacks
              //after the reations start working
              contextHolder.AddOnlineCookie(acfOnlineAccessCookie);
              TraceHelper.TraceInfo("StartGetAttributeObserved",
                "Failed to get IData: HostId={0}, DnnId={1}.",
                contextHolder.HostId, dnnId);
              oar = CreateResult(SdalErrorCode.Network);
            }
          }
          else
          {
            oar = CreateResult(SdalErrorCode.NoSdalContext);
          }
        }
        else
        {
          TraceHelper.TraceInfo("StartGetAttributeObserved",
            "Target online state check failed: state={0}. IncrementUsage not possible/necessary", oar.ResultCode);
        }
      }
      catch (SdalException ex)
      {
        oar = CreateResult(ex.ErrorNumber);
        HandleException(ex);
      }
      finally
      {
        // Set in finally, so the state moves on even when an exception leaves the try block.
        acfOnlineAccessCookie.State = nextState;
      }

      // A subscription is made only when IData was found. Otherwise exactly one synthetic event
      // with a null value is raised synchronously on the caller's thread.
      if (dataAccess != null)
      {
        acfOnlineAccessCookie.RequestHandle =
          dataAccess.CreateSubscription(
            acfOnlineAccessCookie.AttributeName,
            delegate(object sender, AttributeEventArgs attributeEventArgs)
            {
              if (TraceHelper.IsActive())
              {
                string strResult = (attributeEventArgs.Resultinfo.Resultcode == SdalResultcode.OK
                    && attributeEventArgs.Result != null
                    ? attributeEventArgs.Result.ToString() : "-");
                        TraceHelper.TraceInfo("RequestManager.StartGetAttributeObserved ",
                        "Inner callback for obj: {0}, attribute: {1}, code: {2}, result: {3}.",
                        acfOnlineAccessCookie.CoreObject, attributeEventArgs.AttributeName,
                        attributeEventArgs.Resultinfo.Resultcode, strResult);
              }
              // AttributeEventHandler must be set on the cookie before Start, since every callback
              // invokes it.
              acfOnlineAccessCookie.AttributeEventHandler.Invoke(sender,
                ConvertEventArguments(attributeEventArgs));
            },
            acfOnlineAccessCookie.ClientEventData);

        // The handle is stored on the cookie before starting, because End needs it to end the
        // subscription.
        dataAccess.StartSubscription(acfOnlineAccessCookie.RequestHandle);
      }
      else
      {
        EventCounterManager.IncrementEventCounter(ref m_EventCounter);
        AcfOnlineAccessEventArgs acfOnlineAccessEventArgs
          = new AcfOnlineAccessEventArgs(
            acfOnlineAccessCookie.AttributeName,
            acfOnlineAccessCookie.ClientEventData,
            oar, m_EventCounter, null, DateTime.UtcNow);

        acfOnlineAccessCookie.AttributeEventHandler.Invoke(
          this, acfOnlineAccessEventArgs);
      }
    }

    /// <summary>
    /// Accepts only a cookie that went through Start. Setting Disposed before cleanup makes a
    /// second End throw.
    /// </summary>
    internal void EndGetAttributeObserved(
      OnlineCookie acfOnlineAccessCookie)
    {
      if (acfOnlineAccessCookie.State !=
        AcfOnlineAccessCookieState.NormalStartGetAttributeCalled
        && acfOnlineAccessCookie.State !=
        AcfOnlineAccessCookieState.DummyStartGetAttributeCalled)
      {
        throw new ArgumentException(
          "Cookie passed to EndGetAttribute was in invalid state. State="
          + acfOnlineAccessCookie.State
          + ", AttributeName=" + CA(acfOnlineAccessCookie.AttributeName)
          + ".");
      }

      // Only a Normal start incremented the usage, so only it gets cleanup and a decrement.
      bool bConnectionSuccess =
          (acfOnlineAccessCookie.State ==
            AcfOnlineAccessCookieState.NormalStartGetAttributeCalled)
          ? true
          : false;
      acfOnlineAccessCookie.State =
          AcfOnlineAccessCookieState.Disposed;

      if (bConnectionSuccess)
      {
        try
        {
          ContextHolder contextHolder = null;
          ushort dnnId;
          // For EndGetAttribute the ContextHolder has to exist and we note it if doesn't
          if (GetContextHolderForHost(false,
            acfOnlineAccessCookie.CoreObject, out contextHolder, out dnnId))
          {
            // A deleted object gives no IData to end the subscription on. The cookie is still
            // removed and the usage decremented.
            if (!acfOnlineAccessCookie.CoreObject.IsDeleted)
            {
              IData dataAccess = GetDataAccess(
                acfOnlineAccessCookie.CoreObject,
                acfOnlineAccessCookie.AttributeName, contextHolder,
                dnnId);

              if (dataAccess != null)
              {
                contextHolder.RemoveOnlineCookie(acfOnlineAccessCookie);
                dataAccess.EndSubscription(acfOnlineAccessCookie.RequestHandle);
              }
              else
              {
                TraceHelper.TraceInfo("EndGetAttributeObserved",
                  "Failed to get IData: HostId={0}, DnnId={1}.",
                  contextHolder.HostId, dnnId);
              }
            }
            else
            {
              TraceHelper.TraceError("EndGetAttributeObserved",
                "EndGetAttribute for a deleted CoreObject called: {0}. No IData.EndSubscription can be performed.",
                acfOnlineAccessCookie.CoreObject);
              contextHolder.RemoveOnlineCookie(acfOnlineAccessCookie);
            }

            // Reached on every path where a holder was found, whether or not the subscription
            // could be ended.
            contextHolder.DecrementUsage();
            RemoveHolderIfNecessary(contextHolder);
          }
          else
          {
            TraceHelper.TraceError("EndGetAttributeObserved",
              "No ContextHolder found. No DecrementUsage possible/necessary");
          }
        }
        catch (SdalException ex)
        {
          HandleException(ex);
        }
      }
    }


    /// <summary>
    /// Usage is raised around the access and lowered in finally, so a holder created for this
    /// single call can be removed again afterwards.
    /// </summary>
    private OnlineAccessResult GetOrSetAttribute(
        ICoreObject onlineCore,
        string attributeName,
        ref object value,
        DataAccessGetSetAttributeDelegate getSetDelegate)
    {
      ContextHolder contextHolder;
      ushort dnnId;

      try
      {
        if (!GetContextHolderForHost(true, onlineCore,
            out contextHolder, out dnnId))
        {
          value = null;
          return CreateResult(SdalErrorCode.NoSdalContext);
        }

        contextHolder.IncrementUsage();

        try
        {
          IData dataAccess = GetDataAccess(onlineCore, attributeName,
              contextHolder, dnnId);

          if (dataAccess != null)
          {
            SdalResultinfo resultInfo = getSetDelegate.Invoke(
                dataAccess, attributeName, ref value);

            return AcfHelper.ConvertResultCode(resultInfo);
          }
          else
          {
            value = null;
            return CreateResult(SdalErrorCode.Network);
          }
        }
        finally
        {
          contextHolder.DecrementUsage();
          RemoveHolderIfNecessary(contextHolder);
        }
      }
      catch (SdalException ex)
      {
        HandleException(ex);
        OnlineAccessResult errorResult = CreateResult(ex.ErrorNumber);
        errorResult.ErrorServiceID = ex.ServiceNumber;
        value = null;
        return errorResult;
      }
    }

    /// <summary>
    /// Gets the context holder for a specific host online object and also
    /// optionally add a context holder for the host if the context holder
    /// isn't already existing.
    /// </summary>
    /// <param name="addIfNotFound"></param>
    /// <param name="onlineCore"></param>
    /// <param name="contextHolder"></param>
    /// <param name="dnnId"></param>
    /// <returns>true, if lookup and found target is ok, false otherwise.</returns>
    private bool GetContextHolderForHost(
      bool addIfNotFound, ICoreObject onlineCore,
      out ContextHolder contextHolder, out ushort dnnId)
    {
      // Succeeds only with a non-empty host id and a dnn id other than 0xffff. dnnId is set from
      // the lookup even when this fails.
      string methName = "GetContextHolderForHost";
      bool lookupOk = false;
      contextHolder = null;

      string hostId;
      Lookup.GetIdsFromOnlineObject(onlineCore, out hostId, out dnnId);

      if (!string.IsNullOrEmpty(hostId) && dnnId != 0xffff)
      {
        m_HostIdToContextTable.TryGetValue(hostId, out contextHolder);
        if (contextHolder != null)
        {
          lookupOk = true;
        }
        else if (addIfNotFound)
        {
          contextHolder = new ContextHolder(Access, hostId);
          // The key is absent here, since TryGetValue just found no holder, so Add does not throw
          // on a duplicate.
          m_HostIdToContextTable.Add(hostId, contextHolder);
          ICoreObject target = Lookup.GetOnlineTarget(onlineCore);
          // A holder may exist without a target. OnOnlineStateChanged then never matches it.
          if (target != null)
            contextHolder.Target = target;
          lookupOk = true;
        }
      }
      else
      {
        TraceHelper.TraceInfo(methName,
          "Lookup failed: there are no HostID and dnnId for OnlineObject");
      }

      return lookupOk;
    }

    private static OnlineAccessResult CreateResult(int errorCode)
    {
      // The common failure result. Callers override the codes or service id where they know more.
      return new OnlineAccessResult
      {
        ResultCode = OnlineErrorState.Disabled,
        ErrorServiceID = SdalErrorServiceID.Sdal,
        ErrorCode = errorCode,
        QualityCode = AttributeOrigin.Undefined
      };
    }
    #endregion

    #region object dataset functions

    /// <summary>
    /// Gets a dataset
    /// </summary>
    /// <param name="onlineCore">The <see cref="ICoreObject"/> of the module.</param>
    /// <param name="dataRecordId">The dataset id.</param>
    /// <param name="datasetLength">The dataset length.</param>
    /// <param name="dataset">The dataset.</param>
    /// <returns> the result of the operation</returns>
    internal OnlineAccessResult GetDatasetSync(ICoreObject onlineCore, int dataRecordId, uint datasetLength, out byte[] dataset)
    {
      object value = null;
      // Reads use address offset 0. The dataset is null unless the read succeeded and gave a byte
      // array.
      OnlineAccessResult oaResult = GetOrSetDataset(
        onlineCore, dataRecordId, datasetLength, 0,
        ref value, DataAccessGetDataset);

      if (oaResult.ResultCode == OnlineErrorState.ErrorConnected)
      {
        dataset = value as byte[];
      }
      else
      {
        dataset = null;
      }

      return oaResult;
    }

    /// <summary>
    /// Sets a dataset
    /// </summary>
    /// <param name="onlineCore">The <see cref="ICoreObject"/> of the module.</param>
    /// <param name="dataRecordId">The dataset id.</param>
    /// <param name="addressOffset">An address offset.</param>
    /// <param name="value">The dataset value.</param>
    /// <returns> the result of the operation</returns>
    internal OnlineAccessResult SetDatasetObserved(
      ICoreObject onlineCore, int dataRecordId, uint addressOffset,
      object value)
    {
      // Writes pass length 0. DataAccessSetDataset ignores the length and writes the whole value.
      return GetOrSetDataset(
        onlineCore, dataRecordId, 0, addressOffset,
        ref value, DataAccessSetDataset);
    }

    /// <summary>
    /// Same cookie state machine and usage pairing as StartGetAttributeObserved, reusing the
    /// attribute state names.
    /// </summary>
    internal void StartGetDatasetObserved(OnlineCookie acfOnlineAccessCookie)
    {
      // not thread save!!!
      if (acfOnlineAccessCookie.State != AcfOnlineAccessCookieState.Created)
      {
        throw new ArgumentException(
          "Cookie passed to StartGetADataset was in invalid state. State="
          + acfOnlineAccessCookie.State
          + ", AttributeName=" + CA(acfOnlineAccessCookie.AttributeName)
          + ".");
      }

      IDataset datasetAccess = null;
      OnlineAccessResult oar = new OnlineAccessResult();

      // default: we couldn't connect as expected :) so we're not expecting any callbacks
      AcfOnlineAccessCookieState nextState
        = AcfOnlineAccessCookieState.DummyStartGetAttributeCalled;

      try
      {
        // to check if the bracket is open, we use the OnlineObject directly instead
        // of HostId, because hashing would be much more expensive
        oar = CheckTargetOnlineState(acfOnlineAccessCookie.CoreObject);

        if (oar.ResultCode == OnlineErrorState.ErrorConnected) // bracket is open ?
        {
          // Get the ContextHolder and with it the context and the online data dnn id.
          ContextHolder contextHolder = null;
          ushort dnnId;
          // Must add the ContextHolder if it doesn't exist, because this call needs it.
          if (GetContextHolderForHost(true,
            acfOnlineAccessCookie.CoreObject, out contextHolder, out dnnId))
          {
            contextHolder.IncrementUsage();
            nextState = AcfOnlineAccessCookieState.NormalStartGetAttributeCalled;

            datasetAccess = GetDatasetAccess(acfOnlineAccessCookie.CoreObject,
                contextHolder, dnnId, acfOnlineAccessCookie.DataRecordId, 0);

            if (datasetAccess == null)
            {
              //Re-try operation: add to list of desired callbacks
              //after the reations start working
              contextHolder.AddOnlineCookie(acfOnlineAccessCookie);
              TraceHelper.TraceInfo("StartGetDatasetObserved",
                "Failed to get IDataset: HostId={0}, DnnId={1}.",
                contextHolder.HostId, dnnId);
              oar = CreateResult(SdalErrorCode.Network);
            }
          }
          else
          {
            oar = CreateResult(SdalErrorCode.NoSdalContext);
          }
        }
        else
        {
          TraceHelper.TraceInfo("StartGetDatasetObserved",
            "Target online state check failed: state={0}. IncrementUsage not possible/necessary", oar.ResultCode);
        }
      }
      catch (SdalException ex)
      {
        oar = CreateResult(ex.ErrorNumber);
        HandleException(ex);
      }
      finally
      {
        acfOnlineAccessCookie.State = nextState;
      }

      if (datasetAccess != null)
      {
        acfOnlineAccessCookie.RequestHandle =
          datasetAccess.CreateSubscription(
            acfOnlineAccessCookie.DataRecordId, acfOnlineAccessCookie.DatasetLength,
            delegate(object sender, DatasetEventArgs datasetEventArgs)
            {
              // Results with an Undefined code are dropped. Everything else, errors included, goes
              // to DatasetEventHandler, which must be set.
              if (datasetEventArgs.Resultinfo.Resultcode == SdalResultcode.Undefined)
              {
                //no update expected: do nothing
              }
              else
              {
                acfOnlineAccessCookie.DatasetEventHandler.Invoke(sender,
                  ConvertEventArguments(datasetEventArgs));
              }
            }, acfOnlineAccessCookie.ClientEventData);

        datasetAccess.StartSubscription(acfOnlineAccessCookie.RequestHandle);
      }
      else
      {
        EventCounterManager.IncrementEventCounter(ref m_EventCounter);
        AcfOnlineDatasetAccessEventArgs acfOnlineAccessEventArgs
          = new AcfOnlineDatasetAccessEventArgs(
            acfOnlineAccessCookie.DataRecordId,
            acfOnlineAccessCookie.ClientEventData,
            oar, m_EventCounter, null, DateTime.UtcNow);

        acfOnlineAccessCookie.DatasetEventHandler.Invoke(
          this, acfOnlineAccessEventArgs);
      }
    }

    internal void EndGetDatasetObserved(OnlineCookie acfOnlineAccessCookie)
    {
      if (acfOnlineAccessCookie.State !=
        AcfOnlineAccessCookieState.NormalStartGetAttributeCalled
        && acfOnlineAccessCookie.State !=
        AcfOnlineAccessCookieState.DummyStartGetAttributeCalled)
      {
        throw new ArgumentException(
          "Cookie passed to EndGetDatasetObserved was in invalid state. State="
          + acfOnlineAccessCookie.State
          + ", DataRecordId=" + acfOnlineAccessCookie.DataRecordId
          + ".");
      }

      bool bConnectionSuccess =
          (acfOnlineAccessCookie.State ==
            AcfOnlineAccessCookieState.NormalStartGetAttributeCalled)
          ? true
          : false;
      acfOnlineAccessCookie.State =
          AcfOnlineAccessCookieState.Disposed;

      if (bConnectionSuccess)
      {
        try
        {
          ContextHolder contextHolder = null;
          ushort dnnId;
          // For EndGetAttribute the ContextHolder has to exist and we note it if doesn't
          if (GetContextHolderForHost(false,
            acfOnlineAccessCookie.CoreObject, out contextHolder, out dnnId))
          {
            {
              IDataset datasetAccess = GetDatasetAccess(acfOnlineAccessCookie.CoreObject,
                contextHolder, dnnId, acfOnlineAccessCookie.DataRecordId, 0);

              if (datasetAccess != null)
              {
                contextHolder.RemoveOnlineCookie(acfOnlineAccessCookie);
                datasetAccess.EndSubscription(acfOnlineAccessCookie.RequestHandle);
              }
              else
              {
                TraceHelper.TraceInfo("EndGetDatasetObserved",
                  "Failed to get IData: HostId={0}, DnnId={1}.",
                  contextHolder.HostId, dnnId);
              }
            }

            contextHolder.DecrementUsage();
            RemoveHolderIfNecessary(contextHolder);
          }
          else
          {
            TraceHelper.TraceError("EndGetDatasetObserved",
              "No ContextHolder found. No DecrementUsage possible/necessary");
          }
        }
        catch (SdalException ex)
        {
          HandleException(ex);
        }
      }
    }

    /// <summary>
    /// Gets or sets a dataset.
    /// </summary>
    /// <param name="onlineCore">The <see cref="ICoreObject"/> of the module.</param>
    /// <param name="dataRecordId">The id of the dataset.</param>
    /// <param name="datasetLength">The length of the dataset.</param>
    /// <param name="addressOffset">The logical address of the dataset. 
    /// This address ist taken to compute the the significan logical address,
    /// together with the modules logical address.</param>
    /// <param name="value">The value that has to be set - is null if a 
    /// dataset for reading has<br/>to be prepared.</param>
    /// <param name="getSetDataset">The delegate to call 
    /// for getting or setting the dataset.</param>
    /// <returns> the result of the operation</returns>
    private OnlineAccessResult GetOrSetDataset(
      ICoreObject onlineCore, int dataRecordId, uint datasetLength, uint addressOffset,
      ref object value,
      DataAccessGetSetDatasetDelegate getSetDataset)
    {
      ContextHolder contextHolder;
      ushort dnnId;

      try
      {
        if (!GetContextHolderForHost(true, onlineCore,
            out contextHolder, out dnnId))
        {
          value = null;
          return CreateResult(SdalErrorCode.NoSdalContext);
        }

        contextHolder.IncrementUsage();

        try
        {
          IDataset dataAccess = GetDatasetAccess(onlineCore, contextHolder, dnnId,
            dataRecordId, addressOffset);

          if (dataAccess != null)
          {
            SdalResultinfo resultInfo = getSetDataset.Invoke(
                dataAccess, dataRecordId, datasetLength, ref value);

            return AcfHelper.ConvertResultCode(resultInfo);
          }
          else
          {
            value = null;
            return CreateResult(SdalErrorCode.Network);
          }
        }
        finally
        {
          contextHolder.DecrementUsage();
          RemoveHolderIfNecessary(contextHolder);
        }
      }
      catch (SdalException ex)
      {
        HandleException(ex);
        OnlineAccessResult errorResult = CreateResult(ex.ErrorNumber);
        errorResult.ErrorServiceID = ex.ServiceNumber;
        value = null;
        return errorResult;
      }
    }

    /// <summary>
    /// Only classic nodes carry datasets. Null is returned when there is no context, no node, or no
    /// classic node.
    /// </summary>
    private IDataset GetDatasetAccess(ICoreObject onlineCore,
                                      ContextHolder holder, ushort dnnId, int datasetId,
                                      uint addressOffset)
    {
      string methodName = "GetDatasetAccess";

      if (holder.Context == null)
      {
        TraceHelper.TraceInfo(methodName,
          "Error on Registeration to TargetID: {0}", holder.HostId);
        return null;
      }

      // Use context of holder to lookup navigation object.
      INavigation nav = holder.Context.GetINavigation(dnnId);
      if (nav == null)
      {
        TraceHelper.TraceInfo(methodName,
            "There are no Navigation for dnnId: {0}", dnnId);
        return null;
      }

      IClassicNode classicNode = nav as IClassicNode;
      if (classicNode == null)
      {
        TraceHelper.TraceInfo(methodName,
            "There are no Node for dnnId: {0}", dnnId);
        return null;
      }
      IDatasetCache datasetCache = classicNode.GetDatasetCache(datasetId);
      // The cache's core object is overwritten with this caller's object on every access.
      datasetCache.CoreObject = onlineCore;

      IDataset iDataset = datasetCache.Dataset;
      // The logical address is set to the dnn id.
      iDataset.LogicalAddress = dnnId;
      NodeBase dti = ((IClassicNode)((INavigation)classicNode).GetIData()).Dti;
      uint significanLogicalAddress = datasetCache.Node.Host.ClassicHostLibrary.GetSignificantLogicalAddress(dti);

      // Unchecked uint addition. For example, significant address 256 with offset 4 gives 260.
      iDataset.SignificantLogicalAddress = significanLogicalAddress + addressOffset;

      return iDataset;
    }

    private static SdalResultinfo DataAccessGetDataset(IDataset datasetAccess, int dataRecordId, uint datasetLength, ref object value)
    {
      // Reads pass the requested length. Writes take their length from the value itself.
      return datasetAccess.Read(dataRecordId, datasetLength, ref value);
    }

    private static SdalResultinfo DataAccessSetDataset(IDataset datasetAccess, int dataRecordId, uint datasetLength, ref object value)
    {
      return datasetAccess.Write(dataRecordId, value);
    }

    #endregion

    #endregion //Functions 
  } //Class RequestManager
} //namespace Siemens.Welrator.SystemDiagnosis.Sdal.SdalPE
