namespace UPAN_WIN
{
    partial class StartForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StartForm));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tbpMain = new System.Windows.Forms.TabPage();
            this.clickPicSpeed = new System.Windows.Forms.PictureBox();
            this.clickPicSettings = new System.Windows.Forms.PictureBox();
            this.tbpSettings = new System.Windows.Forms.TabPage();
            this.clickPicRouterDril = new System.Windows.Forms.PictureBox();
            this.clickPicParking = new System.Windows.Forms.PictureBox();
            this.clickPicCalibrate = new System.Windows.Forms.PictureBox();
            this.clickPicGeneral = new System.Windows.Forms.PictureBox();
            this.clickPicMode1 = new System.Windows.Forms.PictureBox();
            this.tbpSpeed = new System.Windows.Forms.TabPage();
            this.clickPicSpeedStart = new System.Windows.Forms.PictureBox();
            this.picSpeedStop = new System.Windows.Forms.PictureBox();
            this.picSpeedDir = new System.Windows.Forms.PictureBox();
            this.clickPicDir = new System.Windows.Forms.PictureBox();
            this.picSpeedGTSGreen = new System.Windows.Forms.PictureBox();
            this.clickPicGTS = new System.Windows.Forms.PictureBox();
            this.picSpeedLoopGreen = new System.Windows.Forms.PictureBox();
            this.clickPicSpeedLoop = new System.Windows.Forms.PictureBox();
            this.clickPicSpeedBack = new System.Windows.Forms.PictureBox();
            this.lbSpeedZadano = new System.Windows.Forms.Label();
            this.tbpSettingsGeneral = new System.Windows.Forms.TabPage();
            this.picToggleLeft = new System.Windows.Forms.PictureBox();
            this.picInputSensorsGreen = new System.Windows.Forms.PictureBox();
            this.clickPicSettToggle = new System.Windows.Forms.PictureBox();
            this.picRulerInversGreen = new System.Windows.Forms.PictureBox();
            this.clickPicInputSensors = new System.Windows.Forms.PictureBox();
            this.clickPicRulerInvers = new System.Windows.Forms.PictureBox();
            this.picMotorInversGreen = new System.Windows.Forms.PictureBox();
            this.clickPicMotorInvers = new System.Windows.Forms.PictureBox();
            this.clickPicSettingsBack = new System.Windows.Forms.PictureBox();
            this.lbDeceler = new System.Windows.Forms.Label();
            this.lbMaxSpeed = new System.Windows.Forms.Label();
            this.lbAcceler = new System.Windows.Forms.Label();
            this.lbStepsPerUnit = new System.Windows.Forms.Label();
            this.tbpNumpad = new System.Windows.Forms.TabPage();
            this.clickPicAC = new System.Windows.Forms.PictureBox();
            this.clickPicNumPoint = new System.Windows.Forms.PictureBox();
            this.clickPicNumPlus = new System.Windows.Forms.PictureBox();
            this.clickPicNum0 = new System.Windows.Forms.PictureBox();
            this.clickPicNum3 = new System.Windows.Forms.PictureBox();
            this.clickPicNum2 = new System.Windows.Forms.PictureBox();
            this.clickPicNum1 = new System.Windows.Forms.PictureBox();
            this.clickPicNum6 = new System.Windows.Forms.PictureBox();
            this.clickPicNum5 = new System.Windows.Forms.PictureBox();
            this.clickPicNum4 = new System.Windows.Forms.PictureBox();
            this.clickPicNum9 = new System.Windows.Forms.PictureBox();
            this.clickPicNum8 = new System.Windows.Forms.PictureBox();
            this.clickPicNum7 = new System.Windows.Forms.PictureBox();
            this.clickPicNumOK = new System.Windows.Forms.PictureBox();
            this.clickPicNumESC = new System.Windows.Forms.PictureBox();
            this.clickPicNumBack = new System.Windows.Forms.PictureBox();
            this.lbNumpadValue = new System.Windows.Forms.Label();
            this.tbpParkSettings = new System.Windows.Forms.TabPage();
            this.lbSensorsCoordinate = new System.Windows.Forms.Label();
            this.lbBackOffUnits = new System.Windows.Forms.Label();
            this.lbHomingSpeedDown = new System.Windows.Forms.Label();
            this.lbHomingSpeedUp = new System.Windows.Forms.Label();
            this.picParkToggle = new System.Windows.Forms.PictureBox();
            this.clickPicParkToggle = new System.Windows.Forms.PictureBox();
            this.clickPicParkBack = new System.Windows.Forms.PictureBox();
            this.tbpCalibrate = new System.Windows.Forms.TabPage();
            this.lbCalibrStepPerUnit = new System.Windows.Forms.Label();
            this.picCalibrCalibrGray = new System.Windows.Forms.PictureBox();
            this.clickPicCalibrCalibr = new System.Windows.Forms.PictureBox();
            this.picCalibrSaveGreen = new System.Windows.Forms.PictureBox();
            this.clickPicCalibrSave = new System.Windows.Forms.PictureBox();
            this.lbDistanceMeasured = new System.Windows.Forms.Label();
            this.lbCalibrSpeed = new System.Windows.Forms.Label();
            this.lbCalibrDistanceToMove = new System.Windows.Forms.Label();
            this.clickPicCalibrBack = new System.Windows.Forms.PictureBox();
            this.tbpDebug = new System.Windows.Forms.TabPage();
            this.rtbDebug = new System.Windows.Forms.RichTextBox();
            this.button2 = new System.Windows.Forms.Button();
            this.btTestDST = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.tbpLoadingMessage = new System.Windows.Forms.TabPage();
            this.picLoadBack = new System.Windows.Forms.PictureBox();
            this.pgbLoading = new System.Windows.Forms.ProgressBar();
            this.lbLoadMessage = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbStepsCountHeader = new System.Windows.Forms.Label();
            this.lbCoordinateHeader = new System.Windows.Forms.Label();
            this.lbCurrentSpeedHeader = new System.Windows.Forms.Label();
            this.lbFrequencyHeader = new System.Windows.Forms.Label();
            this.tmVisualRefresh = new System.Windows.Forms.Timer(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.tmClosRXCurrent = new System.Windows.Forms.Timer(this.components);
            this.button3 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.picKNRightRed = new System.Windows.Forms.PictureBox();
            this.picLimitRight = new System.Windows.Forms.PictureBox();
            this.picLimitLeft = new System.Windows.Forms.PictureBox();
            this.picCoordinate = new System.Windows.Forms.PictureBox();
            this.picKNLeftRed = new System.Windows.Forms.PictureBox();
            this.button6 = new System.Windows.Forms.Button();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.button7 = new System.Windows.Forms.Button();
            this.button8 = new System.Windows.Forms.Button();
            this.button9 = new System.Windows.Forms.Button();
            this.tmExecutor = new System.Windows.Forms.Timer(this.components);
            this.tabControl1.SuspendLayout();
            this.tbpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.clickPicSpeed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clickPicSettings)).BeginInit();
            this.tbpSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.clickPicRouterDril)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clickPicParking)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clickPicCalibrate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clickPicGeneral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clickPicMode1)).BeginInit();
            this.tbpSpeed.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.clickPicSpeedStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSpeedStop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSpeedDir)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clickPicDir)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSpeedGTSGreen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clickPicGTS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSpeedLoopGreen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clickPicSpeedLoop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clickPicSpeedBack)).BeginInit();
            this.tbpSettingsGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picToggleLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picInputSensorsGreen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clickPicSettToggle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRulerInversGreen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clickPicInputSensors)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clickPicRulerInvers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMotorInversGreen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clickPicMotorInvers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clickPicSettingsBack)).BeginInit();
            this.tbpNumpad.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.clickPicAC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clickPicNumPoint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clickPicNumPlus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clickPicNum0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clickPicNum3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clickPicNum2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clickPicNum1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clickPicNum6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clickPicNum5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clickPicNum4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clickPicNum9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clickPicNum8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clickPicNum7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clickPicNumOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clickPicNumESC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clickPicNumBack)).BeginInit();
            this.tbpParkSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picParkToggle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clickPicParkToggle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clickPicParkBack)).BeginInit();
            this.tbpCalibrate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCalibrCalibrGray)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clickPicCalibrCalibr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCalibrSaveGreen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clickPicCalibrSave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clickPicCalibrBack)).BeginInit();
            this.tbpDebug.SuspendLayout();
            this.tbpLoadingMessage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoadBack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picKNRightRed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLimitRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLimitLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCoordinate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picKNLeftRed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tbpMain);
            this.tabControl1.Controls.Add(this.tbpSettings);
            this.tabControl1.Controls.Add(this.tbpSpeed);
            this.tabControl1.Controls.Add(this.tbpSettingsGeneral);
            this.tabControl1.Controls.Add(this.tbpNumpad);
            this.tabControl1.Controls.Add(this.tbpParkSettings);
            this.tabControl1.Controls.Add(this.tbpCalibrate);
            this.tabControl1.Controls.Add(this.tbpDebug);
            this.tabControl1.Controls.Add(this.tbpLoadingMessage);
            this.tabControl1.Location = new System.Drawing.Point(173, 103);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(329, 251);
            this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl1.TabIndex = 1;
            // 
            // tbpMain
            // 
            this.tbpMain.BackColor = System.Drawing.Color.DimGray;
            this.tbpMain.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tbpMain.BackgroundImage")));
            this.tbpMain.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tbpMain.Controls.Add(this.clickPicSpeed);
            this.tbpMain.Controls.Add(this.clickPicSettings);
            this.tbpMain.Location = new System.Drawing.Point(4, 25);
            this.tbpMain.Name = "tbpMain";
            this.tbpMain.Padding = new System.Windows.Forms.Padding(3);
            this.tbpMain.Size = new System.Drawing.Size(321, 222);
            this.tbpMain.TabIndex = 0;
            this.tbpMain.Text = "Main";
            // 
            // clickPicSpeed
            // 
            this.clickPicSpeed.BackColor = System.Drawing.Color.Transparent;
            this.clickPicSpeed.Location = new System.Drawing.Point(6, 64);
            this.clickPicSpeed.Name = "clickPicSpeed";
            this.clickPicSpeed.Size = new System.Drawing.Size(134, 51);
            this.clickPicSpeed.TabIndex = 1;
            this.clickPicSpeed.TabStop = false;
            this.clickPicSpeed.MouseDown += new System.Windows.Forms.MouseEventHandler(this.clickPicSpeed_MouseDown);
            this.clickPicSpeed.MouseUp += new System.Windows.Forms.MouseEventHandler(this.clickPicSpeed_MouseUp);
            // 
            // clickPicSettings
            // 
            this.clickPicSettings.BackColor = System.Drawing.Color.Transparent;
            this.clickPicSettings.Location = new System.Drawing.Point(220, 0);
            this.clickPicSettings.Name = "clickPicSettings";
            this.clickPicSettings.Size = new System.Drawing.Size(101, 51);
            this.clickPicSettings.TabIndex = 0;
            this.clickPicSettings.TabStop = false;
            this.clickPicSettings.MouseDown += new System.Windows.Forms.MouseEventHandler(this.clickPicSettings_MouseDown);
            this.clickPicSettings.MouseUp += new System.Windows.Forms.MouseEventHandler(this.clickPicSettings_MouseUp);
            // 
            // tbpSettings
            // 
            this.tbpSettings.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tbpSettings.BackgroundImage")));
            this.tbpSettings.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tbpSettings.Controls.Add(this.clickPicRouterDril);
            this.tbpSettings.Controls.Add(this.clickPicParking);
            this.tbpSettings.Controls.Add(this.clickPicCalibrate);
            this.tbpSettings.Controls.Add(this.clickPicGeneral);
            this.tbpSettings.Controls.Add(this.clickPicMode1);
            this.tbpSettings.Location = new System.Drawing.Point(4, 25);
            this.tbpSettings.Name = "tbpSettings";
            this.tbpSettings.Padding = new System.Windows.Forms.Padding(3);
            this.tbpSettings.Size = new System.Drawing.Size(321, 222);
            this.tbpSettings.TabIndex = 1;
            this.tbpSettings.Text = "SettingsMain";
            this.tbpSettings.UseVisualStyleBackColor = true;
            // 
            // clickPicRouterDril
            // 
            this.clickPicRouterDril.Location = new System.Drawing.Point(10, 187);
            this.clickPicRouterDril.Name = "clickPicRouterDril";
            this.clickPicRouterDril.Size = new System.Drawing.Size(132, 46);
            this.clickPicRouterDril.TabIndex = 4;
            this.clickPicRouterDril.TabStop = false;
            this.clickPicRouterDril.MouseUp += new System.Windows.Forms.MouseEventHandler(this.clickPicRouterDril_MouseUp);
            // 
            // clickPicParking
            // 
            this.clickPicParking.Location = new System.Drawing.Point(181, 126);
            this.clickPicParking.Name = "clickPicParking";
            this.clickPicParking.Size = new System.Drawing.Size(130, 53);
            this.clickPicParking.TabIndex = 3;
            this.clickPicParking.TabStop = false;
            this.clickPicParking.MouseDown += new System.Windows.Forms.MouseEventHandler(this.clickPicParking_MouseDown);
            this.clickPicParking.MouseUp += new System.Windows.Forms.MouseEventHandler(this.clickPicParking_MouseUp);
            // 
            // clickPicCalibrate
            // 
            this.clickPicCalibrate.Location = new System.Drawing.Point(181, 67);
            this.clickPicCalibrate.Name = "clickPicCalibrate";
            this.clickPicCalibrate.Size = new System.Drawing.Size(130, 53);
            this.clickPicCalibrate.TabIndex = 2;
            this.clickPicCalibrate.TabStop = false;
            this.clickPicCalibrate.MouseDown += new System.Windows.Forms.MouseEventHandler(this.clickPicCalibrate_MouseDown);
            this.clickPicCalibrate.MouseUp += new System.Windows.Forms.MouseEventHandler(this.clickPicCalibrate_MouseUp);
            // 
            // clickPicGeneral
            // 
            this.clickPicGeneral.Location = new System.Drawing.Point(13, 67);
            this.clickPicGeneral.Name = "clickPicGeneral";
            this.clickPicGeneral.Size = new System.Drawing.Size(130, 53);
            this.clickPicGeneral.TabIndex = 1;
            this.clickPicGeneral.TabStop = false;
            this.clickPicGeneral.MouseDown += new System.Windows.Forms.MouseEventHandler(this.clickPicGeneral_MouseDown);
            this.clickPicGeneral.MouseUp += new System.Windows.Forms.MouseEventHandler(this.clickPicGeneral_MouseUp);
            // 
            // clickPicMode1
            // 
            this.clickPicMode1.Location = new System.Drawing.Point(0, 3);
            this.clickPicMode1.Name = "clickPicMode1";
            this.clickPicMode1.Size = new System.Drawing.Size(103, 53);
            this.clickPicMode1.TabIndex = 0;
            this.clickPicMode1.TabStop = false;
            this.clickPicMode1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.clickPicMode1_MouseDown);
            this.clickPicMode1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.clickPicMode1_MouseUp);
            // 
            // tbpSpeed
            // 
            this.tbpSpeed.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tbpSpeed.BackgroundImage")));
            this.tbpSpeed.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tbpSpeed.Controls.Add(this.clickPicSpeedStart);
            this.tbpSpeed.Controls.Add(this.picSpeedStop);
            this.tbpSpeed.Controls.Add(this.picSpeedDir);
            this.tbpSpeed.Controls.Add(this.clickPicDir);
            this.tbpSpeed.Controls.Add(this.picSpeedGTSGreen);
            this.tbpSpeed.Controls.Add(this.clickPicGTS);
            this.tbpSpeed.Controls.Add(this.picSpeedLoopGreen);
            this.tbpSpeed.Controls.Add(this.clickPicSpeedLoop);
            this.tbpSpeed.Controls.Add(this.clickPicSpeedBack);
            this.tbpSpeed.Controls.Add(this.lbSpeedZadano);
            this.tbpSpeed.Location = new System.Drawing.Point(4, 25);
            this.tbpSpeed.Name = "tbpSpeed";
            this.tbpSpeed.Padding = new System.Windows.Forms.Padding(3);
            this.tbpSpeed.Size = new System.Drawing.Size(321, 222);
            this.tbpSpeed.TabIndex = 2;
            this.tbpSpeed.Text = "SpeedBase";
            this.tbpSpeed.UseVisualStyleBackColor = true;
            this.tbpSpeed.Click += new System.EventHandler(this.tbpSpeed_Click);
            // 
            // clickPicSpeedStart
            // 
            this.clickPicSpeedStart.BackColor = System.Drawing.Color.Transparent;
            this.clickPicSpeedStart.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.clickPicSpeedStart.Location = new System.Drawing.Point(162, 166);
            this.clickPicSpeedStart.Name = "clickPicSpeedStart";
            this.clickPicSpeedStart.Size = new System.Drawing.Size(156, 72);
            this.clickPicSpeedStart.TabIndex = 15;
            this.clickPicSpeedStart.TabStop = false;
            this.clickPicSpeedStart.MouseUp += new System.Windows.Forms.MouseEventHandler(this.clickPicSpeedStart_MouseUp);
            // 
            // picSpeedStop
            // 
            this.picSpeedStop.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picSpeedStop.BackgroundImage")));
            this.picSpeedStop.Location = new System.Drawing.Point(161, 165);
            this.picSpeedStop.Name = "picSpeedStop";
            this.picSpeedStop.Size = new System.Drawing.Size(157, 76);
            this.picSpeedStop.TabIndex = 14;
            this.picSpeedStop.TabStop = false;
            this.picSpeedStop.Visible = false;
            this.picSpeedStop.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picSpeedStop_MouseUp_1);
            // 
            // picSpeedDir
            // 
            this.picSpeedDir.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picSpeedDir.BackgroundImage")));
            this.picSpeedDir.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.picSpeedDir.Location = new System.Drawing.Point(3, 166);
            this.picSpeedDir.Name = "picSpeedDir";
            this.picSpeedDir.Size = new System.Drawing.Size(157, 72);
            this.picSpeedDir.TabIndex = 12;
            this.picSpeedDir.TabStop = false;
            this.picSpeedDir.Visible = false;
            this.picSpeedDir.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picSpeedDir_MouseUp);
            // 
            // clickPicDir
            // 
            this.clickPicDir.Location = new System.Drawing.Point(3, 166);
            this.clickPicDir.Name = "clickPicDir";
            this.clickPicDir.Size = new System.Drawing.Size(158, 65);
            this.clickPicDir.TabIndex = 13;
            this.clickPicDir.TabStop = false;
            this.clickPicDir.MouseUp += new System.Windows.Forms.MouseEventHandler(this.clickPicDir_MouseUp);
            // 
            // picSpeedGTSGreen
            // 
            this.picSpeedGTSGreen.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picSpeedGTSGreen.BackgroundImage")));
            this.picSpeedGTSGreen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.picSpeedGTSGreen.Location = new System.Drawing.Point(199, 2);
            this.picSpeedGTSGreen.Name = "picSpeedGTSGreen";
            this.picSpeedGTSGreen.Size = new System.Drawing.Size(119, 48);
            this.picSpeedGTSGreen.TabIndex = 10;
            this.picSpeedGTSGreen.TabStop = false;
            this.picSpeedGTSGreen.Visible = false;
            this.picSpeedGTSGreen.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picSpeedGTSGreen_MouseUp);
            // 
            // clickPicGTS
            // 
            this.clickPicGTS.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.clickPicGTS.Location = new System.Drawing.Point(199, 1);
            this.clickPicGTS.Name = "clickPicGTS";
            this.clickPicGTS.Size = new System.Drawing.Size(119, 47);
            this.clickPicGTS.TabIndex = 11;
            this.clickPicGTS.TabStop = false;
            this.clickPicGTS.MouseUp += new System.Windows.Forms.MouseEventHandler(this.clickPicGTS_MouseUp);
            // 
            // picSpeedLoopGreen
            // 
            this.picSpeedLoopGreen.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picSpeedLoopGreen.BackgroundImage")));
            this.picSpeedLoopGreen.Location = new System.Drawing.Point(78, 1);
            this.picSpeedLoopGreen.Name = "picSpeedLoopGreen";
            this.picSpeedLoopGreen.Size = new System.Drawing.Size(116, 46);
            this.picSpeedLoopGreen.TabIndex = 9;
            this.picSpeedLoopGreen.TabStop = false;
            this.picSpeedLoopGreen.Visible = false;
            this.picSpeedLoopGreen.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picSpeedLoopGreen_MouseUp);
            // 
            // clickPicSpeedLoop
            // 
            this.clickPicSpeedLoop.Location = new System.Drawing.Point(78, 1);
            this.clickPicSpeedLoop.Name = "clickPicSpeedLoop";
            this.clickPicSpeedLoop.Size = new System.Drawing.Size(121, 45);
            this.clickPicSpeedLoop.TabIndex = 9;
            this.clickPicSpeedLoop.TabStop = false;
            this.clickPicSpeedLoop.MouseUp += new System.Windows.Forms.MouseEventHandler(this.clickPicSpeedLoop_MouseUp);
            // 
            // clickPicSpeedBack
            // 
            this.clickPicSpeedBack.Location = new System.Drawing.Point(1, 3);
            this.clickPicSpeedBack.Name = "clickPicSpeedBack";
            this.clickPicSpeedBack.Size = new System.Drawing.Size(47, 47);
            this.clickPicSpeedBack.TabIndex = 8;
            this.clickPicSpeedBack.TabStop = false;
            this.clickPicSpeedBack.MouseDown += new System.Windows.Forms.MouseEventHandler(this.clickPicSpeedBack_MouseDown);
            this.clickPicSpeedBack.MouseUp += new System.Windows.Forms.MouseEventHandler(this.clickPicSpeedBack_MouseUp);
            // 
            // lbSpeedZadano
            // 
            this.lbSpeedZadano.BackColor = System.Drawing.Color.Transparent;
            this.lbSpeedZadano.Font = new System.Drawing.Font("Microsoft Sans Serif", 28.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbSpeedZadano.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.lbSpeedZadano.Location = new System.Drawing.Point(17, 78);
            this.lbSpeedZadano.Name = "lbSpeedZadano";
            this.lbSpeedZadano.Size = new System.Drawing.Size(288, 51);
            this.lbSpeedZadano.TabIndex = 7;
            this.lbSpeedZadano.Text = "500";
            this.lbSpeedZadano.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbSpeedZadano.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lbSpeedZadano_MouseUp);
            // 
            // tbpSettingsGeneral
            // 
            this.tbpSettingsGeneral.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tbpSettingsGeneral.BackgroundImage")));
            this.tbpSettingsGeneral.Controls.Add(this.picToggleLeft);
            this.tbpSettingsGeneral.Controls.Add(this.picInputSensorsGreen);
            this.tbpSettingsGeneral.Controls.Add(this.clickPicSettToggle);
            this.tbpSettingsGeneral.Controls.Add(this.picRulerInversGreen);
            this.tbpSettingsGeneral.Controls.Add(this.clickPicInputSensors);
            this.tbpSettingsGeneral.Controls.Add(this.clickPicRulerInvers);
            this.tbpSettingsGeneral.Controls.Add(this.picMotorInversGreen);
            this.tbpSettingsGeneral.Controls.Add(this.clickPicMotorInvers);
            this.tbpSettingsGeneral.Controls.Add(this.clickPicSettingsBack);
            this.tbpSettingsGeneral.Controls.Add(this.lbDeceler);
            this.tbpSettingsGeneral.Controls.Add(this.lbMaxSpeed);
            this.tbpSettingsGeneral.Controls.Add(this.lbAcceler);
            this.tbpSettingsGeneral.Controls.Add(this.lbStepsPerUnit);
            this.tbpSettingsGeneral.Location = new System.Drawing.Point(4, 25);
            this.tbpSettingsGeneral.Name = "tbpSettingsGeneral";
            this.tbpSettingsGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tbpSettingsGeneral.Size = new System.Drawing.Size(321, 222);
            this.tbpSettingsGeneral.TabIndex = 3;
            this.tbpSettingsGeneral.Text = "SettingsGeneral";
            this.tbpSettingsGeneral.UseVisualStyleBackColor = true;
            // 
            // picToggleLeft
            // 
            this.picToggleLeft.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picToggleLeft.BackgroundImage")));
            this.picToggleLeft.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.picToggleLeft.Location = new System.Drawing.Point(102, 12);
            this.picToggleLeft.Name = "picToggleLeft";
            this.picToggleLeft.Size = new System.Drawing.Size(67, 41);
            this.picToggleLeft.TabIndex = 13;
            this.picToggleLeft.TabStop = false;
            this.picToggleLeft.Visible = false;
            this.picToggleLeft.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picToggleLeft_MouseUp);
            // 
            // picInputSensorsGreen
            // 
            this.picInputSensorsGreen.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picInputSensorsGreen.BackgroundImage")));
            this.picInputSensorsGreen.Location = new System.Drawing.Point(24, 62);
            this.picInputSensorsGreen.Name = "picInputSensorsGreen";
            this.picInputSensorsGreen.Size = new System.Drawing.Size(125, 44);
            this.picInputSensorsGreen.TabIndex = 10;
            this.picInputSensorsGreen.TabStop = false;
            this.picInputSensorsGreen.Visible = false;
            this.picInputSensorsGreen.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picInputSensorsGreen_MouseUp);
            // 
            // clickPicSettToggle
            // 
            this.clickPicSettToggle.Location = new System.Drawing.Point(102, 14);
            this.clickPicSettToggle.Name = "clickPicSettToggle";
            this.clickPicSettToggle.Size = new System.Drawing.Size(64, 36);
            this.clickPicSettToggle.TabIndex = 18;
            this.clickPicSettToggle.TabStop = false;
            this.clickPicSettToggle.MouseUp += new System.Windows.Forms.MouseEventHandler(this.clickPicSettToggle_MouseUp);
            // 
            // picRulerInversGreen
            // 
            this.picRulerInversGreen.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picRulerInversGreen.BackgroundImage")));
            this.picRulerInversGreen.Location = new System.Drawing.Point(187, 64);
            this.picRulerInversGreen.Name = "picRulerInversGreen";
            this.picRulerInversGreen.Size = new System.Drawing.Size(123, 41);
            this.picRulerInversGreen.TabIndex = 12;
            this.picRulerInversGreen.TabStop = false;
            this.picRulerInversGreen.Visible = false;
            this.picRulerInversGreen.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picRulerInversGreen_MouseUp);
            // 
            // clickPicInputSensors
            // 
            this.clickPicInputSensors.Location = new System.Drawing.Point(21, 63);
            this.clickPicInputSensors.Name = "clickPicInputSensors";
            this.clickPicInputSensors.Size = new System.Drawing.Size(128, 43);
            this.clickPicInputSensors.TabIndex = 17;
            this.clickPicInputSensors.TabStop = false;
            this.clickPicInputSensors.MouseUp += new System.Windows.Forms.MouseEventHandler(this.clickPicInputSensors_MouseUp);
            // 
            // clickPicRulerInvers
            // 
            this.clickPicRulerInvers.Location = new System.Drawing.Point(186, 64);
            this.clickPicRulerInvers.Name = "clickPicRulerInvers";
            this.clickPicRulerInvers.Size = new System.Drawing.Size(125, 43);
            this.clickPicRulerInvers.TabIndex = 16;
            this.clickPicRulerInvers.TabStop = false;
            this.clickPicRulerInvers.MouseUp += new System.Windows.Forms.MouseEventHandler(this.clickPicRulerInvers_MouseUp);
            // 
            // picMotorInversGreen
            // 
            this.picMotorInversGreen.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picMotorInversGreen.BackgroundImage")));
            this.picMotorInversGreen.Location = new System.Drawing.Point(188, 12);
            this.picMotorInversGreen.Name = "picMotorInversGreen";
            this.picMotorInversGreen.Size = new System.Drawing.Size(124, 42);
            this.picMotorInversGreen.TabIndex = 11;
            this.picMotorInversGreen.TabStop = false;
            this.picMotorInversGreen.Visible = false;
            this.picMotorInversGreen.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picMotorInversGreen_MouseUp);
            // 
            // clickPicMotorInvers
            // 
            this.clickPicMotorInvers.Location = new System.Drawing.Point(186, 10);
            this.clickPicMotorInvers.Name = "clickPicMotorInvers";
            this.clickPicMotorInvers.Size = new System.Drawing.Size(126, 46);
            this.clickPicMotorInvers.TabIndex = 15;
            this.clickPicMotorInvers.TabStop = false;
            this.clickPicMotorInvers.MouseUp += new System.Windows.Forms.MouseEventHandler(this.clickPicMotorInvers_MouseUp);
            // 
            // clickPicSettingsBack
            // 
            this.clickPicSettingsBack.Location = new System.Drawing.Point(4, 1);
            this.clickPicSettingsBack.Name = "clickPicSettingsBack";
            this.clickPicSettingsBack.Size = new System.Drawing.Size(65, 43);
            this.clickPicSettingsBack.TabIndex = 14;
            this.clickPicSettingsBack.TabStop = false;
            this.clickPicSettingsBack.MouseDown += new System.Windows.Forms.MouseEventHandler(this.clickPicSettingsBack_MouseDown);
            this.clickPicSettingsBack.MouseUp += new System.Windows.Forms.MouseEventHandler(this.clickPicSettingsBack_MouseUp);
            // 
            // lbDeceler
            // 
            this.lbDeceler.BackColor = System.Drawing.Color.Transparent;
            this.lbDeceler.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbDeceler.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.lbDeceler.Location = new System.Drawing.Point(183, 202);
            this.lbDeceler.Name = "lbDeceler";
            this.lbDeceler.Size = new System.Drawing.Size(122, 19);
            this.lbDeceler.TabIndex = 9;
            this.lbDeceler.Text = "50.00";
            this.lbDeceler.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbDeceler.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lbDeceler_MouseUp);
            // 
            // lbMaxSpeed
            // 
            this.lbMaxSpeed.BackColor = System.Drawing.Color.Transparent;
            this.lbMaxSpeed.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbMaxSpeed.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.lbMaxSpeed.Location = new System.Drawing.Point(25, 203);
            this.lbMaxSpeed.Name = "lbMaxSpeed";
            this.lbMaxSpeed.Size = new System.Drawing.Size(124, 19);
            this.lbMaxSpeed.TabIndex = 8;
            this.lbMaxSpeed.Text = "50.00";
            this.lbMaxSpeed.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbMaxSpeed.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lbMaxSpeed_MouseUp);
            // 
            // lbAcceler
            // 
            this.lbAcceler.BackColor = System.Drawing.Color.Transparent;
            this.lbAcceler.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbAcceler.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.lbAcceler.Location = new System.Drawing.Point(205, 141);
            this.lbAcceler.Name = "lbAcceler";
            this.lbAcceler.Size = new System.Drawing.Size(85, 19);
            this.lbAcceler.TabIndex = 7;
            this.lbAcceler.Text = "50.00";
            this.lbAcceler.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbAcceler.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lbAcceler_MouseUp);
            // 
            // lbStepsPerUnit
            // 
            this.lbStepsPerUnit.BackColor = System.Drawing.Color.Transparent;
            this.lbStepsPerUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbStepsPerUnit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.lbStepsPerUnit.Location = new System.Drawing.Point(31, 141);
            this.lbStepsPerUnit.Name = "lbStepsPerUnit";
            this.lbStepsPerUnit.Size = new System.Drawing.Size(111, 19);
            this.lbStepsPerUnit.TabIndex = 6;
            this.lbStepsPerUnit.Text = "50.00";
            this.lbStepsPerUnit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbStepsPerUnit.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lbStepsPerUnit_MouseUp);
            // 
            // tbpNumpad
            // 
            this.tbpNumpad.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tbpNumpad.BackgroundImage")));
            this.tbpNumpad.Controls.Add(this.clickPicAC);
            this.tbpNumpad.Controls.Add(this.clickPicNumPoint);
            this.tbpNumpad.Controls.Add(this.clickPicNumPlus);
            this.tbpNumpad.Controls.Add(this.clickPicNum0);
            this.tbpNumpad.Controls.Add(this.clickPicNum3);
            this.tbpNumpad.Controls.Add(this.clickPicNum2);
            this.tbpNumpad.Controls.Add(this.clickPicNum1);
            this.tbpNumpad.Controls.Add(this.clickPicNum6);
            this.tbpNumpad.Controls.Add(this.clickPicNum5);
            this.tbpNumpad.Controls.Add(this.clickPicNum4);
            this.tbpNumpad.Controls.Add(this.clickPicNum9);
            this.tbpNumpad.Controls.Add(this.clickPicNum8);
            this.tbpNumpad.Controls.Add(this.clickPicNum7);
            this.tbpNumpad.Controls.Add(this.clickPicNumOK);
            this.tbpNumpad.Controls.Add(this.clickPicNumESC);
            this.tbpNumpad.Controls.Add(this.clickPicNumBack);
            this.tbpNumpad.Controls.Add(this.lbNumpadValue);
            this.tbpNumpad.Location = new System.Drawing.Point(4, 25);
            this.tbpNumpad.Name = "tbpNumpad";
            this.tbpNumpad.Padding = new System.Windows.Forms.Padding(3);
            this.tbpNumpad.Size = new System.Drawing.Size(321, 222);
            this.tbpNumpad.TabIndex = 4;
            this.tbpNumpad.Text = "Numpad";
            this.tbpNumpad.UseVisualStyleBackColor = true;
            // 
            // clickPicAC
            // 
            this.clickPicAC.Location = new System.Drawing.Point(242, 9);
            this.clickPicAC.Name = "clickPicAC";
            this.clickPicAC.Size = new System.Drawing.Size(72, 43);
            this.clickPicAC.TabIndex = 23;
            this.clickPicAC.TabStop = false;
            this.clickPicAC.MouseUp += new System.Windows.Forms.MouseEventHandler(this.clickPicAC_MouseUp);
            // 
            // clickPicNumPoint
            // 
            this.clickPicNumPoint.Location = new System.Drawing.Point(164, 194);
            this.clickPicNumPoint.Name = "clickPicNumPoint";
            this.clickPicNumPoint.Size = new System.Drawing.Size(71, 41);
            this.clickPicNumPoint.TabIndex = 22;
            this.clickPicNumPoint.TabStop = false;
            this.clickPicNumPoint.MouseUp += new System.Windows.Forms.MouseEventHandler(this.clickPicNumPoint_MouseUp);
            // 
            // clickPicNumPlus
            // 
            this.clickPicNumPlus.Location = new System.Drawing.Point(87, 194);
            this.clickPicNumPlus.Name = "clickPicNumPlus";
            this.clickPicNumPlus.Size = new System.Drawing.Size(71, 41);
            this.clickPicNumPlus.TabIndex = 21;
            this.clickPicNumPlus.TabStop = false;
            // 
            // clickPicNum0
            // 
            this.clickPicNum0.Location = new System.Drawing.Point(10, 194);
            this.clickPicNum0.Name = "clickPicNum0";
            this.clickPicNum0.Size = new System.Drawing.Size(71, 41);
            this.clickPicNum0.TabIndex = 20;
            this.clickPicNum0.TabStop = false;
            this.clickPicNum0.MouseUp += new System.Windows.Forms.MouseEventHandler(this.clickPicNum0_MouseUp);
            // 
            // clickPicNum3
            // 
            this.clickPicNum3.Location = new System.Drawing.Point(164, 147);
            this.clickPicNum3.Name = "clickPicNum3";
            this.clickPicNum3.Size = new System.Drawing.Size(71, 41);
            this.clickPicNum3.TabIndex = 19;
            this.clickPicNum3.TabStop = false;
            this.clickPicNum3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.clickPicNum3_MouseUp);
            // 
            // clickPicNum2
            // 
            this.clickPicNum2.Location = new System.Drawing.Point(87, 147);
            this.clickPicNum2.Name = "clickPicNum2";
            this.clickPicNum2.Size = new System.Drawing.Size(71, 41);
            this.clickPicNum2.TabIndex = 18;
            this.clickPicNum2.TabStop = false;
            this.clickPicNum2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.clickPicNum2_MouseUp);
            // 
            // clickPicNum1
            // 
            this.clickPicNum1.Location = new System.Drawing.Point(10, 147);
            this.clickPicNum1.Name = "clickPicNum1";
            this.clickPicNum1.Size = new System.Drawing.Size(71, 41);
            this.clickPicNum1.TabIndex = 17;
            this.clickPicNum1.TabStop = false;
            this.clickPicNum1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.clickPicNum1_MouseUp);
            // 
            // clickPicNum6
            // 
            this.clickPicNum6.Location = new System.Drawing.Point(164, 100);
            this.clickPicNum6.Name = "clickPicNum6";
            this.clickPicNum6.Size = new System.Drawing.Size(71, 41);
            this.clickPicNum6.TabIndex = 16;
            this.clickPicNum6.TabStop = false;
            this.clickPicNum6.MouseUp += new System.Windows.Forms.MouseEventHandler(this.clickPicNum6_MouseUp);
            // 
            // clickPicNum5
            // 
            this.clickPicNum5.Location = new System.Drawing.Point(87, 104);
            this.clickPicNum5.Name = "clickPicNum5";
            this.clickPicNum5.Size = new System.Drawing.Size(71, 41);
            this.clickPicNum5.TabIndex = 15;
            this.clickPicNum5.TabStop = false;
            this.clickPicNum5.MouseUp += new System.Windows.Forms.MouseEventHandler(this.clickPicNum5_MouseUp);
            // 
            // clickPicNum4
            // 
            this.clickPicNum4.Location = new System.Drawing.Point(10, 104);
            this.clickPicNum4.Name = "clickPicNum4";
            this.clickPicNum4.Size = new System.Drawing.Size(71, 41);
            this.clickPicNum4.TabIndex = 14;
            this.clickPicNum4.TabStop = false;
            this.clickPicNum4.MouseUp += new System.Windows.Forms.MouseEventHandler(this.clickPicNum4_MouseUp);
            // 
            // clickPicNum9
            // 
            this.clickPicNum9.Location = new System.Drawing.Point(164, 59);
            this.clickPicNum9.Name = "clickPicNum9";
            this.clickPicNum9.Size = new System.Drawing.Size(71, 41);
            this.clickPicNum9.TabIndex = 13;
            this.clickPicNum9.TabStop = false;
            this.clickPicNum9.MouseUp += new System.Windows.Forms.MouseEventHandler(this.clickPicNum9_MouseUp);
            // 
            // clickPicNum8
            // 
            this.clickPicNum8.Location = new System.Drawing.Point(87, 57);
            this.clickPicNum8.Name = "clickPicNum8";
            this.clickPicNum8.Size = new System.Drawing.Size(71, 41);
            this.clickPicNum8.TabIndex = 12;
            this.clickPicNum8.TabStop = false;
            this.clickPicNum8.MouseUp += new System.Windows.Forms.MouseEventHandler(this.clickPicNum8_MouseUp);
            // 
            // clickPicNum7
            // 
            this.clickPicNum7.Location = new System.Drawing.Point(10, 57);
            this.clickPicNum7.Name = "clickPicNum7";
            this.clickPicNum7.Size = new System.Drawing.Size(71, 41);
            this.clickPicNum7.TabIndex = 11;
            this.clickPicNum7.TabStop = false;
            this.clickPicNum7.MouseUp += new System.Windows.Forms.MouseEventHandler(this.clickPicNum7_MouseUp);
            // 
            // clickPicNumOK
            // 
            this.clickPicNumOK.Location = new System.Drawing.Point(243, 147);
            this.clickPicNumOK.Name = "clickPicNumOK";
            this.clickPicNumOK.Size = new System.Drawing.Size(72, 84);
            this.clickPicNumOK.TabIndex = 10;
            this.clickPicNumOK.TabStop = false;
            this.clickPicNumOK.MouseDown += new System.Windows.Forms.MouseEventHandler(this.clickPicNumOK_MouseDown);
            this.clickPicNumOK.MouseUp += new System.Windows.Forms.MouseEventHandler(this.clickPicNumOK_MouseUp);
            // 
            // clickPicNumESC
            // 
            this.clickPicNumESC.Location = new System.Drawing.Point(243, 57);
            this.clickPicNumESC.Name = "clickPicNumESC";
            this.clickPicNumESC.Size = new System.Drawing.Size(72, 84);
            this.clickPicNumESC.TabIndex = 9;
            this.clickPicNumESC.TabStop = false;
            this.clickPicNumESC.MouseUp += new System.Windows.Forms.MouseEventHandler(this.clickPicNumESC_MouseUp);
            // 
            // clickPicNumBack
            // 
            this.clickPicNumBack.Location = new System.Drawing.Point(164, 9);
            this.clickPicNumBack.Name = "clickPicNumBack";
            this.clickPicNumBack.Size = new System.Drawing.Size(72, 44);
            this.clickPicNumBack.TabIndex = 8;
            this.clickPicNumBack.TabStop = false;
            this.clickPicNumBack.MouseUp += new System.Windows.Forms.MouseEventHandler(this.clickPicNumBack_MouseUp);
            // 
            // lbNumpadValue
            // 
            this.lbNumpadValue.BackColor = System.Drawing.Color.Transparent;
            this.lbNumpadValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 19.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbNumpadValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.lbNumpadValue.Location = new System.Drawing.Point(24, 9);
            this.lbNumpadValue.Name = "lbNumpadValue";
            this.lbNumpadValue.Size = new System.Drawing.Size(139, 45);
            this.lbNumpadValue.TabIndex = 7;
            this.lbNumpadValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbpParkSettings
            // 
            this.tbpParkSettings.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tbpParkSettings.BackgroundImage")));
            this.tbpParkSettings.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tbpParkSettings.Controls.Add(this.lbSensorsCoordinate);
            this.tbpParkSettings.Controls.Add(this.lbBackOffUnits);
            this.tbpParkSettings.Controls.Add(this.lbHomingSpeedDown);
            this.tbpParkSettings.Controls.Add(this.lbHomingSpeedUp);
            this.tbpParkSettings.Controls.Add(this.picParkToggle);
            this.tbpParkSettings.Controls.Add(this.clickPicParkToggle);
            this.tbpParkSettings.Controls.Add(this.clickPicParkBack);
            this.tbpParkSettings.Location = new System.Drawing.Point(4, 25);
            this.tbpParkSettings.Name = "tbpParkSettings";
            this.tbpParkSettings.Padding = new System.Windows.Forms.Padding(3);
            this.tbpParkSettings.Size = new System.Drawing.Size(321, 222);
            this.tbpParkSettings.TabIndex = 5;
            this.tbpParkSettings.Text = "ParkSettings";
            this.tbpParkSettings.UseVisualStyleBackColor = true;
            // 
            // lbSensorsCoordinate
            // 
            this.lbSensorsCoordinate.BackColor = System.Drawing.Color.Transparent;
            this.lbSensorsCoordinate.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbSensorsCoordinate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.lbSensorsCoordinate.Location = new System.Drawing.Point(28, 200);
            this.lbSensorsCoordinate.Name = "lbSensorsCoordinate";
            this.lbSensorsCoordinate.Size = new System.Drawing.Size(111, 19);
            this.lbSensorsCoordinate.TabIndex = 10;
            this.lbSensorsCoordinate.Text = "50.00";
            this.lbSensorsCoordinate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbSensorsCoordinate.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lbSensorsCoordinate_MouseUp);
            // 
            // lbBackOffUnits
            // 
            this.lbBackOffUnits.BackColor = System.Drawing.Color.Transparent;
            this.lbBackOffUnits.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbBackOffUnits.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.lbBackOffUnits.Location = new System.Drawing.Point(184, 200);
            this.lbBackOffUnits.Name = "lbBackOffUnits";
            this.lbBackOffUnits.Size = new System.Drawing.Size(111, 19);
            this.lbBackOffUnits.TabIndex = 9;
            this.lbBackOffUnits.Text = "50.00";
            this.lbBackOffUnits.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbBackOffUnits.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lbBackOffUnits_MouseUp);
            // 
            // lbHomingSpeedDown
            // 
            this.lbHomingSpeedDown.BackColor = System.Drawing.Color.Transparent;
            this.lbHomingSpeedDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbHomingSpeedDown.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.lbHomingSpeedDown.Location = new System.Drawing.Point(184, 123);
            this.lbHomingSpeedDown.Name = "lbHomingSpeedDown";
            this.lbHomingSpeedDown.Size = new System.Drawing.Size(111, 19);
            this.lbHomingSpeedDown.TabIndex = 8;
            this.lbHomingSpeedDown.Text = "50.00";
            this.lbHomingSpeedDown.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbHomingSpeedDown.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lbHomingSpeedDown_MouseUp);
            // 
            // lbHomingSpeedUp
            // 
            this.lbHomingSpeedUp.BackColor = System.Drawing.Color.Transparent;
            this.lbHomingSpeedUp.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbHomingSpeedUp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.lbHomingSpeedUp.Location = new System.Drawing.Point(184, 43);
            this.lbHomingSpeedUp.Name = "lbHomingSpeedUp";
            this.lbHomingSpeedUp.Size = new System.Drawing.Size(111, 19);
            this.lbHomingSpeedUp.TabIndex = 7;
            this.lbHomingSpeedUp.Text = "50.00";
            this.lbHomingSpeedUp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbHomingSpeedUp.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lbHomingSpeedUp_MouseUp);
            // 
            // picParkToggle
            // 
            this.picParkToggle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picParkToggle.BackgroundImage")));
            this.picParkToggle.Location = new System.Drawing.Point(49, 74);
            this.picParkToggle.Name = "picParkToggle";
            this.picParkToggle.Size = new System.Drawing.Size(64, 38);
            this.picParkToggle.TabIndex = 2;
            this.picParkToggle.TabStop = false;
            this.picParkToggle.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picParkToggle_MouseUp);
            // 
            // clickPicParkToggle
            // 
            this.clickPicParkToggle.Location = new System.Drawing.Point(49, 74);
            this.clickPicParkToggle.Name = "clickPicParkToggle";
            this.clickPicParkToggle.Size = new System.Drawing.Size(64, 38);
            this.clickPicParkToggle.TabIndex = 1;
            this.clickPicParkToggle.TabStop = false;
            this.clickPicParkToggle.MouseUp += new System.Windows.Forms.MouseEventHandler(this.clickPicParkToggle_MouseUp);
            // 
            // clickPicParkBack
            // 
            this.clickPicParkBack.Location = new System.Drawing.Point(0, 0);
            this.clickPicParkBack.Name = "clickPicParkBack";
            this.clickPicParkBack.Size = new System.Drawing.Size(65, 40);
            this.clickPicParkBack.TabIndex = 0;
            this.clickPicParkBack.TabStop = false;
            this.clickPicParkBack.MouseDown += new System.Windows.Forms.MouseEventHandler(this.clickPicParkBack_MouseDown);
            this.clickPicParkBack.MouseUp += new System.Windows.Forms.MouseEventHandler(this.clickPicParkBack_MouseUp);
            // 
            // tbpCalibrate
            // 
            this.tbpCalibrate.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tbpCalibrate.BackgroundImage")));
            this.tbpCalibrate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tbpCalibrate.Controls.Add(this.lbCalibrStepPerUnit);
            this.tbpCalibrate.Controls.Add(this.picCalibrCalibrGray);
            this.tbpCalibrate.Controls.Add(this.clickPicCalibrCalibr);
            this.tbpCalibrate.Controls.Add(this.picCalibrSaveGreen);
            this.tbpCalibrate.Controls.Add(this.clickPicCalibrSave);
            this.tbpCalibrate.Controls.Add(this.lbDistanceMeasured);
            this.tbpCalibrate.Controls.Add(this.lbCalibrSpeed);
            this.tbpCalibrate.Controls.Add(this.lbCalibrDistanceToMove);
            this.tbpCalibrate.Controls.Add(this.clickPicCalibrBack);
            this.tbpCalibrate.Location = new System.Drawing.Point(4, 25);
            this.tbpCalibrate.Name = "tbpCalibrate";
            this.tbpCalibrate.Padding = new System.Windows.Forms.Padding(3);
            this.tbpCalibrate.Size = new System.Drawing.Size(321, 222);
            this.tbpCalibrate.TabIndex = 6;
            this.tbpCalibrate.Text = "Calibrate";
            this.tbpCalibrate.UseVisualStyleBackColor = true;
            // 
            // lbCalibrStepPerUnit
            // 
            this.lbCalibrStepPerUnit.BackColor = System.Drawing.Color.Transparent;
            this.lbCalibrStepPerUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbCalibrStepPerUnit.ForeColor = System.Drawing.Color.Black;
            this.lbCalibrStepPerUnit.Location = new System.Drawing.Point(188, 141);
            this.lbCalibrStepPerUnit.Name = "lbCalibrStepPerUnit";
            this.lbCalibrStepPerUnit.Size = new System.Drawing.Size(111, 24);
            this.lbCalibrStepPerUnit.TabIndex = 15;
            this.lbCalibrStepPerUnit.Text = "50.00";
            this.lbCalibrStepPerUnit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // picCalibrCalibrGray
            // 
            this.picCalibrCalibrGray.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picCalibrCalibrGray.BackgroundImage")));
            this.picCalibrCalibrGray.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.picCalibrCalibrGray.Location = new System.Drawing.Point(175, 8);
            this.picCalibrCalibrGray.Name = "picCalibrCalibrGray";
            this.picCalibrCalibrGray.Size = new System.Drawing.Size(133, 84);
            this.picCalibrCalibrGray.TabIndex = 14;
            this.picCalibrCalibrGray.TabStop = false;
            this.picCalibrCalibrGray.Visible = false;
            this.picCalibrCalibrGray.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picCalibrCalibrGray_MouseUp);
            // 
            // clickPicCalibrCalibr
            // 
            this.clickPicCalibrCalibr.Location = new System.Drawing.Point(175, 8);
            this.clickPicCalibrCalibr.Name = "clickPicCalibrCalibr";
            this.clickPicCalibrCalibr.Size = new System.Drawing.Size(133, 84);
            this.clickPicCalibrCalibr.TabIndex = 13;
            this.clickPicCalibrCalibr.TabStop = false;
            this.clickPicCalibrCalibr.MouseUp += new System.Windows.Forms.MouseEventHandler(this.clickPicCalibrCalibr_MouseUp);
            // 
            // picCalibrSaveGreen
            // 
            this.picCalibrSaveGreen.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picCalibrSaveGreen.BackgroundImage")));
            this.picCalibrSaveGreen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.picCalibrSaveGreen.Location = new System.Drawing.Point(174, 182);
            this.picCalibrSaveGreen.Name = "picCalibrSaveGreen";
            this.picCalibrSaveGreen.Size = new System.Drawing.Size(136, 56);
            this.picCalibrSaveGreen.TabIndex = 12;
            this.picCalibrSaveGreen.TabStop = false;
            this.picCalibrSaveGreen.Visible = false;
            this.picCalibrSaveGreen.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picCalibrSaveGreen_MouseUp);
            // 
            // clickPicCalibrSave
            // 
            this.clickPicCalibrSave.Location = new System.Drawing.Point(174, 182);
            this.clickPicCalibrSave.Name = "clickPicCalibrSave";
            this.clickPicCalibrSave.Size = new System.Drawing.Size(136, 56);
            this.clickPicCalibrSave.TabIndex = 11;
            this.clickPicCalibrSave.TabStop = false;
            this.clickPicCalibrSave.MouseUp += new System.Windows.Forms.MouseEventHandler(this.clickPicCalibrSave_MouseUp);
            // 
            // lbDistanceMeasured
            // 
            this.lbDistanceMeasured.BackColor = System.Drawing.Color.Transparent;
            this.lbDistanceMeasured.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbDistanceMeasured.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.lbDistanceMeasured.Location = new System.Drawing.Point(18, 203);
            this.lbDistanceMeasured.Name = "lbDistanceMeasured";
            this.lbDistanceMeasured.Size = new System.Drawing.Size(111, 19);
            this.lbDistanceMeasured.TabIndex = 10;
            this.lbDistanceMeasured.Text = "50.00";
            this.lbDistanceMeasured.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbDistanceMeasured.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lbDistanceMeasured_MouseUp);
            // 
            // lbCalibrSpeed
            // 
            this.lbCalibrSpeed.BackColor = System.Drawing.Color.Transparent;
            this.lbCalibrSpeed.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbCalibrSpeed.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.lbCalibrSpeed.Location = new System.Drawing.Point(18, 136);
            this.lbCalibrSpeed.Name = "lbCalibrSpeed";
            this.lbCalibrSpeed.Size = new System.Drawing.Size(111, 19);
            this.lbCalibrSpeed.TabIndex = 9;
            this.lbCalibrSpeed.Text = "50.00";
            this.lbCalibrSpeed.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbCalibrSpeed.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lbCalibrSpeed_MouseUp);
            // 
            // lbCalibrDistanceToMove
            // 
            this.lbCalibrDistanceToMove.BackColor = System.Drawing.Color.Transparent;
            this.lbCalibrDistanceToMove.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbCalibrDistanceToMove.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.lbCalibrDistanceToMove.Location = new System.Drawing.Point(18, 69);
            this.lbCalibrDistanceToMove.Name = "lbCalibrDistanceToMove";
            this.lbCalibrDistanceToMove.Size = new System.Drawing.Size(111, 19);
            this.lbCalibrDistanceToMove.TabIndex = 8;
            this.lbCalibrDistanceToMove.Text = "50.00";
            this.lbCalibrDistanceToMove.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbCalibrDistanceToMove.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lbCalibrDistanceToMove_MouseUp);
            // 
            // clickPicCalibrBack
            // 
            this.clickPicCalibrBack.Location = new System.Drawing.Point(0, 0);
            this.clickPicCalibrBack.Name = "clickPicCalibrBack";
            this.clickPicCalibrBack.Size = new System.Drawing.Size(65, 40);
            this.clickPicCalibrBack.TabIndex = 0;
            this.clickPicCalibrBack.TabStop = false;
            this.clickPicCalibrBack.MouseDown += new System.Windows.Forms.MouseEventHandler(this.clickPicCalibrBack_MouseDown);
            this.clickPicCalibrBack.MouseUp += new System.Windows.Forms.MouseEventHandler(this.clickPicCalibrBack_MouseUp);
            // 
            // tbpDebug
            // 
            this.tbpDebug.Controls.Add(this.rtbDebug);
            this.tbpDebug.Controls.Add(this.button2);
            this.tbpDebug.Controls.Add(this.btTestDST);
            this.tbpDebug.Controls.Add(this.button1);
            this.tbpDebug.Location = new System.Drawing.Point(4, 25);
            this.tbpDebug.Name = "tbpDebug";
            this.tbpDebug.Padding = new System.Windows.Forms.Padding(3);
            this.tbpDebug.Size = new System.Drawing.Size(321, 222);
            this.tbpDebug.TabIndex = 7;
            this.tbpDebug.Text = "Debug";
            this.tbpDebug.UseVisualStyleBackColor = true;
            // 
            // rtbDebug
            // 
            this.rtbDebug.Location = new System.Drawing.Point(14, 97);
            this.rtbDebug.Name = "rtbDebug";
            this.rtbDebug.Size = new System.Drawing.Size(293, 106);
            this.rtbDebug.TabIndex = 3;
            this.rtbDebug.Text = "";
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(193, 6);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(100, 44);
            this.button2.TabIndex = 2;
            this.button2.Text = "testDST";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // btTestDST
            // 
            this.btTestDST.Location = new System.Drawing.Point(87, 6);
            this.btTestDST.Name = "btTestDST";
            this.btTestDST.Size = new System.Drawing.Size(100, 44);
            this.btTestDST.TabIndex = 1;
            this.btTestDST.Text = "testDST";
            this.btTestDST.UseVisualStyleBackColor = true;
            this.btTestDST.Click += new System.EventHandler(this.btTestDST_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(6, 6);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(62, 44);
            this.button1.TabIndex = 0;
            this.button1.Text = "back";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // tbpLoadingMessage
            // 
            this.tbpLoadingMessage.BackColor = System.Drawing.Color.Black;
            this.tbpLoadingMessage.Controls.Add(this.picLoadBack);
            this.tbpLoadingMessage.Controls.Add(this.pgbLoading);
            this.tbpLoadingMessage.Controls.Add(this.lbLoadMessage);
            this.tbpLoadingMessage.Location = new System.Drawing.Point(4, 25);
            this.tbpLoadingMessage.Name = "tbpLoadingMessage";
            this.tbpLoadingMessage.Size = new System.Drawing.Size(321, 222);
            this.tbpLoadingMessage.TabIndex = 8;
            this.tbpLoadingMessage.Text = "Loading";
            // 
            // picLoadBack
            // 
            this.picLoadBack.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picLoadBack.BackgroundImage")));
            this.picLoadBack.Location = new System.Drawing.Point(6, 7);
            this.picLoadBack.Name = "picLoadBack";
            this.picLoadBack.Size = new System.Drawing.Size(65, 40);
            this.picLoadBack.TabIndex = 15;
            this.picLoadBack.TabStop = false;
            this.picLoadBack.Visible = false;
            this.picLoadBack.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picLoadBack_MouseUp);
            // 
            // pgbLoading
            // 
            this.pgbLoading.Location = new System.Drawing.Point(15, 128);
            this.pgbLoading.Name = "pgbLoading";
            this.pgbLoading.Size = new System.Drawing.Size(292, 17);
            this.pgbLoading.TabIndex = 1;
            this.pgbLoading.Visible = false;
            // 
            // lbLoadMessage
            // 
            this.lbLoadMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbLoadMessage.ForeColor = System.Drawing.Color.LawnGreen;
            this.lbLoadMessage.Location = new System.Drawing.Point(17, 72);
            this.lbLoadMessage.Name = "lbLoadMessage";
            this.lbLoadMessage.Size = new System.Drawing.Size(290, 32);
            this.lbLoadMessage.TabIndex = 0;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.pictureBox1.Location = new System.Drawing.Point(498, 100);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(12, 256);
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.pictureBox2.Location = new System.Drawing.Point(165, 98);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(12, 258);
            this.pictureBox2.TabIndex = 3;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.pictureBox3.Location = new System.Drawing.Point(165, 350);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(344, 12);
            this.pictureBox3.TabIndex = 4;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox4
            // 
            this.pictureBox4.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.pictureBox4.Location = new System.Drawing.Point(166, 97);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(345, 12);
            this.pictureBox4.TabIndex = 5;
            this.pictureBox4.TabStop = false;
            // 
            // pictureBox5
            // 
            this.pictureBox5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox5.BackgroundImage")));
            this.pictureBox5.Location = new System.Drawing.Point(619, 12);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(27, 25);
            this.pictureBox5.TabIndex = 6;
            this.pictureBox5.TabStop = false;
            this.pictureBox5.Click += new System.EventHandler(this.pictureBox5_Click);
            // 
            // panel2
            // 
            this.panel2.Location = new System.Drawing.Point(42, 8);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(510, 90);
            this.panel2.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel1.BackgroundImage")));
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Location = new System.Drawing.Point(54, 370);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(570, 120);
            this.panel1.TabIndex = 7;
            // 
            // lbStepsCountHeader
            // 
            this.lbStepsCountHeader.BackColor = System.Drawing.Color.Transparent;
            this.lbStepsCountHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbStepsCountHeader.ForeColor = System.Drawing.Color.LawnGreen;
            this.lbStepsCountHeader.Location = new System.Drawing.Point(34, 89);
            this.lbStepsCountHeader.Name = "lbStepsCountHeader";
            this.lbStepsCountHeader.Size = new System.Drawing.Size(107, 24);
            this.lbStepsCountHeader.TabIndex = 8;
            this.lbStepsCountHeader.Text = "Steps Count:";
            this.lbStepsCountHeader.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbCoordinateHeader
            // 
            this.lbCoordinateHeader.BackColor = System.Drawing.Color.Transparent;
            this.lbCoordinateHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbCoordinateHeader.ForeColor = System.Drawing.Color.LawnGreen;
            this.lbCoordinateHeader.Location = new System.Drawing.Point(34, 160);
            this.lbCoordinateHeader.Name = "lbCoordinateHeader";
            this.lbCoordinateHeader.Size = new System.Drawing.Size(112, 18);
            this.lbCoordinateHeader.TabIndex = 9;
            this.lbCoordinateHeader.Text = "Coordinate:";
            this.lbCoordinateHeader.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbCurrentSpeedHeader
            // 
            this.lbCurrentSpeedHeader.BackColor = System.Drawing.Color.Transparent;
            this.lbCurrentSpeedHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbCurrentSpeedHeader.ForeColor = System.Drawing.Color.LawnGreen;
            this.lbCurrentSpeedHeader.Location = new System.Drawing.Point(34, 224);
            this.lbCurrentSpeedHeader.Name = "lbCurrentSpeedHeader";
            this.lbCurrentSpeedHeader.Size = new System.Drawing.Size(117, 18);
            this.lbCurrentSpeedHeader.TabIndex = 10;
            this.lbCurrentSpeedHeader.Text = "Current Speed:";
            this.lbCurrentSpeedHeader.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbFrequencyHeader
            // 
            this.lbFrequencyHeader.BackColor = System.Drawing.Color.Transparent;
            this.lbFrequencyHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbFrequencyHeader.ForeColor = System.Drawing.Color.LawnGreen;
            this.lbFrequencyHeader.Location = new System.Drawing.Point(34, 283);
            this.lbFrequencyHeader.Name = "lbFrequencyHeader";
            this.lbFrequencyHeader.Size = new System.Drawing.Size(117, 24);
            this.lbFrequencyHeader.TabIndex = 14;
            this.lbFrequencyHeader.Text = "Frequency:";
            this.lbFrequencyHeader.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tmVisualRefresh
            // 
            this.tmVisualRefresh.Interval = 1000;
            this.tmVisualRefresh.Tick += new System.EventHandler(this.tmVisualRefresh_Tick);
            // 
            // timer1
            // 
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // tmClosRXCurrent
            // 
            this.tmClosRXCurrent.Interval = 200;
            this.tmClosRXCurrent.Tick += new System.EventHandler(this.tmClosRXCurrent_Tick);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(536, 192);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(37, 33);
            this.button3.TabIndex = 15;
            this.button3.Text = "Str";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Visible = false;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(536, 146);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(99, 33);
            this.button4.TabIndex = 16;
            this.button4.Text = "SendGCurr";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(587, 192);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(37, 33);
            this.button5.TabIndex = 17;
            this.button5.Text = "Stp";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Visible = false;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // panel3
            // 
            this.panel3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel3.BackgroundImage")));
            this.panel3.Controls.Add(this.picKNRightRed);
            this.panel3.Controls.Add(this.picLimitRight);
            this.panel3.Controls.Add(this.picLimitLeft);
            this.panel3.Controls.Add(this.picCoordinate);
            this.panel3.Controls.Add(this.picKNLeftRed);
            this.panel3.Location = new System.Drawing.Point(48, 500);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(588, 20);
            this.panel3.TabIndex = 18;
            this.panel3.Visible = false;
            // 
            // picKNRightRed
            // 
            this.picKNRightRed.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picKNRightRed.BackgroundImage")));
            this.picKNRightRed.Location = new System.Drawing.Point(578, 2);
            this.picKNRightRed.Name = "picKNRightRed";
            this.picKNRightRed.Size = new System.Drawing.Size(11, 18);
            this.picKNRightRed.TabIndex = 6;
            this.picKNRightRed.TabStop = false;
            this.picKNRightRed.Visible = false;
            // 
            // picLimitRight
            // 
            this.picLimitRight.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picLimitRight.BackgroundImage")));
            this.picLimitRight.Location = new System.Drawing.Point(579, 4);
            this.picLimitRight.Name = "picLimitRight";
            this.picLimitRight.Size = new System.Drawing.Size(6, 17);
            this.picLimitRight.TabIndex = 8;
            this.picLimitRight.TabStop = false;
            this.picLimitRight.Visible = false;
            // 
            // picLimitLeft
            // 
            this.picLimitLeft.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picLimitLeft.BackgroundImage")));
            this.picLimitLeft.Location = new System.Drawing.Point(3, 4);
            this.picLimitLeft.Name = "picLimitLeft";
            this.picLimitLeft.Size = new System.Drawing.Size(6, 17);
            this.picLimitLeft.TabIndex = 7;
            this.picLimitLeft.TabStop = false;
            this.picLimitLeft.Visible = false;
            // 
            // picCoordinate
            // 
            this.picCoordinate.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picCoordinate.BackgroundImage")));
            this.picCoordinate.Location = new System.Drawing.Point(292, 6);
            this.picCoordinate.Name = "picCoordinate";
            this.picCoordinate.Size = new System.Drawing.Size(16, 15);
            this.picCoordinate.TabIndex = 9;
            this.picCoordinate.TabStop = false;
            this.picCoordinate.Visible = false;
            // 
            // picKNLeftRed
            // 
            this.picKNLeftRed.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picKNLeftRed.BackgroundImage")));
            this.picKNLeftRed.Location = new System.Drawing.Point(0, 3);
            this.picKNLeftRed.Name = "picKNLeftRed";
            this.picKNLeftRed.Size = new System.Drawing.Size(11, 18);
            this.picKNLeftRed.TabIndex = 5;
            this.picKNLeftRed.TabStop = false;
            this.picKNLeftRed.Visible = false;
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(534, 97);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(99, 33);
            this.button6.TabIndex = 19;
            this.button6.Text = "Start A/D";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.Location = new System.Drawing.Point(540, 256);
            this.numericUpDown1.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(95, 22);
            this.numericUpDown1.TabIndex = 20;
            this.numericUpDown1.Visible = false;
            // 
            // button7
            // 
            this.button7.Location = new System.Drawing.Point(538, 331);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(99, 33);
            this.button7.TabIndex = 22;
            this.button7.Text = "Send Pic";
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Click += new System.EventHandler(this.button7_Click);
            // 
            // button8
            // 
            this.button8.Location = new System.Drawing.Point(536, 284);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(99, 33);
            this.button8.TabIndex = 23;
            this.button8.Text = "tst VCOM";
            this.button8.UseVisualStyleBackColor = true;
            this.button8.Click += new System.EventHandler(this.button8_Click);
            // 
            // button9
            // 
            this.button9.Location = new System.Drawing.Point(534, 43);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(99, 33);
            this.button9.TabIndex = 24;
            this.button9.Text = "Set Deafult";
            this.button9.UseVisualStyleBackColor = true;
            this.button9.Click += new System.EventHandler(this.button9_Click);
            // 
            // tmExecutor
            // 
            this.tmExecutor.Enabled = true;
            this.tmExecutor.Interval = 200;
            this.tmExecutor.Tick += new System.EventHandler(this.tmExecutor_Tick);
            // 
            // StartForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.WindowFrame;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(662, 536);
            this.Controls.Add(this.button9);
            this.Controls.Add(this.button8);
            this.Controls.Add(this.button7);
            this.Controls.Add(this.numericUpDown1);
            this.Controls.Add(this.button6);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.button5);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.lbFrequencyHeader);
            this.Controls.Add(this.lbCurrentSpeedHeader);
            this.Controls.Add(this.lbCoordinateHeader);
            this.Controls.Add(this.lbStepsCountHeader);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pictureBox5);
            this.Controls.Add(this.pictureBox4);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.tabControl1);
            this.Name = "StartForm";
            this.Text = "Activity1";
            this.tabControl1.ResumeLayout(false);
            this.tbpMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.clickPicSpeed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clickPicSettings)).EndInit();
            this.tbpSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.clickPicRouterDril)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clickPicParking)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clickPicCalibrate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clickPicGeneral)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clickPicMode1)).EndInit();
            this.tbpSpeed.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.clickPicSpeedStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSpeedStop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSpeedDir)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clickPicDir)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSpeedGTSGreen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clickPicGTS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSpeedLoopGreen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clickPicSpeedLoop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clickPicSpeedBack)).EndInit();
            this.tbpSettingsGeneral.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picToggleLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picInputSensorsGreen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clickPicSettToggle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRulerInversGreen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clickPicInputSensors)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clickPicRulerInvers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMotorInversGreen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clickPicMotorInvers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clickPicSettingsBack)).EndInit();
            this.tbpNumpad.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.clickPicAC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clickPicNumPoint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clickPicNumPlus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clickPicNum0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clickPicNum3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clickPicNum2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clickPicNum1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clickPicNum6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clickPicNum5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clickPicNum4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clickPicNum9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clickPicNum8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clickPicNum7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clickPicNumOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clickPicNumESC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clickPicNumBack)).EndInit();
            this.tbpParkSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picParkToggle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clickPicParkToggle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clickPicParkBack)).EndInit();
            this.tbpCalibrate.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picCalibrCalibrGray)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clickPicCalibrCalibr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCalibrSaveGreen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clickPicCalibrSave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clickPicCalibrBack)).EndInit();
            this.tbpDebug.ResumeLayout(false);
            this.tbpLoadingMessage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picLoadBack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picKNRightRed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLimitRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLimitLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCoordinate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picKNLeftRed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tbpMain;
        private System.Windows.Forms.TabPage tbpSettings;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.PictureBox clickPicSettings;
        private System.Windows.Forms.PictureBox clickPicSpeed;
        private System.Windows.Forms.PictureBox clickPicParking;
        private System.Windows.Forms.PictureBox clickPicCalibrate;
        private System.Windows.Forms.PictureBox clickPicGeneral;
        private System.Windows.Forms.PictureBox clickPicMode1;
        private System.Windows.Forms.TabPage tbpSpeed;
        private System.Windows.Forms.TabPage tbpSettingsGeneral;
        private System.Windows.Forms.Label lbDeceler;
        private System.Windows.Forms.Label lbMaxSpeed;
        private System.Windows.Forms.Label lbAcceler;
        private System.Windows.Forms.Label lbStepsPerUnit;
        private System.Windows.Forms.TabPage tbpNumpad;
        private System.Windows.Forms.Label lbNumpadValue;
        private System.Windows.Forms.PictureBox clickPicNumPoint;
        private System.Windows.Forms.PictureBox clickPicNumPlus;
        private System.Windows.Forms.PictureBox clickPicNum0;
        private System.Windows.Forms.PictureBox clickPicNum3;
        private System.Windows.Forms.PictureBox clickPicNum2;
        private System.Windows.Forms.PictureBox clickPicNum1;
        private System.Windows.Forms.PictureBox clickPicNum6;
        private System.Windows.Forms.PictureBox clickPicNum5;
        private System.Windows.Forms.PictureBox clickPicNum4;
        private System.Windows.Forms.PictureBox clickPicNum9;
        private System.Windows.Forms.PictureBox clickPicNum8;
        private System.Windows.Forms.PictureBox clickPicNum7;
        private System.Windows.Forms.PictureBox clickPicNumOK;
        private System.Windows.Forms.PictureBox clickPicNumESC;
        private System.Windows.Forms.PictureBox clickPicNumBack;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.PictureBox clickPicAC;
        private System.Windows.Forms.PictureBox picToggleLeft;
        private System.Windows.Forms.PictureBox picRulerInversGreen;
        private System.Windows.Forms.PictureBox picMotorInversGreen;
        private System.Windows.Forms.PictureBox picInputSensorsGreen;
        private System.Windows.Forms.PictureBox clickPicSettingsBack;
        private System.Windows.Forms.PictureBox clickPicMotorInvers;
        private System.Windows.Forms.PictureBox clickPicRulerInvers;
        private System.Windows.Forms.PictureBox clickPicInputSensors;
        private System.Windows.Forms.PictureBox clickPicSettToggle;
        private System.Windows.Forms.Label lbSpeedZadano;
        private System.Windows.Forms.PictureBox clickPicSpeedBack;
        private System.Windows.Forms.PictureBox picSpeedLoopGreen;
        private System.Windows.Forms.PictureBox clickPicSpeedLoop;
        private System.Windows.Forms.PictureBox clickPicGTS;
        private System.Windows.Forms.PictureBox picSpeedGTSGreen;
        private System.Windows.Forms.PictureBox clickPicDir;
        private System.Windows.Forms.PictureBox picSpeedDir;
        private System.Windows.Forms.PictureBox clickPicSpeedStart;
        private System.Windows.Forms.PictureBox picSpeedStop;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lbStepsCountHeader;
        private System.Windows.Forms.Label lbCoordinateHeader;
        private System.Windows.Forms.Label lbCurrentSpeedHeader;
        private System.Windows.Forms.Label lbFrequencyHeader;
        private System.Windows.Forms.Timer tmVisualRefresh;
        private System.Windows.Forms.TabPage tbpParkSettings;
        private System.Windows.Forms.PictureBox clickPicParkBack;
        private System.Windows.Forms.TabPage tbpCalibrate;
        private System.Windows.Forms.PictureBox clickPicCalibrBack;
        private System.Windows.Forms.PictureBox clickPicParkToggle;
        private System.Windows.Forms.PictureBox picParkToggle;
        private System.Windows.Forms.Label lbSensorsCoordinate;
        private System.Windows.Forms.Label lbBackOffUnits;
        private System.Windows.Forms.Label lbHomingSpeedDown;
        private System.Windows.Forms.Label lbHomingSpeedUp;
        private System.Windows.Forms.Label lbDistanceMeasured;
        private System.Windows.Forms.Label lbCalibrSpeed;
        private System.Windows.Forms.Label lbCalibrDistanceToMove;
        private System.Windows.Forms.PictureBox picCalibrSaveGreen;
        private System.Windows.Forms.PictureBox clickPicCalibrSave;
        private System.Windows.Forms.PictureBox clickPicCalibrCalibr;
        private System.Windows.Forms.PictureBox picCalibrCalibrGray;
        private System.Windows.Forms.Label lbCalibrStepPerUnit;
        private System.Windows.Forms.PictureBox clickPicRouterDril;
        private System.Windows.Forms.TabPage tbpDebug;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button btTestDST;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer tmClosRXCurrent;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.RichTextBox rtbDebug;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button5;
        public System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.PictureBox picKNRightRed;
        private System.Windows.Forms.PictureBox picLimitRight;
        private System.Windows.Forms.PictureBox picLimitLeft;
        private System.Windows.Forms.PictureBox picCoordinate;
        private System.Windows.Forms.PictureBox picKNLeftRed;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.Button button9;
        private System.Windows.Forms.TabPage tbpLoadingMessage;
        private System.Windows.Forms.ProgressBar pgbLoading;
        private System.Windows.Forms.Label lbLoadMessage;
        private System.Windows.Forms.Timer tmExecutor;
        private System.Windows.Forms.PictureBox picLoadBack;
    }
}
