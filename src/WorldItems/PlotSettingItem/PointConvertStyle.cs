/*
 * Names both point conversion directions, fixed explicitly at values 0 and 1.
 */
namespace 图像快快V.WorldItems.PlotSettingItem
{
    internal enum PointConvertStyle//点击转化类型
    {
        MATH_TO_SCREEN = 0,//数学坐标点→屏幕像素点
        SCREEN_TO_MATH=1//屏幕像素点→数学坐标点
    }
}
