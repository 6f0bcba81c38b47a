/*
 * Offers the script templates as a tree and hands the choice back through CheckNo and
 * DialogResult. The OK button and a double-click both go through ChooseTemplate, which accepts
 * only nodes that have a parent, so the root 基本脚本 can never be chosen. The caller reads
 * CheckNo.Name, which is EmptyNode, StandardNode or HelloNode.
 */
using System;
using System.Windows.Forms;

namespace 图像快快V
{
    /// <summary>
    /// The File → 新建 dialog. The templates are the child nodes of BasicNode; on OK, CheckNo holds
    /// the chosen one and the main window switches on its Name.
    /// </summary>
    public class NewFileForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// The chosen template node; set only when the dialog ends with OK.
        /// </summary>
        public TreeNode CheckNo;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TreeView tvwTemplate;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

        public NewFileForm()
        {
            this.InitializeComponent();
            // This runs after InitializeComponent has added the nodes, so the three templates show
            // without the user opening the root.
            this.tvwTemplate.ExpandAll();
        }

        /// <summary>
        /// Ends the dialog with OK when node is a template. A group node (no parent) or no node
        /// leaves the dialog open.
        /// </summary>
        private void ChooseTemplate(TreeNode node)
        {
            if (node != null && node.Parent != null)
            {
                this.CheckNo = node;
                // Setting DialogResult on a modal form closes it and makes ShowDialog return OK;
                // CheckNo is assigned first so it is ready when the caller resumes.
                this.DialogResult = DialogResult.OK;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.ChooseTemplate(this.tvwTemplate.SelectedNode);
        }

        private void tvwTemplate_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            this.ChooseTemplate(e.Node);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("空白脚本");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("标准脚本");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("示例脚本");
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("基本脚本", new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3});
            this.tvwTemplate = new System.Windows.Forms.TreeView();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // tvwTemplate
            // 
            this.tvwTemplate.HideSelection = false;
            this.tvwTemplate.Location = new System.Drawing.Point(12, 12);
            this.tvwTemplate.Name = "tvwTemplate";
            treeNode1.Name = "EmptyNode";
            treeNode1.Text = "空白脚本";
            treeNode2.Name = "StandardNode";
            treeNode2.Text = "标准脚本";
            treeNode3.Name = "HelloNode";
            treeNode3.Text = "示例脚本";
            treeNode4.Name = "BasicNode";
            treeNode4.Text = "基本脚本";
            this.tvwTemplate.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode4});
            this.tvwTemplate.Size = new System.Drawing.Size(290, 200);
            this.tvwTemplate.TabIndex = 0;
            this.tvwTemplate.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvwTemplate_NodeMouseDoubleClick);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(114, 224);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(91, 26);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "确定(&O)";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(211, 224);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(91, 26);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消(&C)";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // NewFileForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(314, 262);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.tvwTemplate);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewFileForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "新建";
            this.ResumeLayout(false);
        }
    }
}
