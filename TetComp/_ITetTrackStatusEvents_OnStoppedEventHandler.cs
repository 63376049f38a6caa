/*
 * Handler type matching OnStopped; it receives the HRESULT status as an int.
 */
using System.Runtime.InteropServices;

namespace TetComp
{
    [ComVisible(false)]
    public delegate void _ITetTrackStatusEvents_OnStoppedEventHandler([In, MarshalAs(UnmanagedType.Error)] int hr);
}
