/*
 * Declares a dispatch-only COM event interface that a calibration manager object raises through
 * IDispatch, so each event is matched by its DispId and not by its name or position.
 */
using System;
using System.Runtime.InteropServices;

namespace TetComp {
  [ComImport,
   Guid("68A6DDF4-09BE-4F5C-86E0-8170EF80BD49"),
   InterfaceType(ComInterfaceType.InterfaceIsIDispatch),
   TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)
  ]
  public interface DTetCalibManagerEvents {
    /// <summary>
    /// DispIds 1 to 6 must keep these values, or the COM source's calls reach the wrong handler or
    /// none.
    /// </summary>
    [DispId(1), TypeLibFunc(TypeLibFuncFlags.FSource)]
    void OnPointProcessed([In] int hr);
    [DispId(2), TypeLibFunc(TypeLibFuncFlags.FSource)]
    void OnCalibrationProcessEnded([In] int hr);
    [DispId(3), TypeLibFunc(TypeLibFuncFlags.FSource)]
    void OnCalibrationSet();
    [DispId(4), TypeLibFunc(TypeLibFuncFlags.FSource)]
    void OnCalibPointsChanged();
    [DispId(5), TypeLibFunc(TypeLibFuncFlags.FSource)]
    void OnRecalibPointsChanged();
    [DispId(6), TypeLibFunc(TypeLibFuncFlags.FSource)]
    void OnRemovePointsChanged();
  }
}
