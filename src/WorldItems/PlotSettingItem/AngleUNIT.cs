/*
 * Defines the angle unit choices, where NONE sits at -1 below degrees and radians.
 */
namespace 图像快快V.WorldItems.PlotSettingItem
{
    internal enum AngleUNIT//角度单位枚举
    {
        NONE = -1,
        DEG = 0,
        RAD = 1
    }
}
