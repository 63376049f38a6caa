// A caller's part, run on the stand-in of stubs/ in the native component's place: it subscribes to a
// TetClient component's gaze data and tracking stop, and to an AxTetTrackStatus control's stop.
using System;
using AxTetComp;
using StandIn;
using TetComp;

namespace TetComp.Example
{
    internal static class Program
    {
        private static void Main()
        {
            StandInComponent client = new StandInComponent(typeof(TetClientClass));
            // What a cast of the component to _ITetClientEvents_Event gives a caller on Windows.
            _ITetClientEvents_Event events = client.Events<_ITetClientEvents_Event>();
            events.add_OnGazeData(PrintGazeData);
            events.add_OnTrackingStopped(hr => Console.WriteLine("tracking stopped: 0x{0:X8} {1}", hr, (TetHResults) hr));

            // The component delivers three samples, then stops tracking.
            for (int i = 0; i < 3; i++)
            {
                TetGazeData sample = new TetGazeData
                {
                    timestamp_sec = 12,
                    timestamp_microsec = 20000 * i,
                    x_gazepos_lefteye = 0.4f + 0.05f * i,
                    y_gazepos_lefteye = 0.5f,
                    validity_lefteye = 0,
                    x_gazepos_righteye = 0.42f + 0.05f * i,
                    y_gazepos_righteye = 0.51f,
                    validity_righteye = i == 2 ? 4 : 0
                };
                foreach (_ITetClientEvents sink in client.Sinks<_ITetClientEvents>())
                    sink.OnGazeData(ref sample);
            }
            foreach (_ITetClientEvents sink in client.Sinks<_ITetClientEvents>())
                sink.OnTrackingStopped((int) TetHResults.ITF_E_CLIENT_STOPTRACKING);

            AxTetTrackStatus trackStatus = new AxTetTrackStatus();
            trackStatus.OnStopped += (sender, e) => Console.WriteLine("{0} stopped: 0x{1:X8} {2}", sender.GetType().Name, e.hr, (TetHResults) e.hr);
            // Mono's AxHost hosts no ActiveX control, so the control's notice goes straight to the
            // multicaster that CreateSink would have connected to it.
            new AxTetTrackStatusEventMulticaster(trackStatus).OnStopped((int) TetHResults.ITF_E_TRACKSTATUS_FATALINTERNALERROR);
        }

        private static void PrintGazeData(ref TetGazeData gazeData)
        {
            Console.WriteLine("{0}.{1:D6} s  left ({2:F2}, {3:F2}) validity {4}  right ({5:F2}, {6:F2}) validity {7}",
                gazeData.timestamp_sec, gazeData.timestamp_microsec,
                gazeData.x_gazepos_lefteye, gazeData.y_gazepos_lefteye, gazeData.validity_lefteye,
                gazeData.x_gazepos_righteye, gazeData.y_gazepos_righteye, gazeData.validity_righteye);
        }
    }
}
