/*
 * Drives DesignForm directly. Picked points go in through CurrentPoint and FillShapeSelectedPoint,
 * inserted text comes back through the Apply event, and ConvertToMath is checked against
 * ImageDrawing2D's math-to-screen conversion with a turned x axis.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using 图像快快V;
using 图像快快V.WorldItems.PlotSettingItem;
using Xunit;

namespace FunctionPlotter.Tests
{
    /// <summary>
    /// The design window: picked points turned into script lines, and mouse pixels into math
    /// points.
    /// </summary>
    public class DesignFormTests
    {
        [Fact]
        public void ShapeTabInsertsLineThroughPickedCorners()
        {
            DesignForm form = new DesignForm();
            try
            {
                form.Show();
                form.tabControl1.SelectedTab = form.tbpShape;
                string message = null;
                form.Apply += (sender, e) => { if (form.EventNum == 10) message = form.EventMessage; };
                // 第三个点重新从第一角点开始
                foreach (PointF p in new[] { new PointF(9, 9), new PointF(3.5f, -4), new PointF(1.004f, 2) })
                {
                    form.CurrentPoint = p;
                    form.FillShapeSelectedPoint();
                }
                ((ComboBox)form.Controls.Find("cmbShape", true)[0]).SelectedIndex = 0;
                ((Button)form.Controls.Find("btnInsertShape", true)[0]).PerformClick();
                // The first corner comes from the third pick and the second from the second pick,
                // and 1.004 is written as 1.
                Assert.Equal("line(1, 2, 3.5, -4)", message);
                // EventNum is expected to be back at 0 once the Apply handlers have run.
                Assert.Equal(0, form.EventNum);
            }
            finally
            {
                form.Dispose();
            }
        }

        [Fact]
        public void ConvertToMathUndoesDrawingWithTurnedAxes()
        {
            // Saved and restored because Flexure is static and shared with other tests.
            double oldAngle = Flexure.XAngle;
            Flexure.XAngle = 30;
            try
            {
                Size size = new Size(400, 300);
                PointF pixel;
                using (Bitmap bmp = new Bitmap(1, 1))
                using (Graphics grph = Graphics.FromImage(bmp))
                {
                    // The 1x1 bitmap only supplies a Graphics. The conversion uses the 400x300
                    // size passed in, so pixel is where (1.5, -2) would be drawn on that picture.
                    pixel = new ImageDrawing2D(grph, size, SmoothingMode.None).Convert(new PointF(1.5f, -2), PointConvertStyle.MATH_TO_SCREEN);
                }
                using (DesignForm form = new DesignForm())
                {
                    // Given the same size, ConvertToMath must give back the math point to three
                    // decimal places.
                    PointF math = form.ConvertToMath(pixel, size);
                    Assert.Equal(1.5, math.X, 3);
                    Assert.Equal(-2, math.Y, 3);
                }
            }
            finally
            {
                Flexure.XAngle = oldAngle;
            }
        }
    }
}
