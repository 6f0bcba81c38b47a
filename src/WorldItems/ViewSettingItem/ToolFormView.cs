namespace 图像快快V.WorldItems.ViewSettingItem
{
    /// <summary>
    /// Opacity of the tool windows; the levels lie within 0..1.
    /// </summary>
    internal static class ToolFormView//工具窗口不透明度设置
    {
        public static double ScriptFormOpacity = 0.8;
        public static double SettingFormOpacity = 0.8;
        public static double DesignFormOpacity = 0.8;
        public static OpacityStyle ScriptFormOpacityStyle = OpacityStyle.WHOLE;
        public static OpacityStyle SettingFormOpacityStyle = OpacityStyle.WHOLE;
        public static OpacityStyle DesignFormOpacityStyle = OpacityStyle.WHOLE;
    }
}
