/*
 * Bridges .NET event subscriptions on the calibration manager to its COM connection point. Each
 * add_ method finds the connection point when there is none yet, advises a new sink helper that
 * holds just that one delegate, and keeps the sink with its cookie in a shared list. Each remove_
 * method unadvises the first sink whose matching delegate field equals the given one. When that
 * sink was the only one, it releases the connection point and drops the list, so the next add_
 * starts over through Init. All six event kinds share that list and connection point, and every
 * add_ and remove_ holds a lock on the provider instance.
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
    internal sealed partial class _ITetCalibManagerEvents_EventProvider : _ITetCalibManagerEvents_Event, IDisposable
    {
        /// <summary>
        /// Set once by the constructor and kept for every later Init, so the connection point can
        /// be found again after it has been released.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds one sink helper per successful add_, across all six events. It is null until the
        /// first add_ and again after the last sink is removed, and that null is how remove_ tells
        /// that nothing is registered.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// While this is null, add_ calls Init before advising.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Looks up the connection point and starts a fresh, empty sink list; it runs only under
        /// the lock, from an add_ that found no connection point.
        /// </summary>
        void Init()
        {
            // Interface ID of the calibration manager event source, in Guid byte-array order.
            Guid iid = new Guid(new byte[] {0x74,0x78,0x1f,0xa3,0x8b,0x80,0xd,0x4a,0x96,0x7f,0x7a,0xd4,0x80,0x5b,0xe9,0x6b});
            // FindConnectionPoint reports failure by throwing, so the add_ aborts before any sink
            // is advised and no sink list is created.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref iid, out this.m_ConnectionPoint);
            this.m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Subscribes one handler for point processed events; every add_ below repeats these steps
        /// and differs only in which delegate field of the sink is filled.
        /// </summary>
        public void add_OnPointProcessed(_ITetCalibManagerEvents_OnPointProcessedEventHandler value)
        {
            // Locking the provider itself keeps two subscriptions from both running Init or
            // interleaving their list updates.
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                    this.Init();
                // A new sink is made per subscription, even for a delegate already registered, so
                // adding the same handler twice gives two sinks with two cookies.
                _ITetCalibManagerEvents_SinkHelper sinkHelper = new _ITetCalibManagerEvents_SinkHelper();
                int cookie;
                // Advise connects the sink to the COM source and returns the cookie that remove_
                // later passes to Unadvise; if it throws, nothing has been stored yet, so the list
                // gains no half-built entry.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // The delegate goes only into this event's field; the sink's other fields stay
                // null, which is how remove_ skips sinks that serve other events.
                sinkHelper.m_OnPointProcessedDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Drops one subscription for point processed events; every remove_ below repeats these
        /// matching and teardown steps.
        /// </summary>
        public void remove_OnPointProcessed(_ITetCalibManagerEvents_OnPointProcessedEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                // A null list means no add_ since construction or since the last teardown, so the
                // call does nothing; a delegate that was never added matches nothing and also
                // leaves all state unchanged.
                if (this.m_aEventSinkHelpers != null)
                {
                    // count is taken before the loop while the list shrinks on a match. The loop
                    // never goes past the first match: it breaks when other sinks remain, and when
                    // the match was the only sink the bound of 1 ends it.
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _ITetCalibManagerEvents_SinkHelper sinkHelper = (_ITetCalibManagerEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        // Delegate equality compares target and method, so an equal delegate built
                        // afresh still matches; only the first matching sink is removed, so a
                        // handler added twice needs two removals.
                        if ((sinkHelper.m_OnPointProcessedDelegate != null) && sinkHelper.m_OnPointProcessedDelegate.Equals(value))
                        {
                            // Example with two subscriptions: count is 2, and the match at index 0
                            // is removed and unadvised. Since 2 > 1 the loop breaks, leaving one
                            // sink and the connection point in place.
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (count > 1)
                                break;
                            // With count 1 the removed sink was the last, so the connection point
                            // is released and both fields are nulled; the next add_ then finds a
                            // null connection point and runs Init again.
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
        /// Same add_ sequence for calibration process ended events, filling
        /// m_OnCalibrationProcessEndedDelegate.
        /// </summary>
        public void add_OnCalibrationProcessEnded(_ITetCalibManagerEvents_OnCalibrationProcessEndedEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                    this.Init();
                _ITetCalibManagerEvents_SinkHelper sinkHelper = new _ITetCalibManagerEvents_SinkHelper();
                int cookie;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnCalibrationProcessEndedDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same removal for calibration process ended events; sinks whose
        /// m_OnCalibrationProcessEndedDelegate is null belong to other events and are skipped.
        /// </summary>
        public void remove_OnCalibrationProcessEnded(_ITetCalibManagerEvents_OnCalibrationProcessEndedEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _ITetCalibManagerEvents_SinkHelper sinkHelper = (_ITetCalibManagerEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((sinkHelper.m_OnCalibrationProcessEndedDelegate != null) && sinkHelper.m_OnCalibrationProcessEndedDelegate.Equals(value))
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
        /// Same add_ sequence, storing the handler in m_OnCalibrationSetDelegate.
        /// </summary>
        public void add_OnCalibrationSet(_ITetCalibManagerEvents_OnCalibrationSetEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                    this.Init();
                _ITetCalibManagerEvents_SinkHelper sinkHelper = new _ITetCalibManagerEvents_SinkHelper();
                int cookie;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnCalibrationSetDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same removal, matching on m_OnCalibrationSetDelegate.
        /// </summary>
        public void remove_OnCalibrationSet(_ITetCalibManagerEvents_OnCalibrationSetEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _ITetCalibManagerEvents_SinkHelper sinkHelper = (_ITetCalibManagerEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((sinkHelper.m_OnCalibrationSetDelegate != null) && sinkHelper.m_OnCalibrationSetDelegate.Equals(value))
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
        /// Same add_ sequence for OnCalibPointsChanged.
        /// </summary>
        public void add_OnCalibPointsChanged(_ITetCalibManagerEvents_OnCalibPointsChangedEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                    this.Init();
                _ITetCalibManagerEvents_SinkHelper sinkHelper = new _ITetCalibManagerEvents_SinkHelper();
                int cookie;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnCalibPointsChangedDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same removal, matching on m_OnCalibPointsChangedDelegate.
        /// </summary>
        public void remove_OnCalibPointsChanged(_ITetCalibManagerEvents_OnCalibPointsChangedEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _ITetCalibManagerEvents_SinkHelper sinkHelper = (_ITetCalibManagerEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((sinkHelper.m_OnCalibPointsChangedDelegate != null) && sinkHelper.m_OnCalibPointsChangedDelegate.Equals(value))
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
        /// Same add_ sequence for OnRecalibPointsChanged.
        /// </summary>
        public void add_OnRecalibPointsChanged(_ITetCalibManagerEvents_OnRecalibPointsChangedEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                    this.Init();
                _ITetCalibManagerEvents_SinkHelper sinkHelper = new _ITetCalibManagerEvents_SinkHelper();
                int cookie;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnRecalibPointsChangedDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same removal, matching on m_OnRecalibPointsChangedDelegate.
        /// </summary>
        public void remove_OnRecalibPointsChanged(_ITetCalibManagerEvents_OnRecalibPointsChangedEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _ITetCalibManagerEvents_SinkHelper sinkHelper = (_ITetCalibManagerEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((sinkHelper.m_OnRecalibPointsChangedDelegate != null) && sinkHelper.m_OnRecalibPointsChangedDelegate.Equals(value))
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
        /// Same add_ sequence for OnRemovePointsChanged, the last of the six events that share this
        /// list and connection point.
        /// </summary>
        public void add_OnRemovePointsChanged(_ITetCalibManagerEvents_OnRemovePointsChangedEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                    this.Init();
                _ITetCalibManagerEvents_SinkHelper sinkHelper = new _ITetCalibManagerEvents_SinkHelper();
                int cookie;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnRemovePointsChangedDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same removal for OnRemovePointsChanged; as with every remove_, teardown happens only
        /// when the list held just this one sink, whatever events any other sinks served.
        /// </summary>
        public void remove_OnRemovePointsChanged(_ITetCalibManagerEvents_OnRemovePointsChangedEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _ITetCalibManagerEvents_SinkHelper sinkHelper = (_ITetCalibManagerEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((sinkHelper.m_OnRemovePointsChangedDelegate != null) && sinkHelper.m_OnRemovePointsChangedDelegate.Equals(value))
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
        /// The cast happens here, so an object that does not support IConnectionPointContainer
        /// fails at construction with InvalidCastException rather than at the first add_; no
        /// connection point is looked up until then.
        /// </summary>
        public _ITetCalibManagerEvents_EventProvider(object pUnkContainer)
        {
            this.m_ConnectionPointContainer = (IConnectionPointContainer) pUnkContainer;
        }

        /// <summary>
        /// Runs Finalize directly and then calls GC.SuppressFinalize so the collector does not run
        /// that cleanup a second time; unlike add_ and remove_, it takes no lock.
        /// </summary>
        public void Dispose()
        {
            this.Finalize();
            GC.SuppressFinalize(this);
        }
    }
}
