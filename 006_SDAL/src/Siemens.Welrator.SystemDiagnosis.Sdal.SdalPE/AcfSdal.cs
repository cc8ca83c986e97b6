using System;
using System.Collections.Generic;
using Siemens.Automation.DomainModel;
using Siemens.Automation.DomainServices;
using Siemens.Automation.OnlineAccess.OnlineInterface;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Runtime;
using Siemens.Automation.Basics;
using Siemens.Welrator.HwConfiguration.Basics.Acf;
using Siemens.Welrator.HwConfiguration.Basics.Basics;
using Siemens.Welrator.HwConfiguration.Diagnostic.Online;
using Siemens.Welrator.HwConfiguration.Basics.Meta;
using Siemens.Welrator.HwConfiguration.Utilities.Diagnostic;
using Siemens.Welrator.HwConfiguration.Utilities.Utilities;
using Siemens.Welrator.HwConfiguration.Basics.Utilities;
using Siemens.Welrator.SystemDiagnosis.Basics;

namespace Siemens.Welrator.SystemDiagnosis.Sdal.SdalPE
{
    /// <summary>
    /// Adapter that serves IAcf and IAcfOnlineAccess by forwarding every attribute and dataset
    /// access to a RequestManager created in InitAcf. It also tracks pending async requests so they
    /// can be completed with an error result when their target goes offline.
    /// </summary>
    public class AcfSdal : IAcf, IAcfOnlineAccess
    {
        private const int CALLING_LEVEL = 4;

        #region members
        private IAcfInfo m_AcfInfo;
        private IAcfManager m_AcfManager;
        private RequestManager m_RequestManager;
        private bool m_InitializedFlag;
        private IExpensiveCallsSequencingService m_ExpensiveCallsSequencingService;
        private static readonly string s_ServiceIdBracketService = "Siemens.Automation.DomainServices.ExpensiveCallsSequencingService";
        /// <summary>
        /// This holds the cookies of requests started through AsyncGetAttribute and AsyncGetDataset
        /// that have not completed yet. Cookies created by GetNewCookie and sent with
        /// StartGetAttribute or StartGetDataset are not added here, so offline transitions do not
        /// complete them.
        /// </summary>
        private List<OnlineCookie> m_RegisteredOnlineCookies = new List<OnlineCookie>();
        private IWorkingContext m_WorkingContext;
        private bool m_RegisteredForOnlineStateChangesFlag = false;
        #endregion

        #region properties
        public IWorkingContext WorkingContext
        {
            get { return m_WorkingContext; }
            set { m_WorkingContext = value; }
        }

        /// <summary>
        /// This stays null until InitAcf has run in PE mode. All online access methods use it
        /// without a check, so they require a successful InitAcf.
        /// </summary>
        public RequestManager RequestManager
        {
            get
            {
                return m_RequestManager;
            }
        }

        #endregion

        #region construction

        public AcfSdal(IAcfInfo acfInfo)
        {
            m_AcfInfo = acfInfo;
        }

        #endregion
        #region Implementation of IAcf

        
        public string Name
        {
            get { return m_AcfInfo.Name; }
        }

        public DlcVersion Version
        {
            get { return m_AcfInfo.Version; }
        }

        public bool IsValid
        {
            get { return true; }
        }

        /// <summary>
        /// InitAcf returns without doing anything when the config object's mode lacks the PE flag,
        /// and a second call after a successful one is a no-op. The RequestManager is created
        /// before the state-change registration and before the sequencing service subscription,
        /// because both handlers call into it.
        /// </summary>
        public void InitAcf(IAcfManager mgr)
        {
            // mgr is checked before the mode test, so a null manager throws even when offline.
            if (mgr == null)
                throw new ArgumentNullException("mgr");

            // If offline stop here... 
            if ((mgr.ConfigObject.OperationalMode & OperationalModes.PE) != OperationalModes.PE)
                return;

            // Prevent multiple initializations (use case: "continue importing")
            if (m_InitializedFlag)
                return;

            // Get Manager
            m_AcfManager = mgr;

            // Get facade and working context
            IHwcnBasicsFacade hwcnBasicsFacade = m_AcfManager.ConfigObject.HwcnBasicsFacade;
            // WorkingContext must be set before Init_CallsSequencingServiceWorking, which loads
            // the service only when it is not null.
            m_WorkingContext = hwcnBasicsFacade.WorkingContext;

            // Inject request manager
            m_RequestManager = new RequestManager(m_WorkingContext, hwcnBasicsFacade);

            // Register for online state changes
            m_RequestManager.RegisterHandlerForOnlineStateChanges(OnOnlineStateChanged, ref m_RegisteredForOnlineStateChangesFlag);
            
            // Prepara for memory buffering
            Init_CallsSequencingServiceWorking();

            // Done.
            m_InitializedFlag = true;
        }

        public void PostInitAcf(IAcfManager mgr, OperationalModes operationalMode)
        {
            // After init all objects and acf's are existing.
            // Currently SDAL has nothing to do in addition to InitAcf.
        }

        /// <summary>
        /// This detaches from the sequencing service first, so no bracket open or close can reach
        /// the RequestManager after ShutDown. When InitAcf returned early, both fields are null and
        /// nothing runs here.
        /// </summary>
        public void PrepareRemove()
        {
            // Remove the Bracket support.
            if (m_ExpensiveCallsSequencingService != null)
            {
                // A new delegate instance removes the earlier subscription, because delegate
                // removal compares target and method, not instance.
                m_ExpensiveCallsSequencingService.OnlineSequenceBeginEvent -= new EventHandler<OnlineSequenceStateChangeEventArgs>(this.OnlineSequence_Open);
                m_ExpensiveCallsSequencingService.OnlineSequenceEndEvent -= new EventHandler<OnlineSequenceStateChangeEventArgs>(this.OnlineSequence_Close);
            }

            // Unregister to online state changes
            if (this.RequestManager != null)
            {
                // Unregistering happens before ShutDown. The same ref flag that was passed at
                // registration is passed again here.
                this.RequestManager.UnRegisterHandlerForOnlineStateChanges(OnOnlineStateChanged, ref m_RegisteredForOnlineStateChangesFlag);
                this.RequestManager.ShutDown();
            }
        }

