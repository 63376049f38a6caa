/*
 * Declares the COM event interface of the calibration procedure. One callback reports the end of
 * calibration with an HRESULT status, and the other forwards key presses as the integer
 * virtualKeyCode.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace TetComp
{
    [ComImport, TypeLibType(TypeLibTypeFlags.FHidden), Guid("A5312E27-0D3B-436C-8A86-9E138018D9E5"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface _ITetCalibProcEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FSource)]
        void OnCalibrationEnd([In, MarshalAs(UnmanagedType.Error)] int hr);

        [TypeLibFunc(TypeLibFuncFlags.FSource), MethodImpl(MethodImplOptions.InternalCall)]
        void OnKeyDown([In] int virtualKeyCode);
    }
}
