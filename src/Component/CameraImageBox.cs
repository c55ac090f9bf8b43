/*
 * Shows an image scaled to fit inside the control, with draggable round markers whose centres are
 * kept in raw image pixel coordinates and joined by a red outline painted over the image.
 * CalcImageDrawSize sizes and centres the inner ImageDrawBox from ImageSize and the marker size,
 * then recomputes the two zoom ratios. MovePoints converts raw points to control coordinates by
 * dividing by those ratios and adding the gap, and converts back the reverse way. A resize, a new
 * ImageSize or a new MovePointSize reads the current points out, rebuilds the layout and writes
 * the points back, so markers stay on the same image pixels. A drag is tracked through
 * currMovePoint from a marker's mouse down to its mouse up.
 */
namespace EvdaRen.CyraTroAiSDK.Plugin.Component
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// 自定义相机图像绘制框
    /// </summary>
    public partial class CameraImageBox : UserControl
    {
        /// <summary>
        /// 标记点最小的像素大小
        /// </summary>
        const uint movePointMinSize = 20;

        /// <summary>
        /// 标记点最大的像素大小	
        /// </summary>
        const uint movePointMaxSize = 2147483646;

        /// <summary>
        /// 默认的标记点像素大小
        /// </summary>
        const uint movePointDefaultSize = 40;

        /// <summary>
        /// 最小的控件宽高
        /// </summary>
        Size minSize = new Size(384, 216);

        /// <summary>
        /// 标记点的大小定义
        /// </summary>
        uint movePointSize = movePointDefaultSize;

        /// <summary>
        /// 获取或设置标记点的大小
        /// </summary>
        [Description("获取或设置标记点的大小")]
        public uint MovePointSize
        {
            // The value is clamped to [20, 2147483646] and rounded up to even, then capped at half
            // the width and at half the height, each rounded down to even. Example: 300 on the
            // 384x216 default becomes 192 after the width check and 108 after the height check.
            set
            {
                if (value < movePointMinSize)
                {
                    movePointSize = movePointMinSize;
                }
                else if (value > movePointMaxSize)
                {
                    movePointSize = movePointMaxSize;
                }
                else if (value % 2 != 0)
                {
                    // An odd value is at most 2147483645 here, and the maximum is even, so adding
                    // one cannot pass it.
                    movePointSize = value + 1;
                }
                else
                {
                    movePointSize = value;
                }

                // The shift doubles the size; even the maximum still fits in a uint, and comparing
                // a uint with the int Width is done in long.
                if (movePointSize << 1 > Width)
                {
                    int tmpSize = Width / 2;
                    if (tmpSize % 2 != 0)
                    {
                        tmpSize--;
                    }

                    movePointSize = (uint)tmpSize;
                }

                if (movePointSize << 1 > Height)
                {
                    int tmpSize = Height / 2;
                    if (tmpSize % 2 != 0)
                    {
                        tmpSize--;
                    }

                    movePointSize = (uint)tmpSize;
                }

                // Lays out the image box again and rebuilds the markers at the new size.
                CalcImageDrawSize();
            }

            get { return movePointSize; }
        }

        /// <summary>
        /// 标记点和图像绘制区域的距离
        /// </summary>
        Point gap = new Point(20, 20);
        /// <summary>
        /// 标记点列表
        /// </summary>
        MovePoint[] movePoints = new MovePoint[0];


        /// <summary>
        /// 标记点的坐标列表
        /// </summary>
        [Description("标记点的坐标列表")]
        public Point[] MovePoints
        {
            // Every assignment discards all existing marker controls and creates new ones, which
            // is how CalcImageDrawSize moves markers after a layout change.
            set
            {
                // 清空旧的标记点
                foreach (var point in movePoints)
                {
                    Controls.Remove(point);
                    point.Dispose();
                }
                // The outline is drawn from the points, so it is redrawn with them.
                ImageBox.Invalidate();

                // Null clears the markers; an empty array does the same, because the loop below
                // creates none.
                if (value == null)
                {
                    movePoints = new MovePoint[0];
                    return;
                }

                // 从新的坐标列表里重新创建标记点
                List<MovePoint> points = new List<MovePoint>();
                foreach (var loc in value)
                {
                    // Raw image coordinates are divided by the zoom ratios, then shifted by the
                    // gap into this control's coordinates. Example: at 384x216 with an image size
                    // of 1376x512, both ratios are 4 and the gap is (20,44), so (688,256) becomes
                    // (172,64) and then (192,108).
                    Point calcLoc = GetZoomLocation(loc);

                    calcLoc = GetOffsetAfterLocation(calcLoc);

                    MovePoint point = new MovePoint()
                    {
                        Size = new Size((int)MovePointSize, (int)MovePointSize),
                        CenterLocation = calcLoc,
                    };

                    // 绑定事用来处理标记点的移动与拖动
                    point.MouseDown += MovePoint_MouseDown;
                    point.MouseMove += MovePoint_MouseMove;
                    point.MouseUp += MovePoint_MouseUp;

                    points.Add(point);
                    Controls.Add(point);
                    // Added controls go behind the existing ones, so BringToFront lifts the marker
                    // above the image box.
                    point.BringToFront();
                }

                movePoints = points.ToArray();
            }

            // Reverses the setter: the gap is removed and the result clamped to the image box,
            // then multiplied by the ratios. Each step truncates to int, so with ratios that are
            // not whole numbers a round trip can land a few raw pixels away.
            get
            {
                List<Point> points = new List<Point>();

                // 将现有的坐标转为原始坐标返回给调用者
                foreach (var p in movePoints)
                {
                    // 最后的坐标位置是中心
                    Point tmp = GetOffsetBeforeLocation(p.CenterLocation);
                    tmp = GetRawLocation(tmp);
                    points.Add(tmp);
                }
                return points.ToArray();
            }
        }


        /// <summary>
        /// 图像的大小
        /// </summary>
        Size imageSize = new Size(0, 0);


        /// <summary>
        /// 获取或设置渲染的图像
        /// </summary>
        [Description("渲染的图像")]
        public Image Image
        {
            set
            {
                // Only the displayed picture changes; layout and point scaling use ImageSize,
                // which is set on its own.
                ImageBox.Image = value;
            }
            get
            {
                return ImageBox.Image;
            }
        }

        /// <summary>
        /// 获取或设置渲染的图像大小
        /// </summary>
        [Description("图像的大小")]
        public Size ImageSize
        {
            set
            {
                imageSize = value;

                // Any change, even to the same value, relays out the box and rebuilds the markers.
                CalcImageDrawSize();
            }
            get
            {
                return imageSize;
            }
        }

        /// <summary>
        /// 当前操作的标记点
        /// </summary>
        MovePoint currMovePoint;

        /// <summary>
        /// 宽度的缩放比
        /// </summary>
        double widthZoomRatio;

        /// <summary>
        /// 高度的缩放比
        /// </summary>
        double heightZoomRatio;

        /// <summary>
        /// 初始化
        /// </summary>
        public CameraImageBox()
        {
            InitializeComponent();

            // ImageSize is still 0x0 here, so both ratios are 0 and every point converts to 0
            // until an image size is set.
            CalcImageRawSizeToRenderSizeZoom();
        }

        /// <summary>
        /// 防止画面闪烁
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;   //使用双缓冲
                return cp;
            }
        }

        /// <summary>
        /// 计算原始图像大小与预览大小的缩放比
        /// </summary>
        private void CalcImageRawSizeToRenderSizeZoom()
        {
            // The ratios are raw image pixels per displayed pixel; both are 0 when ImageSize is
            // empty.
            widthZoomRatio = ImageSize.Width / (double)ImageBox.Width;
            heightZoomRatio = ImageSize.Height / (double)ImageBox.Height;
        }

        /// <summary>
        /// 坐标缩放
        /// </summary>
        /// <param name="p">需要缩放的坐标</param>
        /// <returns></returns>
        private Point GetZoomLocation(Point p)
        {
            // Goes from raw image pixels to image box pixels by dividing; a ratio of zero or less
            // maps that axis to 0 instead of dividing by it.
            Point tmp = new Point();

            // 计算宽度的缩放
            if (widthZoomRatio <= 0)
            {
                tmp.X = 0;
            }
            else
            {
                tmp.X = (int)(p.X / widthZoomRatio);
            }

            // 计算高度的缩放
            if (heightZoomRatio <= 0)
            {
                tmp.Y = 0;
            }
            else
            {
                tmp.Y = (int)(p.Y / heightZoomRatio);
            }

            return tmp;
        }

        /// <summary>
        /// 坐标转换成原始坐标
        /// </summary>
        /// <param name="p">需要计算的坐标</param>
        /// <returns></returns>
        private Point GetRawLocation(Point p)
        {
            // Goes from image box pixels to raw image pixels by multiplying; a ratio of zero or
            // less gives 0 for that axis.
            Point tmp = new Point();

            // 计算宽度的缩放
            if (widthZoomRatio <= 0)
            {
                tmp.X = 0;
            }
            else
            {
                tmp.X = (int)(p.X * widthZoomRatio);
            }

            // 计算高度的缩放
            if (heightZoomRatio <= 0)
            {
                tmp.Y = 0;
            }
            else
            {
                tmp.Y = (int)(p.Y * heightZoomRatio);
            }

            return tmp;
        }

        /// <summary>
        /// 获取偏移参考点
        /// </summary>
        /// <param name="p">需要偏移的坐标值</param>
        /// <returns></returns>
        private Point GetOffsetBeforeLocation(Point p)
        {
            // Removes the gap to turn a position in this control into one in the image box,
            // clamped to [0, box width] and [0, box height]. The gap equals the box location after
            // CalcImageDrawSize, so this is an exact shift.
            int tmpMinX = 0;
            int tmpMinY = 0;
            int tmpMaxX = ImageBox.Width;
            int tmpMaxY = ImageBox.Height;

            int tmpX = p.X - gap.X;
            int tmpY = p.Y - gap.Y;

            if (tmpX < tmpMinX)
            {
                tmpX = tmpMinX;
            }
            else if (tmpX > tmpMaxX)
            {
                tmpX = tmpMaxX;
            }

            if (tmpY < tmpMinY)
            {
                tmpY = tmpMinY;
            }
            else if (tmpY > tmpMaxY)
            {
                tmpY = tmpMaxY;
            }

            return new Point(tmpX, tmpY);
        }

        /// <summary>
        /// 获取偏移参考点
        /// </summary>
        /// <param name="p">需要偏移的坐标参考值</param>
        /// <returns></returns>
        private Point GetOffsetAfterLocation(Point p)
        {
            // Adds the gap to turn an image box position into one in this control, clamped to the
            // box's own area shifted by the gap.
            int tmpMinX = gap.X;
            int tmpMinY = gap.Y;
            int tmpMaxX = ImageBox.Width + gap.X;
            int tmpMaxY = ImageBox.Height + gap.Y;

            int tmpX = p.X + gap.X;
            int tmpY = p.Y + gap.Y;

            if (tmpX < tmpMinX)
            {
                tmpX = tmpMinX;
            }
            else if (tmpX > tmpMaxX)
            {
                tmpX = tmpMaxX;
            }

            if (tmpY < tmpMinY)
            {
                tmpY = tmpMinY;
            }
            else if (tmpY > tmpMaxY)
            {
                tmpY = tmpMaxY;
            }

            return new Point(tmpX, tmpY);
        }

        /// <summary>
        /// 计算图像绘制大小
        /// </summary>
        private void CalcImageDrawSize()
        {
            // 备份现在的标记点
            Point[] points = MovePoints;

            // 控件的可用宽高
            int maxAvalWidth = Width - (int)MovePointSize;
            // One marker size is taken off each dimension, half per side, so a marker centred on
            // the box edge stays inside the control.
            int maxAvalHeight = Height - (int)MovePointSize;

            // 重新计算最大值
            if (ImageSize.Width > 0 && ImageSize.Height > 0)
            {
                // Example at 384x216 with marker size 40 and image size 1920x1080: the area is
                // 344x176; fitting the width gives h = 193.5, which is too tall, so h = 176 and w
                // is about 312.9, and the box becomes 312x176 at (35,20).
                double tmp;
                double w, h;

                // 计算图像的宽高比
                tmp = ImageSize.Width / (double)ImageSize.Height;

                // 先将宽度最大化，然后计算出高度
                w = maxAvalWidth;
                h = w / tmp;

                Console.WriteLine(@"NewSize1: w={0} h={1} sr={2}", w, h, tmp);

                // 如果高度超过预期大小，那么就固定高度，然后计算出宽度
                if (h > maxAvalHeight)
                {
                    h = maxAvalHeight;
                    w = h * tmp;

                    Console.WriteLine(@"NewSize1: w={0} h={1} sr={2}", w, h, tmp);
                }

                // 计算出留白的边距
                gap.X = (int)((Width - w) / 2);
                gap.Y = (int)((Height - h) / 2);

                ImageBox.Size = new Size((int)w, (int)h);
                ImageBox.Location = new Point(gap.X, gap.Y);
            }
            else
            {
                // 计算出留白的边距
                gap = new Point()
                {
                    X = (int)(MovePointSize / 2),
                    Y = (int)(MovePointSize / 2),
                };

                // With no image size the box fills the available area, inset by half a marker,
                // which gives 344x176 at (20,20) for the default size.
                ImageBox.Size = new Size(maxAvalWidth, maxAvalHeight);
                ImageBox.Location = new Point(gap.X, gap.Y);
            }

            // The ratios are refreshed before the points are written back because the setter
            // converts with them; the backup above was read with the old ratios and gap.
            CalcImageRawSizeToRenderSizeZoom();

            // 重新赋值点
            MovePoints = points;
        }

        /// <summary>
        /// 处理控件大小变化时的事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnResize(System.EventArgs e)
        {
            // 确保坐标点是同一个方向上可达
            if (Width % 2 != 0 && Dock == DockStyle.None)
            {
                // Assigning Width or Height here raises OnResize again, and the nested call sees
                // the corrected value. Sizes are kept even, at least minSize, and at least twice
                // the point size. A docked control keeps the size its parent gives it, as the
                // parent's layout would undo the change and resize it again without end.
                Width++;
            }

            if (Height % 2 != 0 && Dock == DockStyle.None)
            {
                Height++;
            }

            // The 384x216 minimum is applied after the even-size step and is even itself.
            if (Width < minSize.Width)
            {
                Width = minSize.Width;
            }

            if (Height < minSize.Height)
            {
                Height = minSize.Height;
            }

            // 标记点不可因为控件大变导致超出控件大小
            if (Width < MovePointSize << 1)
            {
                Width = (int)MovePointSize << 1;
            }

            if (Height < MovePointSize << 1)
            {
                Height = (int)MovePointSize << 1;
            }

            // This also runs in every nested resize caused by the assignments above, rebuilding
            // the markers each time.
            CalcImageDrawSize();

            base.OnResize(e);
        }

        /// <summary>
        /// 标记点被鼠标按下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void MovePoint_MouseDown(object sender, MouseEventArgs e)
        {
            Console.WriteLine(@"DOWN");

            // Records the pressed marker; during the press the marker keeps the mouse capture, so
            // its move events continue after the cursor leaves it.
            currMovePoint = sender as MovePoint;
        }

        /// <summary>
        /// 标记点被鼠标松开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void MovePoint_MouseUp(object sender, MouseEventArgs e)
        {
            Console.WriteLine(@"UP");

            // Clearing it makes moves without a press do nothing.
            currMovePoint = null;
        }

        /// <summary>
        /// 标记点被鼠标移动
        /// </summary>
        /// <param name="sender">触发源</param>
        /// <param name="e">鼠标事件参数</param>
        void MovePoint_MouseMove(object sender, MouseEventArgs e)
        {
            if (currMovePoint == null)
            {
                return;
            }

            Console.WriteLine(@"相对移动距离 Event: {0} {1}", e.X, e.Y);

            // 计算移动的大小边界
            int tmpMinX = ImageBox.Location.X;
            // The limits are the image box edges in this control's coordinates, so a marker centre
            // can reach an edge but not cross it.
            int tmpMinY = ImageBox.Location.Y;
            int tmpMaxX = ImageBox.Location.X + ImageBox.Width;
            int tmpMaxY = ImageBox.Location.Y + ImageBox.Height;

            Console.WriteLine("Real Limit: tmpMinX={0} tmpMinY={1} tmpMaxX={2} tmpMaxY={3}",
                tmpMinX,
                tmpMinY,
                tmpMaxX,
                tmpMaxY);

            // 计算移动后的坐标
            int newX = currMovePoint.Location.X + e.X;
            // e is relative to the marker, so its location plus e is the cursor in this control,
            // and the centre is then put on the cursor. Example: a 40-pixel marker at (80,80) with
            // the mouse at (25,30) gets its centre at (105,110).
            int newY = currMovePoint.Location.Y + e.Y;

            Console.WriteLine(@"处理前移动后的位置: X={0} Y={1}", newX, newY);

            // 限制其移动范围
            if (newX < tmpMinX)
            {
                newX = tmpMinX;
            }
            else if (newX > tmpMaxX)
            {
                newX = tmpMaxX;
            }

            if (newY < tmpMinY)
            {
                newY = tmpMinY;
            }
            else if (newY > tmpMaxY)
            {
                newY = tmpMaxY;
            }

            currMovePoint.CenterLocation = new Point(newX, newY);

            Console.WriteLine(@"处理后移动后的位置: X={0} Y={1}"
                , currMovePoint.CenterLocation.X, currMovePoint.CenterLocation.Y);

            // Refresh repaints the outline at once, so it follows the drag.
            ImageBox.Refresh();
        }


        private void ImageBox_Paint(object sender, PaintEventArgs e)
        {
            // 标记点少于三个时取消绘制
            if (movePoints.Length < 3)
            {
                // An outline needs three corners; with fewer, only the markers show.
                return;
            }

            Graphics gr = e.Graphics;
            gr.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            gr.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            gr.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;

            // 将标记点进行坐标转换后进行重绘
            List<Point> points = new List<Point>();

            foreach (var p in movePoints)
            {
                // Centres move into image box coordinates, clamped to its bounds, because the
                // outline is painted on the box.
                points.Add(GetOffsetBeforeLocation(p.CenterLocation));
            }

            // 绘制红色区域
            Pen thickPen = new Pen(Color.FromArgb(180, Color.Firebrick), 4);

            // DrawPolygon closes the shape back to the first marker and joins the markers in array
            // order.
            gr.DrawPolygon(thickPen, points.ToArray());
            thickPen.Dispose();
        }
    }
}
