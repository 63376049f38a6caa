/*
 * Delegates mirroring the two DTetCalibProcEvents methods, for handling calibration end and key
 * presses.
 */
using System.Runtime.InteropServices;

namespace TetComp {
  [ComVisible(false)]
  public delegate void DTetCalibProcEvents_OnCalibrationEndEventHandler([In] int hr);
  [ComVisible(false)]
  public delegate void DTetCalibProcEvents_OnKeyDownEventHandler([In] int virtualKeyCode);
}
