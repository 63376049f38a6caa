/*
 * Declares an IUnknown-based COM interface for filling an array of TetCalibAnalyzeData in one call
 * and reading entries back by index.
 */
using System;
using System.Runtime.InteropServices;

namespace TetComp {
  [ComImport,
   Guid("6E8ABDCB-CCE8-44BC-A917-65A107D7768F"),
   InterfaceType(ComInterfaceType.InterfaceIsIUnknown)
  ]
  public interface ITetCalibAnalyzeDataArray {
    /// <summary>
    /// The interface is bound by vtable, so these methods must keep this order.
    /// </summary>
    void Set([In] ref TetCalibAnalyzeData pData, [In] int len);
    TetCalibAnalyzeData GetAt([In] int index);
  }
}
