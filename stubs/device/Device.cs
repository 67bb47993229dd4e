// Stand-in for the UPAN 412 controller, the STM32 board on the USB virtual COM port, which this
// machine lacks. socat runs it behind a pseudo-terminal with the line on its standard input and
// output. It answers the commands of the program's serial protocol from its own state and keeps
// each finished write as a file per address (E45000.bin and so on) in its folder, where it also
// keeps commands.txt (each command and each piece of write data received), settings.txt and
// states.txt (its settings and motion state as it would answer 'B' and 'A'). Files already in
// the folder at start are its memory: E45000.bin its settings, E46000.bin its version.
//   mono Device.exe FOLDER [VERSION]    the controller; 'Q' answers VERSION until one is written
//   mono Device.exe --display FILE      COM3's 16x2 display test board: what arrives goes to FILE
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

namespace UPAN_WIN.Stubs
{
    class Device
    {
        private readonly Stream input = Console.OpenStandardInput();
        private readonly Stream output = Console.OpenStandardOutput();
        private readonly string folder;
        private byte[] settings = new byte[Marshal.SizeOf(typeof(MainSettingsDST))];
        private byte[] version = { 1, 0, 0 };
        private byte[] writeHeader;
        private byte[] pendingCommand;

        // motion: the coordinate moves at the running speed in the current direction while running
        private readonly Stopwatch clock = Stopwatch.StartNew();
        private double movedUntil;
        private float coordinate, speed;
        private byte direction, loop, pwm, bt, activity;

        static void Main(string[] args)
        {
            if (args[0] == "--display")
            {
                Stream line = Console.OpenStandardInput();
                for (int received; (received = line.ReadByte()) >= 0; )
                    File.AppendAllText(args[1], received == 0 ? " " : ((char)received).ToString());
                return;
            }
            new Device(args).Run();
        }

        Device(string[] args)
        {
            folder = args[0];
            Directory.CreateDirectory(folder);
            if (args.Length > 1) version = args[1].Split('.').Select(byte.Parse).ToArray();
            string stored = Path.Combine(folder, "E45000.bin");
            if (File.Exists(stored)) settings = File.ReadAllBytes(stored);
            stored = Path.Combine(folder, "E46000.bin");
            if (File.Exists(stored)) version = File.ReadAllBytes(stored).Take(3).ToArray();
            speed = Settings().GenCurrentSpeed;
        }

        void Run()
        {
            SaveState();
            while (true)
            {
                byte[] command = pendingCommand ?? ReadCommand();
                pendingCommand = null;
                // '1','2','1' acknowledges a settings piece; outside a settings read it means nothing
                if (command[1] != '1') continue;
                char code = (char)command[2];
                File.AppendAllText(Path.Combine(folder, "commands.txt"), code + "\n");
                Move();
                switch (code)
                {
                    case 'Q': Send("UPAN_412|" + string.Join("|", version)); break;
                    case 'A': Send(States()); break;
                    case 'B': SendSettings(); break;
                    case '8': settings = Read(settings.Length); break;
                    case '1': pwm = 1; break;
                    case '2': pwm = 0; break;
                    case '5': direction ^= 1; break;
                    case '3': loop = 1; break;
                    case '6': loop = 0; break;
                    case '4': bt = 1; break;
                    case '7': bt = 0; break;
                    case 'C': speed = Settings().GenCurrentSpeed; break;
                    case 'D': activity = 1; break;
                    case 'P': File.WriteAllText(Path.Combine(folder, "defaults.txt"), Fields(Settings())); break;
                    case 'R': writeHeader = null; break;
                    case 'E': writeHeader = Read(Marshal.SizeOf(typeof(ImageWriteData))); break;
                    case 'F': if (writeHeader != null) Write(); break;
                }
                SaveState();
            }
        }

