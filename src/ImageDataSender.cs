/*
 * Sends a ushort image array over a serial port in 1200-byte blocks. InitSendingSeq2 sends an 'E'
 * command through SendCmdStruct's own short-lived port, then opens the long-lived
 * portRXCurrentStates with DataReceivedHandlerForImageData attached and writes the ImageWriteData
 * header and an 'F' command. After that, each reply whose third byte is 'G' makes onSendNextBlock
 * write the next block from the shared enumerator, and an 'H' reply sends '9', closes the port and
 * reports completion to the form. InitSendingSequency runs the same steps without listening for
 * replies, writing every block after a fixed 300 ms pause. isAccessibleSerial is false while the
 * long-lived port is in use.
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
    public class ImageDataSender
    {

        private const int BlockSize = 1200;                 // Розмір блоку в байтах
        private const int ElementsPerBlock = BlockSize / 2; // Кількість елементів uint16 у блоці

        private string com_port;
        private int data_speed;

        /// <summary>
        /// Collects exception messages from SendCmdStruct and SendDataBlock; nothing in this class
        /// clears it.
        /// </summary>
        public List<string> ErrLog; 

        public bool isError = false;
        private StartForm parent_form;
        /// <summary>
        /// Both send sequences set it to 0, the only value the receive handler acts on; with any
        /// other value, replies are ignored.
        /// </summary>
        private int TransmitMode = 0;               // 0 - Block command (2b)

        /// <summary>
        /// Long-lived port for the header, commands and blocks of one transfer; each Init method
        /// creates it anew, and the transfer's end closes it.
        /// </summary>
        private SerialPort portRXCurrentStates;
        /// <summary>
        /// False from the start of a transfer until the port is closed and during each
        /// SendCmdStruct call. It becomes true again after an 'H' reply or when InitSendingSequency
        /// finishes.
        /// </summary>
        public bool isAccessibleSerial;

        /// <summary>
        /// Holds the block enumerator that onSendNextBlock advances one step per 'G' reply; each
        /// Init call replaces it.
        /// </summary>
        private DataBlockIterator ImageDataIterator;
        /// <summary>
        /// Header struct written after the 'E' command; block_size stays at BlockSize and
        /// TotalWaitDataSize is set per transfer, in bytes.
        /// </summary>
        private ImageWriteData ImageData;

        private byte[] data_block;

        /// <summary>
        /// Only stores settings; no port is opened until a send method runs.
        /// </summary>
        public ImageDataSender(string iCom, int iData_speed, StartForm iParentForm)
        {

            this.parent_form = iParentForm;

            this.com_port = iCom;
            this.data_speed = iData_speed;

            this.isAccessibleSerial = true;
            this.ImageData = new ImageWriteData();
            this.ImageData.block_size = BlockSize;

            this.ErrLog = new List<string>();

        }

        /// <summary>
        /// Copies the array's raw memory, so each element becomes two bytes in the machine's byte
        /// order; on little-endian Windows, 0x1234 becomes 0x34 then 0x12. An array of n elements
        /// gives 2n bytes.
        /// </summary>
        private byte[] UshortArrayToByteArray(ushort[] ushortArray)
        {
            byte[] byteArray = new byte[ushortArray.Length * 2];
            System.Buffer.BlockCopy(ushortArray, 0, byteArray, 0, byteArray.Length);
            return byteArray;
        }

        /// <summary>
        /// Starts the reply-driven transfer and returns right after the 'F' command; the blocks go
        /// out later from DataReceivedHandlerForImageData, on the serial event thread. It calls the
        /// form directly and sleeps about 300 ms, so it runs on the UI thread.
        /// </summary>
        public void InitSendingSeq2(ushort[] imageData)
        {

            
            this.TransmitMode = 0;

            ImageDataIterator = new DataBlockIterator(imageData);


            parent_form.ShowLoadPage("Step 1: Preparing the Write Area...");
            // Rounded up, so a partial last block counts. For example, 1500 elements is 3000
            // bytes, a maximum of 3 for the 3 blocks sent.
            parent_form.SetNewProgressBarMaximum((imageData.Length * 2 + BlockSize - 1) / BlockSize);
            parent_form.ProgressStepValue = 1;

            CmdData cmd = new CmdData();

            cmd.FirstByte = (byte)'1';
            cmd.DataSelector = (byte)'1';
            cmd.CmdCode = (byte)'E';

            // Sent on SendCmdStruct's own port, which is closed again before portRXCurrentStates
            // is opened; Windows lets a COM port be open only once at a time, so this order
            // matters.
            SendCmdStruct(cmd);

            Thread.Sleep(100);

            this.ImageData.block_size = BlockSize;
            // Size in bytes, two per ushort: 1500 elements give 3000.
            this.ImageData.TotalWaitDataSize = imageData.Length * 2;

            byte[] tmp = StructToBytes(this.ImageData);

            this.portRXCurrentStates = new SerialPort(com_port, data_speed);
            // The handler is attached before Open, so no reply to the header can arrive unheard.
            this.portRXCurrentStates.DataReceived += new SerialDataReceivedEventHandler(DataReceivedHandlerForImageData);
            this.portRXCurrentStates.Open();

            Thread.Sleep(100);

            this.isAccessibleSerial = false;

            this.portRXCurrentStates.Write(tmp, 0, tmp.Length);


            Thread.Sleep(100);

            cmd = new CmdData();

            cmd.FirstByte = (byte)'1';
            cmd.DataSelector = (byte)'1';
            cmd.CmdCode = (byte)'F';

            tmp = StructToBytes(cmd);

            this.portRXCurrentStates.Write(tmp, 0, tmp.Length);
            
        }

        /// <summary>
        /// Runs on the SerialPort's worker thread, not the UI thread, so form changes go through
        /// Invoke. A reply is recognised only by its third byte; later bytes in the same read are
        /// not looked at.
        /// </summary>
        private void DataReceivedHandlerForImageData(object sender, SerialDataReceivedEventArgs e)
        {

            if (TransmitMode == 0)
            {

                // Reads only the bytes present when the event fires. A reply split across two
                // events is read when its third byte has arrived.
                int bytesToRead = portRXCurrentStates.BytesToRead;
                if (bytesToRead < 3) return;
                byte[] responseBuffer = new byte[bytesToRead];
                portRXCurrentStates.Read(responseBuffer, 0, bytesToRead);

                if (responseBuffer[2] == (byte)'G')
                {
                    parent_form.Invoke((MethodInvoker)(() => {
                        parent_form.SetLoadingMessage("Step 2: Data Writing...");
                        parent_form.PBGCommand = 3;
                    }));
                    // Sends the next block after the form update; once the enumerator is
                    // exhausted, a further 'G' writes nothing.
                    onSendNextBlock();
                }
                if (responseBuffer[2] == (byte)'H')
                {
                    CmdData cmd = new CmdData();

                    cmd.FirstByte = (byte)'1';
                    cmd.DataSelector = (byte)'1';
                    cmd.CmdCode = (byte)'9';


                    byte[] cmd_to_send = StructToBytes(cmd);

                    portRXCurrentStates.Write(cmd_to_send, 0, cmd_to_send.Length);

                    // The pause comes before Close so the '9' command has time to go out.
                    Thread.Sleep(100);

                    // Removing a newly created delegate works because delegates compare by target
                    // and method, so this matches the one added in InitSendingSeq2.
                    this.portRXCurrentStates.DataReceived -= new SerialDataReceivedEventHandler(DataReceivedHandlerForImageData);
                    this.portRXCurrentStates.Close();

                    this.isAccessibleSerial = true;

                    parent_form.Invoke((MethodInvoker)(() =>
                    {
                        parent_form.SetLoadingMessage("Data writing is complete successfully.");
                        parent_form.PBGCommand = 4;
                    }));
                }

            }


        }

        /// <summary>
        /// Blocking variant with no reply handler, so nothing checks the device's answers. Each
        /// block is written and followed by a 300 ms pause: 5 blocks take 1.5 s on top of 500 ms of
        /// other pauses. The calling thread is held for the whole transfer.
        /// </summary>
        public void InitSendingSequency(ushort[] imageData)
        {

            this.TransmitMode = 0;

            ImageDataIterator = new DataBlockIterator(imageData);

            CmdData cmd = new CmdData();

            cmd.FirstByte = (byte)'1';
            cmd.DataSelector = (byte)'1';
            cmd.CmdCode = (byte)'E';

            SendCmdStruct(cmd);

            Thread.Sleep(100);

            // block_size was already set in the constructor, so only the size changes here.
            this.ImageData.TotalWaitDataSize = imageData.Length * 2;
            byte[] tmp = StructToBytes(this.ImageData);


            portRXCurrentStates = new SerialPort(com_port, data_speed);
            portRXCurrentStates.Open();

            Thread.Sleep(100);

            isAccessibleSerial = false;

            portRXCurrentStates.Write(tmp, 0, tmp.Length);

            Thread.Sleep(100);

            cmd = new CmdData();

            cmd.FirstByte = (byte)'1';
            cmd.DataSelector = (byte)'1';
            cmd.CmdCode = (byte)'F';

            tmp = StructToBytes(cmd);

            portRXCurrentStates.Write(tmp, 0, tmp.Length);

            

            Thread.Sleep(100);

            // foreach gets a fresh enumerator from GetEnumerator, separate from spc_enumerator.
            foreach (ushort[] block in ImageDataIterator)
            {
                tmp = UshortArrayToByteArray(block);
                portRXCurrentStates.Write(tmp, 0, tmp.Length);
                Thread.Sleep(300);
            }

            cmd = new CmdData();

            cmd.FirstByte = (byte)'1';
            cmd.DataSelector = (byte)'1';
            cmd.CmdCode = (byte)'9';

            tmp = StructToBytes(cmd);

            portRXCurrentStates.Write(tmp, 0, tmp.Length);

            Thread.Sleep(100);

            portRXCurrentStates.Close();

            isAccessibleSerial = true;

            parent_form.EndMessage();
        }

        /// <summary>
        /// Advances the shared enumerator by one block per call. When no blocks remain, nothing is
        /// written and the transfer waits for an 'H' reply.
        /// </summary>
        private void onSendNextBlock()
        {
            if (ImageDataIterator.spc_enumerator.MoveNext())
            {
                ushort[] block = ImageDataIterator.spc_enumerator.Current;
                data_block = UshortArrayToByteArray(block);
                portRXCurrentStates.Write(data_block, 0, data_block.Length);
            }
        }

        /// <summary>
        /// Opens a port of its own for one command and disposes it at the end. If opening or
        /// writing throws, it logs the message and returns false; isAccessibleSerial is restored in
        /// both cases.
        /// </summary>
        public bool SendCmdStruct(CmdData cmd)
        {

            isAccessibleSerial = false;

            bool result = false;

            byte[] tmp = StructToBytes(cmd);

            using (SerialPort serial_port = new SerialPort(com_port, data_speed))
            {
                try
                {

                    serial_port.Open();

                    serial_port.Write(tmp, 0, tmp.Length);

                    result = true;

                    isAccessibleSerial = true;

                }
                catch (Exception err)
                {
                    ErrLog.Add(err.Message);
                    isAccessibleSerial = true;
                }
            }

            return result;
        }


        /// <summary>
        /// Same one-shot port as SendCmdStruct, for a block converted by UshortArrayToByteArray; it
        /// does not set isAccessibleSerial to false first.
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
                    isAccessibleSerial = true;
                }
            }

            return result;
        }

        /// <summary>
        /// Marshals the struct into unmanaged memory and copies it back as bytes, so the result
        /// follows the struct's marshaled layout and size. The memory is freed even when marshaling
        /// throws.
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
        /// Splits the array into blocks of up to 600 elements (1200 bytes): 1500 elements give 600,
        /// 600 and 300. The constructor creates spc_enumerator at once, but the iterator body only
        /// runs on the first MoveNext.
        /// </summary>
        public class DataBlockIterator : IEnumerable<ushort[]>
        {
            private readonly ushort[] _imageData;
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
                
                // When the data is shorter than one block, the whole array is the only block. For
                // example, 100 elements gives one 100-element block.
                if ((totalElements - i) < ElementsPerBlock)
                {
                    // An empty array also lands here and yields a single zero-length block.
                    int blockSize1 = totalElements - i;
                    ushort[] block1 = new ushort[blockSize1];
                    Array.Copy(_imageData, i, block1, 0, blockSize1);
                    yield return block1;
                    yield break;
                }
                
                // An array of exactly 600 elements reaches this loop and comes out as one full
                // block.
                i = 0;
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

            /// <summary>
            /// Non-generic form required by IEnumerable; returns the same enumerator type.
            /// </summary>
            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }
        }



    }
}
