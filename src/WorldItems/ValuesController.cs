/*
 * Maps string setting keys to fields of the static plot, drawing, color and font settings, so that
 * every setting can be written and read as text. ChangeSetting parses the text with formula
 * evaluation, StrToBool or StrToColor and stores the result. ReadStrValue walks the same keys and
 * formats each stored value back to text with BoolToStr, ColorToStr or a unit suffix, in forms
 * that ChangeSetting accepts again. Both methods compare keys case-sensitively and fall back to a
 * fixed string for an unknown key. SetItmChnToEng pairs Chinese display names with these keys, so
 * a caller can turn a displayed name into the key both methods expect.
 */
using System.Drawing;
using System.Collections.Generic;
using System.Drawing.Drawing2D;

using 图像快快V.WorldItems.PlotSettingItem;
using 图像快快V.WorldItems.DrawingSettingItems;

namespace 图像快快V.WorldItems
{
    /// <summary>
    /// 提供查询和设置参数的方法
    /// </summary>
    static class ValuesController
    {
        //修改一个设置项，约定返回为 OK 表示设置成功，否则表示失败原因
        /// <summary>
        /// 更改一个设置项
        /// </summary>
        /// <param name="Item">具体设置项</param>
        /// <param name="Value">值</param>
        /// <returns>如果成功则返回"OK"，否则返回错误原因</returns>
        public static string ChangeSetting(string Item, string Value)
        {
            // Exactly one branch runs for a known key; an unknown key skips every store and
            // returns the error text, so no setting is touched.
            if (Item == "fcolor") ColorSettingItems.FrontLine = StrToColor(Value);
            else if (Item == "bcolor") ColorSettingItems.BackGroud = StrToColor(Value);
            else if (Item == "pcolor") ColorSettingItems.Plot = StrToColor(Value);
            else if (Item == "plotdraw")
            {
                // The style names must match exactly, including case; any other text returns the
                // error at once and leaves the current style as it was.
                if (Value == "NONE") PlotSettingItem.PlotDrawing.style = PlotDrawingStyle.NONE;
                else if (Value == "ALL") PlotSettingItem.PlotDrawing.style = PlotDrawingStyle.ALL;
                else if (Value == "ONLY_X") PlotSettingItem.PlotDrawing.style = PlotDrawingStyle.ONLY_X;
                else if (Value == "ONLY_Y") PlotSettingItem.PlotDrawing.style = PlotDrawingStyle.ONLY_Y;
                else return "A wrong setting up value.";
            }
            else if (Item == "Xsize") PlotSettingItem.PlotDrawing.SizeX = (uint)new formula(Value).calculate();
            else if (Item == "Ysize") PlotSettingItem.PlotDrawing.SizeY = (uint)new formula(Value).calculate();
            else if (Item == "Xlabel") PlotSettingItem.PlotDrawing.TitleX = Value;
            else if (Item == "Ylabel") PlotSettingItem.PlotDrawing.TitleY = Value;
            else if (Item == "isDrawscale") PlotSettingItem.PlotDrawing.IsDrawingSlash = StrToBool(Value);
            else if (Item == "isDrawnum") PlotSettingItem.PlotDrawing.IsDrawingLabel = StrToBool(Value);
            else if (Item == "isFollowOrg") PlotSettingItem.PlotDrawing.IsFollowOrigin = StrToBool(Value);
            else if (Item == "Xrotate" || Item == "Yrotate")
            {
                // The final character is always taken as the unit and cut off, so a value must end
                // in a unit letter: "r" means radians, and any other letter, such as the "d" that
                // ReadStrValue writes, means degrees. An empty Value makes Substring throw.
                string u = Value.Substring(Value.Length - 1);
                double k;
                // Radians are converted to degrees, e.g. "3.14159265r" gives 3.14159265 × 180 / π
                // ≈ 180.
                if (u == "r") k = new formula(Value.Substring(0, Value.Length - 1)).calculate() * 180 / System.Math.PI;
                else k = new formula(Value.Substring(0, Value.Length - 1)).calculate();
                // Both angles are always stored in degrees, which is why ReadStrValue can append
                // "d" without converting.
                if (Item == "Xrotate") Flexure.XAngle = k;
                else Flexure.YAngle = k;
            }
            else if (Item == "lineSize") DrawingSettingItems.DrawingValue.LineSize = (int)new formula(Value).calculate();
            else if (Item == "Xcenter") DrawingSettingItems.DrawingValue.CenterX = new formula(Value).calculate();
            else if (Item == "Ycenter") DrawingSettingItems.DrawingValue.CenterY = new formula(Value).calculate();
            else if (Item == "Quality")
            {
                // Only "Low" and "High" are recognised; any other text, "Middle" included, selects
                // AntiAlias. This key therefore never returns an error.
                if (Value == "Low") DrawingSettingItems.DrawingValue.Quality = SmoothingMode.HighSpeed;
                else if (Value == "High") DrawingSettingItems.DrawingValue.Quality = SmoothingMode.HighQuality;
                else DrawingSettingItems.DrawingValue.Quality = SmoothingMode.AntiAlias;
            }
            else if (Item == "isPointOnly") DrawingSettingItems.DrawingChecked.IsDrawPointOnly = StrToBool(Value);
            else if (Item == "isCleanBefore") DrawingSettingItems.DrawingChecked.IsCleanBefore = StrToBool(Value);
            else if (Item == "TextFont_Name") DrawingSettingItems.DrawingValue.TextFont.Name = Value;
            else if (Item == "TextFont_Size") DrawingSettingItems.DrawingValue.TextFont.Size = (float)new formula(Value).calculate();
            else if (Item == "TextFont_Italic") DrawingSettingItems.DrawingValue.TextFont.Italic = StrToBool(Value);
            else if (Item == "TextFont_Bold") DrawingSettingItems.DrawingValue.TextFont.Strong = StrToBool(Value);
            else if (Item == "TextFont_Underline") DrawingSettingItems.DrawingValue.TextFont.Underline = StrToBool(Value);
            else if (Item == "TextFont_Strikeout") DrawingSettingItems.DrawingValue.TextFont.Strikeout = StrToBool(Value);
            else if (Item == "TextFont_Color") DrawingSettingItems.DrawingValue.TextFont.Colour = StrToColor(Value);
            else if (Item == "LabelFont_Name") PlotSettingItem.PlotDrawing.LabelFont.Name = Value;
            else if (Item == "LabelFont_Size") PlotSettingItem.PlotDrawing.LabelFont.Size = (float)new formula(Value).calculate();
            else if (Item == "LabelFont_Italic") PlotSettingItem.PlotDrawing.LabelFont.Italic = StrToBool(Value);
            else if (Item == "LabelFont_Bold") PlotSettingItem.PlotDrawing.LabelFont.Strong = StrToBool(Value);
            else if (Item == "LabelFont_Underline") PlotSettingItem.PlotDrawing.LabelFont.Underline = StrToBool(Value);
            else if (Item == "LabelFont_Strikeout") PlotSettingItem.PlotDrawing.LabelFont.Strikeout = StrToBool(Value);
            else if (Item == "LabelFont_Color") PlotSettingItem.PlotDrawing.LabelFont.Colour = StrToColor(Value);
            else return "no such setting item.";
            // Reached only when a branch matched and did not return its own error text.
            return "OK";
        }

