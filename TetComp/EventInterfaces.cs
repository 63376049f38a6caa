/*
 * Declares the managed subscription interfaces for the components' COM event sources, each pairing
 * a source interface with the provider class that turns subscriptions into connection-point
 * advisories. The plot, calibration-process and calibration-manager sources each have two parallel
 * interfaces, one D-prefixed and one _I-prefixed, with the same event names and DispIds but
 * distinct delegate types. Most declare subscriptions as add_ and remove_ methods taking a
 * delegate; the client events are declared as C# events instead, whose accessors take the same
 * shape.
 */
namespace TetComp {
    using System.Runtime.InteropServices;

    /// <summary>
    /// A caller casts a component to one of these interfaces to subscribe to its events. The
    /// ComEventInterface attribute names the source interface and the provider that the runtime
    /// creates for the component; each add and remove call is passed on to that provider.
    /// </summary>
    [ComEventInterface(typeof(DTetCalibPlotEvents), typeof(DTetCalibPlotEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface DTetCalibPlotEvents_Event {
        /// <summary>
        /// Add and remove for the same event carry the same DispId, 1 here, since this source has
        /// one event.
        /// </summary>
        [DispId(1)]
        void add_OnSelectedPointsChanged(DTetCalibPlotEvents_OnSelectedPointsChangedEventHandler value);
        [DispId(1)]
        void remove_OnSelectedPointsChanged(DTetCalibPlotEvents_OnSelectedPointsChangedEventHandler value);
    }

    /// <summary>
    /// Same event as DTetCalibPlotEvents_Event but on the _I-prefixed source, with its own delegate
    /// type, so a handler of one delegate type cannot be passed to the other interface.
    /// </summary>
    [ComEventInterface(typeof(_ITetCalibPlotEvents), typeof(_ITetCalibPlotEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _ITetCalibPlotEvents_Event {
        [DispId(1)]
        void add_OnSelectedPointsChanged(_ITetCalibPlotEvents_OnSelectedPointsChangedEventHandler handler);
        [DispId(1)]
        void remove_OnSelectedPointsChanged(_ITetCalibPlotEvents_OnSelectedPointsChangedEventHandler handler);
    }

    /// <summary>
    /// Two events, numbered 1 and 2, each with its own add and remove pair and its own delegate
    /// type.
    /// </summary>
    [ComEventInterface(typeof(DTetCalibProcEvents), typeof(DTetCalibProcEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface DTetCalibProcEvents_Event {
        [DispId(1)]
        void add_OnCalibrationEnd(DTetCalibProcEvents_OnCalibrationEndEventHandler value);
        [DispId(1)]
        void remove_OnCalibrationEnd(DTetCalibProcEvents_OnCalibrationEndEventHandler value);
        [DispId(2)]
        void add_OnKeyDown(DTetCalibProcEvents_OnKeyDownEventHandler value);
        [DispId(2)]
        void remove_OnKeyDown(DTetCalibProcEvents_OnKeyDownEventHandler value);
    }

    /// <summary>
    /// The _I-prefixed counterpart of DTetCalibProcEvents_Event, with the same two events and the
    /// same numbers.
    /// </summary>
    [ComEventInterface(typeof(_ITetCalibProcEvents), typeof(_ITetCalibProcEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _ITetCalibProcEvents_Event {
        [DispId(1)]
        void add_OnCalibrationEnd(_ITetCalibProcEvents_OnCalibrationEndEventHandler value);
        [DispId(1)]
        void remove_OnCalibrationEnd(_ITetCalibProcEvents_OnCalibrationEndEventHandler value);
        [DispId(2)]
        void add_OnKeyDown(_ITetCalibProcEvents_OnKeyDownEventHandler value);
        [DispId(2)]
        void remove_OnKeyDown(_ITetCalibProcEvents_OnKeyDownEventHandler value);
    }

    /// <summary>
    /// Six events, numbered 1 to 6 in declaration order, each with an add and remove pair sharing
    /// its number.
    /// </summary>
    [ComEventInterface(typeof(DTetCalibManagerEvents), typeof(DTetCalibManagerEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface DTetCalibManagerEvents_Event {
        [DispId(1)]
        void add_OnPointProcessed(DTetCalibManagerEvents_OnPointProcessedEventHandler handler);
        [DispId(1)]
        void remove_OnPointProcessed(DTetCalibManagerEvents_OnPointProcessedEventHandler handler);
        [DispId(2)]
        void add_OnCalibrationProcessEnded(DTetCalibManagerEvents_OnCalibrationProcessEndedEventHandler handler);
        [DispId(2)]
        void remove_OnCalibrationProcessEnded(DTetCalibManagerEvents_OnCalibrationProcessEndedEventHandler handler);
        [DispId(3)]
        void add_OnCalibrationSet(DTetCalibManagerEvents_OnCalibrationSetEventHandler handler);
        [DispId(3)]
        void remove_OnCalibrationSet(DTetCalibManagerEvents_OnCalibrationSetEventHandler handler);
        [DispId(4)]
        void add_OnCalibPointsChanged(DTetCalibManagerEvents_OnCalibPointsChangedEventHandler handler);
        [DispId(4)]
        void remove_OnCalibPointsChanged(DTetCalibManagerEvents_OnCalibPointsChangedEventHandler handler);
        [DispId(5)]
        void add_OnRecalibPointsChanged(DTetCalibManagerEvents_OnRecalibPointsChangedEventHandler handler);
        [DispId(5)]
        void remove_OnRecalibPointsChanged(DTetCalibManagerEvents_OnRecalibPointsChangedEventHandler handler);
        [DispId(6)]
        void add_OnRemovePointsChanged(DTetCalibManagerEvents_OnRemovePointsChangedEventHandler handler);
        [DispId(6)]
        void remove_OnRemovePointsChanged(DTetCalibManagerEvents_OnRemovePointsChangedEventHandler handler);
    }

    /// <summary>
    /// The _I-prefixed counterpart, with the same six events and numbers; TetCalibManagerClass
    /// implements both this interface and DTetCalibManagerEvents_Event, so each event name there
    /// has two add and two remove overloads.
    /// </summary>
    [ComEventInterface(typeof(_ITetCalibManagerEvents), typeof(_ITetCalibManagerEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _ITetCalibManagerEvents_Event {
        [DispId(1)]
        void add_OnPointProcessed(_ITetCalibManagerEvents_OnPointProcessedEventHandler handler);
        [DispId(1)]
        void remove_OnPointProcessed(_ITetCalibManagerEvents_OnPointProcessedEventHandler handler);
        [DispId(2)]
        void add_OnCalibrationProcessEnded(_ITetCalibManagerEvents_OnCalibrationProcessEndedEventHandler handler);
        [DispId(2)]
        void remove_OnCalibrationProcessEnded(_ITetCalibManagerEvents_OnCalibrationProcessEndedEventHandler handler);
        [DispId(3)]
        void add_OnCalibrationSet(_ITetCalibManagerEvents_OnCalibrationSetEventHandler handler);
        [DispId(3)]
        void remove_OnCalibrationSet(_ITetCalibManagerEvents_OnCalibrationSetEventHandler handler);
        [DispId(4)]
        void add_OnCalibPointsChanged(_ITetCalibManagerEvents_OnCalibPointsChangedEventHandler handler);
        [DispId(4)]
        void remove_OnCalibPointsChanged(_ITetCalibManagerEvents_OnCalibPointsChangedEventHandler handler);
        [DispId(5)]
        void add_OnRecalibPointsChanged(_ITetCalibManagerEvents_OnRecalibPointsChangedEventHandler handler);
        [DispId(5)]
        void remove_OnRecalibPointsChanged(_ITetCalibManagerEvents_OnRecalibPointsChangedEventHandler handler);
        [DispId(6)]
        void add_OnRemovePointsChanged(_ITetCalibManagerEvents_OnRemovePointsChangedEventHandler handler);
        [DispId(6)]
        void remove_OnRemovePointsChanged(_ITetCalibManagerEvents_OnRemovePointsChangedEventHandler handler);
    }

    /// <summary>
    /// Its provider declares C# events, so a caller subscribes with += and -=.
    /// </summary>
    [ComEventInterface(typeof(DTetClientEvents), typeof(DTetClientEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface DTetClientEvents_Event {
        /// <summary>
        /// Each event declaration implies add_ and remove_ accessor methods, the same shape the
        /// other interfaces spell out by hand. No DispId is set on these.
        /// </summary>
        event DTetClientEvents_OnGazeDataEventHandler OnGazeData;
        event DTetClientEvents_OnCalibrationGazeDataEventHandler OnCalibrationGazeData;
        event DTetClientEvents_OnPostGazeDataEventHandler OnPostGazeData;
        event DTetClientEvents_OnPostCalibrationGazeDataEventHandler OnPostCalibrationGazeData;
        event DTetClientEvents_OnTrackingStartedEventHandler OnTrackingStarted;
        event DTetClientEvents_OnTrackingStoppedEventHandler OnTrackingStopped;
        event DTetClientEvents_OnAddCalibrationPointStartedEventHandler OnAddCalibrationPointStarted;
        event DTetClientEvents_OnAddCalibrationPointEndedEventHandler OnAddCalibrationPointEnded;
    }

    /// <summary>
    /// A single event with DispId 1; DTetTrackStatusEvents_EventProvider keeps one sink helper for
    /// each delegate added through it.
    /// </summary>
    [ComEventInterface(typeof(DTetTrackStatusEvents), typeof(DTetTrackStatusEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface DTetTrackStatusEvents_Event {
        [DispId(1)]
        void add_OnStopped(DTetTrackStatusEvents_OnStoppedEventHandler value);
        [DispId(1)]
        void remove_OnStopped(DTetTrackStatusEvents_OnStoppedEventHandler value);
    }

    /// <summary>
    /// Three events, numbered 1 to 3, each with an add and remove pair taking its own delegate
    /// type.
    /// </summary>
    [ComEventInterface(typeof(_ITetServiceBrowserEvents), typeof(_ITetServiceBrowserEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _ITetServiceBrowserEvents_Event {
        [DispId(1)]
        void add_OnServiceAdded(_ITetServiceBrowserEvents_OnServiceAddedEventHandler value);
        [DispId(1)]
        void remove_OnServiceAdded(_ITetServiceBrowserEvents_OnServiceAddedEventHandler value);
        [DispId(2)]
        void add_OnServiceUpdated(_ITetServiceBrowserEvents_OnServiceUpdatedEventHandler value);
        [DispId(2)]
        void remove_OnServiceUpdated(_ITetServiceBrowserEvents_OnServiceUpdatedEventHandler value);
        [DispId(3)]
        void add_OnServiceRemoved(_ITetServiceBrowserEvents_OnServiceRemovedEventHandler value);
        [DispId(3)]
        void remove_OnServiceRemoved(_ITetServiceBrowserEvents_OnServiceRemovedEventHandler value);
    }
}
