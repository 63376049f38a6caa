/*
 * Receives calibration manager callbacks through the DTetCalibManagerEvents interface and forwards
 * each one to a matching delegate field. The attributes hide the class from type-library browsers
 * and give it no generated class interface for COM clients. Code in the same assembly creates it,
 * assigns the delegates it needs, and the callback methods read those fields when called.
 */
#pragma warning disable 1591

namespace TetComp
{
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// DTetCalibManagerEvents_SinkHelper
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class DTetCalibManagerEvents_SinkHelper : DTetCalibManagerEvents
    {
        
        /// <summary>
        /// Public and mutable, so any holder can set or clear a handler; a null field means that
        /// event is silently dropped.
        /// </summary>
        public DTetCalibManagerEvents_OnPointProcessedEventHandler m_OnPointProcessedDelegate;
        
        public DTetCalibManagerEvents_OnCalibrationProcessEndedEventHandler m_OnCalibrationProcessEndedDelegate;
        
        public DTetCalibManagerEvents_OnCalibrationSetEventHandler m_OnCalibrationSetDelegate;
        
        public DTetCalibManagerEvents_OnCalibPointsChangedEventHandler m_OnCalibPointsChangedDelegate;
        
        public DTetCalibManagerEvents_OnRecalibPointsChangedEventHandler m_OnRecalibPointsChangedDelegate;
        
        public DTetCalibManagerEvents_OnRemovePointsChangedEventHandler m_OnRemovePointsChangedDelegate;
        
        /// <summary>
        /// Starts at zero; none of this class's methods read or change it.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// The integer argument is passed through unchanged, so the handler decides how to
        /// interpret it.
        /// </summary>
        public void OnPointProcessed(int hr)
        {
            // With no handler assigned the call is a no-op rather than a NullReferenceException.
            if (m_OnPointProcessedDelegate != null)
            {
                m_OnPointProcessedDelegate(hr);
            }
        }

        public void OnCalibrationProcessEnded(int hr)
        {
            if (m_OnCalibrationProcessEndedDelegate != null)
            {
                m_OnCalibrationProcessEndedDelegate(hr);
            }
        }

        /// <summary>
        /// The last four events carry no arguments, so handlers only learn that the change
        /// happened.
        /// </summary>
        public void OnCalibrationSet()
        {
            if (m_OnCalibrationSetDelegate != null)
            {
                m_OnCalibrationSetDelegate();
            }
        }

        public void OnCalibPointsChanged()
        {
            if (m_OnCalibPointsChangedDelegate != null)
            {
                m_OnCalibPointsChangedDelegate();
            }
        }

        public void OnRecalibPointsChanged()
        {
            if (m_OnRecalibPointsChangedDelegate != null)
            {
                m_OnRecalibPointsChangedDelegate();
            }
        }

        public void OnRemovePointsChanged()
        {
            if (m_OnRemovePointsChangedDelegate != null)
            {
                m_OnRemovePointsChangedDelegate();
            }
        }

        /// <summary>
        /// Resets every field to its default value, the same state a new object already has.
        /// </summary>
        internal DTetCalibManagerEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnPointProcessedDelegate = null;
            this.m_OnCalibrationProcessEndedDelegate = null;
            this.m_OnCalibrationSetDelegate = null;
            this.m_OnCalibPointsChangedDelegate = null;
            this.m_OnRecalibPointsChangedDelegate = null;
            this.m_OnRemovePointsChangedDelegate = null;
        }
    }
}
#pragma warning restore 1591
