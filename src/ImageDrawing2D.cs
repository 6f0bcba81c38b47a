/*
 * Draws a 2D math plot onto a GDI+ Graphics surface: skewed coordinate axes with ticks, labels and
 * arrowheads, sampled function curves, parametric curves, text, images and simple shapes. Drawing
 * in math coordinates goes through Convert, which reads the center, per-unit scale and axis angles
 * from the shared WorldItems settings on every call, so later drawing follows changed settings
 * without rebuilding the object. Curves are sampled by storing each x in
 * WorldItems.DataCenter.mainVariable before calling formula.calculate(). IsUncontectPoint moves
 * that value to probe a midpoint and puts it back. GetEdge maps the panel corners back to math
 * ranges, so function sampling covers only the visible part.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace 图像快快V
{
    /// <summary>
    /// 我的主要绘图对象
    /// </summary>
    class ImageDrawing2D
    {
        /// <summary>
        /// Surface every method draws on; it is held by reference and never disposed here, so the
        /// caller keeps ownership.
        /// </summary>
        private Graphics grph;
        /// <summary>
        /// Panel size in pixels; Convert, IsInPanel and GetEdge read it on each call, and half of
        /// it, by integer division, is where the math center lands.
        /// </summary>
        private Size size;

        /// <summary>
        /// DrawingPlot disposes this pen and creates a new one on every call, so a reference taken
        /// earlier ends up disposed.
        /// </summary>
        public Pen PlotPen;
        /// <summary>
        /// DrawFunction, DrawFormula, DrawBox and the screen branch of DrawEllipse dispose and
        /// recreate this pen so it matches the current color and line size.
        /// </summary>
        public Pen LinePen;

        /// <summary>
        /// Setting Size changes the frame that later Convert, IsInPanel and GetEdge calls use, but
        /// CenterPoint keeps the value computed at construction.
        /// </summary>
        public Size Size
        {
            get { return size; }
            set
            {
                this.size = value;
            }
        }
        /// <summary>
        /// Screen position of the math origin as computed at construction, without the axis skew;
        /// it is not refreshed when settings or Size change.
        /// </summary>
        PointF CenterPoint;
        /// <summary>
        /// Combined skew matrix built from the axis angles. Column 0 is the unit x axis direction
        /// and column 1 is the unit y axis direction. It is computed from the current angles on
        /// each read, so points follow an angle changed during the run, as the axes do.
        /// </summary>
        double[,] SpinMatrix
        {
            get
            {
                // With both angles 0 this is the identity, so points only shift and scale; with
                // XAngle 30 the x axis column becomes about (0.866, 0.5), and unit x steps also
                // move up on screen.
                return new double[,] {
                    { Math.Cos(WorldItems.PlotSettingItem.Flexure.XAngle * Math.PI / 180) , -Math.Sin(WorldItems.PlotSettingItem.Flexure.YAngle * Math.PI / 180) },
                    { Math.Sin(WorldItems.PlotSettingItem.Flexure.XAngle * Math.PI / 180) , Math.Cos(WorldItems.PlotSettingItem.Flexure.YAngle * Math.PI / 180) }
                };
            }
        }

        /// <summary>
        /// Pens are built from the current color and line settings, and the smoothing mode is set
        /// on the caller's Graphics object, so that change is visible to the caller too.
        /// </summary>
        public ImageDrawing2D(Graphics grph, Size org_size,SmoothingMode smoothingMode)
        {
            PlotPen = new Pen(WorldItems.ColorSettingItems.Plot, 1);
            LinePen = new Pen(WorldItems.ColorSettingItems.FrontLine, (float)WorldItems.DrawingSettingItems.DrawingValue.LineSize);
            this.grph = grph;
            size = org_size;
            CenterPoint = GetCenterPoint();
            this.grph.SmoothingMode = smoothingMode;
        }

        /// <summary>
        /// Gives the same result as Convert of math (0, 0) only when SpinMatrix is the identity,
        /// because no skew is applied here.
        /// </summary>
        public PointF GetCenterPoint()
        {
            PointF res = new PointF((float)(-1 * WorldItems.DrawingSettingItems.DrawingValue.CenterX), (float)(-1 * WorldItems.DrawingSettingItems.DrawingValue.CenterY));
            // The int cast applies to -SizeY, so the vertical scale is truncated toward zero: a
            // SizeY of 20.7 scales by -20, while the horizontal scale keeps its fraction.
            return new PointF(res.X * (float)WorldItems.PlotSettingItem.PlotDrawing.SizeX + size.Width / 2, res.Y * (int)-WorldItems.PlotSettingItem.PlotDrawing.SizeY + size.Height / 2);
        }

        /// <summary>
        /// Maps a point between math and pixel coordinates; both directions use the same center,
        /// scale and angles, so SCREEN_TO_MATH undoes MATH_TO_SCREEN up to rounding and the
        /// int-truncated vertical scale.
        /// </summary>
        public PointF Convert(PointF oPoint, WorldItems.PlotSettingItem.PointConvertStyle style)
        {
            PointF res = new PointF();
            PointF point = new PointF(0, 0);
            switch (style)
            {
                case WorldItems.PlotSettingItem.PointConvertStyle.MATH_TO_SCREEN:
                    //数学坐标上的点转换为屏幕上的像素坐标点
                    //屏幕上的像素坐标系中y轴与数学坐标上是相反的，为了让函数表达式是顺应数学逻辑的
                    //将函数的数学坐标轴y轴翻转，则为：
                    oPoint.X -= (float)WorldItems.DrawingSettingItems.DrawingValue.CenterX;
                    oPoint.Y -= (float)WorldItems.DrawingSettingItems.DrawingValue.CenterY;
                    // Multiplies by SpinMatrix so a math step of one unit in x moves along the
                    // skewed x axis direction, and likewise for y.
                    res.X = (float)(oPoint.X * SpinMatrix[0, 0] + oPoint.Y * SpinMatrix[0, 1]);
                    res.Y = (float)(oPoint.X * SpinMatrix[1, 0] + oPoint.Y * SpinMatrix[1, 1]);
                    // Worked example: angles 0, center (0, 0), SizeX = SizeY = 20, panel 400x300;
                    // math (2, 3) gives X = 2*20 + 200 = 240 and Y = 3*-20 + 150 = 90.
                    point.X = res.X * (float)WorldItems.PlotSettingItem.PlotDrawing.SizeX + size.Width / 2;
                    point.Y = res.Y * (int)-WorldItems.PlotSettingItem.PlotDrawing.SizeY + size.Height / 2;
                    break;
                case WorldItems.PlotSettingItem.PointConvertStyle.SCREEN_TO_MATH:
                    //像素点转为数学坐标点
                    double det = Math.Cos((WorldItems.PlotSettingItem.Flexure.XAngle - WorldItems.PlotSettingItem.Flexure.YAngle) * Math.PI / 180);
                    // The determinant of SpinMatrix is cos(XAngle - YAngle); it is near zero when
                    // the two axes are parallel, for example XAngle 90 and YAngle 0, and then the
                    // matrix cannot be inverted.
                    if (Math.Abs(det) > 0.00000001)
                    {
                        // Undoes the pixel offset and scale first; with the example above, pixel
                        // (240, 90) gives (40/20, -60/-20) = (2, 3).
                        res.X = (float)(oPoint.X - size.Width / 2) / (float)WorldItems.PlotSettingItem.PlotDrawing.SizeX;
                        res.Y = (float)(oPoint.Y - size.Height / 2) / (int)-WorldItems.PlotSettingItem.PlotDrawing.SizeY;
                        // Applies the inverse of the 2x2 SpinMatrix, the adjugate divided by det,
                        // before the center is added back.
                        point.X = (float)((res.X * SpinMatrix[1, 1] - res.Y * SpinMatrix[0, 1]) / det);
                        point.Y = (float)((res.Y * SpinMatrix[0, 0] - res.X * SpinMatrix[1, 0]) / det);
                        point.X += (float)WorldItems.DrawingSettingItems.DrawingValue.CenterX;
                        point.Y += (float)WorldItems.DrawingSettingItems.DrawingValue.CenterY;
                    }
                    break;
            }
            // When det is too small the SCREEN_TO_MATH branch leaves point at (0, 0), so every
            // pixel maps to the math origin.
            return point;
        }

        /// <summary>
        /// Keeps a 5-pixel margin: on a 400-pixel-wide panel, X from 5 to 395 inclusive is inside
        /// and anything beyond is outside.
        /// </summary>
        public bool IsInPanel(PointF p)
        {
            if (p.X > size.Width - 5 || p.X < 5)
            {
                return false;
            }
            else if (p.Y > size.Height - 5 || p.Y < 5)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 绘制数学坐标网格
        /// </summary>
        public void DrawingPlot()
        {
            // Recreating the pen picks up the current plot color for ticks, labels, arrowheads and
            // axis lines.
            PlotPen.Dispose();
            PlotPen = new Pen(WorldItems.ColorSettingItems.Plot, 1);
            PointF O_point;
            // When following the origin, the axes cross at the math origin, but the crossing is
            // clamped 12 pixels inside each edge so the axes stay visible when the origin scrolls
            // off screen.
            if (WorldItems.PlotSettingItem.PlotDrawing.IsFollowOrigin)
            {
                O_point = Convert(new PointF(0, 0), WorldItems.PlotSettingItem.PointConvertStyle.MATH_TO_SCREEN);
                if (O_point.X < 12)
                {
                    O_point.X = 12;
                }
                else if (O_point.X > Size.Width - 12)
                {
                    O_point.X = Size.Width - 12;
                }
                if (O_point.Y < 12)
                {
                    O_point.Y = 12;
                }
                else if (O_point.Y > Size.Height - 12)
                {
                    O_point.Y = Size.Height - 12;
                }
            }
            //O随中心移动
            else
            {
                // Otherwise the crossing sits at math x = the first integer strictly above
                // CenterX, and y = CenterY.
                O_point = Convert(new PointF(((float)Math.Ceiling(WorldItems.DrawingSettingItems.DrawingValue.CenterX + 0.00000001)), (float)WorldItems.DrawingSettingItems.DrawingValue.CenterY), WorldItems.PlotSettingItem.PointConvertStyle.MATH_TO_SCREEN);
            }
            // pMath is the crossing point in math coordinates, after clamping, and ticks are
            // counted from it. The x block below runs when style's integer value is 0 or it is
            // ONLY_X, and the y block when it is 0 or ONLY_Y.
            PointF pMath= Convert(O_point, WorldItems.PlotSettingItem.PointConvertStyle.SCREEN_TO_MATH);
            //x轴
            if ((int)WorldItems.PlotSettingItem.PlotDrawing.style == 0 || WorldItems.PlotSettingItem.PlotDrawing.style == WorldItems.PlotSettingItem.PlotDrawingStyle.ONLY_X)
            {
                //如果整数点数跟O点重合且单独画出来，则直接画第一个0点
                if (WorldItems.PlotSettingItem.PlotDrawing.style == WorldItems.PlotSettingItem.PlotDrawingStyle.ONLY_X && Math.Abs(pMath.X - (int)pMath.X) < 0.00000001)
                {
                    // The tick loops start strictly beyond pMath.X, so in ONLY_X mode an integer
                    // crossing point gets its own tick and label here.
                    PointF point = O_point;
                    // The tick runs 2 pixels across the axis and the label sits 3 pixels back
                    // along it and 2 across; at XAngle 0 that is to = (x, y-2) and label at (x-3,
                    // y+2).
                    PointF to = new PointF((float)(point.X - 2 * Math.Sin(WorldItems.PlotSettingItem.Flexure.XAngle * Math.PI / 180)), (float)(point.Y - 2 * Math.Cos(WorldItems.PlotSettingItem.Flexure.XAngle * Math.PI / 180)));
                    PointF textP = new PointF((float)(point.X - 3 * Math.Cos(WorldItems.PlotSettingItem.Flexure.XAngle * Math.PI / 180) + 2 * Math.Sin(WorldItems.PlotSettingItem.Flexure.XAngle * Math.PI / 180)), (float)(point.Y - 3 * Math.Sin(WorldItems.PlotSettingItem.Flexure.XAngle * Math.PI / 180) + 2 * Math.Cos(WorldItems.PlotSettingItem.Flexure.XAngle * Math.PI / 180)));
                    if (WorldItems.PlotSettingItem.PlotDrawing.IsDrawingSlash)
                    {
                        grph.DrawLine(PlotPen, point, to);
                        // Labels are skipped when one unit is 7 pixels or less, where the numbers
                        // would overlap.
                        if (WorldItems.PlotSettingItem.PlotDrawing.IsDrawingLabel && WorldItems.PlotSettingItem.PlotDrawing.SizeX > 7)
                        {
                            grph.DrawString(((int)pMath.X).ToString(), new Font("Arial", 6), new SolidBrush(PlotPen.Color), textP);
                        }
                    }
                }
                // First tick at the integer strictly above pMath.X: 2.4 gives 3 and 3 gives 4,
                // because of the 1e-8 nudge before Math.Ceiling.
                PointF p = Convert(new PointF((float)(Math.Ceiling(pMath.X + 0.00000001)), pMath.Y), WorldItems.PlotSettingItem.PointConvertStyle.MATH_TO_SCREEN);
                PointF to1 = new PointF((float)(p.X - 2 * Math.Sin(WorldItems.PlotSettingItem.Flexure.XAngle * Math.PI / 180)), (float)(p.Y - 2 * Math.Cos(WorldItems.PlotSettingItem.Flexure.XAngle * Math.PI / 180)));
                PointF textP1 = new PointF((float)(p.X - 3 * Math.Cos(WorldItems.PlotSettingItem.Flexure.XAngle * Math.PI / 180) + 2 * Math.Sin(WorldItems.PlotSettingItem.Flexure.XAngle * Math.PI / 180)), (float)(p.Y - 3 * Math.Sin(WorldItems.PlotSettingItem.Flexure.XAngle * Math.PI / 180) + 2 * Math.Cos(WorldItems.PlotSettingItem.Flexure.XAngle * Math.PI / 180)));
                // dv is one math unit along the x axis in pixels; SizeX 20 at XAngle 0 gives (20,
                // 0), and at 30 degrees about (17.3, 10), applied with Y subtracted because screen
                // y grows downward.
                float[] dv = new float[2] { 
                    (float)(WorldItems.PlotSettingItem.PlotDrawing.SizeX * Math.Cos(WorldItems.PlotSettingItem.Flexure.XAngle * Math.PI / 180)), 
                    (float)(WorldItems.PlotSettingItem.PlotDrawing.SizeX * Math.Sin(WorldItems.PlotSettingItem.Flexure.XAngle * Math.PI / 180)) 
                };
                // Halving factor for the step that moves the arrow tip toward the panel edge after
                // the tick walk.
                float scale = 0.5f;
                int num=(int)(Math.Ceiling(pMath.X+0.00000001));
                // Ticks advance by dv instead of calling Convert for each, and the walk stops at
                // the first tick outside the 5-pixel margin.
                while (IsInPanel(p))
                {
                    if (WorldItems.PlotSettingItem.PlotDrawing.IsDrawingSlash)
                    {
                        grph.DrawLine(PlotPen, p, to1);
                        if (WorldItems.PlotSettingItem.PlotDrawing.IsDrawingLabel && WorldItems.PlotSettingItem.PlotDrawing.SizeX > 7)
                        {
                            grph.DrawString(num.ToString(), new Font("Arial", 6), new SolidBrush(PlotPen.Color), textP1);
                        }
                    }
                    ++num;
                    p.X += dv[0]; p.Y -= dv[1];
                    to1.X += dv[0]; to1.Y -= dv[1];
                    textP1.X += dv[0]; textP1.Y -= dv[1];
                }
                // Steps back to the last tick that was inside the panel.
                p.X -= dv[0]; p.Y += dv[1];
                // Tries half, quarter and smaller steps, undoing any that leave the panel; with
                // SizeX 20 it tries 10, 5, 2.5 and 1.25 pixels, then stops at 0.625, leaving the
                // tip within about a pixel of the edge.
                while (scale * WorldItems.PlotSettingItem.PlotDrawing.SizeX > 1)
                {
                    p.X += dv[0] * scale; p.Y -= dv[1] * scale;
                    if (!IsInPanel(p))
                    {
                        p.X -= dv[0] * scale;
                        p.Y += dv[1] * scale;
                    }
                    scale /= 2;
                }
                // Filled arrowhead with its tip at p, base 12 pixels back along the axis and 4
                // pixels to each side; at XAngle 0 the base points are (p.X-12, p.Y-4) and
                // (p.X-12, p.Y+4).
                grph.FillPolygon(new SolidBrush(PlotPen.Color), new PointF[3] {
                    p , 
                    new PointF((float)(p.X-12*Math.Cos(WorldItems.PlotSettingItem.Flexure.XAngle*Math.PI/180)-4*Math.Sin(WorldItems.PlotSettingItem.Flexure.XAngle*Math.PI/180)),(float)(p.Y+12*Math.Sin(WorldItems.PlotSettingItem.Flexure.XAngle*Math.PI/180)-4*Math.Cos(WorldItems.PlotSettingItem.Flexure.XAngle*Math.PI/180))),
                    new PointF((float)(p.X-12*Math.Cos(WorldItems.PlotSettingItem.Flexure.XAngle*Math.PI/180)+4*Math.Sin(WorldItems.PlotSettingItem.Flexure.XAngle*Math.PI/180)),(float)(p.Y+12*Math.Sin(WorldItems.PlotSettingItem.Flexure.XAngle*Math.PI/180)+4*Math.Cos(WorldItems.PlotSettingItem.Flexure.XAngle*Math.PI/180)))
                });
                // Estimated title width of one font size per character plus 9: title "x" at size 9
                // gives 18 pixels, so at XAngle 0 the title is drawn 18 pixels left of and 15
                // pixels above the tip.
                int tit_width = WorldItems.PlotSettingItem.PlotDrawing.TitleX.Length * (int)WorldItems.PlotSettingItem.PlotDrawing.LabelFont.Size + 9;
                grph.DrawString(//箭头处放置x轴标签
                    WorldItems.PlotSettingItem.PlotDrawing.TitleX,
                    WorldItems.PlotSettingItem.PlotDrawing.LabelFont.GenerateFont(),
                    new SolidBrush(PlotPen.Color),
                    new PointF((float)(p.X - tit_width * Math.Cos(WorldItems.PlotSettingItem.Flexure.XAngle * Math.PI / 180) - (WorldItems.PlotSettingItem.PlotDrawing.LabelFont.Size + 6) * Math.Sin(WorldItems.PlotSettingItem.Flexure.XAngle * Math.PI / 180)),
                               (float)(p.Y + tit_width * Math.Sin(WorldItems.PlotSettingItem.Flexure.XAngle * Math.PI / 180) - (WorldItems.PlotSettingItem.PlotDrawing.LabelFont.Size + 6) * Math.Cos(WorldItems.PlotSettingItem.Flexure.XAngle * Math.PI / 180))));
                // Draws the positive half of the x axis from the crossing point to the refined
                // tip.
                grph.DrawLine(PlotPen, O_point, p);
                // Negative side mirrors the walk from the integer strictly below pMath.X, counting
                // labels down and ending without an arrowhead.
                p = Convert(new PointF((float)(Math.Floor(pMath.X - 0.00000001)), pMath.Y), WorldItems.PlotSettingItem.PointConvertStyle.MATH_TO_SCREEN);
                to1 = new PointF((float)(p.X - 2 * Math.Sin(WorldItems.PlotSettingItem.Flexure.XAngle * Math.PI / 180)), (float)(p.Y - 2 * Math.Cos(WorldItems.PlotSettingItem.Flexure.XAngle * Math.PI / 180)));
                textP1 = new PointF((float)(p.X - 3 * Math.Cos(WorldItems.PlotSettingItem.Flexure.XAngle * Math.PI / 180) + 2 * Math.Sin(WorldItems.PlotSettingItem.Flexure.XAngle * Math.PI / 180)), (float)(p.Y - 3 * Math.Sin(WorldItems.PlotSettingItem.Flexure.XAngle * Math.PI / 180) + 2 * Math.Cos(WorldItems.PlotSettingItem.Flexure.XAngle * Math.PI / 180)));
                scale = 0.5f;
                num = (int)(Math.Floor(pMath.X - 0.00000001));
                while (IsInPanel(p))
                {
                    if (WorldItems.PlotSettingItem.PlotDrawing.IsDrawingSlash)
                    {
                        grph.DrawLine(PlotPen, p, to1);
                        if (WorldItems.PlotSettingItem.PlotDrawing.IsDrawingLabel && WorldItems.PlotSettingItem.PlotDrawing.SizeX > 7)
                        {
                            grph.DrawString(num.ToString(), new Font("Arial", 6), new SolidBrush(PlotPen.Color), textP1);
                        }
                    }
                    --num;    
                    p.X -= dv[0]; p.Y += dv[1];
                    to1.X -= dv[0]; to1.Y += dv[1];
                    textP1.X -= dv[0]; textP1.Y += dv[1];
                }
                p.X += dv[0]; p.Y -= dv[1];
                while (scale * WorldItems.PlotSettingItem.PlotDrawing.SizeX > 1)
                {
                    p.X -= dv[0] * scale; p.Y += dv[1] * scale;
                    if (!IsInPanel(p))
                    {
                        p.X += dv[0] * scale;
                        p.Y -= dv[1] * scale;
                    }
                    scale /= 2;
                }
                grph.DrawLine(PlotPen, O_point, p);
            }
            // Same walk for the y axis, with one unit along it being SizeY pixels in the YAngle
            // direction.
            if ((int)WorldItems.PlotSettingItem.PlotDrawing.style == 0 || WorldItems.PlotSettingItem.PlotDrawing.style == WorldItems.PlotSettingItem.PlotDrawingStyle.ONLY_Y)
            {
                if (WorldItems.PlotSettingItem.PlotDrawing.style == WorldItems.PlotSettingItem.PlotDrawingStyle.ONLY_Y && Math.Abs(pMath.Y - (int)pMath.Y) < 0.00000001)
                {
                    PointF point = O_point;
                    PointF to = new PointF((float)(point.X - 2 * Math.Cos(WorldItems.PlotSettingItem.Flexure.YAngle * Math.PI / 180)), (float)(point.Y + 2 * Math.Sin(WorldItems.PlotSettingItem.Flexure.YAngle * Math.PI / 180)));
                    PointF textP = new PointF((float)(point.X - 3 * Math.Sin(WorldItems.PlotSettingItem.Flexure.YAngle * Math.PI / 180) + 4 * Math.Cos(WorldItems.PlotSettingItem.Flexure.XAngle * Math.PI / 180)), (float)(point.Y - 3 * Math.Cos(WorldItems.PlotSettingItem.Flexure.YAngle * Math.PI / 180) - 4 * Math.Sin(WorldItems.PlotSettingItem.Flexure.XAngle * Math.PI / 180)));
                    if (WorldItems.PlotSettingItem.PlotDrawing.IsDrawingSlash)
                    {
                        grph.DrawLine(PlotPen, point, to);
                        if (WorldItems.PlotSettingItem.PlotDrawing.IsDrawingLabel && WorldItems.PlotSettingItem.PlotDrawing.SizeY > 7)
                        {
                            grph.DrawString(((int)pMath.Y).ToString(), new Font("Arial", 6), new SolidBrush(PlotPen.Color), textP);
                        }
                    }
                }
                //向上的以O为基础向上画
                PointF p = Convert(new PointF(pMath.X, (float)(Math.Ceiling(pMath.Y + 0.00000001))), WorldItems.PlotSettingItem.PointConvertStyle.MATH_TO_SCREEN);
                // The y tick runs 2 pixels across the axis; at YAngle 0 it points left to (x-2,
                // y), and the label is placed at (x+4, y-3).
                PointF to1 = new PointF((float)(p.X - 2 * Math.Cos(WorldItems.PlotSettingItem.Flexure.YAngle * Math.PI / 180)), (float)(p.Y + 2 * Math.Sin(WorldItems.PlotSettingItem.Flexure.YAngle * Math.PI / 180)));
                PointF textP1 = new PointF((float)(p.X - 3 * Math.Sin(WorldItems.PlotSettingItem.Flexure.YAngle * Math.PI / 180) + 4 * Math.Cos(WorldItems.PlotSettingItem.Flexure.XAngle * Math.PI / 180)), (float)(p.Y - 3 * Math.Cos(WorldItems.PlotSettingItem.Flexure.YAngle * Math.PI / 180) - 4 * Math.Sin(WorldItems.PlotSettingItem.Flexure.XAngle * Math.PI / 180)));
                // One y unit in pixels, subtracted to move up the axis: SizeY 20 at YAngle 0 gives
                // (0, 20), so each tick is 20 pixels higher.
                float[] dv = new float[2] { 
                    (float)(WorldItems.PlotSettingItem.PlotDrawing.SizeY * Math.Sin(WorldItems.PlotSettingItem.Flexure.YAngle * Math.PI / 180)), 
                    (float)(WorldItems.PlotSettingItem.PlotDrawing.SizeY * Math.Cos(WorldItems.PlotSettingItem.Flexure.YAngle * Math.PI / 180)) 
                };
                float scale = 0.5f;
                int num = (int)(Math.Ceiling(pMath.Y + 0.00000001));
                while (IsInPanel(p))
                {
                    if (WorldItems.PlotSettingItem.PlotDrawing.IsDrawingSlash)
                    {
                        grph.DrawLine(PlotPen, p, to1);
                        if (WorldItems.PlotSettingItem.PlotDrawing.IsDrawingLabel && WorldItems.PlotSettingItem.PlotDrawing.SizeY > 7)
                        {
                            grph.DrawString(num.ToString(), new Font("Arial", 6), new SolidBrush(PlotPen.Color), textP1);
                        }
                    }
                    num++;        
                    p.X -= dv[0]; p.Y -= dv[1];
                    to1.X -= dv[0]; to1.Y -= dv[1];
                    textP1.X -= dv[0]; textP1.Y -= dv[1];
                }
                p.X += dv[0]; p.Y += dv[1];
                // Same halving refinement as on the x side, with its stopping bound reading SizeX.
                while (scale * WorldItems.PlotSettingItem.PlotDrawing.SizeX > 1)
                {
                    p.X -= dv[0] * scale; p.Y -= dv[1] * scale;
                    if (!IsInPanel(p))
                    {
                        p.X += dv[0] * scale;
                        p.Y += dv[1] * scale;
                    }
                    scale /= 2;
                }
                // Arrowhead at the top end; at YAngle 0 its base points are (p.X-4, p.Y+12) and
                // (p.X+4, p.Y+12).
                grph.FillPolygon(new SolidBrush(PlotPen.Color), new PointF[3] {
                    p , 
                    new PointF((float)(p.X+12*Math.Sin(WorldItems.PlotSettingItem.Flexure.YAngle*Math.PI/180)-4*Math.Cos(WorldItems.PlotSettingItem.Flexure.YAngle*Math.PI/180)),(float)(p.Y+12*Math.Cos(WorldItems.PlotSettingItem.Flexure.YAngle*Math.PI/180)+4*Math.Sin(WorldItems.PlotSettingItem.Flexure.YAngle*Math.PI/180))),
                    new PointF((float)(p.X+12*Math.Sin(WorldItems.PlotSettingItem.Flexure.YAngle*Math.PI/180)+4*Math.Cos(WorldItems.PlotSettingItem.Flexure.YAngle*Math.PI/180)),(float)(p.Y+12*Math.Cos(WorldItems.PlotSettingItem.Flexure.YAngle*Math.PI/180)-4*Math.Sin(WorldItems.PlotSettingItem.Flexure.YAngle*Math.PI/180)))
                });
                // The y title is placed tit_width pixels across the axis and 9 pixels back along
                // it; at YAngle 0 that is left of and just below the tip.
                int tit_width = WorldItems.PlotSettingItem.PlotDrawing.TitleY.Length * (int)WorldItems.PlotSettingItem.PlotDrawing.LabelFont.Size + 9;
                grph.DrawString(//箭头处放置y轴标签
                    WorldItems.PlotSettingItem.PlotDrawing.TitleY,
                    WorldItems.PlotSettingItem.PlotDrawing.LabelFont.GenerateFont(),
                    new SolidBrush(PlotPen.Color),
                    new PointF((float)(p.X + 9 * Math.Sin(WorldItems.PlotSettingItem.Flexure.YAngle * Math.PI / 180) - tit_width * Math.Cos(WorldItems.PlotSettingItem.Flexure.YAngle * Math.PI / 180)),
                               (float)(p.Y + 9 * Math.Cos(WorldItems.PlotSettingItem.Flexure.YAngle * Math.PI / 180) + tit_width * Math.Sin(WorldItems.PlotSettingItem.Flexure.YAngle * Math.PI / 180))));
                grph.DrawLine(PlotPen, O_point, p);
                // Downward half of the y axis, from the integer strictly below pMath.Y, with no
                // arrowhead.
                p = Convert(new PointF(pMath.X, (float)Math.Floor(pMath.Y - 0.00000001)), WorldItems.PlotSettingItem.PointConvertStyle.MATH_TO_SCREEN);
                to1 = new PointF((float)(p.X - 2 * Math.Cos(WorldItems.PlotSettingItem.Flexure.YAngle * Math.PI / 180)), (float)(p.Y + 2 * Math.Sin(WorldItems.PlotSettingItem.Flexure.YAngle * Math.PI / 180)));
                textP1 = new PointF((float)(p.X - 3 * Math.Sin(WorldItems.PlotSettingItem.Flexure.YAngle * Math.PI / 180) + 4 * Math.Cos(WorldItems.PlotSettingItem.Flexure.XAngle * Math.PI / 180)), (float)(p.Y - 3 * Math.Cos(WorldItems.PlotSettingItem.Flexure.YAngle * Math.PI / 180) - 4 * Math.Sin(WorldItems.PlotSettingItem.Flexure.XAngle * Math.PI / 180)));
                scale = 0.5f;
                num = (int)(Math.Floor(pMath.Y - 0.00000001));
                while (IsInPanel(p))
                {
                    if (WorldItems.PlotSettingItem.PlotDrawing.IsDrawingSlash)
                    {
                        grph.DrawLine(PlotPen, p, to1);
                        if (WorldItems.PlotSettingItem.PlotDrawing.IsDrawingLabel && WorldItems.PlotSettingItem.PlotDrawing.SizeY > 7)
                        {
                            grph.DrawString(num.ToString(), new Font("Arial", 6), new SolidBrush(PlotPen.Color), textP1);
                        }
                    }
                    --num;     
                    p.X += dv[0]; p.Y += dv[1];
                    to1.X += dv[0]; to1.Y += dv[1];
                    textP1.X += dv[0]; textP1.Y += dv[1];
                }
                p.X -= dv[0]; p.Y -= dv[1];
                while (scale * WorldItems.PlotSettingItem.PlotDrawing.SizeX > 1)
                {
                    p.X += dv[0] * scale; p.Y += dv[1] * scale;
                    if (!IsInPanel(p))
                    {
                        p.X -= dv[0] * scale;
                        p.Y -= dv[1] * scale;
                    }
                    scale /= 2;
                }
                grph.DrawLine(PlotPen, O_point, p);
            }
        }

        
        /// <summary>
        /// 获取绘图区域的最大边界
        /// </summary>
        public float[] GetEdge(bool isX)
        {
            // Returns [min, max] of math x or y over the four panel corners; with skewed axes the
            // visible area is a parallelogram in math space, so this is its bounding range.
            PointF[] vertex = new PointF[] { 
            new PointF(0, 0),
            new PointF(0, size.Height),
            new PointF(size.Width, 0),
            new PointF(size.Width, size.Height) };
            float[] value = new float[2];
            for (int i = 0; i < 4; i++)
            {
                // Example: angles 0, center (0, 0), 400x300 panel, scale 20: corner (0, 0) becomes
                // (-10, 7.5), so x spans [-10, 10] and y spans [-7.5, 7.5].
                vertex[i] = Convert(vertex[i], WorldItems.PlotSettingItem.PointConvertStyle.SCREEN_TO_MATH);
                if (i == 0)
                {
                    if (isX)
                    {
                        value[0] = value[1] = vertex[i].X;
                    }
                    else
                    {
                        value[0] = value[1] = vertex[i].Y;
                    }
                }
                else
                {
                    if (isX)
                    {
                        if (vertex[i].X > value[1]) { value[1] = vertex[i].X; }
                        if (vertex[i].X < value[0]) { value[0] = vertex[i].X; }
                    }
                    else
                    {
                        if (vertex[i].Y > value[1]) { value[1] = vertex[i].Y; }
                        if (vertex[i].Y < value[0]) { value[0] = vertex[i].Y; }
                    }
                }
            }
            // When the axes are parallel Convert yields (0, 0) for every corner, so both bounds
            // are 0.
            return value;
        }


        /// <summary>
        /// 绘制函数
        /// </summary>
        /// <param name="FunStr">传入一个函数表达式。
        /// 要求自变量是以x表示。非x字符均可看作为自变量，慎用非x字母作为自变量。
        /// 三角函数为sin、cos、tan、cot。
        /// EEx.xx(EEx.xx为一个E指数表达，E是科学计数法的私有表示)</param>
        /// <param name="From">自变量可取下限</param>
        /// <param name="To">自变量可取上限</param>
        public void DrawFunction(string FunStr, float From, float To)
        {
            // Any exception thrown inside ends the call silently, and segments already drawn stay
            // on the surface.
            try
            {
                LinePen.Dispose();
                LinePen = new Pen(WorldItems.ColorSettingItems.FrontLine, (float)WorldItems.DrawingSettingItems.DrawingValue.LineSize);
                float tmp;
                // From and To may come in either order; after swapping, a range entirely left or
                // right of the visible x range draws nothing.
                if (From > To)
                {
                    tmp = From;
                    From = To;
                    To = tmp;
                }
                float[] x_edge=GetEdge(true);
                if (From > x_edge[1])
                {
                    return;
                }
                if (To < x_edge[0]) {
                    return;
                }
                // One sample per horizontal pixel when unskewed: SizeX 20 gives a step of 0.05
                // math units.
                float step = 1.0f / (float) WorldItems.PlotSettingItem.PlotDrawing.SizeX;
                x_edge[0] = Math.Max(x_edge[0], From);
                x_edge[1] = Math.Min(x_edge[1], To);
                // Sampling starts at the larger of the visible left edge and From, and the formula
                // is evaluated with the value stored here.
                WorldItems.DataCenter.mainVariable.Value = x_edge[0];
                formula Fun = new formula(FunStr);
                PointF p = new PointF((float)WorldItems.DataCenter.mainVariable.Value, (float)Fun.calculate());
                PointF tp = Convert(p, WorldItems.PlotSettingItem.PointConvertStyle.MATH_TO_SCREEN);
                // Slopes start as null; the first loop pass copies nowK into preK so no sign
                // change is seen on the first segment.
                double? preK = null, nowK = null;
                double preValue;

                int uncontectNumber = 0;
                // The bound is checked before stepping, so the last sample can land up to one step
                // past x_edge[1] and the curve reaches the right edge.
                while (WorldItems.DataCenter.mainVariable.Value <= x_edge[1])
                {
                    PointF tmpP = p;
                    PointF tmpTP = tp;
                    preK = nowK;
                    preValue = WorldItems.DataCenter.mainVariable.Value;

                    WorldItems.DataCenter.mainVariable.Value += step;

                    p.X = (float)WorldItems.DataCenter.mainVariable.Value;
                    p.Y = (float)Fun.calculate();

                    // Slope of the segment just sampled; it is NaN when either sample is NaN, and
                    // infinite values flow into the sign test.
                    nowK = (double)(p.Y - tmpP.Y) / (double)(p.X - tmpP.X);
                    if (!preK.HasValue)
                    {
                        preK = nowK;
                    }

                    // When the variable is so large that adding step moves it by half a step or
                    // less, the loop could never reach the edge, so drawing stops with an error
                    // message.
                    if (Math.Abs(WorldItems.DataCenter.mainVariable.Value - preValue) <= step / 2)
                    {
                        MessageBox.Show("运算数超过可以正确执行绘图程序的范围！\n绘图过程被终止，程序不会退出。" , "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    tp = Convert(p, WorldItems.PlotSettingItem.PointConvertStyle.MATH_TO_SCREEN);

                    // Point-only mode draws a short horizontal dash, one pen width long, centered
                    // on each sample, with no joining segments.
                    if (WorldItems.DrawingSettingItems.DrawingChecked.IsDrawPointOnly)
                    {
                        grph.DrawLine(LinePen, tp.X - LinePen.Width / 2, tp.Y, tp.X + LinePen.Width / 2, tp.Y);
                        continue;
                    }
                    // Results of ±1 fall through without drawing. The segment is left as a gap,
                    // but tp still advances, so the next segment starts after the gap.
                    // A NaN slope means a sample is undefined, so that segment is left as a gap.
                    uncontectNumber = 0;
                    // Math.Sign throws ArithmeticException for NaN, so NaN slopes are ruled out
                    // before the sign comparison.
                    if (double.IsNaN(nowK.Value))
                        uncontectNumber = 1;
                    else if (!double.IsNaN(preK.Value) && Math.Sign(preK.Value) != Math.Sign(nowK.Value))
                    {
                        // Only a change of slope sign triggers the midpoint probe; a smooth
                        // extremum, such as x*x at 0, returns 0 there and is drawn normally.
                        uncontectNumber = IsUncontectPoint(Fun, tmpP, p, preK.Value);
                    }
                    if (uncontectNumber == 0)
                    {
                        // Joins the previous screen point to the new one.
                        grph.DrawLine(LinePen, tmpTP, tp);
                    }
                    else if (uncontectNumber == 2)
                    {
                        //间断点靠上方有一条渐近线
                        float[] y_edge = GetEdge(false);
                        // Draws from the previous point to the lowest visible y at the new x, then
                        // resumes from the highest visible y so the next segment starts there.
                        PointF bound_p = new PointF(p.X, y_edge[0]);
                        tp = Convert(bound_p, WorldItems.PlotSettingItem.PointConvertStyle.MATH_TO_SCREEN);
                        grph.DrawLine(LinePen, tmpTP, tp);
                        bound_p.Y = y_edge[1];
                        tp = Convert(bound_p, WorldItems.PlotSettingItem.PointConvertStyle.MATH_TO_SCREEN);
                    }
                    else if (uncontectNumber == -2)
                    {
                        //间断点靠下方有一条渐近线
                        float[] y_edge = GetEdge(false);
                        // Mirror of the case above: draws to the highest visible y, then resumes
                        // from the lowest.
                        PointF bound_p = new PointF(p.X, y_edge[1]);
                        tp = Convert(bound_p, WorldItems.PlotSettingItem.PointConvertStyle.MATH_TO_SCREEN);
                        grph.DrawLine(LinePen, tmpTP, tp);
                        bound_p.Y = y_edge[0];
                        tp = Convert(bound_p, WorldItems.PlotSettingItem.PointConvertStyle.MATH_TO_SCREEN);
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 绘制函数
        /// </summary>
        /// <param name="FunStr">传入一个函数表达式。
        /// 要求自变量是以x表示。非x字符均可看作为自变量，慎用非x字母作为自变量。
        /// 三角函数为sin、cos、tan、cot。
        /// EEx.xx(EEx.xx为一个E指数表达，E是科学计数法的私有表示)</param>
        /// <param name="From">自变量可取下限</param>
        /// <param name="To">自变量可取上限</param>
        public void DrawFunction(string FunStr, double From, double To)
        {
            // Narrows both bounds to float and uses the float overload.
            DrawFunction(FunStr, (float)From, (float)To);
        }

        /// <summary>
        /// 绘制函数
        /// </summary>
        /// <param name="funStr">传入一个函数表达式。
        /// 要求自变量是以x表示。非x字符均可看作为自变量，慎用非x字母作为自变量。
        /// 三角函数为sin、cos、tan、cot。
        /// EEx.xx(EEx.xx为一个E指数表达，E是科学计数法的私有表示)</param>
        public void DrawFunction(string FunStr)
        {
            // The full float range is clipped to the visible x range by GetEdge, so the curve
            // spans the panel width.
            DrawFunction(FunStr, float.MinValue, float.MaxValue);
        }

        /// <summary>
        /// 绘制轨迹方程
        /// </summary>
        /// <param name="FmlStr">传入一个函数表达式,自变量以x代替。
        /// 样式是由两个函数表达式构成。
        /// 例如x=cos(x);y=sin(x)。
        /// 表达式以";"分隔,前部分为x关于变量x的函数类型表达式，后部分为y关于变量x的函数类型表达式。</param>
        /// <param name="From">运动开始时间</param>
        /// <param name="To">运动结束时间</param>
        public void DrawFormula(string FmlStr, float From, float To, float step)
        {
            // Exceptions end the call silently, keeping segments already drawn.
            try
            {
                LinePen.Dispose();
                LinePen = new Pen(WorldItems.ColorSettingItems.FrontLine, (float)WorldItems.DrawingSettingItems.DrawingValue.LineSize);
                float tmp;
                if (From > To)
                {
                    tmp = From;
                    From = To;
                    To = tmp;
                }
                // The walk always runs up from From to To, so a negative step counts by its size.
                step = Math.Abs(step);
                // The first part gives x and the second gives y; a string without ';' makes
                // FunArr[1] throw, which the catch absorbs, so nothing is drawn.
                string[] FunArr = FmlStr.Split(";".ToCharArray());
                if (FunArr.GetLength(0) < 1) { return; }
                formula FunX = new formula(FunArr[0]);
                formula FunY = new formula(FunArr[1]);
                // Both the running variable and preValue start at From, and the first point is
                // evaluated there.
                double preValue = WorldItems.DataCenter.mainVariable.Value = From;
                PointF prep = new PointF();
                PointF p = Convert(new PointF((float)FunX.calculate(), (float)FunY.calculate()), WorldItems.PlotSettingItem.PointConvertStyle.MATH_TO_SCREEN);
                if (WorldItems.DrawingSettingItems.DrawingChecked.IsDrawPointOnly)
                {
                    grph.DrawLine(LinePen, p.X - LinePen.Width / 2, p.Y, p.X + LinePen.Width / 2, p.Y);
                }
                while (WorldItems.DataCenter.mainVariable.Value < To)
                {
                    prep = p;
                    preValue = WorldItems.DataCenter.mainVariable.Value;
                    WorldItems.DataCenter.mainVariable.Value += step;
                    // A step of zero trips this check on the first pass, since the difference 0 is
                    // at most 0, so the error shows instead of looping forever.
                    if (Math.Abs(preValue - WorldItems.DataCenter.mainVariable.Value) <= step / 2)
                    {
                        MessageBox.Show("运算数超过可以正确执行绘图程序的范围！\n绘图过程被终止，程序不会退出。", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    // The last sample is clamped to To: From 0, To 1, step 0.3 samples 0, 0.3,
                    // 0.6, 0.9 and 1, and the loop then ends.
                    if (WorldItems.DataCenter.mainVariable.Value > To)
                    {
                        WorldItems.DataCenter.mainVariable.Value = To;
                    }
                    p.X = (float)FunX.calculate();
                    p.Y = (float)FunY.calculate();
                    p = Convert(p, WorldItems.PlotSettingItem.PointConvertStyle.MATH_TO_SCREEN);
                    if (WorldItems.DrawingSettingItems.DrawingChecked.IsDrawPointOnly)
                    {
                        grph.DrawLine(LinePen, p.X - LinePen.Width / 2, p.Y, p.X + LinePen.Width / 2, p.Y);
                        continue;
                    }
                    // Consecutive samples are always joined; unlike DrawFunction there is no gap
                    // detection.
                    grph.DrawLine(LinePen, prep, p);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 绘制轨迹方程
        /// </summary>
        /// <param name="FmlStr">传入一个函数表达式,自变量以x代替。
        /// 样式是由两个函数表达式构成。
        /// 例如x=cos(x);y=sin(x)。
        /// 表达式以";"分隔,前部分为x关于变量x的函数类型表达式，后部分为y关于变量x的函数类型表达式。</param>
        /// <param name="From">运动开始时间</param>
        /// <param name="To">运动结束时间</param>
        public void DrawFormula(string FmlStr, float From, float To)
        {
            // Uses a fixed default step over the caller's range.
            DrawFormula(FmlStr, From, To, 0.0698131688f);
        }

        /// <summary>
        /// 绘制轨迹方程
        /// </summary>
        /// <param name="FmlStr">传入一个函数表达式,自变量以x代替。
        /// 样式是由两个函数表达式构成。
        /// 例如x=cos(x);y=sin(x)。
        /// 表达式以";"分隔,前部分为x关于变量x的函数类型表达式，后部分为y关于变量x的函数类型表达式。</param>
        /// <param name="step">步进值</param>
        public void DrawFormula(string FmlStr, float step)
        {
            // Uses the parameter range 0 to 2π with the caller's step.
            DrawFormula(FmlStr, 0, (float)(Math.PI * 2), step);
        }
        /// <summary>
        /// 绘制轨迹方程
        /// </summary>
        /// <param name="FmlStr">传入一个函数表达式,自变量以x代替。
        /// 样式是由两个函数表达式构成。
        /// 例如x=cos(x);y=sin(x)。
        /// 表达式以";"分隔,前部分为x关于变量x的函数类型表达式，后部分为y关于变量x的函数类型表达式。</param>
        public void DrawFormula(string FmlStr)
        {
            // Uses the range 0 to 2π with the same default step as the three-argument overload.
            DrawFormula(FmlStr, 0, (float)(Math.PI * 2), 0.0698131688f);
        }

        /// <summary>
        /// 清空画板
        /// </summary>
        public void ClearPanel()
        {
            // Fills the whole surface with the background color, so axes and curves must be drawn
            // again afterward.
            grph.Clear(WorldItems.ColorSettingItems.BackGroud);
        }

        /// <summary>
        /// 绘制文本
        /// </summary>
        /// <param name="text">待绘制文本</param>
        /// <param name="position">绘制起始位置</param>
        /// <param name="isMathPlot">是否为数学坐标</param>
        public void DrawText(string text, PointF position, bool isMathPlot)
        {
            // The position is the text's upper-left corner; in math mode only this anchor is
            // converted, and the text itself is not skewed.
            if (isMathPlot)
            {
                position = Convert(position, WorldItems.PlotSettingItem.PointConvertStyle.MATH_TO_SCREEN);
            }
            grph.DrawString(text, 
                WorldItems.DrawingSettingItems.DrawingValue.TextFont.GenerateFont(), 
                WorldItems.DrawingSettingItems.DrawingValue.TextFont.GenerateBrush(), 
                position);
        }

        /// <summary>
        /// 导入图片
        /// </summary>
        /// <param name="Path">图片所在路径</param>
        /// <param name="positionX">自动定位x坐标</param>
        /// <param name="positionY">自动定位y坐标</param>
        /// <param name="sizeX">定义长度</param>
        /// <param name="sizeY">定义宽度</param>
        /// <param name="isMathPlot">是否使用数学系坐标表示</param>
        public void DrawImage(string Path, double positionX, double positionY, double sizeX, double sizeY, bool isMathPlot)
        {
            // In math mode the image's upper-left corner is the converted point and its size is
            // scaled by SizeX and SizeY: sizeX 2 at scale 20 gives 40 pixels; the skew is not
            // applied to the image.
            if (isMathPlot)
            {
                PointF pos = Convert(new PointF((float)positionX, (float)positionY), WorldItems.PlotSettingItem.PointConvertStyle.MATH_TO_SCREEN);
                // The image is loaded from disk on each call and disposed right after drawing.
                using (Image img = Image.FromFile(Path))
                    grph.DrawImage(img, pos.X, pos.Y, (float)sizeX * (float)WorldItems.PlotSettingItem.PlotDrawing.SizeX, (float)sizeY * (float)WorldItems.PlotSettingItem.PlotDrawing.SizeY);
            }
            else
            {
                // Screen mode uses the given position and size as raw pixels.
                using (Image img = Image.FromFile(Path))
                    grph.DrawImage(img, (float)positionX, (float)positionY, (float)sizeX, (float)sizeY);
            }
        }

        /// <summary>
        /// 画线
        /// </summary>
        /// <param name="start">起始点</param>
        /// <param name="end">结束点</param>
        /// <param name="isMathPolt">是否使用数学坐标</param>
        public void DrawLine(PointF start, PointF end, bool isMathPolt)
        {
            // Both ends are converted separately, so a math-space line follows the skewed axes; a
            // new pen is built from the current settings on each call.
            if (isMathPolt)
            {
                start = Convert(start, WorldItems.PlotSettingItem.PointConvertStyle.MATH_TO_SCREEN);
                end = Convert(end, WorldItems.PlotSettingItem.PointConvertStyle.MATH_TO_SCREEN);
            }
            grph.DrawLine(new Pen(WorldItems.ColorSettingItems.FrontLine, (float)WorldItems.DrawingSettingItems.DrawingValue.LineSize), start, end);
        }

        /// <summary>
        /// 画点
        /// </summary>
        /// <param name="pt">需要展示的点</param>
        /// <param name="isMathPolt">是否使用数学坐标</param>
        public void DrawPoint(PointF pt, bool isMathPolt)
        {
            if (isMathPolt)
            {
                pt = Convert(pt, WorldItems.PlotSettingItem.PointConvertStyle.MATH_TO_SCREEN);
            }
            int _lineSize = WorldItems.DrawingSettingItems.DrawingValue.LineSize;
            // Integer division sets the dash length: line size 3 gives 3/2 = 1, so the dash runs
            // from X-1 to X+2.
            grph.DrawLine(new Pen(WorldItems.ColorSettingItems.FrontLine, _lineSize), pt.X - _lineSize / 2, pt.Y, pt.X + _lineSize / 2+1, pt.Y);
        }

        /// <summary>
        /// 画椭圆
        /// </summary>
        /// <param name="leftup">椭圆外切矩形的左上角点</param>
        /// <param name="rightDown">椭圆外切矩形的右下角点</param>
        /// <param name="isMathPolt">是否使用数学坐标</param>
        public void DrawEllipse(PointF leftup, PointF rightDown, bool isMathPolt)
        {
            if (isMathPolt)//按照数学系处理
            {
                // The ellipse is traced as a parametric curve so it follows the skewed axes;
                // System.Convert is fully qualified because this class's own Convert method would
                // otherwise be found first.
                float xlong = (rightDown.X - leftup.X) / 2;
                float yhigh = (rightDown.Y - leftup.Y) / 2;
                float xcenter = (rightDown.X + leftup.X) / 2;
                float ycenter = (rightDown.Y + leftup.Y) / 2;
                //用函数系画椭圆
                string funStr = System.Convert.ToString(xlong) + "*cos(x)+" + System.Convert.ToString(xcenter) + ";"
                    +System.Convert.ToString(yhigh) + "*sin(x)+" + System.Convert.ToString(ycenter);
                // Example: corners (0, 2) and (4, 0) give "2*cos(x)+2;-1*sin(x)+1", traced from 0
                // to 2π; a negative half-height only reverses the direction of travel.
                DrawFormula(funStr);
            }
            else
            {
                LinePen.Dispose();
                LinePen = new Pen(WorldItems.ColorSettingItems.FrontLine, (float)WorldItems.DrawingSettingItems.DrawingValue.LineSize);
                // Any two opposite corners work: leftup (50, 40) and rightDown (10, 80) give start
                // (10, 40) and a 40x40 bounding box.
                float xlong = rightDown.X - leftup.X;
                float yhigh = rightDown.Y - leftup.Y;
                PointF start=new PointF( xlong>0?leftup.X:rightDown.X,yhigh>0?leftup.Y:rightDown.Y);
                grph.DrawEllipse(LinePen, start.X, start.Y, Math.Abs(xlong), Math.Abs(yhigh));
            }
        }

        /// <summary>
        /// 画矩形框
        /// </summary>
        /// <param name="leftup">矩形框的左上角点</param>
        /// <param name="rightDown">矩形框的右下角点</param>
        /// <param name="isMathPolt">是否使用数学坐标</param>
        public void DrawBox(PointF leftup, PointF rightDown, bool isMathPolt)
        {
            LinePen.Dispose();
            LinePen = new Pen(WorldItems.ColorSettingItems.FrontLine, (float)WorldItems.DrawingSettingItems.DrawingValue.LineSize);
            // Each corner is converted separately, so under skew the box becomes a parallelogram,
            // which DrawRectangle could not draw.
            if (isMathPolt)//按照数学系处理
            {
                PointF[] border = new PointF[4];
                border[0] = Convert(leftup, WorldItems.PlotSettingItem.PointConvertStyle.MATH_TO_SCREEN);
                border[1] = Convert(new PointF(rightDown.X, leftup.Y), WorldItems.PlotSettingItem.PointConvertStyle.MATH_TO_SCREEN);
                border[2] = Convert(rightDown, WorldItems.PlotSettingItem.PointConvertStyle.MATH_TO_SCREEN);
                border[3] = Convert(new PointF(leftup.X, rightDown.Y), WorldItems.PlotSettingItem.PointConvertStyle.MATH_TO_SCREEN);
                grph.DrawPolygon(LinePen,border);
            }
            else
            {
                // Normalizes opposite corners the same way as the screen branch of DrawEllipse.
                float xlong = rightDown.X - leftup.X;
                float yhigh = rightDown.Y - leftup.Y;
                PointF start = new PointF(xlong > 0 ? leftup.X : rightDown.X, yhigh > 0 ? leftup.Y : rightDown.Y);
                grph.DrawRectangle(LinePen, start.X, start.Y, Math.Abs(xlong), Math.Abs(yhigh));
            }
        }

        /// <summary>
        /// Probes the function at the midpoint of a segment whose slope changed sign. Returns 0
        /// when the midpoint stays within deltx of the segment's y range, so the curve is treated
        /// as continuous there. Otherwise the magnitude is 2 when the midpoint slope is steeper
        /// than the previous slope, and 1 when it is not. The sign follows the direction of the
        /// segment's slope.
        /// </summary>
        private int IsUncontectPoint(formula Fun, PointF PrePoint, PointF NowPoint, double preDet)
        {
            // The caller's sampling loop runs on mainVariable, so its value is saved here and
            // restored before returning.
            double tmpV = WorldItems.DataCenter.mainVariable.Value;
            // Probes the function halfway between the two samples.
            WorldItems.DataCenter.mainVariable.Value = (PrePoint.X + NowPoint.X) / 2;
            double tmpNumY = Fun.calculate();

            // This local preK is the slope of the current segment, the caller's nowK, while preDet
            // is the caller's previous slope.
            double preK = (double)(NowPoint.Y - PrePoint.Y) / (double)(NowPoint.X - PrePoint.X);
            // The x spacing doubles as the vertical tolerance: with a step of 0.05 the midpoint
            // may lie up to 0.05 beyond the segment's end values.
            double deltx = Math.Abs(NowPoint.X - PrePoint.X);
            int result;
            // A rising segment expects the midpoint between PrePoint.Y - deltx and NowPoint.Y +
            // deltx; a falling one uses the mirrored band. Example: x*x sampled at 0 and 0.05 has
            // midpoint 0.000625, which is inside [-0.05, 0.0525], so the result is 0.
            if (preK > 0)
            {
                if (tmpNumY >= PrePoint.Y - deltx && tmpNumY <= NowPoint.Y + deltx)
                {
                    result = 0;
                }
                else
                {
                    // mainVariable still holds the midpoint x here. Example: PrePoint (0, 10),
                    // NowPoint (0.1, 12), midpoint y 50, preDet -5 gives t = 40/0.05 = 800,
                    // steeper than 5, so the result is 2.
                    double t = (tmpNumY - PrePoint.Y) / (WorldItems.DataCenter.mainVariable.Value - PrePoint.X);
                    if (Math.Abs(t) > Math.Abs(preDet))
                    {
                        result = 2;
                    }
                    else
                    {
                        result = 1;
                    }
                }
            }
            else if (preK < 0)
            {
                if (tmpNumY <= PrePoint.Y + deltx && tmpNumY >= NowPoint.Y - deltx)
                {
                    result = 0;
                }
                else
                {
                    double t = (tmpNumY - PrePoint.Y) / (WorldItems.DataCenter.mainVariable.Value - PrePoint.X);
                    if (Math.Abs(t) > Math.Abs(preDet))
                    {
                        result = -2;
                    }
                    else
                    {
                        result = -1;
                    }
                }
            }
            else if (tmpNumY <= PrePoint.Y + deltx && tmpNumY >= PrePoint.Y - deltx)
            {
                result = 0;
            }
            else
            {
                // A flat segment whose midpoint leaves the band gives only +1 or -1, by which side
                // it left on, and never 2.
                result = Math.Sign(tmpNumY - PrePoint.Y);
            }
            // Every branch reaches this restore, so the caller's next step starts from its own
            // value.
            WorldItems.DataCenter.mainVariable.Value = tmpV;
            return result;
        }
    }
}
