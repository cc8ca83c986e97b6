/*
 * Translates SDAL result information into OnlineAccessResult values and links online-state changes
 * of one target to a running "DiagOwnState" attribute read. RegisterForOnlineStateChanged returns
 * the handler it builds, and that same handler must later be passed to
 * UnregisterForOnlineStateChanged. The handler keeps its cookie in a captured variable, so each
 * registration tracks its own read. Unregistering first sends a synthetic lost-state event through
 * the handler, which ends any active read, and only then unsubscribes it.
 */
using System;
using Siemens.Automation.DomainServices;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.HwConfiguration.Diagnostic.Online;

namespace Siemens.Welrator.SystemDiagnosis.Sdal.SdalPE
{
    static public class AcfHelper
    {
        /// <summary>
        /// Maps the result code first and then the value origin. Example: GOOD with FROM_DEVICE
        /// gives Good and FromDevice, and the input ErrorServiceId and ErrorId are copied through.
        /// Any code or origin not listed throws SdalException.
        /// </summary>
        static public OnlineAccessResult ConvertResultCode(SdalResultinfo inResultInfo)
        {
            OnlineAccessResult retVal = new OnlineAccessResult();
            switch (inResultInfo.Resultcode)
            {
                case SdalResultcode.SDAL_RESULTCODE_GOOD:
                    retVal.ResultCode = OnlineErrorState.Good;
                    break;

                case SdalResultcode.SDAL_RESULTCODE_PARAM_ERROR:
                    retVal.ResultCode = OnlineErrorState.InvalidParameter;
                    break;

                case SdalResultcode.SDAL_RESULTCODE_PROTOCOL_ERROR:
                    retVal.ResultCode = OnlineErrorState.ProtocolError;
                    break;

                case SdalResultcode.SDAL_RESULTCODE_REMOTE_ERROR:
                    retVal.ResultCode = OnlineErrorState.RemoteError;
                    break;

                case SdalResultcode.SDAL_RESULTCODE_SIZE_ERROR:
                    retVal.ResultCode = OnlineErrorState.SizeError;
                    break;

                case SdalResultcode.SDAL_RESULTCODE_BUSY_ERROR:
                    retVal.ResultCode = OnlineErrorState.DeviceBusy;
                    break;

                case SdalResultcode.SDAL_RESULTCODE_RESOURCE_ERROR:
                    retVal.ResultCode = OnlineErrorState.OutOfResources;
                    break;

                // Both REMOTE_ERROR and COMMUNICATION_ERROR become RemoteError. This case returns
                // early with fixed service and error numbers and NonSpecific quality, so the
                // input's origin, ErrorServiceId and ErrorId are ignored.
                case SdalResultcode.SDAL_RESULTCODE_COMMUNICATION_ERROR:
                    retVal.ResultCode = OnlineErrorState.RemoteError;
                    retVal.ErrorServiceID = 0x0208;
                    retVal.ErrorCode = 5;
                    retVal.QualityCode = AttributeOrigin.NonSpecific;
                    return retVal;

                default:
                    throw new SdalException("Unhandled Conversion");
            }

            switch (inResultInfo.ValueOrigin)
            {
                case SdalValueOrigin.SDAL_VALUE_ORIGIN_FROM_DEVICE:
                    retVal.QualityCode = AttributeOrigin.FromDevice;
                    break;

                case SdalValueOrigin.SDAL_VALUE_ORIGIN_CONSTANT:
                    retVal.QualityCode = AttributeOrigin.Constant;
                    break;

                case SdalValueOrigin.SDAL_VALUE_ORIGIN_DEFAULT:
                    retVal.QualityCode = AttributeOrigin.Default;
                    break;

                case SdalValueOrigin.SDAL_VALUE_ORIGIN_UNSPECIFIC:
                    retVal.QualityCode = AttributeOrigin.NonSpecific;
                    break;

                default:
                    throw new SdalException("Unhandled Conversion");
            }

            // Reached only for codes other than COMMUNICATION_ERROR, so the service and error ids
            // come from the input.
            retVal.ErrorServiceID = inResultInfo.ErrorServiceId;
            retVal.ErrorCode = inResultInfo.ErrorId;
            return retVal;
        }


        /// <summary>
        /// Builds a handler that starts the read when the target comes online and ends it when the
        /// target is really lost. If onlineService is null the handler is returned but never
        /// subscribed.
        /// </summary>
        static public EventHandler<OnlineStateChangedEventArgs> RegisterForOnlineStateChanged(IAcfOnlineAccess acfOnlineAccess, ICoreObject target, IOnlineService onlineService)
        {
            // Shared by every call of the handler below; non-null means a read is running.
            IAcfOnlineAccessCookie cookie = null;
            var eventHandler = new EventHandler<OnlineStateChangedEventArgs>
            (
                (sender, e) => 
                {
                    // Events for other targets are ignored.
                    if (null != e.OnlineTarget && e.OnlineTarget == target)
                    {
                        if (e.StateTransition == OnlineStateTransition.TargetOnlineGood)
                        {
                            // Prevents a second read from starting if TargetOnlineGood arrives
                            // again while one is already active.
                            if (null == cookie)
                            {
                                // The callback is empty, so updates for this attribute are
                                // discarded.
                                cookie = acfOnlineAccess.GetNewCookie(target, "DiagOwnState", (sender2, acfOnlineAccessEventArgs) => { }, null);
                                acfOnlineAccess.StartGetAttribute(cookie);
                            }
                        }

                        if (e.StateTransition == OnlineStateTransition.TargetOnlineReallyLost)
                        {
                            if (null != cookie)
                            {
                                acfOnlineAccess.EndGetAttribute(cookie);
                                // Reset so that a later TargetOnlineGood starts a new read.
                                cookie = null;
                            }
                        }
                    }
                }
            );

            if (null != onlineService)
            {
                onlineService.OnlineStateChanged += eventHandler;
            }

            return eventHandler;
        }

        static public void UnregisterForOnlineStateChanged(EventHandler<OnlineStateChangedEventArgs> eventHandler, ICoreObject target, IOnlineService onlineService)
        {
            // Fires TargetOnlineReallyLost for the target first so that any running read is ended
            // even when onlineService is null.
            eventHandler(null, new OnlineStateChangedEventArgs(OnlineStateTransition.TargetOnlineReallyLost, target));
            if (null != onlineService)
            {
                onlineService.OnlineStateChanged -= eventHandler;
            }
        }
    }
}
