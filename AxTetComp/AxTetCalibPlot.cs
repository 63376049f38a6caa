/*
 * Hosts a COM ActiveX control, identified by its class ID, as a Windows Forms control and relays
 * the control's selection-change notification to .NET subscribers. AxHost calls AttachInterfaces
 * to store the control's dispatch interface in ocx, then CreateSink uses ocx to connect an event
 * multicaster to the control's DTetCalibPlotEvents connection point, and DetachSink later
 * disconnects it. When the control fires the event, the multicaster wraps the argument and calls
 * RaiseOnOnSelectedPointsChanged, which invokes the subscribers with the host as sender.
 */
using System;
using Microsoft.Win32;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Windows.Forms;
using TetComp;

namespace AxTetComp
{
    [ DesignTimeVisible ( true ) ]
    [ DefaultEvent ( "OnSelectedPointsChanged" ) ]
    [ ClsidAttribute ( "{a383e329-ef7f-4bbf-afe4-d1c9c1ab98a9}" )]
    public class AxTetCalibPlot : AxHost
    {
        private IDispTetCalibPlot ocx;
        private AxTetCalibPlotEventMulticaster eventMulticaster;
        private AxHost.ConnectionPointCookie cookie;
        /// <summary>
        /// AxHost uses this class ID to create the underlying COM control.
        /// </summary>
        public AxTetCalibPlot () : base ( "a383e329-ef7f-4bbf-afe4-d1c9c1ab98a9" )
        {
        }

        private DTetCalibPlotEvents_OnSelectedPointsChangedEventHandler OnOnSelectedPointsChangedEvent;
        
        public event DTetCalibPlotEvents_OnSelectedPointsChangedEventHandler OnSelectedPointsChanged
        {
            // Synchronized locks this instance, so concurrent add and remove calls cannot
            // overwrite each other's combined delegate.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                OnOnSelectedPointsChangedEvent = (DTetCalibPlotEvents_OnSelectedPointsChangedEventHandler) System.Delegate.Combine(OnOnSelectedPointsChangedEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                OnOnSelectedPointsChangedEvent = (DTetCalibPlotEvents_OnSelectedPointsChangedEventHandler) System.Delegate.Remove(OnOnSelectedPointsChangedEvent, value);
            }
        }
        
        protected override void CreateSink()
        {
            try
            {
                eventMulticaster = new AxTetCalibPlotEventMulticaster(this);
                // Depends on ocx from AttachInterfaces; if construction throws, the catch discards
                // the exception, cookie stays unset and no events reach the host.
                cookie = new AxHost.ConnectionPointCookie(ocx, eventMulticaster, typeof(DTetCalibPlotEvents));
            }
            catch (Exception)
            {
            }
        }

        protected override void DetachSink()
        {
            try
            {
                // If CreateSink never set cookie, this throws, and the catch discards it.
                cookie.Disconnect();
            }
            catch (Exception)
            {
            }
        }

        protected override void AttachInterfaces()
        {
            try
            {
                ocx = (IDispTetCalibPlot) GetOcx();
            }
            catch (Exception)
            {
            }
        }

        internal void RaiseOnOnSelectedPointsChanged(object sender, DTetCalibPlotEvents_OnSelectedPointsChangedEvent e) {
            // The field is null while there are no subscribers, so the check avoids a
            // NullReferenceException.
            if (OnOnSelectedPointsChangedEvent != null) OnOnSelectedPointsChangedEvent(sender, e);
        }
        
    }

    public class DTetCalibPlotEvents_OnSelectedPointsChangedEvent {
        public object pTetCalibPlot;
        
        public DTetCalibPlotEvents_OnSelectedPointsChangedEvent(object pTetCalibPlot) {
            this.pTetCalibPlot = pTetCalibPlot;
        }
    }
    
    /// <summary>
    /// With no class interface, COM sees this object only through the DTetCalibPlotEvents interface
    /// it implements.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class AxTetCalibPlotEventMulticaster : DTetCalibPlotEvents {
        private AxTetCalibPlot parent;
        
        public AxTetCalibPlotEventMulticaster(AxTetCalibPlot parent) {
            this.parent = parent;
        }
        
        public virtual void OnSelectedPointsChanged(object pTetCalibPlot) {
            DTetCalibPlotEvents_OnSelectedPointsChangedEvent e = new DTetCalibPlotEvents_OnSelectedPointsChangedEvent(pTetCalibPlot);
            // Passes parent rather than this, so handlers receive the hosting control as sender.
            parent.RaiseOnOnSelectedPointsChanged(parent, e);
        }
    }
    
    public delegate void DTetCalibPlotEvents_OnSelectedPointsChangedEventHandler(object sender, DTetCalibPlotEvents_OnSelectedPointsChangedEvent e);
}
