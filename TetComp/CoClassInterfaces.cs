namespace TetComp {
    using System.Runtime.InteropServices;

    /// <summary>
    /// Because of the CoClass attribute, new TetCalibPlot() creates a TetCalibPlotClass. Each of
    /// these interfaces carries the IID of the default interface it derives from.
    /// </summary>
    [ComImport, Guid("6785373F-85C6-4B77-94D4-B4681049A40F"), CoClass(typeof(TetCalibPlotClass)), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public interface TetCalibPlot : ITetCalibPlot, _ITetCalibPlotEvents_Event {
    }

    [ComImport, Guid("E8CB589B-507C-4F1A-A83D-EE99DBA23EF7"), CoClass(typeof(TetCalibProcClass)), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public interface TetCalibProc : ITetCalibProc, _ITetCalibProcEvents_Event {
    }

    [ComImport, Guid("D946B537-983D-403D-A34F-C0F8EC576D5E"), CoClass(typeof(TetCalibManagerClass)), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public interface TetCalibManager : ITetCalibManager, _ITetCalibManagerEvents_Event {
    }

    [ComImport, Guid("42646D3D-9925-4759-8E27-DC6A5B3E24EF"), CoClass(typeof(TetServiceBrowserClass)), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public interface TetServiceBrowser : ITetServiceBrowser, _ITetServiceBrowserEvents_Event {
    }

    [ComImport, Guid("B8D956BD-DDF3-4DF3-99BC-2DEBD22D1E1E"), CoClass(typeof(TetTimeUtilitiesClass)), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public interface TetTimeUtilities : ITetTimeUtilities {
    }

    [ComImport, Guid("914ADD26-B6E2-4B53-829C-D28D1D53D5EB"), CoClass(typeof(TetGazeDataHolderClass)), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public interface TetGazeDataHolder : ITetGazeDataHolder {
    }

    [ComImport, Guid("7A2376CC-72A2-4728-807F-2FC20A6DE8E0"), CoClass(typeof(TetPointDArrayClass)), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public interface TetPointDArray : ITetPointDArray {
    }

    [ComImport, Guid("6E8ABDCB-CCE8-44BC-A917-65A107D7768F"), CoClass(typeof(TetCalibAnalyzeDataArrayClass)), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public interface TetCalibAnalyzeDataArray : ITetCalibAnalyzeDataArray {
    }

    /// <summary>
    /// Dispatch interface of the calibration-plot control, which AxTetCalibPlot casts the control
    /// to. Its own IID is not in these sources, so it carries IDispatch's, which the control answers.
    /// </summary>
    [ComImport, Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface IDispTetCalibPlot {
    }

    /// <summary>
    /// Dispatch interface of the track-status control, which AxTetTrackStatus casts the control to;
    /// it carries IDispatch's IID and no members, like IDispTetCalibPlot.
    /// </summary>
    [ComImport, Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface IDispTetTrackStatus {
    }
}