        public IAcfInfo MetaInfo
        {
            get
            {
                return m_AcfInfo;
            }
        }

        public Siemens.Welrator.HwConfiguration.Basics.Meta.ITypeAttributeInfo GetAcfTypeAttribute(string name)
        {
            return m_AcfInfo.GetAcfTypeAttribute(name);
        }

        private static string RetrieveCaller(int level)
        {
            string retVal = "-";

            return retVal;
        }

        /// <summary>
        /// This builds the three strings used in trace lines. The identifier is "NoModule" for a
        /// device item whose Module is false, and "OMS" when the default connection type is null or
        /// "OMS". It is "???" when the address lookup throws ArgumentException or
        /// AddressNotFoundException, and otherwise it is all addresses of all online paths.
        /// </summary>
        private void GetIdentifiers(ICoreObject onlineCore, out string onlineTargetName, out string objectIdString, out string identifier)
        {
            onlineTargetName = "";
            objectIdString = "";
            identifier = "";

            if (null == onlineCore)
            {
                onlineTargetName = "Null";
                objectIdString = "Null";
            }

            Type oType = onlineCore.GetType();
            if (null != oType)
            {
                onlineTargetName = onlineCore.GetType().Name;
            }

            ObjectId oId = onlineCore.Id;
            objectIdString = oId.ToString();

            // This uses m_AcfManager, which is set only by InitAcf.
            IHwcnBasicsFacade facade = m_AcfManager.ConfigObject.HwcnBasicsFacade;
            IConfigBase configObject = facade.GetConfigObject(onlineCore);
            if (null != configObject)
            {
                if (null != configObject.ConfigObjectType && null != configObject.ConfigObjectType.Name)
                {
                    onlineTargetName += " " + configObject.ConfigObjectType.Name;
                }
                
                IDeviceItemType deviceItemType = (IDeviceItemType)configObject.HwcnBasicsFacade.GetObject(typeof(IDeviceItemType), null, configObject);
                if (null != deviceItemType)
                {
                    // A device item that is not a module returns here, before any
                    // connection-service call.
                    if (false == deviceItemType.Module)
                    {
                        identifier = "NoModule";
                        return;
                    }
                }
            }


            // Ask for a connection service
            IConnectionService connectionService = (IConnectionService)WorkingContext.GetService("Siemens.Automation.DomainServices.ConnectionService");
            // Only the connection-service calls are guarded. Other exception types propagate out
            // through Tracing into the public access method that is tracing.
            try
            {
                string connectionType = connectionService.GetDefaultConnectionType(onlineCore);
                
                // A null connection type is reported as "OMS" as well, and no address lookup is
                // made for it.
                if ((null != connectionType) && (connectionType != "OMS"))
                {
                    // Get online address. An exception will be thrown if no online address is accessible. 
                    OnlinePathCollection onlinePaths = connectionService.GetOnlineAddress(onlineCore, connectionType);

                    foreach (OnlinePath path in onlinePaths)
                    {
                        OnlineAddressCollection addresses = path.OnlineAddresses;

                        foreach (IOamAddress address in addresses) 
                        {
                            // Addresses are joined with single spaces and no leading space. For
                            // example, addresses A and B from two paths give "A B".
                            if (identifier.Length > 0)
                            {
                                identifier += " ";
                            }

                            identifier += address.ToString();
                        }
                    }
                }
                else
                {
                    identifier = "OMS";
                }
            }
            catch (ArgumentException)
            {
                // Both failures map to the same placeholder, so the trace line is still written.
                identifier = "???";
            }
            catch (AddressNotFoundException)
            {
                identifier = "???";
            }
        }

        /// <summary>
        /// Each Tracing overload calls GetIdentifiers, which queries the connection service.
        /// Callers invoke it only when TraceHelper.IsActive() is true.
        /// </summary>
        private void Tracing(string sourceMethod, ICoreObject onlineCore, string attributeName)
        {
            string onlineTarget, oIdString, identifier;
            GetIdentifiers(onlineCore, out onlineTarget, out oIdString, out identifier);

            TraceHelper.TraceInfo(sourceMethod, 
                "Caller: {0}, onlineCore({1}): {2}, identifier: {3}, attributeName: {4}",
                RetrieveCaller(5), onlineTarget, oIdString, identifier, attributeName);
        }

        private void Tracing(string sourceMethod, ICoreObject onlineCore, string attributeName, OnlineAccessResult resultInfo, string value)
        {
            string onlineTarget, oIdString, identifier;
            GetIdentifiers(onlineCore, out onlineTarget, out oIdString, out identifier);

            // Any result code other than Failed is logged as info "OK". Only Failed goes out as a
            // warning and includes the error service id.
            if (OnlineErrorState.Failed != resultInfo.ResultCode)
            {
                TraceHelper.TraceInfo(sourceMethod, 
                    "OK: Caller: {0}, onlineCore({1}): {2}, identifier: {3}, attributeName: {4}, ErrorCode:{5}, value:{6}",
                    RetrieveCaller(5), onlineTarget, oIdString, identifier, attributeName, resultInfo.ErrorCode, value);
            }
            else
            {
                TraceHelper.TraceWarning(sourceMethod, 
                    "NOK: Caller: {0}, onlineCore({1}): {2}, identifier: {3}, attributeName: {4},  ServiceId: {5}, ErrorCode: {6}, value: {7}",
                    RetrieveCaller(5), onlineTarget, oIdString, identifier, attributeName, 
                    resultInfo.ErrorServiceID, resultInfo.ErrorCode, value);
            }
        }

