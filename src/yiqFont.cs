/*
 * Holds a font description as plain fields (name, size, four style flags and a colour) and turns
 * it into GDI+ drawing objects. Values come in through either constructor or are copied from an
 * existing Font by FromFont, and GenerateFont and GenerateBrush then build a new Font and
 * SolidBrush from the current fields.
 */
using System;
using System.Drawing;

namespace 图像快快V
{
    class yiqFont
    {
        public string Name;
        public float Size;
        public Boolean Italic;
        public Boolean Strong;
        public Boolean Underline;
        public Boolean Strikeout;
        public Color Colour;
        public yiqFont(string name, float size, Boolean italic,
            Boolean strong, Boolean underline, Boolean strikeout,
            Color colour)
        {
            Name = name;
            Size = size;
            Italic = italic;
            Strong = strong;
            Underline = underline;
            Strikeout = strikeout;
            Colour = colour;
        }
        public yiqFont(string name, float size, Boolean italic,
            Boolean strong, Boolean underline, Boolean strikeout,
            int colour)
        {
            Name = name;
            Size = size;
            Italic = italic;
            Strong = strong;
            Underline = underline;
            Strikeout = strikeout;
            // Color.FromArgb reads the int as packed ARGB with alpha in the top byte, so
            // unchecked((int)0xFF0000FF) gives opaque blue.
            Colour = Color.FromArgb(colour);
        }
        /// <summary>
        /// Only name, size and style flags are copied, so Colour keeps whatever value it had
        /// before.
        /// </summary>
        public void FromFont(Font source)
        {
            Name = source.Name;
            Size = source.Size;
            Italic = source.Italic;
            Strong = source.Bold;
            Underline = source.Underline;
            Strikeout = source.Strikeout;
        }
        public Font GenerateFont()
        {
            // Regular is the empty flag set, so flags add up by OR; Italic and Strong together
            // give Italic|Bold.
            FontStyle fs = FontStyle.Regular;
            if (Italic)
            {
                fs = fs | FontStyle.Italic;
            }
            if (Strong)
            {
                fs = fs | FontStyle.Bold;
            }
            if (Underline)
            {
                fs = fs | FontStyle.Underline;
            }
            if (Strikeout)
            {
                fs = fs | FontStyle.Strikeout;
            }
            // Each call creates a new Font that the caller owns and must dispose.
            return new Font(Name, Size, fs);
        }
        public Brush GenerateBrush()
        {
            // Each call creates a new brush that the caller owns and must dispose.
            return new SolidBrush(Colour);
        }
    }
}
