/*
 * Builds a borderless, topmost, centred 360x160 splash whose two labels show the product name and
 * version. A two-second timer and clicks on the form or either label all go to one handler, which
 * stops the timer and closes the form.
 */
using System;
using System.Windows.Forms;

namespace 图像快快V
{
    /// <summary>
    /// Borderless splash shown non-modally at start-up with the program's name and version. It
    /// closes itself after about two seconds, or at once when clicked.
    /// </summary>
    public class StartForm : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Timer tmrClose;

        public StartForm()
        {
            this.InitializeComponent();
            this.lblName.Text = Application.ProductName;
            this.lblVersion.Text = "版本 " + Application.ProductVersion;
        }

        /// <summary>
        /// Shared by the timer tick and the clicks on the form and its labels.
        /// </summary>
        private void StartForm_Close(object sender, EventArgs e)
        {
            // Stopping first keeps a later tick from calling Close a second time after a click has
            // already closed the form.
            this.tmrClose.Stop();
            this.Close();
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
            this.components = new System.ComponentModel.Container();
            this.lblName = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.tmrClose = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.Font = new System.Drawing.Font("SimSun", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblName.Location = new System.Drawing.Point(12, 40);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(336, 40);
            this.lblName.TabIndex = 0;
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblName.Click += new System.EventHandler(this.StartForm_Close);
            // 
            // lblVersion
            // 
            this.lblVersion.Location = new System.Drawing.Point(12, 100);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(336, 20);
            this.lblVersion.TabIndex = 1;
            this.lblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblVersion.Click += new System.EventHandler(this.StartForm_Close);
            // 
            // tmrClose
            // 
            this.tmrClose.Enabled = true;
            this.tmrClose.Interval = 2000;
            this.tmrClose.Tick += new System.EventHandler(this.StartForm_Close);
            // 
            // StartForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(360, 160);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "StartForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.Click += new System.EventHandler(this.StartForm_Close);
            this.ResumeLayout(false);
        }
    }
}