        private void Tracing(string sourceMethod, ICoreObject onlineCore, int dataRecordId)
        {
            string onlineTarget, oIdString, identifier;
            GetIdentifiers(onlineCore, out onlineTarget, out oIdString, out identifier);

            TraceHelper.TraceInfo(sourceMethod, 
                "Caller: {0}, onlineCore({1}): {2}, identifier: {3}, dataRecordId: {4}",
                RetrieveCaller(5), onlineTarget, oIdString, identifier, dataRecordId);
        }

        private void Tracing(string sourceMethod, ICoreObject onlineCore, int dataRecordId, OnlineAccessResult resultInfo, string value)
        {
            string onlineTarget, oIdString, identifier;
            GetIdentifiers(onlineCore, out onlineTarget, out oIdString, out identifier);

            if (OnlineErrorState.Failed != resultInfo.ResultCode)
            {
                TraceHelper.TraceInfo(sourceMethod, 
                    "OK: Caller: {0}, onlineCore({1}): {2}, identifier: {3}, dataRecordId: {4}, ErrorCode:{5}, value: {6}",
                    RetrieveCaller(5), onlineTarget, oIdString, identifier, dataRecordId, 
                    resultInfo.ErrorCode, value);
            }
            else
            {
                TraceHelper.TraceWarning(sourceMethod, 
                    "NOK: Caller: {0}, onlineCore({1}): {2}, identifier: {3}, dataRecordId: {4},  ServiceId: {5}, ErrorCode: {6}",
                    RetrieveCaller(5), onlineTarget, oIdString, identifier, dataRecordId, 
                    resultInfo.ErrorServiceID, resultInfo.ErrorCode);
            }
        }

        #region IAcfOnlineAccess Members
        /// <summary>
        /// Synchronous get of an attribute
        /// </summary>
        /// <param name="onlineCore">The online object of the online target</param>
        /// <param name="attributeName">The name of the attribute</param>
        /// <param name="value">Returned attribute value on success</param>
        /// <returns>Information about the result</returns>
        public OnlineAccessResult GetAttribute(ICoreObject onlineCore, string attributeName, out object value)
        {
            // Validate input
            if (onlineCore == null)
            {
                throw new ArgumentNullException("onlineCore");
            }

            if (attributeName == null)
            {
                throw new ArgumentNullException("attributeName");
            }

            OnlineAccessResult result = m_RequestManager.GetAttribute(onlineCore, attributeName, out value);

            if (TraceHelper.IsActive())
            {
                Tracing("AcfSdal.GetAttribute", onlineCore, attributeName, result, (value != null) ? value.ToString() : "");
            }

            return result;
        }


        /// <summary>
        /// Synchronous set of an attribute
        /// </summary>
        /// <param name="onlineCore">The online object of the online target</param>
        /// <param name="attributeName">The name of the attribute</param>
        /// <param name="value">Returned attribute value on success</param>
        /// <returns>Information about the result</returns>
        public OnlineAccessResult SetAttribute(ICoreObject onlineCore, string attributeName, object value)
        {
            // Validate input
            if (attributeName == null)
            {
                // attributeName is checked before onlineCore here, so when both are null the
                // exception names attributeName.
                throw new ArgumentNullException("attributeName");
            }

            if (onlineCore == null)
            {
                throw new ArgumentNullException("onlineCore");
            }

            if (value == null)
            {
                throw new ArgumentNullException("value");
            }

            // The request is traced both before and after it is sent, so a request that throws or
            // blocks still leaves an entry.
            if (TraceHelper.IsActive())
            {
                Tracing("SetAttribute", onlineCore, attributeName);
            }


            OnlineAccessResult result = m_RequestManager.SetAttributeObserved(onlineCore, attributeName, value);

            if (TraceHelper.IsActive())
            {
                Tracing("SetAttribute", onlineCore, attributeName, result, (value != null) ? value.ToString() : "");
            }

            return result;
        }

        /// <summary>
        /// Starts an asynchronous get of an attribute
        /// </summary>
        /// <param name="onlineCore">The online object of the online target</param>
        /// <param name="attributeName">The name of the attribute</param>
        /// <param name="attributeEventHandler">The delegate to the callback method</param>
        /// <param name="clientEventData">User defined data to be send in the completion event.</param>
        public void AsyncGetAttribute(ICoreObject onlineCore, string attributeName, EventHandler<AcfOnlineAccessEventArgsBase> attributeEventHandler, object clientEventData)
        {
            // Validate input
            if (onlineCore == null)
            {
                throw new ArgumentNullException("onlineCore");
            }

            if (attributeName == null)
            {
                throw new ArgumentNullException("attributeName");
            }

            if (attributeEventHandler == null)
            {
                throw new ArgumentNullException("attributeEventHandler");
            }

            // The acfOnlineAccessCookie object is needed to call 
            // EndGetAttribute after the complitition event fires.
            OnlineCookie acfOnlineAccessCookie = (OnlineCookie)GetNewCookie(onlineCore, 
                attributeName, attributeEventHandler, clientEventData);

            // Workaround: It's not possible to create one event handler wrapper by cookie because this will
            // result in 8 concurrent threads. So we need a flag here to stop firing the client.
            bool fired = false;

            // Attach an additional event handler that calls EndGetAttribute by itself.
            // This event handler will call the the delegate that was passed in this method call
            acfOnlineAccessCookie.AttributeEventHandler =
                delegate(object sender, AcfOnlineAccessEventArgsBase eventArgs)
                {
                    {
                        if (fired == false)
                        {
                            fired = true;
                            // Only a cookie still in the list is ended and reported to the client.
                            // A completion for a cookie already removed from the list is ignored.
                            if (m_RegisteredOnlineCookies.Contains(acfOnlineAccessCookie))
                            {
                                m_RegisteredOnlineCookies.Remove(acfOnlineAccessCookie);

                                // The caller never receives this cookie from AsyncGetAttribute, so
                                // the wrapper ends the request itself before handing the result to
                                // the client handler.
                                this.RequestManager.EndGetAttributeObserved(acfOnlineAccessCookie);

                                // Call the event handler that was subscribed when calling AsyncGetAttribute
                                attributeEventHandler(sender, eventArgs);
                            }
                        }
                    }
                };

            if (TraceHelper.IsActive())
            {
                Tracing("AsyncGetAttribute", onlineCore, attributeName);
            }

            // The cookie is registered before the request is sent. A completion raised
            // synchronously inside StartGetAttributeObserved would otherwise fail the Contains
            // check in the wrapper and be dropped.
            m_RegisteredOnlineCookies.Add(acfOnlineAccessCookie);

            // Send a request
            this.RequestManager.StartGetAttributeObserved(acfOnlineAccessCookie);
        }

