/*
 * Declares the COM event interface through which the tracking client pushes gaze samples and
 * status changes to a .NET sink. Four callbacks deliver a TetGazeData struct passed by reference
 * and marked input-only. They are split between normal and calibration gaze data, and each has a
 * Post variant. The remaining callbacks report when tracking starts and stops and when adding a
 * calibration point starts and ends. The two end-of-operation callbacks carry their outcome as an
 * HRESULT.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace TetComp
{
    [ComImport, TypeLibType(TypeLibTypeFlags.FHidden), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("4DD0E30A-A34B-4241-8452-544BE0670493")]
    public interface _ITetClientEvents
    {
        [TypeLibFunc(TypeLibFuncFlags.FSource), MethodImpl(MethodImplOptions.InternalCall)]
        void OnGazeData([In] ref TetGazeData gazeData);

        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FSource)]
        void OnCalibrationGazeData([In] ref TetGazeData gazeData);

        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FSource)]
        void OnPostGazeData([In] ref TetGazeData gazeData);

        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FSource)]
        void OnPostCalibrationGazeData([In] ref TetGazeData gazeData);

        [TypeLibFunc(TypeLibFuncFlags.FSource), MethodImpl(MethodImplOptions.InternalCall)]
        void OnTrackingStarted();

        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FSource)]
        void OnTrackingStopped([In, MarshalAs(UnmanagedType.Error)] int hr);

        [TypeLibFunc(TypeLibFuncFlags.FSource), MethodImpl(MethodImplOptions.InternalCall)]
        void OnAddCalibrationPointStarted();

        [TypeLibFunc(TypeLibFuncFlags.FSource), MethodImpl(MethodImplOptions.InternalCall)]
        void OnAddCalibrationPointEnded([In, MarshalAs(UnmanagedType.Error)] int hr);
    }
}
