/*
 * Hosts a COM ActiveX control as a Windows Forms control and relays its OnStopped notification,
 * with its int argument, to .NET subscribers. AttachInterfaces stores the control's dispatch
 * interface in ocx, CreateSink connects a multicaster to the DTetTrackStatusEvents connection
 * point of that interface, and DetachSink disconnects it. The multicaster wraps each notification
 * and calls RaiseOnOnStopped, which invokes subscribers with the host as sender.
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
    [ DefaultEvent ( "OnStopped" ) ]
    [ ClsidAttribute ( "{1df1ec1a-b98a-4ca7-ac1c-c1c296732b1e}" )]
    public class AxTetTrackStatus : AxHost
    {
        private IDispTetTrackStatus ocx;
        private AxTetTrackStatusEventMulticaster eventMulticaster;
        private AxHost.ConnectionPointCookie cookie;
        public AxTetTrackStatus () : base ( "1df1ec1a-b98a-4ca7-ac1c-c1c296732b1e" )
        {
        }

        private DTetTrackStatusEvents_OnStoppedEventHandler OnOnStoppedEvent;
        
        public event DTetTrackStatusEvents_OnStoppedEventHandler OnStopped
        {
            // Locks this instance, so concurrent subscriptions cannot lose delegates.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                OnOnStoppedEvent = (DTetTrackStatusEvents_OnStoppedEventHandler) System.Delegate.Combine(OnOnStoppedEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                OnOnStoppedEvent = (DTetTrackStatusEvents_OnStoppedEventHandler) System.Delegate.Remove(OnOnStoppedEvent, value);
            }
        }
        
        protected override void CreateSink()
        {
            try
            {
                eventMulticaster = new AxTetTrackStatusEventMulticaster(this);
                // Uses ocx from AttachInterfaces; any failure is discarded, leaving cookie unset
                // so no events arrive.
                cookie = new AxHost.ConnectionPointCookie(ocx, eventMulticaster, typeof(DTetTrackStatusEvents));
            }
            catch (Exception)
            {
            }
        }

        protected override void DetachSink()
        {
            try
            {
                // Throws if cookie was never set; the catch discards that exception.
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
                ocx = (IDispTetTrackStatus) GetOcx();
            }
            catch (Exception)
            {
            }
        }

        internal void RaiseOnOnStopped(object sender, DTetTrackStatusEvents_OnStoppedEvent e) {
            // Skipped when nothing is subscribed, because the delegate field is then null.
            if (OnOnStoppedEvent != null) OnOnStoppedEvent(sender, e);
        }
        
    }

    public class DTetTrackStatusEvents_OnStoppedEvent {
        /// <summary>
        /// Holds the int value the control passed to OnStopped, unchanged.
        /// </summary>
        public int hr;
        
        public DTetTrackStatusEvents_OnStoppedEvent(int hr) {
            this.hr = hr;
        }
    }
    
    /// <summary>
    /// COM reaches this object only through the DTetTrackStatusEvents interface.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class AxTetTrackStatusEventMulticaster : DTetTrackStatusEvents {
        private AxTetTrackStatus parent;
        
        public AxTetTrackStatusEventMulticaster(AxTetTrackStatus parent) {
            this.parent = parent;
        }
        
        public virtual void OnStopped(int hr) {
            DTetTrackStatusEvents_OnStoppedEvent e = new DTetTrackStatusEvents_OnStoppedEvent(hr);
            // Sends the hosting control, not the multicaster, as sender.
            parent.RaiseOnOnStopped(parent, e);
        }
    }
    
    public delegate void DTetTrackStatusEvents_OnStoppedEventHandler(object sender, DTetTrackStatusEvents_OnStoppedEvent e);
}
