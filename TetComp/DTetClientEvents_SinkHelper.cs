/*
 * Receives the eight callbacks of the DTetClientEvents interface and forwards each one, with its
 * argument unchanged, to the matching public delegate field. Each callback reads only its own
 * field, so callers attach handlers by assigning fields after construction, and a callback whose
 * field is still null does nothing. Apart from the delegates, the only state is an integer cookie
 * that starts at zero.
 */
namespace TetComp
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using stdole;

    /// <summary>
    /// ClassInterfaceType.None means no class interface is exposed to COM, so callers reach this
    /// object only through the events interface it implements; FHidden marks the type as hidden in
    /// the type library.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class DTetClientEvents_SinkHelper : DTetClientEvents
    {
        /// <summary>
        /// The delegate fields are public and read on every call, so a handler assigned or replaced
        /// later takes effect on the next callback.
        /// </summary>
        public DTetClientEvents_OnGazeDataEventHandler m_OnGazeDataDelegate;
        public DTetClientEvents_OnCalibrationGazeDataEventHandler m_OnCalibrationGazeDataDelegate;
        public DTetClientEvents_OnPostGazeDataEventHandler m_OnPostGazeDataDelegate;
        public DTetClientEvents_OnPostCalibrationGazeDataEventHandler m_OnPostCalibrationGazeDataDelegate;
        public DTetClientEvents_OnTrackingStartedEventHandler m_OnTrackingStartedDelegate;
        public DTetClientEvents_OnTrackingStoppedEventHandler m_OnTrackingStoppedDelegate;
        public DTetClientEvents_OnAddCalibrationPointStartedEventHandler m_OnAddCalibrationPointStartedDelegate;
        public DTetClientEvents_OnAddCalibrationPointEndedEventHandler m_OnAddCalibrationPointEndedDelegate;
        /// <summary>
        /// Integer cookie, zero until a caller assigns it.
        /// </summary>
        public int m_dwCookie;

        public void OnGazeData(object gazeData)
        {
            // A null field means no handler is attached, and the gaze data is dropped without
            // raising an error.
            if (m_OnGazeDataDelegate != null)
            {
                m_OnGazeDataDelegate(gazeData);
                return;
            }
        }

        public void OnCalibrationGazeData(object gazeData)
        {
            if (m_OnCalibrationGazeDataDelegate != null)
            {
                m_OnCalibrationGazeDataDelegate(gazeData);
                return;
            }
        }

        public void OnPostGazeData(object gazeData)
        {
            if (m_OnPostGazeDataDelegate != null)
            {
                m_OnPostGazeDataDelegate(gazeData);
                return;
            }
        }

        public void OnPostCalibrationGazeData(object gazeData)
        {
            if (m_OnPostCalibrationGazeDataDelegate != null)
            {
                m_OnPostCalibrationGazeDataDelegate(gazeData);
                return;
            }
        }

        public void OnTrackingStarted()
        {
            if (m_OnTrackingStartedDelegate != null)
            {
                m_OnTrackingStartedDelegate();
                return;
            }
        }

        public void OnTrackingStopped(int status)
        {
            if (m_OnTrackingStoppedDelegate != null)
            {
                // The status integer is passed through as received, and this class gives it no
                // meaning.
                m_OnTrackingStoppedDelegate(status);
                return;
            }
        }

        public void OnAddCalibrationPointStarted()
        {
            if (m_OnAddCalibrationPointStartedDelegate != null)
            {
                m_OnAddCalibrationPointStartedDelegate();
                return;
            }
        }

        public void OnAddCalibrationPointEnded(int status)
        {
            if (m_OnAddCalibrationPointEndedDelegate != null)
            {
                m_OnAddCalibrationPointEndedDelegate(status);
                return;
            }
        }

        /// <summary>
        /// Only code in this assembly can create the sink, and because every delegate starts null,
        /// each callback is a no-op until a field is assigned.
        /// </summary>
        internal DTetClientEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnGazeDataDelegate = null;
            this.m_OnCalibrationGazeDataDelegate = null;
            this.m_OnPostGazeDataDelegate = null;
            this.m_OnPostCalibrationGazeDataDelegate = null;
            this.m_OnTrackingStartedDelegate = null;
            this.m_OnTrackingStoppedDelegate = null;
            this.m_OnAddCalibrationPointStartedDelegate = null;
            this.m_OnAddCalibrationPointEndedDelegate = null;
        }
    }
}
