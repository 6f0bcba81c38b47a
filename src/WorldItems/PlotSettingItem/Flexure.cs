namespace 图像快快V.WorldItems.PlotSettingItem
{
    /// <summary>
    /// Turning of the axes, in degrees.
    /// </summary>
    internal static class Flexure//坐标轴旋转
    {
        public static double XAngle = 0;
        public static double YAngle = 0;
    }
}
