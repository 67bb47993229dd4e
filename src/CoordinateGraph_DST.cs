/*
 * A shared descriptor of the graph's panel, marker pictures and scale settings. Its defaults match
 * the 2000 maximum and the 10/1990 virtual limits in BinareData's default settings.
 */
using System.Windows.Forms;

namespace UPAN_WIN
{
    internal class CoordinateGraph_DST
    {
        public PictureBox LeftKN;
        public PictureBox RightKN;
        public PictureBox LeftLimit;
        public PictureBox RightLimit;
        public PictureBox Coordinate;
        public Panel wPanel;
        public int MinScaleValue = 0;
        public int MaxScaleValue = 2000;
        public int LeftScaleLimit = 10;
        public int RightScaleLimit = 1990;
        public int CurrentDirect = 0; // 0 if left направление движения карретки
    }
}