        /// <summary>
        /// This reacts only when the target is set and the RequestManager reports it Offline. Every
        /// async request registered for that target is completed at once with a Disabled result,
        /// SdalErrorCode.ErrAccessingDevice, a null value, a fresh event counter and the current
        /// UTC time.
        /// </summary>
        private void OnOnlineStateChanged(object sender, OnlineStateChangedEventArgs args)
        {
            ICoreObject myTarget = args.OnlineTarget;
            OnlineStateTransition transition = args.StateTransition;
            if (myTarget != null)
            {
                TargetOnlineState state = this.RequestManager.GetOnlineState(myTarget);
                if (state == TargetOnlineState.Offline)
                {
                    // Iterate over a snapshot, because each wrapper called in this loop removes
                    // its own cookie from m_RegisteredOnlineCookies, and changing a List<T> while
                    // enumerating it throws InvalidOperationException.
                    foreach (OnlineCookie acfOnlineAccessCookie in m_RegisteredOnlineCookies.ToArray())
                    {
                        // Cookies are matched by the online target their CoreObject maps to, not
                        // by the CoreObject itself. Several core objects under one target are
                        // therefore all completed together.
                        if (myTarget == this.RequestManager.GetOnlineTarget(acfOnlineAccessCookie.CoreObject))
                        {
                            AcfOnlineAccessEventArgs eventArgs = new AcfOnlineAccessEventArgs(
                                acfOnlineAccessCookie.AttributeName,
                                acfOnlineAccessCookie.ClientEventData,
                                new OnlineAccessResult { ResultCode = OnlineErrorState.Disabled, ErrorServiceID = SdalErrorServiceID.Sdal, ErrorCode = SdalErrorCode.ErrAccessingDevice },
                                this.RequestManager.IncrementEventCounter(),
                                null,
                                DateTime.UtcNow);
                            // Cookies from AsyncGetDataset carry a DatasetEventHandler and receive
                            // dataset event args built from the same result. Attribute cookies
                            // only have an AttributeEventHandler.
                            if (acfOnlineAccessCookie.DatasetEventHandler != null)
                                acfOnlineAccessCookie.DatasetEventHandler(sender, new AcfOnlineDatasetAccessEventArgs(acfOnlineAccessCookie.DataRecordId, acfOnlineAccessCookie.ClientEventData, eventArgs.ErrorResult, eventArgs.EventCounter, null, eventArgs.Timestamp));
                            else
                                acfOnlineAccessCookie.AttributeEventHandler(sender, eventArgs);
                        }
                    }
                    // This removes every cookie for the target that is still listed after the
                    // loop. One example is a cookie whose wrapper had already fired before and so
                    // did not remove itself when called again.
                    m_RegisteredOnlineCookies.RemoveAll
                        (delegate(OnlineCookie c) { return myTarget == this.RequestManager.GetOnlineTarget(c.CoreObject); });
                }
            }
        }

        /// <summary>
        /// Get a new cookie for an asynchronous get of an attribute
        /// </summary>
        /// <param name="onlineCore">The online object of the online target</param>
        /// <param name="attributeName">The name of the attribute to be retrieved.</param>
        /// <param name="attributeEventHandler">The delegate to be handled.</param>
        /// <param name="clientEventData">User defined data to be send in the completion event.</param>
        /// <returns></returns>
        public IAcfOnlineAccessCookie GetNewCookie(ICoreObject onlineCore, string attributeName, EventHandler<AcfOnlineAccessEventArgsBase> attributeEventHandler, object clientEventData)
        {
            // Validate input
            if (onlineCore == null)
            {
                throw new ArgumentNullException("onlineCore");
            }

            if (attributeName == null)
            {
                throw new ArgumentNullException("attributeName");
            }

            if (attributeEventHandler == null)
            {
                throw new ArgumentNullException("attributeEventHandler");
            }

            // The cookie starts in the Created state and is neither registered nor sent. The
            // caller passes it to StartGetAttribute and calls EndGetAttribute after the event has
            // fired.
            OnlineCookie cookie = new OnlineCookie()
            {
                AttributeEventHandler = attributeEventHandler,
                AttributeName = attributeName,
                ClientEventData = clientEventData,
                CoreObject = onlineCore,
                State = AcfOnlineAccessCookieState.Created
            };            

            return cookie;
        }

