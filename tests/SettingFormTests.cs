/*
 * Drives the settings window by typing into its text boxes and editing a grid cell, then reads the
 * static settings fields to see what the window wrote. Each test saves those static values first
 * and restores them in finally, because they outlive the form and would otherwise carry into later
 * tests.
 */
using System.Windows.Forms;
using 图像快快V;
using 图像快快V.WorldItems;
using 图像快快V.WorldItems.DrawingSettingItems;
using 图像快快V.WorldItems.PlotSettingItem;
using Xunit;

namespace FunctionPlotter.Tests
{
    /// <summary>
    /// The settings window writes its boxes and its list into the settings model.
    /// </summary>
    public class SettingFormTests
    {
        [Fact]
        public void ApplyWritesCentreAndUnitSize()
        {
            double oldX = DrawingValue.CenterX, oldY = DrawingValue.CenterY;
            uint oldSizeX = PlotDrawing.SizeX, oldSizeY = PlotDrawing.SizeY;
            SettingForm form = new SettingForm();
            try
            {
                form.Show();
                // The apply handler parses these texts, so "3" must arrive as the centre 3.0 and
                // "30" as the unsigned unit size 30u.
                form.tbxCenterX.Text = "3";
                form.tbxCenterY.Text = "-2";
                form.tbxSizeX.Text = "30";
                form.tbxSizeY.Text = "40";
                ((Button)form.Controls.Find("btnApply", true)[0]).PerformClick();
                Assert.Equal(3, DrawingValue.CenterX);
                Assert.Equal(-2, DrawingValue.CenterY);
                Assert.Equal(30u, PlotDrawing.SizeX);
                Assert.Equal(40u, PlotDrawing.SizeY);
            }
            finally
            {
                form.Dispose();
                DrawingValue.CenterX = oldX;
                DrawingValue.CenterY = oldY;
                PlotDrawing.SizeX = oldSizeX;
                PlotDrawing.SizeY = oldSizeY;
            }
        }

        [Fact]
        public void WrongValueInListKeepsStyleAndIsShown()
        {
            PlotDrawingStyle old = PlotDrawing.style;
            SettingForm form = new SettingForm();
            try
            {
                form.Show();
                DataGridView grid = (DataGridView)form.Controls.Find("dgvSettings", true)[0];
                // The grid row is found by the position of the Chinese item name in
                // SetItmChnToEng, so this relies on the grid listing items in that array's order.
                int row = System.Array.FindIndex(ValuesController.SetItmChnToEng, item => item.Key == "坐标轴绘制模式");
                // Column 1 is the value cell, and BeginEdit on the current cell opens its editing
                // control.
                grid.CurrentCell = grid.Rows[row].Cells[1];
                grid.BeginEdit(true);
                grid.EditingControl.Text = "SOME";
                // Committing the edit makes the window validate the text before it reaches the
                // model.
                grid.EndEdit();
                Assert.Equal(old, PlotDrawing.style);
                Assert.Equal("A wrong setting up value.", form.Controls.Find("lblMessage", true)[0].Text);
                // After rejection the cell is reset to the text the model still holds for
                // plotdraw, so the wrong entry does not stay on screen.
                Assert.Equal(ValuesController.ReadStrValue("plotdraw"), grid.Rows[row].Cells[1].Value);
            }
            finally
            {
                form.Dispose();
                PlotDrawing.style = old;
            }
        }
    }
}
