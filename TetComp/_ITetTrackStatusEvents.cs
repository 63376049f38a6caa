/*
 * Declares a COM event interface with a single callback, OnStopped. That callback reports a stop
 * together with its HRESULT status, where a negative value means failure.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace TetComp
{
    [ComImport, TypeLibType(TypeLibTypeFlags.FHidden), Guid("8E19A1E9-9DB5-44C6-B861-7BE392E64C76"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface _ITetTrackStatusEvents
    {
        [TypeLibFunc(TypeLibFuncFlags.FSource), MethodImpl(MethodImplOptions.InternalCall)]
        void OnStopped([In, MarshalAs(UnmanagedType.Error)] int hr);
    }
}