        /// <summary>
        /// 通过所提供的属性读该属性的设置值
        /// </summary>
        /// <param name="Item">需要读的属性值</param>
        /// <returns>设置的值，如果出现错误则转为"NULL"</returns>
        public static string ReadStrValue(string Item)
        {
            // Each key here is one that ChangeSetting accepts, and each result is text that
            // ChangeSetting can parse back: colors as one integer, flags as "T" or "F", and angles
            // with a "d" unit.
            if (Item == "fcolor") return ColorToStr(ColorSettingItems.FrontLine);
            if (Item == "bcolor") return ColorToStr(ColorSettingItems.BackGroud);
            if (Item == "pcolor") return ColorToStr(ColorSettingItems.Plot);
            if (Item == "plotdraw")
            {
                if (PlotSettingItem.PlotDrawing.style == PlotDrawingStyle.NONE) return "NONE";
                if (PlotSettingItem.PlotDrawing.style == PlotDrawingStyle.ALL) return "ALL";
                if (PlotSettingItem.PlotDrawing.style == PlotDrawingStyle.ONLY_X) return "ONLY_X";
                if (PlotSettingItem.PlotDrawing.style == PlotDrawingStyle.ONLY_Y) return "ONLY_Y";
                // Reached only if the style holds an enum value outside the four that
                // ChangeSetting can set.
                return "NULL";
            }
            if (Item == "Xsize") return System.Convert.ToString(PlotSettingItem.PlotDrawing.SizeX);
            if (Item == "Ysize") return System.Convert.ToString(PlotSettingItem.PlotDrawing.SizeY);
            if (Item == "Xlabel") return PlotSettingItem.PlotDrawing.TitleX;
            if (Item == "Ylabel") return PlotSettingItem.PlotDrawing.TitleY;
            if (Item == "isDrawscale") return BoolToStr(PlotSettingItem.PlotDrawing.IsDrawingSlash);
            if (Item == "isDrawnum") return BoolToStr(PlotSettingItem.PlotDrawing.IsDrawingLabel);
            if (Item == "isFollowOrg") return BoolToStr(PlotSettingItem.PlotDrawing.IsFollowOrigin);
            // The "d" suffix is needed because ChangeSetting always drops the last character as
            // the unit; without it the final digit would be lost on the way back.
            if (Item == "Xrotate") return System.Convert.ToString(PlotSettingItem.Flexure.XAngle) + "d";
            if (Item == "Yrotate") return System.Convert.ToString(PlotSettingItem.Flexure.YAngle) + "d";
            if (Item == "lineSize") return System.Convert.ToString(DrawingSettingItems.DrawingValue.LineSize);
            if (Item == "Xcenter") return System.Convert.ToString(DrawingSettingItems.DrawingValue.CenterX);
            if (Item == "Ycenter") return System.Convert.ToString(DrawingSettingItems.DrawingValue.CenterY);
            if (Item == "Quality")
            {
                // Any smoothing mode other than HighSpeed and HighQuality is reported as "Middle",
                // matching the AntiAlias that ChangeSetting sets for an unrecognised quality name.
                if (DrawingSettingItems.DrawingValue.Quality == SmoothingMode.HighSpeed) return "Low";
                if (DrawingSettingItems.DrawingValue.Quality == SmoothingMode.HighQuality) return "High";
                return "Middle";
            }
            if (Item == "isPointOnly") return BoolToStr(DrawingSettingItems.DrawingChecked.IsDrawPointOnly);
            if (Item == "isCleanBefore") return BoolToStr(DrawingSettingItems.DrawingChecked.IsCleanBefore);
            if (Item == "TextFont_Name") return DrawingSettingItems.DrawingValue.TextFont.Name;
            if (Item == "TextFont_Size") return System.Convert.ToString(DrawingSettingItems.DrawingValue.TextFont.Size);
            if (Item == "TextFont_Italic") return BoolToStr(DrawingSettingItems.DrawingValue.TextFont.Italic);
            if (Item == "TextFont_Bold") return BoolToStr(DrawingSettingItems.DrawingValue.TextFont.Strong);
            if (Item == "TextFont_Underline") return BoolToStr(DrawingSettingItems.DrawingValue.TextFont.Underline);
            if (Item == "TextFont_Strikeout") return BoolToStr(DrawingSettingItems.DrawingValue.TextFont.Strikeout);
            if (Item == "TextFont_Color") return ColorToStr(DrawingSettingItems.DrawingValue.TextFont.Colour);
            if (Item == "LabelFont_Name") return PlotSettingItem.PlotDrawing.LabelFont.Name;
            if (Item == "LabelFont_Size") return System.Convert.ToString(PlotSettingItem.PlotDrawing.LabelFont.Size);
            if (Item == "LabelFont_Italic") return BoolToStr(PlotSettingItem.PlotDrawing.LabelFont.Italic);
            if (Item == "LabelFont_Bold") return BoolToStr(PlotSettingItem.PlotDrawing.LabelFont.Strong);
            if (Item == "LabelFont_Underline") return BoolToStr(PlotSettingItem.PlotDrawing.LabelFont.Underline);
            if (Item == "LabelFont_Strikeout") return BoolToStr(PlotSettingItem.PlotDrawing.LabelFont.Strikeout);
            if (Item == "LabelFont_Color") return ColorToStr(PlotSettingItem.PlotDrawing.LabelFont.Colour);
            // Unknown keys give "NULL" instead of throwing.
            return "NULL";
        }

