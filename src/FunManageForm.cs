/*
 * Edits a library text file. On Load, the lines PublicFunctions.ReadLibrary returns are joined
 * with CRLF into the text box. 确定 writes the box text back with PublicFunctions.Save. The path is
 * resolved through ProgramRunningData.ReadPath on each use, so a LibraryPath set in a derived
 * constructor applies to both the read and the write.
 */
using System;
using System.Windows.Forms;
using 图像快快V.WorldItems;

namespace 图像快快V
{
    /// <summary>
    /// Modal editor of the function library, a text file with one expression in x per line.
    /// 确定 saves the text box to the file and 取消 leaves the file as it was; both close the
    /// dialog. ForManageForm reuses it for the formula library by changing LibraryPath.
    /// </summary>
    public class FunManageForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// The library file, in the ProgramRunningData.ReadPath form (":SYS:\\...").
        /// </summary>
        protected string LibraryPath = ":SYS:\\Functions.txt";
        private System.ComponentModel.IContainer components = null;
        protected System.Windows.Forms.Label lblHint;
        private System.Windows.Forms.TextBox tbxLibrary;
        private System.Windows.Forms.Button btnOK;
        /// <summary>
        /// Both buttons carry a DialogResult and are the form's AcceptButton and CancelButton, so
        /// Enter saves and closes, and Esc closes without saving.
        /// </summary>
        private System.Windows.Forms.Button btnCancel;

        public FunManageForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Load runs when the dialog is shown, after any derived constructor has set LibraryPath,
        /// so the subclass's file is the one read.
        /// </summary>
        private void FunManageForm_Load(object sender, EventArgs e)
        {
            // 与设计窗口读取同一份列表：空行不显示
            this.tbxLibrary.Text = string.Join("\r\n", PublicFunctions.ReadLibrary(ProgramRunningData.ReadPath(this.LibraryPath)));
        }

        /// <summary>
        /// The box text is written as it stands, blank lines included.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // 文件不存在时由 Save 新建；按钮的 DialogResult 负责关闭对话框
            PublicFunctions.Save(ProgramRunningData.ReadPath(this.LibraryPath), this.tbxLibrary.Text);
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
            this.lblHint = new System.Windows.Forms.Label();
            this.tbxLibrary = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblHint
            // 
            this.lblHint.AutoSize = true;
            this.lblHint.Location = new System.Drawing.Point(12, 9);
            this.lblHint.Name = "lblHint";
            this.lblHint.Size = new System.Drawing.Size(245, 12);
            this.lblHint.TabIndex = 0;
            this.lblHint.Text = "每行一个关于 x 的函数表达式，如 sin(x)";
            // 
            // tbxLibrary
            // 
            this.tbxLibrary.AcceptsReturn = true;
            this.tbxLibrary.Location = new System.Drawing.Point(12, 28);
            this.tbxLibrary.Multiline = true;
            this.tbxLibrary.Name = "tbxLibrary";
            this.tbxLibrary.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tbxLibrary.Size = new System.Drawing.Size(360, 230);
            this.tbxLibrary.TabIndex = 1;
            this.tbxLibrary.WordWrap = false;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(200, 266);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 26);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(292, 266);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 26);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // FunManageForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(384, 304);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.tbxLibrary);
            this.Controls.Add(this.lblHint);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FunManageForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "函数库";
            this.Load += new System.EventHandler(this.FunManageForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
