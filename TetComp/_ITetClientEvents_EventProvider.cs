/*
 * Bridges .NET event subscriptions to COM connection-point advising for the _ITetClientEvents
 * event interface of a COM object passed in as a connection-point container. Each add_ method
 * finds the connection point on first use and creates a fresh sink helper. It then advises the
 * helper to get a cookie, stores that cookie and the one handler on the helper, and adds the
 * helper to a shared list. Each remove_ method scans that list for the first helper whose matching
 * delegate field equals the handler and unadvises its cookie. If that was the last helper, it
 * releases the connection point and drops the list, so the next add_ starts over. Every add_ and
 * remove_ call locks on this instance, so they run one at a time.
 */
namespace TetComp {
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Threading;

    internal sealed partial class _ITetClientEvents_EventProvider : IDisposable, _ITetClientEvents_Event {
        /// <summary>
        /// Null until the first add_ call and again after the last sink is removed; every add_
        /// method treats null as the signal to call Init.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Kept for the provider's whole lifetime so Init can look the connection point up again
        /// after a full teardown.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// One sink helper per successful subscription, in subscription order, each carrying its
        /// own cookie and the one handler field its add_ method set. Null before the first add_ and
        /// after the last removal, and every remove_ method then does nothing.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// Called with the lock held, only from an add_ method that found no connection point. The
        /// helper list is created after FindConnectionPoint returns, so if the lookup throws, the
        /// exception leaves through the caller's finally and no empty list is created.
        /// </summary>
        private void Init() {
            // Interface identifier of the outgoing event interface; FindConnectionPoint raises a
            // COM error if the container exposes no connection point for it.
            Guid guid = new Guid(new byte[] { 
                        0x0a, 0xe3, 0xd0, 0x4d, 0x4b, 0xa3, 0x41, 0x42, 0x84, 0x52, 0x54, 0x4b, 0xe0, 0x67, 4, 0x93});
            this.m_ConnectionPointContainer.FindConnectionPoint(ref guid, out this.m_ConnectionPoint);
            this.m_aEventSinkHelpers = new ArrayList();
        }

