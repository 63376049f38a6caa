/*
 * Lets managed code subscribe delegates to two notifications of a COM calibration procedure,
 * calibration end and key down, through one connection point. Both kinds share the connection
 * point, the helper list and the lock. Each add advises a fresh sink helper that sets only its own
 * kind's delegate, so the other delegate field stays null. Remove unadvises the first helper of
 * the right kind whose delegate equals the handler. The connection point is released only when the
 * list held just that one helper, whichever kind it was, and the next add then looks it up again.
 */
namespace TetComp
{
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices.ComTypes;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Threading;

    [EditorBrowsable(EditorBrowsableState.Never)]
    internal sealed partial class _ITetCalibProcEvents_EventProvider : _ITetCalibProcEvents_Event, IDisposable
    {
        /// <summary>
        /// Kept from construction for the lookup in Init, which can run more than once while the
        /// provider is in use.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Called from either add whenever no connection point is held. It also creates a new,
        /// empty helper list.
        /// </summary>
        void Init()
        {
            // Interface ID of the calibration procedure event source, in Guid byte-array order.
            Guid iid = new Guid(new byte[] {0x27,0x2e,0x31,0xa5,0x3b,0xd,0x6c,0x43,0x8a,0x86,0x9e,0x13,0x80,0x18,0xd9,0xe5});
            this.m_ConnectionPointContainer.FindConnectionPoint(ref iid, out this.m_ConnectionPoint);
            this.m_aEventSinkHelpers = new ArrayList();
        }

        public void add_OnCalibrationEnd(_ITetCalibProcEvents_OnCalibrationEndEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                    this.Init();
                // A later key-down subscription gets a separate helper and cookie, so each kind
                // can be removed without affecting the other.
                _ITetCalibProcEvents_SinkHelper sinkHelper = new _ITetCalibProcEvents_SinkHelper();
                int cookie;
                // If Advise throws, the helper is never stored and the finally block still
                // releases the lock.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnCalibrationEndDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        public void remove_OnCalibrationEnd(_ITetCalibProcEvents_OnCalibrationEndEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                // The list is null before any add and after the last helper is released, and then
                // removing does nothing.
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _ITetCalibProcEvents_SinkHelper sinkHelper = (_ITetCalibProcEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        // The null test skips key-down helpers, whose calibration-end field is
                        // never set. Only the first equal delegate is removed.
                        if ((sinkHelper.m_OnCalibrationEndDelegate != null) && sinkHelper.m_OnCalibrationEndDelegate.Equals(value))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // count is the size before RemoveAt. With count 2 the loop breaks and
                            // the other helper stays advised. With count 1 the list is now empty,
                            // so the connection point is released, and the loop ends because i
                            // becomes 1.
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

        public void add_OnKeyDown(_ITetCalibProcEvents_OnKeyDownEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                    this.Init();
                _ITetCalibProcEvents_SinkHelper sinkHelper = new _ITetCalibProcEvents_SinkHelper();
                int cookie;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnKeyDownDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        public void remove_OnKeyDown(_ITetCalibProcEvents_OnKeyDownEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _ITetCalibProcEvents_SinkHelper sinkHelper = (_ITetCalibProcEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        // Matches on the key-down field, so calibration-end helpers are passed
                        // over and stay advised.
                        if ((sinkHelper.m_OnKeyDownDelegate != null) && sinkHelper.m_OnKeyDownDelegate.Equals(value))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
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

        /// <summary>
        /// The argument is cast at once, so an object that is not a connection-point container
        /// fails here rather than on the first add.
        /// </summary>
        public _ITetCalibProcEvents_EventProvider(object pUnkContainer)
        {
            this.m_ConnectionPointContainer = (IConnectionPointContainer) pUnkContainer;
        }

        public void Dispose()
        {
            this.Finalize();
            GC.SuppressFinalize(this);
        }
    }
}
