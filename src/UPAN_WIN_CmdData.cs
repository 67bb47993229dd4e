using System;

namespace UPAN_WIN
{
    // The senders import this name with "using static"; the structures below stand beside it.
    internal static class APP_STRUCTURES { }

    #region Структура команды
    /// <summary>
    /// Three bytes in field order with no padding, so it marshals to 3 bytes.
    /// </summary>
    public struct CmdData
    {
        public byte FirstByte;    // Начальный байт
        public byte DataSelector; // Тип данных
        public byte CmdCode;      // Код команды
    }
    #endregion // Структура команды

    #region Новые структуры данных для работы лока, бикота, мотора и т.п.
    /*
     * Настройки главного контроллера, работающего с локом, биком, 
     * мотором и т.п.
     */
    public struct MainSettingsDST
    {
        /*  Тип блока данных:
        *      0x00 – метки типов данных
        *      0x01 – проходные
        *      0x02 – токовые
        *      0xFF – управляющие
        */
        public byte block_type;

        // Заголовок для контроля типа данных внутри блока:
        public byte data_type;

        /*
         * Общие данные
         */
        public byte GenUnitsType;           // Тип единиц измерения шкалы
        public byte GenInputSensors;        // Количество входных датчиков шкалы (1 или 2)
        public byte GenMotorInvers;         // Инверсия обмоток мотора
        public byte GenRulerInvers;         // Инверсия работы датчиков шкалы
        /// <summary>
        /// When marshalled with the default sequential layout, the six bytes above plus two padding
        /// bytes put this float at offset 8. Each later lone byte before a float adds the same kind
        /// of padding, for 180 bytes in total. Reordering or retyping any field shifts every offset
        /// after it.
        /// </summary>
        public float GenStepsPerUnit;      // Расчетное количество шагов на единицу измерения
        public float GenMaxSpeed;              // Максимальная рабочая скорость - заводской параметр
        public float GenCurrentSpeed;      // Текущее значение скорости в выбранных пользователем единицах измерения
        public float GenAcceler;           // Ускорение
        public float GenDeceler;           // Торможение
        public float GenMaxScaleValue;     // Максимальное значение шкалы
        public float GenMinScaleValue;     // Минимальное значение шкалы
        public float GenStepsPerShaftRevolution;  // Количество шагов двигателя
        /*
         * Общие данные для parking
         */
        public byte ParkHomingDir;          // Направление возврата в нуль после калибровки
        public float ParkSensorCoordinate; // Значение координат в момент срабатывания концевика
        public float ParkHomingSpeedUp;    // Скорость быстрого привода к концевому выключателю (верхний порог)
        public float ParkHomingSpeedDown;  // Скорость медленного возврата после отхода от концевика (верхний порог)
        public float ParkBackOffUnits;     // Расстояние, на которое нужно отойти после нулевого хоминга
        /*
         * Общие данные для calibrate
         */
        public float CalibrDistMove;       // Расстояние, на которое нужно переместиться при запуске измерения длины
        public float CalibrSpeed;          // Скорость перемещения при калибровке
        public float CalibrMeasDist;       // Реальная измеренная длина шкалы
        public float CalibrStepsPerUnit;   // Расчетное количество шагов на единицу измерения
        /*
         * Общие данные распределенного движения
         */
        public byte LoopModeState;            // Состояние петли контроля на главном контроллере
        public byte CurrentDirection;  // Текущее направление движения
        public float gen_virt_min_scale_value;  // Минимальное виртуальное значение шкалы
        public float gen_virt_max_scale_value;  // Максимальное виртуальное значение шкалы
        /*
         * Данные распределенного движения
         */
        public float dist_speed;       // Скорость распределенного движения
        public float dist_distance;    // Значение дистанции распределенного движения
        public float dist_delay;       // Распределенная пауза
        public byte dist_loop_state;          // Состояние распределенного движения
        public float dist_loop_count;  // Количество повторений
        /*
         * Данные сохраненной позиции
         */
        public float coor_speed;       // Скорость движения к сохраненной позиции
        public float coor_target;      // Целевое значение сохраненной позиции
        public float coor_save_1;      // Сохраненное значение 1
        public float coor_save_2;      // Сохраненное значение 2
        public float coor_save_3;      // Сохраненное значение 3
        public float coor_save_4;      // Сохраненное значение 4
        public float coor_save_5;      // Сохраненное значение 5
        public float coor_save_6;      // Сохраненное значение 6
        public float coor_save_7;      // Сохраненное значение 7
        public float coor_save_8;      // Сохраненное значение 8
        public float coor_save_9;      // Сохраненное значение 9
        /*
         * Reserv
         */
        public byte reserv_uint8_1;
        public byte reserv_uint8_2;
        public byte reserv_uint8_3;
        public byte reserv_uint8_4;
        public byte reserv_uint8_5;
        public float reserv_float_1;
        public float reserv_float_2;
        public float reserv_float_3;
        public float reserv_float_4;
        public float reserv_float_5;
    }
    #endregion // Этот метод

