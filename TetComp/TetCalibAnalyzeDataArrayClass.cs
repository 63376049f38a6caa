/*
 * Wraps the COM class for an array of calibration analysis records; the runtime forwards its two
 * extern methods to the component.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace TetComp
{
	[ComImport, Guid("243B4AA3-B7F5-4A40-ADF8-2A982A475670"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]public class TetCalibAnalyzeDataArrayClass : ITetCalibAnalyzeDataArray, TetCalibAnalyzeDataArray
	{
		/// <summary>
		/// The first record goes by reference, read-only, together with a separate int length.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]public virtual extern void Set([In]ref TetCalibAnalyzeData pData, [In]int len);
		[MethodImpl(MethodImplOptions.InternalCall)]public virtual extern TetCalibAnalyzeData GetAt([In]int index);
	}
}
