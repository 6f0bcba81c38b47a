/*
 * Binds the drawing settings to controls in both directions. SettingForm_Load reads each value
 * from ValuesController and DrawingValue into the boxes and the grid. The Apply button or a
 * finished grid edit writes the values back through ChangeSetting and then reloads, so the
 * controls show what was actually stored. Grid rows match ValuesController.SetItmChnToEng by
 * index, an order fixed when the constructor adds the rows. The owner talks to the form through
 * one Apply event whose meaning is carried in EventNum, set just before the event is raised and
 * reset to 0 afterwards; for a request, the owner writes its reply into EventReturn before its
 * handler returns.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using 图像快快V.WorldItems;
using 图像快快V.WorldItems.DrawingSettingItems;
using 图像快快V.WorldItems.ViewSettingItem;

namespace 图像快快V
{
    /// <summary>
    /// Tool window that shows and edits the drawing settings: the view centre, the unit sizes and
    /// the picture size in text boxes, and every setting of ValuesController.SetItmChnToEng in a
    /// list. Closing by the user only hides it; Apply tells the owner it was hidden (EventNum 1)
    /// or asks for the preview panel size (EventNum 21, answered in EventReturn).
    /// </summary>
    public class SettingForm : System.Windows.Forms.Form
    {
        public event System.EventHandler Apply;
        /// <summary>
        /// Tells Apply handlers why the event was raised; outside a raise it is 0, so it is only
        /// meaningful when read inside a handler.
        /// </summary>
        public int EventNum = 0;
        /// <summary>
        /// The owner's answer to a request raised through Apply.
        /// </summary>
        public Size EventReturn;
        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.TextBox tbxCenterX;
        public System.Windows.Forms.TextBox tbxCenterY;
        public System.Windows.Forms.TextBox tbxSizeX;
        public System.Windows.Forms.TextBox tbxSizeY;
        private System.Windows.Forms.TextBox tbxImageWidth;
        private System.Windows.Forms.TextBox tbxImageHeight;
        private System.Windows.Forms.Label lblCenterX;
        private System.Windows.Forms.Label lblCenterY;
        private System.Windows.Forms.Label lblSizeX;
        private System.Windows.Forms.Label lblSizeY;
        private System.Windows.Forms.Label lblImageWidth;
        private System.Windows.Forms.Label lblImageHeight;
        private System.Windows.Forms.Button btnPreviewSize;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.DataGridView dgvSettings;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colValue;

        public SettingForm()
        {
            this.InitializeComponent();
            // 每个设置项一行，行号与 SetItmChnToEng 的下标一致
            foreach (var item in ValuesController.SetItmChnToEng)
            {
                // Column 0 gets the display key and column 1 starts empty. SettingForm_Load and
                // dgvSettings_CellEndEdit both address rows by this index, and they rely on
                // AllowUserToAddRows and AllowUserToDeleteRows being off.
                this.dgvSettings.Rows.Add(item.Key, "");
            }
        }

        /// <summary>
        /// Places the window once, when it is first shown, at the top right of the working area,
        /// clear of the script window at the bottom centre-left. Kept out of SettingForm_Load,
        /// which the owner calls again after each run.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            // The window is placed at the right edge minus its width minus a 10-pixel margin: with
            // a working area whose right edge is 1920 and a window 300 pixels wide, Left is 1920 −
            // 300 − 10 = 1610.
            this.Left = area.Right - this.Width - 10;
            this.Top = area.Top;
            // base.OnLoad raises Load, so SettingForm_Load runs after the position has been set.
            base.OnLoad(e);
        }

        /// <summary>
        /// Fills the boxes and the list from the current settings. Also called by the owner after a
        /// file is opened and after each run.
        /// </summary>
        public void SettingForm_Load(object sender, System.EventArgs e)
        {
            this.tbxCenterX.Text = ValuesController.ReadStrValue("Xcenter");
            this.tbxCenterY.Text = ValuesController.ReadStrValue("Ycenter");
            this.tbxSizeX.Text = ValuesController.ReadStrValue("Xsize");
            this.tbxSizeY.Text = ValuesController.ReadStrValue("Ysize");
            // The picture size is read from DrawingValue rather than ValuesController, and
            // Convert.ToString turns each int dimension into plain digits.
            this.tbxImageWidth.Text = Convert.ToString(DrawingValue.ImageSize.Width);
            this.tbxImageHeight.Text = Convert.ToString(DrawingValue.ImageSize.Height);
            for (int i = 0; i < ValuesController.SetItmChnToEng.Length; i++)
            {
                // Row i shows the value stored under SetItmChnToEng[i].Value, which is paired with
                // the Key the constructor wrote into the same row.
                this.dgvSettings.Rows[i].Cells[1].Value = ValuesController.ReadStrValue(ValuesController.SetItmChnToEng[i].Value);
            }
        }

        /// <summary>
        /// Changes one setting; an answer other than "OK", or the message of an exception thrown on
        /// bad input, is shown in lblMessage.
        /// </summary>
        private void ChangeSetting(string item, string value)
        {
            string answer;
            try
            {
                answer = ValuesController.ChangeSetting(item, value);
            }
            catch (Exception ex)
            {
                answer = ex.Message;
            }
            // Each message overwrites the one before, so when several settings fail in one pass
            // only the last failure stays visible; both callers clear lblMessage first.
            if (answer != "OK")
            {
                this.lblMessage.Text = answer;
            }
        }

        private void btnPreviewSize_Click(object sender, EventArgs e)
        {
            // EventNum is 21 only while the Apply handlers run; the owner answers in EventReturn.
            this.EventNum = 21;
            if (this.Apply != null)
            {
                Apply(this, new EventArgs());
            }
            // If no handler is attached, or the handler leaves EventReturn unchanged, the boxes
            // show the previous EventReturn, which is 0 by 0 before any reply.
            this.tbxImageWidth.Text = Convert.ToString(this.EventReturn.Width);
            this.tbxImageHeight.Text = Convert.ToString(this.EventReturn.Height);
            this.EventNum = 0;
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            this.lblMessage.Text = "";
            this.ChangeSetting("Xcenter", this.tbxCenterX.Text);
            this.ChangeSetting("Ycenter", this.tbxCenterY.Text);
            this.ChangeSetting("Xsize", this.tbxSizeX.Text);
            this.ChangeSetting("Ysize", this.tbxSizeY.Text);
            // The picture size goes straight into DrawingValue instead of through ChangeSetting,
            // so it gets no OK check and puts no message in lblMessage.
            DrawingValue.ImageSize = new Size(Convert.ToInt32(this.tbxImageWidth.Text), Convert.ToInt32(this.tbxImageHeight.Text));
            // 显示实际保存的值
            this.SettingForm_Load(sender, e);
        }

        private void dgvSettings_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            this.lblMessage.Text = "";
            // e.RowIndex picks both the key from SetItmChnToEng and the edited cell, which depends
            // on the row order set up in the constructor.
            this.ChangeSetting(ValuesController.SetItmChnToEng[e.RowIndex].Value,
                Convert.ToString(this.dgvSettings.Rows[e.RowIndex].Cells[1].Value));
            // 显示实际保存的值，文本框也可能因此改变
            this.SettingForm_Load(sender, e);
        }

        private void SettingForm_Activated(object sender, EventArgs e)
        {
            // The Activated and Deactivate handlers differ only in this last argument, so the
            // active and inactive opacity both come from the same style and value.
            this.Opacity = PublicFunctions.ToolFormOpacity(ToolFormView.SettingFormOpacityStyle, ToolFormView.SettingFormOpacity, true);
        }

        private void SettingForm_Deactivate(object sender, EventArgs e)
        {
            this.Opacity = PublicFunctions.ToolFormOpacity(ToolFormView.SettingFormOpacityStyle, ToolFormView.SettingFormOpacity, false);
        }

        private void SettingForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Owner closing and Application.Exit must close for real, or the app could not quit.
            if ((e.CloseReason != System.Windows.Forms.CloseReason.FormOwnerClosing)
                && e.CloseReason != System.Windows.Forms.CloseReason.ApplicationExitCall)
            {
                // The form is hidden first, so it is already invisible when the owner handles
                // EventNum 1. e.Cancel then stops the close, so this same instance, with its
                // state, can be shown again.
                this.Visible = false;
                this.EventNum = 1;
                if (this.Apply != null)
                {
                    Apply(this, new EventArgs());
                }
                e.Cancel = true;
                this.EventNum = 0;
            }
            else
            {
                e.Cancel = false;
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
            this.lblCenterX = new System.Windows.Forms.Label();
            this.tbxCenterX = new System.Windows.Forms.TextBox();
            this.lblCenterY = new System.Windows.Forms.Label();
            this.tbxCenterY = new System.Windows.Forms.TextBox();
            this.lblSizeX = new System.Windows.Forms.Label();
            this.tbxSizeX = new System.Windows.Forms.TextBox();
            this.lblSizeY = new System.Windows.Forms.Label();
            this.tbxSizeY = new System.Windows.Forms.TextBox();
            this.lblImageWidth = new System.Windows.Forms.Label();
            this.tbxImageWidth = new System.Windows.Forms.TextBox();
            this.lblImageHeight = new System.Windows.Forms.Label();
            this.tbxImageHeight = new System.Windows.Forms.TextBox();
            this.btnPreviewSize = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.lblMessage = new System.Windows.Forms.Label();
            this.dgvSettings = new System.Windows.Forms.DataGridView();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSettings)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCenterX
            // 
            this.lblCenterX.AutoSize = true;
            this.lblCenterX.Location = new System.Drawing.Point(12, 15);
            this.lblCenterX.Name = "lblCenterX";
            this.lblCenterX.Size = new System.Drawing.Size(77, 12);
            this.lblCenterX.TabIndex = 0;
            this.lblCenterX.Text = "中心 x 坐标：";
            // 
            // tbxCenterX
            // 
            this.tbxCenterX.Location = new System.Drawing.Point(110, 12);
            this.tbxCenterX.Name = "tbxCenterX";
            this.tbxCenterX.Size = new System.Drawing.Size(170, 21);
            this.tbxCenterX.TabIndex = 1;
            // 
            // lblCenterY
            // 
            this.lblCenterY.AutoSize = true;
            this.lblCenterY.Location = new System.Drawing.Point(12, 42);
            this.lblCenterY.Name = "lblCenterY";
            this.lblCenterY.Size = new System.Drawing.Size(77, 12);
            this.lblCenterY.TabIndex = 2;
            this.lblCenterY.Text = "中心 y 坐标：";
            // 
            // tbxCenterY
            // 
            this.tbxCenterY.Location = new System.Drawing.Point(110, 39);
            this.tbxCenterY.Name = "tbxCenterY";
            this.tbxCenterY.Size = new System.Drawing.Size(170, 21);
            this.tbxCenterY.TabIndex = 3;
            // 
            // lblSizeX
            // 
            this.lblSizeX.AutoSize = true;
            this.lblSizeX.Location = new System.Drawing.Point(12, 69);
            this.lblSizeX.Name = "lblSizeX";
            this.lblSizeX.Size = new System.Drawing.Size(89, 12);
            this.lblSizeX.TabIndex = 4;
            this.lblSizeX.Text = "x 轴单位尺寸：";
            // 
            // tbxSizeX
            // 
            this.tbxSizeX.Location = new System.Drawing.Point(110, 66);
            this.tbxSizeX.Name = "tbxSizeX";
            this.tbxSizeX.Size = new System.Drawing.Size(170, 21);
            this.tbxSizeX.TabIndex = 5;
            // 
            // lblSizeY
            // 
            this.lblSizeY.AutoSize = true;
            this.lblSizeY.Location = new System.Drawing.Point(12, 96);
            this.lblSizeY.Name = "lblSizeY";
            this.lblSizeY.Size = new System.Drawing.Size(89, 12);
            this.lblSizeY.TabIndex = 6;
            this.lblSizeY.Text = "y 轴单位尺寸：";
            // 
            // tbxSizeY
            // 
            this.tbxSizeY.Location = new System.Drawing.Point(110, 93);
            this.tbxSizeY.Name = "tbxSizeY";
            this.tbxSizeY.Size = new System.Drawing.Size(170, 21);
            this.tbxSizeY.TabIndex = 7;
            // 
            // lblImageWidth
            // 
            this.lblImageWidth.AutoSize = true;
            this.lblImageWidth.Location = new System.Drawing.Point(12, 123);
            this.lblImageWidth.Name = "lblImageWidth";
            this.lblImageWidth.Size = new System.Drawing.Size(65, 12);
            this.lblImageWidth.TabIndex = 8;
            this.lblImageWidth.Text = "图像宽度：";
            // 
            // tbxImageWidth
            // 
            this.tbxImageWidth.Location = new System.Drawing.Point(110, 120);
            this.tbxImageWidth.Name = "tbxImageWidth";
            this.tbxImageWidth.Size = new System.Drawing.Size(170, 21);
            this.tbxImageWidth.TabIndex = 9;
            // 
            // lblImageHeight
            // 
            this.lblImageHeight.AutoSize = true;
            this.lblImageHeight.Location = new System.Drawing.Point(12, 150);
            this.lblImageHeight.Name = "lblImageHeight";
            this.lblImageHeight.Size = new System.Drawing.Size(65, 12);
            this.lblImageHeight.TabIndex = 10;
            this.lblImageHeight.Text = "图像高度：";
            // 
            // tbxImageHeight
            // 
            this.tbxImageHeight.Location = new System.Drawing.Point(110, 147);
            this.tbxImageHeight.Name = "tbxImageHeight";
            this.tbxImageHeight.Size = new System.Drawing.Size(170, 21);
            this.tbxImageHeight.TabIndex = 11;
            // 
            // btnPreviewSize
            // 
            this.btnPreviewSize.Location = new System.Drawing.Point(12, 176);
            this.btnPreviewSize.Name = "btnPreviewSize";
            this.btnPreviewSize.Size = new System.Drawing.Size(100, 23);
            this.btnPreviewSize.TabIndex = 12;
            this.btnPreviewSize.Text = "预览窗口大小";
            this.btnPreviewSize.UseVisualStyleBackColor = true;
            this.btnPreviewSize.Click += new System.EventHandler(this.btnPreviewSize_Click);
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(205, 176);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(75, 23);
            this.btnApply.TabIndex = 13;
            this.btnApply.Text = "应用";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // lblMessage
            // 
            this.lblMessage.ForeColor = System.Drawing.Color.Red;
            this.lblMessage.Location = new System.Drawing.Point(12, 206);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(268, 14);
            this.lblMessage.TabIndex = 14;
            // 
            // dgvSettings
            // 
            this.dgvSettings.AllowUserToAddRows = false;
            this.dgvSettings.AllowUserToDeleteRows = false;
            this.dgvSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvSettings.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSettings.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colName,
            this.colValue});
            this.dgvSettings.Location = new System.Drawing.Point(12, 224);
            this.dgvSettings.Name = "dgvSettings";
            this.dgvSettings.RowHeadersVisible = false;
            this.dgvSettings.RowTemplate.Height = 23;
            this.dgvSettings.Size = new System.Drawing.Size(268, 200);
            this.dgvSettings.TabIndex = 15;
            this.dgvSettings.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSettings_CellEndEdit);
            // 
            // colName
            // 
            this.colName.HeaderText = "设置项";
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            this.colName.Width = 140;
            // 
            // colValue
            // 
            this.colValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colValue.HeaderText = "值";
            this.colValue.Name = "colValue";
            // 
            // SettingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 436);
            this.Controls.Add(this.dgvSettings);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnPreviewSize);
            this.Controls.Add(this.tbxImageHeight);
            this.Controls.Add(this.lblImageHeight);
            this.Controls.Add(this.tbxImageWidth);
            this.Controls.Add(this.lblImageWidth);
            this.Controls.Add(this.tbxSizeY);
            this.Controls.Add(this.lblSizeY);
            this.Controls.Add(this.tbxSizeX);
            this.Controls.Add(this.lblSizeX);
            this.Controls.Add(this.tbxCenterY);
            this.Controls.Add(this.lblCenterY);
            this.Controls.Add(this.tbxCenterX);
            this.Controls.Add(this.lblCenterX);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "SettingForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "设置窗口";
            this.Activated += new System.EventHandler(this.SettingForm_Activated);
            this.Deactivate += new System.EventHandler(this.SettingForm_Deactivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SettingForm_FormClosing);
            this.Load += new System.EventHandler(this.SettingForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSettings)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
