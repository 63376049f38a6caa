/*
 * Relays service-browser notifications from the _ITetServiceBrowserEvents interface to three
 * delegates. Added and updated pass a TetServiceEntry by reference, while removed passes only the
 * service name as a string. Each callback does nothing when its delegate is null.
 */
namespace TetComp
{
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _ITetServiceBrowserEvents_SinkHelper : _ITetServiceBrowserEvents
    {
        public _ITetServiceBrowserEvents_OnServiceAddedEventHandler m_OnServiceAddedDelegate;

        public _ITetServiceBrowserEvents_OnServiceUpdatedEventHandler m_OnServiceUpdatedDelegate;

        public _ITetServiceBrowserEvents_OnServiceRemovedEventHandler m_OnServiceRemovedDelegate;

        public int m_dwCookie;
        /// <summary>
        /// The entry is forwarded with ref, so if the handler assigns to its parameter, the caller
        /// of OnServiceAdded sees that change.
        /// </summary>
        public void OnServiceAdded(ref TetServiceEntry serviceEntry)
        {
            if (this.m_OnServiceAddedDelegate != null)
            {
                this.m_OnServiceAddedDelegate(ref serviceEntry);
                return;
            }
        }

        public void OnServiceUpdated(ref TetServiceEntry serviceEntry)
        {
            if (this.m_OnServiceUpdatedDelegate != null)
            {
                this.m_OnServiceUpdatedDelegate(ref serviceEntry);
                return;
            }
        }

        /// <summary>
        /// Removal forwards only the name string, as received, including a null name.
        /// </summary>
        public void OnServiceRemoved(string servicename)
        {
            if (this.m_OnServiceRemovedDelegate != null)
            {
                this.m_OnServiceRemovedDelegate(servicename);
                return;
            }
        }
        /// <summary>
        /// All three delegates start null and the cookie starts at 0.
        /// </summary>
        internal _ITetServiceBrowserEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnServiceAddedDelegate = null;
            this.m_OnServiceUpdatedDelegate = null;
            this.m_OnServiceRemovedDelegate = null;
        }
    }
}
