namespace 图像快快V
{
    /// <summary>
    /// Modal editor of the formula library, one "x-expression;y-expression" per line. It is
    /// FunManageForm pointed at Formulas.txt, with its own caption and hint.
    /// </summary>
    public class ForManageForm : FunManageForm
    {
        public ForManageForm()
        {
            this.LibraryPath = ":SYS:\\Formulas.txt";
            this.Name = "ForManageForm";
            this.Text = "解析几何库";
            this.lblHint.Text = "每行一个 x 表达式;y 表达式，如 cos(x);sin(x)";
        }
    }
}
