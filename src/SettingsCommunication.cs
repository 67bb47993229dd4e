/*
 * Talks to a device over a serial port: it packs command and settings structs into raw bytes with
 * Marshal and writes them, and it parses pipe-separated text replies into MainSettings and
 * CurrentStatesValues. Plain sends open a new SerialPort for each write and dispose it at once.
 * Reads share portRXCurrentStates and the busy flag isAccessibleSerial, which SendGetMainSettings,
 * SendGetCurrentStatesData and SendGetVersion check before starting. Settings arrive
 * asynchronously: DataReceivedHandlerForMainSettings collects chunks, acknowledges each one, then
 * decodes them and raises RefreshSettingsInControl. Current states and the version are read
 * synchronously after fixed sleeps.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

namespace UPAN_WIN
{
    public class SettingsCommunication
    {
        //COMMUNICATE
        public bool isError = false;
        /// <summary>
        /// Receives the exception message from each failed open or write in the send methods.
        /// Entries are only added, never removed.
        /// </summary>
        public List<string> ErrLog;
        /// <summary>
        /// Static, so it is shared by every instance. Both the constructor and IsPortAvailable
        /// overwrite it, which changes the port that all instances open afterwards.
        /// </summary>
        private static string com_port;
        private int data_speed;
        /// <summary>
        /// Filled by DecodeMainSettingsString and written out by SendSettingsStruct. Because
        /// StructToBytes accepts only value types, sending it boxes a copy.
        /// </summary>
        public MainSettingsDST MainSettings;
        public CurrentStates CurrentStatesValues;
        private StartForm parent_form;
        
        
        //EVENTS
        public SimpleAction   onRefreshVisualData;
        /// <summary>
        /// Raised only by SendSettingsStruct, and only when Program.StmComPort equals "COM3".
        /// </summary>
        public SimpleAction   onStartTimer1;
        /// <summary>
        /// Gets the raw, unparsed version reply, which is empty if nothing arrived within the wait.
        /// </summary>
        public ActionWithStringInput onAnswearRecieved;

        /// <summary>
        /// Replaced by a new SerialPort on each read request. StartRecieveCurrentStruct and
        /// StopRecieveCurrentStruct act on whichever instance was assigned last, so one of the
        /// request methods must have run before them.
        /// </summary>
        private SerialPort portRXCurrentStates;
        /// <summary>
        /// Busy flag. False means a read holds the port, and the request methods return early
        /// without sending anything.
        /// </summary>
        public bool isAccessibleSerial;
        /// <summary>
        /// Accumulates settings chunks between SendGetMainSettings, which recreates it, and the
        /// terminating chunk.
        /// </summary>
        private StringBuilder rec_str;


        /// <summary>
        /// Invoked from the DataReceived thread rather than the UI thread, so handlers that touch
        /// controls must marshal back themselves.
        /// </summary>
        public SimpleAction RefreshSettingsInControl;

        private int spc_cnt = 0;

        /// <summary>
        /// The two 0x02 values are in place before any decode runs. A settings reply later
        /// overwrites them from its fields 0 and 1.
        /// </summary>
        public SettingsCommunication(string iCom,int iData_speed) 
        {
            com_port = iCom;
            data_speed = iData_speed;
            MainSettings = new MainSettingsDST();
            MainSettings.data_type = 0x02;
            MainSettings.block_type = 0x02;
            CurrentStatesValues = new CurrentStates();
            isAccessibleSerial = true;
            ErrLog = new List<string>();

        }




        /// <summary>
        /// Takes the first port name in GetPortNames order that contains portName, ignoring case.
        /// For example, "com3" matches both "COM3" and "COM30", whichever is listed first. If
        /// nothing matches but exactly one port exists, that port is chosen anyway. Either success
        /// rewrites the shared com_port.
        /// </summary>
        public static bool IsPortAvailable(string portName)
        {
            string[] availablePorts = SerialPort.GetPortNames();

            foreach (string port in availablePorts)
            {
                if (port.IndexOf(portName, 0, StringComparison.OrdinalIgnoreCase) != -1)
                {
                    com_port = port;
                    return true;
                }
            }
            if (availablePorts.Length == 1)
            {
                com_port = availablePorts[0];
                return true;
            }
            return false;
        }

        /// <summary>
        /// SendWaitSettingsCommand goes through SendCmdStruct, which sets isAccessibleSerial back
        /// to true on success and on failure. The flag is therefore already true again when the
        /// struct is written after the 100 ms pause.
        /// </summary>
        public bool SendSettingsStruct()
        {
            isAccessibleSerial = false;
            bool isGood = false;
            SendWaitSettingsCommand();
            System.Threading.Thread.Sleep(100);

            isGood =  _SendSettingsStruct(this.MainSettings);
            
            if (Program.StmComPort == "COM3")
            {
                if (onStartTimer1 != null) onStartTimer1();
            }
            
            
            if (Program.StmComPort== "COM4" ){ isAccessibleSerial = true;}

            return isGood;
        }

        /// <summary>
        /// Returns true only when Open and Write both finish without throwing. On an exception the
        /// message goes to ErrLog, the busy flag is freed, and false is returned. The using block
        /// disposes the port either way.
        /// </summary>
        public bool _SendSettingsStruct(MainSettingsDST iData)
        {
            bool isGood=false;
            byte[] data_blob = StructToBytes(iData);

            using (SerialPort port = new SerialPort(com_port, data_speed))
            {

                try
                {
                    port.Open();                     // Открываем порт
                    port.Write(data_blob, 0, data_blob.Length); // Отправляем структуру в байтах
                    
                    isGood = true;
                }
                catch (Exception ex)
                {
                    ErrLog.Add(ex.Message);
                    isAccessibleSerial = true;
                }
            }
            return isGood;
        }

        /// <summary>
        /// Same open, write, dispose pattern as _SendSettingsStruct, but it never clears the busy
        /// flag first.
        /// </summary>
        public bool SendZeroStruct(ZeroCleaner cmd)
        {
            bool isGood = false;
            byte[] data_blob = StructToBytes(cmd);

            using (SerialPort port = new SerialPort(com_port, data_speed))
            {
                try
                {
                    port.Open();                     // Открываем порт
                    port.Write(data_blob, 0, data_blob.Length); // Отправляем структуру в байтах

                    isGood = true;
                }
                catch (Exception ex)
                {
                    ErrLog.Add(ex.Message);
                    isAccessibleSerial = true;
                }
            }
            return isGood;
        }



        /// <summary>
        /// Clears the flag only for the duration of the write and sets it true again on both paths.
        /// "step3-ok" is logged only when Open succeeds.
        /// </summary>
        public bool SendCmdStruct(CmdData cmd)
        {
            isAccessibleSerial = false;
            bool isGood = false;
            byte[] data_blob = StructToBytes(cmd);

            using (SerialPort port = new SerialPort(com_port, data_speed))
            {

                Program.LogMessage("step2-ok");
                try
                {
                    port.Open();
                    Program.LogMessage("step3-ok");
                    // Открываем порт
                    port.Write(data_blob, 0, data_blob.Length); // Отправляем структуру в байтах
                    isGood = true;
                    
                    isAccessibleSerial = true;
                }
                catch (Exception ex)
                {
                    ErrLog.Add(ex.Message);
                    isAccessibleSerial = true;
                }
            }
            return isGood;
        }

        public bool RecieveSettingsStruct()
        {


            bool isGood=false;
  
            return isGood;
        }

        /// <summary>
        /// Opens the stored port only when the flag is free, and returns true either way. Opening
        /// an instance that is already open throws InvalidOperationException.
        /// </summary>
        public bool StartRecieveCurrentStruct()
        {
            bool isGood = true;
            if (isAccessibleSerial){portRXCurrentStates.Open();isAccessibleSerial=false;}
            return isGood;
        }

        /// <summary>
        /// Closes the port only if it is open, but frees the flag in every case.
        /// </summary>
        public bool StopRecieveCurrentStruct()
        {
            bool isGood = true;
            if (portRXCurrentStates.IsOpen) { portRXCurrentStates.Close(); }
            isAccessibleSerial = true;
            return isGood;
        }

        /// <summary>
        /// Runs on a serial-port worker thread, not the UI thread. A trimmed chunk of exactly three
        /// characters whose third character is "H" ends the transfer; any other chunk, a
        /// three-character piece of the settings too, is appended to the buffer and acknowledged
        /// with command 0x31/0x32/0x31 to ask for the next piece.
        /// </summary>
        private void DataReceivedHandlerForMainSettings(object sender, SerialDataReceivedEventArgs e)
        {
            spc_cnt++;
                string data = portRXCurrentStates.ReadExisting();
            // The && short-circuits, so Substring runs only when the trimmed length is 3. The
            // untrimmed data is then at least 3 characters long, which keeps Substring(2, 1) in
            // range. For example, "12H" followed by a line break trims to "12H" and ends the
            // transfer.
            if (data.Trim().Length == 3 && data.Substring(2, 1) == "H")
            {
                if(data.Substring(2, 1) == "H") {
                    // The buffer is captured before the port closes. Unhooking the handler stops
                    // any later event from feeding rec_str.
                    string local_rec_str = rec_str.ToString();
                    portRXCurrentStates.Close();
                    portRXCurrentStates.DataReceived -= DataReceivedHandlerForMainSettings;
                    // The flag is freed before RefreshSettingsInControl runs, so request methods
                    // called from that handler are not turned away.
                    isAccessibleSerial = true;
                    DecodeMainSettingsString(local_rec_str);
                    if(RefreshSettingsInControl != null) RefreshSettingsInControl();
                }


            }
            else
            {
                rec_str.Append(data);                
            // Any bytes that arrived after ReadExisting are dropped here, before the
            // acknowledgement goes out.
            portRXCurrentStates.DiscardInBuffer();
                CmdData d = new CmdData();
                // Written on the still-open receiving port, not through SendCmdStruct. Its
                // DataSelector of 0x32 differs from the 0x31 that every other command here uses.
                d.FirstByte = 0x31; 
                d.DataSelector = 0x32; 
                d.CmdCode = 0x31;
                byte[] data_blob = StructToBytes(d);
                portRXCurrentStates.Write(data_blob, 0, data_blob.Length);
            }

        }   
        private T ByteArrayToStructure<T>(byte[] bytes)
        {
            IntPtr ptr = Marshal.AllocHGlobal(bytes.Length);
            Marshal.Copy(bytes, 0, ptr, bytes.Length);
            T result = (T)Marshal.PtrToStructure(ptr, typeof(T));
            Marshal.FreeHGlobal(ptr);
            return result;
        }

        /// <summary>
        /// Rejects null and reference types. The byte count comes from Marshal.SizeOf, so the wire
        /// layout follows the struct's marshalling layout. The finally block frees the unmanaged
        /// buffer even when copying throws.
        /// </summary>
        private byte[] StructToBytes(object data)
        {
            if (data == null || !data.GetType().IsValueType)
            {
                throw new ArgumentException("Input must be a value type (struct).");
            }

            int size = Marshal.SizeOf(data); // Узнаём размер структуры
            byte[] byteArray = new byte[size]; // Создаём массив байтов

            IntPtr ptr = Marshal.AllocHGlobal(size);
            try
            {
                Marshal.StructureToPtr(data, ptr, true); // Копируем структуру в память
                Marshal.Copy(ptr, byteArray, 0, size);   // Копируем память в массив байтов
            }
            finally
            {
                Marshal.FreeHGlobal(ptr); // Освобождаем память
            }

            return byteArray;
        }

        /// <summary>
        /// The command helpers from here on differ only in CmdCode, with FirstByte and DataSelector
        /// fixed at 0x31. Each one sends through SendCmdStruct, so any failure is recorded only in
        /// ErrLog, and the flag always ends true.
        /// </summary>
        public  void SendWaitSettingsCommand(){CmdData cmd = new CmdData();
            cmd.FirstByte = 0x31;
            cmd.DataSelector = 0x31;
            cmd.CmdCode = 0x38;
            SendCmdStruct(cmd);}

        public void SendWaitCommandCommand()
        {CmdData cmd = new CmdData();
            cmd.FirstByte = 0x31;
            cmd.DataSelector = 0x31;
            cmd.CmdCode = 0x39;
            SendCmdStruct(cmd);}


        public  void SendRunCommand() {CmdData cmd = new CmdData();
            cmd.FirstByte = 0x31;
            cmd.DataSelector = 0x31;
            cmd.CmdCode = 0x31;
            SendCmdStruct(cmd);}

        public  void SendStopCommand(){CmdData cmd = new CmdData();
            cmd.FirstByte = 0x31;
            cmd.DataSelector = 0x31;
            cmd.CmdCode = 0x32;
            SendCmdStruct(cmd);}

        public  void SendToggleDirCommand(){CmdData cmd = new CmdData();
            cmd.FirstByte = 0x31;
            cmd.DataSelector = 0x31;
            cmd.CmdCode = 0x35;
            SendCmdStruct(cmd);
        }

        public  void SendSetLoopCommand(){CmdData cmd = new CmdData();
            cmd.FirstByte = 0x31;
            cmd.DataSelector = 0x31;
            cmd.CmdCode = 0x33;
            SendCmdStruct(cmd);
        }

        public  void SendDisableLoopCommand(){CmdData cmd = new CmdData();
            cmd.FirstByte = 0x31;
            cmd.DataSelector = 0x31;
            cmd.CmdCode = 0x36;
            SendCmdStruct(cmd);
        }
        public void SendStartGTSCommand(){CmdData cmd = new CmdData();
            cmd.FirstByte = 0x31;
            cmd.DataSelector = 0x31;
            cmd.CmdCode = 0x34;
            SendCmdStruct(cmd);
        }
        public  void SendStopGTSCommand() {CmdData cmd = new CmdData();
            cmd.FirstByte = 0x31;
            cmd.DataSelector = 0x31;
            cmd.CmdCode = 0x37;
            SendCmdStruct(cmd);
        }
        public void SendSetSpeedCommand(){CmdData cmd = new CmdData();
            cmd.FirstByte = 0x31;
            cmd.DataSelector = 0x31;
            cmd.CmdCode = 0x43;
            SendCmdStruct(cmd);
        }
        /// <summary>
        /// Sends the same CmdCode, 0x44, that test_VCOM_events uses.
        /// </summary>
        public  void SendStartTestCommand(){CmdData cmd = new CmdData();
            cmd.FirstByte = 0x31;
            cmd.DataSelector = 0x31;
            cmd.CmdCode = 0x44;
            SendCmdStruct(cmd);
        }

        public  void SendSaveDefaultSettings() {CmdData cmd = new CmdData();
            cmd.FirstByte = 0x31;
            cmd.DataSelector = 0x31;
            cmd.CmdCode = 0x50;
            SendCmdStruct(cmd);
        }


    



        /// <summary>
        /// Sends twenty ASCII '0' bytes five times, with a 20 ms pause after each send. The results
        /// are ignored, so a failed send only adds to ErrLog while the later repeats still run. The
        /// busy flag is never checked or changed.
        /// </summary>
        public void Send20Zero()
        {
            ZeroCleaner z = new ZeroCleaner();

            z.c1 = (byte)'0';
            z.c2 = (byte)'0';
            z.c3 = (byte)'0';
            z.c4 = (byte)'0';
            z.c5 = (byte)'0';
            z.c6 = (byte)'0';
            z.c7 = (byte)'0';
            z.c8 = (byte)'0';
            z.c9 = (byte)'0';
            z.c10 = (byte)'0';
            z.c11 = (byte)'0';
            z.c12 = (byte)'0';
            z.c13 = (byte)'0';
            z.c14 = (byte)'0';
            z.c15 = (byte)'0';
            z.c16 = (byte)'0';
            z.c17 = (byte)'0';
            z.c18 = (byte)'0';
            z.c19 = (byte)'0';
            z.c20 = (byte)'0';
            SendZeroStruct(z);
            System.Threading.Thread.Sleep(20);
            SendZeroStruct(z);
            System.Threading.Thread.Sleep(20);
            SendZeroStruct(z);
            System.Threading.Thread.Sleep(20);
            SendZeroStruct(z);
            System.Threading.Thread.Sleep(20);
            SendZeroStruct(z);
            System.Threading.Thread.Sleep(20);

        }

        public void SendGetMainSettings()
        {
            // The buffer is cleared only when the link is free, so a read in progress keeps the
            // reply collected so far.
            if (!isAccessibleSerial) return;  
            rec_str = new StringBuilder();
            

            CmdData cmd = new CmdData();
            cmd.FirstByte = 0x31;
            cmd.DataSelector = 0x31;
            cmd.CmdCode = 0x42;
            byte[] data_blob = StructToBytes(cmd);

            // Exceptions from Open are not caught here. They reach the caller while the flag is
            // still true, because it is cleared only after the 100 ms sleep.
            portRXCurrentStates = new SerialPort(com_port, data_speed);


            portRXCurrentStates.Open();
            portRXCurrentStates.DataReceived += new SerialDataReceivedEventHandler(DataReceivedHandlerForMainSettings);
                System.Threading.Thread.Sleep(100);
            isAccessibleSerial = false;
            // Returns as soon as the request is written. The reply is collected on the
            // DataReceived thread by the handler hooked above, and the port stays open until the
            // terminating chunk arrives.
            portRXCurrentStates.Write(data_blob, 0, data_blob.Length);
        }

        private void DecodeMainSettingsString(string iMainSettings)
        {
            if (string.IsNullOrEmpty(iMainSettings)) return;
            // Разбираем данные вручную
            string[] parts = iMainSettings.Split('|');
            // Fewer than 53 fields (indices 0 to 52) leaves MainSettings unchanged, and any extra
            // fields are ignored.
            if (parts.Length < 53)
                return ;



            // Switches the calling thread to en-US permanently, so the culture-less float.TryParse
            // calls read '.' as the decimal point, as in "1.5".
            System.Globalization.CultureInfo customCulture = new System.Globalization.CultureInfo("en-US");
            System.Threading.Thread.CurrentThread.CurrentCulture = customCulture;
            System.Threading.Thread.CurrentThread.CurrentUICulture = customCulture;

            // A failed TryParse writes 0 into its out field instead of keeping the old value. For
            // example, "abc" in parts[6] sets GenStepsPerUnit to 0, and "300" in a byte field
            // overflows and also gives 0.
            byte.TryParse(parts[0], out MainSettings.block_type);
            byte.TryParse(parts[1], out MainSettings.data_type);
            byte.TryParse(parts[2], out MainSettings.GenUnitsType);
            byte.TryParse(parts[3], out MainSettings.GenInputSensors);
            byte.TryParse(parts[4], out MainSettings.GenMotorInvers);
            byte.TryParse(parts[5], out MainSettings.GenRulerInvers);
            float.TryParse(parts[6], out MainSettings.GenStepsPerUnit);
            float.TryParse(parts[7], out MainSettings.GenMaxSpeed);
            float.TryParse(parts[8], out MainSettings.GenCurrentSpeed);
            float.TryParse(parts[9], out MainSettings.GenAcceler);
            float.TryParse(parts[10], out MainSettings.GenDeceler);
            float.TryParse(parts[11], out MainSettings.GenMaxScaleValue);
            float.TryParse(parts[12], out MainSettings.GenMinScaleValue);
            float.TryParse(parts[13], out MainSettings.GenStepsPerShaftRevolution);
            byte.TryParse(parts[14], out MainSettings.ParkHomingDir);
            float.TryParse(parts[15], out MainSettings.ParkSensorCoordinate);
            float.TryParse(parts[16], out MainSettings.ParkHomingSpeedUp);
            float.TryParse(parts[17], out MainSettings.ParkHomingSpeedDown);
            float.TryParse(parts[18], out MainSettings.ParkBackOffUnits);
            float.TryParse(parts[19], out MainSettings.CalibrDistMove);
            float.TryParse(parts[20], out MainSettings.CalibrSpeed);
            float.TryParse(parts[21], out MainSettings.CalibrMeasDist);
            float.TryParse(parts[22], out MainSettings.CalibrStepsPerUnit);
            byte.TryParse(parts[23], out MainSettings.LoopModeState);
            byte.TryParse(parts[24], out MainSettings.CurrentDirection);

            float.TryParse(parts[25], out MainSettings.gen_virt_min_scale_value);
            float.TryParse(parts[26], out MainSettings.gen_virt_max_scale_value);
            float.TryParse(parts[27], out MainSettings.dist_speed);
            float.TryParse(parts[28], out MainSettings.dist_distance);
            float.TryParse(parts[29], out MainSettings.dist_delay);
            byte.TryParse(parts[30], out MainSettings.dist_loop_state);
            float.TryParse(parts[31], out MainSettings.dist_loop_count);
            float.TryParse(parts[32], out MainSettings.coor_speed);
            float.TryParse(parts[33], out MainSettings.coor_target);

            float.TryParse(parts[34], out MainSettings.coor_save_1);
            float.TryParse(parts[35], out MainSettings.coor_save_2);
            float.TryParse(parts[36], out MainSettings.coor_save_3);
            float.TryParse(parts[37], out MainSettings.coor_save_4);
            float.TryParse(parts[38], out MainSettings.coor_save_5);
            float.TryParse(parts[39], out MainSettings.coor_save_6);
            float.TryParse(parts[40], out MainSettings.coor_save_7);
            float.TryParse(parts[41], out MainSettings.coor_save_8);
            float.TryParse(parts[42], out MainSettings.coor_save_9);



            byte.TryParse(parts[43], out MainSettings.reserv_uint8_1);
            byte.TryParse(parts[44], out MainSettings.reserv_uint8_2);
            byte.TryParse(parts[45], out MainSettings.reserv_uint8_3);
            byte.TryParse(parts[46], out MainSettings.reserv_uint8_4);
            byte.TryParse(parts[47], out MainSettings.reserv_uint8_5);

            float.TryParse(parts[48], out MainSettings.reserv_float_1);
            float.TryParse(parts[49], out MainSettings.reserv_float_2);
            float.TryParse(parts[50], out MainSettings.reserv_float_3);
            float.TryParse(parts[51], out MainSettings.reserv_float_4);
            float.TryParse(parts[52], out MainSettings.reserv_float_5);


        }




        public void SendGetCurrentStatesData()
        {

            if (!isAccessibleSerial) return;            
            
            CmdData cmd = new CmdData();
            cmd.FirstByte = 0x31;
            cmd.DataSelector = 0x31;
            cmd.CmdCode = 0x41;
            byte[] data_blob = StructToBytes(cmd);

            // Blocks the caller for about 200 ms. Only the bytes that ReadExisting finds after the
            // second sleep are decoded, and anything that arrives later is lost when the port
            // closes.
            portRXCurrentStates = new SerialPort(com_port, data_speed);
            portRXCurrentStates.Open();
                System.Threading.Thread.Sleep(100);
            isAccessibleSerial = false;

            portRXCurrentStates.Write(data_blob, 0, data_blob.Length);
                System.Threading.Thread.Sleep(100);
            isAccessibleSerial = true;
            string rec_str = portRXCurrentStates.ReadExisting();
            portRXCurrentStates.Close();
            // onRefreshVisualData is raised even when the decode returned early, so listeners may
            // see the previous values.
            DecodeCurrentStatesString(rec_str);
            if (onRefreshVisualData != null) onRefreshVisualData();

        }


        public void SendGetVersion()
        {

            if (!isAccessibleSerial) return;

            CmdData cmd = new CmdData();
            cmd.FirstByte = 0x31;
            cmd.DataSelector = 0x31;
            cmd.CmdCode = 0x51;
            byte[] data_blob = StructToBytes(cmd);

            // Uses the same open, sleep, write, sleep and read sequence as
            // SendGetCurrentStatesData, but hands the reply over undecoded.
            portRXCurrentStates = new SerialPort(com_port, data_speed);
            portRXCurrentStates.Open();
            System.Threading.Thread.Sleep(100);
            isAccessibleSerial = false;

            portRXCurrentStates.Write(data_blob, 0, data_blob.Length);
            System.Threading.Thread.Sleep(100);
            isAccessibleSerial = true;
            string rec_str = portRXCurrentStates.ReadExisting();
            portRXCurrentStates.Close();
           
            if (onAnswearRecieved != null) onAnswearRecieved(rec_str);
            
        }





        public void test_VCOM_events()
        {

            // Skips the busy-flag check and does not reset rec_str, so replies are appended to
            // whatever the last SendGetMainSettings left there. The handler is hooked before Open,
            // and the port is left open afterwards even though the flag is set back to true.
            CmdData cmd = new CmdData();
            cmd.FirstByte = 0x31;
            cmd.DataSelector = 0x31;
            cmd.CmdCode = 0x44;
            byte[] data_blob = StructToBytes(cmd);

            portRXCurrentStates = new SerialPort(com_port, data_speed);
            portRXCurrentStates.DataReceived += new SerialDataReceivedEventHandler(DataReceivedHandlerForMainSettings);
            portRXCurrentStates.Open();
                System.Threading.Thread.Sleep(100);
            isAccessibleSerial = false;

            portRXCurrentStates.Write(data_blob, 0, data_blob.Length);
                System.Threading.Thread.Sleep(100);
            isAccessibleSerial = true;
        }

        /// <summary>
        /// Like the settings decoder, a reply with fewer than 15 fields leaves the states unchanged.
        /// </summary>
        private void DecodeCurrentStatesString(string iCurrentStates)
        {
            if (iCurrentStates == "") return;
            float number = 0;
            byte byte_number = 0;
            System.Globalization.CultureInfo customCulture = new System.Globalization.CultureInfo("en-US");
            System.Threading.Thread.CurrentThread.CurrentCulture = customCulture;
            System.Threading.Thread.CurrentThread.CurrentUICulture = customCulture;
            // Needs at least 15 fields (indices 0 to 14). As in the settings decoder, a field that
            // fails to parse sets its value to 0, because TryParse zeroes the shared number or
            // byte_number variable.
            string[] parts = iCurrentStates.Split('|');
            if (parts.Length < 15) return;
            // Распаковываем значения
            byte.TryParse(parts[0], out byte_number);
            CurrentStatesValues.stub_zero = byte_number;

            byte.TryParse(parts[1], out byte_number);
            CurrentStatesValues.data_type = byte_number;

            float.TryParse(parts[2], out number);
            CurrentStatesValues.steps_counter = number;

            float.TryParse(parts[3], out number);
            CurrentStatesValues.current_coordinate = number;

            float.TryParse(parts[4], out number);
            CurrentStatesValues.current_speed_calc = number;

            float.TryParse(parts[5], out number);
            CurrentStatesValues.current_frequency = number;

            byte.TryParse(parts[6], out byte_number);
            CurrentStatesValues.current_direction = byte_number;

            byte.TryParse(parts[7], out byte_number);
            CurrentStatesValues.current_loop_state = byte_number;

            byte.TryParse(parts[8], out byte_number);
            CurrentStatesValues.current_pwm_state = byte_number;

            byte.TryParse(parts[9], out byte_number);
            CurrentStatesValues.current_bt_state = byte_number;

            byte.TryParse(parts[10], out byte_number);
            CurrentStatesValues.current_kn_state = byte_number;

            byte.TryParse(parts[11], out byte_number);
            CurrentStatesValues.current_activity = byte_number;

            byte.TryParse(parts[12], out byte_number);
            CurrentStatesValues.current_global_mode = byte_number;

            byte.TryParse(parts[13], out byte_number);
            CurrentStatesValues.current_right_scale_limit_state = byte_number;

            byte.TryParse(parts[14], out byte_number);
            CurrentStatesValues.current_left_scale_limit_state = byte_number;
        }    

    }

    







}
