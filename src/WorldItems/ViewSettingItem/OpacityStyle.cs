namespace 图像快快V.WorldItems.ViewSettingItem
{
    /// <summary>
    /// Chooses when window opacity is applied.
    /// </summary>
    internal enum OpacityStyle//不透明度设定枚举
    {
        WHOLE = 1,//整体
        ACTIVE_OPACITY = 2,//活跃窗口方案
        DEACTIVE_OPACITY = 3,//失去焦点窗口方案
        NEVER = 4//不响应
    }
}
