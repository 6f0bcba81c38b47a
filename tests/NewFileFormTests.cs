/*
 * Drives the new-file dialog only through controls found by name. It selects the group node and
 * presses OK, then selects a child template and presses OK again. Only the second press should
 * close the dialog with OK and expose that node, together with its parent, through CheckNo.
 */
using System.Windows.Forms;
using 图像快快V;
using Xunit;

namespace FunctionPlotter.Tests
{
    /// <summary>
    /// The New-file dialog: 确定 accepts only a template node, which the main window reads from
    /// CheckNo.
    /// </summary>
    public class NewFileFormTests
    {
        [Fact]
        public void OkChoosesTemplateButNotGroupNode()
        {
            using (NewFileForm form = new NewFileForm())
            {
                // Showing the form makes the button selectable, and PerformClick raises Click only
                // on a selectable button.
                form.Show();
                TreeView tree = (TreeView)form.Controls.Find("tvwTemplate", true)[0];
                Button ok = (Button)form.Controls.Find("btnOK", true)[0];
                TreeNode basic = tree.Nodes["BasicNode"];

                tree.SelectedNode = basic;
                ok.PerformClick();
                // DialogResult.None means the dialog stayed open on the group node.
                Assert.Equal(DialogResult.None, form.DialogResult);

                tree.SelectedNode = basic.Nodes["StandardNode"];
                ok.PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal("StandardNode", form.CheckNo.Name);
                Assert.Equal("BasicNode", form.CheckNo.Parent.Name);
                form.Close();
            }
        }
    }
}
