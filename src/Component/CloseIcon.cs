/*
 * Draws a round close button: the control is clipped to an ellipse filling its bounds, and its
 * background is a bitmap with a red ring and a red cross. The bitmap and the region are rebuilt in
 * the constructor and on every layout pass, and resizing keeps the control square with even sides.
 */
namespace EvdaRen.CyraTroAiSDK.Plugin.Component
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// 关闭ICON
    /// </summary>
    public partial class CloseIcon : UserControl
    {
        /// <summary>
        /// 上一次改变的大小
        /// </summary>
        Size lastSize = new Size(50, 50);

        public CloseIcon()
        {
            InitializeComponent();
            CreateBackgroundImage();
        }

        /// <summary>
        /// 创建背景画面
        /// </summary>
        private void CreateBackgroundImage()
        {
            // 绘制控件边界区域
            var path = new System.Drawing.Drawing2D.GraphicsPath();

            // 背景圆形
            path.AddEllipse(new RectangleF(0, 0, this.Width * 1.0f, this.Height * 1.0f));
            path.CloseFigure();
            var oldRegion = this.Region;
            this.Region = new Region(path);
            oldRegion?.Dispose();

            // 建立位图
            Bitmap bitmap = new Bitmap(this.Width, this.Height);
            Graphics gfx = Graphics.FromImage(bitmap);
            gfx.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            gfx.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            gfx.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;

            // The ring is inset by the pen width so the 2-pixel stroke stays inside the bitmap and
            // the elliptical region.
            int penWidth = 2;
            Pen pen = new Pen(Color.Red, penWidth);

            // 绘制圆圈
            gfx.DrawEllipse(
                pen,
                new RectangleF(
                    penWidth,
                    penWidth,
                    this.Width - (2 * penWidth),
                    this.Height - (2 * penWidth)));


            // 绘制交叉线

            int crossGap = penWidth + 2 + (Width / 6);

            // The cross is inset by crossGap. Example: a 50x50 icon gives 2 + 2 + 8 = 12, so the
            // lines run from (12,12) to (38,38).
            gfx.DrawLine(
                pen,
                crossGap,
                crossGap,
                this.Width - crossGap,
                this.Height - crossGap);

            gfx.DrawLine(
                pen,
                this.Width - crossGap,
                crossGap,
                crossGap,
                this.Height - crossGap);

            var oldImage = this.BackgroundImage;
            this.BackgroundImage = bitmap;

            // Each layout builds these anew, so the drawing tools and the images they replace are
            // released here.
            oldImage?.Dispose();
            pen.Dispose();
            gfx.Dispose();
            path.Dispose();
        }


        /// <summary>
        /// 改变控件宽高
        /// </summary>
        /// <param name="ea"></param>
        protected override void OnResize(System.EventArgs ea)
        {
            // Odd sides are raised by one; each assignment re-enters OnResize, which repeats these
            // checks with the new size.
            if (this.Width % 2 != 0)
            {
                this.Width++;
            }

            if (this.Height % 2 != 0)
            {
                this.Height++;
            }

            // A changed width sets the height; failing that, a changed height sets the width.
            // Example: 50x50 resized to 64x50 becomes 64x64.
            if (this.Width != lastSize.Width)
            {
                this.Height = this.Width;
            }
            else
            {
                if (this.Height != lastSize.Height)
                {
                    this.Width = this.Height;
                }
            }

            // Saved last, so the next resize can tell which side changed.
            lastSize = new Size(this.Width, this.Height);

            base.OnResize(ea);
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            // Drawing after the base layout matches the bitmap and the region to the current size.
            CreateBackgroundImage();
        }

    }
}
