using System;
using System.Collections.Generic;

namespace UPAN_WIN
{
    /// <summary>
    /// Turns a command string into bytes, one byte per character, using the digit table below.
    /// </summary>
    internal class ASCII_CMD_to_HEX
    {
        // для каждого символа числа нужна своя hex команда (ASCII-код цифры)
        private Dictionary<string, Byte> code_table;

        public ASCII_CMD_to_HEX()
        {
            // пока такие данные из-за тестов
            code_table = new Dictionary<string, byte>();
            code_table.Add("1", 0x31);
            code_table.Add("2", 0x32);
            code_table.Add("3", 0x33);
            code_table.Add("4", 0x34);
            code_table.Add("5", 0x35);
            code_table.Add("6", 0x36);
            code_table.Add("7", 0x37);
            code_table.Add("8", 0x38);
            code_table.Add("9", 0x39);
        }

        /*
         * Возвращает массив байтов на основе входной строки символов
         */
        public Byte[] get_cmd_hex_code(string command_string) 
        {
            // The result always has one byte per input character. A character missing from the
            // table, such as "0", a letter or a space, stays 0x00 instead of being dropped.
            Byte[] result = new byte[command_string.Length];
            for (int i = 0; i < command_string.Length; i++)
            {
                string sample = command_string.Substring(i, 1);
                if (code_table.ContainsKey(sample))
                {
                    result[i] = code_table[sample];
                }
            }
            return result;
        }
    }
}
