/*
 * Exercises the image helpers of the shared CUtil instance: capturing a control into a bitmap,
 * then zooming, rotating and resizing it, fitting picture sizes into a box, building regions from
 * pixel colours, and merging two image files. Each test builds its own input bitmaps in memory or
 * as files in the working directory. The tests have only the singleton and that directory in
 * common, and the constructor runs TestEnv.Start before each test.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ObstacleDetection.Util;
using Xunit;

namespace ObstacleDetection.Tests
{
    public class UtilTests
    {
        /// <summary>
        /// Taken from CSingleInstance, so every test in the class works on the same CUtil object.
        /// </summary>
        private readonly CUtil m_cUtil = CSingleInstance<CUtil>.GetInstance();

        public UtilTests()
        {
            // xUnit builds a new class instance for each test, so TestEnv.Start runs before every
            // test.
            TestEnv.Start();
        }

        /// <summary>
        /// Returns a new w by h bitmap with every pixel set to c; the Graphics is disposed, and the
        /// bitmap is left to the caller.
        /// </summary>
        private static Bitmap Filled(int w, int h, Color c)
        {
            Bitmap bmp = new Bitmap(w, h);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(c);
            }
            return bmp;
        }

        // The picture of a shown box, zoomed, rotated and resized.
        [Fact]
        public void PictureOfABoxIsZoomedRotatedAndResized()
        {
            using (Form frm = new Form { ClientSize = new Size(200, 120) })
            {
                PictureBox pic = new PictureBox { Location = new Point(0, 0), Size = new Size(100, 50), BackColor = Color.Blue };
                frm.Controls.Add(pic);
                frm.Show();
                // The condition is never true, so this waits the full 500 ms and gives the shown
                // form time to paint before the box is captured.
                TestEnv.WaitFor(() => false, 500);
                Bitmap bmp = m_cUtil.GetBitmapFromControl(pic, 100, 50);
                Assert.Equal(new Size(100, 50), bmp.Size);

                Image zoomed = m_cUtil.ZoomPicture(bmp, 40, 20, true);
                Assert.Equal(new Size(40, 20), zoomed.Size);
                Image rotated = m_cUtil.RotateImg(zoomed, 90);
                // A 90 degree rotation swaps the sides, so the 40x20 zoomed picture becomes 20x40.
                Assert.Equal(new Size(20, 40), rotated.Size);
                // The rotation also leaves FocusPoint.jpg in the working directory.
                Assert.True(File.Exists("FocusPoint.jpg"));
                Assert.Equal(new Size(7, 9), CUtil.KiResizeImage((Bitmap)rotated, 7, 9).Size);
                // A box of width 0 gives null instead of a bitmap.
                Assert.Null(m_cUtil.GetBitmapFromControl(new PictureBox { Width = 0 }, 10, 10));
            }
        }

        [Fact]
        public void AdjustSizeKeepsTheAspectAndLetsSmallPicturesBe()
        {
            // A 50x80 picture already fits inside the 100x100 box, so it keeps its size.
            CUtil.PicSize sz = m_cUtil.AdjustSize(100, 100, 50, 80);
            Assert.Equal(new[] { 50, 80 }, new[] { sz.Width, sz.Height });
            // A wide picture is limited by its width: 400/100 = 4, so the height becomes 200/4 =
            // 50.
            sz = m_cUtil.AdjustSize(100, 100, 400, 200);
            Assert.Equal(new[] { 100, 50 }, new[] { sz.Width, sz.Height });
            // A tall picture is limited by its height: 300/100 = 3, so the width becomes 150/3 =
            // 50.
            sz = m_cUtil.AdjustSize(100, 100, 150, 300);
            Assert.Equal(new[] { 50, 100 }, new[] { sz.Width, sz.Height });
            sz = m_cUtil.AdjustSize(100, 50, 200, 100);
            Assert.Equal(new[] { 100, 50 }, new[] { sz.Width, sz.Height });
            // The thumbnail follows the same fit: 400x200 in a 100x100 box gives 100x50.
            Assert.Equal(new Size(100, 50), m_cUtil.GenerateHighThumbnail(Filled(400, 200, Color.Red), 100, 100).Size);
        }

        [Fact]
        public void RegionsCoverTheRunsOfTheColourOrOfTheRest()
        {
            Bitmap bmp = Filled(10, 4, Color.White);
            // Puts a black run from x 3 through 6 on row 1; every other pixel stays white.
            for (int x = 3; x < 7; x++)
            {
                bmp.SetPixel(x, 1, Color.Black);
            }
            PictureBox pic = new PictureBox { Size = new Size(10, 4) };
            Region rgBlack = m_cUtil.ImageToRegionPx((Bitmap)bmp.Clone(), Color.Black, pic);
            RectangleF rcBlack = rgBlack.GetBounds(Graphics.FromImage(new Bitmap(1, 1)));
            // The expected bounds start at x 2 and are 7 wide and 1.05 high, so they reach past
            // the four black pixels on both sides.
            Assert.Equal(new RectangleF(2, 1, 7, 1.05f), rcBlack);

            // The region covers the pixels that are not white: the black row is in it, and the
            // all-white row 3 is not.
            Region rgOther = m_cUtil.ImageToUnRegionPx((Bitmap)bmp.Clone(), Color.White, pic);
            Assert.True(rgOther.IsVisible(4, 1));
            Assert.False(rgOther.IsVisible(4, 3));
            Assert.Null(m_cUtil.ImageToRegionPx(null, Color.Black, pic));

            // colours whose red and blue differ, and a run that reaches the right edge
            Bitmap bmpRed = Filled(10, 4, Color.Blue);
            // The red run goes from x 3 through the last column, 9, so it ends at the right edge.
            for (int x = 3; x < 10; x++)
            {
                bmpRed.SetPixel(x, 2, Color.Red);
            }
            Region rgRed = m_cUtil.ImageToRegionPx((Bitmap)bmpRed.Clone(), Color.Red, pic);
            Assert.True(rgRed.IsVisible(5, 2));
            Assert.False(rgRed.IsVisible(5, 0));
            Region rgNotBlue = m_cUtil.ImageToUnRegionPx(bmpRed, Color.Blue, pic);
            Assert.True(rgNotBlue.IsVisible(9, 2));
            Assert.False(rgNotBlue.IsVisible(5, 0));
        }

        [Fact]
        public void CombinImageDrawsTheSecondPictureIntoTheFirst()
        {
            Filled(200, 200, Color.White).Save("combine-a.png");
            Filled(10, 10, Color.Red).Save("combine-b.png");
            Bitmap result = (Bitmap)m_cUtil.CombinImage("combine-a.png", "combine-b.png");
            // The pixel at (130,130) is red and the one at (10,10) is still white, so the second
            // picture lands away from the first picture's top-left corner.
            Assert.Equal(Color.Red.ToArgb(), result.GetPixel(130, 130).ToArgb());
            Assert.Equal(Color.White.ToArgb(), result.GetPixel(10, 10).ToArgb());
            // The merge also writes test3.png to the working directory.
            Assert.True(File.Exists("test3.png"));
        }
    }
}
