/*
 * Handler type matching OnGazeData; it receives TetGazeData by input-only reference.
 */
using System.Runtime.InteropServices;

namespace TetComp
{
    [ComVisible(false)]
    public delegate void _ITetClientEvents_OnGazeDataEventHandler([In] ref TetGazeData gazeData);
}
