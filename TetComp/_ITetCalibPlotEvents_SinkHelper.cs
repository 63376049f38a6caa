/*
 * Forwards the single OnSelectedPointsChanged callback of _ITetCalibPlotEvents to a public
 * delegate field, passing the calibration plot object through unchanged. With no delegate
 * assigned, the callback does nothing.
 */
namespace TetComp
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using stdole;

    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _ITetCalibPlotEvents_SinkHelper : _ITetCalibPlotEvents
    {
        public _ITetCalibPlotEvents_OnSelectedPointsChangedEventHandler m_OnSelectedPointsChangedDelegate;
        public int m_dwCookie;

        public void OnSelectedPointsChanged(ITetCalibPlot calibPlot)
        {
            // When no handler is assigned, this check skips the call and the event is dropped.
            if (m_OnSelectedPointsChangedDelegate != null)
            {
                m_OnSelectedPointsChangedDelegate(calibPlot);
                return;
            }
        }

        internal _ITetCalibPlotEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnSelectedPointsChangedDelegate = null;
        }
    }
}
