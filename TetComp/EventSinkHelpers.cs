/*
 * Adapts callbacks from COM event interfaces to .NET delegates: each of the three sealed classes
 * implements one event interface, and each interface method forwards its arguments unchanged to a
 * matching public delegate field. A field left null makes its callback do nothing. Code within the
 * assembly creates the helpers through their internal constructors, assigns the delegate fields
 * and stores a value in the public cookie field. Warning 1591, missing XML documentation on public
 * members, is turned off for the file and restored at its end.
 */
#pragma warning disable 1591

namespace TetComp
{
    using System.Runtime.InteropServices;
    
    
    #region Event Sink Helpers
    
    /// <summary>
    /// ClassInterfaceType.None keeps COM from generating a class interface, so callers see only the
    /// implemented event interface; FHidden marks the type as hidden in the type library.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _ITetCalibProcEvents_SinkHelper : _ITetCalibProcEvents
    {
        
        /// <summary>
        /// Public int set to 0 by the constructor; no method in this class reads it, so any value
        /// stored here comes from outside the class.
        /// </summary>
        public int m_dwCookie;
        
        public _ITetCalibProcEvents_OnCalibrationEndEventHandler m_OnCalibrationEndDelegate;
        
        public _ITetCalibProcEvents_OnKeyDownEventHandler m_OnKeyDownDelegate;
        
        public void OnCalibrationEnd(int hr)
        {
            // Reading the field and calling it skips the callback when no handler is attached;
            // calling a null delegate would throw NullReferenceException into the COM caller.
            if ((this.m_OnCalibrationEndDelegate != null))
            {
                this.m_OnCalibrationEndDelegate(hr);
            }
        }
        
        /// <summary>
        /// Forwards the key code as received, with the same null check as OnCalibrationEnd.
        /// </summary>
        public void OnKeyDown(int virtualKeyCode)
        {
            if ((this.m_OnKeyDownDelegate != null))
            {
                this.m_OnKeyDownDelegate(virtualKeyCode);
            }
        }

        /// <summary>
        /// Internal, so only code in this assembly can create a sink; every field starts empty
        /// until that code fills it.
        /// </summary>
        internal _ITetCalibProcEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnCalibrationEndDelegate = null;
            this.m_OnKeyDownDelegate = null;
        }
    }
    
    /// <summary>
    /// The same pattern for a single callback, OnStopped, which forwards its int result code.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class DTetTrackStatusEvents_SinkHelper : DTetTrackStatusEvents
    {
        
        public int m_dwCookie;
        
        public DTetTrackStatusEvents_OnStoppedEventHandler m_OnStoppedDelegate;
        
        public void OnStopped(int hr)
        {
            if ((this.m_OnStoppedDelegate != null))
            {
                this.m_OnStoppedDelegate(hr);
            }
        }

        internal DTetTrackStatusEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnStoppedDelegate = null;
        }
    }
    
    /// <summary>
    /// The largest helper, with eight callbacks: four carry a TetGazeData by reference, two carry
    /// an int result code and two carry no arguments.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _ITetClientEvents_SinkHelper : _ITetClientEvents
    {
        
        public int m_dwCookie;
        
        public _ITetClientEvents_OnGazeDataEventHandler m_OnGazeDataDelegate;
        
        public _ITetClientEvents_OnCalibrationGazeDataEventHandler m_OnCalibrationGazeDataDelegate;
        
        public _ITetClientEvents_OnPostGazeDataEventHandler m_OnPostGazeDataDelegate;
        
        public _ITetClientEvents_OnPostCalibrationGazeDataEventHandler m_OnPostCalibrationGazeDataDelegate;
        
        public _ITetClientEvents_OnTrackingStartedEventHandler m_OnTrackingStartedDelegate;
        
        public _ITetClientEvents_OnTrackingStoppedEventHandler m_OnTrackingStoppedDelegate;
        
        public _ITetClientEvents_OnAddCalibrationPointStartedEventHandler m_OnAddCalibrationPointStartedDelegate;
        
        public _ITetClientEvents_OnAddCalibrationPointEndedEventHandler m_OnAddCalibrationPointEndedDelegate;
        
        /// <summary>
        /// The struct is passed by ref, so the handler works on the caller's storage, and any
        /// change it makes is seen by the COM caller after the call returns.
        /// </summary>
        public void OnGazeData(ref TetGazeData gazeData)
        {
            if ((this.m_OnGazeDataDelegate != null))
            {
                this.m_OnGazeDataDelegate(ref gazeData);
            }
        }
        
        public void OnCalibrationGazeData(ref TetGazeData gazeData)
        {
            if ((this.m_OnCalibrationGazeDataDelegate != null))
            {
                this.m_OnCalibrationGazeDataDelegate(ref gazeData);
            }
        }
        
        public void OnPostGazeData(ref TetGazeData gazeData)
        {
            if ((this.m_OnPostGazeDataDelegate != null))
            {
                this.m_OnPostGazeDataDelegate(ref gazeData);
            }
        }
        
        public void OnPostCalibrationGazeData(ref TetGazeData gazeData)
        {
            if ((this.m_OnPostCalibrationGazeDataDelegate != null))
            {
                this.m_OnPostCalibrationGazeDataDelegate(ref gazeData);
            }
        }
        
        /// <summary>
        /// Callbacks without arguments still check for null before invoking.
        /// </summary>
        public void OnTrackingStarted()
        {
            if ((this.m_OnTrackingStartedDelegate != null))
            {
                this.m_OnTrackingStartedDelegate();
            }
        }
        
        public void OnTrackingStopped(int hr)
        {
            if ((this.m_OnTrackingStoppedDelegate != null))
            {
                this.m_OnTrackingStoppedDelegate(hr);
            }
        }
        
        public void OnAddCalibrationPointStarted()
        {
            if ((this.m_OnAddCalibrationPointStartedDelegate != null))
            {
                this.m_OnAddCalibrationPointStartedDelegate();
            }
        }
        
        public void OnAddCalibrationPointEnded(int hr)
        {
            if ((this.m_OnAddCalibrationPointEndedDelegate != null))
            {
                this.m_OnAddCalibrationPointEndedDelegate(hr);
            }
        }

        /// <summary>
        /// Sets each of the eight delegate fields to null and the cookie to 0, so no callback
        /// reaches a handler until one is assigned.
        /// </summary>
        internal _ITetClientEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnGazeDataDelegate = null;
            this.m_OnCalibrationGazeDataDelegate = null;
            this.m_OnPostGazeDataDelegate = null;
            this.m_OnPostCalibrationGazeDataDelegate = null;
            this.m_OnTrackingStartedDelegate = null;
            this.m_OnTrackingStoppedDelegate = null;
            this.m_OnAddCalibrationPointStartedDelegate = null;
            this.m_OnAddCalibrationPointEndedDelegate = null;
        }
    }
    
    #endregion
}
#pragma warning restore 1591
