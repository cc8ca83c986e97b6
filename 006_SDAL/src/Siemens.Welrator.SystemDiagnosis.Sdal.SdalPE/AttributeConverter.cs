/*
 * Translates diagnostic attribute values in both directions between the domain model's online
 * enums and the system-diagnosis enums. The public OnlineDiagnosticState and OnlineCompareState
 * converters turn online values into OwnState and CompareState. ConvertAttributeValue works the
 * other way: it switches on an attribute name and hands the value to a private converter that
 * produces the online form of own states, compare states, operating states, protection levels, key
 * switches and component details. Text-id lists are packed into big-endian byte blocks whose
 * header is first written as zeros and patched once the item count is known. The class holds no
 * state, so calls can come in any order.
 */
using System;
using System.IO;
using Siemens.Automation.DomainModel;
using Siemens.Welrator.SystemDiagnosis.Basics;
using Siemens.Automation.DomainModel.ReadModel;
using Siemens.Automation.StatusAndErrorReporting;
using Siemens.Welrator.HwConfiguration.BusinessLogic.Constants.AttributeValues;

namespace Siemens.Welrator.SystemDiagnosis.Sdal.SdalPE
{
    public static class AttributeConverter
    {
        /// <summary>
        /// The value is unboxed as OnlineDiagnosticState, so a box of an unrelated type throws
        /// InvalidCastException and null throws NullReferenceException; neither is caught here.
        /// FaultyModulePackage and FaultyPlug both become ErrorActive, so the mapping cannot be
        /// reversed exactly: ConvertOwnState sends ErrorActive back to FaultyPlug.
        /// </summary>
        public static OwnState ConvertAtributeOnlineDiagnostic2Ownstate(object onlineStateValue)
        {
            switch ((OnlineDiagnosticState)onlineStateValue)
            {
                case OnlineDiagnosticState.Ok:
                    return OwnState.Ok;
                case OnlineDiagnosticState.NoModuleDiagnosticInformationAvailable:
                    return OwnState.Undefined;
                case OnlineDiagnosticState.FaultyModulePackage:
                    return OwnState.ErrorActive;
                case OnlineDiagnosticState.DisabledModule:
                    return OwnState.Error;
                case OnlineDiagnosticState.FaultyModule:
                    return OwnState.Defect;
                case OnlineDiagnosticState.DiagnosableModule:
                    return OwnState.PredictiveError;
                case OnlineDiagnosticState.FaultyPlug:
                    return OwnState.ErrorActive;
                case OnlineDiagnosticState.NoModule:
                    return OwnState.NoModule;
                // Any state not listed, including Unknown, counts as Error.
                default:
                    return OwnState.Error;
            }
        }

        /// <summary>
        /// Gives the same mapping as ConvertAtributeOnlineDiagnostic2Ownstate, case for case. A
        /// change to the mapping has to be made in each of the three copies separately.
        /// </summary>
        public static OwnState ConvertAtributeOnlineDiagnostic2SubordinateState(object onlineStateValue)
        {
            switch ((OnlineDiagnosticState)onlineStateValue)
            {
                case OnlineDiagnosticState.Ok:
                    return OwnState.Ok;
                case OnlineDiagnosticState.NoModuleDiagnosticInformationAvailable:
                    return OwnState.Undefined;
                case OnlineDiagnosticState.FaultyModulePackage:
                    return OwnState.ErrorActive;
                case OnlineDiagnosticState.DisabledModule:
                    return OwnState.Error;
                case OnlineDiagnosticState.FaultyModule:
                    return OwnState.Defect;
                case OnlineDiagnosticState.DiagnosableModule:
                    return OwnState.PredictiveError;
                case OnlineDiagnosticState.FaultyPlug:
                    return OwnState.ErrorActive;
                case OnlineDiagnosticState.NoModule:
                    return OwnState.NoModule;
                default:
                    return OwnState.Error;
            }
        }

