namespace Siemens.Automation.CompareService
{
    /// <summary>
    /// Result of the comparison of one object (the status of a proxy node).
    /// </summary>
    public enum StatusEnum
    {
        /// <summary>Differences below this object.</summary>
        Unknow,
        /// <summary>Both objects are equal.</summary>
        Equal,
        /// <summary>The objects differ.</summary>
        EqualAndUnEqual,
        /// <summary>Object only in the first (left) project.</summary>
        Only1,
        /// <summary>Object only in the second (right) project.</summary>
        Only2,
        /// <summary>Not compared.</summary>
        NotCompared,
        /// <summary>Object only on the left side (open project).</summary>
        LeftOnly,
        /// <summary>Object only on the right side (imported project or device).</summary>
        RightOnly,
        /// <summary>Status not known.</summary>
        Unknown,
        /// <summary>Default status of a proxy node.</summary>
        Identical,
        /// <summary>Object is checked out.</summary>
        CheckedOut,
        /// <summary>Object is locked.</summary>
        Locked,
        /// <summary>Object was deleted.</summary>
        Deleted,
        /// <summary>Object was added.</summary>
        Added,
        /// <summary>Objects are the same; the editor's filter hides them.</summary>
        Same
    }
}
