/*
 * Connects .NET event handlers to a COM object's outgoing event interface through a COM connection
 * point. The constructor stores the object's connection point container. The first handler added
 * to any of the eight events calls Init, which looks up the connection point and creates the list
 * of sink helpers. Each add advises one new sink helper that carries that single handler. Each
 * remove unadvises the first matching helper and releases the connection point once the last
 * helper is gone. All eight events share one lock (this instance), one connection point and one
 * helper list.
 */
namespace TetComp {
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    ///The class hooks .Net delegates up to the event interface of the COM component
    ///</summary>
    internal sealed partial class DTetClientEvents_EventProvider : DTetClientEvents_Event, IDisposable {
        
        /// <summary>
        /// Set once by the constructor and used only by Init, so every later re-initialisation
        /// looks up the connection point on the same COM object.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Holds one sink helper per added handler, covering all eight events together. It is null
        /// before the first add and again after the last helper is removed, so a null list means no
        /// connection is held.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Doubles as the "initialised" flag: each add checks it for null to decide whether Init
        /// must run first, and the final remove sets it back to null after releasing it.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        //Called when it's time to allow this class to hook up this event interface
        private void Init() {
            // Fixed interface identifier of the event interface whose connection point is
            // requested; the bytes are given in the Guid byte-array layout.
            Guid eventsGuid = new Guid(new byte[] {
                        235,
                        40,
                        70,
                        217,
                        248,
                        205,
                        24,
                        76,
                        175,
                        30,
                        131,
                        89,
                        95,
                        244,
                        2,
                        196});
            // Asks the container for the connection point matching that identifier. If the lookup
            // fails, the failure propagates out of the add accessor, and the enclosing finally
            // still releases the lock.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref eventsGuid, out this.m_ConnectionPoint);
            // A fresh list is created on every Init, so helpers from before a full release are
            // never carried over.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Added handlers are not combined into one multicast delegate. Instead, each add creates a
        /// separate COM subscription, so two adds of the same delegate produce two helpers with two
        /// cookies.
        /// </summary>
        public event DTetClientEvents_OnGazeDataEventHandler OnGazeData {
            add {
                // Locking this instance serialises Init, Advise and the list updates across all
                // eight events, because every accessor takes the same lock.
                System.Threading.Monitor.Enter(this);
                try {
                    // Lazy set-up: a connection point that is still null, or was nulled by a final
                    // remove, is looked up again before advising.
                    if ((this.m_ConnectionPoint == null)) {
                        this.Init();
                    }
                    // A new helper per handler keeps each subscription's cookie separate, so
                    // removing one handler unadvises exactly that subscription.
                    DTetClientEvents_SinkHelper sinkHelper = new DTetClientEvents_SinkHelper();
                    int cookie = 0;
                    // Advise registers the helper with the COM object and returns the cookie that
                    // Unadvise later needs to end this subscription.
                    this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    // Only the gaze-data delegate is set on this helper, which is how remove later
                    // recognises it among helpers belonging to other events.
                    sinkHelper.m_OnGazeDataDelegate = value;
                    // The helper is appended only after Advise succeeds; if Advise throws, nothing
                    // is added to the list.
                    m_aEventSinkHelpers.Add(sinkHelper);
                }
                finally {
                    System.Threading.Monitor.Exit(this);
                }
            }
            // Removing a handler that was never added, or removing when the list is null, does
            // nothing.
            remove {
                System.Threading.Monitor.Enter(this);
                try {
                    // Null here means no connection is held, so there is nothing to unadvise.
                    if ((m_aEventSinkHelpers != null)) {
                        // The count is captured before any removal, so count == 1 later means the
                        // list has just become empty.
                        int count = m_aEventSinkHelpers.Count;
                        for (int index = 0; (index < count); index = (index + 1)) {
                            DTetClientEvents_SinkHelper sinkHelper = ((DTetClientEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            // Helpers set up for other events have a null gaze-data delegate and
                            // are skipped. Equals compares delegates by target and method, so a
                            // newly built delegate for the same method also matches.
                            if (((sinkHelper.m_OnGazeDataDelegate != null) 
                                        && sinkHelper.m_OnGazeDataDelegate.Equals(value))) {
                                // The helper is taken out of the list before Unadvise runs, so it
                                // is already gone even if Unadvise throws.
                                m_aEventSinkHelpers.RemoveAt(index);
                                // Ends this one subscription using the cookie stored at add time;
                                // other helpers stay advised.
                                this.m_ConnectionPoint.Unadvise((sinkHelper.m_dwCookie));
                                // Example: add three handlers across any of the events, giving a
                                // count of 3. The first two removes leave the connection open. The
                                // third sees count 1, releases the COM connection point and nulls
                                // both fields, so the next add runs Init again.
                                if ((count == 1)) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                // Stops after the first match, so if the same delegate was added
                                // twice, one remove ends only one of its two subscriptions.
                                break;
                            }
                        }
                    }
                }
                finally {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Same add and remove pattern as OnGazeData; only the delegate slot on the helper differs.
        /// </summary>
        public event DTetClientEvents_OnCalibrationGazeDataEventHandler OnCalibrationGazeData {
            add {
                System.Threading.Monitor.Enter(this);
                try {
                    if ((this.m_ConnectionPoint == null)) {
                        this.Init();
                    }
                    DTetClientEvents_SinkHelper sinkHelper = new DTetClientEvents_SinkHelper();
                    int cookie = 0;
                    this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    // Storing the handler in the calibration-gaze slot ties this helper to this
                    // event alone.
                    sinkHelper.m_OnCalibrationGazeDataDelegate = value;
                    m_aEventSinkHelpers.Add(sinkHelper);
                }
                finally {
                    System.Threading.Monitor.Exit(this);
                }
            }
            // Matches only on the calibration-gaze delegate slot, so a handler of the same method
            // on another event is left alone.
            remove {
                System.Threading.Monitor.Enter(this);
                try {
                    if ((m_aEventSinkHelpers != null)) {
                        int count = m_aEventSinkHelpers.Count;
                        for (int index = 0; (index < count); index = (index + 1)) {
                            DTetClientEvents_SinkHelper sinkHelper = ((DTetClientEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            if (((sinkHelper.m_OnCalibrationGazeDataDelegate != null) 
                                        && sinkHelper.m_OnCalibrationGazeDataDelegate.Equals(value))) {
                                m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise((sinkHelper.m_dwCookie));
                                // Because the list is shared, this release happens only when no
                                // handler of any event remains, not just none of this one.
                                if ((count == 1)) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Follows the same per-handler subscription pattern, using the post-gaze-data slot.
        /// </summary>
        public event DTetClientEvents_OnPostGazeDataEventHandler OnPostGazeData {
            add {
                System.Threading.Monitor.Enter(this);
                try {
                    if ((this.m_ConnectionPoint == null)) {
                        this.Init();
                    }
                    DTetClientEvents_SinkHelper sinkHelper = new DTetClientEvents_SinkHelper();
                    int cookie = 0;
                    this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    // The post-gaze-data slot is the only delegate set on this helper.
                    sinkHelper.m_OnPostGazeDataDelegate = value;
                    m_aEventSinkHelpers.Add(sinkHelper);
                }
                finally {
                    System.Threading.Monitor.Exit(this);
                }
            }
            // Leaves the list unchanged if no helper holds an equal post-gaze-data delegate.
            remove {
                System.Threading.Monitor.Enter(this);
                try {
                    if ((m_aEventSinkHelpers != null)) {
                        int count = m_aEventSinkHelpers.Count;
                        for (int index = 0; (index < count); index = (index + 1)) {
                            DTetClientEvents_SinkHelper sinkHelper = ((DTetClientEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            if (((sinkHelper.m_OnPostGazeDataDelegate != null) 
                                        && sinkHelper.m_OnPostGazeDataDelegate.Equals(value))) {
                                m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise((sinkHelper.m_dwCookie));
                                // The count taken before RemoveAt decides whether this was the
                                // last subscription of any kind.
                                if ((count == 1)) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Same pattern, keyed on the post-calibration-gaze-data delegate slot.
        /// </summary>
        public event DTetClientEvents_OnPostCalibrationGazeDataEventHandler OnPostCalibrationGazeData {
            add {
                System.Threading.Monitor.Enter(this);
                try {
                    if ((this.m_ConnectionPoint == null)) {
                        this.Init();
                    }
                    DTetClientEvents_SinkHelper sinkHelper = new DTetClientEvents_SinkHelper();
                    int cookie = 0;
                    this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    // The handler is recorded after Advise has returned the cookie.
                    sinkHelper.m_OnPostCalibrationGazeDataDelegate = value;
                    m_aEventSinkHelpers.Add(sinkHelper);
                }
                finally {
                    System.Threading.Monitor.Exit(this);
                }
            }
            // The search runs from index 0, so the earliest-added equal handler is the one
            // removed.
            remove {
                System.Threading.Monitor.Enter(this);
                try {
                    if ((m_aEventSinkHelpers != null)) {
                        int count = m_aEventSinkHelpers.Count;
                        for (int index = 0; (index < count); index = (index + 1)) {
                            DTetClientEvents_SinkHelper sinkHelper = ((DTetClientEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            if (((sinkHelper.m_OnPostCalibrationGazeDataDelegate != null) 
                                        && sinkHelper.m_OnPostCalibrationGazeDataDelegate.Equals(value))) {
                                m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise((sinkHelper.m_dwCookie));
                                // Releasing the connection point here also drops the shared helper
                                // list; a later add builds both again through Init.
                                if ((count == 1)) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Same pattern for the tracking-started event.
        /// </summary>
        public event DTetClientEvents_OnTrackingStartedEventHandler OnTrackingStarted {
            add {
                System.Threading.Monitor.Enter(this);
                try {
                    if ((this.m_ConnectionPoint == null)) {
                        this.Init();
                    }
                    DTetClientEvents_SinkHelper sinkHelper = new DTetClientEvents_SinkHelper();
                    int cookie = 0;
                    this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    // Only the tracking-started slot is filled on this helper.
                    sinkHelper.m_OnTrackingStartedDelegate = value;
                    m_aEventSinkHelpers.Add(sinkHelper);
                }
                finally {
                    System.Threading.Monitor.Exit(this);
                }
            }
            // Matches only the tracking-started slot, by delegate equality.
            remove {
                System.Threading.Monitor.Enter(this);
                try {
                    if ((m_aEventSinkHelpers != null)) {
                        int count = m_aEventSinkHelpers.Count;
                        for (int index = 0; (index < count); index = (index + 1)) {
                            DTetClientEvents_SinkHelper sinkHelper = ((DTetClientEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            if (((sinkHelper.m_OnTrackingStartedDelegate != null) 
                                        && sinkHelper.m_OnTrackingStartedDelegate.Equals(value))) {
                                m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise((sinkHelper.m_dwCookie));
                                // Full teardown only when this was the sole remaining helper
                                // across all events.
                                if ((count == 1)) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Same pattern for the tracking-stopped event.
        /// </summary>
        public event DTetClientEvents_OnTrackingStoppedEventHandler OnTrackingStopped {
            add {
                System.Threading.Monitor.Enter(this);
                try {
                    if ((this.m_ConnectionPoint == null)) {
                        this.Init();
                    }
                    DTetClientEvents_SinkHelper sinkHelper = new DTetClientEvents_SinkHelper();
                    int cookie = 0;
                    this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    // Only the tracking-stopped slot is filled on this helper.
                    sinkHelper.m_OnTrackingStoppedDelegate = value;
                    m_aEventSinkHelpers.Add(sinkHelper);
                }
                finally {
                    System.Threading.Monitor.Exit(this);
                }
            }
            // Matches only the tracking-stopped slot; other events' helpers are skipped.
            remove {
                System.Threading.Monitor.Enter(this);
                try {
                    if ((m_aEventSinkHelpers != null)) {
                        int count = m_aEventSinkHelpers.Count;
                        for (int index = 0; (index < count); index = (index + 1)) {
                            DTetClientEvents_SinkHelper sinkHelper = ((DTetClientEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            if (((sinkHelper.m_OnTrackingStoppedDelegate != null) 
                                        && sinkHelper.m_OnTrackingStoppedDelegate.Equals(value))) {
                                m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise((sinkHelper.m_dwCookie));
                                // The last helper's removal releases the connection point and
                                // resets both fields to null.
                                if ((count == 1)) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Same pattern for the calibration-point-started event.
        /// </summary>
        public event DTetClientEvents_OnAddCalibrationPointStartedEventHandler OnAddCalibrationPointStarted {
            add {
                System.Threading.Monitor.Enter(this);
                try {
                    if ((this.m_ConnectionPoint == null)) {
                        this.Init();
                    }
                    DTetClientEvents_SinkHelper sinkHelper = new DTetClientEvents_SinkHelper();
                    int cookie = 0;
                    this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    // Only the calibration-point-started slot is filled on this helper.
                    sinkHelper.m_OnAddCalibrationPointStartedDelegate = value;
                    m_aEventSinkHelpers.Add(sinkHelper);
                }
                finally {
                    System.Threading.Monitor.Exit(this);
                }
            }
            // Matches only the calibration-point-started slot.
            remove {
                System.Threading.Monitor.Enter(this);
                try {
                    if ((m_aEventSinkHelpers != null)) {
                        int count = m_aEventSinkHelpers.Count;
                        for (int index = 0; (index < count); index = (index + 1)) {
                            DTetClientEvents_SinkHelper sinkHelper = ((DTetClientEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            if (((sinkHelper.m_OnAddCalibrationPointStartedDelegate != null) 
                                        && sinkHelper.m_OnAddCalibrationPointStartedDelegate.Equals(value))) {
                                m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise((sinkHelper.m_dwCookie));
                                // Same shared-list teardown rule as every other event.
                                if ((count == 1)) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Same pattern for the calibration-point-ended event.
        /// </summary>
        public event DTetClientEvents_OnAddCalibrationPointEndedEventHandler OnAddCalibrationPointEnded {
            add {
                System.Threading.Monitor.Enter(this);
                try {
                    if ((this.m_ConnectionPoint == null)) {
                        this.Init();
                    }
                    DTetClientEvents_SinkHelper sinkHelper = new DTetClientEvents_SinkHelper();
                    int cookie = 0;
                    this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    // Only the calibration-point-ended slot is filled on this helper.
                    sinkHelper.m_OnAddCalibrationPointEndedDelegate = value;
                    m_aEventSinkHelpers.Add(sinkHelper);
                }
                finally {
                    System.Threading.Monitor.Exit(this);
                }
            }
            // Matches only the calibration-point-ended slot; if there is no match, the lock is
            // released with no change.
            remove {
                System.Threading.Monitor.Enter(this);
                try {
                    if ((m_aEventSinkHelpers != null)) {
                        int count = m_aEventSinkHelpers.Count;
                        for (int index = 0; (index < count); index = (index + 1)) {
                            DTetClientEvents_SinkHelper sinkHelper = ((DTetClientEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            if (((sinkHelper.m_OnAddCalibrationPointEndedDelegate != null) 
                                        && sinkHelper.m_OnAddCalibrationPointEndedDelegate.Equals(value))) {
                                m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise((sinkHelper.m_dwCookie));
                                // Same shared-list teardown rule as every other event.
                                if ((count == 1)) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        //Save the reference to the COM connection point container
        public DTetClientEvents_EventProvider(object connectionPointContainer) {
            // The cast throws if the object does not implement IConnectionPointContainer, so a
            // wrong object fails at construction rather than at the first add.
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(connectionPointContainer));
        }
        
        //Do the required cleanup as this object is no longer valid.
        public void Dispose() {
            // Runs this instance's Finalize method directly, as the disposal step.
            this.Finalize();
            // Tells the garbage collector not to run the finalizer for this instance afterwards.
            GC.SuppressFinalize(this);
        }
    }
}
