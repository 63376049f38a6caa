/*
 * Declares the dispatch-only COM event interface of the tracker client. It covers gaze samples
 * during normal tracking and during calibration, each in a plain and a Post variant, plus start,
 * stop and calibration-point notifications. Gaze samples arrive as IDispatch objects that this
 * interface does not describe further.
 */
using System;
using System.Runtime.InteropServices;

namespace TetComp {

  [ComImport,
   Guid("D94628EB-CDF8-4C18-AF1E-83595FF402C4"),
   InterfaceType(ComInterfaceType.InterfaceIsIDispatch),
   TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)
  ]
  public interface DTetClientEvents {
    [DispId(1), TypeLibFunc(TypeLibFuncFlags.FSource)]
    void OnGazeData([In, MarshalAs(UnmanagedType.IDispatch)] object gazeDataHolder);
    [DispId(2), TypeLibFunc(TypeLibFuncFlags.FSource)]
    void OnCalibrationGazeData([In, MarshalAs(UnmanagedType.IDispatch)] object gazeDataHolder);
    [DispId(3), TypeLibFunc(TypeLibFuncFlags.FSource)]
    void OnPostGazeData([In, MarshalAs(UnmanagedType.IDispatch)] object gazeDataHolder);
    [DispId(4), TypeLibFunc(TypeLibFuncFlags.FSource)]
    void OnPostCalibrationGazeData([In, MarshalAs(UnmanagedType.IDispatch)] object gazeDataHolder);
    [DispId(5), TypeLibFunc(TypeLibFuncFlags.FSource)]
    void OnTrackingStarted();
    /// <summary>
    /// Only the stop and point-ended events carry an int hr result; the matching start events carry
    /// no arguments.
    /// </summary>
    [DispId(6), TypeLibFunc(TypeLibFuncFlags.FSource)]
    void OnTrackingStopped([In] int hr);
    [DispId(7), TypeLibFunc(TypeLibFuncFlags.FSource)]
    void OnAddCalibrationPointStarted();
    [DispId(8), TypeLibFunc(TypeLibFuncFlags.FSource)]
    void OnAddCalibrationPointEnded([In] int hr);
  }
}
