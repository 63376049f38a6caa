/*
 * Declares the COM interop types for the eye tracker client and its track status object. TetClient
 * and TetTrackStatus are ComImport interfaces whose CoClass attribute lets `new TetClient()`
 * create the COM class behind them. The partial TetClientClass and TetTrackStatusClass gain extern
 * add_/remove_ members, and the runtime forwards each of them to the COM object. The _Event
 * interfaces carry ComEventInterface, which tells the runtime to route these subscriptions through
 * the named event provider types. ITetClientEx and its delegates cover the long-form gaze and
 * calibration events, which add head and leaf values.
 */
namespace TetComp {
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System;
    
    
    /// <summary>
    /// Status attached to each gaze sample: 0 is OK, -1 marks an invalid value, and 1 to 4 name
    /// particular conditions; because the value arrives from COM as a plain integer, one outside
    /// this set still converts to the enum without error, so a switch on it needs a default branch.
    /// </summary>
    public enum TET_EXCEPTION_CODE_ {
        
        TET_EXCEPTION_CODE_INVALID_VALUE = -1,
        
        TET_EXCEPTION_CODE_OK = 0,
        
        TET_EXCEPTION_CODE_ASTIGMATIC = 1,
        
        TET_EXCEPTION_CODE_NOT_FOUND = 2,
        
        TET_EXCEPTION_CODE_GLASSES = 3,
        
        TET_EXCEPTION_CODE_SUNLIGHT = 4,
    }

