/*
 * Relays two calibration-procedure callbacks from the DTetCalibProcEvents interface, calibration
 * end and key down, to two separately stored delegates. Each callback fires only its own delegate.
 */
namespace TetComp
{
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class DTetCalibProcEvents_SinkHelper : DTetCalibProcEvents
    {
        public DTetCalibProcEvents_OnCalibrationEndEventHandler m_OnCalibrationEndDelegate;

        public DTetCalibProcEvents_OnKeyDownEventHandler m_OnKeyDownDelegate;

        public int m_dwCookie;
        /// <summary>
        /// The hr value is passed on unchanged; with no delegate stored the call returns without
        /// effect.
        /// </summary>
        public void OnCalibrationEnd(int hr)
        {
            if (this.m_OnCalibrationEndDelegate != null)
            {
                this.m_OnCalibrationEndDelegate(hr);
                return;
            }
        }

        public void OnKeyDown(int virtualKeyCode)
        {
            if (this.m_OnKeyDownDelegate != null)
            {
                this.m_OnKeyDownDelegate(virtualKeyCode);
                return;
            }
        }
        /// <summary>
        /// Internal, so only code in this assembly creates the sink; both delegates start null, so
        /// callbacks are dropped until one is assigned.
        /// </summary>
        internal DTetCalibProcEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnCalibrationEndDelegate = null;
            this.m_OnKeyDownDelegate = null;
        }
    }
}
