/*
 * Holds the axis-drawing settings as shared, mutable static fields. These are pixels per unit on
 * each axis, the style, the axis titles, the IsDrawingSlash, IsDrawingLabel and IsFollowOrigin
 * switches, and the label font. At 20 pixels per unit, a 200-pixel picture spans 10 units.
 */
using System.Drawing;

namespace 图像快快V.WorldItems.PlotSettingItem
{
    /// <summary>
    /// How the axes are drawn.
    /// </summary>
    internal static class PlotDrawing//坐标轴绘制设置
    {
        /// <summary>
        /// Pixels per unit.
        /// </summary>
        public static uint SizeX = 20;
        public static uint SizeY = 20;
        public static PlotDrawingStyle style = PlotDrawingStyle.ALL;
        public static string TitleX = "x";
        public static string TitleY = "y";
        public static bool IsDrawingSlash = true;
        public static bool IsDrawingLabel = true;
        public static bool IsFollowOrigin = true;
        public static yiqFont LabelFont = new yiqFont("Arial", 9, false, false, false, false, Color.Black);
    }
}
