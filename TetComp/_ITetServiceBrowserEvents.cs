/*
 * Declares the COM event interface for a service browser. Added and updated services arrive as a
 * TetServiceEntry passed by input-only reference. A removal passes only the service name as a
 * BSTR, so a handler has to match removals against earlier entries by name.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace TetComp
{
    [ComImport, Guid("1F6D08E4-1253-4184-B702-36D53B72A8D0"), TypeLibType(TypeLibTypeFlags.FHidden), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface _ITetServiceBrowserEvents
    {
        [TypeLibFunc(TypeLibFuncFlags.FSource), MethodImpl(MethodImplOptions.InternalCall)]
        void OnServiceAdded([In] ref TetServiceEntry serviceEntry);

        [TypeLibFunc(TypeLibFuncFlags.FSource), MethodImpl(MethodImplOptions.InternalCall)]
        void OnServiceUpdated([In] ref TetServiceEntry serviceEntry);

        [TypeLibFunc(TypeLibFuncFlags.FSource), MethodImpl(MethodImplOptions.InternalCall)]
        void OnServiceRemoved([In, MarshalAs(UnmanagedType.BStr)] string servicename);
    }
}