    /// <summary>
    /// Writing new TetClient() creates TetClientClass because of the CoClass attribute; the
    /// interface itself adds nothing beyond ITetClient and the event registrations.
    /// </summary>
    [ComImport, Guid("B20D6AE9-AB7D-4343-9D6A-24BC3EB0C5A4"), CoClass(typeof(TetClientClass)), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public interface TetClient : ITetClient, _ITetClientEvents_Event {
    }

    public partial class TetClientClass : ITetClient, _ITetClientEvents_Event {
        /// <summary>
        /// Basic event registrations, one add_ and one remove_ per client event; each is extern,
        /// and the runtime relies on the ComEventInterface attribute of _ITetClientEvents_Event to
        /// hand the delegate to the event provider.
        /// </summary>
        public virtual extern void add_OnGazeData(_ITetClientEvents_OnGazeDataEventHandler handler);
        public virtual extern void remove_OnGazeData(_ITetClientEvents_OnGazeDataEventHandler handler);
        public virtual extern void add_OnCalibrationGazeData(_ITetClientEvents_OnCalibrationGazeDataEventHandler handler);
        public virtual extern void remove_OnCalibrationGazeData(_ITetClientEvents_OnCalibrationGazeDataEventHandler handler);
        public virtual extern void add_OnPostGazeData(_ITetClientEvents_OnPostGazeDataEventHandler handler);
        public virtual extern void remove_OnPostGazeData(_ITetClientEvents_OnPostGazeDataEventHandler handler);
        public virtual extern void add_OnPostCalibrationGazeData(_ITetClientEvents_OnPostCalibrationGazeDataEventHandler handler);
        public virtual extern void remove_OnPostCalibrationGazeData(_ITetClientEvents_OnPostCalibrationGazeDataEventHandler handler);
        public virtual extern void add_OnTrackingStarted(_ITetClientEvents_OnTrackingStartedEventHandler handler);
        public virtual extern void remove_OnTrackingStarted(_ITetClientEvents_OnTrackingStartedEventHandler handler);
        public virtual extern void add_OnTrackingStopped(_ITetClientEvents_OnTrackingStoppedEventHandler handler);
        public virtual extern void remove_OnTrackingStopped(_ITetClientEvents_OnTrackingStoppedEventHandler handler);
        public virtual extern void add_OnAddCalibrationPointStarted(_ITetClientEvents_OnAddCalibrationPointStartedEventHandler handler);
        public virtual extern void remove_OnAddCalibrationPointStarted(_ITetClientEvents_OnAddCalibrationPointStartedEventHandler handler);
        public virtual extern void add_OnAddCalibrationPointEnded(_ITetClientEvents_OnAddCalibrationPointEndedEventHandler handler);
        public virtual extern void remove_OnAddCalibrationPointEnded(_ITetClientEvents_OnAddCalibrationPointEndedEventHandler handler);
    }

    /// <summary>
    /// Same CoClass arrangement for track status: new TetTrackStatus() creates TetTrackStatusClass.
    /// </summary>
    [ComImport, CoClass(typeof(TetTrackStatusClass)), Guid("02F71AF3-402E-42C7-9F16-433FE22E2BD9"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public interface TetTrackStatus : ITetTrackStatus, _ITetTrackStatusEvents_Event {
    }

    public partial class TetTrackStatusClass : ITetTrackStatus, _ITetTrackStatusEvents_Event {
        /// <summary>
        /// OnStopped is the only track status event, so this pair is all a subscriber has to
        /// register or drop.
        /// </summary>
        public virtual extern void add_OnStopped(_ITetTrackStatusEvents_OnStoppedEventHandler handler);
        public virtual extern void remove_OnStopped(_ITetTrackStatusEvents_OnStoppedEventHandler handler);
    }

    /// <summary>
    /// Registration methods for the Ex events; each add_ shares its DispId with its remove_,
    /// numbered 22 to 27 in the same order as the Ex delegates. No InterfaceType is set, so the
    /// interface is dual and method order also fixes the vtable slots.
    /// </summary>
    [ComImport, Guid("4CBDE0C0-EE06-46E3-A51D-A5C9157F2167"), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface ITetClientEx {
        [DispId(22)]
        void add_OnGazeDataEx(_ITetClientEvents_OnGazeDataExEventHandler handler);
        [DispId(22)]
        void remove_OnGazeDataEx(_ITetClientEvents_OnGazeDataExEventHandler handler);
        [DispId(23)]
        void add_OnCalibrationGazeDataEx(_ITetClientEvents_OnCalibrationGazeDataExEventHandler handler);
        [DispId(23)]
        void remove_OnCalibrationGazeDataEx(_ITetClientEvents_OnCalibrationGazeDataExEventHandler handler);
        [DispId(24)]
        void add_OnPostGazeDataEx(_ITetClientEvents_OnPostGazeDataExEventHandler handler);
        [DispId(24)]
        void remove_OnPostGazeDataEx(_ITetClientEvents_OnPostGazeDataExEventHandler handler);
        [DispId(25)]
        void add_OnPostCalibrationGazeDataEx(_ITetClientEvents_OnPostCalibrationGazeDataExEventHandler handler);
        [DispId(25)]
        void remove_OnPostCalibrationGazeDataEx(_ITetClientEvents_OnPostCalibrationGazeDataExEventHandler handler);
        [DispId(26)]
        void add_OnAddCalibrationPointStartedEx(_ITetClientEvents_OnAddCalibrationPointStartedExEventHandler handler);
        [DispId(26)]
        void remove_OnAddCalibrationPointStartedEx(_ITetClientEvents_OnAddCalibrationPointStartedExEventHandler handler);
        [DispId(27)]
        void add_OnAddCalibrationPointEndedEx(_ITetClientEvents_OnAddCalibrationPointEndedExEventHandler handler);
        [DispId(27)]
        void remove_OnAddCalibrationPointEndedEx(_ITetClientEvents_OnAddCalibrationPointEndedExEventHandler handler);
    }

    /// <summary>
    /// Ex gaze delegate: after the timestamp and gaze point come three head values and three head
    /// position values, then the exception code, so a handler must take ten parameters in this
    /// order.
    /// </summary>
    [ComVisible(false)]
    public delegate void _ITetClientEvents_OnGazeDataExEventHandler(float timestamp, float x, float y, float head_x, float head_y, float head_z, float head_pos_x, float head_pos_y, float head_pos_z, TET_EXCEPTION_CODE_ exceptionCode);

    /// <summary>
    /// Calibration Ex delegates place three leaf values in millimetres between the head data and
    /// the exception code, thirteen parameters in all.
    /// </summary>
    [ComVisible(false)]
    public delegate void _ITetClientEvents_OnCalibrationGazeDataExEventHandler(float timestamp, float x, float y, float head_x, float head_y, float head_z, float head_pos_x, float head_pos_y, float head_pos_z, float leaf_x_mm, float leaf_y_mm, float leaf_z_mm, TET_EXCEPTION_CODE_ exceptionCode);

    [ComVisible(false)]
    public delegate void _ITetClientEvents_OnPostGazeDataExEventHandler(float timestamp, float x, float y, float head_x, float head_y, float head_z, float head_pos_x, float head_pos_y, float head_pos_z, TET_EXCEPTION_CODE_ exceptionCode);

    [ComVisible(false)]
    public delegate void _ITetClientEvents_OnPostCalibrationGazeDataExEventHandler(float timestamp, float x, float y, float head_x, float head_y, float head_z, float head_pos_x, float head_pos_y, float head_pos_z, float leaf_x_mm, float leaf_y_mm, float leaf_z_mm, TET_EXCEPTION_CODE_ exceptionCode);

    /// <summary>
    /// Calibration point Ex delegates carry only the timestamp, the point and the three leaf
    /// millimetre values.
    /// </summary>
    [ComVisible(false)]
    public delegate void _ITetClientEvents_OnAddCalibrationPointStartedExEventHandler(float timestamp, float x, float y, float leaf_x_mm, float leaf_y_mm, float leaf_z_mm);

    [ComVisible(false)]
    public delegate void _ITetClientEvents_OnAddCalibrationPointEndedExEventHandler(float timestamp, float x, float y, float leaf_x_mm, float leaf_y_mm, float leaf_z_mm);

    /// <summary>
    /// ComEventInterface names _ITetClientEvents as the source interface and
    /// _ITetClientEvents_EventProvider as the type that wires each add_ and remove_ to a connection
    /// point; the add_ and remove_ of one event share that event's DispId, 1 to 8.
    /// </summary>
    [ComVisible(false), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FRestricted)]
    [ComEventInterface(typeof(_ITetClientEvents), typeof(_ITetClientEvents_EventProvider))]
    public interface _ITetClientEvents_Event {
        [DispId(1)]
        void add_OnGazeData(_ITetClientEvents_OnGazeDataEventHandler handler);
        [DispId(1)]
        void remove_OnGazeData(_ITetClientEvents_OnGazeDataEventHandler handler);
        [DispId(2)]
        void add_OnCalibrationGazeData(_ITetClientEvents_OnCalibrationGazeDataEventHandler handler);
        [DispId(2)]
        void remove_OnCalibrationGazeData(_ITetClientEvents_OnCalibrationGazeDataEventHandler handler);
        [DispId(3)]
        void add_OnPostGazeData(_ITetClientEvents_OnPostGazeDataEventHandler handler);
        [DispId(3)]
        void remove_OnPostGazeData(_ITetClientEvents_OnPostGazeDataEventHandler handler);
        [DispId(4)]
        void add_OnPostCalibrationGazeData(_ITetClientEvents_OnPostCalibrationGazeDataEventHandler handler);
        [DispId(4)]
        void remove_OnPostCalibrationGazeData(_ITetClientEvents_OnPostCalibrationGazeDataEventHandler handler);
        [DispId(5)]
        void add_OnTrackingStarted(_ITetClientEvents_OnTrackingStartedEventHandler handler);
        [DispId(5)]
        void remove_OnTrackingStarted(_ITetClientEvents_OnTrackingStartedEventHandler handler);
        [DispId(6)]
        void add_OnTrackingStopped(_ITetClientEvents_OnTrackingStoppedEventHandler handler);
        [DispId(6)]
        void remove_OnTrackingStopped(_ITetClientEvents_OnTrackingStoppedEventHandler handler);
        [DispId(7)]
        void add_OnAddCalibrationPointStarted(_ITetClientEvents_OnAddCalibrationPointStartedEventHandler handler);
        [DispId(7)]
        void remove_OnAddCalibrationPointStarted(_ITetClientEvents_OnAddCalibrationPointStartedEventHandler handler);
        [DispId(8)]
        void add_OnAddCalibrationPointEnded(_ITetClientEvents_OnAddCalibrationPointEndedEventHandler handler);
        [DispId(8)]
        void remove_OnAddCalibrationPointEnded(_ITetClientEvents_OnAddCalibrationPointEndedEventHandler handler);
    }

    /// <summary>
    /// Track status counterpart, pairing _ITetTrackStatusEvents with
    /// _ITetTrackStatusEvents_EventProvider for its single OnStopped event under DispId 1.
    /// </summary>
    [ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComEventInterface(typeof(_ITetTrackStatusEvents), typeof(_ITetTrackStatusEvents_EventProvider))]
    public interface _ITetTrackStatusEvents_Event {
        [DispId(1)]
        void add_OnStopped(_ITetTrackStatusEvents_OnStoppedEventHandler handler);
        [DispId(1)]
        void remove_OnStopped(_ITetTrackStatusEvents_OnStoppedEventHandler handler);
    }
}
