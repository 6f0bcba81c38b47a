/*
 * Moves documents between disk and the program's text script: plain documents are written and read
 * as whole strings, while binary IV files (.yiq, .yit) are read field by field and rebuilt as
 * setting, setvar and drawing commands. Open picks the reader by extension. OpenIV reports
 * failures with a message box and returns an empty string instead of throwing. The library readers
 * turn a text file or a folder listing into arrays, which are empty when the source is missing.
 * ToolFormOpacity maps an opacity style and an activation state to a window Opacity, and
 * InitFileRegist registers the three extensions in the Windows registry so the shell opens them
 * with this executable.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.IO;
using 图像快快V.WorldItems;
using Microsoft.Win32;

namespace 图像快快V
{
    static class PublicFunctions
    {
        /// <summary>
        /// 将 VBASE(图像快快V) 保存为文件
        /// </summary>
        /// <param name="FileName">文件路径</param>
        /// <param name="Content">文件内容</param>
        /// <returns>操作结果</returns>
        public static bool SaveV(string FileName, string Content)
        {
            // Passing false truncates any existing file. StreamWriter uses its default UTF-8
            // encoding, and any I/O exception propagates to the caller, so true is returned only
            // after a complete write.
            using (StreamWriter sw = new StreamWriter(FileName, false))
                sw.Write(Content);

            return true;
        }

        /// <summary>
        /// 将内容保存为文件
        /// </summary>
        /// <param name="FileName">文件路径</param>
        /// <param name="Content">文件内容</param>
        /// <returns>返回操作是否成功</returns>
        public static bool Save(string FileName, string Content)
        {
            // Delegates to SaveV, so the same overwrite and exception behaviour applies.
            return SaveV(FileName, Content);//默认的存储格式
        }

        /// <summary>
        /// 打开 V 格式文件
        /// </summary>
        /// <param name="FileName">文件路径</param>
        /// <returns>返回读取结果</returns>
        public static string OpenV(string FileName)
        {
            // StreamReader honours a byte order mark and otherwise decodes as UTF-8, which matches
            // what SaveV writes. A missing file throws to the caller here, unlike OpenIV.
            StreamReader sw = new StreamReader(FileName);
            string s = sw.ReadToEnd();
            sw.Close();
            sw.Dispose();
            return s;
        }

        /// <summary>
        /// 打开 IV 格式文件
        /// </summary>
        /// <param name="FileName">文件路径</param>
        /// <returns>返回操作是否成功</returns>
        public static string OpenIV(string FileName)
        {
            // These locals are reused across fields: i holds doubles, j holds ints, o and o1 hold
            // flags, s1 and s2 hold decoded strings, and sss, sss1 and sss2 hold split object
            // text.
            double i;
            int j;
            float l;
            string s1, s2;
            byte b;
            bool o;
            bool o1;
            int c;
            int j1;
            string dx;
            string[] sss, sss1, sss2;
            char ch;
            string load = "";
            FileStream stream = null;
            //打开
            try
            {
                //关联 文件流
                stream = new FileStream(FileName, FileMode.Open);
                //关联 二进制读取器；文本为简体中文 Windows 的 ANSI 编码（代码页 936）
                BinaryReader br = new BinaryReader(stream, System.Text.Encoding.GetEncoding(936));
                //头部标识 char[5]
                br.ReadBytes(5);
                // X轴旋转角 double
                i = br.ReadDouble();//Xrotate
                // Convert.ToString formats doubles with the current culture, so the emitted
                // numbers use that culture's decimal separator.
                load += "setting(Xrotate, " + Convert.ToString(i) + ")\r\n";
                // Y轴旋转角 double
                i = br.ReadDouble();//Yrotate
                load += "setting(Yrotate, " + Convert.ToString(i) + ")\r\n";
                // 图像大小 double
                i = br.ReadDouble();
                // X轴单位像素 double
                i = br.ReadDouble();
                // 核心色 int
                j = br.ReadInt32();
                // 背景色 int
                j = br.ReadInt32();
                // 画笔颜色 int
                j = br.ReadInt32();
                // Each setting written here takes the int read just before it, in file order,
                // whatever the label above the read says.
                load += "setting(fcolor, " + Convert.ToString(j) + ")\r\n";
                // 绘制在第几图层 int
                j = br.ReadInt32();
                load += "setting(bcolor, " + Convert.ToString(j) + ")\r\n";
                // 单一函数绘制类型 int
                j = br.ReadInt32();
                load += "setting(pcolor, " + Convert.ToString(j) + ")\r\n";
                // 文本颜色 int
                br.ReadInt32();
                // 文本背景色 int
                br.ReadInt32();
                // 文本图层 int
                br.ReadInt32();
                // 总函数绘制类型 int
                br.ReadInt32();
                // 公式绘制类型 int
                br.ReadInt32();
                // Reads whose values are thrown away still advance the stream, which keeps every
                // later field at its right offset.
                br.ReadInt32();
                // 线型 int
                j = br.ReadInt32();
                load += "setting(lineSize, " + Convert.ToString(j) + ")\r\n";
                // 文本对齐方式 int
                br.ReadInt32();
                // 动态变量模拟精度 int
                br.ReadInt32();
                // 计时器精度 int
                br.ReadInt32();
                // 字节对齐 char[?]
                while ((b = br.ReadByte()) != 0) ;
                // [X轴名称显示] Boolean
                o = Convert.ToBoolean(br.ReadInt32());
                // [Y轴名称显示] Boolean
                o1 = Convert.ToBoolean(br.ReadInt32());

                // o is the first flag read and o1 the second. Convert.ToBoolean treats any nonzero
                // int as true, so for example o = 0 and o1 = 5 gives ONLY_Y.
                if (!o && !o1)
                {
                    load += "setting(plotdraw, NONE)\r\n";
                }
                else if (!o && o1)
                {
                    load += "setting(plotdraw, ONLY_Y)\r\n";
                }
                else if (o && !o1)
                {
                    load += "setting(plotdraw, ONLY_X)\r\n";
                }
                else
                    load += "setting(plotdraw, ALL)\r\n";

                // 绘制坐标系大小 double
                i = br.ReadDouble();
                // Only an exact 0.0 gives F. Any other value, negative ones included, gives T.
                if (i == 0)
                    load +="setting(isDrawscale, F)\r\n";
                else
                    load +="setting(isDrawscale, T)\r\n";
                // 截取宽度 double
                i = br.ReadDouble();
                // [坐标数值显示] int
                j = br.ReadInt32();
                // As with the scale flag, any nonzero int gives T.
                if (j == 0)
                    load += "setting(isDrawnum, F)\r\n";
                else
                    load += "setting(isDrawnum, T)\r\n";
                // 采样密度 int
                br.ReadInt32();
                // X坐标提示显示 int
                br.ReadInt32();
                // Y坐标提示显示 int
                br.ReadInt32();
                // 按起始点结束采样 int
                br.ReadInt32();
                // 自动_开始渐变 int
                br.ReadInt32();
                // [清空VBASE] int
                o = Convert.ToBoolean(br.ReadInt32());
                if (o)
                    load += "setting(isCleanBefore, T)\r\n";
                else
                    load += "setting(isCleanBefore, F)\r\n";
                // [X轴名称] String
                s1 = "";
                // Each string is zero-terminated; ReadChar decodes a two-byte character as one.
                while ((ch = br.ReadChar()) != 0)
                {
                    s1 += ch;
                }

                // An empty label still yields a line, as setting(Xlabel, ) with nothing after the
                // comma.
                load += "setting(Xlabel, " + s1 + ")\r\n";
                // [Y轴名称] String
                s1 = "";
                while ((ch = br.ReadChar()) != 0)
                {
                    s1 += ch;
                }

                load += "setting(Ylabel, " + s1 + ")\r\n";
                // [坐标数值字体_名称] String
                s1 = "";
                while ((ch = br.ReadChar()) != 0)
                {
                    s1 += ch;
                }

                load += "setting(LabelFont_Name, " + s1 + ")\r\n";
                // [坐标数值字体_大小] int
                j = br.ReadInt32();
                load += "setting(LabelFont_Size, " + Convert.ToString(j) + ")\r\n";
                // [坐标数值字体_加粗] Boolean
                o = Convert.ToBoolean(br.ReadInt32());
                if (o)
                    load += "setting(LabelFont_Bold, T)\r\n";
                else
                    load += "setting(LabelFont_Bold, F)\r\n";
                // [坐标数值字体_倾斜] Boolean
                o = Convert.ToBoolean(br.ReadInt32());
                if (o)
                    load += "setting(LabelFont_Italic, T)\r\n";
                else
                    load += "setting(LabelFont_Italic, F)\r\n";
                // [坐标数值字体_下划线] Boolean
                o = Convert.ToBoolean(br.ReadInt32());
                if (o)
                    load += "setting(LabelFont_Underline, T)\r\n";
                else
                    load += "setting(LabelFont_Underline, F)\r\n";
                // [坐标数值字体_删除线] Boolean
                o = Convert.ToBoolean(br.ReadInt32());
                if (o)
                    load += "setting(LabelFont_Strikeout, T)\r\n";
                else
                    load += "setting(LabelFont_Strikeout, F)\r\n";
                // 字对齐 char[?]
                while ((b = br.ReadByte()) != 0) ;
                // [KeyDown】 int
                br.ReadInt32();
                // [KeyDown预留1】int
                br.ReadInt32();
                // [KeyDown预留2】int
                br.ReadInt32();
                // [KeyDown预留3】int
                br.ReadInt32();
                // [KeyDown预留4】int
                br.ReadInt32();
                // cls and drawplot come after all settings and before any setvar or drawing line,
                // so the axes are cleared and redrawn with the new settings first.
                load += "\r\ncls()\r\ndrawplot()\r\n\r\n";
                //对象数量 int
                c = br.ReadInt32();
                // Drawing commands collect in dx, not load, and are appended only after the
                // variable block, so every setvar line comes before every draw command in the
                // result.
                dx = "";
                //对象数组
                for (int i2 = 0; i2 < c; i2++)
                {
                    //对象ID int
                    j1 = br.ReadInt32();
                    //对象类型 int
                    if (br.ReadInt32() == 2)
                    {
                        //对象数据块
                        //对象内容 变长(s) char[?]
                        while ((b = br.ReadByte()) != 0) ;
                        //附加内容 变长(s) char[?]
                        while ((b = br.ReadByte()) != 0) ;
                        //对象大小 int
                        br.ReadInt32();
                    }
                    else
                    {
                        //对象数据块
                        //对象内容 变长(s) char[?]
                        s1 = "";
                        // Objects whose second int is 2 are skipped byte by byte above. Every
                        // other object decodes two strings and a float size, and the first int of
                        // the record, held in j1, picks the command below. An unmatched j1 adds
                        // nothing.
                        while ((ch = br.ReadChar()) != 0)
                        {
                            s1 += ch;
                        }

                        //附加内容 变长(s) char[?]
                        s2 = "";
                        while ((ch = br.ReadChar()) != 0)
                        {
                            s2 += ch;
                        }

                        //对象大小 float
                        l = br.ReadSingle();

                        //生成代码
                        switch (j1)
                        {
                            // For example, s1 = "sin(x)" with s2 = "(i, a)" produces
                            // drawfun(sin(x), (MinValue, MaxValue)).
                            case 1:
                                dx = dx + "drawfun(" + s1;
                                // An empty, blank or "-" extra part emits no range argument.
                                // Otherwise only the exact substrings "(i" and "a)" are rewritten.
                                if (s2.Trim() != "" && s2.Trim() != "-")
                                {
                                    s2 = s2.Replace("(i", "(MinValue");
                                    s2 = s2.Replace("a)", "MaxValue)");
                                    dx += ", " + s2;
                                }
                                dx += ")\r\n";
                                break;
                            case 2:
                                // Tracing "Box(S,0,0,10,10)": the split gives "Box" and
                                // "S,0,0,10,10)", the last character is dropped, and the fields
                                // become S,0,0,10,10. The output is box(0, 0, 10, 10,SCREEN).
                                sss = s1.Split("(".ToCharArray());
                                // Only the part after the first '(' is used. Fewer fields than a
                                // branch indexes throws IndexOutOfRangeException, which the
                                // generic catch turns into the error message and an empty result.
                                sss1 = sss[1].Substring(0, sss[1].Length - 1).Split(",".ToCharArray());
                                sss[0] = sss[0].ToLower();
                                // Names are compared in lower case, and a name other than box,
                                // line, ellipse or image adds nothing. The flag field gives SCREEN
                                // for S in either case and MATH for any other value.
                                if (sss[0] == "box")
                                {
                                    dx = dx + "box(" + sss1[1] + ", " + sss1[2] + ", " + sss1[3] + ", " + sss1[4];
                                    if (sss1[0].ToUpper() == "S")
                                        dx = dx + ",SCREEN";
                                    else
                                        dx = dx + ",MATH";
                                    dx = dx + ")\r\n";
                                }
                                else if (sss[0] == "line")
                                {
                                    dx = dx + "line(" + sss1[1] + ", " + sss1[2] + ", " + sss1[3] + ", " + sss1[4];
                                    if (sss1[0].ToUpper() == "S")
                                        dx = dx + ",SCREEN";
                                    else
                                        dx = dx + ",MATH";
                                    dx = dx + ")\r\n";
                                }
                                else if (sss[0] == "ellipse")
                                {
                                    dx = dx + "ellipse(" + sss1[1] + ", " + sss1[2] + ", " + sss1[3] + ", " + sss1[4];
                                    if (sss1[0].ToUpper() == "S")
                                        dx = dx + ",SCREEN";
                                    else
                                        dx = dx + ",MATH";
                                    dx = dx + ")\r\n";
                                }
                                else if (sss[0] == "image")
                                {
                                    // '<' becomes '?' and '>' is removed before the name is
                                    // emitted. Here the name comes first, the S or M flag second,
                                    // and four numbers after, unlike the other shapes.
                                    sss1[0] = sss1[0].Replace('<', '?' ).Replace(">", "");
                                    // If the character at index 1 after that replacement is a
                                    // digit, continue jumps to the next object and this image
                                    // emits nothing. A name shorter than two characters throws
                                    // instead.
                                    if (Char.IsDigit(sss1[0][1]))
                                        continue;
                                    dx = dx + "image(" + sss1[0];
                                    dx = dx + ", " + sss1[2] + ", " + sss1[3] + ", " + sss1[4] + ", " + sss1[5];
                                    if (sss1[1].ToUpper() == "S")
                                        dx = dx + ",SCREEN";
                                    else
                                        dx = dx + ",MATH";
                                    dx = dx + ")\r\n";
                                }
                                break;

                            case 3:
                                // The float size becomes the second argument, and the optional
                                // range follows with the same rewriting as case 1.
                                dx = dx + "drawformula(" + s1 + ", " + Convert.ToString(l);
                                if (s2.Trim() != "" && s2.Trim() != "-")
                                {
                                    s2 = s2.Replace("(i", "(MinValue");
                                    s2 = s2.Replace("a)", "MaxValue)");
                                    dx += ", " + s2;
                                }
                                dx += ")\r\n";
                                break;

                            case 4:
                                // Comma fields are: 0 the text, 1 the S or M flag, 2 and 3 the
                                // position, 4 to 9 the font settings, and 10 the colour. The font
                                // settings are emitted before the text command.
                                sss2 = s1.Split(",".ToCharArray());
                                dx = dx + "setting(TextFont_Name, " + sss2[4] + ")\r\n";
                                dx = dx + "setting(TextFont_Size, " + sss2[5] + ")\r\n";
                                dx = dx + "setting(TextFont_Bold, " + sss2[6] + ")\r\n";
                                dx = dx + "setting(TextFont_Italic, " + sss2[7] + ")\r\n";
                                dx = dx + "setting(TextFont_Underline, " + sss2[8] + ")\r\n";
                                dx = dx + "setting(TextFont_Strikeout, " + sss2[9] + ")\r\n";
                                // The colour drops its first character and parses the rest as
                                // hexadecimal. For example, "#0000FF" gives 255, emitted in
                                // decimal.
                                dx = dx + "setting(TextFont_Color, " + Convert.ToString(Convert.ToInt32(sss2[10].Substring(1), 16)) + ")\r\n";
                                dx = dx + "text(" + sss2[0] + ", " + sss2[2] + ", " + sss2[3];
                                if (sss2[1].ToUpper() == "S")
                                    dx = dx + ", SCREEN";
                                else
                                    dx = dx + ", MATH";
                                dx = dx + ")\r\n";
                                break;
                        }
                    }
                }
                //VBASE内置变量数量 int
                c = br.ReadInt32();
                //VBASE内置变量名称 变长(s+\0) char[?]
                for (int i1 = 0; i1 < c; i1++)
                {
                    //变量名称
                    s1 = "";
                    // Variable names use the same zero-terminated reading as the labels. c = 0
                    // gives no setvar lines.
                    while ((ch = br.ReadChar()) != 0)
                    {
                        s1 += ch;
                    }

                    //变量值 double
                    i = br.ReadDouble();

                    // Each variable becomes one setvar line in file order, and repeated names are
                    // emitted as they come.
                    load += "setvar(" + s1 + ", " + Convert.ToString(i) + ")\r\n";
                }
                //关闭 二进制读取器
                load += dx;
                // On success the stream is closed here; on failure the finally block closes it.
                br.Close();
                //关闭 文件流
                stream.Close();
                stream.Dispose();

                // The result holds settings, then cls and drawplot, then setvar lines, then the
                // drawing commands.
                return load;
            }
            catch (FileNotFoundException)
            {
                // Only a missing file gets its own message. Every other failure, such as a
                // truncated file reaching end of stream or a malformed object string, falls to the
                // generic handler. Both handlers return an empty string.
                MessageBox.Show("指定的文件不存在！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return "";
            }
            catch (Exception)
            {
                MessageBox.Show("文件打开时出现错误！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return "";
            }
            finally
            {
                // Disposing a FileStream that is already closed has no further effect, so this is
                // harmless on success and releases the file after an exception.
                if (stream != null)
                    stream.Dispose();
            }
        }

        /// <summary>
        /// 打开文件 且 阅读文件内容
        /// </summary>
        /// <param name="FileName">要打开的文件路径</param>
        /// <returns>返回操作是否成功</returns>
        public static string Open(string FileName)
        {
            // The type is chosen by the last four characters, in any case. A name shorter than
            // four characters throws.
            string filetype = FileName.Substring(FileName.Length - 4, 4).ToLower();
            // Any other extension, .yis included, is read as plain text through OpenV.
            if (filetype == ".yiq" || filetype == ".yit")//IV 格式的文件
                return OpenIV(FileName);
            else//默认的存储格式
                return OpenV(FileName);
        }

        /// <summary>
        /// 读取库文件：每行一项，跳过空行；文件不存在时为空库
        /// </summary>
        /// <param name="FileName">库文件路径</param>
        /// <returns>库中各项</returns>
        public static string[] ReadLibrary(string FileName)
        {
            if (!File.Exists(FileName))
                return new string[0];
            // Splitting on both '\r' and '\n' leaves an empty entry inside every CR LF pair. The
            // filter drops those entries and whitespace-only lines, but the lines it keeps are not
            // trimmed.
            return Array.FindAll(OpenV(FileName).Split(new char[] { '\r', '\n' }), line => line.Trim() != "");
        }

        /// <summary>
        /// 读取图片库：图片文件夹中的文件名；文件夹不存在时为空库
        /// </summary>
        /// <returns>图片文件名</returns>
        public static string[] ReadImageLibrary()
        {
            // The folder comes from ReadPath with the ":IMAGE:" key.
            string dir = ProgramRunningData.ReadPath(":IMAGE:");
            if (!Directory.Exists(dir))
                return new string[0];
            // GetFiles lists only the top level of the folder, and GetFileName drops the directory
            // but keeps the extension.
            return Array.ConvertAll(Directory.GetFiles(dir), Path.GetFileName);
        }

        /// <summary>
        /// 工具窗口的不透明度，与 ScriptForm 的 Activated/Deactivate 处理相同
        /// </summary>
        /// <param name="style">不透明类型</param>
        /// <param name="opacity">不透明度</param>
        /// <param name="isActive">窗口是否活动</param>
        /// <returns>窗口应取的 Opacity</returns>
        public static double ToolFormOpacity(WorldItems.ViewSettingItem.OpacityStyle style, double opacity, bool isActive)
        {
            // For example, with opacity 0.6: ACTIVE_OPACITY gives 1 while active and 0.6 while
            // inactive, DEACTIVE_OPACITY gives the reverse, NEVER always gives 0.6, and any other
            // style is fully opaque.
            switch (style)
            {
                case WorldItems.ViewSettingItem.OpacityStyle.ACTIVE_OPACITY:
                    return isActive ? 1 : opacity;
                case WorldItems.ViewSettingItem.OpacityStyle.DEACTIVE_OPACITY:
                    return isActive ? opacity : 1;
                case WorldItems.ViewSettingItem.OpacityStyle.NEVER:
                    return opacity;
                default:
                    return 1;
            }
        }

        /// <summary>
        /// Writes under HKEY_CLASSES_ROOT with no exception handling. A failure to create or write
        /// a key propagates to the caller, and keys already written stay in place.
        /// </summary>
        public static void InitFileRegist()
        {
            // .yis is always bound to its ProgID, replacing any existing association. .yiq and
            // .yit below are bound only when their default value is empty.
            RegistryKey key = Registry.ClassesRoot.CreateSubKey(".yis", RegistryKeyPermissionCheck.ReadWriteSubTree);
            key.SetValue("", "CaldalixImgQckVFile");
            RegistryKey key1 = Registry.ClassesRoot.CreateSubKey("CaldalixImgQckVFile", RegistryKeyPermissionCheck.ReadWriteSubTree);
            RegistryKey key2 = key1.CreateSubKey("DefaultIcon", RegistryKeyPermissionCheck.ReadWriteSubTree);
            RegistryKey key3 = key1.CreateSubKey("Shell", RegistryKeyPermissionCheck.ReadWriteSubTree).CreateSubKey("open", RegistryKeyPermissionCheck.ReadWriteSubTree).CreateSubKey("command", RegistryKeyPermissionCheck.ReadWriteSubTree);
            key1.SetValue("", "图像快快 V 文档");
            // The icon path and the executable path are quoted so paths with spaces survive, and
            // the command passes the opened file as "%1".
            key2.SetValue("", @"""" + ProgramRunningData.ReadPath(":SYS:\\FileIcon.ico") + @"""");
            key3.SetValue("", @"""" + Application.ExecutablePath + @""" ""%1""");
            key3.Close();
            key2.Close();
            key1.Close();
            key.Close();

            RegistryKey key4 = Registry.ClassesRoot.CreateSubKey(".yiq", RegistryKeyPermissionCheck.ReadWriteSubTree);
            // Convert.ToString turns a missing default value (null) into an empty string, so a
            // missing value and an empty one both count as unclaimed.
            if (Convert.ToString(key4.GetValue("")) == "")
            {
                key4.SetValue("", "CaldalixImgQckIVFile");
                RegistryKey key5 = Registry.ClassesRoot.CreateSubKey("CaldalixImgQckIVFile", RegistryKeyPermissionCheck.ReadWriteSubTree);
                RegistryKey key6 = key5.CreateSubKey("DefaultIcon", RegistryKeyPermissionCheck.ReadWriteSubTree);
                RegistryKey key7 = key5.CreateSubKey("Shell", RegistryKeyPermissionCheck.ReadWriteSubTree).CreateSubKey("open", RegistryKeyPermissionCheck.ReadWriteSubTree).CreateSubKey("command", RegistryKeyPermissionCheck.ReadWriteSubTree);
                key5.SetValue("", "图像快快 IV 文档");
                key6.SetValue("", @"""" + ProgramRunningData.ReadPath(":SYS:\\FileIcon.ico") + @"""");
                key7.SetValue("", @"""" + Application.ExecutablePath + @""" ""%1""");
                key7.Close();
                key6.Close();
                key5.Close();
            }
            key4.Close();

            RegistryKey key8 = Registry.ClassesRoot.CreateSubKey(".yit", RegistryKeyPermissionCheck.ReadWriteSubTree);
            // Template files get the same conditional registration, with the same icon and open
            // command as .yiq.
            if (Convert.ToString(key8.GetValue("")) == "")
            {
                key8.SetValue("", "CaldalixImgQckIVTemplate");
                RegistryKey key9 = Registry.ClassesRoot.CreateSubKey("CaldalixImgQckIVTemplate", RegistryKeyPermissionCheck.ReadWriteSubTree);
                RegistryKey key10 = key9.CreateSubKey("DefaultIcon", RegistryKeyPermissionCheck.ReadWriteSubTree);
                RegistryKey key11 = key9.CreateSubKey("Shell", RegistryKeyPermissionCheck.ReadWriteSubTree).CreateSubKey("open", RegistryKeyPermissionCheck.ReadWriteSubTree).CreateSubKey("command", RegistryKeyPermissionCheck.ReadWriteSubTree);
                key9.SetValue("", "图像快快 IV 模板文档");
                key10.SetValue("", @"""" + ProgramRunningData.ReadPath(":SYS:\\FileIcon.ico") + @"""");
                key11.SetValue("", @"""" + Application.ExecutablePath + @""" ""%1""");
                key11.Close();
                key10.Close();
                key9.Close();
            }
            key8.Close();
        }
    }
}