    #region Новый блок для текущей машины состояния
    /// <summary>
    /// Under default marshalling, two header bytes and two padding bytes put steps_counter at
    /// offset 4. Four floats and nine bytes follow, and three trailing padding bytes round the size
    /// up to 32.
    /// </summary>
    public struct CurrentStates
    {
        public byte stub_zero;                 // Заголовок определения данных CurrentStates
        public byte data_type; // Заголовок для контроля типа данных внутри блока

        // Текущее количество шагов - в абсолютных шагах, возможно отрицательное
        public float steps_counter;

        // Пересчет в абсолютные единицы
        public float current_coordinate;

        // Текущее значение скорости в выбранных пользователем единицах измерения
        public float current_speed_calc;

        // Пересчет в текущую частоту
        public float current_frequency;

        // Направление
        public byte current_direction;

        // Состояние петли контроля
        public byte current_loop_state;

        // ШИМ-сигнал
        public byte current_pwm_state;

        // Состояние фото ключа
        public byte current_bt_state;

        // Состояние концевика
        public byte current_kn_state;

        // Текущая деятельность шкалы
        public byte current_activity;

        // Глобальный режим
        public byte current_global_mode;

        // Концевые датчики
        public byte current_right_scale_limit_state;
        public byte current_left_scale_limit_state;
    }
    #endregion // Этот метод

    #region Пакетные данные
    /// <summary>
    /// Twenty separate byte fields give a fixed 20-byte block with no padding. Adding or removing a
    /// field changes that size.
    /// </summary>
    public struct ZeroCleaner
    {
        public byte c1;
        public byte c2;
        public byte c3;
        public byte c4;
        public byte c5;
        public byte c6;
        public byte c7;
        public byte c8;
        public byte c9;
        public byte c10;
        public byte c11;
        public byte c12;
        public byte c13;
        public byte c14;
        public byte c15;
        public byte c16;
        public byte c17;
        public byte c18;
        public byte c19;
        public byte c20;
    }
    #endregion // Этот метод

    #region Новый блок с перечисление команд управления шкалой
    // Список всех команд управления шкалой на пульт управления - это включение и определение состояния отдельных функций
    internal enum CommandList
    {
        /// <summary>
        /// Values count from 0 in declaration order, from PWM_run = 0 to ac_speed_show = 9.
        /// Inserting a member in the middle renumbers every later one.
        /// </summary>
        PWM_run, PWM_stop,
        DIR_to_right, DIR_to_left,
        LOOP_ON, LOOP_OFF, main_show,
        settings_main_show,
        settings_speed_show,
        ac_speed_show
    }
    #endregion // Этот метод

    #region Новый блок информации обновления через загрузчик
    internal struct VersionAndHash
    {
        public byte major;
        public byte minor;
        public byte patch;

        /// <summary>
        /// Under default marshalling, three version bytes and one padding byte put size at offset
        /// 4. crc and sign follow at 8 and 12, for 16 bytes in total.
        /// </summary>
        public UInt32 size;
        public UInt32 crc;
        public UInt32 sign;
    }
    #endregion // Этот блок

    #region Блок параметров записи образа
    /// <summary>
    /// Three ints with no padding, so it is 12 bytes when marshalled.
    /// </summary>
    public struct ImageWriteData
    {
        public int block_size;

        // Размер блока инфо данных
        public int TotalWaitDataSize;

        // Начальный адрес
        public int StartAddress;
    }
    #endregion // Этот блок

    #region Блок управляющих клавишы экранов
    /// <summary>
    /// Values follow declaration order from 0, so main is 0 and slz is 7. Inserting or reordering
    /// members changes the number of every later screen.
    /// </summary>
    internal enum Screens
    {
        main,           // Главный экран выбора - 16x2

        settings_menu,  // Меню перехода к общему настройкам, режимам speed и прочим - 16x2
        settings_general,       // Подменю контроля работы датчиков, общей работы - 16x2
        speed,          // Экран скорости вращения

        settings_parking,      // Подменю контроля параметров parking
        calibrate,     // Калибровка
        parking,      // Парковка
        slz     // Страхующее устройство для байпаса
    }
    #endregion // Экраны
}
