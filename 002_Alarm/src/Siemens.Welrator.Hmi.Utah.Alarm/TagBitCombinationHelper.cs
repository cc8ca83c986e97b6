/*
 * Marks HMI alarms and alarm groups as invalid when two or more of them use the same bit of the
 * same tag for the same role, by setting bits in the ValidityState of their attribute sets.
 * SetValidityStates first clears the sender's own flag for the changed property, then collects the
 * matching linked objects and flags all of them if there is more than one. ResetValidityStates
 * collects the same entries and clears their flags once few enough live objects remain. Both act
 * only for HmiOnlyAlarm or HmiAlarmGroup senders on non-SCADA devices, and match role by role
 * through the tag's inverse relations.
 */
using System;
using System.Collections.Generic;

using Siemens.Automation.ObjectFrame;

using Siemens.Welrator.Hmi.Utah.Common;
using Siemens.Welrator.Hmi.Utah.Common.Base;

namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    public static class TagBitCombinationHelper
    {
        #region Validity state handling of controller alarms/alarm groups

        /// <summary>
        /// Clears, on the sender's own core object, the flag that belongs to the changed property.
        /// Does nothing for a null property name, and a name with no mapped flag yields null, which
        /// SetValidityFlags ignores.
        /// </summary>
        private static void ResetValidityFlag(IHmiObject sender, string propertyName)
        {
            if (propertyName != null)
            {
                object validityFlag = GetValidityFlagFromObject(sender, propertyName);

                SetValidityFlags(new KeyValuePair<ICoreObject, object>(((ICachedObject)sender).CoreObject, validityFlag), true);
            }
        }

        /// <summary>
        /// Maps a Tag or BitNumber property name to the flag of its role; both names of a pair give
        /// the same flag, and TriggerTag or TriggerBitNumber give Report. The flag is returned
        /// boxed, so its enum type tells SetValidityFlags whether the alarm or the alarm group
        /// attribute set is meant. IHmiAlarm is tested first; unknown names and other sender types
        /// give null.
        /// </summary>
        private static object GetValidityFlagFromObject(IHmiObject sender, string propertyName)
        {
            object flag = null;

            if (sender is IHmiAlarm)
            {
                switch (propertyName)
                {
                    case "AcknowledgementTag":
                    case "AcknowledgementBitNumber":
                        flag = HmiAlarmInvalidFlags.Acknowledgement;
                        break;
                    case "StatusTag":
                    case "StatusBitNumber":
                        flag = HmiAlarmInvalidFlags.Status;
                        break;
                    case "TriggerTag":
                    case "TriggerBitNumber":
                        flag = HmiAlarmInvalidFlags.Report;
                        break;
                    case "PlcAcknowledgementTag":
                    case "PlcAcknowledgementBitNumber":
                        flag = HmiAlarmInvalidFlags.PlcAcknowledgement;
                        break;
                    default:
                        break;
                } // end switch
            }
            else if (sender is IHmiAlarmGroup)
            {
                switch (propertyName)
                {
                    case "AcknowledgementTag":
                    case "AcknowledgementBitNumber":
                        flag = HmiAlarmGroupInvalidFlags.Acknowledgement;
                        break;
                    case "StatusTag":
                    case "StatusBitNumber":
                        flag = HmiAlarmGroupInvalidFlags.Status;
                        break;
                    case "LockTag":
                    case "LockBitNumber":
                        flag = HmiAlarmGroupInvalidFlags.Lock;
                        break;
                }
            }

            return flag;
        }

        /// <summary>
        /// Applies one entry: with reset true the flag bits are cleared (ValidityState &amp;
        /// ~flag), otherwise they are added (ValidityState | flag), and other bits are left as they
        /// are. For example, a state of Acknowledgement|Status reset with Status leaves
        /// Acknowledgement. A null key, a value of neither enum type, or a core object without the
        /// matching attribute set changes nothing.
        /// </summary>
        private static void SetValidityFlags(KeyValuePair<ICoreObject, object> keyValuePair, bool reset)
        {
            ICoreObject controllerAlarmCoreObject = keyValuePair.Key;
            object validityFlag = keyValuePair.Value;

            if (controllerAlarmCoreObject != null)
            {
                if (validityFlag is HmiAlarmInvalidFlags)
                {
                    IHmiAlarmAttributes attributeSet = controllerAlarmCoreObject.GetAttributeSet(typeof(IHmiAlarmAttributes)) as IHmiAlarmAttributes;
                    if (attributeSet != null)
                    {
                        if (reset)
                        {
                            attributeSet.ValidityState &= ~((HmiAlarmInvalidFlags)validityFlag);
                        }
                        else
                        {
                            attributeSet.ValidityState |= (HmiAlarmInvalidFlags)validityFlag;
                        }
                    }
                }
                else if (validityFlag is HmiAlarmGroupInvalidFlags)
                {
                    IHmiAlarmGroupAttributes attributeSet = controllerAlarmCoreObject.GetAttributeSet(typeof(IHmiAlarmGroupAttributes)) as IHmiAlarmGroupAttributes;
                    if (attributeSet != null)
                    {
                        if (reset)
                        {
                            attributeSet.ValidityState &= ~((HmiAlarmGroupInvalidFlags)validityFlag);
                        }
                        else
                        {
                            attributeSet.ValidityState |= (HmiAlarmGroupInvalidFlags)validityFlag;
                        }
                    }
                } // end else
            }
        }

        #endregion Validity state handling of controller alarms/alarm groups

        #region Get list of HmiAlarm / HmiAlarmGroup object(s) that refer to a certain bit in a tag

        /// <summary>
        /// Returns true when the query found nothing (null or empty) or found only the sender
        /// itself, so no other object shares the tag bit. The single-element test compares the core
        /// object references, and any result with two or more elements gives false.
        /// </summary>
        private static bool CheckQueryCollection(ICoreObject sender, ICoreObjectCollection queryCollection)
        {
            bool result = false;
            if (queryCollection == null)
            {
                result = true;
            }
            else if (queryCollection.Count == 0)
            {
                result = true;
            }
            else if ((queryCollection.Count == 1) && (sender == queryCollection[0]))
            {
                result = true;
            }

            return result;
        }


        /// <summary>
        /// Returns null when the sender or the tag is null or the tag reports IsTRef, otherwise the
        /// role matches for the given bit. On a SCADA device, when the tag's status relation held
        /// any eligible object, the search is repeated for the mirror bit and its entries are
        /// merged into the first container.
        /// </summary>
        private static CoreObjectCollectionContainerForValidation GetMachingObjects(IHmiObject sender, ICoreObject tag, int bitNumber, bool isScadaDevice)
        {
            CoreObjectCollectionContainerForValidation coreObjectCollectionContainerForValidation = null;

            if ((sender != null) && (tag != null) && !tag.IsTRef)
            {
                bool isUsedAsStatusTag = false;
                coreObjectCollectionContainerForValidation = GetMachingObjectsInternal(sender, tag, bitNumber, isScadaDevice, out isUsedAsStatusTag);

                if (isScadaDevice)
                {
                    if (isUsedAsStatusTag)
                    {
                        // special case for SCADA/PC status bits because of mirror bits
                        int mirrorbitNumber = GetMirrorStatusBitNumber(tag, bitNumber);

                        CoreObjectCollectionContainerForValidation mirrorCoreObjectCollectionContainerForValidation = GetMachingObjectsInternal(sender, tag, mirrorbitNumber, isScadaDevice, out isUsedAsStatusTag);
                        // Merging needs both containers and a non-null list in the mirror one;
                        // otherwise only the matches for the original bit are returned.
                        if (coreObjectCollectionContainerForValidation != null && mirrorCoreObjectCollectionContainerForValidation != null && mirrorCoreObjectCollectionContainerForValidation.CoreObjectValidityFlagsList != null)
                        {
                            coreObjectCollectionContainerForValidation.Add(mirrorCoreObjectCollectionContainerForValidation);
                        }
                    }
                }

            }

            return coreObjectCollectionContainerForValidation;
        }


        /// <summary>
        /// Maps a bit to its mirror in the other half of the tag. With a tag length of 16 the half
        /// is 8, so bit 3 maps to 11 and bit 10 maps to 2. The half comes from integer division, so
        /// a length of 15 gives a half of 7.
        /// </summary>
        private static int GetMirrorStatusBitNumber(ICoreObject tag, int bitNumber)
        {
            int mirrorbitNumber = 0;

            int bitLengthOfTag = Helper.GetMaxLengthOfTag(HmiObjectConstants.GetHandleFromCoreObject(tag), Int32.MaxValue);
            int highBitLengthOfTag = bitLengthOfTag / 2;
            if (bitNumber < highBitLengthOfTag)
            {
                mirrorbitNumber = highBitLengthOfTag + bitNumber;
            }
            else
            {
                mirrorbitNumber = bitNumber - highBitLengthOfTag;
            }

            return mirrorbitNumber;
        }


        /// <summary>
        /// Walks the objects the tag links to through relationId and collects those whose bit
        /// number for the role named by propertyName equals bitNumber. Objects being deleted, and
        /// objects whose core object type differs from the sender's, are skipped. The result
        /// collection is created from the sender's persistence on the first match, so null is
        /// returned when nothing matches. isStatusTag becomes true once an eligible object is seen
        /// under "StatusTag", even if its bit does not match.
        /// </summary>
        private static ICoreObjectCollection GetMatchingTagBitCombinationObjects(IHmiObject sender, string propertyName, ICoreObject tag, int bitNumber, Siemens.Automation.ObjectFrame.Meta.RelationId relationId, out bool isStatusTag)
        {
            ICoreObjectCollection matchingTagBitCombinationObjects = null;

            isStatusTag = false;

            // The linked-object collection is disposed when the using block ends; matches are
            // added to a separate collection so they outlive it.
            using (ICoreObjectCollection allObjectsWithinRelation = tag.TryGetLinkedObjects(relationId, GetLinkedObjectsFlags.DirectionForward))
            {
                if (allObjectsWithinRelation != null)
                {
                    IAttributeSet attributeSet = null;

                    // A match also needs an attribute set assigned for the current object, so a
                    // bit number left over from an earlier object cannot match by itself.
                    int bitNumberValue = -1;

                    foreach (ICoreObject obj in allObjectsWithinRelation)
                    {
                        // skip objects being deleted and objects of another type than the sender
                        if ((obj.IsDeleting == false) && (((ICachedObject)sender).CoreObject.GetType() == obj.GetType()))
                        {
                            // The wrapper object is used only to tell HmiOnlyAlarm apart from
                            // alarm groups for the acknowledgement and status roles, because the
                            // two read their bit from different attribute sets.
                            IHmiObject hmiObject = HmiObjectConstants.GetHmiBaseObjectFromCoreObject(obj);

                            // specific code depending on relations that didnt have relationId as parameter
                            switch (propertyName)
                            {
                                case "TriggerTag":
                                    attributeSet = obj.GetAttributeSet(typeof(IHmiDiscreteAlarmAttributes));
                                    if (attributeSet != null)
                                    {
                                        bitNumberValue = ((IHmiDiscreteAlarmAttributes)attributeSet).TriggerBitNumber;
                                    }
                                    break;
                                case "AcknowledgementTag":
                                    if (hmiObject is HmiOnlyAlarm)
                                    {
                                        attributeSet = obj.GetAttributeSet(typeof(IHmiAlarmAttributes));
                                        if (attributeSet != null)
                                        {
                                            bitNumberValue = ((IHmiAlarmAttributes)attributeSet).AcknowledgementBitNumber;
                                        }
                                    }
                                    else
                                    {
                                        attributeSet = obj.GetAttributeSet(typeof(IHmiAlarmGroupAttributes));
                                        if (attributeSet != null)
                                        {
                                            bitNumberValue = ((IHmiAlarmGroupAttributes)attributeSet).AcknowledgementBitNumber;
                                        }
                                    }
                                    break;
                                case "PlcAcknowledgementTag":
                                    attributeSet = obj.GetAttributeSet(typeof(IHmiDiscreteAlarmAttributes));
                                    if (attributeSet != null)
                                    {
                                        bitNumberValue = ((IHmiDiscreteAlarmAttributes)attributeSet).PlcAcknowledgementBitNumber;
                                    }
                                    break;
                                case "StatusTag":
                                    if (hmiObject is HmiOnlyAlarm)
                                    {
                                        attributeSet = obj.GetAttributeSet(typeof(IHmiOnlyAlarmAttributes));
                                        if (attributeSet != null)
                                        {
                                            bitNumberValue = ((IHmiOnlyAlarmAttributes)attributeSet).StatusBitNumber;
                                        }
                                    }
                                    else
                                    {
                                        attributeSet = obj.GetAttributeSet(typeof(IHmiAlarmGroupAttributes));
                                        if (attributeSet != null)
                                        {
                                            bitNumberValue = ((IHmiAlarmGroupAttributes)attributeSet).StatusBitNumber;
                                        }
                                    }
                                    // Set for every eligible object, whether or not its bit
                                    // matches, so it reports that the tag serves as a status tag
                                    // at all.
                                    isStatusTag = true;
                                    break;
                                case "LockTag":
                                    attributeSet = obj.GetAttributeSet(typeof(IHmiAlarmGroupAttributes));
                                    if (attributeSet != null)
                                    {
                                        bitNumberValue = ((IHmiAlarmGroupAttributes)attributeSet).LockBitNumber;
                                    }
                                    break;
                            } // end switch

                            if ((attributeSet != null) && (bitNumberValue == bitNumber))
                            {
                                // first object?!
                                if (matchingTagBitCombinationObjects == null)
                                {
                                    matchingTagBitCombinationObjects = sender.Context.PeCoreContext.Persistence.CreateCoreObjectCollection();
                                }
                                matchingTagBitCombinationObjects.Add(obj);
                            }

                        } // end main if

                    } // end loop
                }
            }

            return matchingTagBitCombinationObjects;
        }


        /// <summary>
        /// Builds the role-by-role matches for one bit. The container is created whenever the
        /// sender's device core object exists, so an empty but non-null container comes back when
        /// no role matches, and callers still check its list for null. Discrete alarms query
        /// trigger (Report) and acknowledgement, then status on SCADA devices or PLC
        /// acknowledgement otherwise. Analog alarms and user events query acknowledgement and
        /// status, and alarm groups query acknowledgement, status and lock. Any other sender type
        /// gets an empty container.
        /// </summary>
        private static CoreObjectCollectionContainerForValidation GetMachingObjectsInternal(IHmiObject sender, ICoreObject tag, int bitNumber, bool isScadaDevice, out bool isUsedAsStatusTag)
        {
            CoreObjectCollectionContainerForValidation matchingObjects = null;

            isUsedAsStatusTag = false;

            if ((tag != null) && (sender != null))
            {
                ICoreObject peDevice = ((ICachedObject)sender.Device).CoreObject;
                if (peDevice != null)
                {
                    matchingObjects = new CoreObjectCollectionContainerForValidation(peDevice.Context);

                    ICoreObjectCollection queryCollection = null;
                    bool isProcessedBitStatusTag = false;

                    if (sender is HmiDiscreteAlarm)
                    {
                        // Each role passes its own inverse relation and the flag to record with
                        // it. The role name and relation must belong together, because the name
                        // decides which bit number is compared.
                        queryCollection = GetMatchingTagBitCombinationObjects(sender, "TriggerTag", tag, bitNumber, HmiDiscreteAlarmData.InRelations.HmiDiscreteAlarmData_IHmiDiscreteAlarmAttributes_TriggerTag_Inverse, out isProcessedBitStatusTag);
                        if (queryCollection != null)
                        {
                            matchingObjects.Add(queryCollection, HmiAlarmInvalidFlags.Report);
                        }

                        queryCollection = GetMatchingTagBitCombinationObjects(sender, "AcknowledgementTag", tag, bitNumber, HmiDiscreteAlarmData.InRelations.HmiAlarmData_IHmiAlarmAttributes_AcknowledgementTag_Inverse, out isProcessedBitStatusTag);
                        if (queryCollection != null)
                        {
                            matchingObjects.Add(queryCollection, HmiAlarmInvalidFlags.Acknowledgement);
                        }

                        if (isScadaDevice)
                        {
                            queryCollection = GetMatchingTagBitCombinationObjects(sender, "StatusTag", tag, bitNumber, HmiDiscreteAlarmData.InRelations.HmiOnlyAlarmData_IHmiOnlyAlarmAttributes_StatusTag_Inverse, out isProcessedBitStatusTag);
                            if (queryCollection != null)
                            {
                                matchingObjects.Add(queryCollection, HmiAlarmInvalidFlags.Status);
                            }
                            // isUsedAsStatusTag comes only from the status query; the PLC
                            // acknowledgement branch leaves it false.
                            isUsedAsStatusTag = isProcessedBitStatusTag;
                        }
                        else
                        {
                            queryCollection = GetMatchingTagBitCombinationObjects(sender, "PlcAcknowledgementTag", tag, bitNumber, HmiDiscreteAlarmData.InRelations.PlcAcknowledgementTagRelation_Inverse, out isProcessedBitStatusTag);
                            if (queryCollection != null)
                            {
                                matchingObjects.Add(queryCollection, HmiAlarmInvalidFlags.PlcAcknowledgement);
                            }
                        }
                    }
                    else if ((sender is HmiAnalogAlarm) || (sender is HmiUserEvent))
                    {
                        queryCollection = GetMatchingTagBitCombinationObjects(sender, "AcknowledgementTag", tag, bitNumber, HmiOnlyAlarmData.InRelations.HmiAlarmData_IHmiAlarmAttributes_AcknowledgementTag_Inverse, out isProcessedBitStatusTag);
                        if (queryCollection != null)
                        {
                            matchingObjects.Add(queryCollection, HmiAlarmInvalidFlags.Acknowledgement);
                        }

                        queryCollection = GetMatchingTagBitCombinationObjects(sender, "StatusTag", tag, bitNumber, HmiOnlyAlarmData.InRelations.HmiOnlyAlarmData_IHmiOnlyAlarmAttributes_StatusTag_Inverse, out isProcessedBitStatusTag);
                        if (queryCollection != null)
                        {
                            matchingObjects.Add(queryCollection, HmiAlarmInvalidFlags.Status);
                        }
                        isUsedAsStatusTag = isProcessedBitStatusTag;
                    }
                    else if (sender is HmiAlarmGroup)
                    {
                        queryCollection = GetMatchingTagBitCombinationObjects(sender, "AcknowledgementTag", tag, bitNumber, HmiAlarmGroupData.InRelations.HmiAlarmGroupData_IHmiAlarmGroupAttributes_AcknowledgementTag_Inverse, out isProcessedBitStatusTag);
                        if (queryCollection != null)
                        {
                            matchingObjects.Add(queryCollection, HmiAlarmGroupInvalidFlags.Acknowledgement);
                        }

                        queryCollection = GetMatchingTagBitCombinationObjects(sender, "StatusTag", tag, bitNumber, HmiAlarmGroupData.InRelations.HmiAlarmGroupData_IHmiAlarmGroupAttributes_StatusTag_Inverse, out isProcessedBitStatusTag);
                        if (queryCollection != null)
                        {
                            matchingObjects.Add(queryCollection, HmiAlarmGroupInvalidFlags.Status);
                        }
                        // Captured before the lock query, because that call resets
                        // isProcessedBitStatusTag to false.
                        isUsedAsStatusTag = isProcessedBitStatusTag;

                        queryCollection = GetMatchingTagBitCombinationObjects(sender, "LockTag", tag, bitNumber, HmiAlarmGroupData.InRelations.HmiAlarmGroupData_IHmiAlarmGroupAttributes_LockTag_Inverse, out isProcessedBitStatusTag);
                        if (queryCollection != null)
                        {
                            matchingObjects.Add(queryCollection, HmiAlarmGroupInvalidFlags.Lock);
                        }
                    }
                }

            }

            return matchingObjects;
        }

        #endregion Get list of HmiAlarm / HmiAlarmGroup object(s) that refer to a certain bit in a tag


        #region Public interface

        /// <summary>
        /// Clears the flags of all entries sharing the tag bit once the conflict is judged gone. It
        /// counts live entries (non-null and not being deleted), counting list entries rather than
        /// distinct objects. If some entries are being deleted, it resets only when exactly one
        /// live entry is left: 2 entries with 1 deleting give a count of 1 and a reset, while 3
        /// entries with 1 deleting give 2 and no reset. With no deletions it resets when there are
        /// at most two entries.
        /// </summary>
        internal static void ResetValidityStates(IHmiObject sender, ICoreObject tag, int bitNumber)
        {
            bool validCheck = true;
            bool isScadaDevice = false;
            // SCADA senders, and senders that are neither HmiOnlyAlarm nor HmiAlarmGroup, skip all
            // validity handling; isScadaDevice is read only for these two types.
            if (sender is HmiOnlyAlarm)
            {
                isScadaDevice = ((HmiAlarm)sender).IsScadaDevice;
                validCheck = (isScadaDevice == false);
            }
            else if (sender is HmiAlarmGroup)
            {
                isScadaDevice = ((HmiAlarmGroup)sender).IsScadaDevice;
                validCheck = (isScadaDevice == false);
            }
            else
            {
                validCheck = false;
            }

            if (validCheck)
            {
                // The container is disposed when the using block ends, after all flags have been
                // written.
                using (CoreObjectCollectionContainerForValidation matchingObjects = GetMachingObjects(sender, tag, bitNumber, isScadaDevice))
                {
                    if (matchingObjects != null)
                    {
                        IList<KeyValuePair<ICoreObject, object>> keyValuePairList = matchingObjects.CoreObjectValidityFlagsList;
                        if (keyValuePairList != null)
                        {
                            int matchingCount = 0;

                            foreach (KeyValuePair<ICoreObject, object> keyValuePair in keyValuePairList)
                            {
                                ICoreObject coreObject = keyValuePair.Key;
                                if ((coreObject != null) && (coreObject.IsDeleting == false))
                                {
                                    matchingCount++;
                                }
                            }

                            bool reset = false;
                            if (keyValuePairList.Count != matchingCount)
                            {
                                // scenario that object is deleted
                                reset = matchingCount == 1;
                            }
                            else
                            {
                                // normal scenario that object is deactivate /not in scope of compiling changes
                                reset = matchingCount <= 2;
                            }

                            if (reset)
                            {
                                foreach (KeyValuePair<ICoreObject, object> keyValuePair in keyValuePairList)
                                {
                                    // Clears the stored flag on every entry, including entries
                                    // whose object is being deleted.
                                    SetValidityFlags(keyValuePair, true);
                                }
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Re-evaluates the tag-bit conflict after a property of the sender changed. It first
        /// clears the sender's own flag for propertyName. Then, if more than one entry matches the
        /// bit, it sets each entry's role flag, the sender's included. For example, two discrete
        /// alarms that both use bit 5 of one tag for acknowledgement give two entries, so both get
        /// Acknowledgement set; if only the sender uses that bit, its flag stays cleared.
        /// </summary>
        internal static void SetValidityStates(IHmiObject sender, string propertyName, ICoreObject tag, int bitNumber)
        {
            bool validCheck = true;
            bool isScadaDevice = false;
            if (sender is HmiOnlyAlarm)
            {
                isScadaDevice = ((HmiAlarm)sender).IsScadaDevice;
                validCheck = (isScadaDevice == false);
            }
            else if (sender is HmiAlarmGroup)
            {
                isScadaDevice = ((HmiAlarmGroup)sender).IsScadaDevice;
                validCheck = (isScadaDevice == false);
            }
            else
            {
                // e.g. system event that doesnt have a tag bit number => no validity checking
                validCheck = false;
            }

            if (validCheck)
            {
                // Runs before the search so that a sender with no conflict does not keep a flag
                // left from its earlier tag or bit.
                ResetValidityFlag(sender, propertyName);

                using (CoreObjectCollectionContainerForValidation matchingObjects = GetMachingObjects(sender, tag, bitNumber, isScadaDevice))
                {
                    if (matchingObjects != null)
                    {
                        IList<KeyValuePair<ICoreObject, object>> keyValuePairList = matchingObjects.CoreObjectValidityFlagsList;
                        if ((keyValuePairList != null) && (keyValuePairList.Count > 1)) // more than "itself" (the newly modified) object associated to tag bit
                        {
                            foreach (KeyValuePair<ICoreObject, object> keyValuePair in keyValuePairList)
                            {
                                // Sets each entry's flag. The flag comes from the role that entry
                                // matched, which can differ from the flag cleared for
                                // propertyName.
                                SetValidityFlags(keyValuePair, false);
                            }
                        }
                    }
                }
            }
        }

        #endregion Public interface

    } // class end
} // namespace end
