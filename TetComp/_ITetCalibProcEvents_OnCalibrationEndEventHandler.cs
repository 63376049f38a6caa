/*
 * Handler type matching OnCalibrationEnd; it receives the HRESULT status as an int.
 */
using System.Runtime.InteropServices;

namespace TetComp
{
    [ComVisible(false)]
    public delegate void _ITetCalibProcEvents_OnCalibrationEndEventHandler([In, MarshalAs(UnmanagedType.Error)] int hr);
}
