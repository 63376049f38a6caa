/*
 * Bridges a COM connection point to .NET event subscription for the selected-points-changed event.
 * Each added handler gets its own sink helper. The helper is advised on the container's connection
 * point, and its cookie is kept so the same helper can be unadvised later. The connection point is
 * looked up on the first add and released once the last helper is removed. Add and remove both
 * lock on the provider instance.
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
    internal sealed partial class DTetCalibPlotEvents_EventProvider : DTetCalibPlotEvents_Event, IDisposable
    {
        /// <summary>
        /// Set once by the constructor and read only by Init, to look up the connection point again
        /// after each teardown.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds one sink helper per add, in add order. It is null before the first add and after
        /// the last removal.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Init runs under the lock whenever the connection point is null. It replaces the helper
        /// list with a new empty one.
        /// </summary>
        void Init()
        {
            Guid iid = new Guid(new byte[] {0xc1,0xd7,0x24,0x12,0x10,0x36,0x1c,0x4b,0x82,0x94,0xc8,0x3c,0xad,0xe9,0x36,0x6});
            this.m_ConnectionPointContainer.FindConnectionPoint(ref iid, out this.m_ConnectionPoint);
            this.m_aEventSinkHelpers = new ArrayList();
        }         
 
        public void add_OnSelectedPointsChanged(DTetCalibPlotEvents_OnSelectedPointsChangedEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                    this.Init();
                DTetCalibPlotEvents_SinkHelper sinkHelper = new DTetCalibPlotEvents_SinkHelper();
                int cookie;
                // Unadvise accepts only this cookie, so the cookie is stored on the helper before
                // the helper joins the list.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnSelectedPointsChangedDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
         
        public void remove_OnSelectedPointsChanged(DTetCalibPlotEvents_OnSelectedPointsChangedEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        DTetCalibPlotEvents_SinkHelper sinkHelper = (DTetCalibPlotEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((sinkHelper.m_OnSelectedPointsChangedDelegate != null) && sinkHelper.m_OnSelectedPointsChangedDelegate.Equals(value))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // With two or more helpers, only the first match is removed and the
                            // connection stays open. For example, adding one handler twice needs
                            // two removes. Removing the sole helper releases the connection point
                            // and nulls both fields, so the next add calls Init again.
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
        
 
        public DTetCalibPlotEvents_EventProvider(object pUnkContainer)
        {
            this.m_ConnectionPointContainer = (IConnectionPointContainer) pUnkContainer;
        }
 
        public void Dispose()
        {
            // Finalize runs here directly, and SuppressFinalize then keeps the garbage collector
            // from running it a second time.
            this.Finalize();
            GC.SuppressFinalize(this);
        }
    }
}
