/*
 * Calls ValuesController's text interface directly, where ChangeSetting answers "OK" or a message
 * and ReadStrValue returns the current value as text. The tests cover a round trip of a label, the
 * conversion of a colour to and from a number, and the answers for a wrong value and an unknown
 * item name.
 */
using System.Drawing;
using 图像快快V.WorldItems;
using Xunit;

// The program keeps its settings in static fields, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FunctionPlotter.Tests
{
    /// <summary>
    /// The settings model read and written through ValuesController, as scripts and the settings
    /// window reach it.
    /// </summary>
    public class SettingsTests
    {
        [Fact]
        public void ChangedSettingReadsBack()
        {
            Assert.Equal("OK", ValuesController.ChangeSetting("Xlabel", "t"));
            Assert.Equal("t", ValuesController.ReadStrValue("Xlabel"));
            // Writes "x" back because the setting is static and shared with later tests.
            Assert.Equal("OK", ValuesController.ChangeSetting("Xlabel", "x"));
        }

        [Fact]
        public void ColourWrittenBackIsUnchanged()
        {
            Color old = ColorSettingItems.FrontLine;
            // 65280 is 0x00FF00, so the colour must come out as green 255 with red and blue 0;
            // ToArgb also compares alpha, which FromArgb(r, g, b) sets to 255.
            Assert.Equal("OK", ValuesController.ChangeSetting("fcolor", "65280"));
            Assert.Equal(Color.FromArgb(0, 255, 0).ToArgb(), ColorSettingItems.FrontLine.ToArgb());
            string read = ValuesController.ReadStrValue("fcolor");
            Assert.Equal("65280", read);
            // An arbitrary colour, read as text and written back, must give the same colour, so
            // the text form loses nothing.
            ColorSettingItems.FrontLine = Color.FromArgb(12, 34, 56);
            read = ValuesController.ReadStrValue("fcolor");
            Assert.Equal("OK", ValuesController.ChangeSetting("fcolor", read));
            Assert.Equal(Color.FromArgb(12, 34, 56).ToArgb(), ColorSettingItems.FrontLine.ToArgb());
            ColorSettingItems.FrontLine = old;
        }

        [Fact]
        public void WrongValueAndUnknownItemAreAnswered()
        {
            Assert.Equal("A wrong setting up value.", ValuesController.ChangeSetting("plotdraw", "SOME"));
            // The rejected value leaves plotdraw reading ALL.
            Assert.Equal("ALL", ValuesController.ReadStrValue("plotdraw"));
            Assert.Equal("no such setting item.", ValuesController.ChangeSetting("nosuch", "1"));
        }
    }
}
