/*
 * Runs script text through Commands on a new 200x200 bitmap and checks the variables, pixels or
 * answer strings that result. DataCenter's lists, Flexure's angles and ProgramRunningData's
 * folders are static and shared. So RunAll empties the lists first, and any test that changes an
 * angle or a folder puts it back in a finally block. Pixel checks map math (x, y) to pixel (100 +
 * 20x, 100 - 20y).
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using 图像快快V;
using 图像快快V.WorldItems;
using 图像快快V.WorldItems.PlotSettingItem;
using Xunit;

namespace FunctionPlotter.Tests
{
    /// <summary>
    /// Scripts run through Commands as mainForm runs them, drawing on a 200x200 bitmap whose centre
    /// is math (0,0) at 20 pixels per unit.
    /// </summary>
    public class CommandsTests
    {
        /// <summary>
        /// Compared as ARGB integers, because the Color that GetPixel returns is not a named colour
        /// and would not equal Color.Blue directly.
        /// </summary>
        static readonly int Blue = Color.Blue.ToArgb();

        /// <summary>
        /// Runs every line as Commands.Run does, but fails the test instead of showing Run's
        /// MessageBox.
        /// </summary>
        static void RunAll(string script, Bitmap image)
        {
            // DataCenter is static, so values left by an earlier test would otherwise leak into
            // this script.
            DataCenter.FunctionList.MakeEmpty();
            DataCenter.VariableList.MakeEmpty();
            using (Graphics g = Graphics.FromImage(image))
            {
                Commands com = new Commands(script, g, image.Size, SmoothingMode.None);
                string answer;
                // Counter gives the line to run next, so jumps and loops move it. The loop ends at
                // the first answer other than OK.
                while ((answer = com.RunLine(com.Counter)) == "OK") { }
                // Running past the last line is the only expected stop; any other answer is a
                // script error and fails the test.
                Assert.Equal("No such command line", answer);
            }
        }

        static string RunFirstLine(string script)
        {
            using (Bitmap image = new Bitmap(200, 200))
            using (Graphics g = Graphics.FromImage(image))
                return new Commands(script, g, image.Size, SmoothingMode.None).RunLine(1);
        }

        [Fact]
        public void FlowCommandsLeaveExpectedValues()
        {
            // Traced: s = 1+2+3+4 = 10, since for includes its end, and the do loop stops at n =
            // 3. Because s = 10, the elseif branch is taken, so b = 2. gosub sets g = 5, and
            // goto(end) keeps the sub body from running a second time.
            string script = "setvar(s, 0)\n" +
                "for(i, 1, 4)\n  setvar(s, s + i)\nnext()\n" +
                "setvar(n, 0)\ndo(n < 3)\n  setvar(n, n + 1)\nloop()\n" +
                "if(s = 1)\n  setvar(b, 1)\nelseif(s = 10)\n  setvar(b, 2)\nelse()\n  setvar(b, 3)\nendif()\n" +
                "gosub(sub)\ngoto(end)\n" +
                "sub:\n  setvar(g, 5)\nreturn()\nend:\n";
            using (Bitmap image = new Bitmap(200, 200))
                RunAll(script, image);
            Assert.Equal(10, DataCenter.VariableList.Read("s"));
            Assert.Equal(3, DataCenter.VariableList.Read("n"));
            Assert.Equal(2, DataCenter.VariableList.Read("b"));
            Assert.Equal(5, DataCenter.VariableList.Read("g"));
        }

        [Fact]
        public void NestedIfInSkippedBranchIsPassedOver()
        {
            // Only elseif(1) is taken. The skipped if(0) branch holds a whole nested
            // if/else/endif, and the skipped else branch holds a nested if/endif. Their inner
            // else() and endif() must not end the outer block.
            string script = "if(0)\n  if(1)\n    setvar(z, 1)\n  else()\n    setvar(z, 2)\n  endif()\n" +
                "elseif(1)\n  setvar(b, 1)\n" +
                "else()\n  if(1)\n  endif()\n  setvar(b, 2)\nendif()\n";
            using (Bitmap image = new Bitmap(200, 200))
                RunAll(script, image);
            // z is never set, and the test expects Read to give 0 for it after MakeEmpty.
            Assert.Equal(0, DataCenter.VariableList.Read("z"));
            Assert.Equal(1, DataCenter.VariableList.Read("b"));
        }

        [Fact]
        public void FormulaKeepsSignsModuloAndNestedCalls()
        {
            // Unary minus applies to a bracket and can stack, so --3 is 3. Calls nest too: max(4,
            // 9) = 9 is passed to sqrt.
            Assert.Equal(2, new formula("5 % 3").calculate());
            Assert.Equal(-3, new formula("-(1+2)").calculate());
            Assert.Equal(3, new formula("--3").calculate());
            Assert.Equal(3, new formula("sqrt(max(4, 9))").calculate());
        }

        [Fact]
        public void TrailingLabelSurvivesCommandText()
        {
            using (Bitmap image = new Bitmap(200, 200))
            using (Graphics g = Graphics.FromImage(image))
            {
                Commands com = new Commands("goto(end)\nsetvar(a, 1)\nend:\n", g, image.Size, SmoothingMode.None);
                com.Command = com.Command;
                Assert.Equal(3, com.ReadLable("end"));
            }
        }

        [Fact]
        public void ReRunAfterFailedLoopStartsAfresh()
        {
            DataCenter.VariableList.MakeEmpty();
            using (Bitmap image = new Bitmap(200, 200))
            using (Graphics g = Graphics.FromImage(image))
            {
                // Each pass needs t to exist: deletevar(t) removes it, and setvar(t, 0) brings it
                // back for the next pass.
                Commands com = new Commands("setvar(s, 0)\nfor(i, 2, 3)\n  deletevar(t)\n  setvar(s, s + i)\n  setvar(t, 0)\nnext()\n", g, image.Size, SmoothingMode.None);
                Assert.Equal("OK", com.RunLine(1));
                Assert.Equal("OK", com.RunLine(2));
                Assert.NotEqual("OK", com.RunLine(3));
                DataCenter.VariableList.Set("t", 0);
                Assert.Equal(0, com.ReRun(false, false).Key);
            }
            Assert.Equal(5, DataCenter.VariableList.Read("s"));
        }

        [Fact]
        public void DefinedFunctionIsCalledAndReplaced()
        {
            // f(2,3) = 2*3+1 = 7 is read before f is defined again as a+b, which then gives q =
            // 2+3 = 5.
            using (Bitmap image = new Bitmap(200, 200))
                RunAll("setfun(f(a,b)=a*b+1)\nsetvar(r, f(2,3))\nsetfun(f(a,b)=a+b)\nsetvar(q, f(2,3))\n", image);
            Assert.Equal(7, DataCenter.VariableList.Read("r"));
            Assert.Equal(5, DataCenter.VariableList.Read("q"));
        }

        [Fact]
        public void DrawfunDrawsWithinItsRange()
        {
            using (Bitmap image = new Bitmap(200, 200))
            {
                // y = x through (1,1) and (-2,-2).
                RunAll("cls()\ndrawfun(x)\n", image);
                // Math (1,1) is pixel (120, 80) and (-2,-2) is pixel (60, 140).
                Assert.Equal(Blue, image.GetPixel(120, 80).ToArgb());
                Assert.Equal(Blue, image.GetPixel(60, 140).ToArgb());
            }
            using (Bitmap image = new Bitmap(200, 200))
            {
                // y = 1 on [-2,-1] and on (0,2): the round brackets leave their ends out by a step.
                RunAll("cls()\ndrawfun(1, [-2,-1], (0,2))\n", image);
                // y = 1 is pixel row 80. Columns 70, 90, 120 and 142 are x = -1.5, -0.5, 1 and
                // 2.1, so the gap between -1 and 0 and the point past 2 stay empty.
                Assert.Equal(Blue, image.GetPixel(70, 80).ToArgb());
                Assert.NotEqual(Blue, image.GetPixel(90, 80).ToArgb());
                Assert.Equal(Blue, image.GetPixel(120, 80).ToArgb());
                Assert.NotEqual(Blue, image.GetPixel(142, 80).ToArgb());
            }
        }

        [Fact]
        public void DrawfunSkipsUndefinedPartsAndDrawsNoFalseAsymptote()
        {
            using (Bitmap image = new Bitmap(200, 200))
            {
                // sqrt is undefined left of 0, yet (1,1) and (4,2) are drawn.
                RunAll("cls()\ndrawfun(sqrt(x))\n", image);
                // (1,1) and (4,2) are pixels (120, 80) and (180, 60).
                Assert.Equal(Blue, image.GetPixel(120, 80).ToArgb());
                Assert.Equal(Blue, image.GetPixel(180, 60).ToArgb());
            }
            using (Bitmap image = new Bitmap(200, 200))
            {
                // A fast wave between y = -0.5 and 0.5 draws no line to the top edge.
                RunAll("cls()\ndrawfun(sin(30*x)/2)\n", image);
                // Row 40 is y = 3, far above the wave's band of rows 90 to 110, so any blue there
                // would be a stray segment.
                for (int x = 0; x < 200; x++)
                    Assert.NotEqual(Blue, image.GetPixel(x, 40).ToArgb());
            }
        }

        [Fact]
        public void DrawformulaWithNegativeStepDrawsWholeCurve()
        {
            using (Bitmap image = new Bitmap(200, 200))
            {
                // Radius 3 around the centre: (3,0) and (0,-3).
                RunAll("cls()\ndrawformula(cos(x)*3;sin(x)*3, -0.1)\n", image);
                // (3,0) and (0,-3) are pixels (160, 100) and (100, 160).
                Assert.Equal(Blue, image.GetPixel(160, 100).ToArgb());
                Assert.Equal(Blue, image.GetPixel(100, 160).ToArgb());
            }
        }

        [Fact]
        public void LineFollowsTurnedAxis()
        {
            try
            {
                using (Bitmap image = new Bitmap(200, 200))
                {
                    // A turned x axis makes 2 units equal 40 pixels along a 30 degree line. Math
                    // (2,0) is then at 100 + 40cos30 ≈ 134.6 and 100 - 40sin30 = 80, which is
                    // pixel (135, 80).
                    RunAll("setting(Xrotate, 30d)\ncls()\ndrawplot()\nline(0,0,3,0)\n", image);
                    // Math (2,0) on an x axis turned by 30 degrees.
                    Assert.Equal(Blue, image.GetPixel(135, 80).ToArgb());
                    // Pixel (140, 100) is where (2,0) would lie on an unturned axis, so it must
                    // stay free of the line.
                    Assert.NotEqual(Blue, image.GetPixel(140, 100).ToArgb());
                }
            }
            finally
            {
                // Flexure is static; leaving it at 30 degrees would turn the drawing of every
                // later test.
                Flexure.XAngle = 0;
            }
        }

        [Fact]
        public void ErrorsAreAnswered()
        {
            Assert.Equal("Detect next() without for()", RunFirstLine("next()"));
            Assert.Equal("Not enough parameters.", RunFirstLine("setvar(a)"));
            Assert.Equal("Failed to read the field of definition.", RunFirstLine("drawfun(x, 1..2)"));
            Assert.Equal("No such command", RunFirstLine("nosuch(1)"));
        }

        [Fact]
        public void ReadPathPutsFolderForPrefix()
        {
            string old = ProgramRunningData.ImageDir;
            try
            {
                // Only a leading prefix is replaced, and then every backslash becomes the
                // separator. ":IMAGE:\a.png" becomes "/pics" + "\a.png" before the backslash
                // changes, and "b\c.yis" has no prefix, so only its backslash changes.
                ProgramRunningData.ChangeImageDir("/pics");
                char s = Path.DirectorySeparatorChar;
                Assert.Equal("/pics" + s + "a.png", ProgramRunningData.ReadPath(":IMAGE:\\a.png"));
                Assert.Equal("b" + s + "c.yis", ProgramRunningData.ReadPath("b\\c.yis"));
            }
            finally
            {
                ProgramRunningData.ChangeImageDir(old);
            }
        }
    }
}
