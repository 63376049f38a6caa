/*
 * Declares the dispatch-only COM event a calibration plot raises when its selected points change,
 * passing the plot as an IDispatch-marshaled object.
 */
using System;
using System.Runtime.InteropServices;

namespace TetComp {
  [ComImport,
   Guid("1224D7C1-3610-4B1C-8294-C83CADE93606"),
   InterfaceType(ComInterfaceType.InterfaceIsIDispatch),
   TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)
  ]
  public interface DTetCalibPlotEvents {
    [DispId(1), TypeLibFunc(TypeLibFuncFlags.FSource)]
    void OnSelectedPointsChanged([In, MarshalAs(UnmanagedType.IDispatch)] object pTetCalibPlot);
  }
}