        /// <summary>
        /// A third copy of the same mapping; for example, FaultyModule gives Defect here just as in
        /// the other two.
        /// </summary>
        public static OwnState ConvertAtributeOnlineDiagnostic2SubordinateCompareState(object onlineStateValue)
        {
            switch ((OnlineDiagnosticState)onlineStateValue)
            {
                case OnlineDiagnosticState.Ok:
                    return OwnState.Ok;
                case OnlineDiagnosticState.NoModuleDiagnosticInformationAvailable:
                    return OwnState.Undefined;
                case OnlineDiagnosticState.FaultyModulePackage:
                    return OwnState.ErrorActive;
                case OnlineDiagnosticState.DisabledModule:
                    return OwnState.Error;
                case OnlineDiagnosticState.FaultyModule:
                    return OwnState.Defect;
                case OnlineDiagnosticState.DiagnosableModule:
                    return OwnState.PredictiveError;
                case OnlineDiagnosticState.FaultyPlug:
                    return OwnState.ErrorActive;
                case OnlineDiagnosticState.NoModule:
                    return OwnState.NoModule;
                default:
                    return OwnState.Error;
            }
        }

        /// <summary>
        /// Several online results fold into one value. NotREsponding, MissingConfiguration and
        /// NotPossible all give ModuleNotResponding, and NotInHardWare, NotInOffLine and Unknown
        /// all give Undefined. ConvertCompareState maps back, so ModuleNotResponding returns as
        /// MissingConfiguration.
        /// </summary>
        public static CompareState ConvertAtributeOnlineCompareState2CompareState(object onlineStateValue)
        {

            switch ((OnlineCompareState)onlineStateValue)
            {
                case OnlineCompareState.NotREsponding:
                    return CompareState.ModuleNotResponding;
                case OnlineCompareState.EqualToOffline:
                    return CompareState.MatchOfflineType;
                case OnlineCompareState.NotInHardWare:
                    return CompareState.Undefined;
                case OnlineCompareState.UnequalToOffline:
                    return CompareState.NoMatch;
                case OnlineCompareState.MissingConfiguration:
                    return CompareState.ModuleNotResponding;
                case OnlineCompareState.RestrictedToOffline:
                    return CompareState.NotConfigured;
                case OnlineCompareState.NotPossible:
                    return CompareState.ModuleNotResponding;
                case OnlineCompareState.PartnerPortNotFree:
                    return CompareState.PartnerPortNotFree;
                case OnlineCompareState.EqualToReference:
                    return CompareState.MatchReferenceType;
                case OnlineCompareState.UnequalToReference:
                    // UnequalToReference becomes ModuleNotPossible and RestrictedToReference
                    // becomes NoModule; ConvertCompareState reverses both pairs exactly.
                    return CompareState.ModuleNotPossible;
                case OnlineCompareState.RestrictedToReference:
                    return CompareState.NoModule;
                case OnlineCompareState.NotInOffLine:
                    return CompareState.Undefined;
                case OnlineCompareState.Unknown:
                    return CompareState.Undefined;
                default:
                    return CompareState.Undefined;
            }
        }


        /// <summary>
        /// Picks the converter by exact, case-sensitive attribute name; a name not listed returns
        /// the value unchanged. Each case casts the object to the type its converter expects, and
        /// an InvalidCastException from a mismatch is wrapped in an SdalException, traced and
        /// rethrown. A null value for a listed name fails on unboxing with NullReferenceException,
        /// which the catch does not handle. Example: ("OwnState", OwnState.Defect) returns
        /// OnlineDiagnosticState.FaultyModule boxed as object.
        /// </summary>
        public static object ConvertAttributeValue(string attributeName, object attributeValue)
        {
            object internalValue = null;
            try
            {
                switch (attributeName)
                {
                    // Both protection attributes expect a boxed int from 0 to 4; any other number
                    // gives NotDefined.
                    case "ActualProtection":
                        internalValue = ConvertProtection((int)attributeValue);
                        break;
                    case "CompareState":
                    case "OwnCompareState":
                    case "DiagSummaryCompareState":
                    case "DiagSubordinateCompareState":
                    case "SubordinateCompareState":
                        // All five compare-state names share one CompareState to
                        // OnlineCompareState conversion.
                        internalValue = ConvertCompareState((CompareState)attributeValue);
                        break;
                    case "DiagSubordinateState":
                    case "DiagOwnState":
                    case "OwnState":
                    case "DiagSummaryState":
                        // All four state names share the OwnState to OnlineDiagnosticState
                        // conversion.
                        internalValue = ConvertOwnState((OwnState)attributeValue);
                        break;
                    case "DiagComponentStateDetail":
                        // The raw object is passed on and unboxed inside
                        // ConvertComponentStateDetail, so its cast failure is still caught by this
                        // try.
                        internalValue = ConvertComponentStateDetail(attributeValue);
                        break;
                    case "KeySwitch":
                        internalValue = ConvertKeySwitch((int)attributeValue);
                        break;
                    case "PreviousOperatingMode":
                    case "OperatingMode":
                        // Current and previous operating mode are reduced in the same way.
                        internalValue = ConvertOperatingMode((OperatingState)attributeValue);
                        break;
                    case "ParameterizedProtection":
                        internalValue = ConvertProtection((int)attributeValue);
                        break;
                    default:
                        internalValue = attributeValue;
                        break;
                }
            }
            catch (System.InvalidCastException e)
            {
                // The cast failure is kept as the inner exception, and the message names the
                // attribute whose value did not match.
                SdalException sdalException = new SdalException("Invalid cast while converting value of attribute " + attributeName, e, 523, 1);
                TraceHelper.Throwing("ConvertAttributeValue", sdalException);
                throw sdalException;
            }
            return internalValue;
        }

