/*
 * Runs StartForm against a Line on /dev/ttyUSB_COM4 that starts with known settings bytes. The
 * tests press its handlers through Helpers and check both the form's labels and what the Line
 * records: the command codes it received and its '|'-separated files (states.txt, settings.txt,
 * display.txt, defaults.txt). Panel() waits for the startup settings read to finish, so each test
 * begins from a shown form whose labels already hold the device's values. Some checks use
 * SettingsCommunication with no form, over linked ports or a port that does not exist, to cover
 * the piece exchange, error logging and state decoding.
 */
using System;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static UPAN_WIN.Tests.Helpers;

namespace UPAN_WIN.Tests
{
    // The controller panel (StartForm), J8 to J14, against the device stand-in on /dev/ttyUSB_COM4
    public class PanelTests
    {
        /// <summary>
        /// Path that each panel test opens its Line on.
        /// </summary>
        private const string Port = "/dev/ttyUSB_COM4";

        /// <summary>
        /// xUnit builds a new instance for every test, so this resets the port name before each
        /// one, including after a test that changed it.
        /// </summary>
        public PanelTests()
        {
            Program.StmComPort = "COM4"; // as the program starts; the download window sets the port it chose
        }

        /// <summary>
        /// The values include fractions (25000.5, 200.5, 199.5) so the tests can see that fractions
        /// survive the round trip, and they differ from each other so each label can be matched to
        /// its field.
        /// </summary>
        private static byte[] KnownSettings()
        {
            MainSettingsDST settings = new MainSettingsDST
            {
                GenUnitsType = 1, GenInputSensors = 1, GenRulerInvers = 1, GenStepsPerUnit = 50, GenMaxSpeed = 8900,
                GenCurrentSpeed = 100, GenAcceler = 30000, GenDeceler = 25000.5f, ParkHomingDir = 1, ParkSensorCoordinate = 15,
                ParkHomingSpeedUp = 500, ParkHomingSpeedDown = 200, ParkBackOffUnits = 10, CalibrDistMove = 200.5f,
                CalibrSpeed = 300, CalibrMeasDist = 199.5f, CalibrStepsPerUnit = 51
            };
            return BinareData.StructToBytes(settings);
        }

        // StartForm as Program starts it, after its settings read has come back.
        private static StartForm Panel()
        {
            StartForm form = new StartForm();
            form.Show();
            // Both conditions are needed: serial access comes back when the read finishes, and a
            // steps-per-unit label of "50" shows that the reply has been applied to the form.
            Assert.True(Pump(() => form.MainWob.isAccessibleSerial && Field<Label>(form, "lbStepsPerUnit").Text == "50"));
            return form;
        }

        private static string[] Fields(Line device, string file)
        {
            // Tests read fields by index. In settings.txt, index 7 is the max speed, 8 the target
            // speed and 10 the deceleration. In states.txt, index 6 is the direction, 7 loop, 8
            // running and 9 GTS.
            return device.Text(file).Split('|');
        }

        private static void Press(StartForm form, string control, string handler)
        {
            // The named control is passed as the handler's sender, since some handlers act on
            // which picture raised them.
            Click(form, handler, Field<Control>(form, control));
        }

