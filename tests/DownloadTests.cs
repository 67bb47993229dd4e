using System;
using System.IO;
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
            using (new ProgramFolder("UPAN_412_v1.2.3_module1.bin", "UPAN_412_v1.2.3_module2.bin", "UPAN_412_v4.5.6_module1.bin"))
            using (DownloadForm form = new DownloadForm())
            {
                form.Show();
                ComboBox versions = Field<ComboBox>(form, "cmbVersionList");
                Label message = Field<Label>(form, "label2");
                Button start = Field<Button>(form, "btStartDownload");

                Assert.Equal(new[] { "1.2.3", "4.5.6" }, versions.Items.Cast<string>().OrderBy(version => version));

                Assert.StartsWith("No COM port detected!", message.Text);
                versions.SelectedItem = "4.5.6";
                Assert.Equal("File UPAN_412_v4.5.6_module2.bin not found.\r\nSelect a different version or copy the required binary file to the ./bin directory.", message.Text);
                Assert.True(message.Visible);
                Assert.False(start.Enabled);

                versions.SelectedItem = "1.2.3";
                Assert.True(start.Enabled);
            }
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
                    Label progress = Field<Label>(form, "lbDownloadMessages");
                    Assert.True(Pump(() => progress.Text == "Data writing is complete successfully.", 30000));
                    Assert.Equal("Device restart required!", Field<Label>(form, "label2").Text);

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
            using (Line device = new Line(Port, "3.4.5"))
            {
                folder.Write("UPAN_412_v3.4.5_module1.bin", 100);
                folder.Write("UPAN_412_v3.4.5_module2.bin", 6000);
                using (DownloadForm form = StartDownload())
                {
                    Func<int> received = () => device.Commands.Where(line => line.StartsWith("data ")).Select(line => int.Parse(line.Substring(5))).LastOrDefault();
                    Assert.True(Pump(() => received() >= 1200));

                    Click(form, "btStopDownload_Click");
                    Thread.Sleep(300);
                    int before = received();
                    Pump(() => false, 2000);

                    Assert.Equal(before, received());
                    Assert.True(before < 6000);
                    Assert.Null(device.Written(0));
                    Assert.Equal("Reboot device and try again.", Field<Label>(form, "label2").Text);
                    Assert.True(Field<Button>(form, "btStartDownload").Enabled);
                }
            }
        }

        // The window with the stand-in's port chosen and Start Download confirmed as a user does.
        private static DownloadForm StartDownload()
        {
            DownloadForm form = new DownloadForm();
            form.Show();
            Field<ComboBox>(form, "cmbComPortList").SelectedItem = Port;
            using (new MessageBoxes("Yes"))
            {
                Click(form, "btStartDownload_Click");
            }
            return form;
        }
    }
}