        #region 类型转换
        /// <summary>
        /// Reads a flag from text. After trimming, the words T, Y, TRUE and YES (in any case) give
        /// true, and F, N, FALSE and NO give false. Anything else is evaluated as a formula and
        /// counts as true unless its magnitude is at most 1E-8: " yes " gives true, "0.5" gives
        /// true, and "1e-9" gives false.
        /// </summary>
        static bool StrToBool(string BoolStr)
        {
            BoolStr = BoolStr.Trim();
            if (BoolStr.ToUpper() == "T" || BoolStr.ToUpper() == "Y" || BoolStr.ToUpper() == "TRUE" || BoolStr.ToUpper() == "YES") return true;
            if (BoolStr.ToUpper() == "F" || BoolStr.ToUpper() == "N" || BoolStr.ToUpper() == "FALSE" || BoolStr.ToUpper() == "NO") return false;
            return !(System.Math.Abs(new formula(BoolStr).calculate()) <= 1E-8);
        }
        /// <summary>
        /// Decodes one integer as R + G·256 + B·65536. For example, 65280 gives R = 65280 % 256 =
        /// 0, G = 65280 / 256 % 256 = 255 and B = 65280 / 65536 % 256 = 0, which is opaque green.
        /// </summary>
        static Color StrToColor(string ColorStr)
        {
            // The formula result is truncated toward zero by the int cast. Values of 16777216 or
            // more wrap around through the % 256 steps. A negative result gives negative
            // components, which Color.FromArgb rejects with an ArgumentException.
            int i = (int)new formula(ColorStr).calculate();
            // The three-argument FromArgb always sets alpha to 255, so colors set through this
            // path are fully opaque.
            return Color.FromArgb(i % 256, i / 256 % 256, i / 65536 % 256);
        }
        static string BoolToStr(bool value)
        {
            // "T" and "F" are among the words that StrToBool reads, so a flag written here parses
            // back to the same value.
            return value == false ? "F" : "T";
        }
        /// <summary>
        /// Alpha is not encoded, so a translucent color read out here and set back through
        /// StrToColor becomes opaque.
        /// </summary>
        static string ColorToStr(Color value)
        {
            // R + G·256 + B·65536, the form that StrToColor reads.
            return System.Convert.ToString(value.R + value.G * 256 + value.B * 65536);
        }