        /// <summary>
        /// Online and system-diagnosis attribute names are the same, so the name is returned as
        /// given: "OwnState" stays "OwnState", which is also the spelling ConvertAttributeValue
        /// switches on.
        /// </summary>
        public static string ConvertToInternalName(string attributeNameUsedOnline)
        {
            return attributeNameUsedOnline;
        }

        /// <summary>
        /// Also an identity: the name comes back unchanged, null included.
        /// </summary>
        public static string ConvertToExternalName(string attributeNameUsedInSystemDiagnostics)
        {
            return attributeNameUsedInSystemDiagnostics;
        }

        /// <summary>
        /// Folds the controller operating states into a few coarse modes. Every RUN variant becomes
        /// Run; INIT and both restarts become Startup; Stop, STOPST, NotLoaded and Ready become
        /// Stop. FAULT and any state not listed give NotDefined, while Undefined stays Undefined.
        /// For example, RUN_RED_SP gives Run.
        /// </summary>
        private static OnlineOperatingMode ConvertOperatingMode(OperatingState attributeValue)
        {
            OnlineOperatingMode operatingMode = OnlineOperatingMode.Undefined;
            switch (attributeValue)
            {
                case OperatingState.Undefined:
                    operatingMode = OnlineOperatingMode.Undefined;
                    break;
                case OperatingState.Run:
                    operatingMode = OnlineOperatingMode.Run;
                    break;
                case OperatingState.RUNP:
                    operatingMode = OnlineOperatingMode.Run;
                    break;
                case OperatingState.RUN_RED:
                    operatingMode = OnlineOperatingMode.Run;
                    break;
                case OperatingState.RUN_RED_P:
                    operatingMode = OnlineOperatingMode.Run;
                    break;
                case OperatingState.RUN_SYNC:
                    operatingMode = OnlineOperatingMode.Run;
                    break;
                case OperatingState.Startup:
                    operatingMode = OnlineOperatingMode.Startup;
                    break;
                case OperatingState.Stop:
                    operatingMode = OnlineOperatingMode.Stop;
                    break;
                case OperatingState.STOPST:
                    operatingMode = OnlineOperatingMode.Stop;
                    break;
                case OperatingState.HOLD:
                    operatingMode = OnlineOperatingMode.Hold;
                    break;
                case OperatingState.WarmRestart:
                    operatingMode = OnlineOperatingMode.Startup;
                    break;
                case OperatingState.ColdRestart:
                    operatingMode = OnlineOperatingMode.Startup;
                    break;
                case OperatingState.DEFECT:
                    operatingMode = OnlineOperatingMode.Defect;
                    break;
                case OperatingState.INIT:
                    operatingMode = OnlineOperatingMode.Startup;
                    break;
                case OperatingState.FAULT:
                    operatingMode = OnlineOperatingMode.NotDefined;
                    break;
                case OperatingState.NotLoaded:
                    operatingMode = OnlineOperatingMode.Stop;
                    break;
                case OperatingState.RUN_RED_PC:
                    operatingMode = OnlineOperatingMode.Run;
                    break;
                case OperatingState.Ready:
                    operatingMode = OnlineOperatingMode.Stop;
                    break;
                case OperatingState.RUN_RED_DIAG:
                    operatingMode = OnlineOperatingMode.Run;
                    break;
                case OperatingState.RUN_RED_SP:
                    operatingMode = OnlineOperatingMode.Run;
                    break;
                default:
                    operatingMode = OnlineOperatingMode.NotDefined;
                    break;
            }
            return operatingMode;
        }