        [Fact]
        public void SettingsReadShowsTheDevicesSettingsAndScreensChange()
        {
            using (Line device = new Line(Port, settings: KnownSettings()))
            using (StartForm form = Panel())
            {
                TabControl tabs = Field<TabControl>(form, "tabControl1");
                // Whole values show with no decimals (8900) and fractions as stored (25000.5).
                Assert.Equal(new[] { "50", "8900", "30000", "25000.5", "100" }, new[] { "lbStepsPerUnit", "lbMaxSpeed", "lbAcceler", "lbDeceler", "lbSpeedZadano" }.Select(label => Field<Label>(form, label).Text));
                Assert.Equal(new[] { "500", "200", "10", "15" }, new[] { "lbHomingSpeedUp", "lbHomingSpeedDown", "lbBackOffUnits", "lbSensorsCoordinate" }.Select(label => Field<Label>(form, label).Text));
                Assert.Equal(new[] { "200.5", "300", "199.5", "51" }, new[] { "lbCalibrDistanceToMove", "lbCalibrSpeed", "lbDistanceMeasured", "lbCalibrStepPerUnit" }.Select(label => Field<Label>(form, label).Text));

                (string control, string handler, string page)[] presses =
                {
                    ("clickPicSpeed", "clickPicSpeed_MouseUp", "tbpSpeed"),
                    ("clickPicSpeedBack", "clickPicSpeedBack_MouseUp", "tbpMain"),
                    ("clickPicSettings", "clickPicSettings_MouseUp", "tbpSettings"),
                    ("clickPicGeneral", "clickPicGeneral_MouseUp", "tbpSettingsGeneral"),
                    ("clickPicSettingsBack", "clickPicSettingsBack_MouseUp", "tbpSettings"),
                    ("clickPicCalibrate", "clickPicCalibrate_MouseUp", "tbpCalibrate"),
                    ("clickPicCalibrBack", "clickPicCalibrBack_MouseUp", "tbpSettings"),
                    ("clickPicParking", "clickPicParking_MouseUp", "tbpParkSettings"),
                    ("clickPicParkBack", "clickPicParkBack_MouseUp", "tbpSettings"),
                    ("clickPicRouterDril", "clickPicRouterDril_MouseUp", "tbpDebug"),
                    ("button1", "button1_Click_1", "tbpSettings"),
                    ("clickPicMode1", "clickPicMode1_MouseUp", "tbpMain"),
                };
                // Each row starts on the page the row before it left, so the order of the table
                // matters.
                foreach ((string control, string handler, string page) in presses)
                {
                    Press(form, control, handler);
                    Assert.Equal(page, tabs.SelectedTab.Name);
                }

                // the settings screens read the settings again on press and show the switches
                Press(form, "clickPicSettings", "clickPicSettings_MouseUp");
                Press(form, "clickPicGeneral", "clickPicGeneral_MouseDown");
                // A count of two is the startup read plus this MouseDown, so none of the MouseUp
                // presses above sent a read.
                Assert.True(Pump(() => form.MainWob.isAccessibleSerial && device.Commands.Count(code => code == "B") == 2));
                Press(form, "clickPicGeneral", "clickPicGeneral_MouseUp");
                // The first three follow GenInputSensors = 1, the motor inversion left at zero,
                // and GenRulerInvers = 1.
                Assert.Equal(new[] { true, false, true, true }, new[] { "picInputSensorsGreen", "picMotorInversGreen", "picRulerInversGreen", "picToggleLeft" }.Select(picture => Field<PictureBox>(form, picture).Visible));
            }

            // a piece of three characters is acknowledged like any other, and the end mark ends the read
            using (new LinkedPorts())
            using (SerialPort device = new SerialPort(LinkedPorts.DeviceSide, 115200))
            {
                device.Open();
                SettingsCommunication link = new SettingsCommunication(LinkedPorts.ProgramSide, 115200);
                link.SendGetMainSettings();
                Assert.True(Pump(() => device.BytesToRead == 3)); // 'B'
                // Discarding the request bytes means the next count sees only the program's
                // acknowledgement.
                device.DiscardInBuffer();
                device.Write("0|0");
                Assert.True(Pump(() => device.BytesToRead == 3)); // '1','2','1'
                device.Write("11H");
                // isAccessibleSerial turns true again only once the read has ended, so this
                // confirms that the end mark was handled.
                Assert.True(Pump(() => link.isAccessibleSerial));
            }
        }

