/*
 * Sends a ushort image array in 1200-byte blocks over one serial port, kept open between
 * CreateDelegateChain and DeleteDelegateChain. Progress is reported through the
 * onRefreshVisualData callback rather than by direct form calls. InitSendingSeq2 writes the 'R'
 * and 'E' commands, the ImageWriteData header with a start address, and the 'F' command. From then
 * on, DataReceivedHandlerForImageData, on the serial event thread, sends one block per reply whose
 * third byte is 'G' and answers an 'H' reply with '9'. The port stays open after a transfer, and
 * StopDownload lets another thread hold back the next block.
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
    public class ImageDataSender2
    {

        private const int BlockSize = 1200;                 // Розмір блоку в байтах
        private const int ElementsPerBlock = BlockSize / 2; // Кількість елементів uint16 у блоці
        private const int ElementsPerBlockByte = BlockSize; // Кількість елементів byte у блоці

        private string com_port;
        private int data_speed;

        public List<string> ErrLog;

        public bool isError = false;
        private DownloadForm parent_form;
        /// <summary>
        /// The only value the handler acts on; InitSendingSeq2 sets it.
        /// </summary>
        private int TransmitMode = 0;               // 0 - Block command (2b)

        private SerialPort portRXCurrentStates;
        public bool isAccessibleSerial;

        private DataBlockIterator ImageDataIterator;
        private ImageWriteData ImageData;

        private byte[] data_block;

        /// <summary>
        /// Called with an info id and two counts: 1 with the total blocks and bytes, 5 with the
        /// reply count, 2 once on the first 'G', 3 with blocks and bytes sent, and 4 after '9'. It
        /// runs on whichever thread raised the event, so a form handler must marshal to the UI
        /// thread itself.
        /// </summary>
        public ActionWithThreeIntParameters onRefreshVisualData;
        /// <summary>
        /// The one port used for the whole transfer; the first constructor creates it, and the
        /// second takes it from the caller.
        /// </summary>
        private SerialPort downloadSerialPort;
        /// <summary>
        /// Kept so DeleteDelegateChain can detach exactly the delegate that was attached.
        /// </summary>
        private SerialDataReceivedEventHandler dataRecievedHandler;

        /// <summary>
        /// Counts 'G' replies since the last InitSendingSeq2, including any that arrive after the
        /// last block.
        /// </summary>
        private int SendingBlockCount= 0;
        /// <summary>
        /// Bytes actually written by onSendNextBlock.
        /// </summary>
        private int SendingByteCount = 0;
        /// <summary>
        /// Counts every reply of three or more bytes, whatever its code.
        /// </summary>
        private int RecieveCount = 0;

        /// <summary>
        /// Set just before the header, so the first 'G' reply raises info id 2 once.
        /// </summary>
        private bool SendOnceMsg = false;

        /// <summary>
        /// Set from outside to skip the next block send. onSendNextBlock clears it, and sending
        /// resumes only if another 'G' reply arrives.
        /// </summary>
        public bool StopDownload = false;

        /// <summary>
        /// Creates the port object but does not open it; CreateDelegateChain does that.
        /// </summary>
        public ImageDataSender2(string iCom, int iData_speed, DownloadForm iParentForm)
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
        /// This overload takes com_port and data_speed from the given port, from which SendCmdStruct
        /// and SendDataBlock build their own.
        /// </summary>
        public ImageDataSender2(SerialPort iComPort, DownloadForm iParentForm)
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
        /// Must run before InitSendingSeq2, which writes on downloadSerialPort without opening it.
        /// Any exception, such as a busy port, is swallowed, so a failure only shows later, when a
        /// Write finds the port closed.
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

        /// <summary>
        /// Detaches the handler and closes the port.
        /// </summary>
        public void DeleteDelegateChain()
        {
            try
            {
                this.downloadSerialPort.DataReceived -= this.dataRecievedHandler;
                // Clearing the field makes the next CreateDelegateChain start from a single
                // delegate instead of combining with the old one.
                this.dataRecievedHandler = null;
                this.downloadSerialPort.Close();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same raw-memory copy as in ImageDataSender: two bytes per element, in machine byte
        /// order.
        /// </summary>
        private byte[] UshortArrayToByteArray(ushort[] ushortArray)
        {
            byte[] byteArray = new byte[ushortArray.Length * 2];
            System.Buffer.BlockCopy(ushortArray, 0, byteArray, 0, byteArray.Length);
            return byteArray;
        }

        /// <summary>
        /// Forwards to the callback only when one is set; bloks and bytes default to 0 for messages
        /// that carry no counts.
        /// </summary>
        private void SendInfoMsg(int info_id, int bloks = 0, int bytes = 0)
        {
            if (onRefreshVisualData != null)
            {
                this.onRefreshVisualData(info_id, bloks, bytes);
            }
        }

        /// <summary>
        /// Resets the counters and the enumerator, reports the totals, then writes the start-up
        /// commands on downloadSerialPort, which CreateDelegateChain must already have opened. It
        /// returns after 'F', and the blocks follow from the reply handler. About 400 ms of pauses
        /// hold the calling thread.
        /// </summary>
        public void InitSendingSeq2(ushort[] imageData, int start_address = 0)
        {


            this.TransmitMode = 0;

            this.SendingByteCount = 0;
            this.SendingBlockCount = 0;
            this.RecieveCount = 0;

            // Nothing in the reply handler sets this back to true; only SendCmdStruct and a
            // failing SendDataBlock do.
            this.isAccessibleSerial = false;

            ImageDataIterator = new DataBlockIterator(imageData);

            if (onRefreshVisualData != null)
            {
                // Rounded up, so a partial last block counts. For example, 1500 elements gives
                // 3000 bytes, 3 reported blocks.
                int blockCounts = (imageData.Length * 2 + BlockSize - 1) / BlockSize;
                this.onRefreshVisualData(1, blockCounts, imageData.Length * 2);
            }

            CmdData cmd = new CmdData();

            cmd.FirstByte = (byte)'1';
            cmd.DataSelector = (byte)'1';
            cmd.CmdCode = (byte)'R';

            byte[] bytesCmd = StructToBytes(cmd);

            this.downloadSerialPort.Write(bytesCmd, 0, bytesCmd.Length);

            // 'R' is followed by a 200 ms pause, longer than the 100 ms after the other commands.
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
            this.ImageData.TotalWaitDataSize = imageData.Length * 2;
            // StartAddress is 0 when the caller omits it; TotalWaitDataSize counts bytes, two per
            // element.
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
        /// Reads the bytes counted so far, then discards the port's input buffer, so only the third
        /// byte of this batch is acted on. Anything that arrived after the count was taken is
        /// dropped.
        /// </summary>
        private void DataReceivedHandlerForImageData(object sender, SerialDataReceivedEventArgs e)
        {

            if (TransmitMode == 0)
            {

                int bytesToRead = this.downloadSerialPort.BytesToRead;
                if (bytesToRead < 3) return; // the rest of the reply is still on its way
                byte[] responseBuffer = new byte[bytesToRead];

                this.downloadSerialPort.Read(responseBuffer, 0, bytesToRead);
                this.downloadSerialPort.DiscardInBuffer();

                this.RecieveCount++;
                // Info id 5 reports every reply, including ones that are neither 'G' nor 'H'.
                this.SendInfoMsg(5, this.RecieveCount, 0);

                if (responseBuffer[2] == (byte)'G')
                {
                    // Incremented before the send, so the first 'G' reports block 1.
                    this.SendingBlockCount += 1;
                    onSendNextBlock();

                    if (this.SendOnceMsg)
                    {
                        this.SendOnceMsg = false;
                        this.SendInfoMsg(2);
                    }

                    if (this.onRefreshVisualData != null)
                    {
                        // Reported after the send, so the byte count includes the block just
                        // written: with 1500 elements, the three 'G' replies report 1200, 2400 and
                        // 3000 bytes.
                        this.onRefreshVisualData(3, this.SendingBlockCount, this.SendingByteCount);
                    }
                }
                if (responseBuffer[2] == (byte)'H')
                {
                    CmdData cmdEnd = new CmdData();

                    cmdEnd.FirstByte = (byte)'1';
                    cmdEnd.DataSelector = (byte)'1';
                    cmdEnd.CmdCode = (byte)'9';

                    byte[] cmdEndBytes = StructToBytes(cmdEnd);

                    // Unlike ImageDataSender, the port stays open and the handler stays attached
                    // after '9'; DeleteDelegateChain closes them.
                    this.downloadSerialPort.Write(cmdEndBytes, 0, cmdEndBytes.Length);

                    Thread.Sleep(100);

                    this.SendInfoMsg(4);
                }
            }
        }

        /// <summary>
        /// Either consumes a pending stop request or writes the next block from the shared
        /// enumerator; after the last block, it writes nothing.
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
                    ushort[] block = ImageDataIterator.spc_enumerator.Current;
                    data_block = UshortArrayToByteArray(block);
                    this.downloadSerialPort.Write(data_block, 0, data_block.Length);

                    this.SendingByteCount += data_block.Length;

                    Program.TotalSentCounter += data_block.Length * 2;
                }
            }
        }

        /// <summary>
        /// Use only while downloadSerialPort is closed: this opens its own port under the same
        /// name, and Windows allows a COM port to be open only once. Otherwise Open throws, the
        /// message goes to ErrLog and false is returned.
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
        /// One-shot port like SendCmdStruct, with the same precondition; it changes
        /// isAccessibleSerial only on failure.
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
        /// Bytes follow the struct's marshaled layout; the unmanaged buffer is freed in finally
        /// even if marshaling throws.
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
        /// Same splitting as the ushort iterator: up to 600 elements per block, with a data array
        /// shorter than one block yielded once.
        /// </summary>
        public class DataBlockIterator : IEnumerable<ushort[]>
        {
            private readonly ushort[] _imageData;
            /// <summary>
            /// Created in the constructor and advanced only by onSendNextBlock, so one transfer
            /// walks each block once.
            /// </summary>
            public IEnumerator<ushort[]> spc_enumerator;
            public DataBlockIterator(ushort[] imageData)
            {
                _imageData = imageData;
                spc_enumerator = GetEnumerator();
            }

            int i = 0;
            public IEnumerator<ushort[]> GetEnumerator()
            {
                int totalElements = _imageData.Length;

                if ((totalElements - i) < ElementsPerBlock)
                {
                    // An empty array also yields one zero-length block here.
                    int blockSize1 = totalElements - i;
                    ushort[] block1 = new ushort[blockSize1];
                    Array.Copy(_imageData, i, block1, 0, blockSize1);
                    yield return block1;
                    yield break;
                }

                i = 0;
                // Exactly 600 elements reach this loop and come out as one full block.
                for (; i < totalElements; i += ElementsPerBlock)
                {
                    // Вирахувати розмір поточного блоку
                    int blockSize = Math.Min(ElementsPerBlock, totalElements - i);

                    // Створити новий блок
                    ushort[] block = new ushort[blockSize];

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

        /// <summary>
        /// Byte version: up to 1200 bytes per block. Data shorter than 1200 bytes is yielded once,
        /// by the check before the loop.
        /// </summary>
        public class DataBlockIteratorByte : IEnumerable<byte[]>
        {
            private readonly byte[] _imageData;
            public IEnumerator<byte[]> spc_enumerator;
            public DataBlockIteratorByte(byte[] imageData)
            {
                _imageData = imageData;
                spc_enumerator = GetEnumerator();
            }

            int i = 0;
            public IEnumerator<byte[]> GetEnumerator()
            {
                int totalElements = _imageData.Length;

                if ((totalElements - i) < ElementsPerBlockByte)
                {
                    // An empty array gives one zero-length block.
                    int blockSize1 = totalElements - i;
                    byte[] block1 = new byte[blockSize1];
                    Array.Copy(_imageData, i, block1, 0, blockSize1);
                    yield return block1;
                    yield break;
                }

                i = 0;
                // 3000 bytes reach this loop and give blocks of 1200, 1200 and 600.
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
