namespace Siemens.Automation.CompareService
{
    /// <summary>
    /// Actions that can be done on a compared object (a proxy node).
    /// A node holds its possible actions as a combination of flags; the editor cycles through them.
    /// Every single action is its own bit, so that each one can serve as a lookup key (image table).
    /// NoAction (64), RetainOnline (512) and DifferentOnly (1024) change nothing; they do not enable the synchronization.
    /// </summary>
    [System.Flags]
    public enum ActionFlag : long
    {
        /// <summary>No action; the object is not to be synchronized.</summary>
        None = 0,

        // Actions with the images of the compare editor
        CopyActionNo = 1L << 0,
        /// <summary>
        /// These six copy and merge values are used as keys for the editor images, so each one
        /// needs its own bit.
        /// </summary>
        CopyAction1w = 1L << 1,
        CopyAction2w = 1L << 2,
        MergeActionCopyToLeftActionNo = 1L << 3,
        MergeActionCopyToLeftAction1w = 1L << 4,
        MergeActionCopyToLeftAction2w = 1L << 5,

        /// <summary>Leave the object as it is.</summary>
        NoAction = 1L << 6,
        /// <summary>Use the offline (open project) object.</summary>
        UseOffline = 1L << 7,
        /// <summary>Merge both objects.</summary>
        Merge = 1L << 8,
        /// <summary>Keep the online object.</summary>
        RetainOnline = 1L << 9,
        /// <summary>Default action of the offline compare: only the differences.</summary>
        DifferentOnly = 1L << 10,
        /// <summary>Default action of the online compare: only the changed objects.</summary>
        ChangedOnly = 1L << 11,
        /// <summary>Replace the online object by the offline one.</summary>
        ReplaceOnline = 1L << 12,
        /// <summary>Remove the online object.</summary>
        RemoveOnline = 1L << 13,

        /// <summary>
        /// The merge-to-left variants continue at bit 14, after the user actions, so none of them
        /// overlap.
        /// </summary>
        MergeActionCopyToLeftOnlyLeftActionNo = 1L << 14,
        MergeActionCopyToLeftOnlyLeftAction1w = 1L << 15,
        MergeActionCopyToLeftOnlyLeftAction2w = 1L << 16,
        MergeActionCopyToLeftOnlyRightActionNo = 1L << 17,
        MergeActionCopyToLeftOnlyRightAction1w = 1L << 18,
        MergeActionCopyToLeftOnlyRightAction2w = 1L << 19,

        // Actions of the import (data exchange)
        ReplaceObject = 1L << 20,
        /// <summary>
        /// Import actions and import results use separate bits from the editor actions. A node can
        /// therefore hold values from both groups at once.
        /// </summary>
        CopyObject = 1L << 21,
        CreateObject = 1L << 22,
        ScaleObject = 1L << 23,
        ImportObject = 1L << 24,
        NewObject = 1L << 25,
        UpdateObject = 1L << 26,
        DeleteObject = 1L << 27,
        Delete = 1L << 28,
        Copy = 1L << 29,
        Remove = 1L << 30,

        // Results of the import (data exchange)
        DraggedOutObjectInserted = 1L << 31,
        /// <summary>
        /// From bit 31 on, values exceed int (DraggedOutObjectInserted is 2147483648), so the
        /// underlying type must stay long.
        /// </summary>
        ObjectInserted = 1L << 32,
        CreationForced = 1L << 33,
        ObjectNotInserted = 1L << 34,
        DraggedInObjectNotInserted = 1L << 35,
        ExistingObjectUpdated = 1L << 36,
        GloballyConsistentChangeMade = 1L << 37,
        ObjectDeleted = 1L << 38,
        /// <summary>
        /// Bit 39 is the highest bit used, which leaves bits 40 to 63 of the long free.
        /// </summary>
        UnreferencedOrphanedObjectDeleted = 1L << 39,

        /// <summary>All actions a user can choose.</summary>
        AllActions = NoAction | UseOffline | Merge | RetainOnline | ReplaceOnline | RemoveOnline
    }
}
