/*
 * Handler type matching OnKeyDown; it receives the pressed key's virtualKeyCode as an int.
 */
using System.Runtime.InteropServices;

namespace TetComp
{
    [ComVisible(false)]
    public delegate void _ITetCalibProcEvents_OnKeyDownEventHandler([In] int virtualKeyCode);
}
