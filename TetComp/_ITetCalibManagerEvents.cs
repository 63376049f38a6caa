/*
 * Declares the COM event interface through which a calibration manager reports the result of each
 * processed point, the end of a calibration run, a calibration being set, and changes to its point
 * sets. A .NET sink implementing this interface receives these calls from the native side.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace TetComp
{
    /// <summary>
    /// The interface is IUnknown-based rather than dispatch-based, so calls bind through the vtable
    /// and the declared method order must not change.
    /// </summary>
    [ComImport, Guid("A31F7874-808B-4A0D-967F-7AD4805BE96B"), TypeLibType(TypeLibTypeFlags.FHidden), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface _ITetCalibManagerEvents
    {
        /// <summary>
        /// The hr argument is marshaled as an HRESULT, where a negative value means failure.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FSource), MethodImpl(MethodImplOptions.InternalCall)]
        void OnPointProcessed([In, MarshalAs(UnmanagedType.Error)] int hr);

        [TypeLibFunc(TypeLibFuncFlags.FSource), MethodImpl(MethodImplOptions.InternalCall)]
        void OnCalibrationProcessEnded([In, MarshalAs(UnmanagedType.Error)] int hr);

        [TypeLibFunc(TypeLibFuncFlags.FSource), MethodImpl(MethodImplOptions.InternalCall)]
        void OnCalibrationSet();

        [TypeLibFunc(TypeLibFuncFlags.FSource), MethodImpl(MethodImplOptions.InternalCall)]
        void OnCalibPointsChanged();

        [TypeLibFunc(TypeLibFuncFlags.FSource), MethodImpl(MethodImplOptions.InternalCall)]
        void OnRecalibPointsChanged();

        [TypeLibFunc(TypeLibFuncFlags.FSource), MethodImpl(MethodImplOptions.InternalCall)]
        void OnRemovePointsChanged();
    }
}
