/*
 * Lets managed code subscribe delegates to a COM object's selected-points-changed notification
 * through that object's connection point. The constructor keeps the object as an
 * IConnectionPointContainer, and the first add looks up the connection point. Each add then
 * advises a new sink helper that carries one delegate and the cookie that Advise returned. Remove
 * unadvises the first helper whose delegate equals the handler; when that helper was the last one,
 * remove releases the connection point, so a later add looks it up again. Add and remove lock on
 * the provider object, so they never run at the same time.
 */
namespace TetComp
{
    using System;
    using System.Runtime.InteropServices;
    using System.Collections;
    using System.Threading;
    
    internal sealed partial class _ITetCalibPlotEvents_EventProvider : _ITetCalibPlotEvents_Event, IDisposable
    {
        /// <summary>
        /// Set by the constructor's cast, so an object that is not a connection-point container
        /// fails at construction rather than on the first add.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds one sink helper per successful add, in add order. It is null until the first add
        /// and becomes null again after the last helper is removed.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Runs under the lock whenever no connection point is held. If FindConnectionPoint throws,
        /// the helper list is not created and the next add tries the lookup again.
        /// </summary>
        private void Init()
        {
            Guid g = new Guid(new byte[] {
                                             0x8b,
                                             0x4c,
                                             0x36,
                                             0x57,
                                             0x1a,
                                             160,
                                             0x85,
                                             0x4e,
                                             0x86,
                                             5,
                                             0xed,
                                             140,
                                             1,
                                             0x1a,
                                             0x9a,
                                             0x3e
                                         });
            m_ConnectionPointContainer.FindConnectionPoint(ref g, out m_ConnectionPoint);
            m_aEventSinkHelpers = new ArrayList();
        }
        
        public void add_OnSelectedPointsChanged(_ITetCalibPlotEvents_OnSelectedPointsChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                // Every subscription gets its own helper and its own Advise call, so adding the
                // same delegate twice makes two connections and needs two removes.
                _ITetCalibPlotEvents_SinkHelper helper = new _ITetCalibPlotEvents_SinkHelper();
                int cookie = 0;
                // Advise happens before the helper is stored, so if it throws, nothing is added
                // and the finally block still releases the lock.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnSelectedPointsChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        
        public void remove_OnSelectedPointsChanged(_ITetCalibPlotEvents_OnSelectedPointsChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                // The list is null when nothing was added or the last handler was already removed,
                // and then removing does nothing.
                if ((this.m_aEventSinkHelpers != null))
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1))
                    {
                        _ITetCalibPlotEvents_SinkHelper helper = ((_ITetCalibPlotEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        // Only the first matching helper is removed. A handler that was never
                        // added leaves everything unchanged.
                        if (((helper.m_OnSelectedPointsChangedDelegate != null) 
                                    && helper.m_OnSelectedPointsChangedDelegate.Equals(handler)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // count was read before RemoveAt, so 1 means the list is now empty.
                            // For example, with two helpers the first remove sees 2 and keeps the
                            // connection point; the second sees 1 and releases it.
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
        
        public _ITetCalibPlotEvents_EventProvider(object container)
        {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }
        
        public void Dispose()
        {
            this.Finalize();
            System.GC.SuppressFinalize(this);
        }
    }
}
