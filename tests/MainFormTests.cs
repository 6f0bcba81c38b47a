/*
 * Opens a real mainForm and drives it through its menu and tool windows. The first test runs a
 * script from the 绘图运行 menu item and checks that setting(Xsize, 25) reaches the setting window's
 * box. The second starts with the design window hidden and inserts text once it is shown. Both
 * clear isFileModified before closing and restore the static settings they change.
 */
using System.Windows.Forms;
using 图像快快V;
using 图像快快V.WorldItems;
using 图像快快V.WorldItems.PlotSettingItem;
using 图像快快V.WorldItems.ViewSettingItem;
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
            // SizeX is static and the script sets it to 25, so it is saved here and put back in
            // finally.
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

        [Fact]
        public void DesignWindowHiddenAtStartInsertsTextOnceShown()
        {
            // Set before mainForm is built, so the form starts without the design window.
            BootVisibleSetting.DesignForm = false;
            mainForm form = new mainForm();
            try
            {
                form.Show();
                Assert.False(form.dblDesign.Visible);
                // Shown by hand with the main form as owner; inserting text must still reach the
                // script box.
                form.dblDesign.Show(form);
                form.dblDesign.tabControl1.SelectedTab = form.dblDesign.tbpTextPicture;
                // Emptied so the inserted text is at the start of the box.
                form.dblScript.scriptBox.Text = "";
                form.dblDesign.Controls.Find("tbxText", true)[0].Text = "hi";
                ((Button)form.dblDesign.Controls.Find("btnInsertText", true)[0]).PerformClick();
                Assert.StartsWith("text(hi, ", form.dblScript.scriptBox.Text);
            }
            finally
            {
                BootVisibleSetting.DesignForm = true;
                ProgramRunningData.isFileModified = false;
                form.Close();
                form.Dispose();
            }
        }
    }
}