        /// <summary>
        /// Starts an asynchronous get of an attribute
        /// </summary>
        /// <param name="cookie">The information of the operation</param>
        public void StartGetAttribute(IAcfOnlineAccessCookie cookie)
        {
            string caller = RetrieveCaller(CALLING_LEVEL);

            // Validate input
            if (cookie == null)
            {
                throw new ArgumentNullException("cookie");
            }

            // Only OnlineCookie instances, as created by GetNewCookie, are accepted. Any other
            // IAcfOnlineAccessCookie throws ArgumentException with the cookie's ToString in the
            // message.
            OnlineCookie myCookie = cookie as OnlineCookie;
            if (myCookie == null)
            {
                string msg = "Cookie '" + cookie.ToString() + "' is not an OnlineCookie";
                throw new ArgumentException(msg);
            }

            if (TraceHelper.IsActive())
            {
                Tracing("StartGetAttribute", myCookie.CoreObject, myCookie.AttributeName);
            }

            // Send a request
            this.RequestManager.StartGetAttributeObserved(myCookie);
        }


        /// <summary>
        /// Finish an asynchronous get of an attribute.
        /// (to be called after the async event was fired)
        /// </summary>
        /// <param name="cookie"></param>
        public void EndGetAttribute(IAcfOnlineAccessCookie cookie)
        {
            // Validate input
            if (cookie == null)
            {
                throw new ArgumentNullException("cookie");
            }

            OnlineCookie myCookie = cookie as OnlineCookie;
            if (myCookie == null)
            {
                string msg = "Cookie '" + cookie.ToString() + "' is not an OnlineCookie";
                throw new ArgumentException(msg);
            }

            // The request is ended before the trace line is written, so the trace reflects a
            // finished request.
            this.RequestManager.EndGetAttributeObserved(myCookie);

            if (TraceHelper.IsActive())
            {
                Tracing("EndGetAttribute", myCookie.CoreObject, myCookie.AttributeName);
            }          
  
        }


        /// <summary>
        /// Mark one or many attributes for invalidation
        /// </summary>
        /// <param name="onlineCore">Target for online access. If null all attributes are invalidated</param>
        /// <param name="attributeName">Name of the attribute to invalidate. If null all attributes are invalidated</param>
        public void Invalidate(ICoreObject onlineCore, string attributeName)
        {
            throw new NotImplementedException("The method or operation is not implemented.");
        }


        #endregion

        #region IAcfOnlineAccess dataset-synchronous-API Members

        /// <summary>
        /// Synchronous read of an entire dataset. Use this interface when the dataset contains bulk data instead of structured data.
        /// </summary>
        public OnlineAccessResult GetDatasetSync(ICoreObject onlineCore, int dataRecordId, out byte[] dataset)
        {
            return GetDatasetSync(onlineCore, dataRecordId, 0 /* turns into 'MaximumDatasetSize'*/, out dataset);
        }


        /// <summary>
        /// Synchronous read of an entire dataset. Use this interface when the dataset contains bulk data instead of structured data.
        /// </summary>
        public OnlineAccessResult GetDatasetSync(ICoreObject onlineCore, int dataRecordId, uint datasetLength, out byte[] dataset)
        {
            if (onlineCore == null)
            {
                throw new ArgumentNullException("onlineCore");
            }

            // Negative record ids are rejected. int.MaxValue, which the peripheral-data methods
            // use as their record id, passes this check.
            if ((dataRecordId < 0) && (dataRecordId != int.MaxValue))
            {
                throw new ArgumentOutOfRangeException("dataRecordId");
            }


            if (TraceHelper.IsActive())
            {
                Tracing("GetDatasetSync", onlineCore, dataRecordId);
            }
            OnlineAccessResult result = m_RequestManager.GetDatasetSync(onlineCore, dataRecordId, datasetLength, out dataset);

            if (TraceHelper.IsActive())
            {
                Tracing("GetDatasetSync", onlineCore, dataRecordId, result, (dataset != null) ? dataset.ToString() : "");
            }

            return result;
        }

        /// <summary>
        /// Synchronous write of an entire dataset. Use this interface when the dataset contains bulk data instead of structured data.
        /// </summary>
        public OnlineAccessResult SetDataset(ICoreObject onlineCore, int dataRecordId, byte[] dataset)
        {
            // The 0 binds to the addressOffset parameter of the overload below and is passed on to
            // SetDatasetObserved as the offset.
            return SetDataset(onlineCore, dataRecordId, 0 /* turns into 'MaximumDatasetSize'*/, dataset);
        }
        
        /// <summary>
        /// Synchronous write of an entire dataset. Use this interface when the dataset contains bulk data instead of structured data.
        /// </summary>
        public OnlineAccessResult SetDataset(ICoreObject onlineCore, int dataRecordId, uint addressOffset, byte[] dataset)
        {
            // The range check runs before the null checks, so a negative id with a null core
            // throws ArgumentOutOfRangeException.
            if ((dataRecordId < 0) && (dataRecordId != int.MaxValue))
            {
                throw new ArgumentOutOfRangeException("dataRecordId");
            }

            if (onlineCore == null)
            {
                throw new ArgumentNullException("onlineCore");
            }

            if (dataset == null)
            {
                throw new ArgumentNullException("dataset");
            }

            if (TraceHelper.IsActive())
            {
                Tracing("SetDataset", onlineCore, dataRecordId);
            }

            OnlineAccessResult result = m_RequestManager.SetDatasetObserved(onlineCore, dataRecordId, addressOffset, dataset);

            if (TraceHelper.IsActive())
            {
                Tracing("SetDataset", onlineCore, dataRecordId, result, (dataset != null) ? dataset.ToString() : "");
            }

            return result;
        }

