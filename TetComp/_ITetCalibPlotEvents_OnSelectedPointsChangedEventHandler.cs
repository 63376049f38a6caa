/*
 * Handler type matching OnSelectedPointsChanged; it receives the ITetCalibPlot interface
 * reference.
 */
using System.Runtime.InteropServices;

namespace TetComp
{
    [ComVisible(false)]
    public delegate void _ITetCalibPlotEvents_OnSelectedPointsChangedEventHandler([In, MarshalAs(UnmanagedType.Interface)] ITetCalibPlot pTetCalibPlot);
}