        void SaveState()
        {
            File.WriteAllText(Path.Combine(folder, "settings.txt"), Fields(Settings()));
            File.WriteAllText(Path.Combine(folder, "states.txt"), States());
        }

        // Takes TotalWaitDataSize bytes, asking for each block with 'G', answers 'H' and keeps them.
        void Write()
        {
            ImageWriteData header = FromBytes<ImageWriteData>(writeHeader);
            byte[] data = new byte[header.TotalWaitDataSize];
            int received = 0;
            Send("11G");
            while (received < data.Length)
            {
                int blockEnd = Math.Min(data.Length, (received / header.block_size + 1) * header.block_size);
                int count = input.Read(data, received, blockEnd - received);
                if (count <= 0) Environment.Exit(0);
                received += count;
                File.AppendAllText(Path.Combine(folder, "commands.txt"), "data " + received + "\n");
                if (received == blockEnd && received < data.Length) Send("11G");
            }
            Send("11H");
            File.WriteAllBytes(Path.Combine(folder, header.StartAddress.ToString("X6") + ".bin"), data);
            if (header.StartAddress == 0xE45000) settings = data;
            if (header.StartAddress == 0xE46000) version = data.Take(3).ToArray();
        }

        // The settings go out in pieces, each acknowledged with '1','2','1', then an end mark.
        void SendSettings()
        {
            string text = Fields(Settings());
            List<string> pieces = new List<string>();
            for (int start = 0; start < text.Length; start += 60)
                pieces.Add(text.Substring(start, Math.Min(60, text.Length - start)));
            if (pieces.Last().Trim().Length == 3)
            {
                pieces[pieces.Count - 2] += pieces.Last();
                pieces.RemoveAt(pieces.Count - 1);
            }
            foreach (string piece in pieces)
            {
                Send(piece);
                byte[] answer = ReadCommand();
                if (answer[1] != '2')
                {
                    pendingCommand = answer;
                    return;
                }
            }
            Send("11H");
        }

        string States()
        {
            MainSettingsDST current = Settings();
            CurrentStates states = new CurrentStates();
            states.current_coordinate = coordinate;
            states.steps_counter = coordinate * current.GenStepsPerUnit;
            states.current_speed_calc = pwm == 1 ? speed : 0;
            states.current_frequency = states.current_speed_calc * current.GenStepsPerUnit;
            states.current_direction = direction;
            states.current_loop_state = loop;
            states.current_pwm_state = pwm;
            states.current_bt_state = bt;
            states.current_activity = activity;
            return Fields(states);
        }

        void Move()
        {
            double now = clock.Elapsed.TotalSeconds;
            if (pwm == 1) coordinate += (float)((now - movedUntil) * speed * (direction == 1 ? 1 : -1));
            movedUntil = now;
        }

        MainSettingsDST Settings()
        {
            return FromBytes<MainSettingsDST>(settings);
        }

        static string Fields(object structure)
        {
            return string.Join("|", structure.GetType().GetFields().Select(field => Convert.ToString(field.GetValue(structure), CultureInfo.InvariantCulture)));
        }

        static T FromBytes<T>(byte[] bytes)
        {
            GCHandle handle = GCHandle.Alloc(bytes, GCHandleType.Pinned);
            try { return (T)Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(T)); }
            finally { handle.Free(); }
        }

        // Bytes that do not start a command (such as the program's runs of '0') are skipped.
        byte[] ReadCommand()
        {
            while (Read(1)[0] != '1') { }
            byte[] rest = Read(2);
            return new byte[] { (byte)'1', rest[0], rest[1] };
        }

        byte[] Read(int count)
        {
            byte[] bytes = new byte[count];
            for (int done = 0, got; done < count; done += got)
                if ((got = input.Read(bytes, done, count - done)) <= 0) Environment.Exit(0);
            return bytes;
        }

        void Send(string text)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(text);
            output.Write(bytes, 0, bytes.Length);
            output.Flush();
        }
    }
}
