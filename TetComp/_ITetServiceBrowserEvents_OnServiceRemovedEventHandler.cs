/*
 * Handler type matching OnServiceRemoved; it receives the service name marshaled from BSTR.
 */
using System.Runtime.InteropServices;

namespace TetComp
{
    [ComVisible(false)]
    public delegate void _ITetServiceBrowserEvents_OnServiceRemovedEventHandler([In, MarshalAs(UnmanagedType.BStr)] string servicename);
}
