/*
 * Declares the COM event interface raised when a calibration plot's selected points change. The
 * event carries an ITetCalibPlot reference, so a handler can query that plot for the new
 * selection.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace TetComp
{
    [ComImport, TypeLibType(TypeLibTypeFlags.FHidden), Guid("57364C8B-A01A-4E85-8605-ED8C011A9A3E"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface _ITetCalibPlotEvents
    {
        [TypeLibFunc(TypeLibFuncFlags.FSource), MethodImpl(MethodImplOptions.InternalCall)]
        void OnSelectedPointsChanged([In, MarshalAs(UnmanagedType.Interface)] ITetCalibPlot pTetCalibPlot);
    }
}
