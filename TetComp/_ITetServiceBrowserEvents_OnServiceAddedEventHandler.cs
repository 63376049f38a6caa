/*
 * Handler type matching OnServiceAdded; it receives TetServiceEntry by input-only reference.
 */
using System.Runtime.InteropServices;

namespace TetComp
{
    [ComVisible(false)]
    public delegate void _ITetServiceBrowserEvents_OnServiceAddedEventHandler([In] ref TetServiceEntry serviceEntry);
}
