/*
 * Forwards six calibration-manager callbacks from the _ITetCalibManagerEvents interface to six
 * public delegate fields, one field per callback. Two callbacks carry an integer hr and the other
 * four carry no data. Each method checks only its own field, so assigning one delegate leaves the
 * other callbacks untouched, and an unassigned field turns its callback into a no-op.
 */
namespace TetComp
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// No class interface is generated for COM, so callers reach the sink only through the event
    /// interface, and the type is hidden in its type library.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _ITetCalibManagerEvents_SinkHelper : _ITetCalibManagerEvents
    {
        public _ITetCalibManagerEvents_OnPointProcessedEventHandler m_OnPointProcessedDelegate;

        public _ITetCalibManagerEvents_OnCalibrationProcessEndedEventHandler m_OnCalibrationProcessEndedDelegate;

        public _ITetCalibManagerEvents_OnCalibrationSetEventHandler m_OnCalibrationSetDelegate;

        public _ITetCalibManagerEvents_OnCalibPointsChangedEventHandler m_OnCalibPointsChangedDelegate;

        public _ITetCalibManagerEvents_OnRecalibPointsChangedEventHandler m_OnRecalibPointsChangedDelegate;

        public _ITetCalibManagerEvents_OnRemovePointsChangedEventHandler m_OnRemovePointsChangedDelegate;

        /// <summary>
        /// Set to 0 in the constructor; nothing in this class reads or changes it afterwards.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// hr arrives as a plain int and is handed to the delegate unchanged, so any meaning given
        /// to it is left to the handler.
        /// </summary>
        public void OnPointProcessed(int hr)
        {
            if (this.m_OnPointProcessedDelegate != null)
            {
                this.m_OnPointProcessedDelegate(hr);
                return;
            }
        }

        public void OnCalibrationProcessEnded(int hr)
        {
            if (this.m_OnCalibrationProcessEndedDelegate != null)
            {
                this.m_OnCalibrationProcessEndedDelegate(hr);
                return;
            }
        }

        /// <summary>
        /// Like the other parameterless callbacks, the handler is told only that the event
        /// happened, with no arguments.
        /// </summary>
        public void OnCalibrationSet()
        {
            if (this.m_OnCalibrationSetDelegate != null)
            {
                this.m_OnCalibrationSetDelegate();
                return;
            }
        }

        public void OnCalibPointsChanged()
        {
            if (this.m_OnCalibPointsChangedDelegate != null)
            {
                this.m_OnCalibPointsChangedDelegate();
                return;
            }
        }

        public void OnRecalibPointsChanged()
        {
            if (this.m_OnRecalibPointsChangedDelegate != null)
            {
                this.m_OnRecalibPointsChangedDelegate();
                return;
            }
        }

        public void OnRemovePointsChanged()
        {
            if (this.m_OnRemovePointsChangedDelegate != null)
            {
                this.m_OnRemovePointsChangedDelegate();
                return;
            }
        }
        /// <summary>
        /// Clears the cookie and all six delegates, so every callback returns at once until a field
        /// is set.
        /// </summary>
        internal _ITetCalibManagerEvents_SinkHelper()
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
