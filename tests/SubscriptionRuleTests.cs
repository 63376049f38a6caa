/*
 * Checks how a provider's add and remove treat handlers: a removal drops only the matching
 * handler, a handler added twice counts twice, and removing an unknown handler does nothing. Each
 * test subscribes, removes, raises with EventTests.Raise and compares what the handlers recorded.
 */
using System.Collections.Generic;
using StandIn;
using TetComp;
using Xunit;

namespace TetComp.Tests
{
    /// <summary>
    /// The rules that every provider's add and remove follow. A provider's last removal releases
    /// its connection point, which the stand-in (a managed object) refuses, so each test keeps one
    /// subscription.
    /// </summary>
    public class SubscriptionRuleTests
    {
        [Fact]
        public void RemovingAHandler_StopsOnlyItsOwnDeliveries()
        {
            StandInComponent client = new StandInComponent(typeof(TetClientClass));
            List<string> received = new List<string>();
            _ITetClientEvents_Event events = client.Events<_ITetClientEvents_Event>();
            _ITetClientEvents_OnTrackingStoppedEventHandler first = hr => received.Add("first");
            events.add_OnTrackingStopped(first);
            events.add_OnTrackingStopped(hr => received.Add("second"));
            // After the removal below, the second OnTrackingStopped handler and this one still
            // hold subscriptions.
            events.add_OnTrackingStarted(() => received.Add("started"));

            events.remove_OnTrackingStopped(first);
            EventTests.Raise<_ITetClientEvents>(client, sink => sink.OnTrackingStopped(0));
            EventTests.Raise<_ITetClientEvents>(client, sink => sink.OnTrackingStarted());

            Assert.Equal(new[] { "second", "started" }, received);
        }

        [Fact]
        public void AHandlerAddedTwice_IsDeliveredTwiceAndNeedsTwoRemovals()
        {
            StandInComponent client = new StandInComponent(typeof(TetClientClass));
            int delivered = 0;
            DTetClientEvents_Event events = client.Events<DTetClientEvents_Event>();
            DTetClientEvents_OnTrackingStartedEventHandler handler = () => delivered++;
            events.OnTrackingStarted += handler;
            events.OnTrackingStarted += handler;
            // This handler stays after both removals below, so neither of them is the provider's
            // last.
            events.OnTrackingStopped += hr => { };

            EventTests.Raise<DTetClientEvents>(client, sink => sink.OnTrackingStarted());
            Assert.Equal(2, delivered);
            // Two adds made one raise deliver twice (2); each -= drops one copy, so the next raise
            // adds 1 (3), and after the second removal nothing more arrives (still 3).
            events.OnTrackingStarted -= handler;
            EventTests.Raise<DTetClientEvents>(client, sink => sink.OnTrackingStarted());
            Assert.Equal(3, delivered);
            events.OnTrackingStarted -= handler;
            EventTests.Raise<DTetClientEvents>(client, sink => sink.OnTrackingStarted());
            Assert.Equal(3, delivered);
        }

        [Fact]
        public void RemovingAHandlerNeverAdded_ChangesNothing()
        {
            StandInComponent procedure = new StandInComponent(typeof(TetCalibProcClass));
            List<int> received = new List<int>();
            DTetCalibProcEvents_Event events = procedure.Events<DTetCalibProcEvents_Event>();
            // Removing from a provider that has no handlers yet must not throw or change anything.
            events.remove_OnKeyDown(key => received.Add(-1));
            events.add_OnKeyDown(key => received.Add(key));

            // A separate lambda is a different delegate from the one added above, so this removal
            // matches nothing; removing from OnCalibrationEnd, never subscribed, also leaves the
            // OnKeyDown handler in place.
            events.remove_OnKeyDown(key => received.Add(-1));
            events.remove_OnCalibrationEnd(hr => received.Add(-2));
            EventTests.Raise<DTetCalibProcEvents>(procedure, sink => sink.OnKeyDown(13));

            Assert.Equal(new[] { 13 }, received);
        }
    }
}
