using System.Windows.Forms;
using 图像快快V;
using 图像快快V.WorldItems;
using 图像快快V.WorldItems.PlotSettingItem;
using Xunit;

namespace FunctionPlotter.Tests
{
    /// <summary>
    /// The main window as the program starts it: its icon resource, the tool windows beside it,
    /// and a run from the 绘图 menu.
    /// </summary>
    public class MainFormTests
    {
        [Fact]
        public void StartsWithToolWindowsAndRunsScript()
        {
            uint oldSize = PlotDrawing.SizeX;
            mainForm form = new mainForm();
            try
            {
                form.Show();
                Assert.NotNull(form.Icon);
                Assert.True(form.dblScript.Visible && form.dblSetting.Visible && form.dblDesign.Visible);

                form.dblScript.scriptBox.Text = "cls()\ndrawplot()\nsetting(Xsize, 25)\ndrawfun(sin(x))\n";
                ToolStripMenuItem menu = (ToolStripMenuItem)form.MainMenuStrip.Items["图像IToolStripMenuItem"];
                menu.DropDownItems["绘图运行DToolStripMenuItem"].PerformClick();
                Assert.Equal("25", form.dblSetting.tbxSizeX.Text);
            }
            finally
            {
                ProgramRunningData.isFileModified = false;
                form.Close();
                form.Dispose();
                PlotDrawing.SizeX = oldSize;
            }
        }
    }
}
