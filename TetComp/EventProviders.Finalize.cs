/*
 * Gives each of the eleven event providers a Finalize method that ends its COM subscriptions, all
 * through one generic helper. Each provider passes itself as the lock, its connection point and
 * sink-helper list by reference, and a function that reads the cookie from its own sink-helper
 * type. The helper unadvises and releases under that lock and then nulls the provider's fields.
 * With the fields null, a later add through the same provider looks up the connection point again,
 * as after its last removal.
 */
namespace TetComp
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Threading;

    /// <summary>
    /// The cleanup that every event provider's Dispose runs through its Finalize: under the
    /// provider's lock, each sink helper still listed is unadvised by its cookie and the connection
    /// point is released, so the component calls none of them again. Both fields are cleared, as
    /// after the last removal, and no exception leaves it.
    /// </summary>
    internal static class EventProviderCleanup
    {
        /// <summary>
        /// The ref parameters let the finally block clear the caller's own fields. cookieOf is
        /// needed because each provider has a distinct sink-helper type, though every one shown
        /// keeps its cookie in m_dwCookie.
        /// </summary>
        internal static void Release<TSinkHelper>(object provider, ref IConnectionPoint connectionPoint, ref ArrayList sinkHelpers, Func<TSinkHelper, int> cookieOf)
        {
            // This is the same lock that add and remove take with Monitor.Enter(this), so cleanup
            // cannot run in the middle of a subscription change.
            Monitor.Enter(provider);
            try
            {
                // A null connection point means no subscription is open. The list is non-null
                // whenever the connection point is, because Init sets both and the last removal
                // clears both.
                if (connectionPoint != null)
                {
                    // An exception from one Unadvise ends the loop there, skipping the later
                    // helpers and the ReleaseComObject call, but the finally block still clears
                    // both fields.
                    foreach (TSinkHelper sinkHelper in sinkHelpers)
                        connectionPoint.Unadvise(cookieOf(sinkHelper));
                    Marshal.ReleaseComObject(connectionPoint);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                connectionPoint = null;
                sinkHelpers = null;
                Monitor.Exit(provider);
            }
        }
    }

    // Each provider's Dispose calls its Finalize by name; these are not destructors.
#pragma warning disable 465
    internal sealed partial class DTetCalibManagerEvents_EventProvider
    {
        public void Finalize()
        {
            // The lambda's parameter type fixes TSinkHelper, so the list's entries are cast to
            // DTetCalibManagerEvents_SinkHelper as they are enumerated.
            EventProviderCleanup.Release(this, ref this.m_ConnectionPoint, ref this.m_aEventSinkHelpers, (DTetCalibManagerEvents_SinkHelper sinkHelper) => sinkHelper.m_dwCookie);
        }
    }

    internal sealed partial class _ITetCalibManagerEvents_EventProvider
    {
        public void Finalize()
        {
            EventProviderCleanup.Release(this, ref this.m_ConnectionPoint, ref this.m_aEventSinkHelpers, (_ITetCalibManagerEvents_SinkHelper sinkHelper) => sinkHelper.m_dwCookie);
        }
    }

    internal sealed partial class DTetCalibPlotEvents_EventProvider
    {
        public void Finalize()
        {
            EventProviderCleanup.Release(this, ref this.m_ConnectionPoint, ref this.m_aEventSinkHelpers, (DTetCalibPlotEvents_SinkHelper sinkHelper) => sinkHelper.m_dwCookie);
        }
    }

    internal sealed partial class _ITetCalibPlotEvents_EventProvider
    {
        public void Finalize()
        {
            EventProviderCleanup.Release(this, ref this.m_ConnectionPoint, ref this.m_aEventSinkHelpers, (_ITetCalibPlotEvents_SinkHelper sinkHelper) => sinkHelper.m_dwCookie);
        }
    }

    internal sealed partial class DTetCalibProcEvents_EventProvider
    {
        public void Finalize()
        {
            EventProviderCleanup.Release(this, ref this.m_ConnectionPoint, ref this.m_aEventSinkHelpers, (DTetCalibProcEvents_SinkHelper sinkHelper) => sinkHelper.m_dwCookie);
        }
    }

    internal sealed partial class _ITetCalibProcEvents_EventProvider
    {
        public void Finalize()
        {
            EventProviderCleanup.Release(this, ref this.m_ConnectionPoint, ref this.m_aEventSinkHelpers, (_ITetCalibProcEvents_SinkHelper sinkHelper) => sinkHelper.m_dwCookie);
        }
    }

    internal sealed partial class DTetClientEvents_EventProvider
    {
        public void Finalize()
        {
            EventProviderCleanup.Release(this, ref this.m_ConnectionPoint, ref this.m_aEventSinkHelpers, (DTetClientEvents_SinkHelper sinkHelper) => sinkHelper.m_dwCookie);
        }
    }

    internal sealed partial class _ITetClientEvents_EventProvider
    {
        public void Finalize()
        {
            EventProviderCleanup.Release(this, ref this.m_ConnectionPoint, ref this.m_aEventSinkHelpers, (_ITetClientEvents_SinkHelper sinkHelper) => sinkHelper.m_dwCookie);
        }
    }

    internal sealed partial class _ITetServiceBrowserEvents_EventProvider
    {
        public void Finalize()
        {
            EventProviderCleanup.Release(this, ref this.m_ConnectionPoint, ref this.m_aEventSinkHelpers, (_ITetServiceBrowserEvents_SinkHelper sinkHelper) => sinkHelper.m_dwCookie);
        }
    }

    internal sealed partial class DTetTrackStatusEvents_EventProvider
    {
        public void Finalize()
        {
            EventProviderCleanup.Release(this, ref this.m_ConnectionPoint, ref this.m_aEventSinkHelpers, (DTetTrackStatusEvents_SinkHelper sinkHelper) => sinkHelper.m_dwCookie);
        }
    }

    internal sealed partial class _ITetTrackStatusEvents_EventProvider
    {
        public void Finalize()
        {
            EventProviderCleanup.Release(this, ref this.m_ConnectionPoint, ref this.m_aEventSinkHelpers, (_ITetTrackStatusEvents_SinkHelper sinkHelper) => sinkHelper.m_dwCookie);
        }
    }
#pragma warning restore 465
}