        [Fact]
        public void SpeedScreenCommandsChangeTheDevicesState()
        {
            using (Line device = new Line(Port, settings: KnownSettings()))
            using (StartForm form = Panel())
            {
                Control.ControlCollection speedPage = Field<TabControl>(form, "tabControl1").TabPages["tbpSpeed"].Controls;
                PictureBox stop = Field<PictureBox>(form, "picSpeedStop");
                // Polls the given index of states.txt until it holds the value, with a limit of
                // 3000.
                Func<int, string, bool> state = (index, value) => Pump(() => Fields(device, "states.txt").ElementAtOrDefault(index) == value, 3000);
                Press(form, "clickPicSpeed", "clickPicSpeed_MouseUp");

                Press(form, "clickPicSpeedStart", "clickPicSpeedStart_MouseUp");
                Assert.True(state(8, "1"));
                Assert.True(stop.Visible);
                // Child index 0 is the front of the z-order, so the stop picture now covers the
                // start button.
                Assert.Equal(0, speedPage.GetChildIndex(stop));

                Press(form, "clickPicDir", "clickPicDir_MouseUp");
                Assert.True(state(6, "1"));
                Press(form, "clickPicSpeedLoop", "clickPicSpeedLoop_MouseUp");
                Assert.True(state(7, "1"));
                // The loop is switched off by pressing its green picture, not the click area that
                // switched it on.
                Press(form, "picSpeedLoopGreen", "picSpeedLoopGreen_MouseUp");
                Assert.True(state(7, "0"));
                Press(form, "clickPicGTS", "clickPicGTS_MouseUp");
                Assert.True(state(9, "1"));
                Press(form, "picSpeedGTSGreen", "picSpeedGTSGreen_MouseUp");
                Assert.True(state(9, "0"));

                Press(form, "picSpeedStop", "picSpeedStop_MouseUp_1");
                Assert.True(state(8, "0"));
                Assert.False(stop.Visible);
                // After a stop, the start button is brought back to the front.
                Assert.Equal(0, speedPage.GetChildIndex(Field<Control>(form, "clickPicSpeedStart")));
            }
        }

        [Fact]
        public void PanelWithoutItsPortShowsNotConnectedAndLogsFailedSends()
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("ru-RU"); // the system's, with a decimal comma
            // The Line sits on a different port, so the panel's own port is missing; display.txt
            // must stay empty.
            using (Line other = new Line("/dev/ttyUSB_OTHER", display: true))
            using (StartForm form = new StartForm())
            using (MessageBoxes boxes = new MessageBoxes())
            {
                form.Show();
                Press(form, "clickPicSpeed", "clickPicSpeed_MouseUp");
                Press(form, "clickPicSpeedStart", "clickPicSpeedStart_MouseUp");
                Press(form, "clickPicDir", "clickPicDir_MouseUp");

                // Only two boxes appear for three presses, because opening the speed screen needs
                // no port; start and direction each show one.
                Assert.Equal(new[] { "COM4 не подключен.", "COM4 не подключен." }, boxes.Texts);
                Assert.False(Field<PictureBox>(form, "picSpeedStop").Visible);
                Assert.False(Field<PictureBox>(form, "picSpeedDir").Visible);
                Assert.Equal("", other.Text("display.txt"));

                // a value typed with the numpad's point is read back as typed
                Press(form, "clickPicSettings", "clickPicSettings_MouseUp");
                Press(form, "clickPicGeneral", "clickPicGeneral_MouseUp");
                Click(form, "lbMaxSpeed_MouseUp", Field<Label>(form, "lbMaxSpeed"));
                foreach (string name in new[] { "AC", "Num1", "Num2", "NumPoint", "Num7", "NumOK" }) Press(form, "clickPic" + name, "clickPic" + name + "_MouseUp");
                Press(form, "clickPicSettingsBack", "clickPicSettingsBack_MouseUp");
                // 12.7 comes back even though the culture set above uses a decimal comma.
                Assert.Equal(12.7f, form.MainWob.MainSettings.GenMaxSpeed);

                SettingsCommunication link = new SettingsCommunication("/dev/ttyUSB_GONE", 115200);
                link.SendRunCommand();
                link.Send20Zero();
                // The two sends to a missing port add six entries to ErrLog between them.
                Assert.Equal(6, link.ErrLog.Count);

                // a states reply cut short by the read window leaves the states as they were
                typeof(SettingsCommunication).GetMethod("DecodeCurrentStatesString", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(link, new object[] { "0|2|12.5" });
                // steps_counter keeps its starting 0 because the short reply is not applied.
                Assert.Equal(0f, link.CurrentStatesValues.steps_counter);
            }
        }

