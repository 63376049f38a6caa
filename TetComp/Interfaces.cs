/*
 * Declares the native record layouts and the vtable interfaces through which managed code calls
 * the tracker's COM components. The two structs are sequential with 4-byte packing so they match
 * native memory field for field. The IUnknown-based interfaces list their methods in vtable slot
 * order, so each call is made by position rather than by name. None uses PreserveSig, so a failing
 * HRESULT from any method surfaces as an exception.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace TetComp
{
	/// <summary>
	/// Four 32-bit unsigned fields, 16 bytes with no padding; ITetClient3.GetPPUInfo returns it by
	/// value.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=4)]public struct PPUInfo
	{
		public uint version;
		public uint isEnabled;
		public uint realmId;
		public uint isAuthorized;
	}
	/// <summary>
	/// Ten 4-byte fields, 40 bytes with no padding under Pack=4: the true point's X and Y, then for
	/// each eye a mapped X and Y, an int validity and a float quality. Reordering the fields would
	/// misread native data.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=4)]public struct TetCalibAnalyzeData
	{
		public float truePointX;
		public float truePointY;
		public float leftMapX;
		public float leftMapY;
		public int leftValidity;
		public float leftQuality;
		public float rightMapX;
		public float rightMapY;
		public int rightValidity;
		public float rightQuality;
	}
	[ComImport, Guid("D946B537-983D-403D-A34F-C0F8EC576D5E"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]public interface ITetCalibManager
	{
		[return: MarshalAs(UnmanagedType.Interface)]TetPointDArray GetCalibPoints();
		[return: MarshalAs(UnmanagedType.Interface)]TetPointDArray GetIdealCalibPoints();
		[return: MarshalAs(UnmanagedType.Interface)]TetPointDArray GetRecalibPoints();
		void SetRecalibPoints([In, MarshalAs(UnmanagedType.Interface)]TetPointDArray pPoints);
		void SetNumRecalibPoints([In]int NumPoints);
		void SetDefaultRecalibPoints();
		[return: MarshalAs(UnmanagedType.Interface)]TetPointDArray GetRemovePoints();
		void SetRemovePoints([In, MarshalAs(UnmanagedType.Interface)]TetPointDArray pPoints);
		void SetDefaultRemovePoints();
		/// <summary>
		/// Both end points go by reference as pointers the component only reads, and the point list
		/// comes back as an interface.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]TetPointDArray GetAnimationPoints([In]ref TetPointD pPoint0, [In]ref TetPointD pPoint1, [In]double meanNumPixelsPerStep);
		void Connect([In, MarshalAs(UnmanagedType.BStr)]string bstrServerAddress, [In]int portNumber);
		void Disconnect();
		void RemoveCalibrationPoints();
		void BeginCalibrationProcess([In]TetCalibType type, [In]bool randomizePointOrder, [In]bool recomputeForEachPoint);
		void ProcessPoint();
		/// <summary>
		/// Returned by value as a TetPointD struct, unlike the point lists above, which come back
		/// as TetPointDArray interfaces.
		/// </summary>
		TetPointD GetCalibrationProcessPoint();
		void InterruptCalibrationProcess();
		void LoadCalibrationFromFile([In, MarshalAs(UnmanagedType.BStr)]string bstrFilePath);
		void SaveCalibrationToFile([In, MarshalAs(UnmanagedType.BStr)]string bstrFilePath, [In]bool saveManagerFile);
		/// <summary>
		/// Both the argument and the result are BSTRs; the marshaler converts the result to a
		/// managed string and frees the native one.
		/// </summary>
		[return: MarshalAs(UnmanagedType.BStr)]string GetManagerFilePath([In, MarshalAs(UnmanagedType.BStr)]string bstrCalibrationFilePath);
	}
	[ComImport, Guid("6785373F-85C6-4B77-94D4-B4681049A40F"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]public interface ITetCalibPlot
	{
		void Connect([In, MarshalAs(UnmanagedType.BStr)]string bstrServerAddress, [In]int portNumber);
		void Disconnect();
		void SetData([In, MarshalAs(UnmanagedType.BStr)]string bstrFilePath);
		void UpdateData();
		void ClearData();
	}
	[ComImport, Guid("E8CB589B-507C-4F1A-A83D-EE99DBA23EF7"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]public interface ITetCalibProc
	{
		void Connect([In, MarshalAs(UnmanagedType.BStr)]string bstrServerAddress, [In]int portNumber);
		void Disconnect();
		void StartCalibration([In]TetCalibType calibType, [In]bool randomizePointOrder);
		void ContinueCalibration();
		void InterruptCalibration();
	}
	/// <summary>
	/// ITetClient, ITetClient2 and ITetClient3 each have their own IID. Casting a client object to
	/// one of them performs a separate QueryInterface and throws InvalidCastException if the object
	/// does not support it.
	/// </summary>
	[ComImport, Guid("0F69E078-4967-4BCF-B08B-7DC13C7DDCC5"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]public interface ITetClient
	{
		void Connect([In, MarshalAs(UnmanagedType.BStr)]string bstrServerAddress, [In]int portNumber, [In]TetSynchronizationMode syncMode);
		void Disconnect();
		void StartTracking();
		void StopTracking();
		void LoadCalibrationFromFile([In, MarshalAs(UnmanagedType.BStr)]string bstrFile);
		void SaveCalibrationToFile([In, MarshalAs(UnmanagedType.BStr)]string bstrFile);
		[return: MarshalAs(UnmanagedType.Interface)]TetCalibAnalyzeDataArray GetCalibrationResult([In, MarshalAs(UnmanagedType.BStr)]string bstrFile);
		void AddCalibrationPoint([In]float x, [In]float y, [In]int numGoodSamples, [In]bool block);
		void CalculateAndSetCalibration();
		void ClearCalibration();
		void RemoveCalibrationPoints([In]TetEye eye, [In]float x, [In]float y, [In]float radius);
		void InterruptAddCalibrationPoint();
		int GetNumPendingPostGazeData();
		/// <summary>
		/// Both serial numbers come back through out BSTR parameters, converted to managed strings
		/// by the marshaler.
		/// </summary>
		void GetSerialNumber([MarshalAs(UnmanagedType.BStr)]out string pSerialDiodeController, [MarshalAs(UnmanagedType.BStr)]out string pSerialCamera);
		void PerformSystemCheck();
		TetTimeStamp GetTimeStamp();
	}
	[ComImport, Guid("E6587EAE-1F82-48E5-A6B1-861D26E05939"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]public interface ITetClient2
	{
		/// <summary>
		/// The extension structure is marshalled both ways, so changes the component makes reach
		/// the caller's variable.
		/// </summary>
		void EnableProtocolExtensions([In, Out]ref TetProtocolExtension pExtensions);
	}
	[ComImport, Guid("848517E5-D41C-4205-945E-E6AC7C0B56C8"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]public interface ITetClient3
	{
		void Authorize([In]uint realm, [In, MarshalAs(UnmanagedType.BStr)]string key);
		PPUInfo GetPPUInfo();
		uint GetLastUnauthorizedRealm();
	}
	/// <summary>
	/// This interface has no InterfaceType attribute, so it is treated as dual and carries DispIds,
	/// which lets it also be called through IDispatch by those numbers.
	/// </summary>
	[ComImport, Guid("914ADD26-B6E2-4B53-829C-D28D1D53D5EB"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]public interface ITetGazeDataHolder
	{
		[DispId(0x1)]void SetGazeData([In]ref TetGazeData pGazeData);
		[DispId(0x2)]TetGazeData GetGazeData();
	}
	[ComImport, Guid("7A2376CC-72A2-4728-807F-2FC20A6DE8E0"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]public interface ITetPointDArray
	{
		void Add([In]TetPointD point);
		void Remove([In]TetPointD point);
		void Clear();
		TetPointD GetAt([In]int index);
		void AddArray([In, MarshalAs(UnmanagedType.Interface)]TetPointDArray pArray);
	}
	[ComImport, Guid("42646D3D-9925-4759-8E27-DC6A5B3E24EF"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]public interface ITetServiceBrowser
	{
		void Start();
		void Stop();
	}
	[ComImport, Guid("B8D956BD-DDF3-4DF3-99BC-2DEBD22D1E1E"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]public interface ITetTimeUtilities
	{
		TetTimeStamp ElapsedTime([In]ref TetTimeStamp pStart, [In]ref TetTimeStamp pStop);
		TetTimeStamp AddTime([In]ref TetTimeStamp pTime1, [In]ref TetTimeStamp pTime2);
		TetTimeStamp AverageTime([In]ref TetTimeStamp pTime1, [In]ref TetTimeStamp pTime2);
		int Compare([In]ref TetTimeStamp pTime1, [In]ref TetTimeStamp pTime2);
		TetTime GetCurrentTime();
	}
	[ComImport, Guid("567F2C42-2BEC-4504-B2BE-1710B0D87B9A"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]public interface ITetTrackStatus
	{
		void Connect([In, MarshalAs(UnmanagedType.BStr)]string bstrServerAddress, [In]int portNumber);
		void Disconnect();
		void Start();
		void Stop();
	}
}
