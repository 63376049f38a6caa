/*
 * Receives the plot's selected-points-changed callback through the DTetCalibPlotEvents interface
 * and forwards the plot object to one stored delegate, doing nothing while that delegate is null.
 */
namespace TetComp
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// With ClassInterface None, COM sees only the implemented event interface, and FHidden marks
    /// the type hidden in its type library.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class DTetCalibPlotEvents_SinkHelper : DTetCalibPlotEvents
    {
        public DTetCalibPlotEvents_OnSelectedPointsChangedEventHandler m_OnSelectedPointsChangedDelegate;

        public int m_dwCookie;
        public void OnSelectedPointsChanged(object pTetCalibPlot)
        {
            if (this.m_OnSelectedPointsChangedDelegate != null)
            {
                this.m_OnSelectedPointsChangedDelegate(pTetCalibPlot);
                return;
            }
        }
        internal DTetCalibPlotEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnSelectedPointsChangedDelegate = null;
        }
    }
}
