/*
 * Merges the online diagnostic attributes of the modules below one device into a single value for
 * the device as a whole. InitAcf, when run in online mode, captures the online service and creates
 * four dictionaries keyed by subscription cookie. GetAllOthersSubComposition goes from this object
 * to its offline counterpart, then to its first linked element and that element's items, and keeps
 * the items that are online and offer IAcfOnlineAccess. GetAttribute and AsyncGetAttribute query
 * each kept module once and pass the parallel result and value arrays to Merge, which picks a
 * merge rule by attribute name. The cookie path (GetNewCookie, then StartGetAttribute, then
 * EndGetAttribute) subscribes to every module, and OnSubDiagCompoAttributeChanged merges again on
 * each module event and notifies the client only when the merged code priority or the merged value
 * changed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using Siemens.Welrator.HwConfiguration.Basics.Acf;
using Siemens.Welrator.HwConfiguration.Basics.Attributes;
using Siemens.Welrator.HwConfiguration.Basics.Basics;
using Siemens.Welrator.HwConfiguration.Basics.Exceptions;
using Siemens.Welrator.HwConfiguration.Basics.Meta;
using Siemens.Welrator.HwConfiguration.Diagnostic.Online;

using Siemens.Welrator.SystemDiagnosis.Basics;
using Siemens.Welrator.HwConfiguration.Model;

using Siemens.Welrator.SystemDiagnosis.Sdal.Interface;
using Siemens.Automation.DomainServices;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.DomainModel;
using Siemens.Automation.Basics;
  
using Siemens.Automation.CommonServices;



namespace Siemens.Welrator.SystemDiagnosis.Sdal.SdalPE
{
    /// <summary>
    /// Reads nothing from hardware itself. Every attribute value it reports is merged from the
    /// IAcfOnlineAccess providers of the subordinate modules, which it looks up through their
    /// configuration objects' AcfManager.
    /// </summary>
    public class AcfDiagManager : IAcf, IAcfOnlineAccess
    {        
        #region Private Data
        private const int   CALLING_LEVEL           = 4;
        /// <summary>
        /// Shared by all cookies. It is incremented once for each notification actually sent in
        /// OnSubDiagCompoAttributeChanged and passed as the event counter, so the numbering runs
        /// across all subscriptions of this instance rather than per cookie.
        /// </summary>
        private int         m_EventCounter;
        /// <summary>
        /// Last result sent to each subscription's client. The entry holds null from GetNewCookie
        /// until the first notification, and that null is what forces the first merged event to be
        /// sent.
        /// </summary>
        private Dictionary<DiagManagerOnlineCookie, OnlineAccessResult?> m_CachedAccessResult;
        /// <summary>
        /// Last merged value sent per subscription. AttributeHelper.AttributesEqual compares
        /// against it so that a repeated value with an unchanged code priority is not sent again.
        /// </summary>
        private Dictionary<DiagManagerOnlineCookie, object>              m_CachedAccesValue;

        /// <summary>
        /// One array per subscription with one slot per subordinate module, indexed by the Ident.Nr
        /// given to that module's cookie. The length is fixed by the module count at GetNewCookie
        /// time.
        /// </summary>
        private Dictionary<DiagManagerOnlineCookie, OnlineAccessResult[]> m_SubDiagCompoAccesResults;
        /// <summary>
        /// Per-module values matching the result slots. A slot is written only when that module's
        /// latest result is Ok and the combined code of all modules is Ok or Warning.
        /// </summary>
        private Dictionary<DiagManagerOnlineCookie, object[]>             m_SubDiagCompoAccesValues;


        
        /// <summary>
        /// Read by OnlineSequence_Open and OnlineSequence_Close, which forward sequence events to
        /// the AcfSdal provider of each listed module.
        /// </summary>
        private List<IConfigBase> m_SubConfigBasesList = new List<IConfigBase>();

        private IAcfInfo m_AcfInfo;
        private IAcfManager m_AcfManager;
        /// <summary>
        /// Set after the manager, facade, working context and online service are captured, so later
        /// online InitAcf calls keep the first manager.
        /// </summary>
        private bool m_InitializedFlag;
        private IOnlineService m_OnlineService;
        private IWorkingContext m_WorkingContext;
        private IHwcnBasicsFacade m_HwcnBasicsFacade;

        /// <summary>
        /// HandleException logs through this adapter only while it is non-null.
        /// </summary>
        private FeedbackAdapter m_FeedbackAdapter = null;


        #endregion


        /// <summary>
        /// Stores only the meta info. Manager, online service and the four dictionaries remain
        /// unset until InitAcf runs in online mode, and the attribute and cookie methods depend on
        /// that call having happened.
        /// </summary>
        public AcfDiagManager(IAcfInfo acfInfo)
        {
            m_AcfInfo = acfInfo;
        }

        #region IAcf

        /// <summary>
        /// Name and Version are read straight from the IAcfInfo handed to the constructor.
        /// </summary>
        public string Name
        {
            [DebuggerStepThrough]
            get
            {
                return m_AcfInfo.Name;
            }
        }

        public DlcVersion Version
        {
            [DebuggerStepThrough]
            get
            {
                return m_AcfInfo.Version;
            }
        }

        public bool IsValid
        {
            [DebuggerStepThrough]
            get
            {
                return true;
            }
        }

        /// <summary>
        /// The null check runs in every mode. After it, nothing happens unless the configuration
        /// object's operational mode carries the Online flag, so in offline mode the dictionaries
        /// stay null.
        /// </summary>
        public void InitAcf(IAcfManager mgr)
        {
            if (mgr == null)
            {
                throw new ArgumentNullException("mgr");
            }



           
            // Bitwise flag test, so a mode that combines Online with other flags still passes.
            if ((mgr.ConfigObject.OperationalMode & OperationalModes.Online) == OperationalModes.Online)
            {

                // References are captured only on the first online call. A later call with a
                // different manager keeps the manager captured first.
                if (!m_InitializedFlag)
                {
                    m_AcfManager = mgr;
                    m_HwcnBasicsFacade = m_AcfManager.ConfigObject.HwcnBasicsFacade;
                    m_WorkingContext = m_HwcnBasicsFacade.WorkingContext;
                    // The online service is loaded by type name through the working context's
                    // DlcManager and cast. A loaded object of another type makes the cast throw
                    // InvalidCastException.
                    m_OnlineService = (IOnlineService)m_WorkingContext.DlcManager.Load("Siemens.Automation.DomainServices.OnlineService", true);


                    Init_CallsSequencingServiceWorking();


                    m_InitializedFlag = true;


                }

                
                
                // This runs on every online InitAcf, not just the first, so all four dictionaries
                // are replaced. Entries of cookies created earlier disappear, later module events
                // for those cookies reach the warning branch of OnSubDiagCompoAttributeChanged,
                // and EndGetAttribute's Remove calls find nothing.
                m_SubDiagCompoAccesResults = new Dictionary<DiagManagerOnlineCookie, OnlineAccessResult[]>();
                m_SubDiagCompoAccesValues  = new Dictionary<DiagManagerOnlineCookie, object[]>();

                m_CachedAccessResult = new Dictionary<DiagManagerOnlineCookie, OnlineAccessResult?>();
                m_CachedAccesValue   = new Dictionary<DiagManagerOnlineCookie, object>();


            }


        }

        /// <summary>
        /// Reduces an SdalException to its service and error numbers for the feedback adapter.
        /// Without an adapter nothing is recorded, and the catching caller carries on as if the
        /// step had succeeded.
        /// </summary>
        private void HandleException(SdalException e)
        {
            if (m_FeedbackAdapter != null)
            {
                m_FeedbackAdapter.Log(e.ServiceNumber, e.ErrorNumber);
            }
            
        }

        public void PostInitAcf(IAcfManager mgr, OperationalModes operationalMode)
        {
        }

        /// <summary>
        /// Only writes a trace entry. Subscriptions and dictionaries are left as they are.
        /// </summary>
        public void PrepareRemove()
        {

            TraceHelper.TraceInfo("PrepareRemove", "PrepareRemove AcfDiagManager");  

        }

        public IAcfInfo MetaInfo
        {
            get { return m_AcfInfo; }
        }

        public ITypeAttributeInfo GetAcfTypeAttribute(string name)
        {
            return m_AcfInfo.GetAcfTypeAttribute(name);
        }

       
        #endregion

        #region Private Methods
        private static string RetrieveCaller(int level)
        {
            string ret = "-";
            int l_level = level;
            StackTrace st = new StackTrace(true);
            StackFrame sf = st.GetFrame(l_level);

            string caller = sf.GetMethod().DeclaringType.FullName;
            int start = caller.LastIndexOf('.') + 1;
            ret = caller.Substring(start, caller.Length - start);
            return ret;

        }

        private void OnOnlineStateChanged(object sender, OnlineStateChangedEventArgs args)
        {
        }

        private void UpdateAddedModuls(IConfigBase device)
        {
        }

        #endregion

        #region Merge

   

        /// <summary>
        /// Folds parallel per-module arrays into one result, where entry i of each array belongs to
        /// module i, with the rule chosen by attribute name. Cases that only break, such as the
        /// text attributes, KeySwitch or the protection names, return a default OnlineAccessResult
        /// with outValue null. An unknown name does the same, but logs an error and skips the value
        /// trace below.
        /// </summary>
        private OnlineAccessResult Merge(String attributeName, OnlineAccessResult[] arrOtherResults, Object[] arrOtherValue , out Object outValue)
        {
            OnlineAccessResult  returnResult = new OnlineAccessResult();
            Object value                     = null;
            outValue                         = null;
            switch (attributeName)
            {
                // The operating state with the highest AttributeHelper.OperatingStatePriority
                // wins.
                case DiagAttributes.OperatingMode:
                    {
                        returnResult = MergeOperatingModeState(arrOtherResults, arrOtherValue, out value);
                        break;
                    }
                // All three names share the OnlineDiagnosticState priority rule.
                case DiagAttributes.DiagSubordinateState:
                case DiagAttributes.DiagOwnState:
                case DiagAttributes.OwnState:
                    {
                        returnResult = MergeOwnState(arrOtherResults, arrOtherValue, out value);
                        break;
                    }
                // The four compare-state names share the OnlineCompareState priority rule. The
                // best value starts at NotAnalysed, so an empty module list yields NotAnalysed.
                case DiagAttributes.DiagSubordinateCompareState:
                case DiagAttributes.SubordinateCompareState:
                case DiagAttributes.CompareState:
                case DiagAttributes.OwnCompareState:
                    {
                        returnResult = MergeCompareState(arrOtherResults, arrOtherValue, out value);
                        break;
                    }
                // Values are converted to OwnState before ranking, and only Ok results count as
                // available here, unlike the other rules, which also accept Warning.
                case DiagAttributes.DiagSummaryState:
                    {
                        returnResult = MergeDiagSummaryState(arrOtherResults, arrOtherValue, out value);
                        break;
                    }
                case DiagAttributes.DiagComponentStateDetail:
                    {
                        break;
                    }
                case DiagAttributes.DiagDiagnosticChannelText:
                    {
                        break;
                    }
                case DiagAttributes.DiagDiagnosticIdentifierRelatedText:
                    {
                        break;
                    }
                case DiagAttributes.DiagDiagnosticStandardText:
                    {
                        break;
                    }
                case DiagAttributes.DiagDiagnosticManufacturerSpecificText:
                    {
                        break;
                    }
                case DiagAttributes.DiagRackFaultText:
                    {
                        break;
                    }
                case DiagAttributes.DiagPullPlugText:
                    {
                        break;
                    }
                case DiagAttributes.KeySwitch:
                    {
                        break;
                    }

                case DiagAttributes.ActualProtection:
				case DiagAttributes.ParameterizedProtection:
                case DiagAttributes.PreviousOperatingMode:
                    {
                        break;
                    }
                case DiagAttributes.DiagSummaryCompareState:
                    {
                        break;
                    }
                // No ranking is done: the value taken is whatever the summary IO rule picked up
                // from the arrays, as described on that method.
                case DiagAttributes.DiagSummaryIOState:
                    {
                       returnResult = MergeSummaryIO_State(arrOtherResults, arrOtherValue, out value);
                       break;
                    }
                default:
                    {
                        TraceHelper.TraceError("Merg", "Not impleemted Merg for attributeName {0}", attributeName);  
                        // Returns before the trace below, with outValue still null from its
                        // initialisation.
                        return returnResult;
                    }

            }





            // outValue was set to null at entry and is replaced only by a non-null merged value.
            // This branch otherwise decides only which trace line is written.
            if (value != null)
            {
                outValue = value;
                TraceHelper.TraceInfo("Merge","attributeName:{0} Value is {1}", attributeName, outValue);  
            }
            else
            {
                TraceHelper.TraceInfo("Merge", "attributeName:{0} Value is null", attributeName);  
            }
            return returnResult;
        }



        /// <summary>
        /// Walks the modules in order while every entry so far was Ok or Warning. Ok entries cast
        /// their value to OnlineDiagnosticState and keep the highest
        /// AttributeHelper.OnlineDiagnosticStatePriority. Warning entries are counted but their
        /// values ignored. Example: results [Ok, Ok] with values A and B, where B ranks higher,
        /// give value B and the second module's result.
        /// </summary>
        private OnlineAccessResult MergeOwnState(OnlineAccessResult[] arrResults, Object[] arrValue ,out Object value)
        {


            OnlineAccessResult  returnResult    = new OnlineAccessResult();
            value                               = null;
            OnlineAccessResult onlineAccessResult1 = new OnlineAccessResult();

            // Starts at the enum's zero value. If the first entry is a Warning nothing seeds it,
            // so a later Ok value is ranked against this zero value.
            OnlineDiagnosticState veryHighPriorityState   = 0;
            OnlineDiagnosticState tempState               = 0;

            bool  allStatesAvailable    = true;


            int    CountOfOKState       = 0;


            for (int i = 0; i < arrResults.Length; i++)
            {
                // Because allStatesAvailable is part of the test, once one entry fails every later
                // entry also goes to the else branch, even if it is Ok.
                if ((arrResults[i].ResultCode == OnlineErrorState.Ok || arrResults[i].ResultCode == OnlineErrorState.Warning) && allStatesAvailable)
                {
                    CountOfOKState++;
                    if (arrResults[i].ResultCode == OnlineErrorState.Ok)
                    {
                        onlineAccessResult1 = arrResults[i];

                        // Unboxing cast. A boxed value of an incompatible type throws
                        // InvalidCastException, which this method does not catch.
                        tempState = (OnlineDiagnosticState)arrValue[i];

                        if (i == 0)
                        {

                            veryHighPriorityState = tempState;
                        }
                        else
                        {
                            if (AttributeHelper.OnlineDiagnosticStatePriority(tempState) > AttributeHelper.OnlineDiagnosticStatePriority(veryHighPriorityState))
                            {
                                veryHighPriorityState = tempState;
                            }


                        }


                    }



                }
                else
                {

                    // Every entry reaching this branch records its own result. With [Ok, Error,
                    // Ok] the loop ends holding the third entry's result while allStatesAvailable
                    // stays false, so value becomes null.
                    allStatesAvailable = false;
                    onlineAccessResult1 = arrResults[i];



                }


            }
            // CountOfOKState equals the length exactly when no entry failed. For an empty array
            // both conditions hold, so the enum zero value is returned with a default result.
            if (allStatesAvailable && CountOfOKState == arrResults.Length)
            {

                value = veryHighPriorityState;
            }
            else
            {
                value = null;
            }
            // The reported result is the last one recorded. That is the last Ok entry when none
            // failed, otherwise the last entry visited after the first failure.
            returnResult = onlineAccessResult1;
            return returnResult;
        }


        /// <summary>
        /// Same walk as MergeOwnState, but over OnlineCompareState values ranked by
        /// AttributeHelper.OnlineCompareStatePriority. An all-Warning input keeps the NotAnalysed
        /// start value and returns it.
        /// </summary>
        private OnlineAccessResult MergeCompareState(OnlineAccessResult[] arrResults, Object[] arrValue, out Object value)
        {


            OnlineAccessResult returnResult       = new OnlineAccessResult();
            OnlineAccessResult onlineAccessResult = new OnlineAccessResult();
            value = null;

            OnlineCompareState veryHighPriorityState = OnlineCompareState.NotAnalysed;

            OnlineCompareState tempState = OnlineCompareState.NotAnalysed;

            bool allStatesAvailable = true;

            int CountOfOKState = 0;


            for (int i = 0; i < arrResults.Length; i++)
            {
                if ((arrResults[i].ResultCode == OnlineErrorState.Ok || arrResults[i].ResultCode == OnlineErrorState.Warning) && allStatesAvailable)
                {
                    CountOfOKState++;
                    if (arrResults[i].ResultCode == OnlineErrorState.Ok)
                    {
                        onlineAccessResult = arrResults[i];

                        // Unboxing cast to OnlineCompareState. An incompatible boxed value throws
                        // InvalidCastException, which escapes to the caller.
                        tempState = (OnlineCompareState)arrValue[i];


                        if (i == 0)
                        {

                            veryHighPriorityState = tempState;
                        }
                        else
                        {

                            // Replacing the best needs both a higher priority and a current best
                            // whose numeric enum value is above zero. While the best holds a value
                            // of zero or less it stays, whatever later modules report.
                            if (AttributeHelper.OnlineCompareStatePriority(tempState) > AttributeHelper.OnlineCompareStatePriority(veryHighPriorityState) && veryHighPriorityState > 0)
                            {
                                veryHighPriorityState = tempState;

                            }

                        }



                    }




                }
                else
                {

                    // Same failure handling as MergeOwnState: the flag stays false and each later
                    // entry's result overwrites the recorded one.
                    allStatesAvailable  = false;
                    onlineAccessResult  = arrResults[i];


                }


            }
            // A value is produced only when every module answered Ok or Warning. One failing
            // module makes the merged value null.
            if (allStatesAvailable && CountOfOKState == arrResults.Length)
            {

                value = veryHighPriorityState;
            }
            else
            {
                value = null;
            }
            returnResult = onlineAccessResult;
            return returnResult;
        }



 

        /// <summary>
        /// Keeps the running best as the boxed out value itself. The first entry seeds it when it
        /// is Ok. A later Ok entry replaces it when it is still null, which happens when the first
        /// entry was a Warning, or when the new state ranks higher by
        /// AttributeHelper.OperatingStatePriority.
        /// </summary>
        private OnlineAccessResult MergeOperatingModeState(OnlineAccessResult[] arrResults, Object[] arrValue, out Object value)
        {


            OnlineAccessResult returnResult = new OnlineAccessResult();
            value = null;
            OnlineAccessResult onlineAccessResult = new OnlineAccessResult();

            OperatingState tempState = 0;

            bool allStatesAvailable = true;

            int CountOfOKState = 0;


            for (int i = 0; i < arrResults.Length; i++)
            {
                if ((arrResults[i].ResultCode == OnlineErrorState.Ok || arrResults[i].ResultCode == OnlineErrorState.Warning) && allStatesAvailable)
                {
                    CountOfOKState++;
                    if (arrResults[i].ResultCode == OnlineErrorState.Ok)
                    {


                        // Unboxing cast to OperatingState. The later cast of value back to
                        // OperatingState relies on value only ever holding such a state.
                        tempState = (OperatingState)arrValue[i];
                        onlineAccessResult = arrResults[i];


                        if (i == 0)
                        {
                            value = tempState;
                            returnResult = onlineAccessResult;

                        }
                        else
                        {
                            if (value == null || AttributeHelper.OperatingStatePriority(tempState) > AttributeHelper.OperatingStatePriority((OperatingState)value))
                            {
                                value = tempState;
                            }


                        }


                    }



                }
                else
                {
                    allStatesAvailable = false;
                    onlineAccessResult = arrResults[i];


                }


            }
            // Nothing is assigned on success because value already holds the best state. So an
            // empty array, or one with only Warning entries, returns null here instead of a
            // default state.
            if (allStatesAvailable && CountOfOKState == arrResults.Length)
            {
                
            }
            else
            {
              
                // One failing module clears the value, even if other modules already reported
                // states.
                value = null;
            }
            returnResult = onlineAccessResult;
            return returnResult;
        }

        /// <summary>
        /// Does not rank values. The value is the last arrValue entry taken while the result
        /// recorded before it was Ok, whatever that entry's own code. It is returned only when
        /// every module answered Ok or Warning.
        /// </summary>
        private OnlineAccessResult MergeSummaryIO_State(OnlineAccessResult[] arrResults, Object[] arrValue, out Object value)
        {


            OnlineAccessResult returnResult = new OnlineAccessResult();
            value = null;
            OnlineAccessResult onlineAccessResult = new OnlineAccessResult();

            // Placeholder object, so an empty array returns this non-null object as the merged
            // value. Any entry taken in the loop replaces it.
            Object tempState             = new Object();

            bool allStatesAvailable = true;

            int CountOfOKState = 0;


            for (int i = 0; i < arrResults.Length; i++)
            {
                if ((arrResults[i].ResultCode == OnlineErrorState.Ok || arrResults[i].ResultCode == OnlineErrorState.Warning) && allStatesAvailable)
                {
                    CountOfOKState++;
                    // The gate is the previously recorded result, not entry i's own. Once an entry
                    // with a non-Ok code has been recorded, no later value is taken.
                    if (onlineAccessResult.ResultCode == OnlineErrorState.Ok)
                    {
                        onlineAccessResult = arrResults[i];

                        tempState = arrValue[i];



                        if (i == 0)
                        {
                            value             = tempState;
                            returnResult      = onlineAccessResult;

                        }
                        else
                        {

                            // This switch changes neither tempState nor value, so differing values
                            // from later modules leave the taken value as it is.
                            switch (arrResults[i].ResultCode)
                            {

                                case OnlineErrorState.Ok:
                                    {

                                        if (onlineAccessResult.ResultCode == OnlineErrorState.Ok)
                                        {

                                            onlineAccessResult = arrResults[i];
                                            if (tempState.Equals(arrValue[i]))
                                            {
                                                //Everything ok, nothing to do
                                            }
                                            else
                                            {

                                            }

                                        }
                                        else
                                        {
                                            //Everything ok, nothing to do
                                        }


                                        break;
                                    }

                                case OnlineErrorState.Warning:
                                    {

                                        //Nothing to do
                                        break;
                                    }

                                case OnlineErrorState.Error:
                                    {

                                        break;


                                    }
                                case OnlineErrorState.IncompleteData:
                                    {

                                        break;
                                    }
                                default:
                                    {

                                        break;
                                    }

                            }

                        }


                    }



                }
                else
                {
                    allStatesAvailable = false;
                    onlineAccessResult = arrResults[i];


                }


            }
            // Same availability test as the other rules. On failure the value is null even though
            // tempState may hold a module value.
            if (allStatesAvailable && CountOfOKState == arrResults.Length)
            {

                value = tempState;
            }
            else
            {

                value = null;
            }
            returnResult = onlineAccessResult;
            return returnResult;
        }

        /// <summary>
        /// Ranks module values as OwnState by AttributeHelper.OwnStatePriority, starting from
        /// OwnState.Ok. A Warning result counts as a failure here, so only all-Ok input yields a
        /// value. Example: converted states [InspectionMode, MaintenanceRequired] are ranked as
        /// [Ok, MaintenanceRequired]; the second wins if its priority is higher, and the second
        /// module's result is returned.
        /// </summary>
        private OnlineAccessResult MergeDiagSummaryState(OnlineAccessResult[] arrResults, Object[] arrValue, out Object value)
        {

 
            OnlineAccessResult returnResult        = new OnlineAccessResult();
          
            OnlineAccessResult onlineAccessResult  = new OnlineAccessResult();
            
            OwnState veryHighPriorityState = OwnState.Ok;
            OwnState tempState = OwnState.NotAnalysed;
            
            bool allStatesAvailable                  = true;
            int CountOfOKState                       = 0;


            for (int i = 0; i < arrResults.Length; i++)
            {
                try
                {
                    if (arrResults[i].ResultCode == OnlineErrorState.Ok && allStatesAvailable)
                    {
                        // Counted and recorded before the conversion, so an entry whose conversion
                        // fails still counts as available.
                        CountOfOKState++;
                        onlineAccessResult = arrResults[i];
                        // A null value leaves tempState unchanged, so the entry is ranked with the
                        // previous module's converted state, or with NotAnalysed for the first
                        // module.
                        if (arrValue[i] != null)
                        {
                            tempState =AttributeConverter.ConvertAtributeOnlineDiagnostic2Ownstate( arrValue[i]);
                        }
                        // InspectionMode is ranked as Ok and Special as NotAnalysed before the
                        // comparison, so neither can itself become the merged value.
                        if (tempState == OwnState.InspectionMode)
                        {
                            tempState = OwnState.Ok;
                        } 
                        if (tempState == OwnState.Special)
                        {
                            tempState = OwnState.NotAnalysed;
                        }
                        if (AttributeHelper.OwnStatePriority(veryHighPriorityState) < AttributeHelper.OwnStatePriority(tempState))
                        {

                            veryHighPriorityState = tempState;
                        }
                            
                    }
                    else
                    {

                        // After the first failure the best is reset to NotAnalysed. Every later
                        // entry also lands here because allStatesAvailable stays false, and the
                        // value ends up null regardless.
                        allStatesAvailable = false;
                        veryHighPriorityState = OwnState.NotAnalysed;
                        onlineAccessResult = arrResults[i];



                    }
                }
                catch (InvalidCastException)
                {
                    SdalException e = new SdalException("Invalid Merg for object.", 520, 7);
                    TraceHelper.Throwing("MergeDiagSummaryState", e);

                }
                


            }
            // For an empty array the loop never runs, so OwnState.Ok is returned with a default
            // result.
            if (allStatesAvailable && CountOfOKState == arrResults.Length)
            {
                value= veryHighPriorityState ;
            }
            else
            {
                value = null;
            }
            returnResult = onlineAccessResult;
            return returnResult;
        }


        private OnlineAccessResult MergeComponentStateDetail(OnlineAccessResult[] arrResults, Object[] arrValue, out Object value)
        {


            OnlineAccessResult returnResult = new OnlineAccessResult();
            value = null;
            OnlineAccessResult onlineAccessResult = new OnlineAccessResult();

            CompareState dummyState = CompareState.Ok;


            for (int i = 0; i < arrResults.Length; i++)
            {
                if (i == 0) //the first state is tempState
                {
                    
                    onlineAccessResult = arrResults[i];


                    if (onlineAccessResult.ResultCode == OnlineErrorState.Ok)
                    {
                        dummyState = AttributeConverter.ConvertAtributeOnlineCompareState2CompareState(arrValue[i]);
                        value = dummyState;

                    }
                    returnResult = onlineAccessResult;
                }
                else //tempState is compair with dummyState
                {

                    switch (arrResults[i].ResultCode)
                    {

                        case OnlineErrorState.Ok:
                            {

                                if (onlineAccessResult.ResultCode == OnlineErrorState.Ok)
                                {

                                    onlineAccessResult = arrResults[i];
                                    if (dummyState.Equals(arrValue[i]))
                                    {
                                        //Everything ok, nothing to do
                                    }
                                    else
                                    {
                                        switch (dummyState)
                                        {
                                           
                                            case CompareState.Ok:
                                                {
                                                    break;
                                                }
                                            case CompareState.Unequal:
                                                {
                                                   
                                                    if (arrValue[i].Equals(CompareState.Ok))//there is a Unequal and a ok 
                                                        dummyState = AttributeConverter.ConvertAtributeOnlineCompareState2CompareState(arrValue[i]);
                                                    break;
                                                }
                                            case CompareState.Different:
                                                {
                                                   //is worset case => nothing to do  
                                                    break;
                                                }
                                            case CompareState.Memender:
                                                {
                                                    //is worset case => nothing to do  
                                                    break;
                                                }
                                            case CompareState.NotAnalysed:
                                                {
                                                    //is worset case => nothing to do  
                                                    break;
                                                }
                                            case CompareState.NotComparable:
                                                {
                                                   //is worset case => nothing to do  
                                                    break;
                                                }
                                            case CompareState.MemenderNotEqual:
                                              {
                                                   //is worset case => nothing to do  
                                                   break;
                                               }
                                            case CompareState.DifferentDeviceMulfunction:
                                              {
                                                   //is worset case => nothing to do  
                                                   break;
                                               }

                                        }
                                    }

                                }
                                else
                                {
                                    //Everything ok, nothing to do
                                }


                                break;
                            }

                        case OnlineErrorState.Warning:
                            {

                                //Nothing to do
                                break;
                            }

                        case OnlineErrorState.Error:
                            {
                              break;
                            }

                    }

                }

            }

            if (onlineAccessResult.ResultCode == OnlineErrorState.Ok)
			{
                value = dummyState;

 
            }
		    else
			{
                value = null;
			}
            returnResult = onlineAccessResult;
            
            return returnResult;
        }





     

        /// <summary>
        /// Finds the online configuration objects of the modules beneath this device. It maps this
        /// object's core object to its offline counterpart, takes the first element linked as
        /// DeviceData.Elements, and walks that element's DeviceItemData.Elements links. A module is
        /// kept only if it has an online object, a configuration object and an IAcfOnlineAccess
        /// provider, and is an online target.
        /// </summary>
        private List<IConfigBase> GetAllOthersSubComposition()
        {
            List<IConfigBase> arrConfigBase               = new List<IConfigBase>();
            IConfigObjectCollection configsubordCollection  = null;
            ICoreObject onlineObj                         = null;



            IConfigBase configBaseSub                     = null;



            // Checked outside the try block, so a missing core object throws ArgumentNullException
            // to the caller instead of being traced.
            if (m_AcfManager.ConfigObject.CoreObject == null)
            {
                throw new System.ArgumentNullException("m_AcfManager.ConfigObject.CoreObject");
            }

            try
            {
                // Maps to the offline counterpart, whose links lead to the modules. The online
                // objects are resolved per module in the loop below.
                ICoreObject onlineCore = m_OnlineService.FindOfflineObject(m_AcfManager.ConfigObject.CoreObject);
                configBaseSub = m_HwcnBasicsFacade.GetConfigObject(onlineCore);
                IConfigObjectCollection configOfflineCollectionModules = configBaseSub.LinkAccess.GetLinkedObjects((int)DeviceData.Elements, null);
                // No linked elements, or an empty collection, returns the empty list created at
                // the start.
                if (configOfflineCollectionModules != null)
                {
                    if (configOfflineCollectionModules.Count > 0)
                    {

                        // Only the first linked element is used. Its own element links are the
                        // module list that the callers query.
                        configsubordCollection = configOfflineCollectionModules[0].LinkAccess.GetLinkedObjects((int)DeviceItemData.Elements, null);


                        arrConfigBase = new List<IConfigBase>();

                        foreach (IConfigBase configOffLineSubordinated in configsubordCollection)
                        {
                            // First in all cases : Retrieve the ONLINE - object
                            onlineObj = m_OnlineService.GetOnlineObject(configOffLineSubordinated.CoreObject, false, OnlineCreateMode.TraverseOfflineConnection);
                            if (onlineObj != null) // for the case no online - connection
                            {
                                IConfigBase configBaseOnline = m_HwcnBasicsFacade.GetConfigObject(onlineObj);
                                if (configBaseOnline != null)
                                {
                                    // Modules without an IAcfOnlineAccess provider are dropped
                                    // here. The callers still look the provider up again and skip
                                    // nulls.
                                    IAcfOnlineAccess iAcfOnlineAccess = this.GetAcfOnlineDiagAccess(configBaseOnline);
                                    if (iAcfOnlineAccess != null)
                                    {

                                        //nur die Online sind von interesse
                                        if (m_OnlineService.IsOnlineTarget(configBaseOnline.CoreObject))
                                        {
                                            arrConfigBase.Add(configBaseOnline);
                                        }
                                        else
                                        {

                                            TraceHelper.TraceInfo("GetAllOthersSubComposition", "{0} is offline", configBaseOnline.ToString());  

                                        }

                                    }
                                    else
                                    {
                                        TraceHelper.TraceWarning("GetAllOthersSubComposition", "Type {0} has no AcfManager for onlineAcess", configBaseOnline.CoreObject.GetType());  

                                    }
                                }
                                else
                                {
                                    TraceHelper.TraceError("GetAllOthersSubComposition", "onlineObj with Type {0} has no ConfigBase ", onlineObj.GetType());  

                                }

                            }
                            else
                            {

                                TraceHelper.TraceWarning("GetAllOthersSubComposition", "offLineObj with Type {0} has no onlineObj ", configOffLineSubordinated.CoreObject.GetType());  

                            }

                        }
                        // A count mismatch only logs a warning. The shorter list is returned, and
                        // the array slots in the callers follow this list rather than the device's
                        // module positions.
                        if (configsubordCollection.Count != arrConfigBase.Count)
                        {

                            TraceHelper.TraceWarning("GetAllOthersSubComposition", "Warning:All modules with Count {0} has only {1} AcfOnlineAccess ", configsubordCollection.Count, arrConfigBase.Count);  

                        }
                    }

                }

            }
            catch (SdalException)
            {

                // An SdalException ends the walk. Modules gathered before it are still returned,
                // so callers can receive a partial list without any error.
                TraceHelper.TraceError("GetAllOthersSubComposition", "onlineCore: {0} has error", m_AcfManager.ConfigObject.CoreObject.Id);  


            }
            
            return arrConfigBase;
        }




        private IEnumerable<IAcfOnlineAccess> GetAcfOnlineAccessList(IEnumerable e)
        {
            foreach (var item in e)
            {

                yield return item as IAcfOnlineAccess;
            }
        }


        /// <summary>
        /// Returns the first IAcfOnlineAccess provider that the configuration's AcfManager lists,
        /// or null for a null configuration or when there is none. Each extra provider only logs an
        /// error. Example: two providers return the first one and write one error trace.
        /// </summary>
        private IAcfOnlineAccess GetAcfOnlineDiagAccess(IConfigBase configBase)
        {

            IAcfOnlineAccess acf = null;

            if (configBase == null)
            {
                TraceHelper.TraceError("GetAcfManager4DiagAccess", "configBase is null: ");  

                return acf;
            }

            IAcfManager acfMgr = configBase.AcfManager;
            System.Collections.IEnumerable container = acfMgr.GetAcfsByInterface(typeof(IAcfOnlineAccess));
            bool ambiguous = false;
            if (container != null)
            {
                // The foreach casts each container item to IAcfOnlineAccess. GetAcfsByInterface
                // was asked for exactly that interface.
                foreach (IAcfOnlineAccess item in container)
                {
                    if (!ambiguous)
                    {
                        acf = item;
                        ambiguous = true;
                    }
                    else
                    {
                        TraceHelper.TraceError("GetAcfManager4DiagAccess", "Ambiguous implementations of IAcfOnlineAccess AcfManager: ");  

                    }

                }

            }
          
            return acf;
        }



        /// <summary>
        /// Fills the first arrCount slots with boxed default OnlineAccessResult values, so no slot
        /// is null even for a module that never answers. arrCount must not exceed the array length,
        /// or IndexOutOfRangeException is thrown.
        /// </summary>
        private void Initial_Value(Object[] arrValue,int arrCount)
        {


            for (int i = 0; i < arrCount; i++)
            {

                arrValue[i] = new OnlineAccessResult();



            }



        }

        #endregion

        #region IAcfAsyncAccess Members


        /// <summary>
        /// Sends the request to every subordinate module and merges once all slots are ready. The
        /// three arrays are shared by all callbacks through the closure, and each callback writes
        /// only the slot of its own index.
        /// </summary>
        public void AsyncGetAttribute(ICoreObject onlineCore, string attributeName, EventHandler<AcfOnlineAccessEventArgsBase> attributeEventHandler, object clientEventData)
        {

            List<IConfigBase> configSubordList = GetAllOthersSubComposition();

            object[] arrOtherValue = new object[configSubordList.Count];
            Initial_Value(arrOtherValue, configSubordList.Count);

            OnlineAccessResult[] arrOtherResults = new OnlineAccessResult[configSubordList.Count];

            bool[] arrWorkStateReady = new bool[configSubordList.Count];
            // With no modules, the merge runs at once on empty arrays and the handler is called
            // synchronously. For example, DiagSummaryState yields OwnState.Ok, CompareState yields
            // NotAnalysed and OperatingMode yields null, each with a default result.
            if (configSubordList.Count == 0)
            {
                object emptyOutValue;
                OnlineAccessResult emptyResult = Merge(attributeName, arrOtherResults, arrOtherValue, out emptyOutValue);
                attributeEventHandler(this, new AcfOnlineAccessEventArgs(attributeName, clientEventData, emptyResult, 1, emptyOutValue, DateTime.UtcNow));
                return;
            }



            for (int i = 0; i < configSubordList.Count; i++)
            {

                int loopOffset = i;// for the clousure


                IAcfOnlineAccess acf4DiagAccess = GetAcfOnlineDiagAccess(configSubordList[i]);
                if (acf4DiagAccess == null)
                    continue; // for the case that the module has no OnlineManager


                //geht to all Modules asynchron
                acf4DiagAccess.AsyncGetAttribute(configSubordList[i].CoreObject, attributeName, delegate(object sender, AcfOnlineAccessEventArgsBase args)
                {

                    //store the result
                    arrOtherResults[loopOffset] = args.ErrorResult;
                    //only if the result is OK the value is not null
                    if (args.ErrorResult.ResultCode == OnlineErrorState.Ok)
                    {
                        arrOtherValue[loopOffset] = args.Result;
                    }
                    

                    // Each callback marks its own slot as ready. The callback that finds every
                    // flag set runs the merge and reports to the client.
                    arrWorkStateReady[loopOffset] = true;

                    // Array.TrueForAll checks all flags on every callback, so the merge uses the
                    // latest results of all modules, not only the module that just answered.
                    if (Array.TrueForAll<bool>(arrWorkStateReady, delegate(bool b) { return b; }))
                    {
                        object localOutValue;
                        OnlineAccessResult localReturnResult = Merge(attributeName, arrOtherResults, arrOtherValue, out localOutValue);

                        // A non-null merged value is forwarded only together with an Ok or
                        // Indeterminate result. A null value is always forwarded, carrying the
                        // result that the merge rule recorded.
                        if (localOutValue != null)
                        {
                            if (localReturnResult.ResultCode == OnlineErrorState.Ok ||
                                localReturnResult.ResultCode == OnlineErrorState.Indeterminate
                                )
                            {
                                attributeEventHandler(this, new AcfOnlineAccessEventArgs(attributeName, clientEventData, localReturnResult, 1 ,localOutValue, DateTime.UtcNow));
                            }
                        }
                        else
                        {
                            attributeEventHandler(this, new AcfOnlineAccessEventArgs(attributeName, clientEventData, localReturnResult, 1 ,localOutValue, DateTime.UtcNow));
                        }
                       
                    }

                }, clientEventData);


            }

        }

        #endregion

        #region IAcfOnlineAccess Members

        /// <summary>
        /// Synchronous variant: modules are queried one after another and their answers merged with
        /// Merge. value starts as a boxed 0 and is replaced by Merge's out value. If a module
        /// throws SdalException, it is traced and the default result is returned with value still
        /// 0.
        /// </summary>
        public OnlineAccessResult GetAttribute(ICoreObject onlineCore, string attributeName, out object value)
        {
            OnlineAccessResult returnResult = new OnlineAccessResult();
            value = 0;
            try
            {
                List<IConfigBase> assSubMod = GetAllOthersSubComposition();


                object[] arrValue = new object[assSubMod.Count];
                // Pre-fills the value slots so that a module skipped below still has a non-null
                // placeholder in its slot.
                Initial_Value(arrValue, assSubMod.Count);


                // Elements stay at the default OnlineAccessResult until a module answers, and
                // Merge reads a skipped slot by that default code.
                OnlineAccessResult[] arrResult = new OnlineAccessResult[assSubMod.Count];

                for (int i = 0; i < assSubMod.Count; i++)
                {


                    IAcfOnlineAccess acf4DiagAccess = GetAcfOnlineDiagAccess(assSubMod[i]);

                    if (acf4DiagAccess == null)
                        continue; // for the case that the module has no OnlineManager
                    else
                        arrResult[i] = acf4DiagAccess.GetAttribute(assSubMod[i].CoreObject, attributeName, out arrValue[i]);


                }


                // The out parameter is passed straight through, so value is whatever the merge
                // rule set, including null when a module failed.
                returnResult = Merge(attributeName, arrResult, arrValue, out value);

                if (value != null)
                {


                }

            }
            catch (SdalException)
            {
                TraceHelper.TraceError("GetAttribute", "Ambiguous implementations of IAcfOnlineAccess onlineCore: {0}", onlineCore.Id);  


            }
            return returnResult;
        }



     



        /// <summary>
        /// Picks the highest-priority code by AttributeHelper.OnlineErrorStatePriority and returns
        /// true when that code is Ok or Warning. Example: [Ok, Warning, Error] yields Error and
        /// false if Error ranks highest. An empty array keeps Ok and returns true.
        /// </summary>
        private bool MergeResultCode(OnlineAccessResult[] arrResultCode, out OnlineAccessResult outResult)
        {


            OnlineErrorState dummyResultCode = OnlineErrorState.Ok;
            outResult = new OnlineAccessResult();
            bool allStatesAvailable          = false;


            for (int i = 0; i < arrResultCode.Length; i++)
            {

                if (i == 0)//for the first the dummy is updatet
                {
                    dummyResultCode = arrResultCode[i].ResultCode;

                }
                else // foreach other a comparison between dummy and arrResultCode[i].ResultCode
                {
                    if (AttributeHelper.OnlineErrorStatePriority(dummyResultCode) < AttributeHelper.OnlineErrorStatePriority(arrResultCode[i].ResultCode))
                    {
                        dummyResultCode = arrResultCode[i].ResultCode;


                    }
                }


            }
            if (dummyResultCode == OnlineErrorState.Ok || dummyResultCode == OnlineErrorState.Warning)
            {
                allStatesAvailable = true;
            }
            else
            {
                allStatesAvailable = false;

            }


            // Only ResultCode is set on the returned struct. Its other members keep their default
            // values.
            outResult.ResultCode = dummyResultCode;
            return allStatesAvailable;


        }

        #endregion

        #region IAcfOnlineAccess Members

        /// <summary>
        /// Runs for every event of every module subscription created in GetNewCookie. It updates
        /// the module's slot, merges again across all modules and sends to the client only on a
        /// change.
        /// </summary>
        private void OnSubDiagCompoAttributeChanged(object sender, AcfOnlineAccessEventArgsBase args)
        {
            bool sendMessage                                 = false;
            // ClientEventData is the Ident given to the module's GetNewCookie, so Nr is the
            // module's slot and CookieKeepMe is the client subscription.
            Ident ident                                      = (Ident)args.ClientEventData;
            object mergedValue                 = null;
            OnlineAccessResult localReturnResult;


             OnlineAccessResult[] arrOtherResults;
             // No entry is present after EndGetAttribute or after a later online InitAcf. In that
             // case only the warning at the end is logged.
             m_SubDiagCompoAccesResults.TryGetValue(ident.CookieKeepMe, out arrOtherResults);
            if (arrOtherResults != null)
            {


                // The new result goes into its slot first, so the combined code below covers the
                // latest answer of every module.
                arrOtherResults[ident.Nr] = args.ErrorResult;

                //case one: for false codes the value is null
                if (MergeResultCode(arrOtherResults, out localReturnResult))
                {
                    //case two: for true only a single false compositions
                    object[] arrValues;
                    // Looked up with the same cookie key as the results array, so it exists
                    // whenever the results array does.
                    m_SubDiagCompoAccesValues.TryGetValue(ident.CookieKeepMe, out  arrValues);
                    if (arrOtherResults[ident.Nr].ResultCode == OnlineErrorState.Ok)
                    {
                         arrValues[ident.Nr] = args.Result;
                    }

                    // Merge sees every module's latest result and stored value, not just the
                    // module that changed.
                    OnlineAccessResult localReturnResult2  = Merge(ident.CookieKeepMe.AttributeName, m_SubDiagCompoAccesResults[ident.CookieKeepMe], m_SubDiagCompoAccesValues[ident.CookieKeepMe], out mergedValue);

                    // When the combined code is neither Ok nor Warning, this assignment is
                    // skipped, so localReturnResult keeps the worst code from MergeResultCode and
                    // mergedValue stays null.
                    localReturnResult = localReturnResult2;
                }



                // The first event per cookie always sends because the cache entry starts null.
                // After that, a send needs a change in code priority or in value. Example: cached
                // Ok with value X and a new merge of Ok with X sends nothing; a new Error sends
                // Error with a null value.
                if (m_CachedAccessResult[ident.CookieKeepMe].HasValue)
                {
                    if (AttributeHelper.OnlineErrorStatePriority(m_CachedAccessResult[ident.CookieKeepMe].Value.ResultCode) != AttributeHelper.OnlineErrorStatePriority(localReturnResult.ResultCode)
                    || !AttributeHelper.AttributesEqual(mergedValue, m_CachedAccesValue[ident.CookieKeepMe]))
                    {
                        sendMessage = true;
                    }
                    else
                    {
                        
                        sendMessage = false;
                        
                    }
                }
                else
                {

                    sendMessage = true;
                }

                if (sendMessage)
                {
                    // The cache is updated only when sending, so every later comparison is made
                    // against what the client last received.
                    m_CachedAccessResult[ident.CookieKeepMe] = localReturnResult;
                    m_CachedAccesValue[ident.CookieKeepMe] = mergedValue;

                    // Incremented only for notifications actually sent, so suppressed events do
                    // not advance the counter.
                    EventCounterManager.IncrementEventCounter(ref m_EventCounter);


                    // The event carries the cached copies just written, so the client sees exactly
                    // what later comparisons use.
                    ident.CookieKeepMe.Client_AttributeEventHandler.Invoke(this, new AcfOnlineAccessEventArgs(ident.CookieKeepMe.AttributeName,
                                                                                                                        ident.CookieKeepMe.ClientEventData,
                                                                                                                        m_CachedAccessResult[ident.CookieKeepMe].Value,
                                                                                                                        m_EventCounter,
                                                                                                                        m_CachedAccesValue[ident.CookieKeepMe],
                                                                                                                        DateTime.UtcNow));

                    TraceHelper.TraceInfo("OnSubDiagCompoAttributeChanged", "Send the message to client,AttributeName:{0}, ResultCode: {1}, value:{2}  ", ident.CookieKeepMe.AttributeName,m_CachedAccessResult[ident.CookieKeepMe].Value.ResultCode.ToString(),m_CachedAccesValue[ident.CookieKeepMe]!= null? m_CachedAccesValue[ident.CookieKeepMe].ToString():"");  

                }
                else
                {
                    TraceHelper.TraceInfo("OnSubDiagCompoAttributeChanged", "not Send the message to client,AttributeName:{0}, ResultCode: {1}, value:{2}  ", ident.CookieKeepMe.AttributeName,m_CachedAccessResult[ident.CookieKeepMe].Value.ResultCode.ToString(),m_CachedAccesValue[ident.CookieKeepMe]!= null? m_CachedAccesValue[ident.CookieKeepMe].ToString():"");  

                }



            }
            else
            {
                TraceHelper.TraceWarning("OnSubDiagCompoAttributeChanged", "Array von Compo Results is not there !!!  ");
                
             }


        }


        public void Invalidate(ICoreObject onlineCore, string attributeName)
        {
            throw new System.NotImplementedException("The method or operation is not implemented.");


        }
        #endregion



        #region IAcfOnlineAccess Members

        public OnlineAccessResult SetAttribute(ICoreObject onlineCore, string attributeName, object value)
        {
            OnlineAccessResult returnResult = new OnlineAccessResult();
            TraceHelper.TraceError("SetAttribute", "The method or operation is not implemented. {0}", attributeName);  

            return returnResult;

        }

        #endregion

        private AcfOnlineAccessEventArgs ConvertEventArguments(AttributeEventArgs attributeEventArgs)
        {


            AcfOnlineAccessEventArgs acfOnlineAccessEventArgs = new AcfOnlineAccessEventArgs
                                                                    (
                                                                     attributeEventArgs.AttributeName,
                                                                     attributeEventArgs.ClientObject,
                                                                     AcfHelper.ConvertResultCode(attributeEventArgs.Resultinfo),
                                                                     1,
																	 attributeEventArgs.Resultinfo.Resultcode == SdalResultcode.OK ? AttributeConverter.ConvertAttributeValue(attributeEventArgs.AttributeName, attributeEventArgs.Result) : null,	
                                                                     attributeEventArgs.Timestamp
                                                                    );
            return acfOnlineAccessEventArgs;
        }



        #region IAcfOnlineAccess Members
        /// <summary>
        /// Creates a client subscription that fans out to one module subscription per subordinate
        /// module. Each module subscription is tagged with an Ident holding its slot index and this
        /// cookie, so OnSubDiagCompoAttributeChanged can find the cookie's arrays. Requires the
        /// dictionaries from an online InitAcf. Reads start only with StartGetAttribute.
        /// </summary>
        public IAcfOnlineAccessCookie GetNewCookie(ICoreObject onlineCore, string attributeName, EventHandler<AcfOnlineAccessEventArgsBase> attributeEventHandler, object clientEventData)
        {
            List<IConfigBase> configSubordList = GetAllOthersSubComposition();

            // One delegate instance shared by every module subscription. Events are told apart
            // only through the Ident passed as client data.
            EventHandler<AcfOnlineAccessEventArgsBase> SubDiagCompoAttributeChangedEventHandler = OnSubDiagCompoAttributeChanged;


             

            DiagManagerOnlineCookie cookie = new DiagManagerOnlineCookie();



            cookie.State = AcfOnlineAccessCookieState.Created;
            cookie.AttributeName = attributeName;
            cookie.Client_AttributeEventHandler = attributeEventHandler;
            cookie.OnlineCore = onlineCore;
            cookie.ClientEventData = clientEventData;

             // All four entries are keyed by the new cookie and added before any module cookie
             // exists, so an early module event already finds its arrays. Adding the same cookie
             // twice would throw ArgumentException.
             m_SubDiagCompoAccesResults.Add(cookie, new OnlineAccessResult[configSubordList.Count]);
             m_SubDiagCompoAccesValues.Add(cookie, new Object[configSubordList.Count]);   
             // A null cache entry forces the first merged notification to be sent.
             m_CachedAccessResult.Add(cookie, null);
             m_CachedAccesValue.Add(cookie, null);

            try
            {  
            List<SubDiagCompoInfo> SubDiagCompoInfoList = new List<SubDiagCompoInfo>();
             for (int i = 0; i < configSubordList.Count; i++)
                {

                    Ident ident = new Ident();
                    // i indexes configSubordList, which also sizes the arrays, so a skipped module
                    // leaves its slot at the default value.
                    ident.Nr = i;
                    ident.CookieKeepMe = cookie;


                    SubDiagCompoInfo subDiagCompoInfo = new SubDiagCompoInfo();
                     subDiagCompoInfo.AcfOnlineAccess = GetAcfOnlineDiagAccess(configSubordList[i]);


                     if (subDiagCompoInfo.AcfOnlineAccess == null)
                         continue; // for the case that the module has no OnlineManager

                     // Module events are routed to OnSubDiagCompoAttributeChanged with the Ident
                     // as client data, not to the client's handler.
                     subDiagCompoInfo.AcfOnlineAccessCookie = subDiagCompoInfo.AcfOnlineAccess.GetNewCookie(configSubordList[i].CoreObject, attributeName, SubDiagCompoAttributeChangedEventHandler, ident);


                     SubDiagCompoInfoList.Add(subDiagCompoInfo);


                 }
             // Assigned only after the loop completes. If an SdalException interrupts the loop, it
             // goes to HandleException and the cookie is still returned without this list.
             cookie.SubDiagCompoInfoList = SubDiagCompoInfoList;


            }
            catch (SdalException e)
            {
                HandleException(e);
            }

            //The management of the cookie is outsourced to the client.

            return cookie;
        }

        /// <summary>
        /// Forwards the start to each module cookie in list order. The cookie must come from this
        /// class's GetNewCookie, otherwise the as-cast yields null and the next line throws
        /// NullReferenceException.
        /// </summary>
        public void StartGetAttribute(IAcfOnlineAccessCookie cookie)
        {
            DiagManagerOnlineCookie acfMgrCookie = cookie as DiagManagerOnlineCookie;
            acfMgrCookie.State = AcfOnlineAccessCookieState.NormalStartGetAttributeCalled;

            TraceHelper.TraceInfo("StartGetAttribute", "AttributeName {0}",acfMgrCookie.AttributeName);  
            try
            {
                for (int i = 0; i < acfMgrCookie.SubDiagCompoInfoList.Count; i++)
                    {
                    acfMgrCookie.SubDiagCompoInfoList[i].AcfOnlineAccess.StartGetAttribute(acfMgrCookie.SubDiagCompoInfoList[i].AcfOnlineAccessCookie);
                     }
			}
            catch (SdalException e)
            {
                HandleException(e);
            }
        }

        /// <summary>
        /// Ends every module subscription, then drops the cookie's four dictionary entries, so
        /// later module events for it only log a warning. If a module's EndGetAttribute throws
        /// SdalException, the loop stops and the removals are skipped, leaving the entries in
        /// place.
        /// </summary>
        public void EndGetAttribute(IAcfOnlineAccessCookie cookie)
        {
            DiagManagerOnlineCookie acfMgrCookie = cookie as DiagManagerOnlineCookie;
            acfMgrCookie.State = AcfOnlineAccessCookieState.Disposed;
            TraceHelper.TraceInfo("EndGetAttribute", "AttributeName {0}", acfMgrCookie.AttributeName);  
            try
            {
                for (int i = 0; i < acfMgrCookie.SubDiagCompoInfoList.Count; i++)
                    {
                    acfMgrCookie.SubDiagCompoInfoList[i].AcfOnlineAccess.EndGetAttribute(acfMgrCookie.SubDiagCompoInfoList[i].AcfOnlineAccessCookie);
                     }
                     // Removal happens after the module subscriptions have ended, so an event
                     // arriving during the loop still finds its arrays.
                     m_CachedAccesValue.Remove(acfMgrCookie);
                     m_CachedAccessResult.Remove(acfMgrCookie);
                     m_SubDiagCompoAccesResults.Remove(acfMgrCookie);
                     m_SubDiagCompoAccesValues.Remove(acfMgrCookie);
                 }
            catch (SdalException e)
            {
                HandleException(e);
            }
        }
        #endregion

        #region IAcfOnlineAccess Members

        public OnlineAccessResult GetDatasetSync(ICoreObject onlineCore, int dataRecordId, out byte[] dataset)
        {
            throw new NotImplementedException("This method is not implemented yet.");

        }

        public OnlineAccessResult GetDatasetSync(ICoreObject onlineCore, int dataRecordId, int datasetLength, out byte[] dataset)
        {
            throw new NotImplementedException("This method is not implemented yet.");
        }

        public OnlineAccessResult SetDataset(ICoreObject onlineCore, int dataRecordId, byte[] dataset)
        {
            throw new NotImplementedException("This method is not implemented yet.");
        }

        public void AsyncGetDataset(ICoreObject onlineCore, int dataRecordId, EventHandler<AcfOnlineDatasetAccessEventArgsBase> datasetEventHandler, object clientEventData)
        {
            throw new NotImplementedException("This method is not implemented yet.");
        }

        public void AsyncGetDataset(ICoreObject onlineCore, int dataRecordId, uint datasetLength, EventHandler<AcfOnlineDatasetAccessEventArgsBase> datasetEventHandler, object clientEventData)
        {
            throw new NotImplementedException("This method is not implemented yet.");
        }

        public IAcfOnlineAccessCookie GetNewCookie(ICoreObject onlineCore, int dataRecordId, EventHandler<AcfOnlineDatasetAccessEventArgsBase> datasetEventHandler, object clientEventData)
        {
            throw new NotImplementedException("This method is not implemented yet.");
        }

        public IAcfOnlineAccessCookie GetNewCookie(ICoreObject onlineCore, int dataRecordId, uint datasetLength, EventHandler<AcfOnlineDatasetAccessEventArgsBase> datasetEventHandler, object clientEventData)
        {
            throw new NotImplementedException("This method is not implemented yet.");
        }

        public void StartGetDataset(IAcfOnlineAccessCookie cookie)
        {
            throw new NotImplementedException("This method is not implemented yet.");
        }

        public void EndGetDataset(IAcfOnlineAccessCookie cookie)
        {
            throw new NotImplementedException("This method is not implemented yet.");
        }


        #endregion

       

        #region IAcfOnlineAccess Members


        public void Init_CallsSequencingServiceWorking()
        {
            if (m_WorkingContext != null)
            {

            }


        }

        /// <summary>
        /// Relays a sequence open to each module in m_SubConfigBasesList, passing this instance as
        /// sender and new event args aimed at that module's core object. The provider of every
        /// listed module must be an AcfSdal, or the as-cast yields null and the call throws
        /// NullReferenceException.
        /// </summary>
        private void OnlineSequence_Open(object sender, OnlineSequenceStateChangeEventArgs args)
        {
            if (sender == null) throw new ArgumentNullException("sender");
            if (args == null) throw new ArgumentNullException("args");

            // Only a non-null online target triggers the relay. Which target arrived does not
            // select modules; the whole list is always relayed to.
            ICoreObject onlineObject = args.OnlineTarget;

            if (onlineObject != null)
            {

                List<IConfigBase> configSubordList = m_SubConfigBasesList;

                for (int i = 0; i < configSubordList.Count; i++)
                {

                    AcfSdal acfSdal = GetAcfOnlineDiagAccess(configSubordList[i]) as AcfSdal;

                    OnlineSequenceStateChangeEventArgs onlineSequencestateChangeEventArgs = new OnlineSequenceStateChangeEventArgs(configSubordList[i].CoreObject);
                    acfSdal.OnlineSequence_Open(this, onlineSequencestateChangeEventArgs);

                }

            }
        }
        /// <summary>
        /// Mirror of OnlineSequence_Open for closing, with the same argument checks and the same
        /// requirement that each listed module's provider is an AcfSdal.
        /// </summary>
        public void OnlineSequence_Close(object sender, OnlineSequenceStateChangeEventArgs args)
        {
            if (sender == null) throw new ArgumentNullException("sender");
            if (args == null) throw new ArgumentNullException("args");

            ICoreObject onlineObject = args.OnlineTarget;

            if (onlineObject != null)
            {

                List<IConfigBase> configSubordList = m_SubConfigBasesList;

                AcfSdal acfSdal;

                for (int i = 0; i < configSubordList.Count; i++)
                {

                    acfSdal = GetAcfOnlineDiagAccess(configSubordList[i]) as AcfSdal;
                    OnlineSequenceStateChangeEventArgs onlineSequencestateChangeEventArgs = new OnlineSequenceStateChangeEventArgs(configSubordList[i].CoreObject);

                    acfSdal.OnlineSequence_Close(this, onlineSequencestateChangeEventArgs);
                }



            }
        }

        
        #endregion

        private static OwnState ConvertValue(object value)
        {

            switch ((int)value)
            {


                case  (int)DiagStateValue.Undefined:
                    {
                        return OwnState.Ok;
                    }


                case  (int)DiagStateValue.Ok:
                    {
                        return OwnState.MaintenanceDemanded;
                    }
                case  (int)DiagStateValue.NotOk:
                    {
                        return OwnState.NotOk;
                    }
                case  (int)DiagStateValue.FaultInSubordinated:
                    {
                        return OwnState.MaintenanceRequired;
                    }
                case  (int)DiagStateValue.FaultOk:
                    {
                        return OwnState.Special;
                    }

                case  (int)DiagStateValue.FaultNotOk:
                    {
                        return OwnState.NotAnalysed;
                    }
                default:
                    {
                        
                        return OwnState.NotAnalysed;
                    }

            }

        }

        #region IAcfOnlineAccess Members
        public void AsyncGetPeripheralData(ICoreObject onlineCore, EventHandler<AcfOnlineDatasetAccessEventArgsBase> datasetEventHandler, object clientEventData)
        {
            throw new NotImplementedException("This method is not implemented yet.");
        }

        public void AsyncGetPeripheralData(ICoreObject onlineCore, uint datasetLength, EventHandler<AcfOnlineDatasetAccessEventArgsBase> datasetEventHandler, object clientEventData)
        {
            throw new NotImplementedException("This method is not implemented yet.");
        }
        #endregion

        #region IAcfOnlineAccess Members

        public IAcfOnlineAccessCookie GetNewCookie(ICoreObject onlineCore, EventHandler<AcfOnlineDatasetAccessEventArgsBase> datasetEventHandler, object clientEventData)
        {
            throw new NotImplementedException("This method is not implemented yet.");
        }

        public IAcfOnlineAccessCookie GetNewCookie(ICoreObject onlineCore, uint datasetLength, EventHandler<AcfOnlineDatasetAccessEventArgsBase> datasetEventHandler, object clientEventData)
        {
            throw new NotImplementedException("This method is not implemented yet.");
        }

        public OnlineAccessResult GetPeripheralDataSync(ICoreObject onlineCore, out byte[] dataset)
        {
            throw new NotImplementedException("This method is not implemented yet.");
        }

        public OnlineAccessResult GetPeripheralDataSync(ICoreObject onlineCore, uint datasetLength, out byte[] dataset)
        {
            throw new NotImplementedException("This method is not implemented yet.");
        }

        public OnlineAccessResult SetPeripheralData(ICoreObject onlineCore, byte[] dataset)
        {
            throw new NotImplementedException("This method is not implemented yet.");
        }

        public OnlineAccessResult SetPeripheralData(ICoreObject onlineCore, uint addressOffset, byte[] dataset)
        {
            throw new NotImplementedException("This method is not implemented yet.");
        }

        public void StartGetPeripheralData(IAcfOnlineAccessCookie cookie)
        {
            throw new NotImplementedException("This method is not implemented yet.");
        }

        public void EndGetPeripheralData(IAcfOnlineAccessCookie cookie)
        {
            throw new NotImplementedException("This method is not implemented yet.");
        }

        #endregion


        #region IAcfOnlineAccess Members


        public OnlineAccessResult GetDatasetSync(ICoreObject onlineCore, int dataRecordId, uint datasetLength, out byte[] dataset)
        {
            throw new NotImplementedException("This method is not implemented yet.");
        }

        #endregion
    }
}