        /// <summary>
        /// Each named CompareState has its own target, so a value made by
        /// ConvertAtributeOnlineCompareState2CompareState maps back to one of its sources. The
        /// three online values folded into ModuleNotResponding come back as MissingConfiguration,
        /// and the three folded into Undefined come back as Unknown. A CompareState that is not
        /// named keeps the initial Unknown.
        /// </summary>
        private static OnlineCompareState ConvertCompareState(CompareState attributeValue)
        {
            OnlineCompareState compareState = OnlineCompareState.Unknown;
            switch (attributeValue)
            {
                case CompareState.MatchOfflineType:
                    compareState = OnlineCompareState.EqualToOffline;
                    break;
                case CompareState.NoMatch:
                    compareState = OnlineCompareState.UnequalToOffline;
                    break;
                case CompareState.ModuleNotResponding:
                    compareState = OnlineCompareState.MissingConfiguration;
                    break;
                case CompareState.NotConfigured:
                    compareState = OnlineCompareState.RestrictedToOffline;
                    break;
                case CompareState.PartnerPortNotFree:
                    compareState = OnlineCompareState.PartnerPortNotFree;
                    break;
                case CompareState.MatchReferenceType:
                    compareState = OnlineCompareState.EqualToReference;
                    break;
                case CompareState.ModuleNotPossible:
                    compareState = OnlineCompareState.UnequalToReference;
                    break;
                case CompareState.NoModule:
                    compareState = OnlineCompareState.RestrictedToReference;
                    break;
                case CompareState.Undefined:
                    compareState = OnlineCompareState.Unknown;
                    break;
            }
            return compareState;
        }

        /// <summary>
        /// Packs parameterized text ids into one big-endian block: a 16-byte header, then 16 bytes
        /// per id holding the error text list id, help text list id, text id and channel number.
        /// The header is first written as zeros because the count and the overflow flag are known
        /// only after the loop. The length check runs before each item, so the block stops at 16 +
        /// 16 × 1024 = 16400 bytes. With 1024 ids all of them fit and the flag stays 0; with 1025
        /// the last one is left out and the flag is set.
        /// </summary>
        private static byte[] ConvertDiagDiagnosticChannelText(ErrorTextIds<ParameterizedTextId> errorTextIds)
        {
            bool missingChannels = false;
            byte[] result = null;

            MemoryStream stream = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(stream);
            int actualBlockItemCount = 0;
            int[] headerValues = new int[4];
            writer.Write(GetBigEndianBytesForInt(headerValues[0]));
            writer.Write(GetBigEndianBytesForInt(headerValues[1]));
            writer.Write(GetBigEndianBytesForInt(headerValues[2]));
            writer.Write(GetBigEndianBytesForInt(headerValues[3]));
            foreach (ParameterizedTextId errorTextId in errorTextIds.TextIds)
            {
                if (stream.Length >= 16400)
                {
                    missingChannels = true;
                    break;
                }
                writer.Write(GetBigEndianBytesForInt(errorTextId.TextListInfo.ErrorTextListId));
                writer.Write(GetBigEndianBytesForInt(errorTextId.TextListInfo.HelpTextListId));
                writer.Write(GetBigEndianBytesForInt(errorTextId.TextId));
                writer.Write(GetBigEndianBytesForInt(errorTextId.ChannelNumber));
                actualBlockItemCount++;
            }

            // The final header holds 16 (which is also the header size and the item size), the
            // number of ids written, 1 if any ids were left out and 0 otherwise, and a trailing 0.
            // An empty list yields only this header, with a count of 0.
            headerValues[0] = 16;
            headerValues[1] = actualBlockItemCount;
            headerValues[2] = Convert.ToInt32(missingChannels);
            headerValues[3] = 0;
            // Rewinding overwrites only the zero placeholders; the stream keeps its full length,
            // so ToArray still returns the header plus all items.
            stream.Position = 0; // Back to beginning
            writer.Write(GetBigEndianBytesForInt(headerValues[0]));
            writer.Write(GetBigEndianBytesForInt(headerValues[1]));
            writer.Write(GetBigEndianBytesForInt(headerValues[2]));
            writer.Write(GetBigEndianBytesForInt(headerValues[3]));
            result = stream.ToArray();
            stream.Close();
            return result;
        }

