/*
 * Handler type matching OnTrackingStarted; it takes no arguments and is hidden from COM.
 */
using System.Runtime.InteropServices;

namespace TetComp
{
    [ComVisible(false)]
    public delegate void _ITetClientEvents_OnTrackingStartedEventHandler();
}
