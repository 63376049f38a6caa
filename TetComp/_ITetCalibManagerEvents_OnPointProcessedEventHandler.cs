/*
 * Handler type matching OnPointProcessed; it receives each point's HRESULT as an int.
 */
using System.Runtime.InteropServices;

namespace TetComp
{
    [ComVisible(false)]
    public delegate void _ITetCalibManagerEvents_OnPointProcessedEventHandler([In, MarshalAs(UnmanagedType.Error)] int hr);
}