        /// <summary>
        /// Starts an asynchronous get of an entire dataset
        /// </summary>
        /// <param name="onlineCore">The online object of the online target</param>
        /// <param name="dataRecordId">The id of the data record to be retrieved. int.MaxValue is defined to identify peripheral data access.</param>
        /// <param name="datasetEventHandler">The delegate to the callback method</param>
        /// <param name="clientEventData">User defined data to be send in the completion event.</param>
        public void AsyncGetDataset(ICoreObject onlineCore, int dataRecordId, EventHandler<AcfOnlineDatasetAccessEventArgsBase> datasetEventHandler, object clientEventData)
        {
            AsyncGetDataset(onlineCore, dataRecordId, 0 /* turns into 'MaximumDatasetSize'*/, datasetEventHandler, clientEventData);
        }

        /// <summary>
        /// Starts an asynchronous get of an entire dataset of defined length
        /// </summary>
        /// <param name="onlineCore">The online object of the online target</param>
        /// <param name="dataRecordId">The id of the data record to be retrieved. int.MaxValue is defined to identify peripheral data access.</param>
        /// <param name="datasetLength">The length of the dataset to be retrieved. If not defined use 0 to set datasetLength to 'MaximumDatasetSize'</param>
        /// <param name="datasetEventHandler">The delegate to the callback method</param>
        /// <param name="clientEventData">User defined data to be send in the completion event.</param>
        public void AsyncGetDataset(ICoreObject onlineCore, int dataRecordId, uint datasetLength, EventHandler<AcfOnlineDatasetAccessEventArgsBase> datasetEventHandler, object clientEventData)
        {
            // Validate input
            if (onlineCore == null)
            {
                throw new ArgumentNullException("onlineCore");
            }

            if ((dataRecordId < 0) && (dataRecordId != int.MaxValue))
            {
                throw new ArgumentOutOfRangeException("dataRecordId");
            }

            if (datasetEventHandler == null)
            {
                throw new ArgumentNullException("datasetEventHandler");
            }

            // The acfOnlineAccessCookie object is needed to call 
            // EndGetDataset after the complitition event fires.
            OnlineCookie acfOnlineAccessCookie = (OnlineCookie) GetNewCookie(onlineCore, dataRecordId, datasetLength, datasetEventHandler, clientEventData);

            // Workaround: It's not possible to create one event handler wrapper by cookie because this will
            // result in 8 concurrent threads. So we need a flag here to stop firing the client.
            bool fired = false;

            // Attach an additional event handler that calls EndGetDataset by itself.
            // This event handler will call the the delegate that was passed in this method call
            acfOnlineAccessCookie.DatasetEventHandler =
                delegate(object sender, AcfOnlineDatasetAccessEventArgsBase eventArgs)
                {
                    {
                        if (fired == false)
                        {
                            fired = true;
                            // List.Remove does nothing for a cookie that is already gone. Unlike
                            // the attribute wrapper, this one ends the request and calls the
                            // client whether or not the cookie was still registered.
                            m_RegisteredOnlineCookies.Remove(acfOnlineAccessCookie);

                            this.RequestManager.EndGetDatasetObserved(acfOnlineAccessCookie);

                            // Call the event handler that was subscribed when calling AsyncGetDataset
                            datasetEventHandler(sender, eventArgs);
                        }
                    }
                };

            if (TraceHelper.IsActive())
            {
                Tracing("AsyncGetDataset", onlineCore, dataRecordId);
            }

            // Send a request
            m_RegisteredOnlineCookies.Add(acfOnlineAccessCookie);

            // The cookie is registered before the request is sent, so an offline transition or a
            // synchronous completion during the start can already find it.
            this.RequestManager.StartGetDatasetObserved(acfOnlineAccessCookie);
        }


        /// <summary>
        /// Get a new cookie for an asynchronous get of an entire dataset
        /// </summary>
        /// <param name="onlineCore">The online object of the online target</param>
        /// <param name="dataRecordId">The id of the data record to be retrieved. int.MaxValue is defined to identify peripheral data access.</param>
        /// <param name="datasetEventHandler">The delegate to the callback method</param>
        /// <param name="clientEventData">User defined data to be send in the completion event.</param>
        public IAcfOnlineAccessCookie GetNewCookie(ICoreObject onlineCore, int dataRecordId, EventHandler<AcfOnlineDatasetAccessEventArgsBase> datasetEventHandler, object clientEventData)
        {
            return GetNewCookie(onlineCore, dataRecordId, 0 /* turns into 'MaximumDatasetSize'*/, datasetEventHandler, clientEventData);
        }


        /// <summary>
        /// Get a new cookie for an asynchronous get of an entire dataset
        /// </summary>
        /// <param name="onlineCore">The online object of the online target</param>
        /// <param name="dataRecordId">The id of the data record to be retrieved. int.MaxValue is defined to identify peripheral data access.</param>
        /// <param name="datasetLength">The length of the dataset to be retrieved. If not defined use 0 to set datasetLength to 'MaximumDatasetSize'</param>
        /// <param name="datasetEventHandler">The delegate to the callback method</param>
        /// <param name="clientEventData">User defined data to be send in the completion event.</param>
        public IAcfOnlineAccessCookie GetNewCookie(ICoreObject onlineCore, int dataRecordId, uint datasetLength, EventHandler<AcfOnlineDatasetAccessEventArgsBase> datasetEventHandler, object clientEventData)
        {
            // Validate input
            if (onlineCore == null)
            {
                throw new ArgumentNullException("onlineCore");
            }

            if ((dataRecordId < 0) && (dataRecordId != int.MaxValue))
            {
                throw new ArgumentOutOfRangeException("dataRecordId");
            }

            if (datasetEventHandler == null)
            {
                throw new ArgumentNullException("datasetEventHandler");
            }

            // A length of 0 is stored unchanged; the cookie does not resolve it to a size.
            OnlineCookie cookie = new OnlineCookie()
            {
                DatasetEventHandler = datasetEventHandler,
                DataRecordId = dataRecordId,
                DatasetLength = datasetLength,
                ClientEventData = clientEventData,
                CoreObject = onlineCore,
                State = AcfOnlineAccessCookieState.Created
            };

            return cookie;
        }

