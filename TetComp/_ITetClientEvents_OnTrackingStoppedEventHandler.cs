/*
 * Handler type matching OnTrackingStopped; it receives the stop's HRESULT as an int.
 */
using System.Runtime.InteropServices;

namespace TetComp
{
    [ComVisible(false)]
    public delegate void _ITetClientEvents_OnTrackingStoppedEventHandler([In, MarshalAs(UnmanagedType.Error)] int hr);
}
