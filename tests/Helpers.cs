using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using UPAN_WIN.Stubs;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace UPAN_WIN.Tests
{
    static class Helpers
    {
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, Members).GetValue(owner);
        }

        // Calls a handler of the (object, EventArgs) or (object, MouseEventArgs) kind as a click does.
        public static void Click(object form, string handler, object sender = null)
        {
            MethodInfo method = form.GetType().GetMethod(handler, Members);
            object arguments = method.GetParameters()[1].ParameterType == typeof(MouseEventArgs)
                ? new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) : EventArgs.Empty;
            method.Invoke(form, new[] { sender ?? new object(), arguments });
        }

        // Raises DataReceived for the open ports (as the launcher does) and runs the forms' events
        // until the condition holds.
        public static bool Pump(Func<bool> until, int milliseconds = 10000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!until())
            {
                if (watch.ElapsedMilliseconds > milliseconds) return false;
                DataReceivedPump.Raise();
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return true;
        }

        public static string TempFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "upan_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        public static int Run(string folder, string file, string arguments)
        {
            ProcessStartInfo start = new ProcessStartInfo(file, arguments) { WorkingDirectory = folder, UseShellExecute = false };
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process process = Process.Start(start))
            {
                process.WaitForExit();
                return process.ExitCode;
            }
        }
    }

    // Program folder for in-process forms: Mono takes Application.StartupPath from the test host,
    // so its bin folder (read by BinareData) and the working directory's (read by DownloadForm)
    // are made the same one, removed afterwards.
    sealed class ProgramFolder : IDisposable
    {
        public readonly string Bin = Path.Combine(Application.StartupPath, "bin");
        private readonly string previous = Environment.CurrentDirectory;

        public ProgramFolder(params string[] files)
        {
            if (Directory.Exists(Bin)) Directory.Delete(Bin, true);
            Directory.CreateDirectory(Bin);
            Environment.CurrentDirectory = Application.StartupPath;
            foreach (string file in files) Write(file, 100);
        }

        public byte[] Write(string file, int length)
        {
            byte[] bytes = Enumerable.Range(0, length).Select(index => (byte)(index * 7 + file.Length)).ToArray();
            File.WriteAllBytes(Path.Combine(Bin, file), bytes);
            return bytes;
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = previous;
            Directory.Delete(Bin, true);
        }
    }

    // The device stand-in (or with display set, COM3's board) behind a pseudo-terminal at link.
    sealed class Line : IDisposable
    {
        public readonly string Folder = Helpers.TempFolder();
        private readonly string link;
        private readonly Process socat;

        public Line(string link, string version = "1.0.0", bool display = false, byte[] settings = null)
        {
            this.link = link;
            DataReceivedPump.Raise(); // its first call patches SerialPort.Open, before a port can open here
            if (settings != null) File.WriteAllBytes(Path.Combine(Folder, "E45000.bin"), settings);
            string device = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Device.exe");
            string arguments = display ? "--display " + Path.Combine(Folder, "display.txt") : Folder + " " + version;
            socat = Process.Start(new ProcessStartInfo("socat", $"PTY,link={link},raw,echo=0 \"EXEC:mono {device} {arguments}\"") { UseShellExecute = false });
            string ready = display ? link : Path.Combine(Folder, "states.txt");
            Stopwatch watch = Stopwatch.StartNew();
            while (!(File.Exists(link) && File.Exists(ready)) && watch.ElapsedMilliseconds < 10000) Thread.Sleep(20);
        }

        public string Text(string file)
        {
            string path = Path.Combine(Folder, file);
            return File.Exists(path) ? File.ReadAllText(path) : "";
        }

        public string[] Commands => Text("commands.txt").Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);

        public byte[] Written(int address)
        {
            string path = Path.Combine(Folder, address.ToString("X6") + ".bin");
            return File.Exists(path) ? File.ReadAllBytes(path) : null;
        }

        public void Dispose()
        {
            socat.Kill();
            socat.WaitForExit();
            File.Delete(link);
            Directory.Delete(Folder, true);
        }
    }

    // Two pseudo-terminals joined by socat, at /dev/ttyUSB_A and /dev/ttyUSB_B: the test plays the
    // device at B, so that it can answer as the stand-in does not.
    sealed class LinkedPorts : IDisposable
    {
        public const string ProgramSide = "/dev/ttyUSB_A", DeviceSide = "/dev/ttyUSB_B";
        private readonly Process socat;

        public LinkedPorts()
        {
            DataReceivedPump.Raise(); // patches SerialPort.Open before a port opens here
            socat = Process.Start(new ProcessStartInfo("socat", $"PTY,link={ProgramSide},raw,echo=0 PTY,link={DeviceSide},raw,echo=0") { UseShellExecute = false });
            Assert.True(Helpers.Pump(() => File.Exists(ProgramSide) && File.Exists(DeviceSide)));
        }

        public void Dispose()
        {
            socat.Kill();
            socat.WaitForExit();
            File.Delete(ProgramSide);
            File.Delete(DeviceSide);
        }
    }

    // Answers every message box shown while it lives with the given button, keeping their texts.
    sealed class MessageBoxes : IDisposable
    {
        public readonly List<string> Texts = new List<string>();
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };

        public MessageBoxes(string button = "OK")
        {
            timer.Tick += (sender, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(form => form.GetType().Name == "MessageBoxForm" && form.Visible).ToList())
                {
                    Texts.Add(Helpers.Field<string>(box, "msgbox_text"));
                    box.Controls.OfType<Button>().First(control => control.Text == button).PerformClick();
                }
            };
            timer.Start();
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }
}
