/*
 * Places markers on a panel that stands for a linear scale from 0 to MaxScaleValue, turning scale
 * units into pixels as panel width divided by MaxScaleValue. All controls and settings live in a
 * shared CoordinateGraph_DST. SetDirToLeft and SetDirToRight only change its CurrentDirect, so the
 * change shows up only on the next ShowKN call. The constructor draws the limit markers at once,
 * so the descriptor's panel and pictures must already be assigned.
 */
namespace UPAN_WIN
{
    internal class CoordinateGraph
    {
        private CoordinateGraph_DST gwob;
        public bool kn_state = false;
        public bool dir_state = false;

        public CoordinateGraph(CoordinateGraph_DST iGwob)
        {
            gwob = iGwob;
            ShowLimit();
        }

        public void SetDirToRight()
        {
            gwob.CurrentDirect = 1;
        }
        public void SetDirToLeft()
        {
            gwob.CurrentDirect = 0;
        }

        /// <summary>
        /// Index 0 in Controls is drawn on top. RightKN and RightLimit are moved to indices 0 and 1
        /// last, so they always end up in front of the left pair.
        /// </summary>
        public void ShowKN()
        {
            if (gwob.CurrentDirect == 0) //left
            {
                gwob.LeftKN.Visible = true;
                gwob.RightKN.Visible = false;
                //Left Limits
                gwob.wPanel.Controls.SetChildIndex(gwob.LeftKN, 0);
                gwob.wPanel.Controls.SetChildIndex(gwob.LeftLimit, 1);
                //right Limits
                gwob.wPanel.Controls.SetChildIndex(gwob.RightKN, 0);
                gwob.wPanel.Controls.SetChildIndex(gwob.RightLimit, 1);
            }
            else //right
            {
                gwob.LeftKN.Visible = false;
                gwob.RightKN.Visible = true;
                //Left Limits
                gwob.wPanel.Controls.SetChildIndex(gwob.LeftKN, 1);
                gwob.wPanel.Controls.SetChildIndex(gwob.LeftLimit, 0);
                //right Limits
                gwob.wPanel.Controls.SetChildIndex(gwob.RightKN, 0);
                gwob.wPanel.Controls.SetChildIndex(gwob.RightLimit, 1);
            }
        }

        public void HideKN()
        {
            gwob.LeftKN.Visible = false;
            gwob.RightKN.Visible = false;
            kn_state = false;
        }

        private void HideLimit()
        {
            gwob.LeftLimit.Visible = false;
            gwob.RightLimit.Visible = false;
        }

        public void ShowLimit()
        {
            double scale;
            // MaxScaleValue must be nonzero. With a 400-pixel panel and MaxScaleValue 2000 the
            // scale is 0.2, so limits 10 and 1990 land at 4 and 396 pixels, the 2-pixel shifts
            // pulling both markers inward.
            scale = (double)gwob.wPanel.Width / (double)gwob.MaxScaleValue;
            gwob.LeftLimit.Left = (int)(gwob.LeftScaleLimit * scale) + 2;
            gwob.RightLimit.Left = (int)(gwob.RightScaleLimit * scale) - 2;
            gwob.LeftLimit.Visible = true;
            gwob.wPanel.Controls.SetChildIndex(gwob.LeftLimit, 0);
            gwob.RightLimit.Visible = true;
            gwob.wPanel.Controls.SetChildIndex(gwob.RightLimit, 0);
        }
        public void ShowCoordinate(int iCoordinate)
        {
            double scale;
            scale = (double)gwob.wPanel.Width / (double)gwob.MaxScaleValue;

            // Uses the same scale as ShowLimit but with no inset: coordinate 500 on that panel
            // sits at 100 pixels, and the cast drops any fraction.
            gwob.Coordinate.Left = (int)(iCoordinate * scale);
            gwob.Coordinate.Visible = true;
        }
    }
}
