/*
 * Delegate matching OnSelectedPointsChanged, keeping the IDispatch marshaling of the plot
 * argument.
 */
using System.Runtime.InteropServices;


namespace TetComp {
  [ComVisible(false)]
  public delegate void DTetCalibPlotEvents_OnSelectedPointsChangedEventHandler([In, MarshalAs(UnmanagedType.IDispatch)] object pTetCalibPlot);
}
