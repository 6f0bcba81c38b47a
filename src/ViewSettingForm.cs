/*
 * Modal settings dialog for the opacity style and opacity level of three tool windows, and for
 * three program directories. On load it copies the current values from
 * ViewSettingItem.ToolFormView and ProgramRunningData into its controls. The public combo boxes,
 * spinners and text boxes then hold the user's edits, and nothing in this form writes them back to
 * those settings. OK and Cancel close the dialog through their DialogResult property. The path
 * buttons open folder browsers, and the restore button fills the path boxes from the application's
 * startup folder.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using 图像快快V.WorldItems;
using ViewSettingItem = 图像快快V.WorldItems.ViewSettingItem;

namespace 图像快快V
{
	public class ViewSettingForm : System.Windows.Forms.Form
    {
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tbpToolFormsSetting;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.GroupBox gpbSettingForm;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.GroupBox gpbDesignForm;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.GroupBox gpbScriptForm;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		public System.Windows.Forms.ComboBox cmbSettingOpacity;
		/// <summary>
		/// Each opacity spinner steps by 0.05 (5 at decimal scale 2), ranges from 0 to 1 and shows
		/// three decimals.
		/// </summary>
		public System.Windows.Forms.NumericUpDown nudSettingForm;
		public System.Windows.Forms.NumericUpDown nudDesignForm;
		public System.Windows.Forms.ComboBox cmbDesignOpacity;
		public System.Windows.Forms.NumericUpDown nudScriptForm;
		public System.Windows.Forms.ComboBox cmbScriptOpacity;
		private System.Windows.Forms.TabPage tbpAdvanced;
		private GroupBox groupBox1;
		private Label label10;
		private Label label9;
		private Label label8;
		private Label label7;
		private Button btnSysPath;
		private FolderBrowserDialog fbdSysPath;
		private FolderBrowserDialog fbdImagePath;
		private FolderBrowserDialog fbdHelpPath;
        private Button btnHelpPath;
        private Button btnImagePath;
        public TextBox tbxHelpDir;
        public TextBox tbxImageDir;
        public TextBox tbxSysDir;
        private Button btnRestore;

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tbpToolFormsSetting = new System.Windows.Forms.TabPage();
			this.gpbDesignForm = new System.Windows.Forms.GroupBox();
			this.nudDesignForm = new System.Windows.Forms.NumericUpDown();
			this.label3 = new System.Windows.Forms.Label();
			this.cmbDesignOpacity = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.gpbScriptForm = new System.Windows.Forms.GroupBox();
			this.nudScriptForm = new System.Windows.Forms.NumericUpDown();
			this.label5 = new System.Windows.Forms.Label();
			this.cmbScriptOpacity = new System.Windows.Forms.ComboBox();
			this.label6 = new System.Windows.Forms.Label();
			this.gpbSettingForm = new System.Windows.Forms.GroupBox();
			this.nudSettingForm = new System.Windows.Forms.NumericUpDown();
			this.label2 = new System.Windows.Forms.Label();
			this.cmbSettingOpacity = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.tbpAdvanced = new System.Windows.Forms.TabPage();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.btnRestore = new System.Windows.Forms.Button();
			this.btnHelpPath = new System.Windows.Forms.Button();
			this.btnImagePath = new System.Windows.Forms.Button();
			this.btnSysPath = new System.Windows.Forms.Button();
			this.label10 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.tbxHelpDir = new System.Windows.Forms.TextBox();
			this.tbxImageDir = new System.Windows.Forms.TextBox();
			this.tbxSysDir = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.fbdSysPath = new System.Windows.Forms.FolderBrowserDialog();
			this.fbdImagePath = new System.Windows.Forms.FolderBrowserDialog();
			this.fbdHelpPath = new System.Windows.Forms.FolderBrowserDialog();
			this.tabControl1.SuspendLayout();
			this.tbpToolFormsSetting.SuspendLayout();
			this.gpbDesignForm.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudDesignForm)).BeginInit();
			this.gpbScriptForm.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudScriptForm)).BeginInit();
			this.gpbSettingForm.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudSettingForm)).BeginInit();
			this.tbpAdvanced.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tbpToolFormsSetting);
			this.tabControl1.Controls.Add(this.tbpAdvanced);
			this.tabControl1.Location = new System.Drawing.Point(7, 7);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(371, 357);
			this.tabControl1.TabIndex = 0;
			// 
			// tbpToolFormsSetting
			// 
			this.tbpToolFormsSetting.Controls.Add(this.gpbDesignForm);
			this.tbpToolFormsSetting.Controls.Add(this.gpbScriptForm);
			this.tbpToolFormsSetting.Controls.Add(this.gpbSettingForm);
			this.tbpToolFormsSetting.Location = new System.Drawing.Point(4, 21);
			this.tbpToolFormsSetting.Name = "tbpToolFormsSetting";
			this.tbpToolFormsSetting.Padding = new System.Windows.Forms.Padding(3);
			this.tbpToolFormsSetting.Size = new System.Drawing.Size(363, 332);
			this.tbpToolFormsSetting.TabIndex = 0;
			this.tbpToolFormsSetting.Text = "视图设置";
			this.tbpToolFormsSetting.UseVisualStyleBackColor = true;
			// 
			// gpbDesignForm
			// 
			this.gpbDesignForm.Controls.Add(this.nudDesignForm);
			this.gpbDesignForm.Controls.Add(this.label3);
			this.gpbDesignForm.Controls.Add(this.cmbDesignOpacity);
			this.gpbDesignForm.Controls.Add(this.label4);
			this.gpbDesignForm.Location = new System.Drawing.Point(6, 109);
			this.gpbDesignForm.Name = "gpbDesignForm";
			this.gpbDesignForm.Size = new System.Drawing.Size(351, 96);
			this.gpbDesignForm.TabIndex = 5;
			this.gpbDesignForm.TabStop = false;
			this.gpbDesignForm.Text = "设计窗口";
			// 
			// nudDesignForm
			// 
			this.nudDesignForm.DecimalPlaces = 3;
			this.nudDesignForm.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
			this.nudDesignForm.Location = new System.Drawing.Point(89, 52);
			this.nudDesignForm.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.nudDesignForm.Name = "nudDesignForm";
			this.nudDesignForm.Size = new System.Drawing.Size(193, 21);
			this.nudDesignForm.TabIndex = 4;
			this.nudDesignForm.Tag = "";
			this.nudDesignForm.ValueChanged += new System.EventHandler(this.nudDesignForm_ValueChanged);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(6, 54);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(65, 12);
			this.label3.TabIndex = 2;
			this.label3.Text = "不透明度：";
			// 
			// cmbDesignOpacity
			// 
			this.cmbDesignOpacity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbDesignOpacity.FormattingEnabled = true;
			this.cmbDesignOpacity.Items.AddRange(new object[] {
            "总不透明",
            "仅活动时不透明",
            "仅不活动时不透明",
            "总透明"});
			this.cmbDesignOpacity.Location = new System.Drawing.Point(89, 25);
			this.cmbDesignOpacity.Name = "cmbDesignOpacity";
			this.cmbDesignOpacity.Size = new System.Drawing.Size(193, 20);
			this.cmbDesignOpacity.TabIndex = 1;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(6, 28);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(77, 12);
			this.label4.TabIndex = 0;
			this.label4.Text = "不透明类型：";
			// 
			// gpbScriptForm
			// 
			this.gpbScriptForm.Controls.Add(this.nudScriptForm);
			this.gpbScriptForm.Controls.Add(this.label5);
			this.gpbScriptForm.Controls.Add(this.cmbScriptOpacity);
			this.gpbScriptForm.Controls.Add(this.label6);
			this.gpbScriptForm.Location = new System.Drawing.Point(6, 211);
			this.gpbScriptForm.Name = "gpbScriptForm";
			this.gpbScriptForm.Size = new System.Drawing.Size(351, 96);
			this.gpbScriptForm.TabIndex = 5;
			this.gpbScriptForm.TabStop = false;
			this.gpbScriptForm.Text = "脚本编辑窗口";
			// 
			// nudScriptForm
			// 
			this.nudScriptForm.DecimalPlaces = 3;
			this.nudScriptForm.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
			this.nudScriptForm.Location = new System.Drawing.Point(89, 52);
			this.nudScriptForm.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.nudScriptForm.Name = "nudScriptForm";
			this.nudScriptForm.Size = new System.Drawing.Size(193, 21);
			this.nudScriptForm.TabIndex = 4;
			this.nudScriptForm.Tag = "";
			this.nudScriptForm.ValueChanged += new System.EventHandler(this.nudScriptForm_ValueChanged);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(6, 54);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(65, 12);
			this.label5.TabIndex = 2;
			this.label5.Text = "不透明度：";
			// 
			// cmbScriptOpacity
			// 
			this.cmbScriptOpacity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbScriptOpacity.FormattingEnabled = true;
			this.cmbScriptOpacity.Items.AddRange(new object[] {
            "总不透明",
            "仅活动时不透明",
            "仅不活动时不透明",
            "总透明"});
			this.cmbScriptOpacity.Location = new System.Drawing.Point(89, 25);
			this.cmbScriptOpacity.Name = "cmbScriptOpacity";
			this.cmbScriptOpacity.Size = new System.Drawing.Size(193, 20);
			this.cmbScriptOpacity.TabIndex = 1;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(6, 28);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(77, 12);
			this.label6.TabIndex = 0;
			this.label6.Text = "不透明类型：";
			// 
			// gpbSettingForm
			// 
			this.gpbSettingForm.Controls.Add(this.nudSettingForm);
			this.gpbSettingForm.Controls.Add(this.label2);
			this.gpbSettingForm.Controls.Add(this.cmbSettingOpacity);
			this.gpbSettingForm.Controls.Add(this.label1);
			this.gpbSettingForm.Location = new System.Drawing.Point(6, 6);
			this.gpbSettingForm.Name = "gpbSettingForm";
			this.gpbSettingForm.Size = new System.Drawing.Size(351, 96);
			this.gpbSettingForm.TabIndex = 1;
			this.gpbSettingForm.TabStop = false;
			this.gpbSettingForm.Text = "设置窗口";
			// 
			// nudSettingForm
			// 
			this.nudSettingForm.DecimalPlaces = 3;
			this.nudSettingForm.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
			this.nudSettingForm.Location = new System.Drawing.Point(89, 52);
			this.nudSettingForm.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.nudSettingForm.Name = "nudSettingForm";
			this.nudSettingForm.Size = new System.Drawing.Size(193, 21);
			this.nudSettingForm.TabIndex = 4;
			this.nudSettingForm.Tag = "";
			this.nudSettingForm.ValueChanged += new System.EventHandler(this.nudSettingForm_ValueChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(6, 54);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(65, 12);
			this.label2.TabIndex = 2;
			this.label2.Text = "不透明度：";
			// 
			// cmbSettingOpacity
			// 
			this.cmbSettingOpacity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSettingOpacity.FormattingEnabled = true;
			this.cmbSettingOpacity.Items.AddRange(new object[] {
            "总不透明",
            "仅活动时不透明",
            "仅不活动时不透明",
            "总透明"});
			this.cmbSettingOpacity.Location = new System.Drawing.Point(89, 25);
			this.cmbSettingOpacity.Name = "cmbSettingOpacity";
			this.cmbSettingOpacity.Size = new System.Drawing.Size(193, 20);
			this.cmbSettingOpacity.TabIndex = 1;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(6, 28);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(77, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = "不透明类型：";
			// 
			// tbpAdvanced
			// 
			this.tbpAdvanced.Controls.Add(this.groupBox1);
			this.tbpAdvanced.Location = new System.Drawing.Point(4, 21);
			this.tbpAdvanced.Name = "tbpAdvanced";
			this.tbpAdvanced.Size = new System.Drawing.Size(363, 332);
			this.tbpAdvanced.TabIndex = 1;
			this.tbpAdvanced.Text = "高级设置";
			this.tbpAdvanced.UseVisualStyleBackColor = true;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.btnRestore);
			this.groupBox1.Controls.Add(this.btnHelpPath);
			this.groupBox1.Controls.Add(this.btnImagePath);
			this.groupBox1.Controls.Add(this.btnSysPath);
			this.groupBox1.Controls.Add(this.label10);
			this.groupBox1.Controls.Add(this.label9);
			this.groupBox1.Controls.Add(this.label8);
			this.groupBox1.Controls.Add(this.tbxHelpDir);
			this.groupBox1.Controls.Add(this.tbxImageDir);
			this.groupBox1.Controls.Add(this.tbxSysDir);
			this.groupBox1.Controls.Add(this.label7);
			this.groupBox1.Location = new System.Drawing.Point(3, 3);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(357, 175);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "系统路径设置";
			// 
			// btnRestore
			// 
			this.btnRestore.Location = new System.Drawing.Point(203, 102);
			this.btnRestore.Name = "btnRestore";
			this.btnRestore.Size = new System.Drawing.Size(148, 23);
			this.btnRestore.TabIndex = 10;
			this.btnRestore.Text = "使用系统当前目录";
			this.btnRestore.UseVisualStyleBackColor = true;
			this.btnRestore.Click += new System.EventHandler(this.btnRestore_Click);
			// 
			// btnHelpPath
			// 
			this.btnHelpPath.Location = new System.Drawing.Point(318, 73);
			this.btnHelpPath.Name = "btnHelpPath";
			this.btnHelpPath.Size = new System.Drawing.Size(33, 23);
			this.btnHelpPath.TabIndex = 9;
			this.btnHelpPath.Text = "...";
			this.btnHelpPath.UseVisualStyleBackColor = true;
			this.btnHelpPath.Click += new System.EventHandler(this.btnHelpPath_Click);
			// 
			// btnImagePath
			// 
			this.btnImagePath.Location = new System.Drawing.Point(318, 46);
			this.btnImagePath.Name = "btnImagePath";
			this.btnImagePath.Size = new System.Drawing.Size(33, 23);
			this.btnImagePath.TabIndex = 8;
			this.btnImagePath.Text = "...";
			this.btnImagePath.UseVisualStyleBackColor = true;
			this.btnImagePath.Click += new System.EventHandler(this.btnImagePath_Click);
			// 
			// btnSysPath
			// 
			this.btnSysPath.Location = new System.Drawing.Point(318, 18);
			this.btnSysPath.Name = "btnSysPath";
			this.btnSysPath.Size = new System.Drawing.Size(33, 23);
			this.btnSysPath.TabIndex = 7;
			this.btnSysPath.Text = "...";
			this.btnSysPath.UseVisualStyleBackColor = true;
			this.btnSysPath.Click += new System.EventHandler(this.btnSysPath_Click);
			// 
			// label10
			// 
			this.label10.AutoEllipsis = true;
			this.label10.Location = new System.Drawing.Point(6, 148);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(345, 24);
			this.label10.TabIndex = 6;
			this.label10.Text = "警告：如无特殊情况，请勿更改其中内容，否则系统可能无法正常运行。";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(6, 78);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(77, 12);
			this.label9.TabIndex = 5;
			this.label9.Text = "帮助文档路径";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(6, 51);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(53, 12);
			this.label8.TabIndex = 4;
			this.label8.Text = "图片路径";
			// 
			// tbxHelpDir
			// 
			this.tbxHelpDir.BackColor = System.Drawing.SystemColors.Window;
			this.tbxHelpDir.Location = new System.Drawing.Point(108, 75);
			this.tbxHelpDir.Name = "tbxHelpDir";
			this.tbxHelpDir.ReadOnly = true;
			this.tbxHelpDir.Size = new System.Drawing.Size(204, 21);
			this.tbxHelpDir.TabIndex = 3;
			// 
			// tbxImageDir
			// 
			this.tbxImageDir.BackColor = System.Drawing.SystemColors.Window;
			this.tbxImageDir.Location = new System.Drawing.Point(108, 48);
			this.tbxImageDir.Name = "tbxImageDir";
			this.tbxImageDir.ReadOnly = true;
			this.tbxImageDir.Size = new System.Drawing.Size(204, 21);
			this.tbxImageDir.TabIndex = 2;
			// 
			// tbxSysDir
			// 
			this.tbxSysDir.BackColor = System.Drawing.SystemColors.Window;
			this.tbxSysDir.Location = new System.Drawing.Point(108, 20);
			this.tbxSysDir.Name = "tbxSysDir";
			this.tbxSysDir.ReadOnly = true;
			this.tbxSysDir.Size = new System.Drawing.Size(204, 21);
			this.tbxSysDir.TabIndex = 1;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(6, 23);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(53, 12);
			this.label7.TabIndex = 0;
			this.label7.Text = "系统路径";
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(184, 370);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(91, 26);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "确定(&O)";
			this.btnOK.UseVisualStyleBackColor = true;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(281, 370);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(91, 26);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "取消(&C)";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// fbdSysPath
			// 
			this.fbdSysPath.Description = "选择系统运行的路径。";
			// 
			// fbdImagePath
			// 
			this.fbdImagePath.Description = "选择图片库图片所保存的目录。";
			// 
			// fbdHelpPath
			// 
			this.fbdHelpPath.Description = "选择帮助文档所在的目录。";
			// 
			// ViewSettingForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(384, 403);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.tabControl1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.HelpButton = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ViewSettingForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "设置";
			this.Load += new System.EventHandler(this.ViewSettingForm_Load);
			this.tabControl1.ResumeLayout(false);
			this.tbpToolFormsSetting.ResumeLayout(false);
			this.gpbDesignForm.ResumeLayout(false);
			this.gpbDesignForm.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudDesignForm)).EndInit();
			this.gpbScriptForm.ResumeLayout(false);
			this.gpbScriptForm.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudScriptForm)).EndInit();
			this.gpbSettingForm.ResumeLayout(false);
			this.gpbSettingForm.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudSettingForm)).EndInit();
			this.tbpAdvanced.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		public ViewSettingForm()
		{
			InitializeComponent();
		}

		private void ViewSettingForm_Load(object sender, System.EventArgs e)
		{
			// The stored style is one-based and the combo index zero-based, so style 1 selects the
			// first of the four entries. A style of 0 yields -1, which clears the selection, and a
			// style above 4 makes SelectedIndex throw.
			cmbSettingOpacity.SelectedIndex = (int)ViewSettingItem.ToolFormView.SettingFormOpacityStyle - 1;
			// Assigning Value outside the spinner's 0 to 1 range throws, so a stored opacity
			// outside that range fails here.
			nudSettingForm.Value = (decimal)ViewSettingItem.ToolFormView.SettingFormOpacity;
			cmbDesignOpacity.SelectedIndex = (int)ViewSettingItem.ToolFormView.DesignFormOpacityStyle - 1;
			nudDesignForm.Value = (decimal)ViewSettingItem.ToolFormView.DesignFormOpacity;
			cmbScriptOpacity.SelectedIndex = (int)ViewSettingItem.ToolFormView.ScriptFormOpacityStyle - 1;
			nudScriptForm.Value = (decimal)ViewSettingItem.ToolFormView.ScriptFormOpacity;
            // The chained assignment shows the path and also makes it the browser's starting
            // folder.
            this.tbxSysDir.Text = fbdSysPath.SelectedPath = ProgramRunningData.SysDir;
            this.tbxImageDir.Text = fbdImagePath.SelectedPath = ProgramRunningData.ImageDir;
            this.tbxHelpDir.Text = fbdHelpPath.SelectedPath = ProgramRunningData.HelpDir;
		}

		private void nudSettingForm_ValueChanged(object sender, System.EventArgs e)
		{
			// An invalid value is replaced by the stored setting, not by the previous edit. That
			// assignment raises ValueChanged again, and the restored value then passes this check.
			if(nudSettingForm.Value > 1 || nudSettingForm.Value < 0)
			{
				MessageBox.Show(this, "设置窗口不透明度设置值无效！", "用户非法输入", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				nudSettingForm.Value = (decimal)ViewSettingItem.ToolFormView.SettingFormOpacity;
			}
		}

		private void nudDesignForm_ValueChanged(object sender, System.EventArgs e)
		{
			if(nudDesignForm.Value > 1 || nudDesignForm.Value < 0)
			{
				MessageBox.Show(this, "设计窗口不透明度设置值无效！", "用户非法输入", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				nudDesignForm.Value = (decimal)ViewSettingItem.ToolFormView.DesignFormOpacity;
			}
		}

		private void nudScriptForm_ValueChanged(object sender, System.EventArgs e)
		{
			if(nudScriptForm.Value > 1 || nudScriptForm.Value < 0)
			{
				MessageBox.Show(this, "脚本编辑窗口不透明度设置值无效！", "用户非法输入", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				nudScriptForm.Value = (decimal)ViewSettingItem.ToolFormView.ScriptFormOpacity;
			}
		}

        /// <summary>
        /// If the browser is cancelled, the text box keeps its current path.
        /// </summary>
        private void btnSysPath_Click(object sender, EventArgs e)
        {
            if (this.fbdSysPath.ShowDialog() == DialogResult.OK)
            {
                this.tbxSysDir.Text = this.fbdSysPath.SelectedPath;
            }
        }

        private void btnImagePath_Click(object sender, EventArgs e)
        {
            if (this.fbdImagePath.ShowDialog() == DialogResult.OK)
            {
                this.tbxImageDir.Text = this.fbdImagePath.SelectedPath;
            }
        }

        private void btnHelpPath_Click(object sender, EventArgs e)
        {
            if (this.fbdHelpPath.ShowDialog() == DialogResult.OK)
            {
                this.tbxHelpDir.Text = this.fbdHelpPath.SelectedPath;
            }
        }

        private void btnRestore_Click(object sender, EventArgs e)
        {
            // With a startup path of C:\App, this gives C:\App, C:\App\IMAGE and C:\App\help. The
            // browsers' SelectedPath is not updated, so the next browse still opens at the folder
            // loaded earlier.
            this.tbxSysDir.Text = Application.StartupPath;
            this.tbxImageDir.Text = Application.StartupPath + @"\IMAGE";
            this.tbxHelpDir.Text = Application.StartupPath + @"\help";
        }
	}
}