        public void add_OnGazeData(_ITetClientEvents_OnGazeDataEventHandler handler) {
            // The same lock guards all add_ and remove_ methods, so the null check, Init and list
            // update happen as one step relative to other subscribers and unsubscribers.
            Monitor.Enter(this);
            try {
                if (this.m_ConnectionPoint == null) {
                    this.Init();
                }
                // Each subscription gets its own helper and its own COM connection, so adding the
                // same handler twice creates two separate connections with two cookies.
                _ITetClientEvents_SinkHelper sinkHelper = new _ITetClientEvents_SinkHelper();
                int pdwCookie = 0;
                // Advise runs before the helper is filled in or listed; if it throws, the helper
                // is never added and the finally still releases the lock.
                this.m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
                // Unadvise in the remove_ methods is keyed by this cookie, not by the handler, so
                // it must be stored on the helper that owns the connection.
                sinkHelper.m_dwCookie = pdwCookie;
                sinkHelper.m_OnGazeDataDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same advise sequence as add_OnGazeData; the add_ methods differ only in which helper
        /// field receives the handler, and that field is what the matching remove_ method searches.
        /// </summary>
        public void add_OnCalibrationGazeData(_ITetClientEvents_OnCalibrationGazeDataEventHandler handler) {
            Monitor.Enter(this);
            try {
                if (this.m_ConnectionPoint == null) {
                    this.Init();
                }
                _ITetClientEvents_SinkHelper sinkHelper = new _ITetClientEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
                sinkHelper.m_dwCookie = pdwCookie;
                // Only this field is set, so remove_OnCalibrationGazeData can find the helper and
                // the other remove_ methods will pass over it.
                sinkHelper.m_OnCalibrationGazeDataDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same sequence as the other add_ methods, storing the handler in the post-gaze-data
        /// field.
        /// </summary>
        public void add_OnPostGazeData(_ITetClientEvents_OnPostGazeDataEventHandler handler) {
            Monitor.Enter(this);
            try {
                if (this.m_ConnectionPoint == null) {
                    this.Init();
                }
                _ITetClientEvents_SinkHelper sinkHelper = new _ITetClientEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
                sinkHelper.m_dwCookie = pdwCookie;
                sinkHelper.m_OnPostGazeDataDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same sequence, storing the handler in the post-calibration-gaze-data field.
        /// </summary>
        public void add_OnPostCalibrationGazeData(_ITetClientEvents_OnPostCalibrationGazeDataEventHandler handler) {
            Monitor.Enter(this);
            try {
                if (this.m_ConnectionPoint == null) {
                    this.Init();
                }
                _ITetClientEvents_SinkHelper sinkHelper = new _ITetClientEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
                sinkHelper.m_dwCookie = pdwCookie;
                sinkHelper.m_OnPostCalibrationGazeDataDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same sequence, storing the handler in the tracking-started field.
        /// </summary>
        public void add_OnTrackingStarted(_ITetClientEvents_OnTrackingStartedEventHandler handler) {
            Monitor.Enter(this);
            try {
                if (this.m_ConnectionPoint == null) {
                    this.Init();
                }
                _ITetClientEvents_SinkHelper sinkHelper = new _ITetClientEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
                sinkHelper.m_dwCookie = pdwCookie;
                sinkHelper.m_OnTrackingStartedDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same sequence, storing the handler in the tracking-stopped field.
        /// </summary>
        public void add_OnTrackingStopped(_ITetClientEvents_OnTrackingStoppedEventHandler handler) {
            Monitor.Enter(this);
            try {
                if (this.m_ConnectionPoint == null) {
                    this.Init();
                }
                _ITetClientEvents_SinkHelper sinkHelper = new _ITetClientEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
                sinkHelper.m_dwCookie = pdwCookie;
                sinkHelper.m_OnTrackingStoppedDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same sequence, storing the handler in the add-calibration-point-started field.
        /// </summary>
        public void add_OnAddCalibrationPointStarted(_ITetClientEvents_OnAddCalibrationPointStartedEventHandler handler) {
            Monitor.Enter(this);
            try {
                if (this.m_ConnectionPoint == null) {
                    this.Init();
                }
                _ITetClientEvents_SinkHelper sinkHelper = new _ITetClientEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
                sinkHelper.m_dwCookie = pdwCookie;
                sinkHelper.m_OnAddCalibrationPointStartedDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same sequence, storing the handler in the add-calibration-point-ended field.
        /// </summary>
        public void add_OnAddCalibrationPointEnded(_ITetClientEvents_OnAddCalibrationPointEndedEventHandler handler) {
            Monitor.Enter(this);
            try {
                if (this.m_ConnectionPoint == null) {
                    this.Init();
                }
                _ITetClientEvents_SinkHelper sinkHelper = new _ITetClientEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
                sinkHelper.m_dwCookie = pdwCookie;
                sinkHelper.m_OnAddCalibrationPointEndedDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes the first helper, in subscription order, whose gaze-data delegate equals
        /// handler. Delegate equality compares target and method, so a new delegate built from the
        /// same method on the same instance still matches. Nothing happens when there are no
        /// subscriptions, when no helper matches, or when handler is null, because Equals(null) is
        /// false.
        /// </summary>
        public void remove_OnGazeData(_ITetClientEvents_OnGazeDataEventHandler handler) {
            Monitor.Enter(this);
            try {
                if (this.m_aEventSinkHelpers != null) {
                    // count is the size before removal. Reusing it is sound only because the loop
                    // breaks right after RemoveAt, and it drives the teardown test: a count of 1
                    // means the list is now empty.
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++) {
                        _ITetClientEvents_SinkHelper helper = (_ITetClientEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        // Helpers added by other add_ methods have this field null and are
                        // skipped, so the one shared list serves every event kind.
                        if ((helper.m_OnGazeDataDelegate != null) && helper.m_OnGazeDataDelegate.Equals(handler)) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            // Runs after RemoveAt, so if Unadvise throws, the helper is already
                            // gone from the list while its connection may still be advised.
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // Example: with three helpers and a match at index 1, count is 3, so
                            // only that entry goes and the connection point stays. With a single
                            // helper, count is 1, so the connection point's wrapper is released
                            // and both fields are reset, and the next add_ calls Init again.
                            if (count <= 1) {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            // Stops at the first match, so a handler added twice stays subscribed
                            // once until it is removed a second time.
                            break;
                        }
                    }
                }
            }
            finally {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same search and teardown as remove_OnGazeData, matching on the calibration-gaze-data
        /// field.
        /// </summary>
        public void remove_OnCalibrationGazeData(_ITetClientEvents_OnCalibrationGazeDataEventHandler handler) {
            Monitor.Enter(this);
            try {
                if (this.m_aEventSinkHelpers != null) {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++) {
                        _ITetClientEvents_SinkHelper helper = (_ITetClientEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((helper.m_OnCalibrationGazeDataDelegate != null) && helper.m_OnCalibrationGazeDataDelegate.Equals(handler)) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1) {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same search and teardown, matching on the post-gaze-data field.
        /// </summary>
        public void remove_OnPostGazeData(_ITetClientEvents_OnPostGazeDataEventHandler handler) {
            Monitor.Enter(this);
            try {
                if (this.m_aEventSinkHelpers != null) {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++) {
                        _ITetClientEvents_SinkHelper helper = (_ITetClientEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((helper.m_OnPostGazeDataDelegate != null) && helper.m_OnPostGazeDataDelegate.Equals(handler)) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1) {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same search and teardown, matching on the post-calibration-gaze-data field.
        /// </summary>
        public void remove_OnPostCalibrationGazeData(_ITetClientEvents_OnPostCalibrationGazeDataEventHandler handler) {
            Monitor.Enter(this);
            try {
                if (this.m_aEventSinkHelpers != null) {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++) {
                        _ITetClientEvents_SinkHelper helper = (_ITetClientEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((helper.m_OnPostCalibrationGazeDataDelegate != null) && helper.m_OnPostCalibrationGazeDataDelegate.Equals(handler)) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1) {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same search and teardown, matching on the tracking-started field.
        /// </summary>
        public void remove_OnTrackingStarted(_ITetClientEvents_OnTrackingStartedEventHandler handler) {
            Monitor.Enter(this);
            try {
                if (this.m_aEventSinkHelpers != null) {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++) {
                        _ITetClientEvents_SinkHelper helper = (_ITetClientEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((helper.m_OnTrackingStartedDelegate != null) && helper.m_OnTrackingStartedDelegate.Equals(handler)) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1) {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same search and teardown, matching on the tracking-stopped field.
        /// </summary>
        public void remove_OnTrackingStopped(_ITetClientEvents_OnTrackingStoppedEventHandler handler) {
            Monitor.Enter(this);
            try {
                if (this.m_aEventSinkHelpers != null) {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++) {
                        _ITetClientEvents_SinkHelper helper = (_ITetClientEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((helper.m_OnTrackingStoppedDelegate != null) && helper.m_OnTrackingStoppedDelegate.Equals(handler)) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1) {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same search and teardown, matching on the add-calibration-point-started field.
        /// </summary>
        public void remove_OnAddCalibrationPointStarted(_ITetClientEvents_OnAddCalibrationPointStartedEventHandler handler) {
            Monitor.Enter(this);
            try {
                if (this.m_aEventSinkHelpers != null) {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++) {
                        _ITetClientEvents_SinkHelper helper = (_ITetClientEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((helper.m_OnAddCalibrationPointStartedDelegate != null) && helper.m_OnAddCalibrationPointStartedDelegate.Equals(handler)) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1) {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same search and teardown, matching on the add-calibration-point-ended field.
        /// </summary>
        public void remove_OnAddCalibrationPointEnded(_ITetClientEvents_OnAddCalibrationPointEndedEventHandler handler) {
            Monitor.Enter(this);
            try {
                if (this.m_aEventSinkHelpers != null) {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++) {
                        _ITetClientEvents_SinkHelper helper = (_ITetClientEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((helper.m_OnAddCalibrationPointEndedDelegate != null) && helper.m_OnAddCalibrationPointEndedDelegate.Equals(handler)) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1) {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Only stores the source. The cast queries it for IConnectionPointContainer and throws
        /// InvalidCastException if that interface is not supported. No connection point is looked
        /// up until the first add_ call.
        /// </summary>
        public _ITetClientEvents_EventProvider(object container) {
            this.m_ConnectionPointContainer = (IConnectionPointContainer) container;
        }

        public void Dispose() {
            // Runs this object's Finalize cleanup directly instead of waiting for the garbage
            // collector.
            this.Finalize();
            // Keeps the garbage collector from running Finalize a second time for this instance
            // after Dispose has already run it.
            GC.SuppressFinalize(this);
        }
    }
}