        /// <summary>
        /// Parameterless ids carry no channel number, so they use the 12-byte-per-item layout.
        /// </summary>
        private static byte[] ConvertParameterlessTextIds(ErrorTextIds<ParameterlessTextId> errorTextIds)
        {
            return ConvertErrorTextIds(errorTextIds);
        }

        /// <summary>
        /// Each listed OwnState has exactly one target, so ErrorActive goes to FaultyPlug even
        /// though FaultyModulePackage also maps to ErrorActive. OwnState values not named, such as
        /// NotAnalysed, keep the initial Unknown.
        /// </summary>
        private static OnlineDiagnosticState ConvertOwnState(OwnState attributeValue)
        {
            OnlineDiagnosticState ownState = OnlineDiagnosticState.Unknown;
            switch (attributeValue)
            {
                case OwnState.Undefined:
                    ownState = OnlineDiagnosticState.NoModuleDiagnosticInformationAvailable;
                    break;
                case OwnState.Error:
                    ownState = OnlineDiagnosticState.DisabledModule;
                    break;
                case OwnState.Ok:
                    ownState = OnlineDiagnosticState.Ok;
                    break;
                case OwnState.Defect:
                    ownState = OnlineDiagnosticState.FaultyModule;
                    break;
                case OwnState.PredictiveError:
                    ownState = OnlineDiagnosticState.DiagnosableModule;
                    break;
                case OwnState.ErrorActive:
                    ownState = OnlineDiagnosticState.FaultyPlug;
                    break;
                case OwnState.NoModule:
                    ownState = OnlineDiagnosticState.NoModule;
                    break;
            }
            return ownState;
        }

        /// <summary>
        /// Unboxes to ComponentStateDetail, then reinterprets its int value as uint. In an
        /// unchecked context a negative value wraps (-1 becomes 4294967295), while non-negative
        /// values keep their number.
        /// </summary>
        private static uint ConvertComponentStateDetail(object attributeValue)
        {
            int iCastValue = (int)(ComponentStateDetail)attributeValue;
            uint castValue = (uint)iCastValue;

            return castValue;
        }

        /// <summary>
        /// Maps a zero-based number to a one-based key level: 0 gives KeyLevel1 and 4 gives
        /// KeyLevel5. Negative numbers and numbers above 4 keep NotDefined.
        /// </summary>
        private static OnlineProtectionLevel ConvertProtection(int attributeValue)
        {
            OnlineProtectionLevel onlineProtectionLevel = OnlineProtectionLevel.NotDefined;
            switch (attributeValue)
            {
                case 0:
                    onlineProtectionLevel = OnlineProtectionLevel.KeyLevel1;
                    break;
                case 1:
                    onlineProtectionLevel = OnlineProtectionLevel.KeyLevel2;
                    break;
                case 2:
                    onlineProtectionLevel = OnlineProtectionLevel.KeyLevel3;
                    break;
                case 3:
                    onlineProtectionLevel = OnlineProtectionLevel.KeyLevel4;
                    break;
                case 4:
                    onlineProtectionLevel = OnlineProtectionLevel.KeyLevel5;
                    break;
            }
            return onlineProtectionLevel;
        }

        /// <summary>
        /// Key switch numbers keep their index: 0 to 4 become Switch0 to Switch4, and any other
        /// number gives NotDefined.
        /// </summary>
        private static OnlineKeySwitch ConvertKeySwitch(int attributeValue)
        {
            OnlineKeySwitch onlineKeySwitch = OnlineKeySwitch.NotDefined;
            switch (attributeValue)
            {
                case 0:
                    onlineKeySwitch = OnlineKeySwitch.Switch0;
                    break;
                case 1:
                    onlineKeySwitch = OnlineKeySwitch.Switch1;
                    break;
                case 2:
                    onlineKeySwitch = OnlineKeySwitch.Switch2;
                    break;
                case 3:
                    onlineKeySwitch = OnlineKeySwitch.Switch3;
                    break;
                case 4:
                    onlineKeySwitch = OnlineKeySwitch.Switch4;
                    break;
            }
            return onlineKeySwitch;
        }

