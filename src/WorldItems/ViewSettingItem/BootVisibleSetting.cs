namespace 图像快快V.WorldItems.ViewSettingItem
{
    /// <summary>
    /// Which tool windows are shown at start.
    /// </summary>
    internal static class BootVisibleSetting//启动时显示的窗口
    {
        public static bool ScriptForm = true;
        public static bool SettingForm = true;
        public static bool DesignForm = true;
    }
}
