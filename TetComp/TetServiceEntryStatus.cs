/*
 * Status codes for a service entry, numbered zero to three.
 */
namespace TetComp
{

    public enum TetServiceEntryStatus
    {
        /// <summary>
        /// Zero, so an unassigned value reads as unknown.
        /// </summary>
        TetServiceEntryStatus_UNKNOWN = 0,
        TetServiceEntryStatus_RUNNING = 1,
        TetServiceEntryStatus_LOCKED = 2,
        TetServiceEntryStatus_NOTRUNNING = 3
    }
}
