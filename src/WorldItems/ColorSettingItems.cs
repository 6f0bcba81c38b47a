using System.Drawing;

namespace 图像快快V.WorldItems
{
    /// <summary>
    /// Colours of the picture.
    /// </summary>
    internal static class ColorSettingItems//颜色设置
    {
        /// <summary>
        /// Curves and shapes.
        /// </summary>
        public static Color FrontLine = Color.Blue;
        public static Color BackGroud = Color.White;
        /// <summary>
        /// The axes.
        /// </summary>
        public static Color Plot = Color.Black;
    }
}
