namespace UPAN_WIN {
    /// <summary>
    /// Holds the image data for each controller display screen and its button states, one pixel
    /// array per element. Every field is a static reference that starts out null, so any caller
    /// must check that the array has been filled before sending or drawing it.
    /// </summary>
    class PicData {

        

        /// <summary>
        /// The base pictures are the full-screen backgrounds; the smaller arrays that follow are
        /// drawn over them to show a button as active, inactive or toggled.
        /// </summary>
        public static ushort[] MainBase;
        public static ushort[] SpeedBase;
        public static ushort[] StartStopRed;
        public static ushort[] StartStopGreen;
        public static ushort[] DirectionRight;
        public static ushort[] DirectionLeft;
        public static ushort[] SpeedLoopGreen;
        public static ushort[] SpeedLoopYellow;
        public static ushort[] SpeedBTGreen;
        public static ushort[] SpeedBTGray;
        public static ushort[] SpeedGTSGreen;
        public static ushort[] SpeedGTSYellow;
        /// <summary>
        /// The name is used exactly as spelled, so any code that reads this array must use the same
        /// spelling.
        /// </summary>
        public static ushort[] SpeddScaleYellowFull;
        public static ushort[] NumpadBase;
        public static ushort[] SpeedClearBlock;        
        public static ushort[] SettingsMenu;
        public static ushort[] SettingsGeneralBase;
        public static ushort[] SettingsGenInputSensorsGray;
        public static ushort[] SettingsGenInputSensorsGreen;
        public static ushort[] SettingsGenMotorInversGray;
        public static ushort[] SettingsGenMotorInversGreen;
        public static ushort[] SettingsGenRullerInversGray;
        public static ushort[] SettingsGenRullerInversGreen;
        public static ushort[] SettingsGenToggleLeft;
        public static ushort[] SettingsGenToggleRight;
        /// <summary>
        /// The parking, calibration, autodiscovery, distance, coordinate and saved-value screens
        /// each have one base picture plus overlays for their own buttons.
        /// </summary>
        public static ushort[] SettingsParkingBasePic;
        public static ushort[] SettingsParkingToggleLeft;
        public static ushort[] SettingsParkingToggleRight;
        public static ushort[] DownloadReboot;
        public static ushort[] CalibrateBasePic;
        public static ushort[] CalibrateCalibrGreen;
        public static ushort[] CalibrateCalibrGray;
        public static ushort[] CalibrateSaveGreen;
        public static ushort[] CalibrateSaveGray;
        public static ushort[] CalibrateProgress;
        public static ushort[] EndSwitch;
        public static ushort[] AutodiscoveryBase;
        public static ushort[] AutodisStartGreen;
        public static ushort[] AutodisInputGray;
        public static ushort[] AutodisInputGreen;
        public static ushort[] AutodisRedStop;
        public static ushort[] DistanceBase;
        public static ushort[] DistanceCoordinateCursor;
        public static ushort[] DistanceDirLeftGray;
        public static ushort[] DistanceDirRightYellow;
        public static ushort[] DistanceGoGreen;
        public static ushort[] DistanceStopRed;
        public static ushort[] DistanceLoopGreen;
        public static ushort[] DistanceLoopYellow;
        public static ushort[] DistanceParkingGray;
        public static ushort[] DistanceLoopOffLeft;
        public static ushort[] DistanceLoopOnRight;
        public static ushort[] DistanceParkingButton;
        public static ushort[] DistanceZeroPointChevron;
        public static ushort[] SensorDisableBase;
        public static ushort[] CoordinateBase;
        public static ushort[] CoordinateParkingButtonBlue;
        public static ushort[] CoordinateParkingButtonGray;
        public static ushort[] CoordinateStartGreen;
        public static ushort[] CoordinateStopRed;
        public static ushort[] CoorParkGrayBig;
        public static ushort[] CoorSetAndGo;
        public static ushort[] DopMenu1Base;
        public static ushort[] SavedBase;
        public static ushort[] SavedEditGreen;
        public static ushort[] SavedEditYellow;
        public static ushort[] SavedGreenStub;
        public static ushort[] SavedRunGreen;
        public static ushort[] SavedRunYellow;
        public static ushort[] SavedStopClear;
        public static ushort[] SavedStopRed;
        public static ushort[] SavedYellowStub;
        public static ushort[] AcdecSettingsBase;
        public static ushort[] AcdecYellowButton;
        public static ushort[] AcdecGreenButton;
        public static ushort[] SavedValuesRunEdit;

    }

}
