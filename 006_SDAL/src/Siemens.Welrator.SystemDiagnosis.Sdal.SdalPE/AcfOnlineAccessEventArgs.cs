/*
 * Holds the outcome of one attribute read for event subscribers: attribute name, client data,
 * status, counter, value and timestamp. All values are set once by the internal constructor and
 * exposed read-only. The value is guarded by the status, so callers check ErrorResult before
 * reading Result.
 */
using System;
using Siemens.Automation.DomainServices.Diagnosis;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.OnlineAccess.OnlineInterface.Connection;
using Siemens.Welrator.HwConfiguration.Basics.Acf.FrameSegments.OnlineAccess;
using Siemens.Welrator.HwConfiguration.Diagnostic.Online;

namespace Siemens.Welrator.SystemDiagnosis.Sdal.SdalPE
{
    public class AcfOnlineAccessEventArgs : AcfOnlineAccessEventArgsBase
    {
		private string m_AttributeName;
		private object m_ClientEventData;
		private OnlineAccessResult m_ErrorResult;
		private int m_EventCounter;
		private object m_Result;
		private DateTime m_Timestamp;

		public override string AttributeName
		{
			get { return m_AttributeName; }
		}

		public override object ClientEventData
		{
			get { return m_ClientEventData; }
		}

		public override OnlineAccessResult ErrorResult
		{
			get { return m_ErrorResult; }
		}

		public override int EventCounter
		{
			get { return m_EventCounter; }
		}

		/// <summary>
		/// Throws InvalidOperationException whenever ErrorResult.ResultCode is anything other than
		/// Good, so the stored value can only be read after a successful access.
		/// </summary>
		public override object Result
		{
			get
			{
				if (m_ErrorResult.ResultCode != Siemens.Automation.DomainServices.OnlineErrorState.Good)
					throw new InvalidOperationException("Property Result must not be accessed when ErrorResult.ResultCode is other than OnlineErrorState.Good.");

				return (m_Result);
			}
		}

		public override DateTime Timestamp
		{
			get { return m_Timestamp; }
		}

		/// <summary>
		/// Stores the arguments unchanged; no argument is checked here, so the Result guard relies
		/// on errorResultInfo.
		/// </summary>
		internal AcfOnlineAccessEventArgs(string attributeName, object clientEventData, OnlineAccessResult errorResultInfo, int eventCounter, object result, DateTime timeStamp)
		{
			m_AttributeName = attributeName;
			m_ClientEventData = clientEventData;
			m_ErrorResult = errorResultInfo;
			m_EventCounter = eventCounter;
			m_Result = result;
			m_Timestamp = timeStamp;
		}
    }
}
