/*
 * Bridges a COM connection point to .NET events that report services being added, updated and
 * removed. All three events share one connection point and one list of sink helpers. Every add
 * advises a separate helper that holds one delegate and leaves the other two null. The connection
 * point is obtained on the first add of any of the three events and released when the shared list
 * empties. Every add and remove locks on the provider instance, so registrations from different
 * threads are serialized.
 */
namespace TetComp
{
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices.ComTypes;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Threading;
    using System.Runtime.CompilerServices;

    [EditorBrowsable(EditorBrowsableState.Never)]
    internal sealed partial class _ITetServiceBrowserEvents_EventProvider : _ITetServiceBrowserEvents_Event, IDisposable
    {
        /// <summary>
        /// Assigned in the constructor by casting the caller's object. Init uses it each time the
        /// connection point must be found again.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Shared by all three events. Each entry is a helper whose cookie identifies one advise on
        /// the connection point.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null both before the first add and after teardown. Add methods test this field, not the
        /// list, to decide whether to call Init.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        void Init()
        {
            // The identifier is built from a fixed 16-byte array, and FindConnectionPoint returns
            // the matching point through the out field. A new list is created here too, so the
            // point and the list are re-created as a pair after teardown.
            Guid iid = new Guid(new byte[] {0xe4,0x8,0x6d,0x1f,0x53,0x12,0x84,0x41,0xb7,0x2,0x36,0xd5,0x3b,0x72,0xa8,0xd0});
            this.m_ConnectionPointContainer.FindConnectionPoint(ref iid, out this.m_ConnectionPoint);
            this.m_aEventSinkHelpers = new ArrayList();
        }         
 
        public void add_OnServiceAdded(_ITetServiceBrowserEvents_OnServiceAddedEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                // Every add checks this first, so whichever event is added first creates the
                // connection for all three.
                if (this.m_ConnectionPoint == null)
                    this.Init();
                _ITetServiceBrowserEvents_SinkHelper sinkHelper = new _ITetServiceBrowserEvents_SinkHelper();
                int cookie;
                // Each add makes one Advise call of its own. Adding the same delegate twice
                // therefore yields two helpers with two cookies.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // The cookie is stored before the delegate, and the helper joins the list only
                // once both are set.
                sinkHelper.m_OnServiceAddedDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
         
        public void remove_OnServiceAdded(_ITetServiceBrowserEvents_OnServiceAddedEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                // With no list, there is nothing advised and the call returns without effect.
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _ITetServiceBrowserEvents_SinkHelper sinkHelper = (_ITetServiceBrowserEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        // Helpers made for the other two events have a null added-delegate and are
                        // passed over here.
                        if ((sinkHelper.m_OnServiceAddedDelegate != null) && sinkHelper.m_OnServiceAddedDelegate.Equals(value))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // The loop stops after the first match while other helpers remain. For
                            // example, with helpers for added, updated and removed, count is 3, so
                            // removing the added handler keeps the connection for the other two.
                            if (count > 1)
                                break;
                            // Only a single-helper list reaches this point. The connection point
                            // is released and both fields are nulled, so a later add starts over
                            // through Init.
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
         
        public void add_OnServiceUpdated(_ITetServiceBrowserEvents_OnServiceUpdatedEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                    this.Init();
                _ITetServiceBrowserEvents_SinkHelper sinkHelper = new _ITetServiceBrowserEvents_SinkHelper();
                int cookie;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // A helper serves exactly one event. Only the updated delegate is filled in here.
                sinkHelper.m_OnServiceUpdatedDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
         
        public void remove_OnServiceUpdated(_ITetServiceBrowserEvents_OnServiceUpdatedEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _ITetServiceBrowserEvents_SinkHelper sinkHelper = (_ITetServiceBrowserEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        // A match needs a non-null updated-delegate equal to the given one.
                        // Delegate equality compares target and method, not reference identity.
                        if ((sinkHelper.m_OnServiceUpdatedDelegate != null) && sinkHelper.m_OnServiceUpdatedDelegate.Equals(value))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // If count is 1, the removed helper was the last one of any event.
                            // Control falls through to the teardown below, and the loop then ends
                            // because i reaches count.
                            if (count > 1)
                                break;
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
         
        public void add_OnServiceRemoved(_ITetServiceBrowserEvents_OnServiceRemovedEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                    this.Init();
                _ITetServiceBrowserEvents_SinkHelper sinkHelper = new _ITetServiceBrowserEvents_SinkHelper();
                int cookie;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Mirrors the other adds: a fresh helper is advised and then carries only the
                // removed-event delegate.
                sinkHelper.m_OnServiceRemovedDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
         
        public void remove_OnServiceRemoved(_ITetServiceBrowserEvents_OnServiceRemovedEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _ITetServiceBrowserEvents_SinkHelper sinkHelper = (_ITetServiceBrowserEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        // Only the first helper whose removed-delegate equals the given value is
                        // unadvised. Later duplicates stay registered until removed separately.
                        if ((sinkHelper.m_OnServiceRemovedDelegate != null) && sinkHelper.m_OnServiceRemovedDelegate.Equals(value))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (count > 1)
                                break;
                            // After release, the next add of any event calls Init, which looks up
                            // the point again and makes a new list.
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        
 
        /// <summary>
        /// Keeps the container only. The connection point is looked up lazily by the first add.
        /// </summary>
        public _ITetServiceBrowserEvents_EventProvider(object pUnkContainer)
        {
            this.m_ConnectionPointContainer = (IConnectionPointContainer) pUnkContainer;
        }
 
        public void Dispose()
        {
            // Finalize is called directly here, and SuppressFinalize then keeps the garbage
            // collector from running it a second time.
            this.Finalize();
            GC.SuppressFinalize(this);
        }
    }
}
