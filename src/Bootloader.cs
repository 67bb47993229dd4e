using System;

namespace UPAN_WIN
{
    internal class Bootloader
    {
        public byte[] bootloadOutCode;
        //приватные данные
        private BinareData binData;
        private int AllBootloadSectorsSize;

        /// <summary>
        /// all_bootload_sectors_size is the byte offset where the program code starts; the
        /// bootloader binary must fit within it.
        /// </summary>
        public Bootloader(int all_bootload_sectors_size)
        {
            AllBootloadSectorsSize = all_bootload_sectors_size;
            binData = new BinareData();
        }
        //метод сбора загрузчика для модуля 1; false, если файлы не прочитаны
        public bool CreateBootloadModule(string module1_version)
        {
            string targetFileName = Program.GetModule1Name(module1_version);
            if (!binData.PrepareBinareData(targetFileName, true))
                return false;

            //создание и заполенение буфера в котором кроме кода программы , еще и работа загрузчика
            //бинарники для загрузчика и самой программы  прочитанны и находяться в BinareData
            //нужно создать блок памяти который будет включать в себя код программы, плюс область загрузчика.
            bootloadOutCode = new byte[binData.ProgramCode.Length + AllBootloadSectorsSize];
            //заполняем все значениями 0xFF/ (erase value in EEPROM and Flash) 
            for (int i = 0; i < bootloadOutCode.Length; i++)
            {
                // Gaps between the bootloader end and the program start keep the erased-flash
                // value.
                bootloadOutCode[i] = 0xFF;
            }
            //Копирование кода в конечный буфер ```bootloadOutCode``` 
            //сначала код самого загрузчика

            Array.Copy(binData.BootloadCode, 0, bootloadOutCode, 0, binData.BootloadCode.Length);
            //копируем в конец буфера после главной зоны всех загрузчиков бинарник программы микроконтроллера
            Array.Copy(binData.ProgramCode, 0, bootloadOutCode, AllBootloadSectorsSize, binData.ProgramCode.Length);
            return true;
        }
    }
}
