/*
 * Handler type matching OnAddCalibrationPointEnded; it receives the HRESULT status as an int.
 */
using System.Runtime.InteropServices;

namespace TetComp
{
    [ComVisible(false)]
    public delegate void _ITetClientEvents_OnAddCalibrationPointEndedEventHandler([In, MarshalAs(UnmanagedType.Error)] int hr);
}
