/*
 * Gathers the picture arrays inherited from PicData into a list in a fixed order and joins them
 * into one ushort array, image_list. The constructor builds the list, and CreateTotalImageList
 * must then be called to produce the flat array. Because the pieces are copied back to back, each
 * image starts at an offset equal to the summed lengths of everything added before it.
 */
using System.Collections.Generic;

namespace UPAN_WIN
{
    internal class ImageArrayCollector : PicData
    {
        /// <summary>
        /// Null until CreateTotalImageList runs. BinareData.UshortArrayToByteArray can turn it into
        /// bytes in the same order.
        /// </summary>
        public ushort[] image_list;
        //      ***********   Private parts   ***********

        private List<ushort[]> image_collection;

        //      ************   Constructor   ************
        public ImageArrayCollector()
        {
            // The list must exist before CreateImageCollection adds to it, so this order in the
            // constructor matters.
            image_collection = new List<ushort[]>();
            CreateImageCollection();
        }

        //      ************   Public Functions   ************
        public void CreateTotalImageList()
        {
            // The constructor adds every image below, so the collection is normally non-empty. An
            // empty one leaves image_list unchanged.
            if (image_collection.Count == 0) return;
            //find List size
            int total_length = 0;
            // A null entry, such as a PicData field left unset, makes single_image.Length throw
            // NullReferenceException here, before anything is allocated.
            foreach (ushort[] single_image in image_collection)
            {
                total_length += single_image.Length;
            }
            //creating new list
            image_list = new ushort[total_length];
            //copy data into new list
            int saved_length;
            saved_length = 0;
            foreach (ushort[] single_image in image_collection)
            {
                // For example, images of lengths 10 and 6 give a 16-element array, with the second
                // image starting at index 10.
                System.Array.Copy(single_image, 0, image_list, saved_length, single_image.Length);
                saved_length += single_image.Length;
            }
        }

        //      ************   Private Functions   ************

        private void CreateImageCollection()
        {
            //adding image component must be in oreder how it places in flash memory
            //Main window
            image_collection.Add(MainBase);
            //////Speed page
            image_collection.Add(SpeedBase);
            // Reordering, inserting or removing any line in this method changes the start offset
            // of every later image in image_list.
            image_collection.Add(StartStopRed);
            image_collection.Add(StartStopGreen);
            image_collection.Add(DirectionRight);
            image_collection.Add(DirectionLeft);
            image_collection.Add(SpeedLoopGreen);
            image_collection.Add(SpeedLoopYellow);
            image_collection.Add(SpeedBTGreen);
            image_collection.Add(SpeedBTGray);
            image_collection.Add(SpeedGTSGreen);
            image_collection.Add(SpeedGTSYellow);
            image_collection.Add(SpeddScaleYellowFull);
            // An array added twice would appear twice in image_list, in two separate ranges, and
            // push later images further along.
            image_collection.Add(NumpadBase);
            image_collection.Add(SpeedClearBlock);
            //////SettingsMenu1
            image_collection.Add(SettingsMenu);
            //////SettingsGeneral
            image_collection.Add(SettingsGeneralBase);
            // Paired variants of the same control are added next to each other, so each pair
            // occupies two adjacent ranges.
            image_collection.Add(SettingsGenInputSensorsGray);
            image_collection.Add(SettingsGenInputSensorsGreen);
            image_collection.Add(SettingsGenMotorInversGray);
            image_collection.Add(SettingsGenMotorInversGreen);
            image_collection.Add(SettingsGenRullerInversGray);
            image_collection.Add(SettingsGenRullerInversGreen);
            image_collection.Add(SettingsGenToggleLeft);
            image_collection.Add(SettingsGenToggleRight);
            //////SettingsParking
            image_collection.Add(SettingsParkingBasePic);
            image_collection.Add(SettingsParkingToggleLeft);
            image_collection.Add(SettingsParkingToggleRight);
            //////SettingsDownloadPage
            image_collection.Add(DownloadReboot);
            //////SettingsCalibrate
            image_collection.Add(CalibrateBasePic);
            // The calibration images follow CalibrateBasePic directly, with no padding between
            // groups.
            image_collection.Add(CalibrateCalibrGreen);
            image_collection.Add(CalibrateCalibrGray);
            image_collection.Add(CalibrateSaveGreen);
            image_collection.Add(CalibrateSaveGray);
            image_collection.Add(CalibrateProgress);
            image_collection.Add(EndSwitch);
            //////Autodiscovery
            image_collection.Add(AutodiscoveryBase);
            image_collection.Add(AutodisStartGreen);
            image_collection.Add(AutodisInputGray);
            image_collection.Add(AutodisInputGreen);
            image_collection.Add(AutodisRedStop);
            //////Distance
            image_collection.Add(DistanceBase);
            // Group boundaries exist only in the comments; DistanceBase and the images after it
            // simply continue the running offset.
            image_collection.Add(DistanceCoordinateCursor);
            image_collection.Add(DistanceDirLeftGray);
            image_collection.Add(DistanceDirRightYellow);
            image_collection.Add(DistanceGoGreen);
            image_collection.Add(DistanceStopRed);
            image_collection.Add(DistanceLoopGreen);
            image_collection.Add(DistanceLoopYellow);
            image_collection.Add(DistanceParkingGray);
            image_collection.Add(DistanceLoopOffLeft);
            image_collection.Add(DistanceLoopOnRight);
            image_collection.Add(DistanceParkingButton);
            // This is the last distance image; SensorDisableBase starts right where it ends.
            image_collection.Add(DistanceZeroPointChevron);

            //Sensor Disable
            image_collection.Add(SensorDisableBase);

            //Coordinate
            image_collection.Add(CoordinateBase);
            // CoordinateBase is added before these buttons, so it comes before them in image_list.
            image_collection.Add(CoordinateParkingButtonBlue);
            image_collection.Add(CoordinateParkingButtonGray);
            image_collection.Add(CoordinateStartGreen);
            image_collection.Add(CoordinateStopRed);
            image_collection.Add(CoorParkGrayBig);
            image_collection.Add(CoorSetAndGo);
            //ActChosenPage
            image_collection.Add(DopMenu1Base);

            //Saved
            image_collection.Add(SavedBase);
            // The saved-page images follow DopMenu1Base, so their offsets depend on every page
            // added above.
            image_collection.Add(SavedEditGreen);
            image_collection.Add(SavedEditYellow);
            image_collection.Add(SavedGreenStub);
            image_collection.Add(SavedRunGreen);
            image_collection.Add(SavedRunYellow);
            image_collection.Add(SavedStopClear);
            image_collection.Add(SavedStopRed);
            image_collection.Add(SavedYellowStub);

            //Autodiscovery settings
            image_collection.Add(AcdecSettingsBase);
            image_collection.Add(AcdecYellowButton);
            image_collection.Add(AcdecGreenButton);
            // SavedValuesRunEdit is added last, so its range ends at the final element of
            // image_list.
            image_collection.Add(SavedValuesRunEdit);
        }
    }
}
