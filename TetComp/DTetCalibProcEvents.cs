/*
 * Declares the dispatch COM events of a calibration process: its end, with an int hr result, and
 * key presses as virtual-key codes. Unlike the sibling event interfaces, it is not marked FHidden.
 */
using System;
using System.Runtime.InteropServices;

namespace TetComp {
  [ComImport,
   Guid("2E89EBB4-7C7A-4A53-A5D7-7D97491A4821"),
   InterfaceType(ComInterfaceType.InterfaceIsIDispatch),
   TypeLibType(TypeLibTypeFlags.FDispatchable)
  ]
  public interface DTetCalibProcEvents {
    [DispId(1), TypeLibFunc(TypeLibFuncFlags.FSource)]
    void OnCalibrationEnd([In] int hr);

    [DispId(2), TypeLibFunc(TypeLibFuncFlags.FSource)]
    void OnKeyDown([In] int virtualKeyCode);
  }
}
