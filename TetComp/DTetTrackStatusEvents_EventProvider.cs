/*
 * Subscribes managed handlers to a track-status component's OnStopped event through a COM
 * connection point. Each add builds a sink helper, advises it on the connection point and lists it
 * with its cookie. Each remove finds a helper by its delegate and unadvises it, and releases the
 * connection point once that was the only helper. The connection point is found lazily from the
 * container given to the constructor. Add, remove and the cleanup behind Dispose all lock the
 * provider object, so none of them runs during another.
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
    internal sealed partial class DTetTrackStatusEvents_EventProvider : DTetTrackStatusEvents_Event, IDisposable
    {
        private IConnectionPointContainer m_ConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Runs on the first add, and again on the first add after the last removal, since both
        /// find m_ConnectionPoint null; it also replaces the helper list with an empty one.
        /// </summary>
        void Init()
        {
            // Interface ID of the track-status event source, in Guid byte-array order.
            Guid iid = new Guid(new byte[] {0x41,0xff,0x5b,0x9a,0x25,0x2a,0x44,0x4d,0xa7,0x2a,0xe3,0x6f,0xc5,0x3c,0x9b,0xa9});
            this.m_ConnectionPointContainer.FindConnectionPoint(ref iid, out this.m_ConnectionPoint);
            this.m_aEventSinkHelpers = new ArrayList();
        }

        public void add_OnStopped(DTetTrackStatusEvents_OnStoppedEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                    this.Init();
                DTetTrackStatusEvents_SinkHelper sinkHelper = new DTetTrackStatusEvents_SinkHelper();
                int cookie;
                // Each handler gets its own advisory connection, and the cookie returned here is
                // what Unadvise needs later to end exactly that connection.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnStoppedDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        public void remove_OnStopped(DTetTrackStatusEvents_OnStoppedEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        DTetTrackStatusEvents_SinkHelper sinkHelper = (DTetTrackStatusEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((sinkHelper.m_OnStoppedDelegate != null) && sinkHelper.m_OnStoppedDelegate.Equals(value))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // With other helpers still listed, the loop stops after the first
                            // match, so a delegate added twice loses one subscription per removal;
                            // when the last helper goes, the connection point is released and both
                            // fields are cleared.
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

        public DTetTrackStatusEvents_EventProvider(object pUnkContainer)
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
