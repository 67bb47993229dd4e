/*
 * Keeps a process-wide set of pixel arrays, one static ushort array per screen background or
 * button state, so drawing code can fetch an image by field name without creating an instance. The
 * fields are public, static and not readonly, so any code may read an array or assign a new one,
 * and every reader sees the change at once.
 */
namespace UPAN_WIN {
    /// <summary>
    /// Holds the image data for each controller display screen and its button states, one pixel
    /// array per element. The picture data is not held here: every field starts out as one blank
    /// RGB565 pixel, a placeholder for the real art.
    /// </summary>
    class PicData {

        

        /// <summary>
        /// Each initializer builds its own one-element array holding 0, so Length is 1 and only
        /// index 0 is valid. Writing into one array leaves every other field untouched, because no
        /// two fields share an array.
        /// </summary>
        public static ushort[] MainBase = { 0 };
        public static ushort[] SpeedBase = { 0 };
        /// <summary>
        /// Fields that share a prefix and differ only by a colour or side suffix, such as
        /// StartStopRed and StartStopGreen, come in sets. Choosing one member of a set is left to
        /// the drawing code.
        /// </summary>
        public static ushort[] StartStopRed = { 0 };
        public static ushort[] StartStopGreen = { 0 };
        public static ushort[] DirectionRight = { 0 };
        public static ushort[] DirectionLeft = { 0 };
        public static ushort[] SpeedLoopGreen = { 0 };
        public static ushort[] SpeedLoopYellow = { 0 };
        public static ushort[] SpeedBTGreen = { 0 };
        public static ushort[] SpeedBTGray = { 0 };
        public static ushort[] SpeedGTSGreen = { 0 };
        public static ushort[] SpeedGTSYellow = { 0 };
        /// <summary>
        /// SpeddScaleYellowFull keeps this exact spelling, and any code that reads it must use the
        /// same name.
        /// </summary>
        public static ushort[] SpeddScaleYellowFull = { 0 };
        public static ushort[] NumpadBase = { 0 };
        public static ushort[] SpeedClearBlock = { 0 };
        /// <summary>
        /// The Settings, Calibrate, Autodis, Distance, Coordinate or Coor, Saved and Acdec prefixes
        /// group fields by screen. Each group opens with a Base, BasePic or Menu field, followed by
        /// its element variants.
        /// </summary>
        public static ushort[] SettingsMenu = { 0 };
        public static ushort[] SettingsGeneralBase = { 0 };
        public static ushort[] SettingsGenInputSensorsGray = { 0 };
        public static ushort[] SettingsGenInputSensorsGreen = { 0 };
        public static ushort[] SettingsGenMotorInversGray = { 0 };
        public static ushort[] SettingsGenMotorInversGreen = { 0 };
        public static ushort[] SettingsGenRullerInversGray = { 0 };
        public static ushort[] SettingsGenRullerInversGreen = { 0 };
        public static ushort[] SettingsGenToggleLeft = { 0 };
        public static ushort[] SettingsGenToggleRight = { 0 };
        public static ushort[] SettingsParkingBasePic = { 0 };
        public static ushort[] SettingsParkingToggleLeft = { 0 };
        public static ushort[] SettingsParkingToggleRight = { 0 };
        /// <summary>
        /// DownloadReboot, and EndSwitch further down, stand alone, with no Base field or colour
        /// partner beside them.
        /// </summary>
        public static ushort[] DownloadReboot = { 0 };
        public static ushort[] CalibrateBasePic = { 0 };
        public static ushort[] CalibrateCalibrGreen = { 0 };
        public static ushort[] CalibrateCalibrGray = { 0 };
        public static ushort[] CalibrateSaveGreen = { 0 };
        public static ushort[] CalibrateSaveGray = { 0 };
        public static ushort[] CalibrateProgress = { 0 };
        public static ushort[] EndSwitch = { 0 };
        public static ushort[] AutodiscoveryBase = { 0 };
        public static ushort[] AutodisStartGreen = { 0 };
        public static ushort[] AutodisInputGray = { 0 };
        public static ushort[] AutodisInputGreen = { 0 };
        public static ushort[] AutodisRedStop = { 0 };
        public static ushort[] DistanceBase = { 0 };
        public static ushort[] DistanceCoordinateCursor = { 0 };
        public static ushort[] DistanceDirLeftGray = { 0 };
        public static ushort[] DistanceDirRightYellow = { 0 };
        public static ushort[] DistanceGoGreen = { 0 };
        public static ushort[] DistanceStopRed = { 0 };
        public static ushort[] DistanceLoopGreen = { 0 };
        public static ushort[] DistanceLoopYellow = { 0 };
        public static ushort[] DistanceParkingGray = { 0 };
        public static ushort[] DistanceLoopOffLeft = { 0 };
        public static ushort[] DistanceLoopOnRight = { 0 };
        public static ushort[] DistanceParkingButton = { 0 };
        public static ushort[] DistanceZeroPointChevron = { 0 };
        /// <summary>
        /// SensorDisableBase, like DopMenu1Base below, is a base image with no variant fields in
        /// this class.
        /// </summary>
        public static ushort[] SensorDisableBase = { 0 };
        public static ushort[] CoordinateBase = { 0 };
        public static ushort[] CoordinateParkingButtonBlue = { 0 };
        public static ushort[] CoordinateParkingButtonGray = { 0 };
        public static ushort[] CoordinateStartGreen = { 0 };
        public static ushort[] CoordinateStopRed = { 0 };
        public static ushort[] CoorParkGrayBig = { 0 };
        public static ushort[] CoorSetAndGo = { 0 };
        public static ushort[] DopMenu1Base = { 0 };
        public static ushort[] SavedBase = { 0 };
        public static ushort[] SavedEditGreen = { 0 };
        public static ushort[] SavedEditYellow = { 0 };
        public static ushort[] SavedGreenStub = { 0 };
        public static ushort[] SavedRunGreen = { 0 };
        public static ushort[] SavedRunYellow = { 0 };
        public static ushort[] SavedStopClear = { 0 };
        public static ushort[] SavedStopRed = { 0 };
        public static ushort[] SavedYellowStub = { 0 };
        public static ushort[] AcdecSettingsBase = { 0 };
        public static ushort[] AcdecYellowButton = { 0 };
        public static ushort[] AcdecGreenButton = { 0 };
        /// <summary>
        /// SavedValuesRunEdit sits after the Acdec group even though its prefix matches the Saved
        /// fields. Field order has no effect on use, since callers reach every array by name.
        /// </summary>
        public static ushort[] SavedValuesRunEdit = { 0 };

    }

}
