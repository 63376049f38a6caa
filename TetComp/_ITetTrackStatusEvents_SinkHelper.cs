/*
 * Receives the tracking-stopped callback as the advised COM sink and passes its hr argument to the
 * one delegate it holds, doing nothing when no delegate is set.
 */
#pragma warning disable 1591

namespace TetComp
{
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// _ITetTrackStatusEvents_SinkHelper
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _ITetTrackStatusEvents_SinkHelper : _ITetTrackStatusEvents
    {
        
        public _ITetTrackStatusEvents_OnStoppedEventHandler m_OnStoppedDelegate;
        
        /// <summary>
        /// The advise cookie, set by the event provider after Advise and used to unadvise this
        /// helper.
        /// </summary>
        public int m_dwCookie;

        public void OnStopped(int hr)
        {
            if (m_OnStoppedDelegate != null)
            {
                m_OnStoppedDelegate(hr);
            }
        }

        internal _ITetTrackStatusEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnStoppedDelegate = null;
        }
    }
}
#pragma warning restore 1591
