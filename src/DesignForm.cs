/*
 * Builds script lines from the library lists, the two shape corners, the typed text and the chosen
 * picture. Each line goes to the owner through SendLine, which raises Apply. The owner keeps
 * CurrentPoint and SelectedPoint up to date, using ConvertToMath to turn picture pixels into math
 * points, and then calls FillCurrentPoint or FillShapeSelectedPoint to refresh the labels. The
 * same Apply event also reports a hide by the user, with EventNum 1. The lists are read from disk
 * on Load, and the owner can refill them through the public Fill methods.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using 图像快快V.WorldItems;
using 图像快快V.WorldItems.PlotSettingItem;
using 图像快快V.WorldItems.ViewSettingItem;

namespace 图像快快V
{
    /// <summary>
    /// Tool window that inserts script lines: library functions and formulas, shapes, text and
    /// pictures. A line is handed to the owner through Apply with EventNum 10 and EventMessage.
    /// Closing by the user only hides it, as with ScriptForm.
    /// </summary>
    public class DesignForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Handlers tell the two uses apart by EventNum: 10 means EventMessage holds a line to
        /// insert, and 1 means the window has just been hidden by the user. Outside a handler it is
        /// 0.
        /// </summary>
        public event System.EventHandler Apply;
        public int EventNum = 0;
        public string EventMessage = "";
        /// <summary>
        /// Math point under the mouse; the screen one is in picture pixels.
        /// </summary>
        public PointF CurrentPoint, ScreenCurrentPoint;
        /// <summary>
        /// Point double-clicked on the text/picture tab, where text and pictures are inserted.
        /// </summary>
        public PointF SelectedPoint, ScreenSelectedPoint;
        /// <summary>
        /// The two corners of the shape, and which of them the next double-click fills.
        /// </summary>
        private PointF[] shapePoints = new PointF[2];
        /// <summary>
        /// Always 0 or 1, the corner that the next FillShapeSelectedPoint writes.
        /// </summary>
        private int shapePointIndex = 0;
        // 与 cmbShape 的各项依次对应的脚本命令
        private readonly string[] shapeCommands = { "line", "box", "ellipse" };

        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tbpFunction;
        private System.Windows.Forms.TabPage tbpFormula;
        public System.Windows.Forms.TabPage tbpShape;
        public System.Windows.Forms.TabPage tbpTextPicture;
        private System.Windows.Forms.ListBox lstFunction;
        private System.Windows.Forms.Button btnInsertFunction;
        private System.Windows.Forms.ListBox lstFormula;
        private System.Windows.Forms.Button btnInsertFormula;
        private System.Windows.Forms.Label lblShape;
        private System.Windows.Forms.ComboBox cmbShape;
        private System.Windows.Forms.Label lblShapeHint;
        private System.Windows.Forms.Label lblFirstPoint;
        private System.Windows.Forms.Label lblSecondPoint;
        private System.Windows.Forms.Button btnInsertShape;
        private System.Windows.Forms.Label lblCurrentPoint;
        private System.Windows.Forms.Label lblSelectedPoint;
        private System.Windows.Forms.Label lblText;
        private System.Windows.Forms.TextBox tbxText;
        private System.Windows.Forms.Button btnInsertText;
        private System.Windows.Forms.ListBox lstImage;
        private System.Windows.Forms.Label lblImageWidth;
        private System.Windows.Forms.NumericUpDown nudImageWidth;
        private System.Windows.Forms.Label lblImageHeight;
        private System.Windows.Forms.NumericUpDown nudImageHeight;
        private System.Windows.Forms.Button btnInsertImage;

        public DesignForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Example: a working area whose right edge is at x=1920 and a form 306 wide give Left =
        /// 1614, so the form's right edge sits on the area's edge.
        /// </summary>
        private void DesignForm_Load(object sender, EventArgs e)
        {
            // 工作区右下角：设置窗口在右上，脚本窗口在下方偏左
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            this.Left = area.Right - this.Width;
            this.Top = area.Bottom - this.Height;
            // The lists are filled at Load rather than in the constructor, so the library files
            // are read when the window is first shown.
            this.FillFunctionList();
            this.FillFormulaList();
            this.FillImageList();
        }

        public void FillFunctionList()
        {
            this.lstFunction.Items.Clear();
            this.lstFunction.Items.AddRange(PublicFunctions.ReadLibrary(ProgramRunningData.ReadPath(":SYS:\\Functions.txt")));
        }

        public void FillFormulaList()
        {
            this.lstFormula.Items.Clear();
            this.lstFormula.Items.AddRange(PublicFunctions.ReadLibrary(ProgramRunningData.ReadPath(":SYS:\\Formulas.txt")));
        }

        /// <summary>
        /// The file names in the image folder; a missing folder gives an empty list.
        /// </summary>
        public void FillImageList()
        {
            this.lstImage.Items.Clear();
            this.lstImage.Items.AddRange(PublicFunctions.ReadImageLibrary());
        }

        /// <summary>
        /// Math point of a pixel of a picture of the given size, converted as the drawing does,
        /// turned axes included.
        /// </summary>
        public PointF ConvertToMath(PointF screenPoint, Size imageSize)
        {
            // The 1×1 bitmap only supplies a Graphics for ImageDrawing2D, and the size that drives
            // the conversion is imageSize. Both objects are disposed when the using blocks end.
            using (Bitmap bmp = new Bitmap(1, 1))
            using (Graphics grph = Graphics.FromImage(bmp))
            {
                ImageDrawing2D pad = new ImageDrawing2D(grph, imageSize, SmoothingMode.None);
                return pad.Convert(screenPoint, PointConvertStyle.SCREEN_TO_MATH);
            }
        }

        /// <summary>
        /// Only relabels; the owner must set CurrentPoint and SelectedPoint before calling.
        /// </summary>
        public void FillCurrentPoint()
        {
            this.lblCurrentPoint.Text = "当前点：(" + PointText(this.CurrentPoint) + ")";
            this.lblSelectedPoint.Text = "选定点：(" + PointText(this.SelectedPoint) + ")";
        }

        /// <summary>
        /// Puts CurrentPoint into the first corner, the next call into the second, and the one
        /// after that into the first again.
        /// </summary>
        public void FillShapeSelectedPoint()
        {
            // Example: with index 0, corner 0 is written and the index becomes 1; the next call
            // writes corner 1 and sets the index back to 0.
            this.shapePoints[this.shapePointIndex] = this.CurrentPoint;
            this.shapePointIndex = (this.shapePointIndex + 1) % 2;
            this.lblFirstPoint.Text = "第一点：(" + PointText(this.shapePoints[0]) + ")";
            this.lblSecondPoint.Text = "第二点：(" + PointText(this.shapePoints[1]) + ")";
        }

        /// <summary>
        /// A number as it goes into the script, rounded to two decimals.
        /// </summary>
        private static string NumberText(double value)
        {
            // Math.Round rounds exact midpoints to even, so 0.125 gives 0.12. Convert.ToString
            // formats with the current culture.
            return Convert.ToString(Math.Round(value, 2));
        }

        private static string PointText(PointF point)
        {
            // Example: (1.234, -5) gives "1.23, -5".
            return NumberText(point.X) + ", " + NumberText(point.Y);
        }

        /// <summary>
        /// Hands one script line to the owner; EventNum is 10 only while the Apply handlers run.
        /// </summary>
        private void SendLine(string line)
        {
            // EventNum is set back to 0 after the handlers return, so code that reads it later
            // sees 0.
            this.EventNum = 10;
            this.EventMessage = line;
            if (this.Apply != null)
            {
                this.Apply(this, new EventArgs());
            }
            this.EventNum = 0;
        }

        private void btnInsertFunction_Click(object sender, EventArgs e)
        {
            // With nothing selected, no line is sent.
            if (this.lstFunction.SelectedIndex < 0)
                return;
            this.SendLine("drawfun(" + this.lstFunction.SelectedItem + ")");
        }

        private void btnInsertFormula_Click(object sender, EventArgs e)
        {
            if (this.lstFormula.SelectedIndex < 0)
                return;
            this.SendLine("drawformula(" + this.lstFormula.SelectedItem + ")");
        }

        private void btnInsertShape_Click(object sender, EventArgs e)
        {
            // cmbShape is a DropDownList started at index 0, so its index is 0 to 2, matching
            // shapeCommands. Example: an ellipse with corners (0,0) and (2,1.5) gives "ellipse(0,
            // 0, 2, 1.5)".
            this.SendLine(this.shapeCommands[this.cmbShape.SelectedIndex] + "(" + PointText(this.shapePoints[0]) + ", " + PointText(this.shapePoints[1]) + ")");
        }

        private void btnInsertText_Click(object sender, EventArgs e)
        {
            // The text goes in as typed. Example: hi at (1,2) gives "text(hi, 1, 2)".
            this.SendLine("text(" + this.tbxText.Text + ", " + PointText(this.SelectedPoint) + ")");
        }

        private void btnInsertImage_Click(object sender, EventArgs e)
        {
            if (this.lstImage.SelectedIndex < 0)
                return;
            // Width and height come from spinners limited to 0–1000 with two decimals. Example:
            // a.png at (1,2), 3 wide and 1 high, gives "image(:IMAGE:\a.png, 1, 2, 3, 1)".
            this.SendLine("image(:IMAGE:\\" + this.lstImage.SelectedItem + ", " + PointText(this.SelectedPoint) + ", "
                + NumberText((double)this.nudImageWidth.Value) + ", " + NumberText((double)this.nudImageHeight.Value) + ")");
        }

        private void DesignForm_Activated(object sender, EventArgs e)
        {
            // The last argument picks the active opacity here and the inactive one in Deactivate.
            this.Opacity = PublicFunctions.ToolFormOpacity(ToolFormView.DesignFormOpacityStyle, ToolFormView.DesignFormOpacity, true);
        }

        private void DesignForm_Deactivate(object sender, EventArgs e)
        {
            this.Opacity = PublicFunctions.ToolFormOpacity(ToolFormView.DesignFormOpacityStyle, ToolFormView.DesignFormOpacity, false);
        }

        private void DesignForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 与 ScriptForm 相同：用户关闭时只隐藏，主窗口关闭或程序退出时才真正关闭
            if ((e.CloseReason != System.Windows.Forms.CloseReason.FormOwnerClosing)
                && e.CloseReason != System.Windows.Forms.CloseReason.ApplicationExitCall)
            {
                // The window is hidden before Apply is raised, so handlers already see it
                // invisible.
                this.Visible = false;
                this.EventNum = 1;
                if (this.Apply != null)
                {
                    this.Apply(this, new EventArgs());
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
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tbpFunction = new System.Windows.Forms.TabPage();
            this.lstFunction = new System.Windows.Forms.ListBox();
            this.btnInsertFunction = new System.Windows.Forms.Button();
            this.tbpFormula = new System.Windows.Forms.TabPage();
            this.lstFormula = new System.Windows.Forms.ListBox();
            this.btnInsertFormula = new System.Windows.Forms.Button();
            this.tbpShape = new System.Windows.Forms.TabPage();
            this.lblShape = new System.Windows.Forms.Label();
            this.cmbShape = new System.Windows.Forms.ComboBox();
            this.lblShapeHint = new System.Windows.Forms.Label();
            this.lblFirstPoint = new System.Windows.Forms.Label();
            this.lblSecondPoint = new System.Windows.Forms.Label();
            this.btnInsertShape = new System.Windows.Forms.Button();
            this.tbpTextPicture = new System.Windows.Forms.TabPage();
            this.lblCurrentPoint = new System.Windows.Forms.Label();
            this.lblSelectedPoint = new System.Windows.Forms.Label();
            this.lblText = new System.Windows.Forms.Label();
            this.tbxText = new System.Windows.Forms.TextBox();
            this.btnInsertText = new System.Windows.Forms.Button();
            this.lstImage = new System.Windows.Forms.ListBox();
            this.lblImageWidth = new System.Windows.Forms.Label();
            this.nudImageWidth = new System.Windows.Forms.NumericUpDown();
            this.lblImageHeight = new System.Windows.Forms.Label();
            this.nudImageHeight = new System.Windows.Forms.NumericUpDown();
            this.btnInsertImage = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tbpFunction.SuspendLayout();
            this.tbpFormula.SuspendLayout();
            this.tbpShape.SuspendLayout();
            this.tbpTextPicture.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudImageWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudImageHeight)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tbpFunction);
            this.tabControl1.Controls.Add(this.tbpFormula);
            this.tabControl1.Controls.Add(this.tbpShape);
            this.tabControl1.Controls.Add(this.tbpTextPicture);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(300, 290);
            this.tabControl1.TabIndex = 0;
            // 
            // tbpFunction
            // 
            this.tbpFunction.Controls.Add(this.lstFunction);
            this.tbpFunction.Controls.Add(this.btnInsertFunction);
            this.tbpFunction.Location = new System.Drawing.Point(4, 22);
            this.tbpFunction.Name = "tbpFunction";
            this.tbpFunction.Size = new System.Drawing.Size(292, 264);
            this.tbpFunction.TabIndex = 0;
            this.tbpFunction.Text = "函数";
            // 
            // lstFunction
            // 
            this.lstFunction.ItemHeight = 12;
            this.lstFunction.Location = new System.Drawing.Point(6, 6);
            this.lstFunction.Name = "lstFunction";
            this.lstFunction.Size = new System.Drawing.Size(280, 220);
            this.lstFunction.TabIndex = 0;
            // 
            // btnInsertFunction
            // 
            this.btnInsertFunction.Location = new System.Drawing.Point(211, 234);
            this.btnInsertFunction.Name = "btnInsertFunction";
            this.btnInsertFunction.Size = new System.Drawing.Size(75, 23);
            this.btnInsertFunction.TabIndex = 1;
            this.btnInsertFunction.Text = "插入";
            this.btnInsertFunction.Click += new System.EventHandler(this.btnInsertFunction_Click);
            // 
            // tbpFormula
            // 
            this.tbpFormula.Controls.Add(this.lstFormula);
            this.tbpFormula.Controls.Add(this.btnInsertFormula);
            this.tbpFormula.Location = new System.Drawing.Point(4, 22);
            this.tbpFormula.Name = "tbpFormula";
            this.tbpFormula.Size = new System.Drawing.Size(292, 264);
            this.tbpFormula.TabIndex = 1;
            this.tbpFormula.Text = "解析几何";
            // 
            // lstFormula
            // 
            this.lstFormula.ItemHeight = 12;
            this.lstFormula.Location = new System.Drawing.Point(6, 6);
            this.lstFormula.Name = "lstFormula";
            this.lstFormula.Size = new System.Drawing.Size(280, 220);
            this.lstFormula.TabIndex = 0;
            // 
            // btnInsertFormula
            // 
            this.btnInsertFormula.Location = new System.Drawing.Point(211, 234);
            this.btnInsertFormula.Name = "btnInsertFormula";
            this.btnInsertFormula.Size = new System.Drawing.Size(75, 23);
            this.btnInsertFormula.TabIndex = 1;
            this.btnInsertFormula.Text = "插入";
            this.btnInsertFormula.Click += new System.EventHandler(this.btnInsertFormula_Click);
            // 
            // tbpShape
            // 
            this.tbpShape.Controls.Add(this.lblShape);
            this.tbpShape.Controls.Add(this.cmbShape);
            this.tbpShape.Controls.Add(this.lblShapeHint);
            this.tbpShape.Controls.Add(this.lblFirstPoint);
            this.tbpShape.Controls.Add(this.lblSecondPoint);
            this.tbpShape.Controls.Add(this.btnInsertShape);
            this.tbpShape.Location = new System.Drawing.Point(4, 22);
            this.tbpShape.Name = "tbpShape";
            this.tbpShape.Size = new System.Drawing.Size(292, 264);
            this.tbpShape.TabIndex = 2;
            this.tbpShape.Text = "图形";
            // 
            // lblShape
            // 
            this.lblShape.AutoSize = true;
            this.lblShape.Location = new System.Drawing.Point(6, 10);
            this.lblShape.Name = "lblShape";
            this.lblShape.Size = new System.Drawing.Size(41, 12);
            this.lblShape.TabIndex = 0;
            this.lblShape.Text = "图形：";
            // 
            // cmbShape
            // 
            this.cmbShape.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbShape.Items.AddRange(new object[] {
            "直线",
            "矩形",
            "椭圆"});
            this.cmbShape.Location = new System.Drawing.Point(53, 6);
            this.cmbShape.Name = "cmbShape";
            this.cmbShape.Size = new System.Drawing.Size(120, 20);
            this.cmbShape.TabIndex = 1;
            this.cmbShape.SelectedIndex = 0;
            // 
            // lblShapeHint
            // 
            this.lblShapeHint.AutoSize = true;
            this.lblShapeHint.Location = new System.Drawing.Point(6, 38);
            this.lblShapeHint.Name = "lblShapeHint";
            this.lblShapeHint.Size = new System.Drawing.Size(173, 12);
            this.lblShapeHint.TabIndex = 2;
            this.lblShapeHint.Text = "在图像上双击，依次选定两个角点";
            // 
            // lblFirstPoint
            // 
            this.lblFirstPoint.AutoSize = true;
            this.lblFirstPoint.Location = new System.Drawing.Point(6, 62);
            this.lblFirstPoint.Name = "lblFirstPoint";
            this.lblFirstPoint.Size = new System.Drawing.Size(89, 12);
            this.lblFirstPoint.TabIndex = 3;
            this.lblFirstPoint.Text = "第一点：(0, 0)";
            // 
            // lblSecondPoint
            // 
            this.lblSecondPoint.AutoSize = true;
            this.lblSecondPoint.Location = new System.Drawing.Point(6, 84);
            this.lblSecondPoint.Name = "lblSecondPoint";
            this.lblSecondPoint.Size = new System.Drawing.Size(89, 12);
            this.lblSecondPoint.TabIndex = 4;
            this.lblSecondPoint.Text = "第二点：(0, 0)";
            // 
            // btnInsertShape
            // 
            this.btnInsertShape.Location = new System.Drawing.Point(211, 234);
            this.btnInsertShape.Name = "btnInsertShape";
            this.btnInsertShape.Size = new System.Drawing.Size(75, 23);
            this.btnInsertShape.TabIndex = 5;
            this.btnInsertShape.Text = "插入";
            this.btnInsertShape.Click += new System.EventHandler(this.btnInsertShape_Click);
            // 
            // tbpTextPicture
            // 
            this.tbpTextPicture.Controls.Add(this.lblCurrentPoint);
            this.tbpTextPicture.Controls.Add(this.lblSelectedPoint);
            this.tbpTextPicture.Controls.Add(this.lblText);
            this.tbpTextPicture.Controls.Add(this.tbxText);
            this.tbpTextPicture.Controls.Add(this.btnInsertText);
            this.tbpTextPicture.Controls.Add(this.lstImage);
            this.tbpTextPicture.Controls.Add(this.lblImageWidth);
            this.tbpTextPicture.Controls.Add(this.nudImageWidth);
            this.tbpTextPicture.Controls.Add(this.lblImageHeight);
            this.tbpTextPicture.Controls.Add(this.nudImageHeight);
            this.tbpTextPicture.Controls.Add(this.btnInsertImage);
            this.tbpTextPicture.Location = new System.Drawing.Point(4, 22);
            this.tbpTextPicture.Name = "tbpTextPicture";
            this.tbpTextPicture.Size = new System.Drawing.Size(292, 264);
            this.tbpTextPicture.TabIndex = 3;
            this.tbpTextPicture.Text = "文本/图片";
            // 
            // lblCurrentPoint
            // 
            this.lblCurrentPoint.AutoSize = true;
            this.lblCurrentPoint.Location = new System.Drawing.Point(6, 6);
            this.lblCurrentPoint.Name = "lblCurrentPoint";
            this.lblCurrentPoint.Size = new System.Drawing.Size(89, 12);
            this.lblCurrentPoint.TabIndex = 0;
            this.lblCurrentPoint.Text = "当前点：(0, 0)";
            // 
            // lblSelectedPoint
            // 
            this.lblSelectedPoint.AutoSize = true;
            this.lblSelectedPoint.Location = new System.Drawing.Point(6, 24);
            this.lblSelectedPoint.Name = "lblSelectedPoint";
            this.lblSelectedPoint.Size = new System.Drawing.Size(89, 12);
            this.lblSelectedPoint.TabIndex = 1;
            this.lblSelectedPoint.Text = "选定点：(0, 0)";
            // 
            // lblText
            // 
            this.lblText.AutoSize = true;
            this.lblText.Location = new System.Drawing.Point(6, 50);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(41, 12);
            this.lblText.TabIndex = 2;
            this.lblText.Text = "文本：";
            // 
            // tbxText
            // 
            this.tbxText.Location = new System.Drawing.Point(53, 46);
            this.tbxText.Name = "tbxText";
            this.tbxText.Size = new System.Drawing.Size(152, 21);
            this.tbxText.TabIndex = 3;
            // 
            // btnInsertText
            // 
            this.btnInsertText.Location = new System.Drawing.Point(211, 45);
            this.btnInsertText.Name = "btnInsertText";
            this.btnInsertText.Size = new System.Drawing.Size(75, 23);
            this.btnInsertText.TabIndex = 4;
            this.btnInsertText.Text = "插入";
            this.btnInsertText.Click += new System.EventHandler(this.btnInsertText_Click);
            // 
            // lstImage
            // 
            this.lstImage.ItemHeight = 12;
            this.lstImage.Location = new System.Drawing.Point(6, 76);
            this.lstImage.Name = "lstImage";
            this.lstImage.Size = new System.Drawing.Size(280, 148);
            this.lstImage.TabIndex = 5;
            // 
            // lblImageWidth
            // 
            this.lblImageWidth.AutoSize = true;
            this.lblImageWidth.Location = new System.Drawing.Point(6, 239);
            this.lblImageWidth.Name = "lblImageWidth";
            this.lblImageWidth.Size = new System.Drawing.Size(29, 12);
            this.lblImageWidth.TabIndex = 6;
            this.lblImageWidth.Text = "宽：";
            // 
            // nudImageWidth
            // 
            this.nudImageWidth.DecimalPlaces = 2;
            this.nudImageWidth.Location = new System.Drawing.Point(36, 235);
            this.nudImageWidth.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudImageWidth.Name = "nudImageWidth";
            this.nudImageWidth.Size = new System.Drawing.Size(60, 21);
            this.nudImageWidth.TabIndex = 7;
            this.nudImageWidth.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblImageHeight
            // 
            this.lblImageHeight.AutoSize = true;
            this.lblImageHeight.Location = new System.Drawing.Point(104, 239);
            this.lblImageHeight.Name = "lblImageHeight";
            this.lblImageHeight.Size = new System.Drawing.Size(29, 12);
            this.lblImageHeight.TabIndex = 8;
            this.lblImageHeight.Text = "高：";
            // 
            // nudImageHeight
            // 
            this.nudImageHeight.DecimalPlaces = 2;
            this.nudImageHeight.Location = new System.Drawing.Point(134, 235);
            this.nudImageHeight.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudImageHeight.Name = "nudImageHeight";
            this.nudImageHeight.Size = new System.Drawing.Size(60, 21);
            this.nudImageHeight.TabIndex = 9;
            this.nudImageHeight.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // btnInsertImage
            // 
            this.btnInsertImage.Location = new System.Drawing.Point(211, 234);
            this.btnInsertImage.Name = "btnInsertImage";
            this.btnInsertImage.Size = new System.Drawing.Size(75, 23);
            this.btnInsertImage.TabIndex = 10;
            this.btnInsertImage.Text = "插入";
            this.btnInsertImage.Click += new System.EventHandler(this.btnInsertImage_Click);
            // 
            // DesignForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 290);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "DesignForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "设计窗口";
            this.Activated += new System.EventHandler(this.DesignForm_Activated);
            this.Deactivate += new System.EventHandler(this.DesignForm_Deactivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DesignForm_FormClosing);
            this.Load += new System.EventHandler(this.DesignForm_Load);
            this.tabControl1.ResumeLayout(false);
            this.tbpFunction.ResumeLayout(false);
            this.tbpFormula.ResumeLayout(false);
            this.tbpShape.ResumeLayout(false);
            this.tbpShape.PerformLayout();
            this.tbpTextPicture.ResumeLayout(false);
            this.tbpTextPicture.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudImageWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudImageHeight)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
