using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace ObstacleDetection.Util
{
    class PlaySound
    {
        /// <summary>
        /// Helpers class which holds the PlaySound flags
        /// </summary>
        internal class Helpers
        {
            /// <summary>
            /// PlaySoundFlags is an enumeration of all the
            /// different flags PlaySound accepts.
            /// </summary>
            [Flags]
            public enum PlaySoundFlags : int
            {
                /// <summary>
                /// SND_SYNC plays the sound synchronously, the function
                /// does not return until the sound ends.
                /// </summary>
                SND_SYNC = 0x0000,
                /// <summary>
                /// SND_ASYNC plays the sound asynchronously and returns
                /// immediately after beginning the sound. To terminate an
                /// asynchronously played waveform sound, call PlaySound
                /// with pszSound set to NULL.
                /// </summary>
                SND_ASYNC = 0x0001,
                /// <summary>
                /// SND_NODEFAULT does not play any sound, even if the system
                /// cannot find the resource in the default sound event.
                /// </summary>
                SND_NODEFAULT = 0x0002,
                /// <summary>
                ///  SND_MEMORY indicates that the sound is playing from 
                /// image in memory.
                /// </summary>
                SND_MEMORY = 0x0004,
                /// <summary>
                /// SND_LOOP plays the sound repeatedly until called again with
                /// pszSound set to NULL. When the SND_LOOP flag is used, you 
                /// must also specify the SND_ASYNC flag to avoid blocking.
                /// </summary>
                SND_LOOP = 0x0008,
                /// <summary>
                /// SND_NOSTOP does not stop the playing of any other sound.
                /// </summary>
                SND_NOSTOP = 0x0010,
                /// <summary>
                /// SND_NOWAIT does not stop the playing of any other sound. if the driver
                /// is busy, the function shall return without playing the sound.
                /// </summary>
                SND_NOWAIT = 0x00002000,
                /// <summary>
                /// SND_ALIAS specifies that the pszSound paramater represents an alias
                /// the application has assigned to different sounds in the registry.
                /// </summary>
                SND_ALIAS = 0x00010000,
                /// <summary>
                /// SND_ALIAS_ID specifies that the pszPath parameter represents the 
                /// WAVE_PATH identifier of a predefined sound.  This flag should always 
                /// be combined with the <see cref="SND_NODEFAULT"/> flag to prevent 
                /// the default sound from being played.
                /// </summary>
                /// <see cref="SND_NODEFAULT"/>
                SND_ALIAS_ID = 0x00110000,
                /// <summary>
                /// SND_FILENAME specifies that the pszSound parameter represents an
                /// actual filename to load.
                /// </summary>
                SND_FILENAME = 0x00020000,
                /// <summary>
                /// SND_RESOURCE specifies that the pszSound parameter represents a
                /// resource to load from an executable resource.  pszSound must either
                /// be the resource number as an integer or base type name as a string
                /// and have a module defined with the hMod parameter.
                /// </summary>
                SND_RESOURCE = 0x00040004,
                /// <summary>
                ///  SND_PURGE stops the current sound being played and/or predefined alias event.
                /// </summary>
                SND_PURGE = 0x40,
            }

            /// <summary>
            /// Declaration for PlaySound, uses the DLLImport declaration.
            /// </summary>
            [DllImport("winmm", EntryPoint = "PlaySound")]
            public static extern bool PlaySound(string szSound, IntPtr hMod, PlaySoundFlags flags);
        }

        /// <summary>
        /// Sound class which executes sound commands.
        /// </summary>
        public class Sound
        {
            /// <summary>
            /// Play a sound from a file.
            /// </summary>
            /// <param name="strFileName">The filepath to the wav.</param>
            public static void Play(string strFileName)
            {

                // Loops until Stop is called; SND_LOOP needs SND_ASYNC here or the call would
                // never return.
                Helpers.PlaySound(strFileName, System.IntPtr.Zero, Helpers.PlaySoundFlags.SND_ASYNC | Helpers.PlaySoundFlags.SND_LOOP);
            }
            /// <summary>
            /// Play a sound from a file once.
            /// </summary>
            /// <param name="strFileName">The filepath to the wav.</param>
            public static void PlayOnce(string strFileName)
            {
                // Returns at once; a later Play, PlayOnce or Stop cuts this sound off, since only
                // one waveform plays at a time through this call.
                Helpers.PlaySound(strFileName, System.IntPtr.Zero, Helpers.PlaySoundFlags.SND_ASYNC);
            }
            /// <summary>
            /// Stop the specified sound from playing.
            /// </summary>
            public static void Stop()
            {
                // A null sound name with SND_PURGE ends whatever this process is playing,
                // including a looping alarm started by Play.
                Helpers.PlaySound(null, System.IntPtr.Zero, Helpers.PlaySoundFlags.SND_NODEFAULT | Helpers.PlaySoundFlags.SND_MEMORY | Helpers.PlaySoundFlags.SND_PURGE);
            }
        }
    }

    public class CUtil:CSingleInstance<CUtil>
    {
        public int m_iEventCount = 0;
        #region 位图处理
        [DllImport("gdi32.dll", EntryPoint = "BitBlt", ExactSpelling = true, CharSet = CharSet.Auto, SetLastError = true)]
        public static extern bool BitBlt(IntPtr hDC, int x, int y, int nWidth, int nHeight, IntPtr hSrcDC, int xSrc, int ySrc, int dwRop);

        #region 像素大小的裁剪
        /// <summary>
        /// Builds a region from the runs of pixels that match TransparentColor, after scaling the
        /// image to the PictureBox size. The input image is disposed by ZoomPicture, so callers
        /// must not use it afterwards.
        /// </summary>
        public unsafe System.Drawing.Region ImageToRegionPx(Image Picture, Color TransparentColor, PictureBox pic)
        {
            if (Picture == null)
                return null;

            Region region = new Region();
            region.MakeEmpty();

            // Both branches do the same thing; the result is always a new Bitmap of pic.Width by
            // pic.Height, or null if scaling fails.
            if (Picture.GetType() != typeof(Bitmap))
            {
                Picture = ZoomPicture(Picture, pic.Width, pic.Height, true);
            }
            else
            {
                Picture = ZoomPicture(Picture, pic.Width, pic.Height, true);
            }
            if (Picture == null)
                return null;

            Bitmap bm = null;
            if (Picture.GetType() != typeof(Bitmap))
            {
                bm = new Bitmap(Picture);
            }
            else
                bm = (Bitmap)Picture;

            int width = bm.Width, height = bm.Height;

            // Locking as 24bpp makes every pixel 3 bytes in B, G, R order, so *pixel is blue and
            // pixel[2] is red.
            BitmapData bd = bm.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);
            byte* pixel = (byte*)(void*)bd.Scan0;
            // Each row is padded to a 4-byte stride. Example: a width of 5 gives 15 bytes of
            // pixels, a stride of 16 and an offset of 1 to skip per row.
            int offset = bd.Stride - width * 3;

            byte r = TransparentColor.R;
            byte g = TransparentColor.G;
            byte b = TransparentColor.B;
            System.Drawing.RectangleF rect = new RectangleF();
            // Rows are 1.05 high so that neighbouring row strips overlap slightly and leave no
            // hairline gaps when the region is drawn.
            rect.Height = 1.05f;
            int dStart = -1;
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    //获取当前像素
                    if (dStart == -1 && (*pixel == b && pixel[1] == g && pixel[2] == r))
                    {
                        dStart = x;
                        // Each run is widened by one pixel on the left and by one past its end on
                        // the right. Example: a run over x=3..6 ends at x=7 with X=2 and Width=7.
                        rect.X = x - 1;
                        rect.Y = y;
                    }
                    else if (dStart > -1 && (*pixel != b || pixel[1] != g || pixel[2] != r))
                    {
                        rect.Width = x - rect.X + 2;
                        region.Union(rect);
                        dStart = -1;
                    }

                    // Closes a run that reaches the right edge, so it is not carried over into the
                    // next row.
                    if (x == width - 1 && dStart > -1)
                    {
                        rect.Width = x - rect.X + 2;
                        region.Union(rect);
                        dStart = -1;
                    }
                    pixel += 3;
                }
                pixel += offset;
            }



            bm.UnlockBits(bd);
            bm.Dispose();

            return region;
        }
        #endregion
        #region 获取前景色转化为Region
        /// <summary>
        /// The inverse of ImageToRegionPx: it collects runs of pixels that differ from
        /// TransparentColor, for example to shape a control around its foreground.
        /// </summary>
        public unsafe System.Drawing.Region ImageToUnRegionPx(Image Picture, Color TransparentColor, System.Windows.Forms.Control pic)
        {
            if (Picture == null)
                return null;

            Region region = new Region();
            region.MakeEmpty();

            if (Picture.GetType() != typeof(Bitmap))
            {
                Picture = ZoomPicture(Picture, pic.Width, pic.Height, true);
            }
            else
            {
                Picture = ZoomPicture(Picture, pic.Width, pic.Height, true);
            }
            if (Picture == null)
                return null;

            Bitmap bm = null;
            if (Picture.GetType() != typeof(Bitmap))
            {
                bm = new Bitmap(Picture);
            }
            else
                bm = (Bitmap)Picture;

            int width = bm.Width, height = bm.Height;

            BitmapData bd = bm.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);
            byte* pixel = (byte*)(void*)bd.Scan0;
            int offset = bd.Stride - width * 3;

            byte r = TransparentColor.R;
            byte g = TransparentColor.G;
            byte b = TransparentColor.B;
            System.Drawing.RectangleF rect = new RectangleF();
            rect.Height = 1.05f;
            int xDoCutting = -1;

            for (int y = 0; y < height; y++)
            {
                // The run state is reset each row; a run that reaches the right edge is closed
                // there first, as in ImageToRegionPx.
                xDoCutting = -1;
                for (int x = 0; x < width; x++)
                {
                    if (xDoCutting == -1 && (*pixel != b || pixel[1] != g || pixel[2] != r))
                    {
                        xDoCutting = x;
                        rect.X = x - 1;
                        rect.Y = y;
                    }
                    else if (xDoCutting > -1 && (*pixel == b && pixel[1] == g && pixel[2] == r))
                    {
                        rect.Width = x - rect.X + 2;
                        region.Union(rect);
                        xDoCutting = -1;
                    }
                    if (x == width - 1 && xDoCutting > -1)
                    {
                        rect.Width = x - rect.X + 2;
                        region.Union(rect);
                        xDoCutting = -1;
                    }
                    pixel += 3;
                }
                pixel += offset;
            }

            bm.UnlockBits(bd);
            bm.Dispose();

            return region;
        }
        #endregion
        #region 缩放图片

        /// <summary>
        /// 缩放图片 
        /// </summary>
        /// <param name="SourceImage">原始图片</param>
        /// <param name="TargetWidth">画按的宽度</param>
        /// <param name="TargetHeight">画布的高度</param>
        /// <param name="bClear">是否清除画布；不清除的话，画布一次只能维护一个图片，清除的话画布可以维护多个图片</param>
        /// <returns>缩放后的图片</returns>
        public Image ZoomPicture(Image SourceImage, int TargetWidth, int TargetHeight, bool bClear)
        {
            try
            {
                //按比例缩放 
                Bitmap outBmp = new Bitmap(TargetWidth, TargetHeight);
                Graphics g = Graphics.FromImage(outBmp);
                if (bClear)
                {
                    //清空画布并以白色背景填充 
                    g.Clear(System.Drawing.Color.White);
                }

                g.DrawImage(SourceImage, 0, 0, TargetWidth, TargetHeight);
                // The caller's image is disposed here, so it cannot be drawn again after this
                // call.
                SourceImage.Dispose();
                g.Dispose();
                return outBmp;
            }
            catch (System.Exception ex)
            {
                CSingleInstance<CLogHelper>.GetInstance().WriteLog("Zoom Pic failed", ex);
            }
            return null;
        }
        #endregion

        /// <summary> 
        /// 生成可视化图片 
        /// </summary> 
        /// < param name="oldImage">原始的图片</ param> 
        /// < param name="width">控件的宽度</ param> 
        /// < param name="height">控件的高度</ param> 
        /// < returns>返回图片大小和质量都相对较好的图片</ returns> 
        public Image GenerateHighThumbnail(Image oldImage, int width, int height)
        {
            // Fits the image inside width by height while keeping its aspect ratio. Images that
            // already fit keep their own size.
            int newWidth = AdjustSize(width, height, oldImage.Width, oldImage.Height).Width;
            int newHeight = AdjustSize(width, height, oldImage.Width, oldImage.Height).Height;
            // The abort callback is required by GetThumbnailImage but is never invoked by GDI+; it
            // returns false so the call is not aborted.
            Image thumnail = oldImage.GetThumbnailImage(newWidth, newHeight, new Image.GetThumbnailImageAbort(ThumbnailCallback), IntPtr.Zero);
            Bitmap img = new Bitmap(thumnail);
            thumnail.Dispose();
            return img;
        }
        private bool ThumbnailCallback() { return false; }

        public struct PicSize
        {
            public int Width;
            public int Height;
        }
        /// <summary> 
        /// 按照图片本身大小以及FLASH大小调整尺寸 
        /// </summary> 
        public PicSize AdjustSize(int spcWidth, int spcHeight, int orgWidth, int orgHeight)
        {
            PicSize picSize = new PicSize();
            if (orgWidth <= spcWidth && orgHeight <= spcHeight)
            {
                picSize.Width = orgWidth;
                picSize.Height = orgHeight;
                return picSize;
            }
            float widthRate = 0;
            float heightRate = 0;
            //自适应
            widthRate = ((float)orgWidth) / ((float)spcWidth);
            heightRate = ((float)orgHeight) / ((float)spcHeight);

            // The side with the larger rate limits the fit. Equal rates give exactly the target
            // size.
            if (widthRate > heightRate)
            {
                picSize.Width = spcWidth;
                // The ratio is at least 1 here, because the early return covers the case where
                // both sides fit; the multiply branch only runs when a rate is below 1 and the
                // other is above it.
                picSize.Height = (int)(widthRate >= 1 ? (Math.Round(orgHeight / widthRate)) : (Math.Round(orgHeight * widthRate)));
            }
            else if (widthRate < heightRate)
            {
                picSize.Height = spcHeight;
                picSize.Width = (int)(heightRate >= 1 ? (Math.Round(orgWidth / heightRate)) : (Math.Round(orgWidth * heightRate)));
            }
            else
            {
                picSize.Width = spcWidth;
                picSize.Height = spcHeight;
            }

            return picSize;
        }
        #region 图片旋转
        /// <summary>
        /// Rotates around the image centre onto a canvas just large enough to hold the rotated
        /// image, then disposes b.
        /// </summary>
        public Image RotateImg(Image b, int angle)
        {
            // Keeps the angle within -359..359; a negative angle still works because sine and
            // cosine handle it.
            angle = angle % 360;
            //弧度转换
            double radian = angle * Math.PI / 180.0;
            double cos = Math.Cos(radian);
            double sin = Math.Sin(radian);
            //原图的宽和高
            int w = b.Width;
            int h = b.Height;
            // The bounding box of the rotated corners. Example: 100x50 turned 90 degrees gives
            // W=50 and H=100; truncating to int can lose up to one pixel.
            int W = (int)(Math.Max(Math.Abs(w * cos - h * sin), Math.Abs(w * cos + h * sin)));
            int H = (int)(Math.Max(Math.Abs(w * sin - h * cos), Math.Abs(w * sin + h * cos)));
            //目标位图
            Bitmap el = new Bitmap(W, H);
            Graphics g = Graphics.FromImage(el);
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.Bilinear;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            Point Offset = new Point((W - w) / 2, (H - h) / 2);
            Rectangle rect = new Rectangle(Offset.X, Offset.Y, w, h);
            Point center = new Point(rect.X + rect.Width / 2, rect.Y + rect.Height / 2);
            //设置好中心后，求出在新画布上图像左上角坐标
            g.TranslateTransform(center.X, center.Y);
            // Turning by 360-angle rotates the image the other way from GDI+'s clockwise positive
            // direction.
            g.RotateTransform(360 - angle);
            g.TranslateTransform(-center.X, -center.Y);
            g.DrawImage(b, rect);//原始图像
            //重至绘图的所有变换
            g.ResetTransform();
            g.Save();
            g.Dispose();
            //保存旋转后的图片
            b.Dispose();
            // Every call overwrites FocusPoint.jpg in the working directory, and throws if that
            // file cannot be written.
            el.Save("FocusPoint.jpg", ImageFormat.Jpeg);
            return el;
        }
        #endregion

        #region gif动态图片播放
        /// <summary>
        /// gif图片播放
        /// </summary>
        /// <param name="g"></param>
        /// <param name="strFilename"></param>
        private void PlayGif(Graphics g, string strFilename)
        {
            System.Drawing.Bitmap tumEplashBmp = new System.Drawing.Bitmap(strFilename);
            // 0x5100 is the GDI+ property tag for the frame delay; it holds one 4-byte value per
            // frame, in hundredths of a second.
            int PropertyTagFrameDelay = 0x5100;
            PropertyItem propItem = tumEplashBmp.GetPropertyItem(PropertyTagFrameDelay);
            byte[] bArr = propItem.Value;
            FrameDimension fd = new FrameDimension(tumEplashBmp.FrameDimensionsList[0]);
            int FrameCount = tumEplashBmp.GetFrameCount(FrameDimension.Time);
            int[] fc = new int[FrameCount + 1];
            int i;
            for (i = 0; i <= FrameCount - 1; i++) { fc[i] = System.BitConverter.ToInt32(bArr, i * 4); }
            // Never returns; it keeps the UI alive with DoEvents and blocks the calling thread for
            // good.
            while (true)
            {
                for (i = 0; i <= tumEplashBmp.GetFrameCount(fd) - 1; i++)
                {
                    tumEplashBmp.SelectActiveFrame(fd, i);
                    g.DrawImage(tumEplashBmp, new System.Drawing.Point(0, 0));
                    System.Windows.Forms.Application.DoEvents();
                    // Delays are in units of 10 ms, so a value of 5 waits 50 ms.
                    System.Threading.Thread.Sleep(fc[i] * 10);
                }
            }
        }
        #endregion

        #region 获取时间戳；达到微秒级别
        /// <summary> 
        /// 获取时间戳 1970年到目前的微秒数
        /// </summary> 
        /// <returns></returns> 
        public Int64 Get1970ToNowMicroSeconds()
        {
            DateTime utcDateTime = DateTime.UtcNow;
            // 621355968000000000 is the tick count at 1970-01-01 UTC, and there are 10 ticks per
            // microsecond.
            return (utcDateTime.Ticks - 621355968000000000L) / 10;
        }
        #endregion

        #region 图片压缩方法
        /// <summary>
        /// 图片压缩方法
        /// </summary>
        /// <param name="bmp"></param>
        /// <param name="newW"></param>
        /// <param name="newH"></param>
        /// <returns></returns>
        public static Bitmap KiResizeImage(Bitmap bmp, int newW, int newH)
        {
            try
            {
                Bitmap b = new Bitmap(newW, newH);
                Graphics g = Graphics.FromImage(b);
                // 插值算法的质量 
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                g.DrawImage(bmp, new Rectangle(0, 0, newW, newH), new Rectangle(0, 0, bmp.Width, bmp.Height), GraphicsUnit.Pixel);
                g.Dispose();
                return b;

            }
            catch
            {

                return null;
            }

        }
        #endregion
        #region 位图处理 获取屏幕指定的bitmap并返回bitmap
        /// <summary>
        /// picturebox转化为bitmap
        /// </summary>
        /// <param name="picturebox"></param>
        /// <returns></returns>
        public Bitmap GetBitmapFromPB(PictureBox picturebox)
        {
            Rectangle rectangle = new Rectangle(picturebox.Location.X, picturebox.Location.Y, picturebox.Width, picturebox.Height);
            Graphics displaygraphics = picturebox.CreateGraphics();
            Bitmap bmp = new Bitmap(picturebox.Width, picturebox.Height, displaygraphics);
            Graphics imagegraphics = Graphics.FromImage(bmp);
            IntPtr dc1 = displaygraphics.GetHdc();
            IntPtr dc2 = imagegraphics.GetHdc();
            // 13369376 is 0xCC0020, the SRCCOPY raster operation, which copies the source as it
            // is. What is copied is what is currently on screen in the box.
            BitBlt(dc2, 0, 0, rectangle.Width, rectangle.Height, dc1, 0, 0, 13369376);
            displaygraphics.ReleaseHdc(dc1);
            imagegraphics.ReleaseHdc(dc2);
            displaygraphics.Dispose();
            imagegraphics.Dispose();

            // The capture is always scaled to 352x288, whatever the size of the PictureBox.
            Bitmap ss = KiResizeImage(bmp, 352, 288);
            bmp.Dispose();
            return ss;
        }

        /// <summary>
        /// 获取控件相对于屏幕的绝对坐标x值
        /// </summary>
        /// <param name="control"></param>
        /// <returns></returns>
        public int GetLeft(Control control)
        {
            int left = 0;
            //判断父窗口是否为空，即判断是否是根窗口，如果不是循环继续判断 
            while (control != null)
            {
                //窗口 = 窗口 + 父窗口 
                // The top-level window adds where its client area is on screen, past its border
                // and title bar, since the child offsets are relative to that area.
                left += control.Parent == null ? control.PointToScreen(Point.Empty).X : control.Left;
                Console.WriteLine("控件的名称为：" + control.Name + "  左边的值为：" + control.Left.ToString());
                //获取父窗口，并重新赋值 
                control = control.Parent;
            }
            // The scale is an integer multiplier, so fractional display scaling cannot be
            // expressed here.
            left *= CSingleInstance<CIniMgt>.GetInstance().GetSystemScale();
            //返回值 
            return left;
        }

        ///       <summary>
        ///       获取控件相对于屏幕的绝对坐标y值
        ///       </summary>
        public int GetTop(Control control)
        {
            int top = 0;
            while (control != null)
            {
                //窗口 = 窗口 + 父窗口 
                // The top-level window adds where its client area is on screen, past its border
                // and title bar, since the child offsets are relative to that area.
                top += control.Parent == null ? control.PointToScreen(Point.Empty).Y : control.Top;
                //获取父窗口，并重新赋值 
                control = control.Parent;
            }
            top *= CSingleInstance<CIniMgt>.GetInstance().GetSystemScale();
            return top;
        }

        /// <summary>
        /// control转化为bitmap
        /// </summary>
        /// <param name="control"></param>
        /// <returns></returns>
        public Bitmap GetBitmapFromControl(PictureBox control, int width, int height)
        {
            if (control.Width == 0)
                return null;
            Bitmap bmp = new Bitmap(width, height);
            Graphics g = Graphics.FromImage(bmp);
            g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            // The region size comes from width and height, not from the control's size.
            g.CopyFromScreen(this.GetLeft(control), this.GetTop(control), 0, 0, bmp.Size);
            g.Dispose();
            return bmp;
        }
        #endregion
        #endregion

        public Image CombinImage(string sourceImg, string destImg)
        {
            Image image = Image.FromFile(sourceImg);
            Image jpgpic = Image.FromFile(destImg);

            Graphics g = Graphics.FromImage(image);
            // Filling with a transparent brush in the default SourceOver mode leaves the pixels
            // unchanged.
            g.FillRectangle(System.Drawing.Brushes.Transparent, -50, -50, 212, 203);
            // Draws destImg as 32x32 at (120,120) over sourceImg, then writes the result to
            // test3.png in the working directory.
            g.DrawImage(jpgpic, 120, 120, 32, 32);
            g.Dispose();
            jpgpic.Dispose();
            GC.Collect();

            string pathnamenew = "test3.png";
            image.Save(pathnamenew, System.Drawing.Imaging.ImageFormat.Png);
            return image;
        }
    }
}
