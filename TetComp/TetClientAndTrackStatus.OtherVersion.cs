// Definitions of another version of the eye tracker component, moved here from
// TetClientAndTrackStatus.cs. That version's ITetClient, ITetTrackStatus, _ITetClientEvents,
// _ITetTrackStatusEvents and client delegates (float time stamps) clash with this version's (a gaze
// data struct, an int hr), which the sink helpers use, so the project file leaves this file out of
// the build.
namespace TetComp {
    using System.Runtime.InteropServices;

    /// <summary>
    /// Members of that version's client class that only its own interfaces declare.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), Guid("C5040B92-435F-4750-B972-EF59D8CE8B5B")]
    public class TetClientClass : ITetClient, _ITetClientEvents_Event {
        /// <summary>
        /// The finalizer is declared extern like every other member here, so it has no C# body; the
        /// runtime supplies the implementation for members of a ComImport class.
        /// </summary>
        extern ~TetClientClass();
        /// <summary>
        /// Init, GetTimestamp and IsConnected forward to the matching ITetClient methods on the COM
        /// object; GetTimestamp returns an int, unlike the float stamps that the event delegates
        /// carry.
        /// </summary>
        public virtual extern int Init();
        public virtual extern int GetTimestamp();
        public virtual extern bool IsConnected();
        /// <summary>
        /// Each add_/remove_ pair here takes one of the long-form Ex delegates, which carry head
        /// values and, for calibration, leaf millimetre values alongside the gaze point.
        /// </summary>
        public virtual extern void add_OnGazeDataEx(_ITetClientEvents_OnGazeDataExEventHandler handler);
        public virtual extern void remove_OnGazeDataEx(_ITetClientEvents_OnGazeDataExEventHandler handler);
        public virtual extern void add_OnCalibrationGazeDataEx(_ITetClientEvents_OnCalibrationGazeDataExEventHandler handler);
        public virtual extern void remove_OnCalibrationGazeDataEx(_ITetClientEvents_OnCalibrationGazeDataExEventHandler handler);
        public virtual extern void add_OnPostGazeDataEx(_ITetClientEvents_OnPostGazeDataExEventHandler handler);
        public virtual extern void remove_OnPostGazeDataEx(_ITetClientEvents_OnPostGazeDataExEventHandler handler);
        public virtual extern void add_OnPostCalibrationGazeDataEx(_ITetClientEvents_OnPostCalibrationGazeDataExEventHandler handler);
        public virtual extern void remove_OnPostCalibrationGazeDataEx(_ITetClientEvents_OnPostCalibrationGazeDataExEventHandler handler);
        public virtual extern void add_OnAddCalibrationPointStartedEx(_ITetClientEvents_OnAddCalibrationPointStartedExEventHandler handler);
        public virtual extern void remove_OnAddCalibrationPointStartedEx(_ITetClientEvents_OnAddCalibrationPointStartedExEventHandler handler);
        public virtual extern void add_OnAddCalibrationPointEndedEx(_ITetClientEvents_OnAddCalibrationPointEndedExEventHandler handler);
        public virtual extern void remove_OnAddCalibrationPointEndedEx(_ITetClientEvents_OnAddCalibrationPointEndedExEventHandler handler);
    }

