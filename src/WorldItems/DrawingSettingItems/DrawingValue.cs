using System.Drawing;
using System.Drawing.Drawing2D;

namespace 图像快快V.WorldItems.DrawingSettingItems
{
    /// <summary>
    /// Size, view centre, quality, line and text of the picture.
    /// </summary>
    internal static class DrawingValue//绘图数值设置
    {
        /// <summary>
        /// mainForm sets it to the preview panel's size at start.
        /// </summary>
        public static Size ImageSize;
        public static SmoothingMode Quality = SmoothingMode.AntiAlias;
        /// <summary>
        /// The math point at the centre of the picture.
        /// </summary>
        public static double CenterX = 0;
        public static double CenterY = 0;
        public static int LineSize = 1;
        public static yiqFont TextFont = new yiqFont("Arial", 9, false, false, false, false, Color.Black);
    }
}
