/*
 * Connects .NET handlers to a COM object's calibration-manager event source through COM connection
 * points. The constructor stores the event source's connection-point container, and the first
 * handler added looks up the connection point lazily through Init. Each add method creates a sink
 * helper holding one delegate, advises it on the connection point and keeps it in a shared list.
 * Each remove method finds the matching helper, unadvises it by its cookie, and releases the
 * connection point when the last helper goes. All add and remove methods lock on this instance, so
 * the list and the connection point change under one lock.
 */
namespace TetComp
{
    using System;
    using System.Runtime.InteropServices;
    using System.Collections;
    using System.Threading;
    
    internal sealed partial class DTetCalibManagerEvents_EventProvider : DTetCalibManagerEvents_Event, IDisposable
    {
        /// <summary>
        /// Set once by the constructor and never cleared, so Init can run again after the
        /// connection point has been released.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds one sink helper per registered handler, in registration order. It is null before
        /// the first add and again after the last remove.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null until the first add and again after the last helper is removed. The add methods
        /// test this field to decide whether Init must run.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Runs only when m_ConnectionPoint is null, under the caller's lock. It also replaces the
        /// helper list, which the last remove has already set to null in that case.
        /// </summary>
        private void Init()
        {
            // The byte array builds the interface identifier that FindConnectionPoint looks up on
            // the container.
            Guid g = new Guid(new byte[] {
                                             0xf4,
                                             0xdd,
                                             0xa6,
                                             0x68,
                                             0xbe,
                                             9,
                                             0x5c,
                                             0x4f,
                                             0x86,
                                             0xe0,
                                             0x81,
                                             0x70,
                                             0xef,
                                             0x80,
                                             0xbd,
                                             0x49
                                         });
            // Fills m_ConnectionPoint through the out parameter. If the lookup throws, the
            // exception passes through the caller's finally, which still releases the lock.
            m_ConnectionPointContainer.FindConnectionPoint(ref g, out m_ConnectionPoint);
            // The list is created only after the lookup, so a failed lookup leaves no list behind.
            m_aEventSinkHelpers = new ArrayList();
        }
        