    /// <summary>
    /// Creatable COM class for track status; with ClassInterface None it exposes no class interface
    /// of its own, so its members are reached through ITetTrackStatus and the event interface it
    /// lists.
    /// </summary>
    [ComImport, Guid("23B65B21-9169-4E17-81B4-13BB5B44690F"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    public class TetTrackStatusClass : ITetTrackStatus, _ITetTrackStatusEvents_Event {
        extern ~TetTrackStatusClass();
        public virtual extern int Init();
    }

    /// <summary>
    /// No InterfaceType attribute is given, so this interface is dual and early-bound calls go
    /// through vtable slots in declaration order; reordering Init, GetTimestamp and IsConnected
    /// would call the wrong native methods even though the DispIds stay put.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden), ComImport, Guid("F1170307-CF80-49C2-9F0A-6F4A298FD2D9")]
    public interface ITetClient {
        [DispId(1)]
        int Init();
        [DispId(2)]
        int GetTimestamp();
        [DispId(3)]
        bool IsConnected();
    }

    /// <summary>
    /// Dual by default like ITetClient, so Init is reached through the first slot after those of
    /// IUnknown and IDispatch.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FHidden), Guid("0A39DCFA-671F-4BF0-9E81-9340CA2B36B1")]
    public interface ITetTrackStatus {
        [DispId(5)]
        int Init();
    }

    /// <summary>
    /// Gaze delegate with a float timestamp, the gaze point x and y, and an exception code telling
    /// whether that sample is usable; the calibration and post variants share this exact signature,
    /// so only the event they are attached to tells them apart.
    /// </summary>
    [ComVisible(false)]
    public delegate void _ITetClientEvents_OnGazeDataEventHandler(float timestamp, float x, float y, TET_EXCEPTION_CODE_ exceptionCode);

    [ComVisible(false)]
    public delegate void _ITetClientEvents_OnCalibrationGazeDataEventHandler(float timestamp, float x, float y, TET_EXCEPTION_CODE_ exceptionCode);

    [ComVisible(false)]
    public delegate void _ITetClientEvents_OnPostGazeDataEventHandler(float timestamp, float x, float y, TET_EXCEPTION_CODE_ exceptionCode);

    [ComVisible(false)]
    public delegate void _ITetClientEvents_OnPostCalibrationGazeDataEventHandler(float timestamp, float x, float y, TET_EXCEPTION_CODE_ exceptionCode);

    /// <summary>
    /// Tracking start reports only the timestamp it begins from, while the stop delegate gives the
    /// whole span as from and to timestamps.
    /// </summary>
    [ComVisible(false)]
    public delegate void _ITetClientEvents_OnTrackingStartedEventHandler(float fromTimestamp);

    [ComVisible(false)]
    public delegate void _ITetClientEvents_OnTrackingStoppedEventHandler(float fromTimestamp, float toTimestamp);

    /// <summary>
    /// Calibration point start and end carry a timestamp and a point position but, unlike the gaze
    /// delegates, no exception code.
    /// </summary>
    [ComVisible(false)]
    public delegate void _ITetClientEvents_OnAddCalibrationPointStartedEventHandler(float timestamp, float x, float y);

    [ComVisible(false)]
    public delegate void _ITetClientEvents_OnAddCalibrationPointEndedEventHandler(float timestamp, float x, float y);

    /// <summary>
    /// Outgoing event interface dispatched through IDispatch, so the COM source calls each method
    /// by DispId and declaration order does not matter; DispIds 1 to 8 are the basic events and 28
    /// to 33 their Ex forms, and changing any of them stops that event from arriving.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable), ComVisible(false), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _ITetClientEvents {
        [DispId(1)]
        void OnGazeData(float timestamp, float x, float y, TET_EXCEPTION_CODE_ exceptionCode);
        [DispId(2)]
        void OnCalibrationGazeData(float timestamp, float x, float y, TET_EXCEPTION_CODE_ exceptionCode);
        [DispId(3)]
        void OnPostGazeData(float timestamp, float x, float y, TET_EXCEPTION_CODE_ exceptionCode);
        [DispId(4)]
        void OnPostCalibrationGazeData(float timestamp, float x, float y, TET_EXCEPTION_CODE_ exceptionCode);
        [DispId(5)]
        void OnTrackingStarted(float fromTimestamp);
        [DispId(6)]
        void OnTrackingStopped(float fromTimestamp, float toTimestamp);
        [DispId(7)]
        void OnAddCalibrationPointStarted(float timestamp, float x, float y);
        [DispId(8)]
        void OnAddCalibrationPointEnded(float timestamp, float x, float y);
        /// <summary>
        /// Ex gaze events add head_x, head_y and head_z plus head_pos_x, head_pos_y and head_pos_z
        /// before the exception code, ten parameters in all.
        /// </summary>
        [DispId(28)]
        void OnGazeDataEx(float timestamp, float x, float y, float head_x, float head_y, float head_z, float head_pos_x, float head_pos_y, float head_pos_z, TET_EXCEPTION_CODE_ exceptionCode);
        /// <summary>
        /// Calibration Ex events add three leaf values in millimetres after the head values,
        /// thirteen parameters in all, and the order must match what the source passes through
        /// Invoke.
        /// </summary>
        [DispId(29)]
        void OnCalibrationGazeDataEx(float timestamp, float x, float y, float head_x, float head_y, float head_z, float head_pos_x, float head_pos_y, float head_pos_z, float leaf_x_mm, float leaf_y_mm, float leaf_z_mm, TET_EXCEPTION_CODE_ exceptionCode);
        [DispId(30)]
        void OnPostGazeDataEx(float timestamp, float x, float y, float head_x, float head_y, float head_z, float head_pos_x, float head_pos_y, float head_pos_z, TET_EXCEPTION_CODE_ exceptionCode);
        [DispId(31)]
        void OnPostCalibrationGazeDataEx(float timestamp, float x, float y, float head_x, float head_y, float head_z, float head_pos_x, float head_pos_y, float head_pos_z, float leaf_x_mm, float leaf_y_mm, float leaf_z_mm, TET_EXCEPTION_CODE_ exceptionCode);
        [DispId(32)]
        void OnAddCalibrationPointStartedEx(float timestamp, float x, float y, float leaf_x_mm, float leaf_y_mm, float leaf_z_mm);
        [DispId(33)]
        void OnAddCalibrationPointEndedEx(float timestamp, float x, float y, float leaf_x_mm, float leaf_y_mm, float leaf_z_mm);
    }

    /// <summary>
    /// Track status events hold just OnStopped, which takes no arguments; without an InterfaceType
    /// attribute this interface is dual rather than dispatch-only like the client events.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface _ITetTrackStatusEvents {
        [DispId(1)]
        void OnStopped();
    }

}
