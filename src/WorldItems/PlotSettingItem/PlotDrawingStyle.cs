/*
 * Lists four drawing style choices, valued 0 to 3 in declaration order.
 */
namespace 图像快快V.WorldItems.PlotSettingItem
{
    internal enum PlotDrawingStyle//绘图风格方案枚举
    {
        ALL,
        ONLY_X,
        ONLY_Y,
        NONE
    }
}