        /// <summary>
        /// Starts an asynchronous get of an entire dataset
        /// </summary>
        /// <param name="cookie">The information of the operation</param>
        public void StartGetDataset(IAcfOnlineAccessCookie cookie)
        {
            string caller = RetrieveCaller(CALLING_LEVEL);

            // Validate input
            if (cookie == null)
            {
                throw new ArgumentNullException("cookie");
            }

            // Only OnlineCookie instances are accepted, as in StartGetAttribute.
            OnlineCookie myCookie = cookie as OnlineCookie;
            if (myCookie == null)
            {
                string msg = "Cookie '" + cookie.ToString() + "' is not an OnlineCookie";
                throw new ArgumentException(msg);
            }

            if (TraceHelper.IsActive())
            {
                Tracing("StartGetDataset", myCookie.CoreObject, myCookie.DataRecordId);
            }

            // Send a request
            this.RequestManager.StartGetDatasetObserved(myCookie);

        }


        /// <summary>
        /// Finish an asynchronous get of an entire dataset.
        /// (to be called after the async event was fired)
        /// </summary>
        /// <param name="cookie"></param>
        public void EndGetDataset(IAcfOnlineAccessCookie cookie)
        {
            // Validate input
            if (cookie == null)
            {
                throw new ArgumentNullException("cookie");
            }

            OnlineCookie myCookie = cookie as OnlineCookie;
            if (myCookie == null)
            {
                string msg = "Cookie '" + cookie.ToString() + "' is not an OnlineCookie";
                throw new ArgumentException(msg);
            }

            // Finish request
            this.RequestManager.EndGetDatasetObserved(myCookie);

            if (TraceHelper.IsActive())
            {
                Tracing("EndGetDataset", myCookie.CoreObject, myCookie.DataRecordId);
            }
        }

        #endregion
        #endregion

        #region Memory Buffering Implementation

        /// <summary>
        /// This function initializes the connection to the CallsSequenceService.
        /// This service allows a frequent access to online diagnosis attributes.
        /// </summary>
        public void Init_CallsSequencingServiceWorking()
        {
            // Nothing happens when WorkingContext is null. The service field then stays null and
            // PrepareRemove skips detaching. Each call adds another pair of subscriptions, and
            // InitAcf calls it once behind m_InitializedFlag.
            if (null != WorkingContext)
            {
                m_ExpensiveCallsSequencingService = (IExpensiveCallsSequencingService)
                        WorkingContext.DlcManager.Load(s_ServiceIdBracketService, true);

                m_ExpensiveCallsSequencingService.OnlineSequenceBeginEvent += new EventHandler<OnlineSequenceStateChangeEventArgs>(this.OnlineSequence_Open);
                m_ExpensiveCallsSequencingService.OnlineSequenceEndEvent += new EventHandler<OnlineSequenceStateChangeEventArgs>(this.OnlineSequence_Close);
            }
        }

        /// <summary>
        /// A null sender or null args throws back into whoever raises the begin event. A null
        /// target only writes a warning trace and opens no bracket.
        /// </summary>
        public void OnlineSequence_Open(object sender, OnlineSequenceStateChangeEventArgs args)
        {
            if (sender == null)
            {
                throw new ArgumentNullException("sender");
            }

            if (args == null)
            {
                throw new ArgumentNullException("args");
            }

            ICoreObject onlineCore = args.OnlineTarget;
            if (onlineCore != null)
            {
                if (TraceHelper.IsActive())
                {
                    TraceHelper.TraceInfo("OnlineSequence_Open", "Caller: {0}, onlineCore({1}): {2}", RetrieveCaller(4), onlineCore.GetType().Name, onlineCore.Id);
                }

                // This opens a bracket in the RequestManager for this target. OnlineSequence_Close
                // issues the matching DoBracketClose on the end event.
                this.RequestManager.DoBracketOpen(onlineCore);
            }
            else
            {
                if (TraceHelper.IsActive())
                {
                    TraceHelper.TraceWarning("OnlineSequence_Open", "Caller: {0}, NO onlineCore", RetrieveCaller(4));
                }
            }
        }


        /// <summary>
        /// This mirrors OnlineSequence_Open. A null target closes nothing and only writes a warning
        /// trace.
        /// </summary>
        public void OnlineSequence_Close(object sender, OnlineSequenceStateChangeEventArgs args)
        {
            if (sender == null)
            {
                throw new ArgumentNullException("sender");
            }

            if (args == null)
            {
                throw new ArgumentNullException("args");
            }

            ICoreObject onlineCore = args.OnlineTarget;
            if (null != onlineCore)
            {
                if (TraceHelper.IsActive())
                {
                    TraceHelper.TraceInfo("OnlineSequence_Close", "Caller: {0}, onlineCore({1}): {2}", RetrieveCaller(4), onlineCore.GetType().Name, onlineCore.Id);
                }

                this.RequestManager.DoBracketClose(onlineCore);
            }
            else
            {
                if (TraceHelper.IsActive())
                {
                    TraceHelper.TraceWarning("OnlineSequence_Close", "Caller: {0}, NO onlineCore", RetrieveCaller(4));
                }
            }
        }

        #endregion 
        #region IAcfOnlineAccess peripheral-dataset-synchronous-API Members

