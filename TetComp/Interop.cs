/*
 * Declares the managed COM interop surface of the TetComp type library. It holds coclass wrappers
 * whose extern InternalCall members the runtime forwards to COM objects created from each class's
 * GUID, together with the enums, structs and HRESULT codes those calls exchange. Classes with a
 * Connect method take a server address and port, and TetConstants supplies 4455 as the default
 * port. Results come back through events, attached either with explicit add_/remove_ methods or
 * with event accessors. Every struct uses sequential layout with explicit packing, so its field
 * order and types must match the native definition byte for byte.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace TetComp
{
    /// <summary>
    /// Wraps the COM coclass with this GUID. With ClassInterfaceType.None no class interface is
    /// generated, so members are reached through the listed interfaces. The ComSourceInterfaces
    /// string names two event source interfaces, separated by NUL characters and ended by a double
    /// NUL. That is why the event below appears twice, once per handler delegate type.
    /// </summary>
    [ComImport, Guid("A383E329-EF7F-4BBF-AFE4-D1C9C1AB98A9"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("TetComp.DTetCalibPlotEvents\0TetComp._ITetCalibPlotEvents\0\0")]
    public class TetCalibPlotClass : IDispTetCalibPlot, TetCalibPlot, DTetCalibPlotEvents_Event, ITetCalibPlot, _ITetCalibPlotEvents_Event
    {
        /// <summary>
        /// The address is marshaled as a BSTR. To use the default port, pass
        /// (int)TetConstants.TetConstants_DefaultServerPort, which is 4455.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Connect([MarshalAs(UnmanagedType.BStr), In] string bstrServerAddress, [In] int portNumber);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Disconnect();

        /// <summary>
        /// The data source is given by a BSTR file path. UpdateData and ClearData take no
        /// arguments, so they act on whatever state the COM object already holds.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetData([MarshalAs(UnmanagedType.BStr), In] string bstrFilePath);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void UpdateData();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ClearData();

        /// <summary>
        /// Explicit add_/remove_ pairs take the place of event accessors. The two
        /// OnSelectedPointsChanged overloads differ only in delegate type, one for each source
        /// interface, and a handler must be removed through the same overload it was added with.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void add_OnSelectedPointsChanged(DTetCalibPlotEvents_OnSelectedPointsChangedEventHandler handler);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void remove_OnSelectedPointsChanged(DTetCalibPlotEvents_OnSelectedPointsChangedEventHandler handler);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void add_OnSelectedPointsChanged(_ITetCalibPlotEvents_OnSelectedPointsChangedEventHandler handler);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void remove_OnSelectedPointsChanged(_ITetCalibPlotEvents_OnSelectedPointsChangedEventHandler handler);
    }
    /// <summary>
    /// Members are numbered from 1: Large=1, Medium=2, Small=3. Zero is not a named member, yet
    /// default(TetCalibPointSize) holds it.
    /// </summary>
    public enum TetCalibPointSize
    {
        TetCalibPointSize_Large = 1,
        TetCalibPointSize_Medium,
        TetCalibPointSize_Small
    }
    /// <summary>
    /// Implicit increments number the members 1 to 5 from Fast to Slow: MediumFast=2, Medium=3,
    /// MediumSlow=4, Slow=5.
    /// </summary>
    public enum TetCalibPointSpeed
    {
        TetCalibPointSpeed_Fast = 1,
        TetCalibPointSpeed_MediumFast,
        TetCalibPointSpeed_Medium,
        TetCalibPointSpeed_MediumSlow,
        TetCalibPointSpeed_Slow
    }
    /// <summary>
    /// Follows the same wrapper pattern as TetCalibPlotClass, with DTetCalibProcEvents and
    /// _ITetCalibProcEvents as event sources. It also lists _ITetCalibManagerEvents among its
    /// implemented interfaces.
    /// </summary>
    [ComImport, Guid("B3B6EAAB-1F7D-4045-9419-103434AF15C0"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), ComSourceInterfaces("TetComp.DTetCalibProcEvents\0TetComp._ITetCalibProcEvents\0\0")]
    public class TetCalibProcClass : ITetCalibProc, TetCalibProc, DTetCalibProcEvents_Event, _ITetCalibManagerEvents, _ITetCalibProcEvents_Event
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Connect([MarshalAs(UnmanagedType.BStr), In] string bstrServerAddress, [In] int portNumber);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Disconnect();

        /// <summary>
        /// calibType chooses TetCalibType_Calib (1) or TetCalibType_Recalib (2).
        /// randomizePointOrder is a plain flag passed by value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void StartCalibration([In] TetCalibType calibType, [In] bool randomizePointOrder);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ContinueCalibration();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void InterruptCalibration();

        /// <summary>
        /// Members flagged FSource are callable methods, not .NET events. hr is marshaled as an
        /// HRESULT, so it can be cast to TetHResults and compared with ITF_S_OK (0) or codes such
        /// as ITF_E_CALIBPROC_CALIBRES_INTERRUPTED.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FSource)]
        public virtual extern void OnPointProcessed([MarshalAs(UnmanagedType.Error), In] int hr);

        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FSource)]
        public virtual extern void OnCalibrationProcessEnded([MarshalAs(UnmanagedType.Error), In] int hr);

        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FSource)]
        public virtual extern void OnCalibrationSet();

        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FSource)]
        public virtual extern void OnCalibPointsChanged();

        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FSource)]
        public virtual extern void OnRecalibPointsChanged();

        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FSource)]
        public virtual extern void OnRemovePointsChanged();

        /// <summary>
        /// OnCalibrationEnd and OnKeyDown each get two add/remove pairs, one per source interface.
        /// Detaching a handler needs the same delegate type that was used to attach it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void add_OnCalibrationEnd(DTetCalibProcEvents_OnCalibrationEndEventHandler handler);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void remove_OnCalibrationEnd(DTetCalibProcEvents_OnCalibrationEndEventHandler handler);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void add_OnKeyDown(DTetCalibProcEvents_OnKeyDownEventHandler handler);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void remove_OnKeyDown(DTetCalibProcEvents_OnKeyDownEventHandler handler);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void add_OnCalibrationEnd(_ITetCalibProcEvents_OnCalibrationEndEventHandler handler);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void remove_OnCalibrationEnd(_ITetCalibProcEvents_OnCalibrationEndEventHandler handler);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void add_OnKeyDown(_ITetCalibProcEvents_OnKeyDownEventHandler handler);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void remove_OnKeyDown(_ITetCalibProcEvents_OnKeyDownEventHandler handler);
    }
    /// <summary>
    /// Calib is 1 and Recalib is 2; these values feed the first argument of StartCalibration.
    /// </summary>
    public enum TetCalibType
    {
        TetCalibType_Calib = 1,
        TetCalibType_Recalib
    }
    [ComImport, Guid("1AAE4930-21AA-4AD5-B282-F9F94DA89592"), TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FAggregatable), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("TetComp.DTetClientEvents\0TetComp._ITetClientEvents\0\0")]
    public partial class TetClientClass : ITetClient, TetClient, DTetClientEvents_Event, ITetClient2, ITetClient3, _ITetClientEvents_Event
    {
        /// <summary>
        /// Unlike the two-argument Connect on the other classes, this one also takes a
        /// TetSynchronizationMode. The type library flags on this coclass add FAggregatable to
        /// FCanCreate, so it allows COM aggregation as well as plain creation.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Connect([MarshalAs(UnmanagedType.BStr), In] string bstrServerAddress, [In] int portNumber, [In] TetSynchronizationMode syncMode);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Disconnect();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void StartTracking();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void StopTracking();

        /// <summary>
        /// The file path goes as a BSTR, as it does for SaveCalibrationToFile and
        /// GetCalibrationResult.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void LoadCalibrationFromFile([MarshalAs(UnmanagedType.BStr), In] string bstrFile);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SaveCalibrationToFile([MarshalAs(UnmanagedType.BStr), In] string bstrFile);

        /// <summary>
        /// The return value is marshaled as a COM interface pointer and surfaces as a
        /// TetCalibAnalyzeDataArray reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TetCalibAnalyzeDataArray GetCalibrationResult([MarshalAs(UnmanagedType.BStr), In] string bstrFile);

        /// <summary>
        /// Takes a point as two floats, plus an int sample count and a bool block flag, all passed
        /// by value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AddCalibrationPoint([In] float x, [In] float y, [In] int numGoodSamples, [In] bool block);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CalculateAndSetCalibration();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ClearCalibration();

        /// <summary>
        /// Takes a TetEye selector (Left=1, Right=2, Both=3) along with x, y and radius floats.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RemoveCalibrationPoints([In] TetEye eye, [In] float x, [In] float y, [In] float radius);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void InterruptAddCalibrationPoint();

        /// <summary>
        /// Returns a plain int count, with no out parameters.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetNumPendingPostGazeData();

        /// <summary>
        /// Both outputs are BSTR out parameters. The marshaler turns each into a managed string and
        /// frees the native BSTR, so callers receive ordinary strings.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetSerialNumber([MarshalAs(UnmanagedType.BStr)] out string pSerialDiodeController, [MarshalAs(UnmanagedType.BStr)] out string pSerialCamera);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PerformSystemCheck();

        /// <summary>
        /// Returns a TetTimeStamp by value, in the same second/microsecond form that the
        /// TetTimeUtilitiesClass methods accept.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern TetTimeStamp GetTimeStamp();

        /// <summary>
        /// Because the argument is [In, Out] by reference, the caller's variable is sent in and may
        /// be overwritten on return. Flags combine with bitwise OR; for example PowerState |
        /// Logging = 1 | 8 = 9.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void EnableProtocolExtensions([In, Out] ref TetProtocolExtension pExtensions);

        /// <summary>
        /// realm is a uint, the same type GetLastUnauthorizedRealm returns, and key is sent as a
        /// BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Authorize([In] uint realm, [MarshalAs(UnmanagedType.BStr), In] string key);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern PPUInfo GetPPUInfo();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern uint GetLastUnauthorizedRealm();

        /// <summary>
        /// The events here use the event keyword instead of explicit add_/remove_ methods. The
        /// [method:] target applies InternalCall to the generated add and remove accessors, and
        /// each event uses a DTetClientEvents delegate type.
        /// </summary>
        [method: MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern event DTetClientEvents_OnGazeDataEventHandler OnGazeData;

        [method: MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern event DTetClientEvents_OnCalibrationGazeDataEventHandler OnCalibrationGazeData;

        [method: MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern event DTetClientEvents_OnPostGazeDataEventHandler OnPostGazeData;

        [method: MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern event DTetClientEvents_OnPostCalibrationGazeDataEventHandler OnPostCalibrationGazeData;

        [method: MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern event DTetClientEvents_OnTrackingStartedEventHandler OnTrackingStarted;

        [method: MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern event DTetClientEvents_OnTrackingStoppedEventHandler OnTrackingStopped;

        [method: MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern event DTetClientEvents_OnAddCalibrationPointStartedEventHandler OnAddCalibrationPointStarted;

        [method: MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern event DTetClientEvents_OnAddCalibrationPointEndedEventHandler OnAddCalibrationPointEnded;
    }

    /// <summary>
    /// TetConstants_DefaultServerPort is 4455. Cast it to int before passing it as portNumber to
    /// the Connect methods.
    /// </summary>
    public enum TetConstants
    {
        TetConstants_DefaultServerPort = 4455
    }

    /// <summary>
    /// Implicit increments give Left=1, Right=2, Both=3.
    /// </summary>
    public enum TetEye
    {
        TetEye_Left = 1,
        TetEye_Right,
        TetEye_Both
    }
    /// <summary>
    /// Sixteen 4-byte fields with Pack = 4 make a 64-byte struct with no padding. A left-eye block
    /// (gaze x/y, camera x/y, pupil diameter, distance, validity) is repeated for the right eye,
    /// and the order is positional.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4), Guid("B1BB2060-E8D7-4ED4-A7B2-BDC70A53E1F7")]
    public struct TetGazeData
    {
        /// <summary>
        /// The timestamp is split into whole seconds and microseconds, the same split TetTimeStamp
        /// uses.
        /// </summary>
        public int timestamp_sec;
        public int timestamp_microsec;
        public float x_gazepos_lefteye;
        public float y_gazepos_lefteye;
        public float x_camerapos_lefteye;
        public float y_camerapos_lefteye;
        public float diameter_pupil_lefteye;
        public float distance_lefteye;
        /// <summary>
        /// Validity is an int and sits between the two eye blocks. Moving it would shift every
        /// right-eye field by 4 bytes.
        /// </summary>
        public int validity_lefteye;
        public float x_gazepos_righteye;
        public float y_gazepos_righteye;
        public float x_camerapos_righteye;
        public float y_camerapos_righteye;
        public float diameter_pupil_righteye;
        public float distance_righteye;
        public int validity_righteye;
    }
    /// <summary>
    /// The values 2 and 4 are distinct single bits rather than a 1-based sequence like the other
    /// enums.
    /// </summary>
    public enum TetGazeDataDelivery
    {
        TetGazeDataDelivery_RealTime = 2,
        TetGazeDataDelivery_Post = 4
    }
    /// <summary>
    /// DispId 1 and 2 fix the dispatch IDs that late-bound callers use. SetGazeData takes the
    /// struct by [In] reference, so the struct is sent to the object but not copied back.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("18CEA228-06D6-46B1-BC1D-900050C60D63")]
    public class TetGazeDataHolderClass : ITetGazeDataHolder, TetGazeDataHolder
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        public virtual extern void SetGazeData([In] ref TetGazeData pGazeData);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        public virtual extern TetGazeData GetGazeData();
    }
    /// <summary>
    /// These are HRESULT values. ITF_S_OK is 0, and ITF_E_FAIL (-2147467259) is 0x80004005, the
    /// standard E_FAIL. The rest lie in FACILITY_ITF, where -2147220991 is 0x80040201. The blocks
    /// start at: TET 0x80040201, CLIENT 0x80040280, TRACKSTATUS 0x80040380, CALIBPROC 0x80040400,
    /// CALIBPLOT 0x80040480, CALIBMANAGER 0x80040500.
    /// </summary>
    public enum TetHResults
    {
        ITF_S_OK = 0,
        ITF_E_FAIL = -2147467259,
        ITF_E_TET_SERVERISNOTCONNECTED = -2147220991,
        ITF_E_TET_SERVERCOMMUNICATION = -2147220990,
        ITF_E_TET_FILEOPEN = -2147220989,
        ITF_E_TET_FILEREAD = -2147220988,
        ITF_E_TET_INTERNAL = -2147220987,
        ITF_E_TET_MEMORY = -2147220986,
        ITF_E_TET_CAMERA = -2147220985,
        ITF_E_TET_DIODE = -2147220984,
        ITF_E_TET_LOCKEDSYSTEM = -2147220983,
        ITF_E_TET_CALIBINCOMPATIBLEDATAFORMAT = -2147220982,
        ITF_E_TET_CALIBINSUFFICIENTDATA = -2147220981,
        ITF_E_TET_CALIBNODATASET = -2147220980,
        ITF_E_TET_INVALIDSTATE = -2147220979,
        ITF_E_TET_INCOMPATIBLESERVERVERSION = -2147220978,
        ITF_E_TET_UNKNOWNORINVALIDPARAMETER = -2147220977,
        ITF_E_TET_PROBINGHARDWARE = -2147220976,
        ITF_E_TET_NOPRODUCTCONNECTED = -2147220975,
        ITF_E_TET_MISSINGFIREWIRE = -2147220974,
        ITF_E_TET_MISSINGUSBORSERIAL = -2147220973,
        ITF_E_TET_CONFIGKEYNOTPRESENT = -2147220972,
        ITF_E_TET_CONFIGKEYREADONLY = -2147220971,
        ITF_E_TET_NOSUCHLOGGINGCHANNEL = -2147220970,
        ITF_E_TET_CANNOTGETTLS = -2147220969,
        ITF_E_TET_MISSINGPROTOCOLEXTENSIONS = -2147220968,
        ITF_E_TET_NOTSUPPORTED = -2147220967,
        ITF_E_TET_PROTOCOLEXTENSIONNOTSUPPORTED = -2147220966,
        ITF_E_TET_UNAUTHORIZED = -2147220965,
        ITF_E_TET_CALIBABORTED = -2147220964,
        ITF_E_TET_UNKNOWNAUTHREALM = -2147220963,
        ITF_E_TET_UNKNOWNAUTHALGORITHM = -2147220962,
        ITF_E_TET_UNKNOWNEXPERIMENT = -2147220961,
        ITF_E_TET_MISSINGDNSSDDLL = -2147220960,
        ITF_E_CLIENT_CONNECTED = -2147220864,
        ITF_E_CLIENT_NOTCONNECTED = -2147220863,
        ITF_E_CLIENT_STOPTRACKING = -2147220862,
        ITF_E_CLIENT_FATALINTERNALERROR = -2147220861,
        ITF_E_CLIENT_INTERNALTIMEOUT = -2147220860,
        ITF_E_CLIENT_ASYNCSTATE = -2147220859,
        ITF_E_CLIENT_TTIMENOTSUPPORTED = -2147220858,
        ITF_E_CLIENT_TRACKING = -2147220857,
        ITF_E_CLIENT_NOTTRACKING = -2147220856,
        ITF_E_TRACKSTATUS_INVALIDPARAMETER = -2147220608,
        ITF_E_TRACKSTATUS_FATALINTERNALERROR = -2147220607,
        ITF_E_CALIBPROC_ISCALIBRATING = -2147220480,
        ITF_E_CALIBPROC_ISNOTCALIBRATING = -2147220479,
        ITF_E_CALIBPROC_MONITORNOTFOUND = -2147220478,
        ITF_E_CALIBPROC_WINDOWVISIBLE = -2147220477,
        ITF_E_CALIBPROC_WINDOWNOTVISIBLE = -2147220476,
        ITF_E_CALIBPROC_INVALIDPARAMETER = -2147220475,
        ITF_E_CALIBPROC_INVALIDOPERATION = -2147220474,
        ITF_E_CALIBPROC_FATALINTERNALERROR = -2147220473,
        ITF_E_CALIBPROC_CALIBRES_FAILED = -2147220472,
        ITF_E_CALIBPROC_CALIBRES_INTERRUPTED = -2147220471,
        ITF_E_CALIBPLOT_MANAGERNOTSET = -2147220352,
        ITF_E_CALIBPLOT_INVALIDPARAMETER = -2147220351,
        ITF_E_CALIBPLOT_FATALINTERNALERROR = -2147220350,
        ITF_E_CALIBMANAGER_CALIBNOTINIT = -2147220224,
        ITF_E_CALIBMANAGER_INVALIDPARAMETER = -2147220223,
        ITF_E_CALIBMANAGER_FATALINTERNALERROR = -2147220222
    }
    /// <summary>
    /// The underlying values are 1, 2 and 3, not the counts 2, 5 and 9. Casting a point count to
    /// this enum gives the wrong member, so use the named member instead.
    /// </summary>
    public enum TetNumCalibPoints
    {
        TetNumCalibPoints_2 = 1,
        TetNumCalibPoints_5,
        TetNumCalibPoints_9
    }
    /// <summary>
    /// Two doubles with Pack = 8 make 16 bytes with no padding. The struct is passed by value to
    /// Add and Remove and returned by GetAt.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct TetPointD
    {
        public double x;
        public double y;
    }
    /// <summary>
    /// AddArray takes another TetPointDArray as a COM interface pointer. GetAt takes an int index
    /// and returns the point by value.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("94DE8B19-8BF7-4803-A4F4-A09E2FA97317")]
    public class TetPointDArrayClass : ITetPointDArray, TetPointDArray
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Add([In] TetPointD point);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Remove([In] TetPointD point);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Clear();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern TetPointD GetAt([In] int index);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AddArray([MarshalAs(UnmanagedType.Interface), In] TetPointDArray pArray);
    }

    /// <summary>
    /// Bit flags: each named extension is one power of two from 1 to 256, so they combine with OR.
    /// All is 65535, which sets the low 16 bits: the nine named bits plus seven unnamed ones.
    /// </summary>
    public enum TetProtocolExtension
    {
        TetProtocolExtension_None = 0,
        TetProtocolExtension_PowerState = 1,
        TetProtocolExtension_HotPlug = 2,
        TetProtocolExtension_Configuration = 4,
        TetProtocolExtension_Logging = 8,
        TetProtocolExtension_Experimental = 16,
        TetProtocolExtension_Authorize = 32,
        TetProtocolExtension_Naming = 64,
        TetProtocolExtension_FrameRate = 128,
        TetProtocolExtension_PayPerUse = 256,
        TetProtocolExtension_All = 65535
    }
    /// <summary>
    /// Four floats in left, top, right, bottom order make 16 bytes with Pack = 4.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct TetRectF
    {
        public float left;
        public float top;
        public float right;
        public float bottom;
    }
    /// <summary>
    /// There is a single event source, _ITetServiceBrowserEvents, so each of the three events has
    /// exactly one add/remove pair. Start and Stop take no arguments.
    /// </summary>
    [ComImport, Guid("81638D15-57F2-45A0-A1BF-8DBF0A86B47A"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("TetComp._ITetServiceBrowserEvents\0\0")]
    public class TetServiceBrowserClass : ITetServiceBrowser, TetServiceBrowser, _ITetServiceBrowserEvents_Event
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Start();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Stop();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void add_OnServiceAdded(_ITetServiceBrowserEvents_OnServiceAddedEventHandler handler);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void remove_OnServiceAdded(_ITetServiceBrowserEvents_OnServiceAddedEventHandler handler);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void add_OnServiceUpdated(_ITetServiceBrowserEvents_OnServiceUpdatedEventHandler handler);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void remove_OnServiceUpdated(_ITetServiceBrowserEvents_OnServiceUpdatedEventHandler handler);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void add_OnServiceRemoved(_ITetServiceBrowserEvents_OnServiceRemovedEventHandler handler);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void remove_OnServiceRemoved(_ITetServiceBrowserEvents_OnServiceRemovedEventHandler handler);
    }
    /// <summary>
    /// The BSTR fields marshal as pointers, so the native size depends on process bitness. port is
    /// the only value-type field, placed between hostname and model, and the order must match the
    /// native layout.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct TetServiceEntry
    {
        [MarshalAs(UnmanagedType.BStr)]
        public string hostname;
        public int port;
        [MarshalAs(UnmanagedType.BStr)]
        public string model;
        [MarshalAs(UnmanagedType.BStr)]
        public string name;
        [MarshalAs(UnmanagedType.BStr)]
        public string pid;
        [MarshalAs(UnmanagedType.BStr)]
        public string version;
        [MarshalAs(UnmanagedType.BStr)]
        public string servicename;
    }
    /// <summary>
    /// None=1, Server=2, Local=3. This is the syncMode argument of TetClientClass.Connect.
    /// </summary>
    public enum TetSynchronizationMode
    {
        TetSynchronizationMode_None = 1,
        TetSynchronizationMode_Server,
        TetSynchronizationMode_Local
    }
    /// <summary>
    /// Eight shorts with Pack = 2 make 16 bytes. dayofweek sits between month and day, and since
    /// layout is positional that order must be kept.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    public struct TetTime
    {
        public short year;
        public short month;
        public short dayofweek;
        public short day;
        public short hour;
        public short minute;
        public short second;
        public short milliseconds;
    }
    /// <summary>
    /// Two ints make 8 bytes with Pack = 4. GetTimeStamp returns this struct, and every
    /// TetTimeUtilitiesClass method takes it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct TetTimeStamp
    {
        public int second;
        public int microsecond;
    }
    /// <summary>
    /// Each TimeStamp argument is passed by [In] reference, so inputs go to the object without
    /// being copied back. Results come back by value, and Compare returns an int.
    /// </summary>
    [ComImport, Guid("1661E84F-5575-438E-B1B8-54E9F0B43ED9"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class TetTimeUtilitiesClass : ITetTimeUtilities, TetTimeUtilities
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern TetTimeStamp ElapsedTime([In] ref TetTimeStamp pStart, [In] ref TetTimeStamp pStop);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern TetTimeStamp AddTime([In] ref TetTimeStamp pTime1, [In] ref TetTimeStamp pTime2);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern TetTimeStamp AverageTime([In] ref TetTimeStamp pTime1, [In] ref TetTimeStamp pTime2);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int Compare([In] ref TetTimeStamp pTime1, [In] ref TetTimeStamp pTime2);

        /// <summary>
        /// Returns a calendar-style TetTime (year through milliseconds) rather than a TetTimeStamp.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern TetTime GetCurrentTime();
    }
    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), ComSourceInterfaces("TetComp.DTetTrackStatusEvents\0TetComp._ITetTrackStatusEvents\0\0"), Guid("1DF1EC1A-B98A-4CA7-AC1C-C1C296732B1E"), ClassInterface(ClassInterfaceType.None)]
    public partial class TetTrackStatusClass : IDispTetTrackStatus, TetTrackStatus, DTetTrackStatusEvents_Event, ITetTrackStatus, _ITetClientEvents, _ITetTrackStatusEvents_Event
    {
        /// <summary>
        /// Lists its own two event sources and also implements _ITetClientEvents. The FSource
        /// members below share their names with TetClientClass's events and take TetGazeData by
        /// [In] reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Connect([MarshalAs(UnmanagedType.BStr), In] string bstrServerAddress, [In] int portNumber);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Disconnect();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Start();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Stop();

        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FSource)]
        public virtual extern void OnGazeData([In] ref TetGazeData gazeData);

        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FSource)]
        public virtual extern void OnCalibrationGazeData([In] ref TetGazeData gazeData);

        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FSource)]
        public virtual extern void OnPostGazeData([In] ref TetGazeData gazeData);

        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FSource)]
        public virtual extern void OnPostCalibrationGazeData([In] ref TetGazeData gazeData);

        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FSource)]
        public virtual extern void OnTrackingStarted();

        /// <summary>
        /// hr is an HRESULT here, as in OnAddCalibrationPointEnded, and can be cast to TetHResults.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FSource)]
        public virtual extern void OnTrackingStopped([MarshalAs(UnmanagedType.Error), In] int hr);

        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FSource)]
        public virtual extern void OnAddCalibrationPointStarted();

        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FSource)]
        public virtual extern void OnAddCalibrationPointEnded([MarshalAs(UnmanagedType.Error), In] int hr);

        /// <summary>
        /// OnStopped has an add/remove pair here only for the DTetTrackStatusEvents delegate type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void add_OnStopped(DTetTrackStatusEvents_OnStoppedEventHandler handler);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void remove_OnStopped(DTetTrackStatusEvents_OnStoppedEventHandler handler);
    }
}
