/*
 * Supplies equality and ranking helpers for diagnostic attribute values. AttributesEqual compares
 * two values null-safely, walking list attributes element by element through recursion and
 * otherwise relying on the first value's Equals. The priority methods turn state enums into
 * integers so that states can be ranked. Some use the enum's own number and others a fixed table,
 * and OwnState has two tables with different orders. No state is shared, so each call stands
 * alone.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Siemens.Automation.StatusAndErrorReporting;

namespace Siemens.Welrator.SystemDiagnosis.Sdal.SdalPE
{
    public static class AttributeHelper
    {
        /// <summary>
        /// Two nulls are equal; a null and a non-null are not. When the first value is an IList,
        /// the elements are compared pairwise through recursion, so nested lists compare deeply.
        /// Example: {1, {2, 3}} against another {1, {2, 3}} compares the two 1s with Equals and the
        /// inner lists recursively, giving true. When only the second value is a list, the first
        /// value's Equals decides.
        /// </summary>
        public static bool AttributesEqual(object aAttributeObj, object bAttributeObj)
        {
            // both are null/empty
            if (bAttributeObj == null && aAttributeObj == null)
            {
                return true;
            }
            // one is null/empty, the other one is not
            if (bAttributeObj == null || aAttributeObj == null)
            {
                return false;
            }
            // the instance itself is equal
            if (Object.ReferenceEquals(aAttributeObj, bAttributeObj))
            {
                return true;
            }
            // special handling for collections
            IList aColl = aAttributeObj as IList;
            if (aColl != null)
            {
                // This cast assumes the second value is also a list; a non-list second value
                // throws InvalidCastException.
                IList bColl = (IList)bAttributeObj;
                // cannot be equal if number of element differ
                if (aColl.Count != bColl.Count)
                {
                    return false;
                }
                for (int index = 0; index < aColl.Count; ++index)
                {
                    if (AttributesEqual(aColl[index], bColl[index]) == false)
                    {
                        return false;
                    }
                }
                return true;
            }
            // last resort: object method call
            if (aAttributeObj != null)
            {
                // Past the null checks the first value is never null, so its own Equals decides;
                // two boxed 5s, for example, are equal.
                return aAttributeObj.Equals(bAttributeObj);
            }
            if (bAttributeObj != null)
            {
                return bAttributeObj.Equals(aAttributeObj);
            }
            // should not happen: 
            return true;
        }

        /// <summary>
        /// Ranks OwnState from 1 for Ok to 7 for NoModule, with Undefined at 2, below
        /// PredictiveError at 3; any other value, such as NotAnalysed, gets 0. OwnStatePriority
        /// uses a different order, placing Undefined above Defect, so the two rankings must not be
        /// mixed in one comparison.
        /// </summary>
        public static int Priority(OwnState state)
        {
            if (state == OwnState.Ok)
                return 1;
            if (state == OwnState.Undefined)
                return 2;
            if (state == OwnState.PredictiveError)
                return 3;
            if (state == OwnState.Defect)
                return 4;
            if (state == OwnState.Error)
                return 5;
            if (state == OwnState.ErrorActive)
                return 6;
            if (state == OwnState.NoModule)
                return 7;
            return 0;
        }

        /// <summary>
        /// The priority is the enum's numeric value, so ranking follows the enum's numbers; the
        /// next two methods work the same way.
        /// </summary>
        public static int OnlineErrorStatePriority(Siemens.Automation.DomainServices.OnlineErrorState state)
        {
            return (int)state;
        }

        public static int OperatingStatePriority(OperatingState state)
        {
            return (int)state;
        }

        public static int OnlineDiagnosticStatePriority(Siemens.Automation.DomainModel.OnlineDiagnosticState state)
        {
            return (int)state;
        }

        /// <summary>
        /// Ranks OwnState from 0 for Ok up to 6, which NotAnalysed and NoModule share; a value not
        /// named throws ArgumentException instead of falling back to a default.
        /// </summary>
        public static int OwnStatePriority(OwnState state)
        {
            switch (state)
            {
                case OwnState.Ok:
                    return 0;
                case OwnState.PredictiveError:
                    return 1;
                case OwnState.Defect:
                    return 2;
                case OwnState.Undefined:
                    return 3;
                case OwnState.ErrorActive:
                    return 4;
                case OwnState.Error:
                    return 5;
                case OwnState.NotAnalysed:
                case OwnState.NoModule:
                    return 6;
                default:
                    string message = "not supported by attribute SummaryState.";
                    throw new System.ArgumentException(message, "state");
            }
        }

        /// <summary>
        /// Each named compare state ranks by its own numeric value, exactly like a plain cast; only
        /// values outside the named set are pinned to 0.
        /// </summary>
        public static int OnlineCompareStatePriority(Siemens.Automation.DomainModel.OnlineCompareState state)
        {
            switch (state)
            {
                case Siemens.Automation.DomainModel.OnlineCompareState.Unknown:
                    return (int)state;
                case Siemens.Automation.DomainModel.OnlineCompareState.EqualToOffline:
                    return (int)state;
                case Siemens.Automation.DomainModel.OnlineCompareState.UnequalToOffline:
                    return (int)state;
                case Siemens.Automation.DomainModel.OnlineCompareState.EqualToReference:
                    return (int)state;
                case Siemens.Automation.DomainModel.OnlineCompareState.UnequalToReference:
                    return (int)state;
                case Siemens.Automation.DomainModel.OnlineCompareState.RestrictedToReference:
                    return (int)state;
                case Siemens.Automation.DomainModel.OnlineCompareState.RestrictedToOffline:
                    return (int)state;
                case Siemens.Automation.DomainModel.OnlineCompareState.PartnerPortNotFree:
                    return (int)state;
                case Siemens.Automation.DomainModel.OnlineCompareState.MissingConfiguration:
                    return (int)state;
                case Siemens.Automation.DomainModel.OnlineCompareState.NotREsponding:
                    return (int)state;
                case Siemens.Automation.DomainModel.OnlineCompareState.NotPossible:
                    return (int)state;
                case Siemens.Automation.DomainModel.OnlineCompareState.NotInOffLine:
                    return (int)state;
                case Siemens.Automation.DomainModel.OnlineCompareState.NotInHardWare:
                    return (int)state;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Ranks CompareState in a fixed order from Undefined at 0 to ModuleNotResponding at 8; a
        /// value not named throws ArgumentException.
        /// </summary>
        public static int CompareStatePriority(CompareState state)
        {
            switch (state)
            {
                case CompareState.Undefined:
                    return 0;
                case CompareState.MatchOfflineType:
                    return 1;
                case CompareState.NoMatch:
                    return 2;
                case CompareState.MatchReferenceType:
                    return 3;
                case CompareState.ModuleNotPossible:
                    return 4;
                case CompareState.NoModule:
                    return 5;
                case CompareState.NotConfigured:
                    return 6;
                case CompareState.PartnerPortNotFree:
                    return 7;
                case CompareState.ModuleNotResponding:
                    return 8;
                default:
                    string message = "not supported by attribute CompareStatePriority.";
                    throw new System.ArgumentException(message, "state");
            }
        }
    }
}
