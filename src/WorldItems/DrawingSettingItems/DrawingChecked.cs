namespace 图像快快V.WorldItems.DrawingSettingItems
{
    /// <summary>
    /// Switches of a drawing run.
    /// </summary>
    internal static class DrawingChecked//绘图开关设置
    {
        public static bool IsCleanBefore = true;
        public static bool IsDrawPointOnly = false;
    }
}
