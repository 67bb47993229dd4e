/*
 * Runs a firmware download to a controller over a serial port. It finds COM ports, lists firmware
 * versions taken from .bin file names under ./bin, asks the device for its version and then sends
 * a chain of data arrays through sender objects. The constructor fills the port and version combo
 * boxes, and a timer keeps polling while no port exists. Picking a port creates a
 * SettingsCommunication whose reply arrives in ReadAnswear, which preselects the reported version
 * and checks that both module files exist. Start sends the picture data first. Each type 4 message
 * reaching RefreshSendingStatistics through ThreadConnectorOnForm then starts the next step chosen
 * by next_operation, ending with a timed application restart.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace UPAN_WIN
{
    /// <summary>
    /// Summary description for DownloadForm.
    /// </summary>
    public class DownloadForm : System.Windows.Forms.Form
    {
        #region Child Classes
        #endregion
        #region Variables
        /// <summary>
        /// Replaced on every connection check. Its answer callback is ReadAnswear.
        /// </summary>
        public SettingsCommunication MainWob;
        /// <summary>
        /// Holds the prepared arrays for every step. It is rebuilt on each Start, and the
        /// SendAndWrite methods read from it.
        /// </summary>
        BinareData binData;
        /// <summary>
        /// Counts tmComPortWaiter ticks. Ports are rescanned only once the counter passes
        /// tmWaiter_counter_max. With the 500 ms interval and a max of 10, that is every 11th tick,
        /// about 5.5 s.
        /// </summary>
        int tmWaiter_counter = 0;
        int tmWaiter_counter_max = 10;
        /// <summary>
        /// Set while code writes cmbVersionList.Text so both selection handlers return early
        /// instead of rerunning the connection or file checks.
        /// </summary>
        bool event_off = false;

        /// <summary>
        /// Progress Bar's Variables
        /// </summary>
        public int PBGCommand = 0;
        public int PBGMaxValue = 100;
        public int ProgressStepValue = 1;
        public int SendingBlockCount = 0;
        public int SendingByteCount = 0;
        /// <summary>
        /// Created only when PreparePicsBinareData fails, and then used for the pictures alone. It
        /// is set back to null when the sequence finishes.
        /// </summary>
        ImageDataSender2 wob = null;
        /// <summary>
        /// Sends every step after the pictures, and the pictures too when their data could be
        /// prepared. It is created anew on each Start.
        /// </summary>
        ImageDataSender3 wob3 = null;
        /// <summary>
        /// Step index of the download chain. It is 0 when idle and 1 once the pictures start, then
        /// each SendAndWrite method raises it, up to 5. The final completion resets it to 0.
        /// </summary>
        int next_operation = 0;
        /// <summary>
        /// Version strings cut from file names. They may repeat and are made distinct only when
        /// filling the combo box.
        /// </summary>
        List<string> versionList = new List<string>();
        #endregion
        private System.IO.Ports.SerialPort downloadSerialPort;
        private System.Windows.Forms.GroupBox gpbCommSettings;
        private System.Windows.Forms.ComboBox cmbComPortList;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Timer tmComPortWaiter;
        private System.Windows.Forms.Button btCheckConnect;
        private System.Windows.Forms.GroupBox gpbLoadingBox;
        private System.Windows.Forms.Button btStartDownload;
        private System.Windows.Forms.Label lbDownloadMessages;
        private System.Windows.Forms.Timer tmExecutor;
        private System.Windows.Forms.Label lbByteCount;
        private System.Windows.Forms.Label lbBlockCount;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lbTest;
        private System.Windows.Forms.Button btStopDownload;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lbTotalSent;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.ComboBox cmbVersionList;
        private System.Windows.Forms.Button button2;
        private System.ComponentModel.IContainer components=null;

        public DownloadForm()
        {
            InitializeComponent();
            // With no ports the settings box stays hidden and the waiter timer polls until one
            // appears.
            if (!FindComPorts())
            {
                tmComPortWaiter.Enabled = true;
                tmComPortWaiter.Start();
            }
            binData = new BinareData();

            if (CreateVersionList())
            {
                // Distinct drops repeats, for example several .bin files carrying the same _v tag
                // give one entry.
                List<string> new_list = versionList.Distinct().ToList();
                foreach (string s in new_list)
                {
                    cmbVersionList.Items.Add(s);
                }

            }

        }
        /// <summary>
        /// Expects a SenderMsgDST as the first argument and passes its type and counts on to
        /// RefreshSendingStatistics.
        /// </summary>
        public void ThreadConnectorOnForm(params object[] input_parameters)
        {
            /// <summary>
            ///  Interface form callback method...
            /// </summary>
            SenderMsgDST mdef = (SenderMsgDST)input_parameters[0];
            RefreshSendingStatistics(mdef.info_ID, mdef.block_counts, mdef.byte_counts);
        }

        #region Program Methods
        /// <summary>
        /// Returns true when at least one file name has a version tag. For example, fw_v1.2.3.bin
        /// adds 1.2.3, while fw_v1.2.bin adds nothing because the pattern needs three dot-separated
        /// numbers.
        /// </summary>
        private bool CreateVersionList()
        {
            /// <summary>
            /// Collect available version list
            /// </summary>

            bool ret = false;
            string directoryPath = "./bin"; // Set the directory path
            // "./bin" is relative to the working directory. Without that folder there are no
            // versions.
            if (!Directory.Exists(directoryPath)) return ret;
            string[] fileNames = Directory.GetFiles(directoryPath, "*.bin");

            versionList.Clear();
            versionList = new List<string>();  // második lefutásnak
            foreach (string fileName in fileNames)
            {
                string itemFileName = Path.GetFileName(fileName);

                // Keressük meg a "_vX.Y.Z" formátumot a fájlnévben
                Match match = Regex.Match(itemFileName, @"_v(\d+\.\d+\.\d+)");
                if (match.Success)
                {
                    versionList.Add(match.Groups[1].Value);
                }
            }
            // An empty or missing folder returns false, so the constructor leaves the version box
            // empty.
            if(versionList.Count > 0) ret = true;
            return ret; 
        }
        /// <summary>
        /// Returns whether any port exists and switches between the settings box and the no-port
        /// message in label2.
        /// </summary>
        private bool FindComPorts()
        {
            bool ret = false;
            if(GetComPortList() == 0)
            {
                gpbCommSettings.Visible = false;
                label2.Visible = true;
                ret = false;
            }
            else
            {
                gpbCommSettings.Visible = true;
                label2.Visible = false;
                ret = true;
            }    
            return ret;
        }
        private int GetComPortList()
        {
            /// <summary>
            /// Function to count available ports.
            /// A detected port does not indicate that a device is connected to that port.
            /// </summary>
            /// <returns></returns>
            int ret = 0;
            string[] ports = SerialPort.GetPortNames();
            if (ports.Length == 0) return 0;
            else
            {
                ret = ports.Length;
                // Clearing before refilling keeps a rescan from duplicating entries.
                cmbComPortList.Items.Clear();
                for (int i = 0; i < ports.Length; i++)
                {
                    cmbComPortList.Items.Add(ports[i]);
                }
                return ret;
            }
        }
        private void CreateConnection()
        {
    
        }

        #endregion

        #region FormsParameters
        private void tmComPortWaiter_Tick(object sender, EventArgs e)
        {
            /// <summary>
            /// Waiting for COM Port if something will connected
            /// </summary>
            tmWaiter_counter++;
            if(tmWaiter_counter > tmWaiter_counter_max)
            {
                tmWaiter_counter = 0;
                if (FindComPorts())
                {
                    // The timer stops only on success, so it keeps polling for as long as no port
                    // is present.
                    tmComPortWaiter.Stop();
                }
            }

        }

        private void cmbComPortList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (event_off) return;
            // Selecting a port runs the connection check directly, because the Connect button is
            // hidden and disabled in the designer.
            btCheckConnect_Click(new object(), EventArgs.Empty);
        }

        private void btCheckConnect_Click(object sender, EventArgs e)
        {
            // Uses the port name exactly as shown in the combo box, trimmed, and the shared port
            // speed from Program.
            MainWob = new SettingsCommunication(cmbComPortList.Text.Trim(), Program.StmComPortSpeed);

            MainWob.onAnswearRecieved = new ActionWithStringInput(ReadAnswear);

            MainWob.SendGetVersion();
        }
        void EnableVersionTb()
        {
            cmbVersionList.Enabled = true;
        }

        void DisableVersionTb()
        {
            cmbVersionList.Enabled = false;
        }
        /// <summary>
        /// Returns an empty string when no version is selected or when both module files exist
        /// under the bin folder of the current directory. If either file is missing, it lists the
        /// missing names in label2 and returns the module 2 file name, which callers only compare
        /// with "".
        /// </summary>
        string CheckFiles()
        {
            string FileName = "";
            string version = cmbVersionList.Text;
            if (version == "") return FileName;
            else
            {
                // The template's ?version and ?modnum placeholders are filled in, so the two
                // module paths differ only in the modnum value 1 or 2.
                string moduleFileName = Program.FileNameTemplate.Replace("?version", version).Replace("?modnum", "1");
                string moduleFilePath = Path.Combine(Directory.GetCurrentDirectory() + "\\bin", moduleFileName);
                // Starts at 2 and drops by one for each missing file. Only 2 means both exist.
                int found_count = 2;
                if (!File.Exists(moduleFilePath))
                {
                    label2.Text = $"File {moduleFileName} not found.";
                    label2.Visible = true;
                    found_count--;
                }
                else
                {
                    label2.Visible = false;
                }
                moduleFileName = Program.FileNameTemplate.Replace("?version", version).Replace("?modnum", "2");
                moduleFilePath = Path.Combine(Directory.GetCurrentDirectory() + "\\bin", moduleFileName);
                if (!File.Exists(moduleFilePath))
                {
                    // If module 1 was found the text is replaced. Otherwise the second name is
                    // appended on a new line, so both missing files show.
                    label2.Text = (found_count == 2 ? "" : label2.Text + "\r\n") + $"File {moduleFileName} not found.";
                    label2.Visible = true;
                    found_count--;
                }
                else
                {
                    label2.Visible = false;
                }
                if (found_count != 2)
                {
                    // Runs after either branch has hidden label2, so any missing file leaves the
                    // message visible.
                    label2.Text = label2.Text + "\r\nSelect a different version or copy the required binary file to the ./bin directory.";
                    label2.Visible = true;
                    FileName = moduleFileName;
                }
                return FileName;
            }
        }
        public void ReadAnswear(string answ)
        {
            // An empty answer is taken as no reply from the device.
            if (answ == "")
            {
                label2.Text = "The device is not responding. Please load the Module1 and restart the device.";
                label2.Visible = true;
            }
            else
            {
                // Fields after the first '|' are joined with dots. For example, X|1|2|3 gives
                // 1.2.3. An answer without '|' joins zero fields and gives "".
                string[] ss = answ.Split(new char[] { '|' });
                EnableVersionTb();
                // The guard stops cmbVersionList_SelectedIndexChanged from firing here, since
                // CheckFiles is called explicitly just below.
                event_off = true;
                cmbVersionList.Text = string.Join(".", ss, 1, ss.Length - 1);
                event_off = false;
                // Start is enabled only when both module files for the reported version are on
                // disk.
                if (CheckFiles() == "")
                {
                    btStopDownload.Enabled = false;
                    btStartDownload.Enabled = true;
                    cmbVersionList.Enabled = true;
                    gpbLoadingBox.Visible = false;
                }
                else
                {
                    btStartDownload.Enabled = false;
                }
            }
        }
        private void btStartDownload_Click(object sender, EventArgs e)
        {
            // The trimmed version text is stored in Program and shown in the confirmation.
            Program.VersionFullString = cmbVersionList.Text.Trim();

            DialogResult result = MessageBox.Show($"Are you sure you want to load the {Program.VersionFullString} version of the program onto the controller?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Warning); 
            if (result == DialogResult.No)
            {
            }
            else
            {
                label2.Visible = false;
                bool is_V3 = true;
                Program.TotalSentCounter = 0;
                ImageArrayCollector send_img = new ImageArrayCollector();
                // An empty port box keeps the previous Program.StmComPort.
                if (cmbComPortList.Text != "") Program.StmComPort = cmbComPortList.Text.Trim();
                // The senders of a stopped download let go of the port first.
                if (wob != null) wob.DeleteDelegateChain();
                if (wob3 != null) wob3.DeleteDelegateChain();
                // A fresh wob3 with its delegate chain is built on every Start, even when the
                // pictures then go through wob.
                wob3 = new ImageDataSender3(Program.StmComPort, Program.StmComPortSpeed, this);
                wob3.CreateDelegateChain();
                binData = new BinareData();
                // Create binary version
                // előkészítjük a bin fájlokat elküldésre
                binData.PrepareBinareData(Program.GetModule1Name(""), false);
                // A false result switches the picture step to ImageDataSender2, which sends the
                // collector's image list instead of binData.PicsCode. Every later step still uses
                // wob3.
                bool ret = binData.PreparePicsBinareData(Program.GetModule2Name());
                if (!ret)
                {
                    is_V3 = false;
                    wob = new ImageDataSender2(Program.StmComPort, Program.StmComPortSpeed, this);
                    wob.CreateDelegateChain();

                    send_img.CreateTotalImageList();
                }

                // Start downloading...
                gpbLoadingBox.Visible = true;
                if (!is_V3)
                {
                    wob.InitSendingSeq2(send_img.image_list, 0);
                }
                else
                {
                    wob3.InitSendingSeq2(binData.PicsCode, 0);
                }
                btStopDownload.Enabled = true;
                btStartDownload.Enabled = false;
                // Moves to step 1, so the next completion message calls
                // SendAndWriteMainSettingsDefault.
                next_operation++;
            }
        }
        /// <summary>
        /// Each SendAndWrite method shows the array length as the amount to send and zeroes the
        /// sent label. It starts wob3 on one array at a fixed target address and raises
        /// next_operation, so the following completion runs the next method.
        /// </summary>
        private void SendAndWriteMainSettingsDefault()
        {
            lbBlockCount.Text = binData.MainSetDefArray.Length.ToString();
            lbByteCount.Text = "0";
            // send MainSettingsDefault
            wob3.InitSendingSeq2(binData.MainSetDefArray, 0xE45000);
            next_operation++;
        }
        /// <summary>
        /// Runs when next_operation is 2 and leaves it at 3.
        /// </summary>
        private void SendAndWriteCurrentAndVersion()
        {
            lbBlockCount.Text = binData.VersAndHashArray.Length.ToString();
            lbByteCount.Text = "0";
            // send version and hash
            wob3.InitSendingSeq2(binData.VersAndHashArray, 0xE46000);
            next_operation++;
        }
        /// <summary>
        /// Runs when next_operation is 3 and leaves it at 4.
        /// </summary>
        private void SendAndWriteProgramModule1()
        {
            lbBlockCount.Text = binData.ProgramCode.Length.ToString();
            lbByteCount.Text = "0";
            // send program code
            wob3.InitSendingSeq2(binData.ProgramCode, 0xEC3000);
            next_operation++;
        }
        /// <summary>
        /// Runs when next_operation is 4. It sends binData.ProgramCode to its own target address
        /// and leaves next_operation at 5, so the next completion ends the chain.
        /// </summary>
        private void SendAndWriteProgramModule2()
        {
            lbBlockCount.Text = binData.ProgramCode.Length.ToString();
            lbByteCount.Text = "0";
            // send program code
            wob3.InitSendingSeq2(binData.ProgramCode, 0xF40000);
            next_operation++;
        }
        /// <summary>
        /// Fires 10 s after being started, per the designer interval of 10000 ms. Stopping first
        /// keeps it from ticking again while the restart runs.
        /// </summary>
        private void tmExecutor_Tick(object sender, EventArgs e)
        {
            /// <summary>
            /// Restart Application
            /// </summary>
            tmExecutor.Stop();
            Program.RestartApplication();
         }
        public void SetLoadingMessage(string new_message)
        {
            lbDownloadMessages.Text = new_message;
        }
        /// <summary>
        /// Only type 4 advances the chain. Type 5 and unknown values change nothing on the form.
        /// </summary>
        public void RefreshSendingStatistics(int msg_type, int block_count, int byte_count)
        {
            /// <summary>
            /// Refresh sending process statistics with the proper senderDST messages
            /// </summary>
            ///

            switch (msg_type)
            {
                case 1:
                    /// <summary>
                    /// type = 1: sending has started
                    /// Send total count -  lbBlockCount
                    /// </summary>
                    if(next_operation == 0) lbDownloadMessages.Text = "Step 1: Preparing the Write Area...";
                    // The total shown comes from the byte_count argument, not block_count.
                    lbBlockCount.Text = byte_count.ToString();
                    break;
                case 2:
                    /// <summary>
                    /// type = 2: data writing
                    /// </summary>
                    lbDownloadMessages.Text = "Step 2: Data Writing...";
                    break;
                case 3:
                    /// <summary>
                    /// give information after echo
                    /// </summary>
                    lbByteCount.Text = byte_count.ToString();
                    // Program.TotalSentCounter is zeroed on each Start.
                    lbTotalSent.Text = Program.TotalSentCounter.ToString();
                    break;
                case 4:
                    /// <summary>
                    /// Sending has completed
                    /// </summary>
                    /// 
                    lbTotalSent.Text = Program.TotalSentCounter.ToString();
                    // Values 1 to 4 start the next transfer and 5 ends the chain. A value of 0, as
                    // after Stop, does nothing, so a late completion does not restart the steps.
                    switch (next_operation)
                    {
                        case 1:
                            SendAndWriteMainSettingsDefault();
                            break;
                        case 2:
                            SendAndWriteCurrentAndVersion();
                            break;
                        case 3:
                            SendAndWriteProgramModule1();
                            break;
                        case 4:
                            SendAndWriteProgramModule2();
                            break;
                        case 5:
                            next_operation = 0;
                            lbDownloadMessages.Text = "Data writing is complete successfully.";
                            btStopDownload.Enabled = false;
                            btStartDownload.Enabled = true;
                            label2.Text = "Device restart required!";
                            label2.Visible = true;
                            // Both senders drop their delegate chains and are cleared, so the next
                            // Start builds fresh ones.
                            if (wob != null)
                            {
                                wob.DeleteDelegateChain();
                                wob = null;
                            }
                            if (wob3 != null)
                            {
                                wob3.DeleteDelegateChain();
                                wob3 = null;
                            }
                            this.Invalidate();
                            // Starts the 10 s timer whose tick restarts the application.
                            tmExecutor.Enabled = true;
                            tmExecutor.Start();
                            break;

                    }
                    break;
                case 5:
                    /// <summary>
                    /// End of Sending Signal Byte 5
                    /// </summary>
                    break;
            }
        }
        private void label3_Click(object sender, EventArgs e)
        {

        }
        private void btStopDownload_Click(object sender, EventArgs e)
        {
            // Stop flags the sender that is transferring: wob3, or wob on the ImageDataSender2 path
            // for the pictures, which is set only when the picture data could not be prepared.
            if (wob != null) wob.StopDownload = true;
            if (wob3 != null) wob3.StopDownload = true;
            next_operation = 0; // the next Start begins again with the pictures
            gpbLoadingBox.Visible = false;
            btStopDownload.Enabled = false;
            btStartDownload.Enabled = true;
            label2.Text = "Reboot device and try again.";
            label2.Visible = true;
        }

        /// <summary>
        /// Hidden button. It sends only the version-and-hash array to the step 2 address through a
        /// local ImageDataSender3, which hides the wob3 field, without creating its delegate chain.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            ImageDataSender3 wob3 = new ImageDataSender3(Program.StmComPort, Program.StmComPortSpeed, this);
            BinareData bd = new BinareData();
            bd.PrepareBinareData(Program.GetModule1Name(""), false);
            wob3.InitSendingSeq2(bd.VersAndHashArray, 0xE46000);
        }

        /// <summary>
        /// Hides the progress box. Start is enabled only if both module files for the newly
        /// selected version exist.
        /// </summary>
        private void cmbVersionList_SelectedIndexChanged(object sender, EventArgs e)
        {
            /// <summary>
            /// Enable to start download if one version is selected and a valid files are exist;
            /// </summary>
            if (event_off) return;
            gpbLoadingBox.Visible = false;
            if (CheckFiles() == "")
            {
                btStopDownload.Enabled = false;
                btStartDownload.Enabled = true;
                cmbVersionList.Enabled = true;
            }
            else
            {
                btStartDownload.Enabled = false;
            }
        }

        /// <summary>
        /// Hidden button that starts the restart timer directly.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            tmExecutor.Enabled = true;
            tmExecutor.Start();

        }

        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // components owns both timers, so disposing it releases them with the form.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        /// 

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(DownloadForm));
            this.gpbCommSettings = new System.Windows.Forms.GroupBox();
            this.cmbVersionList = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.btStopDownload = new System.Windows.Forms.Button();
            this.btStartDownload = new System.Windows.Forms.Button();
            this.cmbComPortList = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btCheckConnect = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.tmComPortWaiter = new System.Windows.Forms.Timer( this.components );
            this.gpbLoadingBox = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.lbTotalSent = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lbByteCount = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lbBlockCount = new System.Windows.Forms.Label();
            this.lbDownloadMessages = new System.Windows.Forms.Label();
            this.tmExecutor = new System.Windows.Forms.Timer( this.components );
            this.lbTest = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.gpbCommSettings.SuspendLayout();
            this.gpbLoadingBox.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gpbCommSettings
            // 
            this.gpbCommSettings.Controls.Add( this.cmbVersionList );
            this.gpbCommSettings.Controls.Add( this.label6 );
            this.gpbCommSettings.Controls.Add( this.btStopDownload );
            this.gpbCommSettings.Controls.Add( this.btStartDownload );
            this.gpbCommSettings.Controls.Add( this.cmbComPortList );
            this.gpbCommSettings.Controls.Add( this.label1 );
            this.gpbCommSettings.Location = new System.Drawing.Point( 18, 25 );
            this.gpbCommSettings.Name = "gpbCommSettings";
            this.gpbCommSettings.Size = new System.Drawing.Size( 672, 156 );
            this.gpbCommSettings.TabIndex = 0;
            this.gpbCommSettings.TabStop = false;
            this.gpbCommSettings.Visible = false;
            // 
            // cmbVersionList
            // 
            this.cmbVersionList.Enabled = false;
            this.cmbVersionList.FormattingEnabled = true;
            this.cmbVersionList.Location = new System.Drawing.Point( 509, 68 );
            this.cmbVersionList.Name = "cmbVersionList";
            this.cmbVersionList.Size = new System.Drawing.Size( 141, 24 );
            this.cmbVersionList.TabIndex = 6;
            this.cmbVersionList.SelectedIndexChanged += new System.EventHandler( this.cmbVersionList_SelectedIndexChanged );
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point( 27, 71 );
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size( 455, 17 );
            this.label6.TabIndex = 5;
            this.label6.Text = "Select the firmware version that needs to be loaded onto the controller:";
            // 
            // btStopDownload
            // 
            this.btStopDownload.Enabled = false;
            this.btStopDownload.Location = new System.Drawing.Point( 150, 107 );
            this.btStopDownload.Name = "btStopDownload";
            this.btStopDownload.Size = new System.Drawing.Size( 115, 30 );
            this.btStopDownload.TabIndex = 4;
            this.btStopDownload.Text = "Stop Download";
            this.btStopDownload.UseVisualStyleBackColor = true;
            this.btStopDownload.Click += new System.EventHandler( this.btStopDownload_Click );
            // 
            // btStartDownload
            // 
            this.btStartDownload.Enabled = false;
            this.btStartDownload.Location = new System.Drawing.Point( 29, 106 );
            this.btStartDownload.Name = "btStartDownload";
            this.btStartDownload.Size = new System.Drawing.Size( 115, 30 );
            this.btStartDownload.TabIndex = 3;
            this.btStartDownload.Text = "Start Download";
            this.btStartDownload.UseVisualStyleBackColor = true;
            this.btStartDownload.Click += new System.EventHandler( this.btStartDownload_Click );
            // 
            // cmbComPortList
            // 
            this.cmbComPortList.FormattingEnabled = true;
            this.cmbComPortList.Location = new System.Drawing.Point( 510, 32 );
            this.cmbComPortList.Name = "cmbComPortList";
            this.cmbComPortList.Size = new System.Drawing.Size( 141, 24 );
            this.cmbComPortList.TabIndex = 1;
            this.cmbComPortList.SelectedIndexChanged += new System.EventHandler( this.cmbComPortList_SelectedIndexChanged );
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point( 27, 35 );
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size( 461, 17 );
            this.label1.TabIndex = 0;
            this.label1.Text = "Select the COM port associated with STMicroelectronix Virtual Com Port:";
            // 
            // btCheckConnect
            // 
            this.btCheckConnect.Enabled = false;
            this.btCheckConnect.Location = new System.Drawing.Point( 34, 358 );
            this.btCheckConnect.Name = "btCheckConnect";
            this.btCheckConnect.Size = new System.Drawing.Size( 101, 30 );
            this.btCheckConnect.TabIndex = 2;
            this.btCheckConnect.Text = "Connect";
            this.btCheckConnect.UseVisualStyleBackColor = true;
            this.btCheckConnect.Visible = false;
            this.btCheckConnect.Click += new System.EventHandler( this.btCheckConnect_Click );
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point( 20, 196 );
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size( 637, 57 );
            this.label2.TabIndex = 1;
            this.label2.Text = "No COM port detected! Please connect the device to a USB port.";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label2.Visible = false;
            // 
            // tmComPortWaiter
            // 
            this.tmComPortWaiter.Interval = 500;
            this.tmComPortWaiter.Tick += new System.EventHandler( this.tmComPortWaiter_Tick );
            // 
            // gpbLoadingBox
            // 
            this.gpbLoadingBox.Controls.Add( this.panel1 );
            this.gpbLoadingBox.Location = new System.Drawing.Point( 180, 256 );
            this.gpbLoadingBox.Name = "gpbLoadingBox";
            this.gpbLoadingBox.Size = new System.Drawing.Size( 334, 233 );
            this.gpbLoadingBox.TabIndex = 2;
            this.gpbLoadingBox.TabStop = false;
            this.gpbLoadingBox.Visible = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Black;
            this.panel1.Controls.Add( this.label5 );
            this.panel1.Controls.Add( this.lbTotalSent );
            this.panel1.Controls.Add( this.label4 );
            this.panel1.Controls.Add( this.lbByteCount );
            this.panel1.Controls.Add( this.label3 );
            this.panel1.Controls.Add( this.lbBlockCount );
            this.panel1.Controls.Add( this.lbDownloadMessages );
            this.panel1.Location = new System.Drawing.Point( 14, 15 );
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size( 306, 209 );
            this.panel1.TabIndex = 8;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font( "Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 204 ) ) );
            this.label5.ForeColor = System.Drawing.Color.LawnGreen;
            this.label5.Location = new System.Drawing.Point( 29, 151 );
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size( 88, 20 );
            this.label5.TabIndex = 12;
            this.label5.Text = "Total sent:";
            // 
            // lbTotalSent
            // 
            this.lbTotalSent.Font = new System.Drawing.Font( "Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 204 ) ) );
            this.lbTotalSent.ForeColor = System.Drawing.Color.LawnGreen;
            this.lbTotalSent.Location = new System.Drawing.Point( 176, 151 );
            this.lbTotalSent.Name = "lbTotalSent";
            this.lbTotalSent.Size = new System.Drawing.Size( 102, 17 );
            this.lbTotalSent.TabIndex = 11;
            this.lbTotalSent.Text = "0";
            this.lbTotalSent.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font( "Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 204 ) ) );
            this.label4.ForeColor = System.Drawing.Color.LawnGreen;
            this.label4.Location = new System.Drawing.Point( 29, 115 );
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size( 93, 20 );
            this.label4.TabIndex = 10;
            this.label4.Text = "Sent bytes:";
            // 
            // lbByteCount
            // 
            this.lbByteCount.Font = new System.Drawing.Font( "Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 204 ) ) );
            this.lbByteCount.ForeColor = System.Drawing.Color.LawnGreen;
            this.lbByteCount.Location = new System.Drawing.Point( 176, 115 );
            this.lbByteCount.Name = "lbByteCount";
            this.lbByteCount.Size = new System.Drawing.Size( 102, 17 );
            this.lbByteCount.TabIndex = 7;
            this.lbByteCount.Text = "0";
            this.lbByteCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font( "Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 204 ) ) );
            this.label3.ForeColor = System.Drawing.Color.LawnGreen;
            this.label3.Location = new System.Drawing.Point( 29, 80 );
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size( 125, 20 );
            this.label3.TabIndex = 9;
            this.label3.Text = "Should be sent:";
            this.label3.Click += new System.EventHandler( this.label3_Click );
            // 
            // lbBlockCount
            // 
            this.lbBlockCount.Font = new System.Drawing.Font( "Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 204 ) ) );
            this.lbBlockCount.ForeColor = System.Drawing.Color.LawnGreen;
            this.lbBlockCount.Location = new System.Drawing.Point( 172, 80 );
            this.lbBlockCount.Name = "lbBlockCount";
            this.lbBlockCount.Size = new System.Drawing.Size( 106, 17 );
            this.lbBlockCount.TabIndex = 6;
            this.lbBlockCount.Text = "0";
            this.lbBlockCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbDownloadMessages
            // 
            this.lbDownloadMessages.Font = new System.Drawing.Font( "Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 204 ) ) );
            this.lbDownloadMessages.ForeColor = System.Drawing.Color.LawnGreen;
            this.lbDownloadMessages.Location = new System.Drawing.Point( 25, 17 );
            this.lbDownloadMessages.Name = "lbDownloadMessages";
            this.lbDownloadMessages.Size = new System.Drawing.Size( 253, 48 );
            this.lbDownloadMessages.TabIndex = 5;
            this.lbDownloadMessages.Text = "Step 1: Data Writing is complete succesfully";
            // 
            // tmExecutor
            // 
            this.tmExecutor.Interval = 10000;
            this.tmExecutor.Tick += new System.EventHandler( this.tmExecutor_Tick );
            // 
            // lbTest
            // 
            this.lbTest.AutoSize = true;
            this.lbTest.ForeColor = System.Drawing.SystemColors.Control;
            this.lbTest.Location = new System.Drawing.Point( 19, 216 );
            this.lbTest.Name = "lbTest";
            this.lbTest.Size = new System.Drawing.Size( 46, 17 );
            this.lbTest.TabIndex = 3;
            this.lbTest.Text = "label5";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point( 34, 420 );
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size( 101, 30 );
            this.button1.TabIndex = 4;
            this.button1.Text = "Connect";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler( this.button1_Click );
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point( 34, 459 );
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size( 101, 30 );
            this.button2.TabIndex = 5;
            this.button2.Text = "Connect";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Visible = false;
            this.button2.Click += new System.EventHandler( this.button2_Click );
            // 
            // DownloadForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 8F, 16F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 711, 507 );
            this.Controls.Add( this.button2 );
            this.Controls.Add( this.button1 );
            this.Controls.Add( this.lbTest );
            this.Controls.Add( this.gpbLoadingBox );
            this.Controls.Add( this.btCheckConnect );
            this.Controls.Add( this.label2 );
            this.Controls.Add( this.gpbCommSettings );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ( (System.Drawing.Icon)( resources.GetObject( "$this.Icon" ) ) );
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size( 729, 552 );
            this.Name = "DownloadForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "UPAN Download Utility";
            this.gpbCommSettings.ResumeLayout( false );
            this.gpbCommSettings.PerformLayout();
            this.gpbLoadingBox.ResumeLayout( false );
            this.panel1.ResumeLayout( false );
            this.panel1.PerformLayout();
            this.ResumeLayout( false );
            this.PerformLayout();

        }
        #endregion
    }
}
