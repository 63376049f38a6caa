/*
 * Each test builds a StandInComponent for one component class, subscribes through the providers
 * its Events<T> returns, then drives notices with Raise. Handlers append to one shared list, so
 * the final Assert.Equal checks what arrived and in what order. Its exact length also shows that
 * no raise reached another event's or another interface's handler. Later tests check that
 * disposing a provider unadvises its sinks. The last tests check that an AxTet control's
 * multicaster, advised through a connection point, turns a notice into a .NET event.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices.ComTypes;
using AxTetComp;
using StandIn;
using TetComp;
using Xunit;

namespace TetComp.Tests
{
    /// <summary>
    /// One test a job: a caller subscribes through the component's _Event interfaces, the stand-in
    /// component raises the event on every advised sink, and the handler receives it.
    /// </summary>
    public class EventTests
    {
        /// <summary>
        /// Calls raise once for each sink that Sinks&lt;TSource&gt; yields, in that order; with no
        /// sinks advised nothing runs, which the disposal test relies on. For example,
        /// Raise&lt;_ITetClientEvents&gt;(client, sink =&gt; sink.OnTrackingStopped(-7)) hands -7
        /// to every advised _ITetClientEvents sink.
        /// </summary>
        internal static void Raise<TSource>(StandInComponent component, Action<TSource> raise)
        {
            foreach (TSource sink in component.Sinks<TSource>())
                raise(sink);
        }

        [Fact]
        public void ClientGazeDataAndTrackingStopped_ReachHandlers()
        {
            StandInComponent client = new StandInComponent(typeof(TetClientClass));
            List<string> received = new List<string>();
            // The expected list shows that raises on _ITetClientEvents sinks reach only handlers
            // added here, and raises on DTetClientEvents sinks only those added through
            // dispatchEvents.
            _ITetClientEvents_Event events = client.Events<_ITetClientEvents_Event>();
            // OnGazeData passes the TetGazeData struct by ref, so the lambda declares an explicit
            // ref parameter; for the sample below it yields "gaze 0.25 4".
            events.add_OnGazeData((ref TetGazeData gazeData) => received.Add("gaze " + gazeData.x_gazepos_lefteye + " " + gazeData.validity_righteye));
            events.add_OnTrackingStopped(hr => received.Add("stopped " + hr));
            object holder = new object();
            DTetClientEvents_Event dispatchEvents = client.Events<DTetClientEvents_Event>();
            // The dispatch form passes a plain object, and comparing it by reference with holder
            // shows that the very object given to the sink arrives.
            dispatchEvents.OnGazeData += gazeDataHolder => received.Add("holder " + (gazeDataHolder == holder));
            dispatchEvents.OnTrackingStopped += hr => received.Add("dispatch stopped " + hr);

            TetGazeData sample = new TetGazeData { x_gazepos_lefteye = 0.25f, validity_righteye = 4 };
            Raise<_ITetClientEvents>(client, sink => sink.OnGazeData(ref sample));
            // The cast gives the TetHResults member's numeric code, so the handler's text shows
            // -2147220862 rather than a member name.
            Raise<_ITetClientEvents>(client, sink => sink.OnTrackingStopped((int) TetHResults.ITF_E_CLIENT_STOPTRACKING));
            Raise<DTetClientEvents>(client, sink => sink.OnGazeData(holder));
            Raise<DTetClientEvents>(client, sink => sink.OnTrackingStopped(-7));

            // Four raises give exactly four entries in raise order, so no raise also ran a handler
            // of the other interface or of the other event.
            Assert.Equal(new[] { "gaze 0.25 4", "stopped -2147220862", "holder True", "dispatch stopped -7" }, received);
        }

        [Fact]
        public void CalibrationProcedureEndAndKeyDown_ReachHandlers()
        {
            StandInComponent procedure = new StandInComponent(typeof(TetCalibProcClass));
            List<string> received = new List<string>();
            _ITetCalibProcEvents_Event events = procedure.Events<_ITetCalibProcEvents_Event>();
            events.add_OnCalibrationEnd(hr => received.Add("end " + hr));
            events.add_OnKeyDown(key => received.Add("key " + key));
            DTetCalibProcEvents_Event dispatchEvents = procedure.Events<DTetCalibProcEvents_Event>();
            dispatchEvents.add_OnCalibrationEnd(hr => received.Add("dispatch end " + hr));
            dispatchEvents.add_OnKeyDown(key => received.Add("dispatch key " + key));

            Raise<_ITetCalibProcEvents>(procedure, sink => sink.OnCalibrationEnd(1));
            Raise<_ITetCalibProcEvents>(procedure, sink => sink.OnKeyDown(27));
            Raise<DTetCalibProcEvents>(procedure, sink => sink.OnCalibrationEnd(2));
            Raise<DTetCalibProcEvents>(procedure, sink => sink.OnKeyDown(32));

            // Each raise ran exactly one handler: end and key notices stay with their own event,
            // and each interface's notices stay with its own handlers.
            Assert.Equal(new[] { "end 1", "key 27", "dispatch end 2", "dispatch key 32" }, received);
        }

        [Fact]
        public void CalibrationManagerNotices_EachReachOnlyItsOwnHandler()
        {
            StandInComponent manager = new StandInComponent(typeof(TetCalibManagerClass));
            List<string> received = new List<string>();
            _ITetCalibManagerEvents_Event events = manager.Events<_ITetCalibManagerEvents_Event>();
            events.add_OnPointProcessed(hr => received.Add("point " + hr));
            events.add_OnCalibrationProcessEnded(hr => received.Add("ended " + hr));
            events.add_OnCalibrationSet(() => received.Add("set"));
            events.add_OnCalibPointsChanged(() => received.Add("calib"));
            events.add_OnRecalibPointsChanged(() => received.Add("recalib"));
            events.add_OnRemovePointsChanged(() => received.Add("remove"));
            DTetCalibManagerEvents_Event dispatchEvents = manager.Events<DTetCalibManagerEvents_Event>();
            dispatchEvents.add_OnPointProcessed(hr => received.Add("dispatch point " + hr));
            dispatchEvents.add_OnCalibrationProcessEnded(hr => received.Add("dispatch ended " + hr));
            dispatchEvents.add_OnCalibrationSet(() => received.Add("dispatch set"));
            dispatchEvents.add_OnCalibPointsChanged(() => received.Add("dispatch calib"));
            dispatchEvents.add_OnRecalibPointsChanged(() => received.Add("dispatch recalib"));
            dispatchEvents.add_OnRemovePointsChanged(() => received.Add("dispatch remove"));

            // All six raises on _ITetCalibManagerEvents come before any on DTetCalibManagerEvents,
            // which fixes the expected order: six plain entries, then six dispatch ones.
            Raise<_ITetCalibManagerEvents>(manager, sink => sink.OnPointProcessed(3));
            Raise<_ITetCalibManagerEvents>(manager, sink => sink.OnCalibrationProcessEnded(4));
            Raise<_ITetCalibManagerEvents>(manager, sink => sink.OnCalibrationSet());
            Raise<_ITetCalibManagerEvents>(manager, sink => sink.OnCalibPointsChanged());
            Raise<_ITetCalibManagerEvents>(manager, sink => sink.OnRecalibPointsChanged());
            Raise<_ITetCalibManagerEvents>(manager, sink => sink.OnRemovePointsChanged());
            Raise<DTetCalibManagerEvents>(manager, sink => sink.OnPointProcessed(5));
            Raise<DTetCalibManagerEvents>(manager, sink => sink.OnCalibrationProcessEnded(6));
            Raise<DTetCalibManagerEvents>(manager, sink => sink.OnCalibrationSet());
            Raise<DTetCalibManagerEvents>(manager, sink => sink.OnCalibPointsChanged());
            Raise<DTetCalibManagerEvents>(manager, sink => sink.OnRecalibPointsChanged());
            Raise<DTetCalibManagerEvents>(manager, sink => sink.OnRemovePointsChanged());

            // Twelve raises give twelve entries; a notice that reached a second handler would
            // lengthen the list and fail the comparison.
            Assert.Equal(new[] { "point 3", "ended 4", "set", "calib", "recalib", "remove",
                "dispatch point 5", "dispatch ended 6", "dispatch set", "dispatch calib", "dispatch recalib", "dispatch remove" }, received);
        }

        /// <summary>
        /// Gives the test a value of type ITetCalibPlot to hand to the _ITetCalibPlotEvents sink;
        /// its members do nothing because only the reference is compared.
        /// </summary>
        private sealed class Plot : ITetCalibPlot
        {
            public void Connect(string bstrServerAddress, int portNumber) { }
            public void Disconnect() { }
            public void SetData(string bstrFilePath) { }
            public void UpdateData() { }
            public void ClearData() { }
        }

        [Fact]
        public void CalibrationPlotSelectionChanged_ReachesHandlers()
        {
            StandInComponent plot = new StandInComponent(typeof(TetCalibPlotClass));
            List<object> received = new List<object>();
            plot.Events<_ITetCalibPlotEvents_Event>().add_OnSelectedPointsChanged(calibPlot => received.Add(calibPlot));
            plot.Events<DTetCalibPlotEvents_Event>().add_OnSelectedPointsChanged(calibPlot => received.Add(calibPlot));

            Plot changed = new Plot();
            object dispatchChanged = new object();
            Raise<_ITetCalibPlotEvents>(plot, sink => sink.OnSelectedPointsChanged(changed));
            Raise<DTetCalibPlotEvents>(plot, sink => sink.OnSelectedPointsChanged(dispatchChanged));

            // new[] infers object[] here, and Assert.Equal compares each element with Equals,
            // which neither Plot nor object overrides, so the same instances must arrive in raise
            // order.
            Assert.Equal(new[] { changed, dispatchChanged }, received);
        }

        [Fact]
        public void TrackStatusStopped_CarriesItsHr()
        {
            StandInComponent trackStatus = new StandInComponent(typeof(TetTrackStatusClass));
            List<string> received = new List<string>();
            trackStatus.Events<_ITetTrackStatusEvents_Event>().add_OnStopped(hr => received.Add("stopped " + hr));
            trackStatus.Events<DTetTrackStatusEvents_Event>().add_OnStopped(hr => received.Add("dispatch stopped " + hr));

            // The first handler's text shows the member's numeric value, -2147220607, while the
            // dispatch raise passes 8 directly.
            Raise<_ITetTrackStatusEvents>(trackStatus, sink => sink.OnStopped((int) TetHResults.ITF_E_TRACKSTATUS_FATALINTERNALERROR));
            Raise<DTetTrackStatusEvents>(trackStatus, sink => sink.OnStopped(8));

            Assert.Equal(new[] { "stopped -2147220607", "dispatch stopped 8" }, received);
        }

        [Fact]
        public void ServiceBrowserNotices_CarryTheEntryOrTheName()
        {
            StandInComponent browser = new StandInComponent(typeof(TetServiceBrowserClass));
            List<string> received = new List<string>();
            // Only the _ITetServiceBrowserEvents provider is used; added and updated pass the
            // TetServiceEntry struct by ref, and removed passes just a name.
            _ITetServiceBrowserEvents_Event events = browser.Events<_ITetServiceBrowserEvents_Event>();
            events.add_OnServiceAdded((ref TetServiceEntry entry) => received.Add("added " + entry.hostname + ":" + entry.port));
            events.add_OnServiceUpdated((ref TetServiceEntry entry) => received.Add("updated " + entry.servicename));
            events.add_OnServiceRemoved(name => received.Add("removed " + name));

            // One entry feeds both the added and the updated raise: one handler reads hostname and
            // port, the other servicename.
            TetServiceEntry tracker = new TetServiceEntry { hostname = "tracker.local", port = 4455, servicename = "tracker-1" };
            Raise<_ITetServiceBrowserEvents>(browser, sink => sink.OnServiceAdded(ref tracker));
            Raise<_ITetServiceBrowserEvents>(browser, sink => sink.OnServiceUpdated(ref tracker));
            Raise<_ITetServiceBrowserEvents>(browser, sink => sink.OnServiceRemoved("tracker-1"));

            Assert.Equal(new[] { "added tracker.local:4455", "updated tracker-1", "removed tracker-1" }, received);
        }

        [Fact]
        public void DisposingAProvider_UnadvisesEverySinkItHolds()
        {
            StandInComponent client = new StandInComponent(typeof(TetClientClass));
            int delivered = 0;
            _ITetClientEvents_Event events = client.Events<_ITetClientEvents_Event>();
            // Three subscriptions on two events give the disposal more than one subscription to
            // drop.
            events.add_OnTrackingStarted(() => delivered++);
            events.add_OnTrackingStarted(() => delivered++);
            events.add_OnAddCalibrationPointEnded(hr => delivered++);

            ((IDisposable) events).Dispose();

            // Dispose, reached through a cast because the provider is typed as the event
            // interface, must leave no _ITetClientEvents sinks. The raise that follows finds
            // nothing to call, so delivered stays 0 instead of counting the two OnTrackingStarted
            // handlers.
            Assert.Empty(client.Sinks<_ITetClientEvents>());
            Raise<_ITetClientEvents>(client, sink => sink.OnTrackingStarted());
            Assert.Equal(0, delivered);
        }

        /// <summary>
        /// Advises a multicaster on the component: the source interface's GUID serves as the IID
        /// for FindConnectionPoint, and the returned IConnectionPoint registers the multicaster as
        /// a sink. The cookie is not kept, so the connection lasts the whole test.
        /// </summary>
        private static void Advise(StandInComponent control, object multicaster, Type source)
        {
            IConnectionPoint connectionPoint;
            // FindConnectionPoint takes the IID by ref, so the GUID is first copied into a local.
            Guid iid = source.GUID;
            int cookie;
            control.FindConnectionPoint(ref iid, out connectionPoint);
            connectionPoint.Advise(multicaster, out cookie);
        }

        [Fact]
        public void AxTrackStatus_RaisesOnStopped_WhenItsMulticasterReceivesTheNotice()
        {
            StandInComponent ocx = new StandInComponent(typeof(TetTrackStatusClass));
            AxTetTrackStatus control = new AxTetTrackStatus();
            List<object> received = new List<object>();
            control.OnStopped += (sender, e) => { received.Add(sender); received.Add(e.hr); };
            // The multicaster wraps the control and is advised for DTetTrackStatusEvents, so Raise
            // on that interface reaches it, and it raises the control's OnStopped.
            Advise(ocx, new AxTetTrackStatusEventMulticaster(control), typeof(DTetTrackStatusEvents));

            Raise<DTetTrackStatusEvents>(ocx, sink => sink.OnStopped(-9));

            // The sender is the control itself, and e.hr carries -9 unchanged; the boxed int
            // compares equal because Assert.Equal uses Equals per element.
            Assert.Equal(new object[] { control, -9 }, received);
        }

        [Fact]
        public void AxCalibPlot_RaisesOnSelectedPointsChanged_WhenItsMulticasterReceivesTheNotice()
        {
            StandInComponent ocx = new StandInComponent(typeof(TetCalibPlotClass));
            AxTetCalibPlot control = new AxTetCalibPlot();
            List<object> received = new List<object>();
            control.OnSelectedPointsChanged += (sender, e) => { received.Add(sender); received.Add(e.pTetCalibPlot); };
            Advise(ocx, new AxTetCalibPlotEventMulticaster(control), typeof(DTetCalibPlotEvents));

            object plot = new object();
            Raise<DTetCalibPlotEvents>(ocx, sink => sink.OnSelectedPointsChanged(plot));

            // The argument arrives in e.pTetCalibPlot as the same object that was raised.
            Assert.Equal(new[] { control, plot }, received);
        }
    }
}
