/*
 * Delegate types mirroring each DTetClientEvents method one to one, with the same parameter lists
 * and marshaling, so handlers of these types can subscribe to the client's COM events.
 */
using System.Runtime.InteropServices;

namespace TetComp {
  /// <summary>
  /// The four gaze-data delegates keep the IDispatch marshaling, so the holder reaches the handler
  /// as a late-bound COM object.
  /// </summary>
  [ComVisible(false)]
  public delegate void DTetClientEvents_OnGazeDataEventHandler([In, MarshalAs(UnmanagedType.IDispatch)] object gazeDataHolder);
  [ComVisible(false)]
  public delegate void DTetClientEvents_OnCalibrationGazeDataEventHandler([In, MarshalAs(UnmanagedType.IDispatch)] object gazeDataHolder);
  [ComVisible(false)]
  public delegate void DTetClientEvents_OnPostGazeDataEventHandler([In, MarshalAs(UnmanagedType.IDispatch)] object gazeDataHolder);
  [ComVisible(false)]
  public delegate void DTetClientEvents_OnPostCalibrationGazeDataEventHandler([In, MarshalAs(UnmanagedType.IDispatch)] object gazeDataHolder);
  [ComVisible(false)]
  public delegate void DTetClientEvents_OnTrackingStartedEventHandler();
  [ComVisible(false)]
  public delegate void DTetClientEvents_OnTrackingStoppedEventHandler([In] int hr);
  [ComVisible(false)]
  public delegate void DTetClientEvents_OnAddCalibrationPointStartedEventHandler();
  [ComVisible(false)]
  public delegate void DTetClientEvents_OnAddCalibrationPointEndedEventHandler([In] int hr);
}
