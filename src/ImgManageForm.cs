/*
 * Keeps a list box in step with the image folder. The Load handler fills it, and each add or
 * delete changes the folder first and then refills the list from PublicFunctions.ReadImageLibrary.
 * The Add button passes the file picked in the open-file dialog to AddImage, and the Delete button
 * passes the selected entry to DeleteImage; both public methods also work when called directly.
 */
using System;
using System.IO;
using System.Windows.Forms;
using 图像快快V.WorldItems;

namespace 图像快快V
{
    /// <summary>
    /// Modal editor of the image library, the files of the image folder. 添加 copies a picture
    /// in, 删除 deletes the selected file, and the list is refilled after each change.
    /// </summary>
    public class ImgManageForm : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblHint;
        private System.Windows.Forms.ListBox lstImage;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.OpenFileDialog ofdImage;

        public ImgManageForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Lists the file names of the image folder; a missing folder lists nothing.
        /// </summary>
        private void FillImageList()
        {
            this.lstImage.Items.Clear();
            // Clearing first keeps a refill from listing names twice; the list box is Sorted, so
            // names show in alphabetical order whatever order the library returns them in.
            this.lstImage.Items.AddRange(PublicFunctions.ReadImageLibrary());
        }

        /// <summary>
        /// Copies the file into the image folder, creating the folder if it is missing. A file of
        /// the same name is replaced.
        /// </summary>
        public void AddImage(string sourceFile)
        {
            string dir = ProgramRunningData.ReadPath(":IMAGE:");
            // CreateDirectory does nothing when the folder already exists, so File.Copy always has
            // a target folder.
            Directory.CreateDirectory(dir);
            // Only the file name part of the source is kept, so pics\a.png is copied to a.png in
            // the image folder, and the true flag overwrites an a.png already there.
            File.Copy(sourceFile, Path.Combine(dir, Path.GetFileName(sourceFile)), true);
            this.FillImageList();
        }

        /// <summary>
        /// Deletes the named file (a file name only) from the image folder.
        /// </summary>
        public void DeleteImage(string fileName)
        {
            File.Delete(Path.Combine(ProgramRunningData.ReadPath(":IMAGE:"), fileName));
            this.FillImageList();
        }

        private void ImgManageForm_Load(object sender, EventArgs e)
        {
            this.FillImageList();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (this.ofdImage.ShowDialog(this) == DialogResult.OK)
            {
                this.AddImage(this.ofdImage.FileName);
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // 未选中时不做任何事
            if (this.lstImage.SelectedItem != null)
            {
                // The items are the strings added by FillImageList, so the cast holds, and the
                // bare name is joined to the image folder again inside DeleteImage.
                this.DeleteImage((string)this.lstImage.SelectedItem);
            }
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
            this.lstImage = new System.Windows.Forms.ListBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.ofdImage = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            // 
            // lblHint
            // 
            this.lblHint.AutoSize = true;
            this.lblHint.Location = new System.Drawing.Point(12, 9);
            this.lblHint.Name = "lblHint";
            this.lblHint.Size = new System.Drawing.Size(149, 12);
            this.lblHint.TabIndex = 0;
            this.lblHint.Text = "图片库文件夹中的图片文件";
            // 
            // lstImage
            // 
            this.lstImage.ItemHeight = 12;
            this.lstImage.Location = new System.Drawing.Point(12, 28);
            this.lstImage.Name = "lstImage";
            this.lstImage.Size = new System.Drawing.Size(268, 232);
            this.lstImage.Sorted = true;
            this.lstImage.TabIndex = 1;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(292, 28);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(80, 26);
            this.btnAdd.TabIndex = 2;
            this.btnAdd.Text = "添加";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(292, 60);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(80, 26);
            this.btnDelete.TabIndex = 3;
            this.btnDelete.Text = "删除";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(292, 234);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 26);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // ofdImage
            // 
            this.ofdImage.Filter = "图片文件(*.bmp;*.jpg;*.jpeg;*.gif;*.png)|*.bmp;*.jpg;*.jpeg;*.gif;*.png";
            this.ofdImage.Title = "添加图片";
            // 
            // ImgManageForm
            // 
            this.AcceptButton = this.btnClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(384, 272);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.lstImage);
            this.Controls.Add(this.lblHint);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImgManageForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "图片库";
            this.Load += new System.EventHandler(this.ImgManageForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
