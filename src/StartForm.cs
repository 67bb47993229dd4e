/*
 * Runs a touch-panel style front end for a serial-connected controller. It is one form whose tab
 * control has its tab strip collapsed, so transparent picture-box hotspots and tappable labels
 * switch pages from code. Settings live in MainWob.MainSettings: the SetToControlFromSettings
 * methods copy them into labels and toggle pictures, the ReadFromControlToSettings methods parse
 * them back, and each back handler sends them when its page's dirty flag was raised by an edit.
 * Live data flows the other way: tmVisualRefresh requests states each second, and the
 * onRefreshVisualData callback lands in RefreshVisualData, which fills the bordered labels, the
 * 60-sample speed graph on panel2 and the coordinate strip. After a send, MainWob can start
 * timer1, whose fifth tick marks the serial line accessible again and sends a pending speed
 * command; the loading page is driven by PBGCommand values polled by tmExecutor.
 */
using System;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace UPAN_WIN
{
    public partial class StartForm : Form
    {
        private const int TopOffset = 0; // Отступ сверху
        private const int LeftOffset = 0; // Отступ слева
        /// <summary>
        /// DrawGraph spreads 60 samples across this width using integer division, so the last point
        /// lands at x = 59 * 509 / 60 = 500, not at 509.
        /// </summary>
        private const int GraphWidth = 509; // Ширина графика
        /// <summary>
        /// The vertical scale for DrawGraph is 0 at y = 89 (the bottom) and YAxisMaxValue at y = 0
        /// (the top); panel2 is 90 pixels high, so the whole range fits.
        /// </summary>
        private const int GraphHeight = 89; // Высота графика
        /// <summary>
        /// A speed above this value gives a negative y in DrawGraph, and that part of the line
        /// falls above the top edge of panel2.
        /// </summary>
        private const int YAxisMaxValue = 10000; // Максимальное значение по оси Y
        /// <summary>
        /// Holds a rolling window of speed samples, oldest at index 0 and newest at index 59.
        /// AddSpeedValue shifts it, and ClearVisualData replaces it with a zero-filled array.
        /// </summary>
        private int[] speedValues = new int[60]; // Массив для хранения значений скорости
        private int global_counter = 0;

        private Screens current_screen; // перечисление возможных экранов
        /// <summary>
        /// Replaced by a new Numpad each time a value label is tapped. All numpad key handlers
        /// forward to whichever instance was created last.
        /// </summary>
        private Numpad numpad_wob; // локальный numpad
        /// <summary>
        /// Created in the constructor; MainSettings and CurrentStatesValues on it are the shared
        /// state every settings and display method here reads or writes.
        /// </summary>
        public SettingsCommunication MainWob; // абстрактная внешняя обертка для всей работы с системой

        /// <summary>
        /// Alpha 0 makes the hotspot fully transparent; the release handlers restore this so the
        /// page's background image shows through again.
        /// </summary>
        private System.Drawing.Color semiTransparentColor = System.Drawing.Color.FromArgb(
            0,
            System.Drawing.Color.Blue
        );

        /// <summary>
        /// Alpha 80 gives a faint blue tint while a hotspot is held down, as press feedback.
        /// </summary>
        private System.Drawing.Color semiTransparentColorAfterClick = System.Drawing.Color.FromArgb(
            80,
            System.Drawing.Color.Blue
        );

        // элементы отображения постоянных данных
        public BorderLabel blbStepsCount;
        /// <summary>
        /// Like blbStepsCount above, these bordered labels are built in the constructor, not in
        /// InitializeComponent, and are shown and hidden with the live-data header labels.
        /// </summary>
        public BorderLabel blbCoordinate;
        public BorderLabel blbCurrentSpeed;
        public BorderLabel blbFrequency;

        /// <summary>
        /// Counts timer1 ticks since StartTimer1; timer1_Tick resets it to 0 when it passes 4.
        /// </summary>
        private int timer1_cnt = 0;

        /// <summary>
        /// These three dirty flags are set by the editing handlers of the general, calibrate and
        /// parking pages. They are checked by that page's back handler and cleared together by
        /// SendSettingsToController after a successful send.
        /// </summary>
        public bool isGeneralSettingsChange = false;
        public bool isCalibrateSettingsChange = false;
        public bool isParkingSettingsChange = false;
        /// <summary>
        /// Is true only while RefreshSettingsValueInControls copies settings into the controls.
        /// </summary>
        public bool eventOff = false;

        /// <summary>
        /// Holds 1 after SendSettingsToController sends a speed or loop change. timer1_Tick
        /// consumes it, resetting it to 0 and sending the set-speed command once the serial line is
        /// marked accessible.
        /// </summary>
        public int PostActionNumber = 0; // действие после подтверждения настроек на Паде
        private int test_coordinate = 0;

        /// <summary>
        /// Name of the page that was showing when ShowLoadPage switched to the loading page;
        /// CloseLoadingPage and picLoadBack return to it by name.
        /// </summary>
        private string CurrentTabName = "";
        /// <summary>
        /// Amount added to the progress bar per step, both in ChangeProgressValue and for
        /// PBGCommand 3.
        /// </summary>
        public int ProgressStepValue = 1;
        /// <summary>
        /// Acts as a one-slot mailbox read by tmExecutor_Tick every 200 ms: 1 applies PBGMaxValue
        /// as the maximum, 2 shows the bar, 3 advances one step, 4 hides the bar and shows the back
        /// picture. Because it is a single int, a second value written before the next tick
        /// replaces the first, and only the last one is acted on.
        /// </summary>
        public int PBGCommand = 0;
        /// <summary>
        /// Used as the progress bar maximum when PBGCommand 1 is handled.
        /// </summary>
        private int PBGMaxValue = 100;

        private CoordinateGraph CoorGraphic; // объект реализующий графическое отображение координаты

        public StartForm()
        {
            // Must run first, because every statement below reads or positions controls that
            // InitializeComponent creates.
            InitializeComponent();
            // Numbers are shown, typed (the numpad's point) and read back with '.', as the decoders do.
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");

            // Placed just under lbStepsCountHeader (header at y 89, value box at y 114); the other
            // three value boxes follow their own headers the same way.
            this.blbStepsCount = new BorderLabel
            {
                Text = "0.00",
                BorderColor = System.Drawing.Color.LawnGreen,
                BorderThickness = 1,
                AutoSize = false,
                Location = new System.Drawing.Point(35, 114),
                Size = new System.Drawing.Size(107, 24),
                TextAlign = System.Drawing.ContentAlignment.MiddleCenter,
                BackColor = System.Drawing.Color.Transparent
            };
            // Until HideVisualControls runs at the end of the constructor, the new label is
            // visible on the form.
            this.Controls.Add(blbStepsCount);

            this.blbCoordinate = new BorderLabel
            {
                Text = "0.00",
                BorderColor = System.Drawing.Color.LawnGreen,
                BorderThickness = 1,
                AutoSize = false,
                Location = new System.Drawing.Point(35, 179),
                Size = new System.Drawing.Size(107, 24),
                TextAlign = System.Drawing.ContentAlignment.MiddleCenter,
                BackColor = System.Drawing.Color.Transparent
            };
            this.Controls.Add(blbCoordinate);

            this.blbCurrentSpeed = new BorderLabel
            {
                Text = "0.00",
                BorderColor = System.Drawing.Color.LawnGreen,
                BorderThickness = 1,
                AutoSize = false,
                Location = new System.Drawing.Point(34, 244),
                Size = new System.Drawing.Size(107, 24),
                TextAlign = System.Drawing.ContentAlignment.MiddleCenter,
                BackColor = System.Drawing.Color.Transparent
            };
            this.Controls.Add(blbCurrentSpeed);

            this.blbFrequency = new BorderLabel
            {
                Text = "0.00",
                BorderColor = System.Drawing.Color.LawnGreen,
                BorderThickness = 1,
                AutoSize = false,
                Location = new System.Drawing.Point(34, 307),
                Size = new System.Drawing.Size(107, 24),
                TextAlign = System.Drawing.ContentAlignment.MiddleCenter,
                BackColor = System.Drawing.Color.Transparent
            };
            this.Controls.Add(blbFrequency);


            this.StartPosition = FormStartPosition.CenterScreen;
            // With the designer's fixed tab size mode, a one-pixel item height collapses the tab
            // headers. Pages then change only through SelectTab and SelectedTab calls from the
            // handlers.
            tabControl1.ItemSize = new System.Drawing.Size(0, 1);
            current_screen = Screens.main;

            // создаем экземпляр связи
            MainWob = new SettingsCommunication(Program.StmComPort, Program.StmComPortSpeed);
            // MainWob invokes these delegates, so the form's display, the post-send delay timer
            // and the settings refresh run when the communication object decides.
            MainWob.onRefreshVisualData = this.RefreshVisualData; // получение актуальных данных с контроллера
            MainWob.onStartTimer1 = this.StartTimer1; // запуск таймера для задержки после отправки массива без ожидания ответа
            MainWob.RefreshSettingsInControl = this.RefreshSettingsValueInControls;
            
            // Settings are requested only if the port exists; otherwise the settings labels keep
            // the designer text "50.00" until a later request succeeds.
            if (SettingsCommunication.IsPortAvailable(Program.StmComPort))
            {
                MainWob.SendGetMainSettings();
            }

            // Bundles the strip's picture boxes (limit marks, red KN marks, coordinate marker and
            // the panel3 that holds them) so that CoordinateGraph can move and show them.
            CoordinateGraph_DST CoorGraphDstBase = new CoordinateGraph_DST();
            CoorGraphDstBase.LeftKN = picKNLeftRed;
            CoorGraphDstBase.RightKN = picKNRightRed;
            CoorGraphDstBase.LeftLimit = picLimitLeft;
            CoorGraphDstBase.RightLimit = picLimitRight;
            CoorGraphDstBase.wPanel = panel3;
            CoorGraphDstBase.Coordinate = picCoordinate;

            CoorGraphic = new CoordinateGraph(CoorGraphDstBase); // работа с графическим лимб
            CoorGraphic.ShowLimit();       // показ лимитов
            CoorGraphic.ShowCoordinate(0); // показ выбранной координаты

            // Starts with the live-data labels, graph panels and coordinate strip hidden;
            // clickPicSpeed_MouseUp shows them when the speed page opens.
            HideVisualControls();

            // panel2 is repainted through DrawGraph whenever AddSpeedValue invalidates it.
            panel2.Paint += new PaintEventHandler(DrawGraph);

            // In pic mode the window becomes borderless and a little larger (680 x 550 instead of
            // the designer's 662 x 536).
            if (Program.isPicMode) SpecInit();
            
        }


        /// <summary>
        /// Assigned to MainWob.RefreshSettingsInControl, this pushes all three settings groups from
        /// MainSettings into their pages at once, with eventOff raised around the copy.
        /// </summary>
        public void RefreshSettingsValueInControls()
        {
            eventOff = true;
            SetToControlFromSettingsGENERAL();
            SetToControlFromSettingsPARKING();
            SetToControlFromSettingsCALIBRATE();
            eventOff = false;
        }

        /// <summary>
        /// Resets the four value boxes and the speed history. panel2 is not invalidated here, so
        /// the emptied graph appears on its next paint.
        /// </summary>
        public void ClearVisualData()
        {
            speedValues = new int[60];
            blbStepsCount.Text = "0.00";
            blbCoordinate.Text = "0.00";
            blbCurrentSpeed.Text = "0.00";
            blbFrequency.Text = "0.00";
        }

        /// <summary>
        /// Shows the live-data set (bordered values, their headers, the graph panels and the
        /// coordinate strip in panel3) for the speed page.
        /// </summary>
        public void ShowVisualControls()
        {


            blbStepsCount.Visible = true;
            blbCoordinate.Visible = true;
            blbCurrentSpeed.Visible = true;
            blbFrequency.Visible = true;

            lbStepsCountHeader.Visible = true;

            lbCoordinateHeader.Visible = true;

            lbCurrentSpeedHeader.Visible = true;

            lbFrequencyHeader.Visible = true;

            panel1.Visible = true;

            panel2.Visible = true;

            panel3.Visible = true;
        }

        /// <summary>
        /// Mirrors ShowVisualControls and also stops tmVisualRefresh, so leaving the speed page
        /// ends status polling as well as hiding the display.
        /// </summary>
        public void HideVisualControls()
        {
            
            blbStepsCount.Visible = false;
            blbCoordinate.Visible = false;
            blbCurrentSpeed.Visible = false;
            blbFrequency.Visible = false;

            lbStepsCountHeader.Visible = false;

            lbCoordinateHeader.Visible = false;

            lbCurrentSpeedHeader.Visible = false;

            lbFrequencyHeader.Visible = false;

            panel1.Visible = false;

            panel2.Visible = false;

            panel3.Visible = false;

            // Stopping here also covers the constructor call, where the timer has not yet been
            // started.
            tmVisualRefresh.Stop();
        }

        /// <summary>
        /// Adds one sample and drops the oldest. For example, [a, b, ..., z] with new value s
        /// becomes [b, ..., z, s]. Each call copies 59 elements, then invalidates panel2 so
        /// DrawGraph repaints.
        /// </summary>
        public void AddSpeedValue(int speed)
        {
            // Сдвигаем все значения влево, чтобы освободить место для нового значения
            for (int i = 0; i < speedValues.Length - 1; i++)
            {
                speedValues[i] = speedValues[i + 1];
            }

            // Добавляем новое значение в конец массива
            speedValues[speedValues.Length - 1] = speed;

            // Перерисовываем панель
            panel2.Invalidate();
        }

        private void GenerateTestData()
        {
            Random rand = new Random();
            for (int i = 0; i < speedValues.Length; i++)
            {
                // Random.Next's upper bound is exclusive, so values run from 0 to 10000 inclusive,
                // matching YAxisMaxValue.
                speedValues[i] = rand.Next(0, 10001); // Генерируем значение от 0 до 10000
            }
        }

        /// <summary>
        /// Draws 59 segments joining consecutive samples, scaled with integer arithmetic. For speed
        /// 5000: y = 89 - 5000 * 89 / 10000 = 89 - 44 = 45. For the first segment, x1 = 0 and x2 =
        /// 509 / 60 = 8.
        /// </summary>
        private void DrawGraph(object sender, PaintEventArgs e)
        {
            // Получаем графический объект для рисования
            System.Drawing.Graphics g = e.Graphics;

            for (int i = 1; i < speedValues.Length; i++)
            {
                int x1 = (i - 1) * GraphWidth / 60;
                // The multiplication happens before the division so small speeds are not truncated
                // to 0 first; 89 times any value up to about 24 million stays within int range.
                int y1 = GraphHeight - (speedValues[i - 1] * GraphHeight / YAxisMaxValue);
                int x2 = i * GraphWidth / 60;
                int y2 = GraphHeight - (speedValues[i] * GraphHeight / YAxisMaxValue);

                // Рисуем линию между двумя точками
                g.DrawLine(System.Drawing.Pens.LawnGreen, x1, y1, x2, y2);
            }
        }


        /// <summary>
        /// Handles two event names. "change_speed_zadano" and "change_loop_mode" re-read the
        /// general page before sending and arm PostActionNumber. "back_click" sends MainSettings as
        /// it stands, so its callers read their page into MainSettings beforehand. Any other name
        /// does nothing.
        /// </summary>
        public void SendSettingsToController(string event_name)
        {
            if (event_name == "change_speed_zadano" || event_name == "change_loop_mode")
            {
                ReadFromControlToSettingsGENERAL();
                if (SettingsCommunication.IsPortAvailable(Program.StmComPort))
                {
                    MainWob.SendSettingsStruct();
                    // A single send carries the whole settings struct, so every page's dirty flag
                    // is cleared, not only the one that triggered it.
                    isGeneralSettingsChange = false;
                    isCalibrateSettingsChange = false;
                    isParkingSettingsChange = false;
                    PostActionNumber = 1;
                }
                else
                {
                    // The dirty flags stay set on this path, so the next back tap tries the send
                    // again.
                    MessageBox.Show(Program.StmComPort + " не подключен");
                }
            }
            
            if (event_name == "back_click")
            {
                if (SettingsCommunication.IsPortAvailable(Program.StmComPort))
                {
                    MainWob.SendSettingsStruct();
                    isGeneralSettingsChange = false;
                    isCalibrateSettingsChange = false;
                    isParkingSettingsChange = false;
                }
                else
                {
                    MessageBox.Show(Program.StmComPort + " не подключен");
                }
            }



        }

        /// <summary>
        /// Copies the calibrate page into MainSettings. An empty label leaves the stored value
        /// untouched. A label that does not parse stores 0, because float.TryParse sets its out
        /// value to 0 on failure; for example "abc" becomes 0.
        /// </summary>
        public void ReadFromControlToSettingsCALIBRATE()
        {
            float fTempValue = 0.0f;

            if (this.lbDistanceMeasured.Text != "")
            {
                float.TryParse(this.lbDistanceMeasured.Text, out fTempValue);
                MainWob.MainSettings.CalibrMeasDist = fTempValue;
            }

            if (this.lbCalibrSpeed.Text != "")
            {
                float.TryParse(this.lbCalibrSpeed.Text, out fTempValue);
                MainWob.MainSettings.CalibrSpeed = fTempValue;
            }

            if (this.lbCalibrDistanceToMove.Text != "")
            {
                float.TryParse(this.lbCalibrDistanceToMove.Text, out fTempValue);
                MainWob.MainSettings.CalibrDistMove = fTempValue;
            }

            if (this.lbCalibrStepPerUnit.Text != "")
            {
                float.TryParse(this.lbCalibrStepPerUnit.Text, out fTempValue);
                MainWob.MainSettings.CalibrStepsPerUnit = fTempValue;
            }
        }

        /// <summary>
        /// Works like the calibrate reader, with the homing direction also taken from the toggle's
        /// Tag.
        /// </summary>
        public void ReadFromControlToSettingsPARKING()
        {
            float fTempValue = 0.0f;

            if (this.lbHomingSpeedUp.Text != "")
            {
                float.TryParse(this.lbHomingSpeedUp.Text, out fTempValue);
                MainWob.MainSettings.ParkHomingSpeedUp = fTempValue;
            }

            if (this.lbHomingSpeedDown.Text != "")
            {
                float.TryParse(this.lbHomingSpeedDown.Text, out fTempValue);
                MainWob.MainSettings.ParkHomingSpeedDown = fTempValue;
            }

            if (this.lbBackOffUnits.Text != "")
            {
                float.TryParse(this.lbBackOffUnits.Text, out fTempValue);
                MainWob.MainSettings.ParkBackOffUnits = fTempValue;
            }

            if (this.lbSensorsCoordinate.Text != "")
            {
                float.TryParse(this.lbSensorsCoordinate.Text, out fTempValue);
                MainWob.MainSettings.ParkSensorCoordinate = fTempValue;
            }

            // Tag is unboxed straight to byte, so it must hold a boxed byte, as
            // SetToControlFromSettingsPARKING and ToggleTagValue store. A null Tag, before any
            // load or tap, counts as 0.
            MainWob.MainSettings.ParkHomingDir = this.clickPicParkToggle.Tag != null ? (byte)this.clickPicParkToggle.Tag : (byte)0;
        }

        /// <summary>
        /// Reads the four numeric labels plus the speed page's set-point label, then the four
        /// toggle Tags, each falling back to 0 when null.
        /// </summary>
        public void ReadFromControlToSettingsGENERAL()
        {
            float fTempValue = 0.0f;

            if (this.lbStepsPerUnit.Text != "")
            {
                float.TryParse(this.lbStepsPerUnit.Text, out fTempValue);
                MainWob.MainSettings.GenStepsPerUnit = fTempValue;
            }

            if (this.lbMaxSpeed.Text != "")
            {
                float.TryParse(this.lbMaxSpeed.Text, out fTempValue);
                MainWob.MainSettings.GenMaxSpeed = fTempValue;
            }

            if (this.lbAcceler.Text != "")
            {
                float.TryParse(this.lbAcceler.Text, out fTempValue);
                MainWob.MainSettings.GenAcceler = fTempValue;
            }

            if (this.lbDeceler.Text != "")
            {
                float.TryParse(this.lbDeceler.Text, out fTempValue);
                MainWob.MainSettings.GenDeceler = fTempValue;
            }

            if (this.lbSpeedZadano.Text != "")
            {
                float.TryParse(this.lbSpeedZadano.Text, out fTempValue);
                MainWob.MainSettings.GenCurrentSpeed = fTempValue;
            }

            // Each toggle's state lives in the hotspot's Tag, not in the green picture's
            // visibility; the pictures are only its on-screen mirror.
            MainWob.MainSettings.GenInputSensors = this.clickPicInputSensors.Tag != null ? (byte)this.clickPicInputSensors.Tag : (byte)0;

            MainWob.MainSettings.GenMotorInvers = this.clickPicMotorInvers.Tag != null ? (byte)this.clickPicMotorInvers.Tag : (byte)0;

            MainWob.MainSettings.GenRulerInvers = this.clickPicRulerInvers.Tag != null ? (byte)this.clickPicRulerInvers.Tag : (byte)0;

            MainWob.MainSettings.GenUnitsType = this.clickPicSettToggle.Tag != null ? (byte)this.clickPicSettToggle.Tag : (byte)0;
        }

        /// <summary>
        /// Values are shown in full, so 12.7 shows as "12.7" and reading the controls back later
        /// stores 12.7.
        /// </summary>
        public void SetToControlFromSettingsGENERAL()
        {
            // These use the thread's culture, which the constructor sets to en-US, so the decimal
            // point matches what float.TryParse expects when the labels are read back.
            lbStepsPerUnit.Text = MainWob.MainSettings.GenStepsPerUnit.ToString();
            lbMaxSpeed.Text = MainWob.MainSettings.GenMaxSpeed.ToString();
            lbAcceler.Text = MainWob.MainSettings.GenAcceler.ToString();
            lbDeceler.Text = MainWob.MainSettings.GenDeceler.ToString();

            // The green overlay is visible exactly when the flag is 1; any other byte value shows
            // as off.
            if (MainWob.MainSettings.GenInputSensors == 1)
            {
                picInputSensorsGreen.Visible = true;
            }
            else
            {
                picInputSensorsGreen.Visible = false;
            }
            // Stores the field's own byte value, boxed, so later ToggleTagValue and the reader's
            // byte unbox both succeed.
            clickPicInputSensors.Tag = MainWob.MainSettings.GenInputSensors;

            if (MainWob.MainSettings.GenMotorInvers == 1)
            {
                picMotorInversGreen.Visible = true;
            }
            else
            {
                picMotorInversGreen.Visible = false;
            }
            clickPicMotorInvers.Tag = MainWob.MainSettings.GenMotorInvers;

            if (MainWob.MainSettings.GenRulerInvers == 1)
            {
                picRulerInversGreen.Visible = true;
            }
            else
            {
                picRulerInversGreen.Visible = false;
            }
            clickPicRulerInvers.Tag = MainWob.MainSettings.GenRulerInvers;

            // For the units toggle, a value of 1 shows picToggleLeft.
            if (MainWob.MainSettings.GenUnitsType == 1)
            {
                picToggleLeft.Visible = true;
            }
            else
            {
                picToggleLeft.Visible = false;
            }
            clickPicSettToggle.Tag = MainWob.MainSettings.GenUnitsType;

            lbSpeedZadano.Text = MainWob.MainSettings.GenCurrentSpeed.ToString();
        }

        /// <summary>
        /// Every calibration value keeps its fraction.
        /// </summary>
        public void SetToControlFromSettingsCALIBRATE()
        {
            lbCalibrDistanceToMove.Text = MainWob.MainSettings.CalibrDistMove.ToString();
            lbCalibrSpeed.Text = MainWob.MainSettings.CalibrSpeed.ToString();
            lbDistanceMeasured.Text = MainWob.MainSettings.CalibrMeasDist.ToString();
            lbCalibrStepPerUnit.Text = MainWob.MainSettings.CalibrStepsPerUnit.ToString();
        }

        /// <summary>
        /// The parking toggle's picture is shown when ParkHomingDir is 1, and the byte goes into
        /// clickPicParkToggle.Tag for the reader.
        /// </summary>
        public void SetToControlFromSettingsPARKING()
        {
            lbHomingSpeedUp.Text = MainWob.MainSettings.ParkHomingSpeedUp.ToString();
            lbHomingSpeedDown.Text = MainWob.MainSettings.ParkHomingSpeedDown.ToString();
            lbBackOffUnits.Text = MainWob.MainSettings.ParkBackOffUnits.ToString();
            lbSensorsCoordinate.Text = MainWob.MainSettings.ParkSensorCoordinate.ToString();

            if (MainWob.MainSettings.ParkHomingDir == 1)
            {
                picParkToggle.Visible = true;
            }
            else
            {
                picParkToggle.Visible = false;
            }
            clickPicParkToggle.Tag = MainWob.MainSettings.ParkHomingDir;
        }

        /// <summary>
        /// Selects a page by its Name property, for example "tbpSpeed", not by its Text.
        /// </summary>
        public void TabSelector(string tabName)
        {
            tabControl1.SelectTab(tabName);
        }

        private void SpecInit()
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ClientSize = new System.Drawing.Size(680, 550);
        }

        /// <summary>
        /// Wired as MainWob.onStartTimer1. It runs timer1 at 500 ms, and timer1_Tick stops it
        /// itself after five ticks.
        /// </summary>
        public void StartTimer1()
        {
            timer1.Enabled = true;
            timer1.Start();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }


        /// <summary>
        /// Gives the pressed picture box the tinted color; clup restores full transparency. Both
        /// cast sender with `as`, and are wired only to picture-box mouse events here.
        /// </summary>
        private void cldwn(object sender)
        {
            (sender as PictureBox).BackColor = semiTransparentColorAfterClick;
        }

        private void clup(object sender)
        {
            (sender as PictureBox).BackColor = semiTransparentColor;
        }

        private void clickPicSettings_MouseDown(object sender, MouseEventArgs e)
        {
            clickPicSettings.BackColor = semiTransparentColorAfterClick;
        }

        private void clickPicSettings_MouseUp(object sender, MouseEventArgs e)
        {
            clickPicSettings.BackColor = semiTransparentColor;
            // Index 1 is tbpSettings, by the order in which the designer adds the pages to
            // tabControl1.
            tabControl1.SelectedTab = tabControl1.TabPages[1];
        }

        private void clickPicSpeed_MouseDown(object sender, MouseEventArgs e)
        {
            cldwn(sender);
        }

        private void clickPicSpeed_MouseUp(object sender, MouseEventArgs e)
        {
            clup(sender);
            tabControl1.SelectTab("tbpSpeed");
            current_screen = Screens.speed;
            // Only shows the display; status polling begins when Start is tapped and sends "run".
            ShowVisualControls();
        }

        private void clickPicMode1_MouseDown(object sender, MouseEventArgs e)
        {
            cldwn(sender);
        }

        private void clickPicMode1_MouseUp(object sender, MouseEventArgs e)
        {
            clup(sender);
            // Index 0 is tbpMain.
            tabControl1.SelectedTab = tabControl1.TabPages[0];
            current_screen = Screens.main;
        }


        private void clickPicGeneral_MouseDown(object sender, MouseEventArgs e)
        {
            cldwn(sender);

            // Sending the request on press leaves the time until release for the reply to arrive.
            // MouseUp then copies whatever MainSettings holds, which may still be the earlier
            // values.
            MainWob.SendGetMainSettings();
        }

        /// <summary>
        /// Fills the general page from MainSettings before switching to it, so the page opens
        /// showing stored values rather than stale label text.
        /// </summary>
        private void clickPicGeneral_MouseUp(object sender, MouseEventArgs e)
        {
            clup(sender);
            SetToControlFromSettingsGENERAL();
            tabControl1.SelectTab("tbpSettingsGeneral");
            current_screen = Screens.settings_general;
        }


        private void clickPicCalibrate_MouseDown(object sender, MouseEventArgs e)
        {
            cldwn(sender);
            MainWob.SendGetMainSettings();
        }

        private void clickPicCalibrate_MouseUp(object sender, MouseEventArgs e)
        {
            clup(sender);
            SetToControlFromSettingsCALIBRATE();
            tabControl1.SelectTab("tbpCalibrate");
            current_screen = Screens.calibrate;
        }

        private void clickPicParking_MouseDown(object sender, MouseEventArgs e)
        {
            cldwn(sender);

            MainWob.SendGetMainSettings();
        }

        private void clickPicParking_MouseUp(object sender, MouseEventArgs e)
        {
            clup(sender);

            SetToControlFromSettingsPARKING();
            tabControl1.SelectTab("tbpParkSettings");
            current_screen = Screens.settings_parking;
        }

        private void lbStepsPerUnit_MouseUp(object sender, MouseEventArgs e)
        {
            // Opens the numpad for the tapped label, passing the page name to return to. The dirty
            // flag is raised at once, even if the edit is later cancelled with ESC.
            this.numpad_wob = new Numpad(sender as Label, "tbpSettingsGeneral", this, this.lbNumpadValue);
            isGeneralSettingsChange = true;
        }

        private void pictureBox5_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void clickPicNumESC_MouseUp(object sender, MouseEventArgs e)
        {
            // The numpad handlers below assume a Numpad was opened through a label tap beforehand,
            // since they call straight into numpad_wob.
            numpad_wob.onEscClick();
        }

        private void clickPicNumOK_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void clickPicNumOK_MouseUp(object sender, MouseEventArgs e)
        {
            numpad_wob.onOKClick();
        }

        private void clickPicAC_MouseUp(object sender, MouseEventArgs e)
        {
            // The Numpad methods return the new entry text, and each handler writes it into
            // lbNumpadValue.
            lbNumpadValue.Text = numpad_wob.onACClick();
        }

        private void clickPicNumBack_MouseUp(object sender, MouseEventArgs e)
        {
            lbNumpadValue.Text = numpad_wob.RemoveLastSymbol();
        }

        private void clickPicNum0_MouseUp(object sender, MouseEventArgs e)
        {
            lbNumpadValue.Text = numpad_wob.AddSymbol("0");
        }

        private void clickPicNumPoint_MouseUp(object sender, MouseEventArgs e)
        {
            // The point is sent as "." which, with the en-US culture set in the constructor,
            // parses as the decimal separator.
            lbNumpadValue.Text = numpad_wob.AddSymbol(".");
        }

        private void clickPicNum1_MouseUp(object sender, MouseEventArgs e)
        {
            lbNumpadValue.Text = numpad_wob.AddSymbol("1");
        }

        private void clickPicNum2_MouseUp(object sender, MouseEventArgs e)
        {
            lbNumpadValue.Text = numpad_wob.AddSymbol("2");
        }

        private void clickPicNum3_MouseUp(object sender, MouseEventArgs e)
        {
            lbNumpadValue.Text = numpad_wob.AddSymbol("3");
        }

        private void clickPicNum4_MouseUp(object sender, MouseEventArgs e)
        {
            lbNumpadValue.Text = numpad_wob.AddSymbol("4");
        }

        private void clickPicNum5_MouseUp(object sender, MouseEventArgs e)
        {
            lbNumpadValue.Text = numpad_wob.AddSymbol("5");
        }

        private void clickPicNum6_MouseUp(object sender, MouseEventArgs e)
        {
            lbNumpadValue.Text = numpad_wob.AddSymbol("6");
        }

        private void clickPicNum7_MouseUp(object sender, MouseEventArgs e)
        {
            lbNumpadValue.Text = numpad_wob.AddSymbol("7");
        }

        private void clickPicNum8_MouseUp(object sender, MouseEventArgs e)
        {
            lbNumpadValue.Text = numpad_wob.AddSymbol("8");
        }

        private void clickPicNum9_MouseUp(object sender, MouseEventArgs e)
        {
            lbNumpadValue.Text = numpad_wob.AddSymbol("9");
        }

        /// <summary>
        /// The page is read into MainSettings first, so a send carries the edits; the send happens
        /// only if something on this page was tapped.
        /// </summary>
        private void clickPicSettingsBack_MouseUp(object sender, MouseEventArgs e)
        {
            current_screen = Screens.settings_menu;
            ReadFromControlToSettingsGENERAL();
            if (isGeneralSettingsChange) SendSettingsToController("back_click");
            clup(sender);
            tabControl1.SelectTab("tbpSettings");
        }

        private void clickPicSettingsBack_MouseDown(object sender, MouseEventArgs e)
        {
            cldwn(sender);
        }

        /// <summary>
        /// When visible, picToggleLeft lies in front of clickPicSettToggle (it was added to the
        /// page first) and takes the tap. It flips the Tag and hides itself, uncovering the
        /// hotspot, so the next tap goes to clickPicSettToggle_MouseUp.
        /// </summary>
        private void picToggleLeft_MouseUp(object sender, MouseEventArgs e)
        {
            clickPicSettToggle.Tag = ToggleTagValue(clickPicSettToggle.Tag);

            if (picToggleLeft.Visible)
            {
                picToggleLeft.Visible = false;
            }
            isGeneralSettingsChange = true;
        }

        /// <summary>
        /// Same overlay pattern as picToggleLeft: a tap on the visible green picture flips the Tag
        /// to off and uncovers clickPicInputSensors.
        /// </summary>
        private void picInputSensorsGreen_MouseUp(object sender, MouseEventArgs e)
        {
            clickPicInputSensors.Tag = ToggleTagValue(clickPicInputSensors.Tag);

            if (picInputSensorsGreen.Visible)
            {
                picInputSensorsGreen.Visible = false;
            }
            isGeneralSettingsChange = true;
        }

        private void picRulerInversGreen_MouseUp(object sender, MouseEventArgs e)
        {
            clickPicRulerInvers.Tag = ToggleTagValue(clickPicRulerInvers.Tag);

            if (picRulerInversGreen.Visible)
            {
                picRulerInversGreen.Visible = false;
            }
            isGeneralSettingsChange = true;
        }

        /// <summary>
        /// Acceleration, max speed and deceleration open the numpad exactly as steps-per-unit does,
        /// returning to the general page.
        /// </summary>
        private void lbAcceler_MouseUp(object sender, MouseEventArgs e)
        {
            this.numpad_wob = new Numpad(sender as Label, "tbpSettingsGeneral", this, this.lbNumpadValue);
            isGeneralSettingsChange = true;
        }

        private void lbMaxSpeed_MouseUp(object sender, MouseEventArgs e)
        {
            this.numpad_wob = new Numpad(sender as Label, "tbpSettingsGeneral", this, this.lbNumpadValue);
            isGeneralSettingsChange = true;
        }

        private void lbDeceler_MouseUp(object sender, MouseEventArgs e)
        {
            this.numpad_wob = new Numpad(sender as Label, "tbpSettingsGeneral", this, this.lbNumpadValue);
            isGeneralSettingsChange = true;
        }

        /// <summary>
        /// Flips the Tag and the green picture's visibility together, so the picture keeps
        /// mirroring Tag == 1.
        /// </summary>
        private void clickPicMotorInvers_MouseUp(object sender, MouseEventArgs e)
        {
            clickPicMotorInvers.Tag = ToggleTagValue(clickPicMotorInvers.Tag);

            if (picMotorInversGreen.Visible)
            {
                picMotorInversGreen.Visible = false;
            }
            else
            {
                picMotorInversGreen.Visible = true;
            }
            isGeneralSettingsChange = true;
        }

        private void picMotorInversGreen_MouseUp(object sender, MouseEventArgs e)
        {
            clickPicMotorInvers.Tag = ToggleTagValue(clickPicMotorInvers.Tag);

            if (picMotorInversGreen.Visible)
            {
                picMotorInversGreen.Visible = false;
            }
            isGeneralSettingsChange = true;
        }

        private void clickPicRulerInvers_MouseUp(object sender, MouseEventArgs e)
        {
            clickPicRulerInvers.Tag = ToggleTagValue(clickPicRulerInvers.Tag);

            if (picRulerInversGreen.Visible)
            {
                picRulerInversGreen.Visible = false;
            }
            else
            {
                picRulerInversGreen.Visible = true;
            }
            isGeneralSettingsChange = true;
        }

        /// <summary>
        /// Tags on the toggle pictures hold a boxed byte, as set from the byte settings fields.
        /// Unboxing any other boxed type here throws InvalidCastException. A null tag counts as 0
        /// and, like any byte other than 1, flips to 1.
        /// </summary>
        private byte ToggleTagValue(object iTag)
        {
            byte result = 0;
            if (iTag == null) return 1;
            // A boxed 1 gives 0; a boxed 0, 2 or any other byte gives 1.
            if ((byte)iTag == 1)
            {
                result = 0;
            }
            else
            {
                result = 1;
            }
            return result;
        }

        private void clickPicInputSensors_MouseUp(object sender, MouseEventArgs e)
        {
            // меняем свойство юивешки
            clickPicInputSensors.Tag = ToggleTagValue(clickPicInputSensors.Tag);

            if (picInputSensorsGreen.Visible)
            {
                picInputSensorsGreen.Visible = false;
            }
            else
            {
                picInputSensorsGreen.Visible = true;
            }
            isGeneralSettingsChange = true;
        }

        private void clickPicSettToggle_MouseUp(object sender, MouseEventArgs e)
        {
            clickPicSettToggle.Tag = ToggleTagValue(clickPicSettToggle.Tag);

            if (picToggleLeft.Visible)
            {
                picToggleLeft.Visible = false;
            }
            else
            {
                picToggleLeft.Visible = true;
            }

            isGeneralSettingsChange = true;
        }

        /// <summary>
        /// No dirty flag is raised for the set-point, since the speed page has no back-and-send
        /// path of its own.
        /// </summary>
        private void lbSpeedZadano_MouseUp(object sender, MouseEventArgs e)
        {
            this.numpad_wob = new Numpad(sender as Label, "tbpSpeed", this, this.lbNumpadValue);
        }

        private void clickPicSpeedBack_MouseUp(object sender, MouseEventArgs e)
        {
            clup(sender);
            tabControl1.SelectTab("tbpMain");
            current_screen = Screens.main;
            // Also stops tmVisualRefresh, so returning to the main page ends polling even while
            // the motor was started.
            HideVisualControls();
        }

        private void clickPicSpeedBack_MouseDown(object sender, MouseEventArgs e)
        {
            cldwn(sender);
        }

        /// <summary>
        /// The visible green loop picture sits in front of its hotspot, so tapping it means "turn
        /// loop off". The picture is hidden only when the command went out, which is when the port
        /// exists.
        /// </summary>
        private void picSpeedLoopGreen_MouseUp(object sender, MouseEventArgs e)
        {
            
                if (SendCommandsToController("disable_loop_mode"))
                {
                    if (picSpeedLoopGreen.Visible)
                    {
                        picSpeedLoopGreen.Visible = false;
                    }
                }

        }

        /// <summary>
        /// The picture changes only after a successful send, so with no port the display keeps the
        /// previous loop state.
        /// </summary>
        private void clickPicSpeedLoop_MouseUp(object sender, MouseEventArgs e)
        {
            
                if (SendCommandsToController("set_loop_mode"))
                {
                    if (picSpeedLoopGreen.Visible)
                    {
                        picSpeedLoopGreen.Visible = false;
                    }
                    else
                    {
                        picSpeedLoopGreen.Visible = true;
                    }
                }
            
        }

        /// <summary>
        /// Same pattern as loop mode: the green GTS picture appears on start, and a tap on it sends
        /// "stop_gts".
        /// </summary>
        private void clickPicGTS_MouseUp(object sender, MouseEventArgs e)
        {
            if (SendCommandsToController("start_gts"))
            {
                if (picSpeedGTSGreen.Visible)
                {
                    picSpeedGTSGreen.Visible = false;
                }
                else
                {
                    picSpeedGTSGreen.Visible = true;
                }
            }
        }

        private void picSpeedGTSGreen_MouseUp(object sender, MouseEventArgs e)
        {
            if (SendCommandsToController("stop_gts"))
            {
                if (picSpeedGTSGreen.Visible)
                {
                    picSpeedGTSGreen.Visible = false;
                }
            }
        }

        private void picSpeedDir_MouseUp(object sender, MouseEventArgs e)
        {
            if (SendCommandsToController("dir_toggle"))
            {
                if (picSpeedDir.Visible)
                {
                    picSpeedDir.Visible = false;
                }
            }
        }

        /// <summary>
        /// Both direction handlers send the same "dir_toggle". The picture shows a local on/off
        /// flip, not a direction read back from the controller.
        /// </summary>
        private void clickPicDir_MouseUp(object sender, MouseEventArgs e)
        {
            if (SendCommandsToController("dir_toggle"))
            {
                if (picSpeedDir.Visible)
                {
                    picSpeedDir.Visible = false;
                }
                else
                {
                    picSpeedDir.Visible = true;
                }
            }
        }

        private void StartForm_Load(object sender, EventArgs e)
        {
        }

        private void picSpeedStop_MouseUp(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Returns false only when the port is not present, after showing a message. A name not in
        /// the switch sends nothing and still returns true. "run" and "stop" also start and stop
        /// status polling.
        /// </summary>
        private bool SendCommandsToController(string cmdName)
        {
            bool result = true;
            if (SettingsCommunication.IsPortAvailable(Program.StmComPort))
            {
                switch (cmdName)
                {
                    case "run":
                        MainWob.SendRunCommand();
                        tmVisualRefresh.Start(); // запуск таймера обновления визуальной информации
                        break;
                    case "dir_toggle":
                        MainWob.SendToggleDirCommand();
                        break;
                    case "stop":
                        MainWob.SendStopCommand();
                        tmVisualRefresh.Stop();
                        break;
                    case "set_loop_mode":
                        MainWob.SendSetLoopCommand();
                        break;
                    case "disable_loop_mode":
                        MainWob.SendDisableLoopCommand();
                        break;
                    case "start_gts":
                        MainWob.SendStartGTSCommand();
                        break;
                    case "stop_gts":
                        MainWob.SendStopGTSCommand();
                        break;
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(Program.StmComPort + " не подключен.");
                result = false;
            }

            return result;

        }
        private void clickPicSpeedStart_MouseUp(object sender, MouseEventArgs e)
        {

            // SendCommandsToController has already started tmVisualRefresh for "run"; calling
            // Start again on a running timer keeps it running.
            if (SendCommandsToController("run"))
            {
                picSpeedStop.Visible = true;

                // Child index 0 is the front of the z-order, so the stop picture now covers the
                // start hotspot and the next tap on that spot reaches picSpeedStop_MouseUp_1.
                tabControl1.TabPages["tbpSpeed"].Controls.SetChildIndex(picSpeedStop, 0);
                tabControl1.TabPages["tbpSpeed"].Controls.SetChildIndex(clickPicSpeedStart, 1);

                ClearVisualData();
                tmVisualRefresh.Enabled = true;
                tmVisualRefresh.Start();
            }

        }

        private void tbpSpeed_Click(object sender, EventArgs e)
        {
        }

        private void picSpeedStop_MouseUp_1(object sender, MouseEventArgs e)
        {
            if (SendCommandsToController("stop"))
            {
                // возвращаем старую кнопку Старт вперед и убираем кнопку Стоп

                picSpeedStop.Visible = false;

                // Reverses the swap made on start, putting the start hotspot back in front for the
                // next run.
                tabControl1.TabPages["tbpSpeed"].Controls.SetChildIndex(picSpeedStop, 1);
                tabControl1.TabPages["tbpSpeed"].Controls.SetChildIndex(clickPicSpeedStart, 0);

                tmVisualRefresh.Stop();
            }

        }

        /// <summary>
        /// Each tick, every 1000 ms, only sends the request. The reply reaches the screen through
        /// RefreshVisualData.
        /// </summary>
        private void tmVisualRefresh_Tick(object sender, EventArgs e)
        {
            MainWob.SendGetCurrentStatesData();
        }

        private void clickPicParkBack_MouseDown(object sender, MouseEventArgs e)
        {
            cldwn(sender);
        }

        /// <summary>
        /// Follows the same read, send-if-dirty, return pattern as the general page's back handler.
        /// </summary>
        private void clickPicParkBack_MouseUp(object sender, MouseEventArgs e)
        {
            current_screen = Screens.settings_menu;
            ReadFromControlToSettingsPARKING();
            if (isParkingSettingsChange) SendSettingsToController("back_click");
            clup(sender);
            tabControl1.SelectTab("tbpSettings");
        }

        private void clickPicCalibrBack_MouseDown(object sender, MouseEventArgs e)
        {
            cldwn(sender);
        }

        private void clickPicCalibrBack_MouseUp(object sender, MouseEventArgs e)
        {
            current_screen = Screens.settings_menu;
            ReadFromControlToSettingsCALIBRATE();
            if (isCalibrateSettingsChange) SendSettingsToController("back_click");
            clup(sender);
            tabControl1.SelectTab("tbpSettings");
        }

        /// <summary>
        /// Both pictures share the same bounds, so swapping child indexes decides which one gets
        /// the next tap. Each handler swaps them and flips the homing-direction Tag.
        /// </summary>
        private void clickPicParkToggle_MouseUp(object sender, MouseEventArgs e)
        {
            picParkToggle.Visible = true;
            tabControl1.TabPages["tbpParkSettings"].Controls.SetChildIndex(picParkToggle, 0);
            tabControl1.TabPages["tbpParkSettings"].Controls.SetChildIndex(clickPicParkToggle, 1);
            clickPicParkToggle.Tag = ToggleTagValue(clickPicParkToggle.Tag);
            isParkingSettingsChange = true;
        }

        private void picParkToggle_MouseUp(object sender, MouseEventArgs e)
        {
            picParkToggle.Visible = false;
            tabControl1.TabPages["tbpParkSettings"].Controls.SetChildIndex(picParkToggle, 1);
            tabControl1.TabPages["tbpParkSettings"].Controls.SetChildIndex(clickPicParkToggle, 0);
            clickPicParkToggle.Tag = ToggleTagValue(clickPicParkToggle.Tag);
            isParkingSettingsChange = true;
        }

        private void lbHomingSpeedUp_MouseUp(object sender, MouseEventArgs e)
        {
            this.numpad_wob = new Numpad(sender as Label, "tbpParkSettings", this, this.lbNumpadValue);
            isParkingSettingsChange = true;
        }

        private void lbHomingSpeedDown_MouseUp(object sender, MouseEventArgs e)
        {
            this.numpad_wob = new Numpad(sender as Label, "tbpParkSettings", this, this.lbNumpadValue);
            isParkingSettingsChange = true;
        }

        private void lbBackOffUnits_MouseUp(object sender, MouseEventArgs e)
        {
            this.numpad_wob = new Numpad(sender as Label, "tbpParkSettings", this, this.lbNumpadValue);
            isParkingSettingsChange = true;
        }

        private void lbSensorsCoordinate_MouseUp(object sender, MouseEventArgs e)
        {
            this.numpad_wob = new Numpad(sender as Label, "tbpParkSettings", this, this.lbNumpadValue);
            isParkingSettingsChange = true;
        }

        private void lbCalibrDistanceToMove_MouseUp(object sender, MouseEventArgs e)
        {
            this.numpad_wob = new Numpad(sender as Label, "tbpCalibrate", this, this.lbNumpadValue);
            isCalibrateSettingsChange = true;
        }

        private void lbCalibrSpeed_MouseUp(object sender, MouseEventArgs e)
        {
            this.numpad_wob = new Numpad(sender as Label, "tbpCalibrate", this, this.lbNumpadValue);
            isCalibrateSettingsChange = true;
        }

        private void lbDistanceMeasured_MouseUp(object sender, MouseEventArgs e)
        {
            this.numpad_wob = new Numpad(sender as Label, "tbpCalibrate", this, this.lbNumpadValue);
            isCalibrateSettingsChange = true;
        }

        /// <summary>
        /// The calibrate page's Save and Calibrate pictures only swap which one is in front. No
        /// setting is read or sent in these four handlers.
        /// </summary>
        private void picCalibrSaveGreen_MouseUp(object sender, MouseEventArgs e)
        {
            picCalibrSaveGreen.Visible = false;
            tabControl1.TabPages["tbpCalibrate"].Controls.SetChildIndex(picCalibrSaveGreen, 1);
            tabControl1.TabPages["tbpCalibrate"].Controls.SetChildIndex(clickPicCalibrSave, 0);
        }

        private void clickPicCalibrSave_MouseUp(object sender, MouseEventArgs e)
        {
            picCalibrSaveGreen.Visible = true;
            tabControl1.TabPages["tbpCalibrate"].Controls.SetChildIndex(picCalibrSaveGreen, 0);
            tabControl1.TabPages["tbpCalibrate"].Controls.SetChildIndex(clickPicCalibrSave, 1);

        }

        private void clickPicCalibrCalibr_MouseUp(object sender, MouseEventArgs e)
        {
            picCalibrCalibrGray.Visible = true;
            tabControl1.TabPages["tbpCalibrate"].Controls.SetChildIndex(picCalibrCalibrGray, 0);
            tabControl1.TabPages["tbpCalibrate"].Controls.SetChildIndex(clickPicCalibrCalibr, 1);
        }

        private void picCalibrCalibrGray_MouseUp(object sender, MouseEventArgs e)
        {
            picCalibrCalibrGray.Visible = false;
            tabControl1.TabPages["tbpCalibrate"].Controls.SetChildIndex(picCalibrCalibrGray, 1);
            tabControl1.TabPages["tbpCalibrate"].Controls.SetChildIndex(clickPicCalibrCalibr, 0);
        }

        /// <summary>
        /// Opens the debug page; its "back" button returns to the settings menu.
        /// </summary>
        private void clickPicRouterDril_MouseUp(object sender, MouseEventArgs e)
        {
            this.tabControl1.SelectTab("tbpDebug");
        }

        private void button1_Click_1(object sender, EventArgs e)
        {
            this.tabControl1.SelectTab("tbpSettings");
            this.current_screen = Screens.settings_menu;
        }

        /// <summary>
        /// Fills every field with a different value, 1 to 25 in declaration order, so a received
        /// block shows where each field landed. Thread.Sleep holds the UI thread for 100 ms between
        /// the wait command and the struct.
        /// </summary>
        private void btTestDST_Click(object sender, EventArgs e)
        {
            MainSettingsDST mSettTemp = new MainSettingsDST();
            mSettTemp.block_type = 1;
            mSettTemp.data_type = 2;
            mSettTemp.GenUnitsType = 3;
            mSettTemp.GenInputSensors = 4;
            mSettTemp.GenMotorInvers = 5;
            mSettTemp.GenRulerInvers = 6;
            mSettTemp.GenStepsPerUnit = 7.0f;
            mSettTemp.GenMaxSpeed = 8.0f;
            mSettTemp.GenCurrentSpeed = 9.0f;
            mSettTemp.GenAcceler = 10.0f;
            mSettTemp.GenDeceler = 11.0f;
            mSettTemp.GenMaxScaleValue = 12.0f;
            mSettTemp.GenMinScaleValue = 13.0f;
            mSettTemp.GenStepsPerShaftRevolution = 14.0f;
            mSettTemp.ParkHomingDir = 15;
            mSettTemp.ParkSensorCoordinate = 16.0f;
            mSettTemp.ParkHomingSpeedUp = 17.0f;
            mSettTemp.ParkHomingSpeedDown = 18.0f;
            mSettTemp.ParkBackOffUnits = 19.0f;
            mSettTemp.CalibrDistMove = 20.0f;
            mSettTemp.CalibrSpeed = 21.0f;
            mSettTemp.CalibrMeasDist = 22.0f;
            mSettTemp.CalibrStepsPerUnit = 23.0f;
            mSettTemp.LoopModeState = 24;
            mSettTemp.CurrentDirection = 25;

            if (SettingsCommunication.IsPortAvailable(Program.StmComPort))
            {
                MainWob.SendWaitSettingsCommand();
                Thread.Sleep(100);
                MainWob._SendSettingsStruct(mSettTemp);
            }
            else
            {
                MessageBox.Show(Program.StmComPort + " не подключен.");
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            MainWob.Send20Zero();
        }

        /// <summary>
        /// Runs every 500 ms. Send20Zero goes out on each tick, five times in all. On the fifth
        /// tick (count 5 &gt; 4) the timer stops, the serial line is marked accessible, and a
        /// pending PostActionNumber of 1 sends the set-speed command once.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1_cnt++;
            if (timer1_cnt > 4)
            {
                timer1_cnt = 0;
                timer1.Stop();
                MainWob.isAccessibleSerial = true;

                if (PostActionNumber == 1)
                {
                    PostActionNumber = 0;
                    MainWob.SendSetSpeedCommand();
                }
            }
            MainWob.Send20Zero();
        }

        /// <summary>
        /// Reached through the onRefreshVisualData callback and from tmClosRXCurrent_Tick. "F2"
        /// gives two decimals, for example 12.5 shows as "12.50", with a point because of the en-US
        /// culture set in the constructor.
        /// </summary>
        public void RefreshVisualData()
        {
            // реализация обновления экрана актуальными данными
            this.blbCoordinate.Text = this.MainWob.CurrentStatesValues.current_coordinate.ToString("F2");
            this.blbCurrentSpeed.Text = this.MainWob.CurrentStatesValues.current_speed_calc.ToString("F2");
            this.blbFrequency.Text = this.MainWob.CurrentStatesValues.current_frequency.ToString("F2");
            this.blbStepsCount.Text = this.MainWob.CurrentStatesValues.steps_counter.ToString("F2");

            // The cast truncates toward zero, so a speed of 123.9 is plotted as 123.
            AddSpeedValue((int)MainWob.CurrentStatesValues.current_speed_calc);

            // отображение графически координаты
            CoorGraphic.ShowCoordinate((int)MainWob.CurrentStatesValues.current_coordinate);
            
            // A direction of 1 points the strip's marker right; any other value points it left.
            if (MainWob.CurrentStatesValues.current_direction == 1)
            {
                CoorGraphic.SetDirToRight();
            }
            else
            {
                CoorGraphic.SetDirToLeft();
            }
            


            // отображение графически состояния КН

            if (MainWob.CurrentStatesValues.current_kn_state == 1)
            {
                CoorGraphic.ShowKN();
            }

            // преобразование данных в визуализацию и занесение в контролы основного экрана
            // The target speed label shows the set-point, which is read back as the target.
            this.lbSpeedZadano.Text = this.MainWob.MainSettings.GenCurrentSpeed.ToString("F2");
        }

        /// <summary>
        /// tmClosRXCurrent has a 200 ms interval and stops itself on its first tick, so it acts as
        /// a one-shot delay.
        /// </summary>
        public void StartTimerCloseRX()
        {
            tmClosRXCurrent.Enabled = true;
            tmClosRXCurrent.Start();
        }

        private void tmClosRXCurrent_Tick(object sender, EventArgs e)
        {
            tmClosRXCurrent.Stop();
            RefreshVisualData();
            // With no message, debug001 dumps the state fields and switches to the debug page, so
            // each one-shot ends on tbpDebug.
            debug001();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            ClearVisualData();
            tmVisualRefresh.Enabled = true;
            tmVisualRefresh.Start();
        }


        /// <summary>
        /// A non-empty message is logged on its own. An empty call logs thirteen
        /// CurrentStatesValues fields, one per line. Either way the debug page is selected.
        /// </summary>
        public void debug001(string iMsg = "")
        {
            if (iMsg != "")
            {
                AppendTextToDebugLog(iMsg);
                tabControl1.SelectTab("tbpDebug");
            }
            else
            {
                AppendTextToDebugLog(MainWob.CurrentStatesValues.stub_zero.ToString());
                AppendTextToDebugLog(MainWob.CurrentStatesValues.data_type.ToString());
                AppendTextToDebugLog(MainWob.CurrentStatesValues.steps_counter.ToString());
                AppendTextToDebugLog(this.MainWob.CurrentStatesValues.current_coordinate.ToString());
                AppendTextToDebugLog(this.MainWob.CurrentStatesValues.current_speed_calc.ToString());
                AppendTextToDebugLog(this.MainWob.CurrentStatesValues.current_frequency.ToString());
                AppendTextToDebugLog(MainWob.CurrentStatesValues.current_direction.ToString());
                AppendTextToDebugLog(MainWob.CurrentStatesValues.current_loop_state.ToString());
                AppendTextToDebugLog(MainWob.CurrentStatesValues.current_pwm_state.ToString());
                AppendTextToDebugLog(MainWob.CurrentStatesValues.current_bt_state.ToString());
                AppendTextToDebugLog(MainWob.CurrentStatesValues.current_kn_state.ToString());
                AppendTextToDebugLog(MainWob.CurrentStatesValues.current_activity.ToString());
                AppendTextToDebugLog(MainWob.CurrentStatesValues.current_global_mode.ToString());
                tabControl1.SelectTab("tbpDebug");
            }
        }

        private void AppendTextToDebugLog(string iStr)
        {
            // The line break comes before each entry, so every entry starts on a new line and the
            // log begins with one empty line.
            rtbDebug.AppendText("\r\n" + iStr);
        }

        private void button4_Click(object sender, EventArgs e)
        {
            MainWob.SendGetCurrentStatesData();
            MainWob.SendGetMainSettings();
        }

        private void button5_Click(object sender, EventArgs e)
        {
            tmVisualRefresh.Stop();
        }

        private void button6_Click(object sender, EventArgs e)
        {
            MainWob.SendStartTestCommand();
        }

        // тест отправки массива изображений
        private void button7_Click(object sender, EventArgs e)
        {
            // Builds the full image list, then hands it to ImageDataSender, which gets the port
            // settings and this form.
            ImageDataSender wob = new ImageDataSender(Program.StmComPort, Program.StmComPortSpeed, this);
            ImageArrayCollector bob = new ImageArrayCollector();
            bob.CreateTotalImageList();
            wob.InitSendingSeq2(bob.image_list);
        }

        public void EndMessage()
        {
            MessageBox.Show("Done!");
        }

        private void button8_Click(object sender, EventArgs e)
        {
            MainWob.SendStartTestCommand();
        }

        private void button9_Click(object sender, EventArgs e)
        {
            MainWob.SendSaveDefaultSettings();
        }

        public void SetLoadingMessage(string new_message)
        {
            this.lbLoadMessage.Text = new_message;
        }

        /// <summary>
        /// Skips a step that would pass Maximum, because ProgressBar.Value rejects values above it.
        /// For example, Value 98, step 5, Maximum 100 gives 103 and stays at 98, while 97 + 3 = 100
        /// is accepted.
        /// </summary>
        public void ChangeProgressValue()
        {
            pgbLoading.Visible = true;
            int temp_value = pgbLoading.Value + this.ProgressStepValue;
            
            if (temp_value > pgbLoading.Maximum)
            {
            }
            else pgbLoading.Value = temp_value;
        }

        public void ShowLoadPage(string init_message)
        {
            // Remembers the current page so CloseLoadingPage can return to it. If the loading page
            // is already showing, its own name is stored.
            this.CurrentTabName = this.tabControl1.SelectedTab.Name;
            this.pgbLoading.Value = 0;
            this.lbLoadMessage.Text = init_message;
            this.tabControl1.SelectTab("tbpLoadingMessage");
        }

        public void CloseLoadingPage()
        {
            this.pgbLoading.Visible = false;
            this.tabControl1.SelectTab(CurrentTabName);
        }

        /// <summary>
        /// Also starts tmExecutor, so PBGCommand values are polled again after an earlier command 4
        /// stopped the timer.
        /// </summary>
        public void SetNewProgressBarMaximum(int new_pgb_max)
        {
            this.pgbLoading.Visible = true;
            this.pgbLoading.Maximum = new_pgb_max;
            this.picLoadBack.Visible = false;
            this.tmExecutor.Start();
        }

        public void StartExecuteTimer()
        {
            this.tmExecutor.Start();
        }
        
        /// <summary>
        /// Checks the commands in turn and resets each one it handles to 0. Command 3 adds a step
        /// only while the result stays below Maximum: with Value 97, step 3 and Maximum 100 it
        /// stays at 97, unlike ChangeProgressValue, which would accept 100.
        /// </summary>
        private void tmExecutor_Tick(object sender, EventArgs e)
        {
            if (this.PBGCommand == 1)
            {
                this.PBGCommand = 0;
                this.pgbLoading.Maximum = PBGMaxValue;
            }

            if (this.PBGCommand == 2)
            {
                this.PBGCommand = 0;
                this.pgbLoading.Visible = true;
                this.picLoadBack.Visible = false;
            }

            if (this.PBGCommand == 3)
            {
                this.PBGCommand = 0;
                this.pgbLoading.Value = this.pgbLoading.Value + this.ProgressStepValue < this.pgbLoading.Maximum ?
                    this.pgbLoading.Value + this.ProgressStepValue :
                    this.pgbLoading.Value;
            }

            if (this.PBGCommand == 4)
            {
                this.PBGCommand = 0;
                this.pgbLoading.Visible = false;
                this.picLoadBack.Visible = true;
                // Polling ends here; StartExecuteTimer or SetNewProgressBarMaximum restarts it.
                this.tmExecutor.Stop();
            }
        }

        /// <summary>
        /// The back picture, shown by command 4, returns to the page that was showing before
        /// ShowLoadPage.
        /// </summary>
        private void picLoadBack_MouseUp(object sender, MouseEventArgs e)
        {
            this.tabControl1.SelectTab(CurrentTabName);
        }
    }
}
