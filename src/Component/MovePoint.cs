/*
 * A round marker control positioned by its centre: it clips itself to an ellipse and paints a
 * bitmap with an outer disc in BackColor and an inner disc in CenterColor. Resizing keeps it
 * square with even sides so the centre falls on a whole pixel, and the bitmap and region are
 * rebuilt on each layout pass. CameraImageBox places markers through CenterLocation and drags them
 * by setting it from mouse events.
 */
namespace EvdaRen.CyraTroAiSDK.Plugin.Component
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// 自定义标记点
    /// </summary>
    [Description("自定义标记点控件")]
    public partial class MovePoint : UserControl
    {
        /// <summary>
        /// 中心的颜色
        /// </summary>
        [Description("中心的颜色")]
        public Color CenterColor
        {
            get;
            set;
        }

        /// <summary>
        /// 最后一次的控件大小
        /// </summary>
        Size lastSize = new Size(100, 100);

        /// <summary>
        /// 标记点位置设置为中心在一定的位置
        /// </summary>
        public Point CenterLocation
        {
            set
            {
                // The halving uses integer division; with the even sides that OnResize keeps, the
                // centre is exact. Example: a 40x40 marker centred at (100,100) sits at (80,80).
                this.Location = new Point()
                {
                    X = value.X - this.Width / 2,
                    Y = value.Y - this.Height / 2,
                };
            }

            get
            {
                return new Point()
                {
                    X = this.Location.X + this.Width / 2,
                    Y = this.Location.Y + this.Height / 2,
                };
            }
        }

        /// <summary>
        /// 实例化自定义移动控件
        /// </summary>
        public MovePoint()
        {
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            InitializeComponent();

            // CenterColor is read only when the bitmap is built, so a later change shows after the
            // next layout pass.
            CenterColor = Color.FromArgb(55, 127, 252);
            // This replaces the designer's transparent color and is used for both the outer fill
            // and the outline.
            this.BackColor = Color.FromArgb(155, 191, 253);

            CreateBackgroundImage();
        }

        /// <summary>
        /// 创建背景图片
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

            // 绘制控件的背景图
            Bitmap bitmap = new Bitmap(this.Width, this.Height);
            Graphics gfx = Graphics.FromImage(bitmap);
            gfx.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            gfx.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            gfx.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;

            // 填充标记点的背景
            SolidBrush backBrush = new SolidBrush(this.BackColor);
            gfx.FillPath(backBrush, path);

            // 填充标记点的核心区域
            SolidBrush centerBrush = new SolidBrush(CenterColor);
            // The inner disc is 65% of the width, inset by 17.5% on each side, so it is centred: a
            // 40-pixel marker gets a 26-pixel disc at (7,7).
            int gap = (int)Math.Round((this.Width * 0.175));
            int size = (int)Math.Round((this.Width * 0.65));
            gfx.FillEllipse(
                centerBrush,
                new Rectangle(gap, gap, size, size));

            // 绘制外围的描边
            Pen pen = new Pen(this.BackColor, 4);
            gfx.DrawArc(
                pen,
                new RectangleF(
                    0,
                    0,
                    this.Width,
                    this.Height),
                0,
                360);

            // 设置控件的背景图片
            var oldImage = this.BackgroundImage;
            this.BackgroundImage = bitmap;

            // Each layout builds these anew, so the drawing tools and the images they replace are
            // released here.
            oldImage?.Dispose();
            pen.Dispose();
            centerBrush.Dispose();
            backBrush.Dispose();
            gfx.Dispose();
            path.Dispose();
        }

        /// <summary>
        /// 控件大小改变事件
        /// </summary>
        /// <param name="ea"></param>
        protected override void OnResize(System.EventArgs ea)
        {
            // 规避位置不一致的问题
            if (this.Width % 2 != 0)
            {
                // Each assignment re-enters OnResize, so the checks below run again with the new
                // size.
                this.Width++;
            }

            // 规避位置不一致的问题
            if (this.Height % 2 != 0)
            {
                this.Height++;
            }

            // 保持固定的长宽比
            if (this.Width != lastSize.Width)
            {
                // A width change wins over a height change. Example: 40x40 set to 41x40 is raised
                // to 42 wide, and the height follows, giving 42x42.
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
            // Drawing before the base layout keeps the bitmap and the region matched to the size
            // just set.
            CreateBackgroundImage();
            base.OnLayout(e);
        }
    }
}
