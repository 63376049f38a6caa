/*
 * Delegate types whose signatures match the DTetCalibManagerEvents methods one to one, so handlers
 * of these types can receive those COM events; ComVisible(false) keeps them out of any exported
 * type library.
 */
using System.Runtime.InteropServices;

namespace TetComp {
  [ComVisible(false)]
  public delegate void DTetCalibManagerEvents_OnPointProcessedEventHandler([In] int hr);
  [ComVisible(false)]
  public delegate void DTetCalibManagerEvents_OnCalibrationProcessEndedEventHandler([In] int hr);
  [ComVisible(false)]
  public delegate void DTetCalibManagerEvents_OnCalibrationSetEventHandler();
  [ComVisible(false)]
  public delegate void DTetCalibManagerEvents_OnCalibPointsChangedEventHandler();
  [ComVisible(false)]
  public delegate void DTetCalibManagerEvents_OnRecalibPointsChangedEventHandler();
  [ComVisible(false)]
  public delegate void DTetCalibManagerEvents_OnRemovePointsChangedEventHandler();
}
