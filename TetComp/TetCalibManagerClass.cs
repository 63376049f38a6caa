/*
 * Binds the COM calibration-manager class so managed code can create it and call it directly.
 * Every method is an extern InternalCall stub that the runtime routes to the component, so the
 * class holds no managed state. It exposes the calibration-manager methods and the eight
 * _ITetClientEvents methods. It also has an add and remove pair per manager event for each of the
 * two event interfaces, and subscribing through either goes to that interface's event provider.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace TetComp
{
	/// <summary>
	/// ComSourceInterfaces takes one string of interface names, each ended by a null character,
	/// with an extra null closing the list; the first name is the default source interface.
	/// </summary>
	[ComImport, Guid("F526CE91-10D4-494E-A012-4C5628EC4994"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), ComSourceInterfaces("TetComp.DTetCalibManagerEvents\0TetComp._ITetCalibManagerEvents\0\0")]public class TetCalibManagerClass : ITetCalibManager, TetCalibManager, DTetCalibManagerEvents_Event, _ITetClientEvents, _ITetCalibManagerEvents_Event
	{
		/// <summary>
		/// Each stub here implements the ITetCalibManager method of the same name and signature,
		/// and the call reaches the component through that interface.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)][MethodImpl(MethodImplOptions.InternalCall)]public virtual extern TetPointDArray GetCalibPoints();
		[return: MarshalAs(UnmanagedType.Interface)][MethodImpl(MethodImplOptions.InternalCall)]public virtual extern TetPointDArray GetIdealCalibPoints();
		[return: MarshalAs(UnmanagedType.Interface)][MethodImpl(MethodImplOptions.InternalCall)]public virtual extern TetPointDArray GetRecalibPoints();
		[MethodImpl(MethodImplOptions.InternalCall)]public virtual extern void SetRecalibPoints([In, MarshalAs(UnmanagedType.Interface)]TetPointDArray pPoints);
		/// <summary>
		/// The count is passed to the component as a plain int; nothing in this class checks it.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]public virtual extern void SetNumRecalibPoints([In]int NumPoints);
		[MethodImpl(MethodImplOptions.InternalCall)]public virtual extern void SetDefaultRecalibPoints();
		[return: MarshalAs(UnmanagedType.Interface)][MethodImpl(MethodImplOptions.InternalCall)]public virtual extern TetPointDArray GetRemovePoints();
		[MethodImpl(MethodImplOptions.InternalCall)]public virtual extern void SetRemovePoints([In, MarshalAs(UnmanagedType.Interface)]TetPointDArray pPoints);
		[MethodImpl(MethodImplOptions.InternalCall)]public virtual extern void SetDefaultRemovePoints();
		[return: MarshalAs(UnmanagedType.Interface)][MethodImpl(MethodImplOptions.InternalCall)]public virtual extern TetPointDArray GetAnimationPoints([In]ref TetPointD pPoint0, [In]ref TetPointD pPoint1, [In]double meanNumPixelsPerStep);
		[MethodImpl(MethodImplOptions.InternalCall)]public virtual extern void Connect([In, MarshalAs(UnmanagedType.BStr)]string bstrServerAddress, [In]int portNumber);
		[MethodImpl(MethodImplOptions.InternalCall)]public virtual extern void Disconnect();
		[MethodImpl(MethodImplOptions.InternalCall)]public virtual extern void RemoveCalibrationPoints();
		/// <summary>
		/// The two bool flags have no MarshalAs, so COM interop marshals each one as a
		/// VARIANT_BOOL.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]public virtual extern void BeginCalibrationProcess([In]TetCalibType type, [In]bool randomizePointOrder, [In]bool recomputeForEachPoint);
		[MethodImpl(MethodImplOptions.InternalCall)]public virtual extern void ProcessPoint();
		[MethodImpl(MethodImplOptions.InternalCall)]public virtual extern TetPointD GetCalibrationProcessPoint();
		[MethodImpl(MethodImplOptions.InternalCall)]public virtual extern void InterruptCalibrationProcess();
		[MethodImpl(MethodImplOptions.InternalCall)]public virtual extern void LoadCalibrationFromFile([In, MarshalAs(UnmanagedType.BStr)]string bstrFilePath);
		[MethodImpl(MethodImplOptions.InternalCall)]public virtual extern void SaveCalibrationToFile([In, MarshalAs(UnmanagedType.BStr)]string bstrFilePath, [In]bool saveManagerFile);
		[return: MarshalAs(UnmanagedType.BStr)][MethodImpl(MethodImplOptions.InternalCall)]public virtual extern string GetManagerFilePath([In, MarshalAs(UnmanagedType.BStr)]string bstrCalibrationFilePath);
		/// <summary>
		/// The FSource flag marks these eight _ITetClientEvents methods as event-source members;
		/// each gaze record goes by reference and is read-only because of [In].
		/// </summary>
		[TypeLibFunc(TypeLibFuncFlags.FSource)][MethodImpl(MethodImplOptions.InternalCall)]public virtual extern void OnGazeData([In]ref TetGazeData gazeData);
		[TypeLibFunc(TypeLibFuncFlags.FSource)][MethodImpl(MethodImplOptions.InternalCall)]public virtual extern void OnCalibrationGazeData([In]ref TetGazeData gazeData);
		[TypeLibFunc(TypeLibFuncFlags.FSource)][MethodImpl(MethodImplOptions.InternalCall)]public virtual extern void OnPostGazeData([In]ref TetGazeData gazeData);
		[TypeLibFunc(TypeLibFuncFlags.FSource)][MethodImpl(MethodImplOptions.InternalCall)]public virtual extern void OnPostCalibrationGazeData([In]ref TetGazeData gazeData);
		[TypeLibFunc(TypeLibFuncFlags.FSource)][MethodImpl(MethodImplOptions.InternalCall)]public virtual extern void OnTrackingStarted();
		/// <summary>
		/// UnmanagedType.Error passes hr as a raw HRESULT, so a failure code arrives as a number
		/// and is not turned into an exception.
		/// </summary>
		[TypeLibFunc(TypeLibFuncFlags.FSource)][MethodImpl(MethodImplOptions.InternalCall)]public virtual extern void OnTrackingStopped([In, MarshalAs(UnmanagedType.Error)]int hr);
		[TypeLibFunc(TypeLibFuncFlags.FSource)][MethodImpl(MethodImplOptions.InternalCall)]public virtual extern void OnAddCalibrationPointStarted();
		[TypeLibFunc(TypeLibFuncFlags.FSource)][MethodImpl(MethodImplOptions.InternalCall)]public virtual extern void OnAddCalibrationPointEnded([In, MarshalAs(UnmanagedType.Error)]int hr);
		/// <summary>
		/// These six pairs belong to DTetCalibManagerEvents_Event, in DispId order 1 to 6; a
		/// delegate subscribed here is held by that interface's provider until it is removed or the
		/// provider is disposed.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]public virtual extern void add_OnPointProcessed(DTetCalibManagerEvents_OnPointProcessedEventHandler handler);
		[MethodImpl(MethodImplOptions.InternalCall)]public virtual extern void remove_OnPointProcessed(DTetCalibManagerEvents_OnPointProcessedEventHandler handler);
		[MethodImpl(MethodImplOptions.InternalCall)]public virtual extern void add_OnCalibrationProcessEnded(DTetCalibManagerEvents_OnCalibrationProcessEndedEventHandler handler);
		[MethodImpl(MethodImplOptions.InternalCall)]public virtual extern void remove_OnCalibrationProcessEnded(DTetCalibManagerEvents_OnCalibrationProcessEndedEventHandler handler);
		[MethodImpl(MethodImplOptions.InternalCall)]public virtual extern void add_OnCalibrationSet(DTetCalibManagerEvents_OnCalibrationSetEventHandler handler);
		[MethodImpl(MethodImplOptions.InternalCall)]public virtual extern void remove_OnCalibrationSet(DTetCalibManagerEvents_OnCalibrationSetEventHandler handler);
		[MethodImpl(MethodImplOptions.InternalCall)]public virtual extern void add_OnCalibPointsChanged(DTetCalibManagerEvents_OnCalibPointsChangedEventHandler handler);
		[MethodImpl(MethodImplOptions.InternalCall)]public virtual extern void remove_OnCalibPointsChanged(DTetCalibManagerEvents_OnCalibPointsChangedEventHandler handler);
		[MethodImpl(MethodImplOptions.InternalCall)]public virtual extern void add_OnRecalibPointsChanged(DTetCalibManagerEvents_OnRecalibPointsChangedEventHandler handler);
		[MethodImpl(MethodImplOptions.InternalCall)]public virtual extern void remove_OnRecalibPointsChanged(DTetCalibManagerEvents_OnRecalibPointsChangedEventHandler handler);
		[MethodImpl(MethodImplOptions.InternalCall)]public virtual extern void add_OnRemovePointsChanged(DTetCalibManagerEvents_OnRemovePointsChangedEventHandler handler);
		[MethodImpl(MethodImplOptions.InternalCall)]public virtual extern void remove_OnRemovePointsChanged(DTetCalibManagerEvents_OnRemovePointsChangedEventHandler handler);
		/// <summary>
		/// Overloads for the _I-prefixed event interface; only the delegate type tells them apart
		/// from the ones above, so the handler's type decides which provider and connection point
		/// the subscription goes to.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]public virtual extern void add_OnPointProcessed(_ITetCalibManagerEvents_OnPointProcessedEventHandler handler);
		[MethodImpl(MethodImplOptions.InternalCall)]public virtual extern void remove_OnPointProcessed(_ITetCalibManagerEvents_OnPointProcessedEventHandler handler);
		[MethodImpl(MethodImplOptions.InternalCall)]public virtual extern void add_OnCalibrationProcessEnded(_ITetCalibManagerEvents_OnCalibrationProcessEndedEventHandler handler);
		[MethodImpl(MethodImplOptions.InternalCall)]public virtual extern void remove_OnCalibrationProcessEnded(_ITetCalibManagerEvents_OnCalibrationProcessEndedEventHandler handler);
		[MethodImpl(MethodImplOptions.InternalCall)]public virtual extern void add_OnCalibrationSet(_ITetCalibManagerEvents_OnCalibrationSetEventHandler handler);
		[MethodImpl(MethodImplOptions.InternalCall)]public virtual extern void remove_OnCalibrationSet(_ITetCalibManagerEvents_OnCalibrationSetEventHandler handler);
		[MethodImpl(MethodImplOptions.InternalCall)]public virtual extern void add_OnCalibPointsChanged(_ITetCalibManagerEvents_OnCalibPointsChangedEventHandler handler);
		[MethodImpl(MethodImplOptions.InternalCall)]public virtual extern void remove_OnCalibPointsChanged(_ITetCalibManagerEvents_OnCalibPointsChangedEventHandler handler);
		[MethodImpl(MethodImplOptions.InternalCall)]public virtual extern void add_OnRecalibPointsChanged(_ITetCalibManagerEvents_OnRecalibPointsChangedEventHandler handler);
		[MethodImpl(MethodImplOptions.InternalCall)]public virtual extern void remove_OnRecalibPointsChanged(_ITetCalibManagerEvents_OnRecalibPointsChangedEventHandler handler);
		[MethodImpl(MethodImplOptions.InternalCall)]public virtual extern void add_OnRemovePointsChanged(_ITetCalibManagerEvents_OnRemovePointsChangedEventHandler handler);
		[MethodImpl(MethodImplOptions.InternalCall)]public virtual extern void remove_OnRemovePointsChanged(_ITetCalibManagerEvents_OnRemovePointsChangedEventHandler handler);
	}
}
