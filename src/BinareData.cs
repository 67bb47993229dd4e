using System;
using System.Security.Cryptography;
using System.IO;
using System.Text.RegularExpressions;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Windows.Forms;

namespace UPAN_WIN
{
    /// <summary>
    /// Holds the binaries read from the bin folder plus the default settings and version/checksum
    /// blocks serialized for download.
    /// </summary>
    internal class BinareData
    {
        private MainSettingsDST MainSettingsDefault;
        private VersionAndHash versionAndHash;
        public byte[] BootloadCode;
        public byte[] ProgramCode;
        public byte[] PicsCode;
        public byte[] MainSetDefArray;
        public byte[] VersAndHashArray;
        /// <summary>
        /// Set on any read failure and never cleared, so one failed read makes every later Prepare
        /// call on this instance report failure.
        /// </summary>
        public bool isError;
        public List<string> ErrLog;

        public BinareData()
        {
            ErrLog = new List<string>();
            MainSettingsDefault = new MainSettingsDST();
            versionAndHash = new VersionAndHash();
            // Type codes that mark this block as the default main settings.
            MainSettingsDefault.block_type = 1; //блок главных настроек
            MainSettingsDefault.data_type = 2; //данные главных настроек по умолчанию
            MainSettingsDefault.GenUnitsType = 0; // mm
            MainSettingsDefault.GenInputSensors = 1; //NPN
            MainSettingsDefault.GenMotorInvers = 0; //Direct
            MainSettingsDefault.GenRulerInvers = 0; //Direct
            MainSettingsDefault.GenStepsPerUnit = 50.0f; //50 шаг/мм
            MainSettingsDefault.GenMaxSpeed = 8900; //Скорость 8.9 мм/с - граница работы драйвера, выше все начинает заглушать
            MainSettingsDefault.GenCurrentSpeed = 2000; //Обычная скорость
            MainSettingsDefault.GenAcceler = 30000; //Ускорение 30 000 шаг/с
            MainSettingsDefault.GenDeceler = 30000; //Торможение 30 000 шаг/с
            MainSettingsDefault.GenMaxScaleValue = 2000; //Максимальное значение шкалы - 200 см
            MainSettingsDefault.GenMinScaleValue = 0; //Минимальное значение шкалы - 0
            MainSettingsDefault.GenStepsPerShaftRevolution = 1600; //мотор 200шаг/оборот и 8 микрошагов
            MainSettingsDefault.ParkHomingDir = 1; //Направление парковки к датчику - согласно рвижению в сторону уменьшения координаты
            MainSettingsDefault.ParkSensorCoordinate = 10; // default left sensor position
            MainSettingsDefault.ParkHomingSpeedUp = 500; //Начальная скорость парковки
            MainSettingsDefault.ParkHomingSpeedDown = 2000; //Скорость подъезда - ожидаем что Очень медленная
            MainSettingsDefault.ParkBackOffUnits = 10; //отъезд в 1 см
            MainSettingsDefault.CalibrDistMove = 200; //Пробное движение 200 мм
            MainSettingsDefault.CalibrSpeed = 2000; //Обычная скорость
            MainSettingsDefault.CalibrMeasDist = 0; //Рандомная длинна измерения
            MainSettingsDefault.CalibrStepsPerUnit = 0;
            MainSettingsDefault.LoopModeState = 0; //0 - loop off
            MainSettingsDefault.CurrentDirection = 0; //0 - sensors_direction_Left
            //gen_virtual_limits
            MainSettingsDefault.gen_virt_min_scale_value = 10; //виртуальная граница диапазоноа шкалы min, мм
            MainSettingsDefault.gen_virt_max_scale_value = 1990; //виртуальная граница диапазоноа шкалы max, мм
            //distance parameters
            MainSettingsDefault.dist_speed = 2000;      //скорость стандартного маршрута, мм/с(2000?)
            MainSettingsDefault.dist_distance = 200;    //дальность стандартного маршрута, мм
            MainSettingsDefault.dist_delay = 500;       //задержка при развороте маршрута, мсек(500?)
            MainSettingsDefault.dist_loop_state = 1;    //если 1 - был задан один проход 
            //                                              если 0 - был задан бесконечный цикл
            MainSettingsDefault.dist_loop_count = 5;
            //coordinate parameters
            MainSettingsDefault.coor_speed = 2000;
            MainSettingsDefault.coor_target = 500;
            MainSettingsDefault.coor_save_1 = 100;
            MainSettingsDefault.coor_save_2 = 200;
            MainSettingsDefault.coor_save_3 = 300;
            MainSettingsDefault.coor_save_4 = -100;
            MainSettingsDefault.coor_save_5 = -200;
            MainSettingsDefault.coor_save_6 = -300;
            MainSettingsDefault.coor_save_7 = 0;
            MainSettingsDefault.coor_save_8 = 0;
            MainSettingsDefault.coor_save_9 = 0;
            //reservastion_uint8_type
            MainSettingsDefault.reserv_uint8_1 = 0;
            MainSettingsDefault.reserv_uint8_2 = 0;
            MainSettingsDefault.reserv_uint8_3 = 0;
            MainSettingsDefault.reserv_uint8_4 = 0;
            MainSettingsDefault.reserv_uint8_5 = 0;
            //reservastion_float_type
            MainSettingsDefault.reserv_float_1 = 0f;
            MainSettingsDefault.reserv_float_2 = 0f;
            MainSettingsDefault.reserv_float_3 = 0f;
            MainSettingsDefault.reserv_float_4 = 0f;
            MainSettingsDefault.reserv_float_5 = 0f;
            //version and hash structure
            versionAndHash.major = Program.MajorVersion;
            versionAndHash.minor = Program.MinorVersion;
            versionAndHash.patch = Program.PatchVersion;
        }