        /// <summary>
        /// Starts an asynchronous get of a peripheral dataset
        /// </summary>
        /// <param name="onlineCore">The online object of the online target</param>
        /// <param name="datasetEventHandler">The delegate to the callback method</param>
        /// <param name="clientEventData">User defined data to be send in the completion event.</param>
        public void AsyncGetPeripheralData(ICoreObject onlineCore, EventHandler<AcfOnlineDatasetAccessEventArgsBase> datasetEventHandler, object clientEventData)
        {
            AsyncGetPeripheralData(onlineCore, 0 /* turns into 'MaximumDatasetSize'*/, datasetEventHandler, clientEventData);
        }

        /// <summary>
        /// Starts an asynchronous get of a peripheral dataset
        /// </summary>
        /// <param name="onlineCore">The online object of the online target</param>
        /// <param name="datasetLength">The length of the dataset to be retrieved. If not defined use 0 to set datasetLength to 'MaximumDatasetSize'</param>
        /// <param name="datasetEventHandler">The delegate to the callback method</param>
        /// <param name="clientEventData">User defined data to be send in the completion event.</param>
        public void AsyncGetPeripheralData(ICoreObject onlineCore, uint datasetLength, EventHandler<AcfOnlineDatasetAccessEventArgsBase> datasetEventHandler, object clientEventData)
        {
            // The peripheral-data methods all funnel into the dataset methods, using int.MaxValue
            // as the record id.
            AsyncGetDataset(onlineCore, int.MaxValue, datasetLength, datasetEventHandler, clientEventData);
        }

        /// <summary>
        /// Finish an asynchronous get of a peripheral dataset.
        /// (to be called after the async event was fired)
        /// </summary>
        /// <param name="cookie"></param>
        public void EndGetPeripheralData(IAcfOnlineAccessCookie cookie)
        {
            // The cookie's record id is not checked, so any dataset cookie is accepted here.
            EndGetDataset(cookie);
        }


        /// <summary>
        /// Get a new cookie for an asynchronous get of a peripheral dataset
        /// </summary>
        /// <param name="onlineCore">The online object of the online target</param>
        /// <param name="datasetEventHandler">The delegate to the callback method</param>
        /// <param name="clientEventData">User defined data to be send in the completion event.</param>
        public IAcfOnlineAccessCookie GetNewCookie(ICoreObject onlineCore, EventHandler<AcfOnlineDatasetAccessEventArgsBase> datasetEventHandler, object clientEventData)
        {
            return GetNewCookie(onlineCore, int.MaxValue, datasetEventHandler, clientEventData);
        }


        /// <summary>
        /// Get a new cookie for an asynchronous get of a peripheral dataset
        /// </summary>
        /// <param name="onlineCore">The online object of the online target</param>
        /// <param name="datasetLength">The length of the dataset to be retrieved. If not defined use 0 to set datasetLength to 'MaximumDatasetSize'</param>
        /// <param name="datasetEventHandler">The delegate to the callback method</param>
        /// <param name="clientEventData">User defined data to be send in the completion event.</param>
        public IAcfOnlineAccessCookie GetNewCookie(ICoreObject onlineCore, uint datasetLength, EventHandler<AcfOnlineDatasetAccessEventArgsBase> datasetEventHandler, object clientEventData)
        {
            return GetNewCookie(onlineCore, int.MaxValue, datasetLength, datasetEventHandler, clientEventData);
        }


        /// <summary>
        /// Synchronous read of a peripheral dataset.
        /// </summary>
        /// <param name="onlineCore">The online object of the online target</param>
        /// <param name="dataset">Returned dataset array on success</param>
        /// <returns>Information over the result</returns>
        public OnlineAccessResult GetPeripheralDataSync(ICoreObject onlineCore, out byte[] dataset)
        {
            return GetPeripheralDataSync(onlineCore, 0, out dataset);
        }
        
        /// <summary>
        /// Synchronous read of a peripheral dataset.
        /// </summary>
        /// <param name="onlineCore">The online object of the online target</param>
        /// <param name="datasetLength">The length of the dataset to be retrieved. If not defined use 0 to set datasetLength to 'MaximumDatasetSize'</param>
        /// <param name="dataset">Returned dataset array on success</param>
        /// <returns>Information over the result</returns>
        public OnlineAccessResult GetPeripheralDataSync(ICoreObject onlineCore, uint datasetLength, out byte[] dataset)
        {
            return GetDatasetSync(onlineCore, int.MaxValue, datasetLength, out dataset);
        }


        /// <summary>
        /// Sets the peripheral data of a hardware module
        /// </summary>
        /// <param name="onlineCore">The online object of the online target</param>
        /// <param name="dataset">Datasets array to be sent to the target</param>
        /// <returns>Information about the result</returns>
        public OnlineAccessResult SetPeripheralData(ICoreObject onlineCore, byte[] dataset)
        {
            // This goes through the three-argument SetDataset, which passes an address offset of
            // 0.
            return SetDataset(onlineCore, int.MaxValue, dataset);
        }

        /// <summary>
        /// Sets the peripheral data of a hardware module
        /// </summary>
        /// <param name="onlineCore">The online object of the online target</param>
        /// <param name="addressOffset">The value the address will be offsetted</param>
        /// <param name="dataset">Datasets array to be sent to the target</param>
        /// <returns>Information about the result</returns>
        public OnlineAccessResult SetPeripheralData(ICoreObject onlineCore, uint addressOffset, byte[] dataset)
        {
            return SetDataset(onlineCore, int.MaxValue, addressOffset, dataset);
        }

        /// <summary>
        /// Starts an asynchronous get of a peripheral dataset
        /// </summary>
        /// <param name="cookie">The information of the operation</param>
        public void StartGetPeripheralData(IAcfOnlineAccessCookie cookie)
        {
            // As with EndGetPeripheralData, any dataset cookie is accepted and no int.MaxValue
            // record id is required.
            StartGetDataset(cookie);
        }
        #endregion
    }
}