        /// <summary>
        /// Each call adds a separate subscription, even for a handler already added. Adding the
        /// same handler twice creates two helpers and two cookies, and each one needs its own
        /// remove.
        /// </summary>
        public void add_OnPointProcessed(DTetCalibManagerEvents_OnPointProcessedEventHandler handler)
        {
            // Locks on this instance, the same lock every other add and remove method takes. This
            // keeps the check-then-Init step and the list update atomic.
            Monitor.Enter(this);
            try
            {
                // Covers both the first subscription and a new subscription after the last one was
                // removed and the connection point released.
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                // Each helper here carries only the OnPointProcessed delegate. The remove methods
                // for other events test their own field, so they pass over this helper.
                DTetCalibManagerEvents_SinkHelper helper = new DTetCalibManagerEvents_SinkHelper();
                int cookie = 0;
                // Advise registers the helper as a sink and returns the cookie that Unadvise will
                // need later. If Advise throws, no helper is added to the list.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnPointProcessedDelegate = handler;
                // The helper is listed only after Advise succeeds, so every listed helper has a
                // valid cookie.
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                // Runs even when Init or Advise throws, so a failed subscription never leaves the
                // lock held.
                Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes only the first helper whose OnPointProcessed delegate equals the handler,
        /// matched by delegate equality. A handler that was never added, or was already removed,
        /// leaves everything unchanged.
        /// </summary>
        public void remove_OnPointProcessed(DTetCalibManagerEvents_OnPointProcessedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                // Null here means nothing is subscribed, so the method does nothing.
                if ((this.m_aEventSinkHelpers != null))
                {
                    // Count is read before any removal. After RemoveAt, count == 1 therefore means
                    // the list is now empty.
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1))
                    {
                        DTetCalibManagerEvents_SinkHelper helper = ((DTetCalibManagerEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        // The null check skips helpers made by the other add methods, because
                        // those leave this delegate field unset.
                        if (((helper.m_OnPointProcessedDelegate != null) 
                                    && helper.m_OnPointProcessedDelegate.Equals(handler)))
                        {
                            // The helper leaves the list before Unadvise is called on its cookie.
                            // The cookie stays readable from the local variable.
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            // Uses the cookie saved at Advise time to detach this one sink from
                            // the connection point.
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // Worked example with two handlers added. Removing the first reads
                            // count 2, so the connection point stays. Removing the second reads
                            // count 1, so the connection point is released and both fields are
                            // nulled.
                            if ((count == 1))
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            // Stops after the first match, so only one subscription is removed.
                            // This also keeps the loop from indexing past the now shorter list,
                            // since count is stale.
                            break;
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
        /// Works the same way as add_OnPointProcessed, but stores the handler in the helper's
        /// OnCalibrationProcessEnded field.
        /// </summary>
        public void add_OnCalibrationProcessEnded(DTetCalibManagerEvents_OnCalibrationProcessEndedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                DTetCalibManagerEvents_SinkHelper helper = new DTetCalibManagerEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnCalibrationProcessEndedDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Matches on the OnCalibrationProcessEnded field only, and releases the connection point
        /// when it removes the last helper of any kind.
        /// </summary>
        public void remove_OnCalibrationProcessEnded(DTetCalibManagerEvents_OnCalibrationProcessEndedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1))
                    {
                        DTetCalibManagerEvents_SinkHelper helper = ((DTetCalibManagerEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((helper.m_OnCalibrationProcessEndedDelegate != null) 
                                    && helper.m_OnCalibrationProcessEndedDelegate.Equals(handler)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((count == 1))
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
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
        /// Works the same way as the other add methods, with the handler stored in the
        /// OnCalibrationSet field of a new helper.
        /// </summary>
        public void add_OnCalibrationSet(DTetCalibManagerEvents_OnCalibrationSetEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                DTetCalibManagerEvents_SinkHelper helper = new DTetCalibManagerEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnCalibrationSetDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Finds the first helper whose OnCalibrationSet delegate equals the handler, unadvises it,
        /// and tears down the connection point if the list becomes empty.
        /// </summary>
        public void remove_OnCalibrationSet(DTetCalibManagerEvents_OnCalibrationSetEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1))
                    {
                        DTetCalibManagerEvents_SinkHelper helper = ((DTetCalibManagerEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((helper.m_OnCalibrationSetDelegate != null) 
                                    && helper.m_OnCalibrationSetDelegate.Equals(handler)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((count == 1))
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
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
        /// Lazily initialises, advises a new helper and records the handler in its
        /// OnCalibPointsChanged field.
        /// </summary>
        public void add_OnCalibPointsChanged(DTetCalibManagerEvents_OnCalibPointsChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                DTetCalibManagerEvents_SinkHelper helper = new DTetCalibManagerEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnCalibPointsChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Matches only helpers with an OnCalibPointsChanged delegate. A handler not found leaves
        /// the list and the connection point as they are.
        /// </summary>
        public void remove_OnCalibPointsChanged(DTetCalibManagerEvents_OnCalibPointsChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1))
                    {
                        DTetCalibManagerEvents_SinkHelper helper = ((DTetCalibManagerEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((helper.m_OnCalibPointsChangedDelegate != null) 
                                    && helper.m_OnCalibPointsChangedDelegate.Equals(handler)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((count == 1))
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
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
        /// Follows the same lock, lazy Init, Advise and list order as the other add methods, for
        /// OnRecalibPointsChanged.
        /// </summary>
        public void add_OnRecalibPointsChanged(DTetCalibManagerEvents_OnRecalibPointsChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                DTetCalibManagerEvents_SinkHelper helper = new DTetCalibManagerEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnRecalibPointsChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes the first matching OnRecalibPointsChanged subscription. The count == 1 test
        /// decides whether the shared connection point is released.
        /// </summary>
        public void remove_OnRecalibPointsChanged(DTetCalibManagerEvents_OnRecalibPointsChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1))
                    {
                        DTetCalibManagerEvents_SinkHelper helper = ((DTetCalibManagerEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((helper.m_OnRecalibPointsChangedDelegate != null) 
                                    && helper.m_OnRecalibPointsChangedDelegate.Equals(handler)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((count == 1))
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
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
        /// Uses the same subscription steps, with the handler stored in the OnRemovePointsChanged
        /// field.
        /// </summary>
        public void add_OnRemovePointsChanged(DTetCalibManagerEvents_OnRemovePointsChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                DTetCalibManagerEvents_SinkHelper helper = new DTetCalibManagerEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnRemovePointsChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Removes the first matching OnRemovePointsChanged helper. When the list empties, the next
        /// add of any event runs Init again.
        /// </summary>
        public void remove_OnRemovePointsChanged(DTetCalibManagerEvents_OnRemovePointsChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1))
                    {
                        DTetCalibManagerEvents_SinkHelper helper = ((DTetCalibManagerEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((helper.m_OnRemovePointsChangedDelegate != null) 
                                    && helper.m_OnRemovePointsChangedDelegate.Equals(handler)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((count == 1))
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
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
        /// Only stores the container, with no COM call beyond the cast. The connection point is
        /// looked up when the first handler is added.
        /// </summary>
        public DTetCalibManagerEvents_EventProvider(object container)
        {
            // The cast fails with InvalidCastException if the object does not expose
            // IConnectionPointContainer.
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }
        
        /// <summary>
        /// Runs Finalize directly, then SuppressFinalize tells the runtime not to run this object's
        /// finalizer again during garbage collection.
        /// </summary>
        public void Dispose()
        {
            this.Finalize();
            System.GC.SuppressFinalize(this);
        }
    }
}
