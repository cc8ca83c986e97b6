using System;
using System.Collections.Generic;
using System.Diagnostics;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.HwConfiguration.Diagnostic.Online;
using Siemens.Welrator.Hwcn.Itf;
using Siemens.Welrator.SystemDiagnosis.Sdal.SdalCore;

namespace Siemens.Welrator.SystemDiagnosis.Sdal.SdalPE
{
    /// <summary>
    /// Couples a number with a cookie; holding the reference keeps that cookie reachable for as
    /// long as the Ident is.
    /// </summary>
    internal class Ident
    {
        public int Nr { get; set; }
        public DiagManagerOnlineCookie CookieKeepMe { get; set; }
    }
    
    /// <summary>
    /// Plain state holder for one online attribute access. It keeps the attribute name, online
    /// object, client handler, state, sub-component list and client data. It has no logic of its
    /// own, and every setter stores the given reference without validation or copying.
    /// </summary>
    internal class DiagManagerOnlineCookie : IAcfOnlineAccessCookie
    {
        private string m_AttributeName;
        private ICoreObject m_OnlineCore;
        private EventHandler<AcfOnlineAccessEventArgsBase> m_attributeEventHandler;
        /// <summary>
        /// Being an internal field, the state can be changed inside this assembly without going
        /// through the State property.
        /// </summary>
        internal AcfOnlineAccessCookieState m_State;
        private List<SubDiagCompoInfo> m_SubDiagCompoInfoList;
        private object m_ClientEventData;

        #region Implementation of IAcfOnlineAccessCookie

        public string AttributeName
        {
            [DebuggerStepThrough]
            get
            {
                return m_AttributeName;
            }
            // Only code in this assembly can set the name; consumers of the interface can only
            // read it.
            internal set
            {
                m_AttributeName = value;
            }
        }


        public ICoreObject OnlineCore
        {
            [DebuggerStepThrough]
            get
            {
                return m_OnlineCore;
            }
            set
            {
                this.m_OnlineCore = value;
            }
        }

        /// <summary>
        /// This class never invokes the handler; it only keeps it for others.
        /// </summary>
        public EventHandler<AcfOnlineAccessEventArgsBase> Client_AttributeEventHandler
        {
            [DebuggerStepThrough]
            get
            {
                return m_attributeEventHandler;
            }
            set
            {
                m_attributeEventHandler = value;
            }
        }

        internal AcfOnlineAccessCookieState State
        {
            [DebuggerStepThrough]
            get
            {
                return m_State;
            }
            set
            {
                m_State = value;
            }
        }

        public List<SubDiagCompoInfo> SubDiagCompoInfoList
        {
            [DebuggerStepThrough]
            get
            {
                return m_SubDiagCompoInfoList;
            }
            // The list reference is stored as given, so the cookie and the caller share one list,
            // and null is accepted.
            set
            {
                m_SubDiagCompoInfoList = value;
            }
        }

        public object ClientEventData
        {
            [DebuggerStepThrough]
            get {
                return this.m_ClientEventData;
            }
            set {
                this.m_ClientEventData = value;
            }
        }

        #endregion

    }
    /// <summary>
    /// Pairs an online access object with a cookie; both stay null until set.
    /// </summary>
    internal class SubDiagCompoInfo {

        
        IAcfOnlineAccess m_AcfOnlineAccess;
        IAcfOnlineAccessCookie m_AcfOnlineAccessCookie;
        
        public IAcfOnlineAccess AcfOnlineAccess {
            [DebuggerStepThrough]
            get
            {
                return m_AcfOnlineAccess;
            }
            set {
                m_AcfOnlineAccess = value;
            }
        }
        public IAcfOnlineAccessCookie AcfOnlineAccessCookie {
            [DebuggerStepThrough]
            get
            {
                return m_AcfOnlineAccessCookie;
            }
            set {
                m_AcfOnlineAccessCookie = value;
            }
        }
        
        public SubDiagCompoInfo() { }
    }
}
