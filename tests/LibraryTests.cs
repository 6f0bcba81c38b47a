/*
 * Points SysDir and ImageDir at a new temporary folder before each test and puts them back in
 * Dispose, so the editors make Functions.txt, Formulas.txt and the IMAGE folder there. Edit shows
 * an editor, fills its tbxLibrary box and clicks a button. The files are then read back with
 * PublicFunctions.ReadLibrary.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using 图像快快V;
using 图像快快V.WorldItems;
using Xunit;

namespace FunctionPlotter.Tests
{
    /// <summary>
    /// The library editors of the Database menu, working in a temporary system folder whose
    /// image folder does not exist yet.
    /// </summary>
    public class LibraryTests : IDisposable
    {
        private readonly string oldSysDir = ProgramRunningData.SysDir;
        private readonly string oldImageDir = ProgramRunningData.ImageDir;
        private readonly string temp = Path.Combine(Path.GetTempPath(), "LibraryTests" + Guid.NewGuid().ToString("N"));

        public LibraryTests()
        {
            Directory.CreateDirectory(temp);
            ProgramRunningData.ChangeSysDir(temp);
            // IMAGE is named here but not created, so adding an image must make the folder.
            ProgramRunningData.ChangeImageDir(Path.Combine(temp, "IMAGE"));
        }

        public void Dispose()
        {
            ProgramRunningData.ChangeSysDir(oldSysDir);
            ProgramRunningData.ChangeImageDir(oldImageDir);
            Directory.Delete(temp, true);
        }

        /// <summary>
        /// Shows the editor, puts text in its box and presses the named button.
        /// </summary>
        private static void Edit(FunManageForm form, string text, string button)
        {
            form.Show();
            form.Controls.Find("tbxLibrary", true)[0].Text = text;
            ((Button)form.Controls.Find(button, true)[0]).PerformClick();
            form.Dispose();
        }

        [Fact]
        public void FunctionsSavedOnOkAreListedAndCancelKeepsThem()
        {
            string file = ProgramRunningData.ReadPath(":SYS:\\Functions.txt");
            // The blank line is dropped, so the saved library reads back as two entries.
            Edit(new FunManageForm(), "sin(x)\r\n\r\nx^2\r\n", "btnOK");
            Assert.Equal(new[] { "sin(x)", "x^2" }, PublicFunctions.ReadLibrary(file));

            FunManageForm form = new FunManageForm();
            form.Show();
            // When the editor is reopened, the box lists the entries joined by CRLF, with no blank
            // line and no trailing line.
            Assert.Equal("sin(x)\r\nx^2", form.Controls.Find("tbxLibrary", true)[0].Text);
            // Cancel leaves the file as OK saved it.
            Edit(form, "cos(x)", "btnCancel");
            Assert.Equal(new[] { "sin(x)", "x^2" }, PublicFunctions.ReadLibrary(file));
        }

        [Fact]
        public void FormulaEditorWritesFormulaFile()
        {
            // The formula editor writes Formulas.txt and leaves Functions.txt uncreated.
            Edit(new ForManageForm(), "cos(x);sin(x)", "btnOK");
            Assert.Equal(new[] { "cos(x);sin(x)" }, PublicFunctions.ReadLibrary(ProgramRunningData.ReadPath(":SYS:\\Formulas.txt")));
            Assert.False(File.Exists(ProgramRunningData.ReadPath(":SYS:\\Functions.txt")));
        }

        [Fact]
        public void ImageAddedToMissingFolderThenDeleted()
        {
            string source = Path.Combine(temp, "pic.png");
            File.WriteAllBytes(source, new byte[] { 1, 2, 3 });
            using (ImgManageForm form = new ImgManageForm())
            {
                ListBox list = (ListBox)form.Controls.Find("lstImage", true)[0];
                // The image is put into the missing folder, and lstImage shows its name rather
                // than its path. Deleting by name removes both the file and the list entry.
                form.AddImage(source);
                Assert.True(File.Exists(ProgramRunningData.ReadPath(":IMAGE:\\pic.png")));
                Assert.Equal(new object[] { "pic.png" }, list.Items.Cast<object>());
                form.DeleteImage("pic.png");
                Assert.False(File.Exists(ProgramRunningData.ReadPath(":IMAGE:\\pic.png")));
                Assert.Empty(list.Items);
            }
        }
    }
}
