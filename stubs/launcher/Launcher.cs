// Stand-in for the thread of a .NET Framework serial port that raises SerialPort.DataReceived
// while bytes wait: Mono declares the event but never raises it. Launcher.exe runs UPAN_WIN.exe's
// entry point, which the build copies beside it, with a background thread that raises the event
// for every open port held by an open form. Mono takes Application.StartupPath from this exe, so
// the program finds ./bin here, and Program.RestartApplication starts this launcher again.
//   mono Launcher.exe [UPAN_WIN.exe's arguments]
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace UPAN_WIN.Stubs
{
    public static class DataReceivedPump
    {
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        private static readonly MethodInfo onDataReceived = typeof(SerialPort).GetMethod("OnDataReceived", Members, null, new[] { typeof(SerialDataReceivedEventArgs) }, null);
        private static readonly ConstructorInfo eventArguments = typeof(SerialDataReceivedEventArgs).GetConstructor(Members, null, new[] { typeof(SerialData) }, null);

        [STAThread]
        static void Main(string[] args)
        {
            Start(() => Application.OpenForms.Cast<Form>().ToList());
            typeof(DownloadForm).Assembly.EntryPoint.Invoke(null, new object[] { args });
        }

        public static void Start(Func<IEnumerable<object>> roots)
        {
            new Thread(() =>
            {
                while (true)
                {
                    IEnumerable<object> current;
                    try { current = roots(); }
                    catch (InvalidOperationException) { current = new object[0]; } // the list changed while read
                    foreach (object root in current) Raise(root);
                    Thread.Sleep(10);
                }
            }) { IsBackground = true }.Start();
        }

        // Raises DataReceived once on each open port with bytes waiting that root is, holds in a
        // field, or holds through an object of its own assembly; returns how many were raised.
        public static int Raise(object root)
        {
            IEnumerable<object> held = Held(root).ToList();
            IEnumerable<object> ports = held.Concat(held.Where(value => value.GetType().Assembly == root.GetType().Assembly).SelectMany(Held)).Concat(new[] { root });
            int raised = 0;
            foreach (SerialPort port in ports.OfType<SerialPort>().Distinct().Where(Waiting).ToList())
            {
                onDataReceived.Invoke(port, new[] { eventArguments.Invoke(new object[] { SerialData.Chars }) });
                raised++;
            }
            return raised;
        }

        private static IEnumerable<object> Held(object owner)
        {
            return owner.GetType().GetFields(Members).Select(field => field.GetValue(owner)).Where(value => value != null);
        }

        private static bool Waiting(SerialPort port)
        {
            try { return port.IsOpen && port.BytesToRead > 0; }
            catch (Exception) { return false; } // closed by its owner meanwhile
        }
    }
}
