/*
 * The operator's clicks on the stretched picture are mapped back into picture pixels and stored in
 * click order. After each click the tip label moves to the next name and the picture is
 * invalidated, so Paint redraws every mark from the stored points. Only the OK button copies the
 * points into the CMsgSetParam given to the constructor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ObstacleDetection.MessagePack;

namespace ObstacleDetection
{
    /// <summary>
    /// The operator clicks, on a camera picture, the start and end of the left and of the right
    /// threshold and then the Y cut-off line; "确定" writes them into the board's parameters.
    /// </summary>
    public partial class FrmChoosePoint : Form
    {
        /// <summary>
        /// Fallback picture size: it keeps the click and drawing scale factors non-zero before any
        /// image is set, or after SetImage(null).
        /// </summary>
        public const int m_iFrameWidth = 1920;
        public const int m_iFrameHeight = 1080;
        private static readonly string[] m_arrPointNames = { "左侧门限起始点", "左侧门限截止点", "右侧门限起始点", "右侧门限截止点", "Y轴截止线" };

        private CMsgSetParam m_cSetParam;
        /// <summary>
        /// Starts at the frame size, so clicks made before SetImage are mapped into 1920x1080
        /// space.
        /// </summary>
        private Size m_szImage = new Size(m_iFrameWidth, m_iFrameHeight);
        // chosen points in picture pixels, in the order of m_arrPointNames
        private Point[] m_arrPoints = new Point[5];
        /// <summary>
        /// Count of points chosen so far; it is also the index of the next slot and of the next tip
        /// name, and reaching 5 stops further clicks.
        /// </summary>
        private int m_iPointCount = 0;

        /// <summary>
        /// bShort only picks the window title; cSetParam is held by reference and changed in place
        /// on OK.
        /// </summary>
        public FrmChoosePoint(bool bShort, CMsgSetParam cSetParam)
        {
            InitializeComponent();
            m_cSetParam = cSetParam;
            this.Text = bShort ? "视频处理板1标定参数" : "视频处理板2标定参数";
            ShowNextPoint();
        }

        public void SetImage(Image img)
        {
            m_picImage.Image = img;
            // Changing the size changes the scale for later clicks and for redrawing points
            // already chosen.
            m_szImage = (img == null) ? new Size(m_iFrameWidth, m_iFrameHeight) : img.Size;
        }

        private void ShowNextPoint()
        {
            m_lbTip.Text = m_iPointCount < m_arrPointNames.Length ? "请选择" + m_arrPointNames[m_iPointCount] : "已选择全部点，点击确定保存";
        }

        private void m_picImage_MouseClick(object sender, MouseEventArgs e)
        {
            if (m_iPointCount >= m_arrPoints.Length)
            {
                return;
            }
            // Multiplying before dividing keeps integer precision, e.g. a 960x540 control over a
            // 1920x1080 image maps a click at (480,270) to (960,540).
            m_arrPoints[m_iPointCount++] = new Point(e.X * m_szImage.Width / m_picImage.Width, e.Y * m_szImage.Height / m_picImage.Height);
            ShowNextPoint();
            m_picImage.Invalidate();
        }

        private Point ToControl(Point pt)
        {
            // Inverse of the click mapping: (960,540) in a 1920x1080 picture becomes (480,270) on
            // a 960x540 control.
            return new Point(pt.X * m_picImage.Width / m_szImage.Width, pt.Y * m_picImage.Height / m_szImage.Height);
        }

        private void m_picImage_Paint(object sender, PaintEventArgs e)
        {
            // Points 0-1 and 2-3 are the left and right threshold segments; each segment's line is
            // drawn once its odd end point exists.
            for (int i = 0; i < m_iPointCount && i < 4; i++)
            {
                Point pt = ToControl(m_arrPoints[i]);
                e.Graphics.FillEllipse(Brushes.Red, pt.X - 3, pt.Y - 3, 7, 7);
                if (i % 2 == 1)
                {
                    e.Graphics.DrawLine(Pens.Red, ToControl(m_arrPoints[i - 1]), pt);
                }
            }
            // Of the fifth point only its Y is shown, as a full-width line.
            if (m_iPointCount == 5)
            {
                int iY = ToControl(m_arrPoints[4]).Y;
                e.Graphics.DrawLine(Pens.Yellow, 0, iY, m_picImage.Width, iY);
            }
        }

        private void m_btnOK_Click(object sender, EventArgs e)
        {
            // Nothing is written to the parameters until all five points exist.
            if (m_iPointCount < m_arrPoints.Length)
            {
                MessageBox.Show("请先选择全部5个点");
                return;
            }
            m_cSetParam.XA1 = m_arrPoints[0].X;
            m_cSetParam.YA1 = m_arrPoints[0].Y;
            m_cSetParam.XA2 = m_arrPoints[1].X;
            m_cSetParam.YA2 = m_arrPoints[1].Y;
            m_cSetParam.XB1 = m_arrPoints[2].X;
            m_cSetParam.YB1 = m_arrPoints[2].Y;
            m_cSetParam.XB2 = m_arrPoints[3].X;
            m_cSetParam.YB2 = m_arrPoints[3].Y;
            // The fifth point's X is not stored.
            m_cSetParam.Y_end = m_arrPoints[4].Y;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void m_btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
