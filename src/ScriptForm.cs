/*
 * A floating tool window that holds the script text box. It changes its opacity as it gains or
 * loses focus, based on the shared view settings. It marks the open file as modified whenever the
 * text changes. When the user closes it, it hides itself and raises Apply instead of closing. It
 * only really closes when its owner closes or the application exits.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using 图像快快V.WorldItems;
using ViewSettingItem = 图像快快V.WorldItems.ViewSettingItem;

namespace 图像快快V
{
    public class ScriptForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Raised when the user tries to close the window. Closing requires at least one
        /// subscriber; without one the application exits.
        /// </summary>
        public event System.EventHandler Apply;
        /// <summary>
        /// Set to 1 only while Apply handlers run during a hide-on-close, then reset to 0, so
        /// handlers can tell they were called from closing.
        /// </summary>
        public int EventNum = 0;
        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.TextBox scriptBox;

        public ScriptForm()
        {
            this.InitializeComponent();
        }

        private void ScriptForm_Load(object sender, System.EventArgs e)
        {
            // Centres the form horizontally, shifts it 200 px left, and puts its bottom 40 px
            // above the working area. For example, a 1920 px wide area and a 692 px form give Left
            // = (1920 - 692) / 2 - 200 = 414.
            this.Left = (Screen.PrimaryScreen.WorkingArea.Width - this.Width) / 2 - 200;
            this.Top = Screen.PrimaryScreen.WorkingArea.Height - this.Height - 40;
        }

        private void ScriptForm_SizeChanged(object sender, System.EventArgs e)
        {
            // Keeps the text box filling the form, minus fixed margins for the frame and caption.
            this.scriptBox.Width = this.Width - 7;
            this.scriptBox.Height = this.Height - 25;
        }

        private void ScriptForm_Enter(object sender, System.EventArgs e)
        {
            // Runs on Activated. WHOLE and ACTIVE_OPACITY make the window fully opaque, while
            // DEACTIVE_OPACITY and NEVER apply the configured ScriptFormOpacity.
            switch (图像快快V.WorldItems.ViewSettingItem.ToolFormView.ScriptFormOpacityStyle)
            {
                case WorldItems.ViewSettingItem.OpacityStyle.WHOLE:
                    {
                        this.Opacity = 1;
                        break;
                    }
                case WorldItems.ViewSettingItem.OpacityStyle.ACTIVE_OPACITY:
                    {
                        this.Opacity = 1;
                        break;
                    }
                case WorldItems.ViewSettingItem.OpacityStyle.DEACTIVE_OPACITY:
                    {
                        this.Opacity = WorldItems.ViewSettingItem.ToolFormView.ScriptFormOpacity;
                        break;
                    }
                case WorldItems.ViewSettingItem.OpacityStyle.NEVER:
                    {
                        this.Opacity = WorldItems.ViewSettingItem.ToolFormView.ScriptFormOpacity;
                        break;
                    }
                default:
                    {
                        // Any unrecognised style is treated as corrupt settings and ends the
                        // application.
                        System.Windows.Forms.MessageBox.Show(this, "系统设置出现严重错误！", "系统错误", 
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Application.Exit();
                        break;
                    }
            }
        }

        private void ScriptForm_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // Runs on Deactivate, the mirror of the activation handler. ACTIVE_OPACITY and
                // NEVER apply the configured opacity, while WHOLE and DEACTIVE_OPACITY stay fully
                // opaque.
                switch (ViewSettingItem.ToolFormView.ScriptFormOpacityStyle)
                {
                    case ViewSettingItem.OpacityStyle.WHOLE:
                        {
                            this.Opacity = 1;
                            break;
                        }
                    case ViewSettingItem.OpacityStyle.ACTIVE_OPACITY:
                        {
                            this.Opacity = ViewSettingItem.ToolFormView.ScriptFormOpacity;
                            break;
                        }
                    case ViewSettingItem.OpacityStyle.DEACTIVE_OPACITY:
                        {
                            this.Opacity = 1;
                            break;
                        }
                    case ViewSettingItem.OpacityStyle.NEVER:
                        {
                            this.Opacity = ViewSettingItem.ToolFormView.ScriptFormOpacity;
                            break;
                        }
                    default:
                        {
                            System.Windows.Forms.MessageBox.Show(this, "系统设置出现严重错误！", "系统错误", 
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                            Application.Exit();
                            break;
                        }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("ERROR!");
            }
        }

        private void ScriptForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Every close reason except owner closing and an application exit call is turned into
            // a hide, so the same instance and its text survive.
            if ((e.CloseReason != System.Windows.Forms.CloseReason.FormOwnerClosing)
                && e.CloseReason != System.Windows.Forms.CloseReason.ApplicationExitCall)
            {
                this.Visible = false;
                this.EventNum = 1;
                // 向外部界面发送事件
                if (this.Apply != null)
                {
                    Apply(this, new EventArgs());
                }
                else
                {
                    // With no Apply subscriber, the main window cannot learn of the close, so the
                    // program stops.
                    MessageBox.Show(this, "脚本编辑窗口与主窗口通讯失败，请检查是否正确安装程序！\n程序会就此中止。",
                        "错误！", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Application.Exit();
                }
                // Cancelling keeps the form alive so it can be shown again later.
                e.Cancel = true;
                this.EventNum = 0;
            }
            else
            {
                // Owner or application shutdown lets the form close and be disposed normally.
                e.Cancel = false;
            }
        }

        private void scriptBox_TextChanged(object sender, EventArgs e)
        {
            // Any edit, including one set from code, flags the shared file state as unsaved.
            ProgramRunningData.isFileModified = true;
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

        /// <summary>
        /// Note that Activated is wired to ScriptForm_Enter and Deactivate to ScriptForm_Leave, not
        /// to the Enter and Leave events.
        /// </summary>
        private void InitializeComponent()
        {
            this.scriptBox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // scriptBox
            // 
            this.scriptBox.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.scriptBox.Location = new System.Drawing.Point(-1, 0);
            this.scriptBox.Multiline = true;
            this.scriptBox.Name = "scriptBox";
            this.scriptBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.scriptBox.Size = new System.Drawing.Size(677, 129);
            this.scriptBox.TabIndex = 0;
            this.scriptBox.TextChanged += new System.EventHandler(this.scriptBox_TextChanged);
            // 
            // ScriptForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(676, 128);
            this.Controls.Add(this.scriptBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "ScriptForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "脚本编辑窗口";
            this.Deactivate += new System.EventHandler(this.ScriptForm_Leave);
            this.SizeChanged += new System.EventHandler(this.ScriptForm_SizeChanged);
            this.Activated += new System.EventHandler(this.ScriptForm_Enter);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ScriptForm_FormClosing);
            this.Load += new System.EventHandler(this.ScriptForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