        /// <summary>
        /// Uses the same reserve-then-patch scheme with a 12-byte header and 12-byte items (error
        /// text list id, help text list id, text id). The check before each item caps the block at
        /// 12 + 12 × 32 = 396 bytes, so at most 32 ids fit; a 33rd sets the overflow flag. The
        /// header ends up as 12, the count written, and 1 or 0 for the flag.
        /// </summary>
        private static byte[] ConvertErrorTextIds(ErrorTextIds<ParameterlessTextId> errorTextIds)
        {
            bool missingChannels = false;
            byte[] result = null;

            MemoryStream stream = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(stream);
            int actualBlockItemCount = 0;
            int[] headerValues = new int[3];
            writer.Write(GetBigEndianBytesForInt(headerValues[0]));
            writer.Write(GetBigEndianBytesForInt(headerValues[1]));
            writer.Write(GetBigEndianBytesForInt(headerValues[2]));
            foreach (ParameterlessTextId errorTextId in errorTextIds.TextIds)
            {
                if (stream.Length >= 396)
                {
                    missingChannels = true;
                    break;
                }
                writer.Write(GetBigEndianBytesForInt(errorTextId.TextListInfo.ErrorTextListId));
                writer.Write(GetBigEndianBytesForInt(errorTextId.TextListInfo.HelpTextListId));
                writer.Write(GetBigEndianBytesForInt(errorTextId.TextId));
                actualBlockItemCount++;
            }

            headerValues[0] = 12;
            headerValues[1] = actualBlockItemCount;
            headerValues[2] = Convert.ToInt32(missingChannels);
            stream.Position = 0; // Back to beginning
            writer.Write(GetBigEndianBytesForInt(headerValues[0]));
            writer.Write(GetBigEndianBytesForInt(headerValues[1]));
            writer.Write(GetBigEndianBytesForInt(headerValues[2]));
            result = stream.ToArray();
            stream.Close();
            return result;
        }

        /// <summary>
        /// Builds a new OnlineIM0Data. Each numeric field is cast to int, while OrderId and
        /// SerialNumber are copied as they are.
        /// </summary>
        private static OnlineIM0Data ConvertIM0Data(IM0Data attributeValue)
        {
            OnlineIM0Data info = new OnlineIM0Data();
            info.HardwareRevision = (int)attributeValue.HardwareRevision;
            info.IMSupported = (int)attributeValue.IMSupported;
            info.IMVersion = (int)attributeValue.IMVersion;
            info.ManufacturerId = (int)attributeValue.ManufacturerId;
            info.OrderId = attributeValue.OrderId;
            info.ProfileId = (int)attributeValue.ProfileId;
            info.ProfileSpecificType = (int)attributeValue.ProfileSpecificType;
            info.RevisionCounter = (int)attributeValue.RevisionCounter;
            info.SerialNumber = attributeValue.SerialNumber;
            info.SoftwareRevision = (int)attributeValue.SoftwareRevision;
            return info;
        }

        /// <summary>
        /// Copies the two tag fields into a new OnlineIM1Data.
        /// </summary>
        private static OnlineIM1Data ConvertIM1Data(IM1Data attributeValue)
        {
            OnlineIM1Data info = new OnlineIM1Data();
            info.TagFunction = attributeValue.TagFunction;
            info.TagLocation = attributeValue.TagLocation;
            return info;
        }

        /// <summary>
        /// Writes the most significant byte first whatever the platform's byte order, unlike
        /// BinaryWriter.Write(int), which writes little-endian. Example: 0x01020304 gives {01, 02,
        /// 03, 04}, and 16 gives {00, 00, 00, 10}.
        /// </summary>
        private static byte[] GetBigEndianBytesForInt(int value)
        {
            byte[] b = new byte[4];
            b[3] = (byte)(value & 0xFF);
            b[2] = (byte)((value & 0xFF00) >> 8);
            b[1] = (byte)((value & 0xFF0000) >> 16);
            // 0xFF000000 is a uint, so this mask is computed in long after sign extension; for -1
            // the top byte still comes out as 0xFF.
            b[0] = (byte)((value & 0xFF000000) >> 24);

            return b;
        }

    }
}