        /// <summary>
        /// 设置项中文与英文对应关系表
        /// </summary>
        public static KeyValuePair<string, string>[] SetItmChnToEng =
        {
            #region 转换表

            new KeyValuePair<string, string>("前景色","fcolor"),
            new KeyValuePair<string, string>("背景色","bcolor"),
            new KeyValuePair<string, string>("坐标轴颜色","pcolor"),
            new KeyValuePair<string, string>("坐标轴绘制模式","plotdraw"),
            new KeyValuePair<string, string>("x 轴单位尺寸","Xsize"),
            new KeyValuePair<string, string>("y 轴单位尺寸","Ysize"),
            new KeyValuePair<string, string>("x 轴标记","Xlabel"),
            new KeyValuePair<string, string>("y 轴标记","Ylabel"),
            new KeyValuePair<string, string>("是否绘制坐标轴刻度","isDrawscale"),
            new KeyValuePair<string, string>("是否绘制标度","isDrawnum"),
            new KeyValuePair<string, string>("坐标轴跟随原点","isFollowOrg"),
            new KeyValuePair<string, string>("x 轴旋转","Xrotate"),
            new KeyValuePair<string, string>("y 轴旋转","Yrotate"),
            new KeyValuePair<string, string>("线条粗细尺寸","lineSize"),
            new KeyValuePair<string, string>("屏幕中心对应 x 坐标","Xcenter"),
            new KeyValuePair<string, string>("屏幕中心对应 y 坐标","Ycenter"),
            new KeyValuePair<string, string>("绘图质量","Quality"),
            new KeyValuePair<string, string>("只描点不连线","isPointOnly"),
            new KeyValuePair<string, string>("绘图前清除原图像","isCleanBefore"),
            new KeyValuePair<string, string>("文本字体—名称","TextFont_Name"),
            new KeyValuePair<string, string>("文本字体—字号","TextFont_Size"),
            new KeyValuePair<string, string>("文本字体—斜体","TextFont_Italic"),
            new KeyValuePair<string, string>("文本字体—粗体","TextFont_Bold"),
            new KeyValuePair<string, string>("文本字体—下划线","TextFont_Underline"),
            new KeyValuePair<string, string>("文本字体—删除线","TextFont_Strikeout"),
            new KeyValuePair<string, string>("文本字体—颜色","TextFont_Color"),
            new KeyValuePair<string, string>("标记字体—名称","LabelFont_Name"),
            new KeyValuePair<string, string>("标记字体—字号","LabelFont_Size"),
            new KeyValuePair<string, string>("标记字体—斜体","LabelFont_Italic"),
            new KeyValuePair<string, string>("标记字体—粗体","LabelFont_Bold"),
            new KeyValuePair<string, string>("标记字体—下划线","LabelFont_Underline"),
            new KeyValuePair<string, string>("标记字体—删除线","LabelFont_Strikeout"),
            new KeyValuePair<string, string>("标记字体—颜色","LabelFont_Color"),
            #endregion
        };
        #endregion
    }
}
