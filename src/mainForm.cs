/*
 * Main window of a script-driven plotting tool that holds the current script file, the rendered
 * bitmap and three tool windows (script, settings, design). Drawing takes the script box text,
 * runs it through Commands onto the shared image, then paints that image into the scrolling panel
 * fpnMain. The tool windows talk back through one Apply event each, with EventNum choosing the
 * action and EventReturn or EventMessage carrying data. File state lives in
 * ProgramRunningData.nowFileName and isFileModified, and each action that would drop the script
 * first asks CheckFileSaved.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using 图像快快V.WorldItems;
using ViewSettingItem = 图像快快V.WorldItems.ViewSettingItem;
using DrawingSettingItems = 图像快快V.WorldItems.DrawingSettingItems;
using PlotSettingItem = 图像快快V.WorldItems.PlotSettingItem;

namespace 图像快快V
{
    public class mainForm : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem 文件FToolStripMenuItem;
        private ToolStripMenuItem 新建HToolStripMenuItem;
        private ToolStripMenuItem 打开OToolStripMenuItem;
        private ToolStripMenuItem 保存SToolStripMenuItem;
        private ToolStripMenuItem 另存为AToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem 退出EToolStripMenuItem;
        private ToolStripMenuItem 视图VToolStripMenuItem;
        private ToolStripMenuItem 图像IToolStripMenuItem;
        private ToolStripMenuItem 帮助HToolStripMenuItem;
        private ToolStripMenuItem 关于HToolStripMenuItem;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabel1;
        /// <summary>
        /// Created with the form, so the Apply handlers and menu toggles can reach these windows
        /// even when they are never shown at start.
        /// </summary>
        public ScriptForm dblScript = new ScriptForm();
        public ToolStripMenuItem 脚本控制窗口ToolStripMenuItem;
        public SettingForm dblSetting = new SettingForm();
        private ToolStripMenuItem 设置窗口ToolStripMenuItem;
        public DesignForm dblDesign = new DesignForm();
        private ToolStripMenuItem 设计窗口ToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem 视图设置ToolStripMenuItem;
        /// <summary>
        /// Null until the first draw. The draw, continue, paint, save-image, pan, zoom and mouse
        /// handlers all share this one bitmap.
        /// </summary>
        private System.Drawing.Image image;
        /// <summary>
        /// Scrolling drawing surface; its AutoScrollMinSize follows the image size so a bitmap
        /// larger than the panel can be scrolled.
        /// </summary>
        private Panel fpnMain;
        private ToolStripMenuItem 绘图运行DToolStripMenuItem;
        private ToolStripMenuItem 图片另存为MToolStripMenuItem;
        private SaveFileDialog ImageSaver;
        private SaveFileDialog FileSaver;
        private OpenFileDialog FileOpener;
        private ToolStripMenuItem 数据库DToolStripMenuItem;
        private ToolStripMenuItem 编辑函数库UToolStripMenuItem;
        private ToolStripMenuItem 编辑解析几何库OToolStripMenuItem;
        private ToolStripMenuItem 编辑图片库MToolStripMenuItem;
        private ToolStripMenuItem 承前运行BToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem3;
        private ToolStripMenuItem 清空脚本代码ToolStripMenuItem;
        private ToolStripMenuItem 回到基本代码ToolStripMenuItem;
        private ColorDialog colorDialog1;
        private GroupBox gbxMobilityZoom;
        private Button btnImageRight;
        private Button btnImageDown;
        private Button btnImageUp;
        private Button btnImageLeft;
        private Label lblUnitSize;
        private Button btnZoomDowm;
        private Button btnZoomUp;
        private ToolStripMenuItem 移动缩放ToolStripMenuItem;
        private ToolStripMenuItem 插入基本代码ToolStripMenuItem;
    private ToolStripMenuItem 使用指南GToolStripMenuItem;

        /// <summary>
        /// Only builds the controls; tool windows, image size and start-up file are handled later
        /// in mainForm_Load.
        /// </summary>
        public mainForm()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }
        /// <summary>
        /// Runs the resize logic first so fpnMain already has its final size when it is copied into
        /// ImageSize, making the default bitmap fill the panel.
        /// </summary>
        private void mainForm_Load(object sender, EventArgs e)
        {
            mainForm_SizeChanged(sender, e);
            DrawingSettingItems.DrawingValue.ImageSize = fpnMain.Size;
            //调入启动窗口
            StartForm dblStart = new StartForm();
            // The start window is shown modeless, so loading carries on beneath it.
            dblStart.Show();
            // Each tool window's Apply handler is attached at once, so a window hidden at start
            // still works when the menu shows it; the window is shown only when its boot setting
            // is on.
            dblScript.Apply += new EventHandler(dblScript_Apply);
            dblSetting.Apply += new EventHandler(dblSetting_Apply);
            dblDesign.Apply += new EventHandler(dblDesign_Apply);
            if (ViewSettingItem.BootVisibleSetting.ScriptForm)
            {
                try
                {
                    dblScript.Show(this);
                }
                catch (Exception ExeErr)
                {
                    // A failure to show any of the three tool windows at boot ends the whole
                    // application after the message.
                    MessageBox.Show(this, "无法打开“脚本编辑”窗口，请检查是否正确安装程序。\n程序会就此中止。", "错误！", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Application.Exit();
                }
            }
            if (ViewSettingItem.BootVisibleSetting.SettingForm)
            {
                try
                {
                    dblSetting.Show(this);
                }
                catch (Exception ExeErr)
                {
                    MessageBox.Show(this, "无法打开“设置”窗口，请检查是否正确安装程序。\n程序会就此中止。", "错误！", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Application.Exit();
                }
            }
            if (ViewSettingItem.BootVisibleSetting.DesignForm)
            {
                try
                {
                    dblDesign.Show(this);
                }
                catch (Exception ExeErr)
                {
                    MessageBox.Show(this, "无法打开“设计”窗口，请检查是否正确安装程序。\n程序会就此中止。", "错误！", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Application.Exit();
                }
            }
            // A file path passed on the command line is opened by filling the dialog's FileName
            // and calling its FileOk handler directly, so the same load steps run without showing
            // the dialog.
            if (ProgramRunningData.CommandArgs.Length > 0)
            {
                FileOpener.FileName = ProgramRunningData.CommandArgs[0];
                FileOpener_FileOk(sender, new CancelEventArgs());
            }
        }

        /// <summary>
        /// Fits the status label and panel to the form and repaints at once. Example: a
        /// 600-pixel-wide form gives a 200-pixel label, which is below 207, so its text is aligned
        /// left; at 800 the label is 400 wide and aligned right.
        /// </summary>
        private void mainForm_SizeChanged(object sender, EventArgs e)
        {
            toolStripStatusLabel1.Width = this.Width - 400;
            if (toolStripStatusLabel1.Width < 207)
            {
                toolStripStatusLabel1.TextAlign = ContentAlignment.MiddleLeft;
            }
            else
            {
                toolStripStatusLabel1.TextAlign = ContentAlignment.MiddleRight;
            }
            // The 8 and 83 pixel margins leave room for the border, menu strip and status strip.
            fpnMain.Width = this.Width - 8;
            fpnMain.Height = this.Height - 83;
            // Paints straight through a temporary Graphics instead of waiting for a Paint message,
            // so the image shows at once after resizing.
            using (Graphics panelGraph = fpnMain.CreateGraphics())
                fpnMain_Paint(sender, new PaintEventArgs(panelGraph, new Rectangle(new Point(0, 0), fpnMain.Size)));
        }
        /// <summary>
        /// Closing is cancelled only when CheckFileSaved returns false, for example when the user
        /// picks Cancel or dismisses Save As without a name.
        /// </summary>
        private void mainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            bool dblCheck = true;
            if (ProgramRunningData.isFileModified)
            {
                dblCheck = CheckFileSaved(sender, e);
            }
            e.Cancel = !dblCheck;
        }
        /// <summary>
        /// The unsaved-file check runs only after the new-file dialog returns OK, so cancelling
        /// that dialog never prompts.
        /// </summary>
        private void 新建HToolStripMenuItem_Click(object sender, EventArgs e)
        {
            NewFileForm dblForm = new NewFileForm();
            if (dblForm.ShowDialog(this) == DialogResult.OK)
            {
                bool dblCheck = true;
                if (ProgramRunningData.isFileModified)
                {
                    dblCheck = CheckFileSaved(sender, e);
                }
                if (!dblCheck)
                {
                    return;
                }
                // Only children of "BasicNode" load template text; any other selection keeps the
                // current script but still clears the file name and modified flag below.
                if (dblForm.CheckNo.Parent.Name == "BasicNode")//基本脚本节点
                {
                    switch (dblForm.CheckNo.Name)
                    {
                        case "EmptyNode":
                            dblScript.scriptBox.Text = "";
                            break;
                        case "StandardNode":
                            dblScript.scriptBox.Text = "cls\r\ndrawplot\n";
                            break;
                        case "HelloNode":
                            dblScript.scriptBox.Text = "cls\r\ndrawplot\r\ndrawfun(sin(x))\r\ndrawfun(x^2)\r\n";
                            break;
                        // An unknown node name under "BasicNode" returns before the file state is
                        // reset.
                        default:
                            MessageBox.Show("选择系统出现错误，新建文件失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                    }
                }
                ProgramRunningData.nowFileName = "";
                ProgramRunningData.isFileModified = false;
                this.Text = "图像快快 V";
            }
        }

        /// <summary>
        /// The dialog is shown only when the current script is saved or may be dropped; loading
        /// itself happens in FileOpener_FileOk.
        /// </summary>
        private void 打开OToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool dblCheck = true;
            if (ProgramRunningData.isFileModified)
            {
                dblCheck = CheckFileSaved(sender, e);
            }
            if (dblCheck)
            {
                FileOpener.ShowDialog();
            }
        }
        /// <summary>
        /// Loads the chosen file into the script box, makes it the current file and clears the
        /// modified flag.
        /// </summary>
        private void FileOpener_FileOk(object sender, CancelEventArgs e)
        {
            dblScript.scriptBox.Text = PublicFunctions.Open(FileOpener.FileName);
            ProgramRunningData.nowFileName = FileOpener.FileName;
            ProgramRunningData.isFileModified = false;
            this.Text = "图像快快 V - " + FileOpener.FileName;
            // Reloads the settings window after the script text changes.
            dblSetting.SettingForm_Load(sender, e);
        }
        /// <summary>
        /// With no current file name this falls through to the Save As dialog, whose FileOk handler
        /// does the writing.
        /// </summary>
        private void 保存SToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ProgramRunningData.nowFileName == "")
            {
                另存为AToolStripMenuItem_Click(sender, e);
                return;
            }
            // The modified flag is cleared before the write.
            ProgramRunningData.isFileModified = false;
            PublicFunctions.Save(ProgramRunningData.nowFileName, dblScript.scriptBox.Text);
        }

        /// <summary>
        /// Only shows the dialog; the write happens in FileSaver_FileOk, so a cancelled dialog
        /// leaves nowFileName unchanged.
        /// </summary>
        private void 另存为AToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FileSaver.ShowDialog();
        }
        private void FileSaver_FileOk(object sender, CancelEventArgs e)
        {
            PublicFunctions.Save(FileSaver.FileName, dblScript.scriptBox.Text);
            ProgramRunningData.isFileModified = false;
            ProgramRunningData.nowFileName = FileSaver.FileName;
            this.Text = "图像快快 V - " + FileSaver.FileName;
        }
        /// <summary>
        /// Nothing happens before the first draw, since there is no bitmap to save.
        /// </summary>
        private void 图片另存为MToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (image != null)
            {
                ImageSaver.ShowDialog();
            }
        }
        private void ImageSaver_FileOk(object sender, CancelEventArgs e)
        {
            // Always writes JPEG data, matching the dialog's single filter.
            image.Save(ImageSaver.FileName, System.Drawing.Imaging.ImageFormat.Jpeg);
        }
        private void 退出EToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The menu check mark and the script window's visibility are flipped together so they stay
        /// in step; the Apply handler clears the mark when the window closes itself.
        /// </summary>
        private void 脚本控制窗口ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            脚本控制窗口ToolStripMenuItem.Checked = !脚本控制窗口ToolStripMenuItem.Checked;
            dblScript.Visible = 脚本控制窗口ToolStripMenuItem.Checked;
        }
        private void 设置窗口ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            设置窗口ToolStripMenuItem.Checked = !设置窗口ToolStripMenuItem.Checked;
            dblSetting.Visible = 设置窗口ToolStripMenuItem.Checked;
        }
        private void 设计窗口ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            设计窗口ToolStripMenuItem.Checked = !设计窗口ToolStripMenuItem.Checked;
            dblDesign.Visible = 设计窗口ToolStripMenuItem.Checked;
        }
        /// <summary>
        /// Shows or hides the pan and zoom group box on the drawing panel.
        /// </summary>
        private void 移动缩放ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            移动缩放ToolStripMenuItem.Checked = !移动缩放ToolStripMenuItem.Checked;
            gbxMobilityZoom.Visible = 移动缩放ToolStripMenuItem.Checked;
        }
        /// <summary>
        /// The dialog is disposed whether or not OK was pressed; values are copied into the shared
        /// settings only on OK.
        /// </summary>
        private void 视图设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ViewSettingForm dblForm = new ViewSettingForm();
            if (dblForm.ShowDialog(this) == DialogResult.OK)
            {
                //设置各个值
                ViewSettingItem.ToolFormView.SettingFormOpacity = (double)dblForm.nudSettingForm.Value;
                ViewSettingItem.ToolFormView.DesignFormOpacity = (double)dblForm.nudDesignForm.Value;
                ViewSettingItem.ToolFormView.ScriptFormOpacity = (double)dblForm.nudScriptForm.Value;
                // Combo box index 0 maps to enum value 1, so each list entry is one below its
                // OpacityStyle value.
                ViewSettingItem.ToolFormView.SettingFormOpacityStyle = (ViewSettingItem.OpacityStyle)(dblForm.cmbSettingOpacity.SelectedIndex + 1);
                ViewSettingItem.ToolFormView.DesignFormOpacityStyle = (ViewSettingItem.OpacityStyle)(dblForm.cmbDesignOpacity.SelectedIndex + 1);
                ViewSettingItem.ToolFormView.ScriptFormOpacityStyle = (ViewSettingItem.OpacityStyle)(dblForm.cmbScriptOpacity.SelectedIndex + 1);
                
                // The three directory paths are handed to ProgramRunningData, which keeps them for
                // later path lookups such as ReadPath.
                ProgramRunningData.ChangeSysDir(dblForm.tbxSysDir.Text);
                ProgramRunningData.ChangeImageDir(dblForm.tbxImageDir.Text);
                ProgramRunningData.ChangeHelpDir(dblForm.tbxHelpDir.Text);
            }
            dblForm.Dispose();
        }

        /// <summary>
        /// Full redraw. The bitmap is rebuilt when missing or when ImageSize has changed; otherwise
        /// the existing one is reused and cleared only when IsCleanBefore is set.
        /// </summary>
        private void 绘图运行DToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool dblCheck = (image != null);
            Graphics dblGraph;
            // A size change disposes the old bitmap before making a new one of ImageSize, so the
            // old GDI resources are released.
            if (dblCheck && image.Size != DrawingSettingItems.DrawingValue.ImageSize)
            {
                image.Dispose();
                image = new Bitmap(DrawingSettingItems.DrawingValue.ImageSize.Width, DrawingSettingItems.DrawingValue.ImageSize.Height);
                // Setting AutoScrollMinSize to the image size gives the panel scroll bars when the
                // bitmap is larger than it.
                fpnMain.AutoScrollMinSize = image.Size;
                dblGraph = Graphics.FromImage(image);
                dblGraph.Clear(ColorSettingItems.BackGroud);
            }
            else if(!dblCheck)
            {
                image = new Bitmap(DrawingSettingItems.DrawingValue.ImageSize.Width, DrawingSettingItems.DrawingValue.ImageSize.Height);
                fpnMain.AutoScrollMinSize = image.Size;
                dblGraph = Graphics.FromImage(image);
                dblGraph.Clear(ColorSettingItems.BackGroud);
            }
            else
            {
                dblGraph = Graphics.FromImage(image);
            }
            if (DrawingSettingItems.DrawingChecked.IsCleanBefore)
            {
                dblGraph.Clear(ColorSettingItems.BackGroud);
            }
            // Commands runs the script text onto dblGraph; the Graphics is disposed right after so
            // the bitmap is free for painting and saving.
            Commands dblCom = new Commands(dblScript.scriptBox.Text, dblGraph, image.Size, DrawingSettingItems.DrawingValue.Quality);
            dblCom.Run();
            dblGraph.Dispose();
            using (Graphics panelGraph = fpnMain.CreateGraphics())
                fpnMain_Paint(sender, new PaintEventArgs(panelGraph, new Rectangle()));
            // Reloads the settings window after each run.
            dblSetting.SettingForm_Load(sender, e);
            // Centres the view on an image wider than the panel. The setter takes positive offsets
            // while the getter returns negatives, hence the negated Y. Example: image 1000 wide,
            // panel 600 gives a scroll X of 200.
            if (fpnMain.Size.Width < fpnMain.AutoScrollMinSize.Width)
            {
                fpnMain.AutoScrollPosition = new Point((fpnMain.AutoScrollMinSize.Width - fpnMain.Size.Width) / 2, -fpnMain.AutoScrollPosition.Y);
            }
            if (fpnMain.Size.Height < fpnMain.AutoScrollMinSize.Height)
            {
                fpnMain.AutoScrollPosition = new Point(-fpnMain.AutoScrollPosition.X, (fpnMain.AutoScrollMinSize.Height - fpnMain.Size.Height) / 2);
            }
        }
        /// <summary>
        /// Draws on top of the existing bitmap: it is never resized or cleared here, only created
        /// when missing, and Run gets (false, false) where the full draw uses the parameterless
        /// Run.
        /// </summary>
        private void 承前运行BToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Graphics dblGraph;
            if (image == null)
            {
                image = new Bitmap(DrawingSettingItems.DrawingValue.ImageSize.Width, DrawingSettingItems.DrawingValue.ImageSize.Height);
                fpnMain.AutoScrollMinSize = image.Size;
                dblGraph = Graphics.FromImage(image);
                dblGraph.Clear(ColorSettingItems.BackGroud);
            }
            else
            {
                dblGraph = Graphics.FromImage(image);
            }
            Commands dblCom = new Commands(dblScript.scriptBox.Text, dblGraph, image.Size, DrawingSettingItems.DrawingValue.Quality);
            dblCom.Run(false, false);
            dblGraph.Dispose();
            using (Graphics panelGraph = fpnMain.CreateGraphics())
                fpnMain_Paint(sender, new PaintEventArgs(panelGraph, new Rectangle()));
            dblSetting.SettingForm_Load(sender, e);
        }
        /// <summary>
        /// Asks for confirmation only when the script has unsaved changes.
        /// </summary>
        private void 清空脚本代码ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!ProgramRunningData.isFileModified || MessageBox.Show("确认清空现有的脚本代码。", "确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                dblScript.scriptBox.Text = "";
            }
        }
        /// <summary>
        /// Replaces the whole script with the two base calls, after the same confirmation rule as
        /// clearing.
        /// </summary>
        private void 回到基本代码ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!ProgramRunningData.isFileModified || MessageBox.Show("确认清空现有的脚本代码。", "确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                dblScript.scriptBox.Text = "cls()\r\ndrawplot()\r\n";
            }
        }
        /// <summary>
        /// Puts the base calls in front of the current script without asking, keeping the existing
        /// text after them.
        /// </summary>
        private void 插入基本代码ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            dblScript.scriptBox.Text = "cls()\r\ndrawplot()\r\n" + dblScript.scriptBox.Text;
        }

        /// <summary>
        /// The library editor is modal, so the design window's function list is refilled only after
        /// it closes.
        /// </summary>
        private void 编辑函数库UToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FunManageForm dblForm = new FunManageForm();
            dblForm.ShowDialog(this);
            dblDesign.FillFunctionList();
        }
        private void 编辑解析几何库OToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ForManageForm dblForm = new ForManageForm();
            dblForm.ShowDialog(this);
            dblDesign.FillFormulaList();
        }
        private void 编辑图片库MToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ImgManageForm dblForm = new ImgManageForm();
            dblForm.ShowDialog(this);
            dblDesign.FillImageList();
        }

        private void 关于HToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                AboutForm dblAbout = new AboutForm();
                dblAbout.ShowDialog();
                dblAbout.Dispose();
            }
            catch (Exception ExeErr)
            {
                MessageBox.Show(this, "无法打开“关于”窗口，请检查是否正确安装程序。\n程序不会就此中止。", "错误！", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// EventNum 1 means the script window closed itself, so the menu check mark is cleared to
        /// match.
        /// </summary>
        private void dblScript_Apply(object sender, EventArgs e)
        {
            switch (dblScript.EventNum)
            {
                case 1://关闭控制窗口
                    脚本控制窗口ToolStripMenuItem.Checked = false;
                    break;
            }
        }
        /// <summary>
        /// EventNum 21 is a request: the panel size is written into EventReturn for the settings
        /// window to read once the event returns.
        /// </summary>
        private void dblSetting_Apply(object sender, EventArgs e)
        {
            switch (dblSetting.EventNum)
            {
                case 1://关闭控制窗口
                    设置窗口ToolStripMenuItem.Checked = false;
                    break;
                case 21://获得预览窗口大小
                    dblSetting.EventReturn = fpnMain.Size;
                    break;
            }
        }
        /// <summary>
        /// EventNum 10 appends EventMessage to the script box as a new line.
        /// </summary>
        private void dblDesign_Apply(object sender, EventArgs e)
        {
            switch (dblDesign.EventNum)
            {
                case 1://关闭设计窗口
                    设计窗口ToolStripMenuItem.Checked = false;
                    break;
                case 10://输入脚本文本
                    // Lines.Length is checked first so an empty script is never indexed; a newline
                    // is added only when the text does not already end with one.
                    if (dblScript.scriptBox.Lines.Length != 0 && dblScript.scriptBox.Text[dblScript.scriptBox.Text.Length - 1] != '\n')
                    {
                        dblScript.scriptBox.Text += "\r\n";
                    }
                    dblScript.scriptBox.Text += dblDesign.EventMessage;
                    break;
            }
        }
        /// <summary>
        /// Clears to the background colour and draws the bitmap at AutoScrollPosition, which is
        /// zero or negative. Example: scrolled 200 pixels right gives (-200, 0), so the image is
        /// drawn 200 pixels to the left.
        /// </summary>
        private void fpnMain_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.Clear(ColorSettingItems.BackGroud);
            if(image != null)
            {
                e.Graphics.DrawImage(image, fpnMain.AutoScrollPosition);
            }
        }

        /// <summary>
        /// Returns true when the caller may go on. Yes saves and returns false if the file still
        /// has no name, which happens when the Save As dialog was cancelled; No returns true and
        /// Cancel returns false.
        /// </summary>
        private bool CheckFileSaved(object sender, EventArgs e)//检查文件是否保存，返回为真则保存或不保存，为是则检查返回主函数，否则直接关闭窗口
        {
            if (ProgramRunningData.isFileModified)
            {
                DialogResult result = MessageBox.Show("当前文件尚未保存，请问是否要保存文件？", "提示",
                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk);
                switch (result)
                {
                    case DialogResult.Yes:
                        保存SToolStripMenuItem_Click(sender, e);
                        if (ProgramRunningData.nowFileName == "")
                        {
                            return false;
                        }
                        return true;
                    case DialogResult.No:
                        return true;
                    case DialogResult.Cancel:
                        return false;
                    default:
                        MessageBox.Show("按钮信息传递错误！", "系统错误",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Tracks the cursor only while an image exists, the design window is visible and its shape
        /// or text-picture tab is selected. Subtracting the negative scroll offset gives image
        /// coordinates: mouse X 50 at scroll -200 gives 250.
        /// </summary>
        private void fpnMain_MouseMove(object sender, MouseEventArgs e)
        {
            if (image != null && (dblDesign.tabControl1.SelectedTab == dblDesign.tbpShape || dblDesign.tabControl1.SelectedTab == dblDesign.tbpTextPicture) && dblDesign.Visible)
            {
                // The screen point is stored first because ConvertToMath reads it to produce
                // CurrentPoint against the image size.
                dblDesign.ScreenCurrentPoint = new PointF(e.X - fpnMain.AutoScrollPosition.X, e.Y - fpnMain.AutoScrollPosition.Y);
                dblDesign.CurrentPoint = dblDesign.ConvertToMath(dblDesign.ScreenCurrentPoint, image.Size);
                dblDesign.FillCurrentPoint();
            }
        }

        /// <summary>
        /// On the text-picture tab the last tracked point becomes the selected point; on the shape
        /// tab the design window records the point itself.
        /// </summary>
        private void fpnMain_DoubleClick(object sender, EventArgs e)
        {
            if (dblDesign.tabControl1.SelectedTab == dblDesign.tbpTextPicture && dblDesign.Visible)
            {
                dblDesign.SelectedPoint = dblDesign.CurrentPoint;
                dblDesign.ScreenSelectedPoint = dblDesign.ScreenCurrentPoint;
                dblDesign.FillCurrentPoint();
            }
            else if (dblDesign.tabControl1.SelectedTab == dblDesign.tbpShape && dblDesign.Visible)
            {
                dblDesign.FillShapeSelectedPoint();
            }
        }

        /// <summary>
        /// Each pan button moves the shared centre by one unit, copies the new value into the
        /// settings window's text box and redraws, and does nothing before the first draw.
        /// </summary>
        private void btnImageUp_Click(object sender, EventArgs e)
        {
            if (image == null)
                return;
            DrawingSettingItems.DrawingValue.CenterY--;
            dblSetting.tbxCenterY.Text = Convert.ToString(DrawingSettingItems.DrawingValue.CenterY);
            this.绘图运行DToolStripMenuItem_Click(sender, e);
        }

        private void btnImageDown_Click(object sender, EventArgs e)
        {
            if (image == null)
                return;
            DrawingSettingItems.DrawingValue.CenterY++;
            dblSetting.tbxCenterY.Text = Convert.ToString(DrawingSettingItems.DrawingValue.CenterY);
            this.绘图运行DToolStripMenuItem_Click(sender, e);
        }

        private void btnImageLeft_Click(object sender, EventArgs e)
        {
            if (image == null)
                return;
            DrawingSettingItems.DrawingValue.CenterX++;
            dblSetting.tbxCenterX.Text = Convert.ToString(DrawingSettingItems.DrawingValue.CenterX);
            this.绘图运行DToolStripMenuItem_Click(sender, e);
        }

        private void btnImageRight_Click(object sender, EventArgs e)
        {
            if (image == null)
                return;
            DrawingSettingItems.DrawingValue.CenterX--;
            dblSetting.tbxCenterX.Text = Convert.ToString(DrawingSettingItems.DrawingValue.CenterX);
            this.绘图运行DToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// Steps by 10 from 10 upward and by 1 below. Example: 9 goes to 10, then 10 goes to 20,
        /// then 30.
        /// </summary>
        private void btnZoomUp_Click(object sender, EventArgs e)
        {
            if (image == null)
                return;
            if (PlotSettingItem.PlotDrawing.SizeX >= 10)
            {
                ++PlotSettingItem.PlotDrawing.SizeX;
                PlotSettingItem.PlotDrawing.SizeX += 9;
            }
            else
            {
                ++PlotSettingItem.PlotDrawing.SizeX;
            }
            if (PlotSettingItem.PlotDrawing.SizeY >= 10)
            {
                ++PlotSettingItem.PlotDrawing.SizeY;
                PlotSettingItem.PlotDrawing.SizeY += 9;
            }
            else
            {
                ++PlotSettingItem.PlotDrawing.SizeY;
            }
            // The new sizes are copied into the settings text boxes and the label before
            // redrawing, so every view shows the same values.
            dblSetting.tbxSizeX.Text = Convert.ToString(PlotSettingItem.PlotDrawing.SizeX);
            dblSetting.tbxSizeY.Text = Convert.ToString(PlotSettingItem.PlotDrawing.SizeY);
            lblUnitSize.Text = "X: " + Convert.ToString(PlotSettingItem.PlotDrawing.SizeX)
                + "\nY: " + Convert.ToString(PlotSettingItem.PlotDrawing.SizeY);
            this.绘图运行DToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// Refused before the first draw or when either size is below 4. Above 10 a step removes
        /// 10, otherwise 1. Example: 20 goes to 10, then 9, down to 4 then 3, after which further
        /// presses are ignored.
        /// </summary>
        private void btnZoomDowm_Click(object sender, EventArgs e)
        {
            if (image == null || PlotSettingItem.PlotDrawing.SizeX < 4 || PlotSettingItem.PlotDrawing.SizeY < 4)
                return;
            if (PlotSettingItem.PlotDrawing.SizeX > 10)
            {
                --PlotSettingItem.PlotDrawing.SizeX;
                PlotSettingItem.PlotDrawing.SizeX -= 9;
            }
            else
            {
                --PlotSettingItem.PlotDrawing.SizeX;
            }
            if (PlotSettingItem.PlotDrawing.SizeY > 10)
            {
                --PlotSettingItem.PlotDrawing.SizeY;
                PlotSettingItem.PlotDrawing.SizeY -= 9;
            }
            else
            {
                --PlotSettingItem.PlotDrawing.SizeY;
            }
            dblSetting.tbxSizeX.Text = Convert.ToString(PlotSettingItem.PlotDrawing.SizeX);
            dblSetting.tbxSizeY.Text = Convert.ToString(PlotSettingItem.PlotDrawing.SizeY);
            lblUnitSize.Text = "X: " + Convert.ToString(PlotSettingItem.PlotDrawing.SizeX)
                + "\nY: " + Convert.ToString(PlotSettingItem.PlotDrawing.SizeY);
            this.绘图运行DToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// Opens the help index with the shell, using the path ReadPath builds from the ":HELP:"
        /// prefix.
        /// </summary>
        private void 使用指南GToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(ProgramRunningData.ReadPath(":HELP:\\index.htm"));
        }

        /// <summary>
        /// Disposes the designer component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out every control, sets dialog filters and shortcuts, and wires all the
        /// event handlers used above. The four window toggles start checked, matching tool windows
        /// that are shown at boot.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(mainForm));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.文件FToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.新建HToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.打开OToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.保存SToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.另存为AToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.图片另存为MToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.退出EToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.视图VToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.脚本控制窗口ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.设置窗口ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.设计窗口ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.移动缩放ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.视图设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.图像IToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.绘图运行DToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.承前运行BToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.清空脚本代码ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.回到基本代码ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.插入基本代码ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.数据库DToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.编辑函数库UToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.编辑解析几何库OToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.编辑图片库MToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.帮助HToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.使用指南GToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.关于HToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.fpnMain = new System.Windows.Forms.Panel();
            this.gbxMobilityZoom = new System.Windows.Forms.GroupBox();
            this.lblUnitSize = new System.Windows.Forms.Label();
            this.btnZoomDowm = new System.Windows.Forms.Button();
            this.btnZoomUp = new System.Windows.Forms.Button();
            this.btnImageRight = new System.Windows.Forms.Button();
            this.btnImageDown = new System.Windows.Forms.Button();
            this.btnImageUp = new System.Windows.Forms.Button();
            this.btnImageLeft = new System.Windows.Forms.Button();
            this.ImageSaver = new System.Windows.Forms.SaveFileDialog();
            this.FileSaver = new System.Windows.Forms.SaveFileDialog();
            this.FileOpener = new System.Windows.Forms.OpenFileDialog();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.fpnMain.SuspendLayout();
            this.gbxMobilityZoom.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.文件FToolStripMenuItem,
            this.视图VToolStripMenuItem,
            this.图像IToolStripMenuItem,
            this.数据库DToolStripMenuItem,
            this.帮助HToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(584, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // 文件FToolStripMenuItem
            // 
            this.文件FToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.新建HToolStripMenuItem,
            this.打开OToolStripMenuItem,
            this.保存SToolStripMenuItem,
            this.另存为AToolStripMenuItem,
            this.图片另存为MToolStripMenuItem,
            this.toolStripMenuItem1,
            this.退出EToolStripMenuItem});
            this.文件FToolStripMenuItem.Name = "文件FToolStripMenuItem";
            this.文件FToolStripMenuItem.Size = new System.Drawing.Size(59, 20);
            this.文件FToolStripMenuItem.Text = "文件(&F)";
            // 
            // 新建HToolStripMenuItem
            // 
            this.新建HToolStripMenuItem.Name = "新建HToolStripMenuItem";
            this.新建HToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.新建HToolStripMenuItem.Text = "新建(&H)";
            this.新建HToolStripMenuItem.Click += new System.EventHandler(this.新建HToolStripMenuItem_Click);
            // 
            // 打开OToolStripMenuItem
            // 
            this.打开OToolStripMenuItem.Name = "打开OToolStripMenuItem";
            this.打开OToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.打开OToolStripMenuItem.Text = "打开(&O)...";
            this.打开OToolStripMenuItem.Click += new System.EventHandler(this.打开OToolStripMenuItem_Click);
            // 
            // 保存SToolStripMenuItem
            // 
            this.保存SToolStripMenuItem.Name = "保存SToolStripMenuItem";
            this.保存SToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.保存SToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.保存SToolStripMenuItem.Text = "保存(&S)";
            this.保存SToolStripMenuItem.Click += new System.EventHandler(this.保存SToolStripMenuItem_Click);
            // 
            // 另存为AToolStripMenuItem
            // 
            this.另存为AToolStripMenuItem.Name = "另存为AToolStripMenuItem";
            this.另存为AToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.另存为AToolStripMenuItem.Text = "另存为(&A)...";
            this.另存为AToolStripMenuItem.Click += new System.EventHandler(this.另存为AToolStripMenuItem_Click);
            // 
            // 图片另存为MToolStripMenuItem
            // 
            this.图片另存为MToolStripMenuItem.Name = "图片另存为MToolStripMenuItem";
            this.图片另存为MToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.图片另存为MToolStripMenuItem.Text = "图片另存为(&M)...";
            this.图片另存为MToolStripMenuItem.Click += new System.EventHandler(this.图片另存为MToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(163, 6);
            // 
            // 退出EToolStripMenuItem
            // 
            this.退出EToolStripMenuItem.Name = "退出EToolStripMenuItem";
            this.退出EToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F4)));
            this.退出EToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.退出EToolStripMenuItem.Text = "退出(&E)";
            this.退出EToolStripMenuItem.Click += new System.EventHandler(this.退出EToolStripMenuItem_Click);
            // 
            // 视图VToolStripMenuItem
            // 
            this.视图VToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.脚本控制窗口ToolStripMenuItem,
            this.设置窗口ToolStripMenuItem,
            this.设计窗口ToolStripMenuItem,
            this.移动缩放ToolStripMenuItem,
            this.toolStripMenuItem2,
            this.视图设置ToolStripMenuItem});
            this.视图VToolStripMenuItem.Name = "视图VToolStripMenuItem";
            this.视图VToolStripMenuItem.Size = new System.Drawing.Size(59, 20);
            this.视图VToolStripMenuItem.Text = "工具(&T)";
            // 
            // 脚本控制窗口ToolStripMenuItem
            // 
            this.脚本控制窗口ToolStripMenuItem.Checked = true;
            this.脚本控制窗口ToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.脚本控制窗口ToolStripMenuItem.Name = "脚本控制窗口ToolStripMenuItem";
            this.脚本控制窗口ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.脚本控制窗口ToolStripMenuItem.Text = "脚本控制窗口";
            this.脚本控制窗口ToolStripMenuItem.Click += new System.EventHandler(this.脚本控制窗口ToolStripMenuItem_Click);
            // 
            // 设置窗口ToolStripMenuItem
            // 
            this.设置窗口ToolStripMenuItem.Checked = true;
            this.设置窗口ToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.设置窗口ToolStripMenuItem.Name = "设置窗口ToolStripMenuItem";
            this.设置窗口ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.设置窗口ToolStripMenuItem.Text = "设置窗口";
            this.设置窗口ToolStripMenuItem.Click += new System.EventHandler(this.设置窗口ToolStripMenuItem_Click);
            // 
            // 设计窗口ToolStripMenuItem
            // 
            this.设计窗口ToolStripMenuItem.Checked = true;
            this.设计窗口ToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.设计窗口ToolStripMenuItem.Name = "设计窗口ToolStripMenuItem";
            this.设计窗口ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.设计窗口ToolStripMenuItem.Text = "设计窗口";
            this.设计窗口ToolStripMenuItem.Click += new System.EventHandler(this.设计窗口ToolStripMenuItem_Click);
            // 
            // 移动缩放ToolStripMenuItem
            // 
            this.移动缩放ToolStripMenuItem.Checked = true;
            this.移动缩放ToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.移动缩放ToolStripMenuItem.Name = "移动缩放ToolStripMenuItem";
            this.移动缩放ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.移动缩放ToolStripMenuItem.Text = "移动/缩放";
            this.移动缩放ToolStripMenuItem.Click += new System.EventHandler(this.移动缩放ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(149, 6);
            // 
            // 视图设置ToolStripMenuItem
            // 
            this.视图设置ToolStripMenuItem.Name = "视图设置ToolStripMenuItem";
            this.视图设置ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.视图设置ToolStripMenuItem.Text = "设置(&S)";
            this.视图设置ToolStripMenuItem.Click += new System.EventHandler(this.视图设置ToolStripMenuItem_Click);
            // 
            // 图像IToolStripMenuItem
            // 
            this.图像IToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.绘图运行DToolStripMenuItem,
            this.承前运行BToolStripMenuItem,
            this.toolStripMenuItem3,
            this.清空脚本代码ToolStripMenuItem,
            this.回到基本代码ToolStripMenuItem,
            this.插入基本代码ToolStripMenuItem});
            this.图像IToolStripMenuItem.Name = "图像IToolStripMenuItem";
            this.图像IToolStripMenuItem.Size = new System.Drawing.Size(59, 20);
            this.图像IToolStripMenuItem.Text = "绘图(&I)";
            // 
            // 绘图运行DToolStripMenuItem
            // 
            this.绘图运行DToolStripMenuItem.Name = "绘图运行DToolStripMenuItem";
            this.绘图运行DToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.绘图运行DToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.绘图运行DToolStripMenuItem.Text = "绘图/运行(&D)";
            this.绘图运行DToolStripMenuItem.Click += new System.EventHandler(this.绘图运行DToolStripMenuItem_Click);
            // 
            // 承前运行BToolStripMenuItem
            // 
            this.承前运行BToolStripMenuItem.Name = "承前运行BToolStripMenuItem";
            this.承前运行BToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.F5)));
            this.承前运行BToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.承前运行BToolStripMenuItem.Text = "承前运行(&B)";
            this.承前运行BToolStripMenuItem.Click += new System.EventHandler(this.承前运行BToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(186, 6);
            // 
            // 清空脚本代码ToolStripMenuItem
            // 
            this.清空脚本代码ToolStripMenuItem.Name = "清空脚本代码ToolStripMenuItem";
            this.清空脚本代码ToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.清空脚本代码ToolStripMenuItem.Text = "清空脚本代码";
            this.清空脚本代码ToolStripMenuItem.Click += new System.EventHandler(this.清空脚本代码ToolStripMenuItem_Click);
            // 
            // 回到基本代码ToolStripMenuItem
            // 
            this.回到基本代码ToolStripMenuItem.Name = "回到基本代码ToolStripMenuItem";
            this.回到基本代码ToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.回到基本代码ToolStripMenuItem.Text = "回到基本代码";
            this.回到基本代码ToolStripMenuItem.Click += new System.EventHandler(this.回到基本代码ToolStripMenuItem_Click);
            // 
            // 插入基本代码ToolStripMenuItem
            // 
            this.插入基本代码ToolStripMenuItem.Name = "插入基本代码ToolStripMenuItem";
            this.插入基本代码ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F6;
            this.插入基本代码ToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.插入基本代码ToolStripMenuItem.Text = "插入基本代码";
            this.插入基本代码ToolStripMenuItem.Click += new System.EventHandler(this.插入基本代码ToolStripMenuItem_Click);
            // 
            // 数据库DToolStripMenuItem
            // 
            this.数据库DToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.编辑函数库UToolStripMenuItem,
            this.编辑解析几何库OToolStripMenuItem,
            this.编辑图片库MToolStripMenuItem});
            this.数据库DToolStripMenuItem.Name = "数据库DToolStripMenuItem";
            this.数据库DToolStripMenuItem.Size = new System.Drawing.Size(71, 20);
            this.数据库DToolStripMenuItem.Text = "数据库(&D)";
            // 
            // 编辑函数库UToolStripMenuItem
            // 
            this.编辑函数库UToolStripMenuItem.Name = "编辑函数库UToolStripMenuItem";
            this.编辑函数库UToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.编辑函数库UToolStripMenuItem.Text = "编辑函数库(&U)...";
            this.编辑函数库UToolStripMenuItem.Click += new System.EventHandler(this.编辑函数库UToolStripMenuItem_Click);
            // 
            // 编辑解析几何库OToolStripMenuItem
            // 
            this.编辑解析几何库OToolStripMenuItem.Name = "编辑解析几何库OToolStripMenuItem";
            this.编辑解析几何库OToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.编辑解析几何库OToolStripMenuItem.Text = "编辑解析几何库(&O)...";
            this.编辑解析几何库OToolStripMenuItem.Click += new System.EventHandler(this.编辑解析几何库OToolStripMenuItem_Click);
            // 
            // 编辑图片库MToolStripMenuItem
            // 
            this.编辑图片库MToolStripMenuItem.Name = "编辑图片库MToolStripMenuItem";
            this.编辑图片库MToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.编辑图片库MToolStripMenuItem.Text = "编辑图片库(&M)...";
            this.编辑图片库MToolStripMenuItem.Click += new System.EventHandler(this.编辑图片库MToolStripMenuItem_Click);
            // 
            // 帮助HToolStripMenuItem
            // 
            this.帮助HToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.使用指南GToolStripMenuItem,
            this.关于HToolStripMenuItem});
            this.帮助HToolStripMenuItem.Name = "帮助HToolStripMenuItem";
            this.帮助HToolStripMenuItem.Size = new System.Drawing.Size(59, 20);
            this.帮助HToolStripMenuItem.Text = "帮助(&H)";
            // 
            // 使用指南GToolStripMenuItem
            // 
            this.使用指南GToolStripMenuItem.Name = "使用指南GToolStripMenuItem";
            this.使用指南GToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.使用指南GToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.使用指南GToolStripMenuItem.Text = "使用指南(&G)";
            this.使用指南GToolStripMenuItem.Click += new System.EventHandler(this.使用指南GToolStripMenuItem_Click);
            // 
            // 关于HToolStripMenuItem
            // 
            this.关于HToolStripMenuItem.Name = "关于HToolStripMenuItem";
            this.关于HToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.关于HToolStripMenuItem.Text = "关于(&A)";
            this.关于HToolStripMenuItem.Click += new System.EventHandler(this.关于HToolStripMenuItem_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 269);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(584, 24);
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.AutoSize = false;
            this.toolStripStatusLabel1.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.toolStripStatusLabel1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(207, 19);
            this.toolStripStatusLabel1.Text = "Imaging Qucikly V beta edition";
            this.toolStripStatusLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // fpnMain
            // 
            this.fpnMain.AutoScroll = true;
            this.fpnMain.BackColor = System.Drawing.SystemColors.Window;
            this.fpnMain.Controls.Add(this.gbxMobilityZoom);
            this.fpnMain.Location = new System.Drawing.Point(0, 25);
            this.fpnMain.Name = "fpnMain";
            this.fpnMain.Size = new System.Drawing.Size(584, 241);
            this.fpnMain.TabIndex = 3;
            this.fpnMain.DoubleClick += new System.EventHandler(this.fpnMain_DoubleClick);
            this.fpnMain.MouseMove += new System.Windows.Forms.MouseEventHandler(this.fpnMain_MouseMove);
            this.fpnMain.Paint += new System.Windows.Forms.PaintEventHandler(this.fpnMain_Paint);
            // 
            // gbxMobilityZoom
            // 
            this.gbxMobilityZoom.BackColor = System.Drawing.Color.Transparent;
            this.gbxMobilityZoom.Controls.Add(this.lblUnitSize);
            this.gbxMobilityZoom.Controls.Add(this.btnZoomDowm);
            this.gbxMobilityZoom.Controls.Add(this.btnZoomUp);
            this.gbxMobilityZoom.Controls.Add(this.btnImageRight);
            this.gbxMobilityZoom.Controls.Add(this.btnImageDown);
            this.gbxMobilityZoom.Controls.Add(this.btnImageUp);
            this.gbxMobilityZoom.Controls.Add(this.btnImageLeft);
            this.gbxMobilityZoom.Location = new System.Drawing.Point(12, 13);
            this.gbxMobilityZoom.Name = "gbxMobilityZoom";
            this.gbxMobilityZoom.Size = new System.Drawing.Size(79, 189);
            this.gbxMobilityZoom.TabIndex = 4;
            this.gbxMobilityZoom.TabStop = false;
            this.gbxMobilityZoom.Text = "移动/缩放";
            // 
            // lblUnitSize
            // 
            this.lblUnitSize.Location = new System.Drawing.Point(7, 155);
            this.lblUnitSize.Name = "lblUnitSize";
            this.lblUnitSize.Size = new System.Drawing.Size(65, 23);
            this.lblUnitSize.TabIndex = 6;
            this.lblUnitSize.Text = "X: 20px\r\nY: 20px";
            // 
            // btnZoomDowm
            // 
            this.btnZoomDowm.Location = new System.Drawing.Point(8, 125);
            this.btnZoomDowm.Name = "btnZoomDowm";
            this.btnZoomDowm.Size = new System.Drawing.Size(65, 23);
            this.btnZoomDowm.TabIndex = 5;
            this.btnZoomDowm.Text = "缩小";
            this.btnZoomDowm.UseVisualStyleBackColor = true;
            this.btnZoomDowm.Click += new System.EventHandler(this.btnZoomDowm_Click);
            // 
            // btnZoomUp
            // 
            this.btnZoomUp.Location = new System.Drawing.Point(7, 96);
            this.btnZoomUp.Name = "btnZoomUp";
            this.btnZoomUp.Size = new System.Drawing.Size(66, 23);
            this.btnZoomUp.TabIndex = 4;
            this.btnZoomUp.Text = "放大";
            this.btnZoomUp.UseVisualStyleBackColor = true;
            this.btnZoomUp.Click += new System.EventHandler(this.btnZoomUp_Click);
            // 
            // btnImageRight
            // 
            this.btnImageRight.Location = new System.Drawing.Point(49, 43);
            this.btnImageRight.Name = "btnImageRight";
            this.btnImageRight.Size = new System.Drawing.Size(23, 23);
            this.btnImageRight.TabIndex = 2;
            this.btnImageRight.Text = "→";
            this.btnImageRight.UseVisualStyleBackColor = true;
            this.btnImageRight.Click += new System.EventHandler(this.btnImageRight_Click);
            // 
            // btnImageDown
            // 
            this.btnImageDown.Location = new System.Drawing.Point(28, 67);
            this.btnImageDown.Name = "btnImageDown";
            this.btnImageDown.Size = new System.Drawing.Size(23, 23);
            this.btnImageDown.TabIndex = 3;
            this.btnImageDown.Text = "↓";
            this.btnImageDown.UseVisualStyleBackColor = true;
            this.btnImageDown.Click += new System.EventHandler(this.btnImageDown_Click);
            // 
            // btnImageUp
            // 
            this.btnImageUp.Location = new System.Drawing.Point(28, 19);
            this.btnImageUp.Name = "btnImageUp";
            this.btnImageUp.Size = new System.Drawing.Size(23, 23);
            this.btnImageUp.TabIndex = 0;
            this.btnImageUp.Text = "↑";
            this.btnImageUp.UseVisualStyleBackColor = true;
            this.btnImageUp.Click += new System.EventHandler(this.btnImageUp_Click);
            // 
            // btnImageLeft
            // 
            this.btnImageLeft.Location = new System.Drawing.Point(6, 43);
            this.btnImageLeft.Name = "btnImageLeft";
            this.btnImageLeft.Size = new System.Drawing.Size(23, 23);
            this.btnImageLeft.TabIndex = 1;
            this.btnImageLeft.Text = "←";
            this.btnImageLeft.UseVisualStyleBackColor = true;
            this.btnImageLeft.Click += new System.EventHandler(this.btnImageLeft_Click);
            // 
            // ImageSaver
            // 
            this.ImageSaver.Filter = "JPEG 图像(*.jpg)|*.jpg";
            this.ImageSaver.Title = "图片另存为";
            this.ImageSaver.FileOk += new System.ComponentModel.CancelEventHandler(this.ImageSaver_FileOk);
            // 
            // FileSaver
            // 
            this.FileSaver.Filter = "图像快快 V 文档(*.yis)|*.yis|文本文档(*.txt)|*.txt|所有文档(*.*)|*.*";
            this.FileSaver.Title = "保存文件";
            this.FileSaver.FileOk += new System.ComponentModel.CancelEventHandler(this.FileSaver_FileOk);
            // 
            // FileOpener
            // 
            this.FileOpener.Filter = "图像快快 V 文档(*.yis)|*.yis|文本文档(*.txt)|*.txt|图像快快 IV 文档(*.yiq)|*.yiq|图像快快 IV 模板(*.yit)|*.yit|所有文件|*.*";
            this.FileOpener.Title = "打开文件";
            this.FileOpener.FileOk += new System.ComponentModel.CancelEventHandler(this.FileOpener_FileOk);
            // 
            // mainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 293);
            this.Controls.Add(this.fpnMain);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "mainForm";
            this.Text = "图像快快 V";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.SizeChanged += new System.EventHandler(this.mainForm_SizeChanged);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.mainForm_FormClosing);
            this.Load += new System.EventHandler(this.mainForm_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.fpnMain.ResumeLayout(false);
            this.gbxMobilityZoom.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
