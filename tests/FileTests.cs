/*
 * Writes a small .yiq file by hand in the binary layout that PublicFunctions.Open reads, with
 * Chinese axis and font texts. It then opens the file and checks that the returned script carries
 * those texts unchanged.
 */
using System;
using System.IO;
using System.Text;
using 图像快快V;
using Xunit;

namespace FunctionPlotter.Tests
{
    /// <summary>
    /// Files opened as the Open dialog opens them.
    /// </summary>
    public class FileTests
    {
        [Fact]
        public void IvFileKeepsChineseText()
        {
            // A GUID name gives each run its own file in the temp folder.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".yiq");
            // Texts in the file are bytes in this encoding followed by a zero byte, as the loop
            // below writes them.
            Encoding gbk = Encoding.GetEncoding(936);
            try
            {
                using (BinaryWriter bw = new BinaryWriter(File.Create(path)))
                {
                    // Header, view and pen values, each block as OpenIV reads it.
                    bw.Write(new byte[5]);
                    for (int i = 0; i < 4; i++) bw.Write(0.0);
                    for (int i = 0; i < 15; i++) bw.Write(1);
                    bw.Write((byte)0);
                    bw.Write(1); bw.Write(1); bw.Write(1.0); bw.Write(0.0);
                    for (int i = 0; i < 7; i++) bw.Write(0);
                    // The first and third texts come back as the Xlabel and LabelFont_Name
                    // settings.
                    foreach (string text in new[] { "时间", "y", "宋体" })
                    {
                        bw.Write(gbk.GetBytes(text));
                        bw.Write((byte)0);
                    }
                    for (int i = 0; i < 5; i++) bw.Write(0);
                    bw.Write((byte)0);
                    // Five key values, no objects, no variables.
                    for (int i = 0; i < 7; i++) bw.Write(0);
                }
                string script = PublicFunctions.Open(path);
                Assert.Contains("setting(Xlabel, 时间)", script);
                Assert.Contains("setting(LabelFont_Name, 宋体)", script);
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
