/*
 * Drives DownloadForm in process, reading its private controls by reflection and calling its click
 * handlers, while Line runs the device program behind a pseudo-terminal at the port path and
 * records each command and finished write in its folder. Mono never raises DataReceived itself, so
 * every wait goes through Pump, which raises it and runs the window's events until a condition
 * holds or the time runs out. The checks cover listing versions, asking a chosen port for its
 * version, a full download, stopping one midway, block splitting, replies that arrive in pieces,
 * and single blocks sent to a port.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static UPAN_WIN.Tests.Helpers;

namespace UPAN_WIN.Tests
{
    // The download window, J3 to J7, against the device stand-in on /dev/ttyUSB_COM4
    public class DownloadTests
    {
        private const string Port = "/dev/ttyUSB_COM4";

        [Fact]
        public void VersionsInBinAreListedOnceAndStartNeedsBothModules()
        {
            // Only 1.2.3 has both modules while 4.5.6 has module1 alone; the two 1.2.3 files must
            // still give a single list entry.
            using (new ProgramFolder("UPAN_412_v1.2.3_module1.bin", "UPAN_412_v1.2.3_module2.bin", "UPAN_412_v4.5.6_module1.bin"))
            using (DownloadForm form = new DownloadForm())
            {
                form.Show();
                ComboBox versions = Field<ComboBox>(form, "cmbVersionList");
                Label message = Field<Label>(form, "label2");
                Button start = Field<Button>(form, "btStartDownload");

                Assert.Equal(new[] { "1.2.3", "4.5.6" }, versions.Items.Cast<string>().OrderBy(version => version));

                // No Line runs in this part, so the window reports that it found no port before
                // any version is chosen.
                Assert.StartsWith("No COM port detected!", message.Text);
                versions.SelectedItem = "4.5.6";
                // The text is compared exactly, including the Windows line break between its two
                // sentences.
                Assert.Equal("File UPAN_412_v4.5.6_module2.bin not found.\r\nSelect a different version or copy the required binary file to the ./bin directory.", message.Text);
                Assert.True(message.Visible);
                Assert.False(start.Enabled);

                versions.SelectedItem = "1.2.3";
                Assert.True(start.Enabled);
            }

            // The working directory is moved to an empty temporary folder so the constructor meets
            // a missing ./bin; it must cope and list nothing, and the finally restores the
            // directory whatever the outcome.
            string empty = TempFolder(), previous = Environment.CurrentDirectory;
            Environment.CurrentDirectory = empty; // no ./bin: no versions, and the window opens
            try { using (DownloadForm form = new DownloadForm()) Assert.Empty(Field<ComboBox>(form, "cmbVersionList").Items); }
            finally { Environment.CurrentDirectory = previous; Directory.Delete(empty); }
        }

        [Fact]
        public void ChoosingAPortAsksTheDeviceForItsVersion()
        {
            using (new ProgramFolder("UPAN_412_v3.4.5_module1.bin", "UPAN_412_v3.4.5_module2.bin"))
            using (new Line(Port, "3.4.5"))
            using (new Line("/dev/ttyUSB_SILENT", display: true))
            using (DownloadForm form = new DownloadForm())
            {
                form.Show();
                ComboBox ports = Field<ComboBox>(form, "cmbComPortList");
                Label message = Field<Label>(form, "label2");

                ports.SelectedItem = Port;
                // The version box follows the device's reply of 3.4.5, which has both modules in
                // bin, so Start becomes enabled.
                Assert.Equal("3.4.5", Field<ComboBox>(form, "cmbVersionList").Text);
                Assert.True(Field<Button>(form, "btStartDownload").Enabled);

                ports.SelectedItem = "/dev/ttyUSB_SILENT";
                Assert.StartsWith("The device is not responding.", message.Text);
                Assert.True(message.Visible);
            }
        }

        [Fact]
        public void StartDownloadWritesEveryPartToTheDevice()
        {
            using (ProgramFolder folder = new ProgramFolder())
            using (Line device = new Line(Port, "3.4.5"))
            {
                byte[] module1 = folder.Write("UPAN_412_v3.4.5_module1.bin", 2500);
                byte[] module2 = folder.Write("UPAN_412_v3.4.5_module2.bin", 1300);
                using (DownloadForm form = StartDownload())
                {
                    SerialPort port = Field<SerialPort>(Field<ImageDataSender3>(form, "wob3"), "downloadSerialPort");
                    Label progress = Field<Label>(form, "lbDownloadMessages");
                    // The whole download runs through the pseudo-terminal, hence the 30-second
                    // limit instead of Pump's default 10.
                    Assert.True(Pump(() => progress.Text == "Data writing is complete successfully.", 30000));
                    Assert.Equal("Device restart required!", Field<Label>(form, "label2").Text);
                    Assert.False(port.IsOpen);

                    // The device keeps each write as a file named by its start address: module2 at
                    // 0, the default settings at 0xE45000, the version block at 0xE46000, and
                    // module1 twice, at 0xEC3000 and 0xF40000.
                    Assert.Equal(module2, device.Written(0));
                    Assert.Equal(new BinareData().GetMainSettingsByteArray(), device.Written(0xE45000));
                    byte[] version = device.Written(0xE46000);
                    Assert.Equal(new byte[] { 3, 4, 5 }, version.Take(3));
                    Assert.Equal(2500u, BitConverter.ToUInt32(version, 4));
                    Assert.Equal(CRC32.CalculateChecksum(module1), BitConverter.ToUInt32(version, 8));
                    Assert.Equal(1234567890u, BitConverter.ToUInt32(version, 12));
                    Assert.Equal(module1, device.Written(0xEC3000));
                    Assert.Equal(module1, device.Written(0xF40000));
                    form.Close(); // before its 10 s restart
                }
            }
        }

        [Fact]
        public void StopDownloadSendsNoFurtherBlock()
        {
            using (ProgramFolder folder = new ProgramFolder())
            {
                folder.Write("UPAN_412_v3.4.5_module1.bin", 100);
                // 6000 bytes of module2 take five 1200-byte blocks, so a stop after the first
                // block still leaves blocks to send.
                folder.Write("UPAN_412_v3.4.5_module2.bin", 6000);
                DownloadForm form;
                using (Line device = new Line(Port, "3.4.5"))
                {
                    form = StartDownload();
                    // The device logs a running total after each read as "data N", so the last
                    // such line is the number of bytes received so far, or 0 before any.
                    Func<int> received = () => device.Commands.Where(line => line.StartsWith("data ")).Select(line => int.Parse(line.Substring(5))).LastOrDefault();
                    Assert.True(Pump(() => received() >= 1200));

                    Click(form, "btStopDownload_Click");
                    // The 300 ms pause lets a block already on its way arrive; the count taken
                    // then must not change through two more seconds of pumping, since a condition
                    // that is never true makes Pump run its full time.
                    Thread.Sleep(300);
                    int before = received();
                    Pump(() => false, 2000);

                    Assert.Equal(before, received());
                    Assert.True(before < 6000);
                    // The device keeps a file only once all expected bytes have arrived, so
                    // nothing at address 0 shows module2's write never finished.
                    Assert.Null(device.Written(0));
                    Assert.Equal("Reboot device and try again.", Field<Label>(form, "label2").Text);
                    Assert.True(Field<Button>(form, "btStartDownload").Enabled);
                }
                using (form)
                using (Line device = new Line(Port, "3.4.5")) // rebooted: Start again begins with the pictures
                {
                    using (new MessageBoxes("Yes")) Click(form, "btStartDownload_Click");
                    Assert.True(Pump(() => Field<Label>(form, "lbDownloadMessages").Text == "Data writing is complete successfully.", 30000));
                    Assert.Equal(new BinareData().GetMainSettingsByteArray(), device.Written(0xE45000));
                    form.Close();
                }
            }
        }

        [Fact]
        public void BlocksAndRepliesAreTakenWhole()
        {
            // Sender 3's byte blocks hold at most 1200 bytes: 1300 bytes split into 1200 and 100,
            // while 180 bytes fit one block.
            Assert.Single(new ImageDataSender.DataBlockIterator(new ushort[100]));
            Assert.Single(new ImageDataSender2.DataBlockIterator(new ushort[100]));
            Assert.Single(new ImageDataSender2.DataBlockIteratorByte(new byte[180]));
            Assert.Equal(new[] { 1200, 100 }, new ImageDataSender3.DataBlockIteratorByte(new byte[1300]).Select(block => block.Length));
            Assert.Single(new ImageDataSender3.DataBlockIteratorByte(new byte[180]));

            // A reply that arrives in two pieces is read once it is whole.
            using (new LinkedPorts())
            using (SerialPort device = new SerialPort(LinkedPorts.DeviceSide, 115200))
            using (DownloadForm form = new DownloadForm())
            {
                device.Open();
                // The sender talks to the program side of the linked pair while the test reads and
                // answers at the device side.
                ImageDataSender3 sender = new ImageDataSender3(LinkedPorts.ProgramSide, 115200, form);
                sender.CreateDelegateChain();
                sender.InitSendingSeq2(Enumerable.Repeat((byte)7, 10).ToArray());
                // Each command is three bytes, so "11R", "11E", the 12-byte header and "11F" make
                // the 21 bytes awaited here.
                Assert.True(Pump(() => device.BytesToRead == 21)); // R, E, the header and F
                device.DiscardInBuffer();
                // The "11G" request is sent in two writes 300 ms apart; the 10 data bytes must
                // then arrive once the G completes it.
                device.Write("11");
                Pump(() => false, 300);
                device.Write("G");
                Assert.True(Pump(() => device.BytesToRead == 10));
                // Removing the handlers stops the sender reacting to the port before the linked
                // ports are torn down.
                sender.DeleteDelegateChain();
            }
        }

        [Fact]
        public void OneOffBlocksReachThePort()
        {
            const string Sink = "/dev/ttyUSB_SINK";
            using (Line board = new Line(Sink, display: true))
            {
                // The three senders are built in different ways, the third from a SerialPort
                // instead of a port name; the handler-less calls pass null for the form.
                Assert.True(new ImageDataSender(Sink, 115200, null).SendDataBlock(new ushort[] { 0x3231 }));
                Assert.True(new ImageDataSender2(Sink, 115200, null).SendDataBlock(new ushort[] { 0x3433 }));
                Assert.True(new ImageDataSender3(new SerialPort(Sink, 115200), null).SendDataBlock(new ushort[] { 0x3635 }));
                // Each word's two bytes arrive low byte first, so the three words must reach the
                // display file as the six asserted characters in order.
                Assert.True(Pump(() => board.Text("display.txt") == "123456", 3000));
            }
        }

        // The window with the stand-in's port chosen and Start Download confirmed as a user does.
        private static DownloadForm StartDownload()
        {
            DownloadForm form = new DownloadForm();
            // The window is shown and the port chosen first, so the version question runs and
            // Start is enabled before its handler is called.
            form.Show();
            Field<ComboBox>(form, "cmbComPortList").SelectedItem = Port;
            // Any message box the click opens is answered Yes by the timer in MessageBoxes,
            // letting the handler go on and return.
            using (new MessageBoxes("Yes"))
            {
                Click(form, "btStartDownload_Click");
            }
            return form;
        }
    }
}