        /// <summary>
        /// Reads the program file (and the bootloader when bootloadmode is true), then fills the
        /// checksum, size, version and settings blocks; returns false on the first read error.
        /// </summary>
        public bool PrepareBinareData(string program_code_file_name, bool bootloadmode = false)
        {
            bool isOk = true;

            ReadProgramFile(program_code_file_name, 0);
            if (isError)
            {
                isOk = false;
                return isOk;
            }
            //подготовка загрузчика
            if (bootloadmode)
            {
                ReadProgramFile("raw_upan_412_bootloader_code.bin", 2);
                if (isError)
                {
                    isOk = false;
                    return isOk;
                }
            }

            //подготовка данных о прошивке для помещения в блок данных версии
            versionAndHash.crc = CRC32.CalculateChecksum(ProgramCode); //подсчет CRC
            versionAndHash.size = (UInt32)ProgramCode.Length;    //и размера файла
            //Попытка извлечь версию из названия файла
            string pattern = @"_v(\d+\.\d+\.\d+)";
            string[] ver_parts;
            string file_name = Path.GetFileName(program_code_file_name);
            Match match = Regex.Match(file_name, pattern);
            if (match.Success)
            {
                ver_parts = match.Groups[1].Value.Split('.');
                if (ver_parts.Length == 3)
                {
                    // A part above 255 fails TryParse and sets that field to 0 rather than keeping
                    // the default.
                    Byte.TryParse(ver_parts[0], out versionAndHash.major);
                    Byte.TryParse(ver_parts[1], out versionAndHash.minor);
                    Byte.TryParse(ver_parts[2], out versionAndHash.patch);
                }
            }

            //создаем буфер для загрузки в память главных настроек
            MainSetDefArray = StructToBytes(MainSettingsDefault);
            //создаем буфер для загрузки в память версии и хэша прошивки
            versionAndHash.sign = 1234567890; //сигнатнура программы
            // Serialized after sign is set so the signature is part of the block.
            VersAndHashArray = StructToBytes(versionAndHash);

            return isOk;

        }

        public bool PreparePicsBinareData(string pics_code_file_name)
        {
            bool isOk = true;

            ReadProgramFile(pics_code_file_name, 1);
            if (isError)
            {
                isOk = false;
                return isOk;
            }

            return isOk;
        }

        /// <summary>
        /// target_selector picks the buffer: 0 program code, 1 pictures, 2 bootloader; any other
        /// value reads nothing.
        /// </summary>
        private void ReadProgramFile(string file_name, int target_selector = 0)
        {
            // Files are always taken from the bin folder under the application directory;
            // file_name is relative to it.
            string folder_path = Application.StartupPath + "\\bin\\";
            string file_path = file_name;
            string program_path = Path.Combine(folder_path, file_path);
            try
            {
                if (target_selector == 0)
                    ProgramCode = File.ReadAllBytes(program_path);
                if (target_selector == 1)
                    PicsCode = File.ReadAllBytes(program_path);
                if (target_selector == 2)
                    BootloadCode = File.ReadAllBytes(program_path);

            }
            catch (Exception ex)
            {
                isError = true;
                // Errors are collected rather than thrown; callers must check isError.
                ErrLog.Add(ex.Message);
            }
        }

        public byte[] GetMainSettingsByteArray()
        {
            byte[] BlockArray;
            BlockArray = StructToBytes(MainSettingsDefault);
            return BlockArray;
        }



        //*******************  Static Helper Functions    ***************************

        public static byte[] StructToBytes(object data)
        {
            int size = Marshal.SizeOf(data);
            byte[] arr = new byte[size];
            IntPtr ptr = Marshal.AllocHGlobal(size);

            try
            {
                // fDeleteOld true frees any prior contents of the freshly allocated block.
                Marshal.StructureToPtr(data, ptr, true);
                Marshal.Copy(ptr, arr, 0, size);
            }
            finally
            {
                Marshal.FreeHGlobal(ptr);
            }

            return arr;
        }

        private byte[] ComputeMD5Hash(byte[] data)
        {
            using (MD5 md5 = MD5.Create())
            {
                return md5.ComputeHash(data);
            }
        }
        //преобразование массива uint16 в byte
        public static byte[] UshortArrayToByteArray(ushort[] ushortArray)
        {
            // Buffer.BlockCopy keeps the machine byte order, little-endian on Windows, so each
            // ushort becomes low byte then high byte.
            byte[] bytes = new byte[ushortArray.Length * sizeof(ushort)];
            Buffer.BlockCopy(ushortArray, 0, bytes, 0, bytes.Length);
            return bytes;
        }
    }
}
