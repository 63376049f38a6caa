/*
 * Lets managed code subscribe delegates to a COM object's tracking-stopped notification. Each add
 * looks up the connection point if none is held, then advises a new sink helper holding one
 * delegate and its cookie. Each remove unadvises the first matching helper. When that helper was
 * the last, remove also releases the connection point and drops the list, so the next add starts
 * over. Both methods run under a lock on the provider.
 */
namespace TetComp {
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Threading;

    internal sealed partial class _ITetTrackStatusEvents_EventProvider : IDisposable, _ITetTrackStatusEvents_Event {
        private IConnectionPoint m_ConnectionPoint;
        private IConnectionPointContainer m_ConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// Looks up the connection point by the source interface's ID and starts an empty helper
        /// list to go with it.
        /// </summary>
        private void Init() {
            Guid guid = new Guid(new byte[] { 
                        0xe9, 0xa1, 0x19, 0x8e, 0xb5, 0x9d, 0xc6, 0x44, 0xb8, 0x61, 0x7b, 0xe3, 0x92, 230, 0x4c, 0x76});
            this.m_ConnectionPointContainer.FindConnectionPoint(ref guid, out this.m_ConnectionPoint);
            this.m_aEventSinkHelpers = new ArrayList();
        }

        public void add_OnStopped(_ITetTrackStatusEvents_OnStoppedEventHandler handler) {
            Monitor.Enter(this);
            try {
                if (this.m_ConnectionPoint == null) {
                    this.Init();
                }
                _ITetTrackStatusEvents_SinkHelper sinkHelper = new _ITetTrackStatusEvents_SinkHelper();
                int pdwCookie = 0;
                // The returned cookie is stored on the helper because Unadvise needs it later.
                this.m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
                sinkHelper.m_dwCookie = pdwCookie;
                sinkHelper.m_OnStoppedDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                Monitor.Exit(this);
            }
        }

        public void remove_OnStopped(_ITetTrackStatusEvents_OnStoppedEventHandler handler) {
            Monitor.Enter(this);
            try {
                if (this.m_aEventSinkHelpers != null) {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++) {
                        _ITetTrackStatusEvents_SinkHelper helper = (_ITetTrackStatusEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        // Removes only the first helper whose delegate equals the handler. A
                        // handler that was never added changes nothing.
                        if ((helper.m_OnStoppedDelegate != null) && helper.m_OnStoppedDelegate.Equals(handler)) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // count is the size before RemoveAt, so 1 means the removed helper was
                            // the only one left.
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

        public _ITetTrackStatusEvents_EventProvider(object container) {
            this.m_ConnectionPointContainer = (IConnectionPointContainer) container;
        }

        public void Dispose() {
            this.Finalize();
            GC.SuppressFinalize(this);
        }
    }
}
