// Stand-in for the thread of a .NET Framework serial port that raises SerialPort.DataReceived
// while bytes wait: Mono declares the event but never raises it. Launcher.exe runs UPAN_WIN.exe's
// entry point, which the build copies beside it, with a background thread that raises the event
// for every port that is open with bytes waiting, whoever holds it: a postfix on SerialPort.Open
// (Lib.Harmony) keeps each port as it opens, as .NET Framework starts a thread for each one. Mono
// takes Application.StartupPath from this exe, so the program finds ./bin here, and
// Program.RestartApplication starts this launcher again.
//   mono Launcher.exe [UPAN_WIN.exe's arguments]
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Threading;
using HarmonyLib;

namespace UPAN_WIN.Stubs
{
    public static class DataReceivedPump
    {
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        private static readonly MethodInfo onDataReceived = typeof(SerialPort).GetMethod("OnDataReceived", Members, null, new[] { typeof(SerialDataReceivedEventArgs) }, null);
        private static readonly ConstructorInfo eventArguments = typeof(SerialDataReceivedEventArgs).GetConstructor(Members, null, new[] { typeof(SerialData) }, null);
        private static readonly List<SerialPort> opened = new List<SerialPort>();

        static DataReceivedPump()
        {
            new Harmony("UPAN_WIN.Stubs.DataReceivedPump").Patch(AccessTools.Method(typeof(SerialPort), "Open"), postfix: new HarmonyMethod(typeof(DataReceivedPump), nameof(Opened)));
        }

        [STAThread]
        static void Main(string[] args)
        {
            new Thread(() =>
            {
                while (true)
                {
                    Raise();
                    Thread.Sleep(10);
                }
            }) { IsBackground = true }.Start();
            typeof(DownloadForm).Assembly.EntryPoint.Invoke(null, new object[] { args });
        }

        private static void Opened(SerialPort __instance)
        {
            lock (opened) opened.Add(__instance);
        }

        // Raises DataReceived once on each kept port with bytes waiting and forgets the closed ones.
        public static void Raise()
        {
            List<SerialPort> ports;
            lock (opened)
            {
                opened.RemoveAll(port => !port.IsOpen);
                ports = opened.Distinct().ToList();
            }
            foreach (SerialPort port in ports.Where(Waiting))
                onDataReceived.Invoke(port, new[] { eventArguments.Invoke(new object[] { SerialData.Chars }) });
        }

        private static bool Waiting(SerialPort port)
        {
            try { return port.IsOpen && port.BytesToRead > 0; }
            catch (Exception) { return false; } // closed by its owner meanwhile
        }
    }
}
