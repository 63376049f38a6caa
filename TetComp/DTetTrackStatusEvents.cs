/*
 * Declares a one-event dispatch COM interface through which a track status source reports that it
 * stopped, with an int hr result.
 */
using System;
using System.Runtime.InteropServices;

namespace TetComp {
  [ComImport,
   Guid("9A5BFF41-2A25-4D44-A72A-E36FC53C9BA9"),
   InterfaceType(ComInterfaceType.InterfaceIsIDispatch),
   TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
  public interface DTetTrackStatusEvents {
    [DispId(1), TypeLibFunc(TypeLibFuncFlags.FSource)]
    void OnStopped([In] int hr);
  }
}
