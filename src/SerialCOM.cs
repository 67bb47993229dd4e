using System;
using System.IO.Ports;


namespace UPAN_WIN
{
    /// <summary>
    /// Opens COM3 for each command and closes it afterwards, so no port stays held between sends.
    /// </summary>
    internal class SerialCOM
    {
        private SerialPort serialPort;
        private Form1 parent;

        // кодировщик сообщений: цифры 1-9 в коды команд
        private ASCII_CMD_to_HEX encoder;

        /*
         * В конструкторе запоминается форма для вывода сообщений 
         * и создается кодировщик команд.
         */
        public SerialCOM(Form1 iparent)
        {
            parent = iparent;
            encoder = new ASCII_CMD_to_HEX();
        }

        /*
        * На текущем этапе - временного эксперимента - это команды адресованные 
        * отладочной платке дисплея 16x2.
        * 
        * Функция возвращает статус передачи данных - пока нет подтверждения, 
        * поэтому всегда возвращается false.
        */
        public bool SendCommand(String cmd_string)
        {
            bool result = false;

            // The port is fixed at COM3, 115200 baud, 8 data bits, no parity and one stop bit. The
            // using block disposes it after every send, even when opening fails.
            using (SerialPort port = new SerialPort("COM3"))
            {
                try
                {
                    // Настройка параметров порта
                    port.BaudRate = 115200;
                    port.Parity = Parity.None;
                    port.DataBits = 8;
                    port.StopBits = StopBits.One;
                    port.Handshake = Handshake.None;

                    // Открытие порта
                    port.Open();

                    // Отправка данных
                    Byte[] cmd_buf = encoder.get_cmd_hex_code(cmd_string);
                    // No reply is read, so the logged line only means the bytes were written, not
                    // that the device accepted them.
                    port.Write(cmd_buf, 0, cmd_buf.Length);
                    parent.AddMessage("Данные отправлены: " + BitConverter.ToString(cmd_buf));
                }
                catch (Exception ex)
                {
                    // Open fails here when COM3 is missing or held by another program. The text
                    // goes to the form log and the method still returns.
                    parent.AddMessage("Ошибка: " + ex.Message);
                }
                finally
                {
                    // Закрытие порта
                    if (port.IsOpen)
                    {
                        port.Close();
                    }
                }
            }

            // result is never changed, so callers always get false.
            return result;
        }
    }
}
