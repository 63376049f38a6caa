/*
 * Handler type matching OnCalibrationProcessEnded; it receives the run's HRESULT as an int.
 */
using System.Runtime.InteropServices;

namespace TetComp
{
    [ComVisible(false)]
    public delegate void _ITetCalibManagerEvents_OnCalibrationProcessEndedEventHandler([In, MarshalAs(UnmanagedType.Error)] int hr);
}
