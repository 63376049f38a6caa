/*
 * Delegate with the signature of DTetTrackStatusEvents.OnStopped, for subscribing to it.
 */
using System.Runtime.InteropServices;

namespace TetComp {
  [ComVisible(false)]
  public delegate void DTetTrackStatusEvents_OnStoppedEventHandler([In] int hr);
}