        [Fact]
        public void RefreshWhileRunningShowsTheDevicesMotion()
        {
            using (Line device = new Line(Port, settings: KnownSettings()))
            using (StartForm form = Panel())
            {
                Press(form, "clickPicSpeed", "clickPicSpeed_MouseUp");
                Press(form, "clickPicSpeedStart", "clickPicSpeedStart_MouseUp");
                // The speed climbs to 100, the GenCurrentSpeed in KnownSettings.
                Assert.True(Pump(() => form.blbCurrentSpeed.Text == "100.00"));

                float coordinate = float.Parse(form.blbCoordinate.Text, CultureInfo.InvariantCulture);
                Assert.True(coordinate < 0); // moving left at 100 per second
                // Steps equal the coordinate times GenStepsPerUnit 50; for example, -2.00 gives
                // -100.00. The 0.5 tolerance allows for both being rounded.
                Assert.Equal(coordinate * 50.0, double.Parse(form.blbStepsCount.Text, CultureInfo.InvariantCulture), 0.5); // both shown to 0.01
                // 5000 = speed 100 times 50 steps per unit.
                Assert.Equal("5000.00", form.blbFrequency.Text);
                Assert.Equal(100, Field<int[]>(form, "speedValues")[59]);
                // The marker's Left is the truncated coordinate scaled by the strip width over
                // 2000; for example, -3.7 becomes -3, and with a width of 400 that is -3 × 400 /
                // 2000 = -0.6, which the int cast makes 0.
                Assert.Equal((int)((int)coordinate * Field<Panel>(form, "panel3").Width / 2000.0), Field<PictureBox>(form, "picCoordinate").Left);
                Assert.Equal("100.00", Field<Label>(form, "lbSpeedZadano").Text);

                // moving right onto the sensor, still accelerating: the target stays, the sensor marker is in front
                form.MainWob.CurrentStatesValues.current_direction = 1;
                form.MainWob.CurrentStatesValues.current_kn_state = 1;
                // 37 is below the target of 100, which is the still-accelerating case where the
                // target label must not change.
                form.MainWob.CurrentStatesValues.current_speed_calc = 37;
                form.RefreshVisualData();
                Assert.Equal("100.00", Field<Label>(form, "lbSpeedZadano").Text);
                Control.ControlCollection strip = Field<Panel>(form, "panel3").Controls;
                // A lower child index is nearer the front, so the red sensor marker is drawn over
                // the limit picture.
                Assert.True(strip.GetChildIndex(Field<Control>(form, "picKNRightRed")) < strip.GetChildIndex(Field<Control>(form, "picLimitRight")));
            }
        }

        [Fact]
        public void NumpadEditsAreSentToTheDevice()
        {
            using (Line device = new Line(Port, settings: KnownSettings()))
            using (StartForm form = Panel())
            {
                TabControl tabs = Field<TabControl>(form, "tabControl1");
                Label maxSpeed = Field<Label>(form, "lbMaxSpeed");
                Label typed = Field<Label>(form, "lbNumpadValue");
                Action<string> key = name => Press(form, "clickPic" + name, "clickPic" + name + "_MouseUp");
                Press(form, "clickPicSettings", "clickPicSettings_MouseUp");
                Press(form, "clickPicGeneral", "clickPicGeneral_MouseUp");

                Click(form, "lbMaxSpeed_MouseUp", maxSpeed);
                Assert.Equal("tbpNumpad", tabs.SelectedTab.Name);
                // The numpad starts from the label's current value, so 7 is appended to 8900.
                key("Num7");
                Assert.Equal("89007", typed.Text);
                // ESC discards the typing, keeps the old value and returns to the page the label
                // was on.
                key("NumESC");
                Assert.Equal("8900", maxSpeed.Text);
                Assert.Equal("tbpSettingsGeneral", tabs.SelectedTab.Name);

                Click(form, "lbMaxSpeed_MouseUp", maxSpeed);
                // AC clears, then 1, 2, point and 5 give 12.5; Back removes the 5 and 7 makes
                // 12.7.
                foreach (string name in new[] { "AC", "Num1", "Num2", "NumPoint", "Num5", "NumBack", "Num7" }) key(name);
                Assert.Equal("12.7", typed.Text);
                key("NumOK");
                Assert.Equal("12.7", maxSpeed.Text);
                Press(form, "clickPicSettingsBack", "clickPicSettingsBack_MouseUp");
                // The edited settings reach the device only when leaving the settings screen;
                // index 7 is the max speed.
                Assert.True(Pump(() => Fields(device, "settings.txt").ElementAtOrDefault(7) == "12.7", 3000));
                Assert.Equal("25000.5", Fields(device, "settings.txt")[10]); // the fraction of a value not edited stays

                // the target speed on the speed screen is sent on OK
                Press(form, "clickPicSpeedBack", "clickPicSpeedBack_MouseUp");
                Press(form, "clickPicSpeed", "clickPicSpeed_MouseUp");
                Click(form, "lbSpeedZadano_MouseUp", Field<Label>(form, "lbSpeedZadano"));
                foreach (string name in new[] { "AC", "Num2", "Num5", "Num0", "NumOK" }) key(name);
                Assert.Equal("tbpSpeed", tabs.SelectedTab.Name);
                // The speed screen sends on OK, without needing a Back press; the 250 lands at
                // index 8.
                Assert.True(Pump(() => Fields(device, "settings.txt").ElementAtOrDefault(8) == "250", 3000));
            }
        }

