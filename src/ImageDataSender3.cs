/*
 * Sends a byte array in blocks of up to 1200 bytes over one long-lived serial port, driven by
 * device replies. CreateDelegateChain attaches the reply handler and opens the port.
 * InitSendingSeq2 writes 'R', 'E', the ImageWriteData header and 'F'; after that, each reply whose
 * third byte is 'G' writes the next block, and an 'H' reply is answered with '9'. Progress goes to
 * the form as SenderMsgDST messages through ThreadConnectorOnForm, marshaled onto the UI thread
 * when needed. DeleteDelegateChain detaches the handler and closes the port.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO.Ports;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Threading;

using static UPAN_WIN.APP_STRUCTURES;

namespace UPAN_WIN
{
    public class ImageDataSender3
    {

        private const int BlockSize = 1200;                 // Розмір блоку в байтах
        private const int ElementsPerBlock = BlockSize / 2; // Кількість елементів uint16 у блоці
        private const int ElementsPerBlockByte = BlockSize; // Кількість елементів byte у блоці

        private string com_port;
        private int data_speed;

        public List<string> ErrLog;

        public bool isError = false;
        private DownloadForm parent_form;
        private int TransmitMode = 0;               // 0 - Block command (2b)

        private SerialPort portRXCurrentStates;
        public bool isAccessibleSerial;

        /// <summary>
        /// Byte-block enumerator for the current transfer; each InitSendingSeq2 replaces it.
        /// </summary>
        private DataBlockIteratorByte ImageDataIterator;
        private ImageWriteData ImageData;

        private byte[] data_block;

        public ActionWithThreeIntParameters onRefreshVisualData;
        /// <summary>
        /// Kept open for the whole transfer; SendSetDefaultSettings and InitSendingSeq2 write on it
        /// without opening it.
        /// </summary>
        private SerialPort downloadSerialPort;
        private SerialDataReceivedEventHandler dataRecievedHandler;

        /// <summary>
        /// Counts since the last InitSendingSeq2: 'G' replies here, bytes written and all replies
        /// of three or more bytes below.
        /// </summary>
        private int SendingBlockCount = 0;
        private int SendingByteCount = 0;
        private int RecieveCount = 0;

        private bool SendOnceMsg = false;

        /// <summary>
        /// Set from outside to skip one block send; onSendNextBlock clears it.
        /// </summary>
        public bool StopDownload = false;

        public ImageDataSender3(string iCom, int iData_speed, DownloadForm iParentForm)
        {

            this.parent_form = iParentForm;

            this.com_port = iCom;
            this.data_speed = iData_speed;
            this.downloadSerialPort = new SerialPort(com_port, data_speed);

            this.isAccessibleSerial = true;

            this.ImageData = new ImageWriteData();
            this.ImageData.block_size = BlockSize;

            this.ErrLog = new List<string>();
        }

        /// <summary>
        /// Uses the caller's port object, so its name and speed feed SendCmdStruct and
        /// SendDataBlock, and CreateDelegateChain opens that same object.
        /// </summary>
        public ImageDataSender3(SerialPort iComPort, DownloadForm iParentForm)
        {
            this.parent_form = iParentForm;
            this.downloadSerialPort = iComPort;
            this.com_port = iComPort.PortName;
            this.data_speed = iComPort.BaudRate;
            this.isAccessibleSerial = true;

            this.ImageData = new ImageWriteData();
            this.ImageData.block_size = BlockSize;

            this.ErrLog = new List<string>();
        }

        /// <summary>
        /// Run before InitSendingSeq2 or SendSetDefaultSettings. Errors are swallowed, so a port
        /// that failed to open only shows when a later Write throws.
        /// </summary>
        public void CreateDelegateChain()
        {
            try
            {
                this.dataRecievedHandler += new SerialDataReceivedEventHandler(DataReceivedHandlerForImageData);
                this.downloadSerialPort.DataReceived += this.dataRecievedHandler;
                this.downloadSerialPort.Open();
            }
            catch (Exception)
            {
            }

        }

        public void DeleteDelegateChain()
        {
            try
            {
                this.downloadSerialPort.DataReceived -= this.dataRecievedHandler;
                // Clearing the field keeps the next CreateDelegateChain from combining a new
                // delegate with the old one.
                this.dataRecievedHandler = null;
                this.downloadSerialPort.Close();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Invoke takes the delegate's arguments as an object array, and the form method's single
        /// parameter is itself an object array, hence the nested array. Off the UI thread, the call
        /// blocks until the form has handled the message; on the UI thread, the method is called
        /// directly.
        /// </summary>
        private void send_MSG_to_form_thread_controller(SenderMsgDST msg)
        {
            ThreadControllersDelegate threadDelegate = new ThreadControllersDelegate(this.parent_form.ThreadConnectorOnForm);
            object[] args = new object[] { new object[] { msg } };

            if (this.parent_form.InvokeRequired)
            {
                this.parent_form.Invoke(threadDelegate, args);
            }
            else
            {
                this.parent_form.ThreadConnectorOnForm(new object[] { msg });
            }
        }

        /// <summary>
        /// Used only by SendDataBlock; gives two bytes per element, in machine byte order.
        /// </summary>
        private byte[] UshortArrayToByteArray(ushort[] ushortArray)
        {
            byte[] byteArray = new byte[ushortArray.Length * 2];
            System.Buffer.BlockCopy(ushortArray, 0, byteArray, 0, byteArray.Length);
            return byteArray;
        }

        /// <summary>
        /// Packs the id and counts into a SenderMsgDST and delivers it synchronously to the form.
        /// </summary>
        private void SendInfoMsg(int info_id, int bloks = 0, int bytes = 0)
        {
            SenderMsgDST msg = new SenderMsgDST();

            msg.info_ID = info_id;
            msg.block_counts = bloks;
            msg.byte_counts = bytes;

            this.send_MSG_to_form_thread_controller(msg);
        }

        /// <summary>
        /// Writes the 'P' command on the shared port with no reply handling of its own. Any reply
        /// reaches DataReceivedHandlerForImageData, which counts it and raises info id 5 but acts
        /// further only on 'G' and 'H'.
        /// </summary>
        public void SendSetDefaultSettings()
        {
            CmdData cmd1 = new CmdData();

            cmd1.FirstByte = (byte)'1';
            cmd1.DataSelector = (byte)'1';
            cmd1.CmdCode = (byte)'P';

            byte[] tmp = StructToBytes(cmd1);

            this.downloadSerialPort.Write(tmp, 0, tmp.Length);
        }

        /// <summary>
        /// Sizes here are plain byte counts, so TotalWaitDataSize equals imageData.Length. It
        /// returns after 'F' and about 400 ms of pauses, leaving the blocks to the reply handler.
        /// </summary>
        public void InitSendingSeq2(byte[] imageData, int start_address = 0)
        {


            this.TransmitMode = 0;

            this.SendingByteCount = 0;
            this.SendingBlockCount = 0;
            this.RecieveCount = 0;

            ImageDataIterator = new DataBlockIteratorByte(imageData);

            if (parent_form != null)
            {
                // Rounded up: 3000 bytes reports the 3 blocks that are sent.
                int blockCounts = (imageData.Length + BlockSize - 1) / BlockSize;
                this.SendInfoMsg(1, blockCounts, imageData.Length);
            }

            CmdData cmd = new CmdData();

            cmd.FirstByte = (byte)'1';
            cmd.DataSelector = (byte)'1';
            cmd.CmdCode = (byte)'R';

            byte[] bytesCmd = StructToBytes(cmd);

            this.downloadSerialPort.Write(bytesCmd, 0, bytesCmd.Length);

            Thread.Sleep(200);

            CmdData cmd2 = new CmdData();

            cmd2.FirstByte = (byte)'1';
            cmd2.DataSelector = (byte)'1';
            cmd2.CmdCode = (byte)'E';

            byte[] bytesCmd2 = StructToBytes(cmd2);

            this.downloadSerialPort.Write(bytesCmd2, 0, bytesCmd2.Length);


            Thread.Sleep(100);

            this.SendOnceMsg = true;

            this.ImageData.block_size = BlockSize;
            this.ImageData.TotalWaitDataSize = imageData.Length;
            // StartAddress is 0 unless the caller passes one.
            this.ImageData.StartAddress = start_address;

            byte[] tmp = StructToBytes(this.ImageData);

            this.downloadSerialPort.Write(tmp, 0, tmp.Length);


            Thread.Sleep(100);

            CmdData cmd1 = new CmdData();

            cmd1.FirstByte = (byte)'1';
            cmd1.DataSelector = (byte)'1';
            cmd1.CmdCode = (byte)'F';

            byte[] bytesCmd1 = StructToBytes(cmd1);

            this.downloadSerialPort.Write(bytesCmd1, 0, bytesCmd1.Length);
        }

        /// <summary>
        /// Runs on the serial event thread. SendInfoMsg marshals each message to the UI thread and
        /// waits for it, so a slow form handler delays the next block.
        /// </summary>
        private void DataReceivedHandlerForImageData(object sender, SerialDataReceivedEventArgs e)
        {

            if (TransmitMode == 0)
            {

                int bytesToRead = this.downloadSerialPort.BytesToRead;
                if (bytesToRead < 3) return; // the rest of the reply is still on its way
                byte[] responseBuffer = new byte[bytesToRead];

                this.downloadSerialPort.Read(responseBuffer, 0, bytesToRead);
                // Clears whatever arrived after the count was taken, so the next event starts from
                // an empty buffer.
                this.downloadSerialPort.DiscardInBuffer();

                this.RecieveCount++;
                this.SendInfoMsg(5, this.RecieveCount, 0);

                if (responseBuffer[2] == (byte)'G')
                {
                    this.SendingBlockCount += 1;
                    onSendNextBlock();

                    if (this.SendOnceMsg)
                    {
                        this.SendOnceMsg = false;
                        this.SendInfoMsg(2);
                    }


                    // Sent after the block write: for 3000 bytes, the three 'G' replies report
                    // 1200, 2400 and 3000 bytes.
                    this.SendInfoMsg(3, this.SendingBlockCount, this.SendingByteCount);
                }
                if (responseBuffer[2] == (byte)'H')
                {
                    CmdData cmdEnd = new CmdData();

                    cmdEnd.FirstByte = (byte)'1';
                    cmdEnd.DataSelector = (byte)'1';
                    cmdEnd.CmdCode = (byte)'9';

                    byte[] cmdEndBytes = StructToBytes(cmdEnd);

                    this.downloadSerialPort.Write(cmdEndBytes, 0, cmdEndBytes.Length);

                    // Pause after '9' before info id 4 is sent; the port stays open.
                    Thread.Sleep(100);

                    this.SendInfoMsg(4);
                }
            }
        }

        /// <summary>
        /// Writes the byte block as is, with no conversion; a pending StopDownload consumes this
        /// 'G' instead.
        /// </summary>
        private void onSendNextBlock()
        {

            if (StopDownload)
            {
                StopDownload = false;
            }
            else
            {
                if (ImageDataIterator.spc_enumerator.MoveNext())
                {
                    byte[] block = ImageDataIterator.spc_enumerator.Current;
                    this.downloadSerialPort.Write(block, 0, block.Length);

                    this.SendingByteCount += block.Length;

                    // Adds to a program-wide counter that ImageDataSender2 also adds to.
                    Program.TotalSentCounter += block.Length;
                }
            }
            
        }

        /// <summary>
        /// Opens its own port under the same name, so it works only while downloadSerialPort is
        /// closed; failures are logged and return false.
        /// </summary>
        public bool SendCmdStruct(CmdData cmd)
        {

            this.isAccessibleSerial = false;

            bool result = false;

            byte[] tmp = StructToBytes(cmd);

            using (SerialPort serial_port = new SerialPort(com_port, data_speed))
            {
                try
                {

                    serial_port.Open();

                    serial_port.Write(tmp, 0, tmp.Length);

                    result = true;

                    this.isAccessibleSerial = true;
                }
                catch (Exception err)
                {
                    ErrLog.Add(err.Message);
                    this.isAccessibleSerial = true;
                }
            }

            return result;
        }


        /// <summary>
        /// Takes ushort data, converts it to two bytes per element and writes it on a one-shot port
        /// like SendCmdStruct.
        /// </summary>
        public bool SendDataBlock(ushort[] block)
        {

            bool result = false;

            byte[] tmp = UshortArrayToByteArray(block);

            using (SerialPort serial_port = new SerialPort(com_port, data_speed))
            {
                try
                {

                    serial_port.Open();

                    serial_port.Write(tmp, 0, tmp.Length);

                    result = true;
                }
                catch (Exception err)
                {
                    ErrLog.Add(err.Message);
                    this.isAccessibleSerial = true;
                }
            }

            return result;
        }

        /// <summary>
        /// Bytes follow the struct's marshaled layout; the unmanaged buffer is freed even if
        /// marshaling throws.
        /// </summary>
        private byte[] StructToBytes(object data)
        {
            int size = Marshal.SizeOf(data);
            byte[] byteArray = new byte[size];

            IntPtr ptr = Marshal.AllocHGlobal(size);
            try
            {
                Marshal.StructureToPtr(data, ptr, true);
                Marshal.Copy(ptr, byteArray, 0, size);
            }
            finally
            {
                Marshal.FreeHGlobal(ptr);
            }

            return byteArray;
        }

        /// <summary>
        /// Splits into blocks of up to 1200 bytes: 3000 bytes give 1200, 1200 and 600. Exactly 1200
        /// bytes give one block, and an empty array gives one zero-length block.
        /// </summary>
        public class DataBlockIteratorByte : IEnumerable<byte[]>
        {
            private readonly byte[] _imageData;
            public IEnumerator<byte[]> spc_enumerator;
            public DataBlockIteratorByte(byte[] imageData)
            {
                _imageData = imageData;
                // Created up front; the iterator body only starts on onSendNextBlock's first
                // MoveNext.
                spc_enumerator = GetEnumerator();
            }

            int i = 0;
            public IEnumerator<byte[]> GetEnumerator()
            {
                int totalElements = _imageData.Length;

                if ((totalElements - i) < ElementsPerBlockByte)
                {
                    int blockSize1 = totalElements - i;
                    byte[] block1 = new byte[blockSize1];
                    Array.Copy(_imageData, i, block1, 0, blockSize1);
                    yield return block1;
                    yield break;
                }

                i = 0;
                for (; i < totalElements; i += ElementsPerBlockByte)
                {
                    // Вирахувати розмір поточного блоку
                    int blockSize = Math.Min(ElementsPerBlockByte, totalElements - i);

                    // Створити новий блок
                    byte[] block = new byte[blockSize];

                    // Скопіювати дані з початкового масиву у блок
                    Array.Copy(_imageData, i, block, 0, blockSize);

                    // Повернути блок
                    yield return block;
                }
            }

            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }
        }




    }
}
