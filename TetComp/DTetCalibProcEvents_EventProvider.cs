/*
 * Bridges a COM connection point to .NET events for calibration-end and key-down notifications.
 * Both events share one connection point and one helper list. Each add advises a fresh sink helper
 * that carries only that event's delegate and leaves its other delegate null. The connection point
 * is found on the first add of either event and released when the list's last helper goes,
 * whichever event it belongs to. All add and remove calls lock on the provider instance, so they
 * never interleave.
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
    internal sealed partial class DTetCalibProcEvents_EventProvider : DTetCalibProcEvents_Event, IDisposable
    {
        /// <summary>
        /// Comes from the caller-supplied object cast in the constructor. The cast throws if that
        /// object does not implement IConnectionPointContainer.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Mixes helpers of both events. Count therefore includes helpers for the other event too.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;

        void Init()
        {
            // Builds the interface identifier of the outgoing event interface and asks the
            // container for its connection point. The helper list is reset alongside, so the point
            // and the list are always created together.
            Guid iid = new Guid(new byte[] {0xb4,0xeb,0x89,0x2e,0x7a,0x7c,0x53,0x4a,0xa5,0xd7,0x7d,0x97,0x49,0x1a,0x48,0x21});
            this.m_ConnectionPointContainer.FindConnectionPoint(ref iid, out this.m_ConnectionPoint);
            this.m_aEventSinkHelpers = new ArrayList();
        }         
 
        public void add_OnCalibrationEnd(DTetCalibProcEvents_OnCalibrationEndEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                // A null connection point means either nothing has been added yet or the last
                // helper was removed. Either way, Init must run before Advise.
                if (this.m_ConnectionPoint == null)
                    this.Init();
                DTetCalibProcEvents_SinkHelper sinkHelper = new DTetCalibProcEvents_SinkHelper();
                int cookie;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // The delegate is stored only after Advise has returned a cookie. If Advise
                // throws, the helper never enters the list.
                sinkHelper.m_OnCalibrationEndDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
         
        public void remove_OnCalibrationEnd(DTetCalibProcEvents_OnCalibrationEndEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                // A null list means no handler is registered, so removing anything is a no-op.
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        DTetCalibProcEvents_SinkHelper sinkHelper = (DTetCalibProcEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        // The null check skips helpers created by add_OnKeyDown, whose
                        // calibration-end delegate stays null. It also keeps Equals from being
                        // called on null.
                        if ((sinkHelper.m_OnCalibrationEndDelegate != null) && sinkHelper.m_OnCalibrationEndDelegate.Equals(value))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // Count is read before RemoveAt, so it is the size before removal.
                            // With one calibration-end and one key-down helper, count is 2 and the
                            // loop breaks with the connection kept. Removing the remaining helper
                            // later sees count 1 and tears the connection down.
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
         
        public void add_OnKeyDown(DTetCalibProcEvents_OnKeyDownEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                    this.Init();
                DTetCalibProcEvents_SinkHelper sinkHelper = new DTetCalibProcEvents_SinkHelper();
                int cookie;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Only the key-down delegate is set, so this helper answers to remove_OnKeyDown
                // and never to remove_OnCalibrationEnd.
                sinkHelper.m_OnKeyDownDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
         
        public void remove_OnKeyDown(DTetCalibProcEvents_OnKeyDownEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        DTetCalibProcEvents_SinkHelper sinkHelper = (DTetCalibProcEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        // Each remove scans the whole shared list but matches only helpers whose
                        // key-down delegate is set and equal. A handler that was never added
                        // leaves everything unchanged.
                        if ((sinkHelper.m_OnKeyDownDelegate != null) && sinkHelper.m_OnKeyDownDelegate.Equals(value))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (count > 1)
                                break;
                            // Reached only when the list held a single helper. After the release,
                            // i becomes 1, which is not less than count 1, so the loop ends
                            // without touching the nulled list.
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
        /// Only stores the container. No connection point is looked up until the first add.
        /// </summary>
        public DTetCalibProcEvents_EventProvider(object pUnkContainer)
        {
            this.m_ConnectionPointContainer = (IConnectionPointContainer) pUnkContainer;
        }
 
        public void Dispose()
        {
            // Finalize is invoked directly, and SuppressFinalize then stops the garbage collector
            // from calling it again.
            this.Finalize();
            GC.SuppressFinalize(this);
        }
    }
}
