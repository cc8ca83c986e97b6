// Stand-in for the engineering platform (FWMSGVIEWLib): not part of this product.
// The enums of the alarm view control (a COM control on Windows).
namespace FWMSGVIEWLib
{
    /// <summary>Sort order of the alarm view control.</summary>
    public enum fwSorting
    {
        msgSortTimeDescending = 0,
        msgSortTimeAscending = 1
    }

    /// <summary>The alarm queues of the alarm view control.</summary>
    public enum fwMessageQueue
    {
        msgQueuePending = 0,
        msgQueueHistory = 1
    }
}