        [Fact]
        public void DebugPageSendsTheTestStructAndItsCommands()
        {
            using (Line device = new Line(Port, settings: KnownSettings()))
            using (StartForm form = Panel())
            {
                Click(form, "btTestDST_Click");
                // The test struct's first 25 fields hold 1 to 25, which is how the device's
                // settings file starts after the send.
                Assert.True(Pump(() => device.Text("settings.txt").StartsWith(string.Join("|", Enumerable.Range(1, 25))), 3000));

                foreach (string button in new[] { "button2_Click", "button6_Click", "button8_Click", "button9_Click", "button4_Click" }) Click(form, button);
                // Seven codes in all: the startup read's B, then those from these clicks, ending
                // with a fresh settings read.
                Assert.True(Pump(() => form.MainWob.isAccessibleSerial && device.Commands.Length == 7));
                Assert.Equal(new[] { "B", "8", "D", "D", "P", "A", "B" }, device.Commands);
                // After these commands the device's settings match its defaults file.
                Assert.Equal(device.Text("settings.txt"), device.Text("defaults.txt"));

                Timer refresh = Field<Timer>(form, "tmVisualRefresh");
                Click(form, "button3_Click");
                Assert.True(refresh.Enabled);
                Click(form, "button5_Click");
                Assert.False(refresh.Enabled);
                Click(form, "pictureBox5_Click");
                // pictureBox5 closes the panel, and the form is disposed before the using block
                // ends.
                Assert.True(form.IsDisposed);
            }
        }

        [Fact]
        public void ImageSendGoesThroughTheLoadingPage()
        {
            string folder = TempFolder();
            string previous = Environment.CurrentDirectory;
            using (Line device = new Line(Port, settings: KnownSettings()))
            using (StartForm form = Panel())
            {
                // button7 opens Program.StmComPort, "COM4", which Mono takes as a path in the working directory
                Run(folder, "ln", "-s " + Port + " COM4");
                // The directory is switched only after Panel() has opened the panel's own port.
                Environment.CurrentDirectory = folder;
                try
                {
                    Click(form, "button7_Click");

                    Assert.Equal("tbpLoadingMessage", Field<TabControl>(form, "tabControl1").SelectedTab.Name);
                    // picLoadBack becomes visible when the write has finished, so waiting for it
                    // waits for the whole send.
                    Assert.True(Pump(() => Field<PictureBox>(form, "picLoadBack").Visible));
                    Assert.Equal("Data writing is complete successfully.", Field<Label>(form, "lbLoadMessage").Text);
                    ImageArrayCollector pictures = new ImageArrayCollector();
                    pictures.CreateTotalImageList();
                    // The expected bytes come from building the same image list and converting it
                    // with BinareData; Written(0) is the first block the device received.
                    Assert.Equal(BinareData.UshortArrayToByteArray(pictures.image_list), device.Written(0));
                }
                finally
                {
                    // The working directory is restored before its folder, with the COM4 link in
                    // it, is removed.
                    Environment.CurrentDirectory = previous;
                    Directory.Delete(folder, true);
                }
            }
        }
    }
}
