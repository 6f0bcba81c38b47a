/*
 * Interprets a small line-based drawing script. Text is parsed into labels and commands of the
 * form name(arg, arg, ...), then run one command at a time against an ImageDrawing2D pad and the
 * shared function and variable tables in DataCenter. Commands keeps a 1-based program pointer and
 * an int stack of control markers. Each RunLine call either advances the pointer by one or sets it
 * itself for jumps, loops and if branches, and Run repeats this until the pointer passes the last
 * command or a line reports something other than "OK". Function parses a definition such as
 * "f(x,y)=x+y" into a name, zero-initialised parameters and a formula, and FunctionListClass
 * stores such functions in a fixed-size array looked up by name. Loop and branch state lives only
 * on the stack, so the stack must be reset together with the pointer (as ReRun does) before
 * running from the start again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using 图像快快V.WorldItems;
using PlotSettingItem = 图像快快V.WorldItems.PlotSettingItem;

namespace 图像快快V
{
    class Commands
    {
        /// <summary>
        /// Parsed program: each entry is a command name and its trimmed argument strings, and index
        /// i holds command number i+1.
        /// </summary>
        KeyValuePair<string,string[]>[] commands;

        /// <summary>
        /// Current 1-based command number. Assigning a value outside 1..command count is silently
        /// ignored, so this setter cannot place the pointer past the end.
        /// </summary>
        public int Counter
        {
            get
            {
                return PointerNow;
            }
            set
            {
                if(value>0&&value<=commands.GetLength(0))
                    PointerNow=value;
            }
        }
        /// <summary>
        /// Starts at 1. RunLine advances it after most commands, and Run stops once it exceeds the
        /// command count.
        /// </summary>
        int PointerNow = 1;
        /// <summary>
        /// -1:bottom -200:gosub -101:if_true -100:if_false -102:elseif_true -103:else -300:for -400:do
        /// </summary>
        Stack<int> stack = new Stack<int>();
        /// <summary>
        /// Drawing target that receives every draw, plot, clear and resize request.
        /// </summary>
        ImageDrawing2D pad;
        /// <summary>
        /// Labels in source order, each mapped to the 1-based number of the command that follows
        /// it. A label after the last command maps to count+1.
        /// </summary>
        KeyValuePair<string, int>[] LableToLine;
        /// <summary>
        /// Get rebuilds script text from the parsed form. Set reparses new text and replaces
        /// commands and labels, but leaves the pointer and stack unchanged.
        /// </summary>
        public string Command
        {
            get
            {
                string myCommand="";
                int LablePointer=0;
                for (int i = 0; i < commands.GetLength(0); i++)
                {
                    // Labels are rebuilt before the command they point to; labels after the last
                    // command are written at the end.
                    while (LablePointer < LableToLine.GetLength(0) && LableToLine[LablePointer].Value == i + 1)
                    {
                        myCommand += LableToLine[LablePointer].Key+":\n";
                        LablePointer++;
                    }
                    // Arguments are joined with "," and no spaces, so "line(1, 2)" comes back as
                    // "line(1,2)". Comments and blank lines from the source are not kept.
                    myCommand += commands[i].Key+"(";
                    for (int j = 0; j < commands[i].Value.GetLength(0); j++)
                    {
                        if (j > 0)
                            myCommand += ",";
                        myCommand += commands[i].Value[j];
                    }
                    myCommand += ")\n";
                }
                for (; LablePointer < LableToLine.GetLength(0); LablePointer++)
                    myCommand += LableToLine[LablePointer].Key + ":\n";
                return myCommand;
            }
            set
            {
                // Splitting on "\n" alone leaves any "\r" at line ends; FormatCommands trims each
                // line, which removes it.
                this.FormatCommands(value.Split("\n".ToCharArray()));
            }
        }

        public Size Size
        {
            get
            {
                return pad.Size;
            }
            set
            {
                pad.Size = value;
            }
        }

        /// <summary>
        /// Creates the pad, parses the script and pushes two bottom markers (-1). return() stops
        /// clearing the stack at any value not below -1, so it halts on them.
        /// </summary>
        public Commands(string newCom,Graphics grph,Size org_Size,SmoothingMode smoothingMode)
        {
            pad = new ImageDrawing2D(grph,org_Size,smoothingMode);
            FormatCommands(newCom.Split("\n".ToCharArray()));
            stack.Push(-1);
            stack.Push(-1);
        }

        /// <summary>
        /// Parses raw lines into commands and LableToLine and returns the number of commands found.
        /// Everything after the first apostrophe on a line is dropped as a comment, and lines that
        /// are then empty are skipped.
        /// </summary>
        private int FormatCommands(string[] command)
        {
            int commandCounter = 0;
            LinkedList<KeyValuePair<string, string[]>> tmpCom = new LinkedList<KeyValuePair<string, string[]>>();
            LinkedList<KeyValuePair<string, int>> tmpFunList = new LinkedList<KeyValuePair<string, int>>();
            for (int i = 0; i < command.GetLength(0); i++)
            {
                command[i] = command[i].Split("'".ToCharArray())[0].Trim();
                if (command[i] == "")
                    continue;
                // A line ending in ':' is a label that points to the next command, so "top:"
                // placed before the third command is stored as ("top", 3).
                if (command[i][command[i].Length - 1] == ':')
                {
                    tmpFunList.AddLast(new KeyValuePair<string, int>(command[i].Substring(0,command[i].Length-1),commandCounter+1));
                }
                else
                {
                    // [0] collects the command name and [1] the raw argument text inside the
                    // outermost brackets.
                    string[] ComandStrSeemented = new string[2] { "", "" };
                    int bracketCounter = 0;
                    for (int j = 0; j < command[i].Length; j++)
                    {
                        if (command[i][j] == '(' || command[i][j] == '[' || command[i][j] == '{')
                        {
                            bracketCounter++;
                        }
                        else if (command[i][j] == ')' || command[i][j] == ']' || command[i][j] == '}')
                        {
                            bracketCounter--;
                            // Returning to depth zero ends the scan, so anything after the closing
                            // bracket is ignored: "box(1,2,3,4) extra" keeps only the call.
                            if (bracketCounter <= 0)
                                break;
                        }
                        // Outside brackets, spaces are dropped from the name, so "draw fun(...)"
                        // becomes "drawfun".
                        if (bracketCounter == 0 && command[i][j] != ' ')
                            ComandStrSeemented[0] += command[i][j];
                        else if (bracketCounter > 0)
                        {
                            // At the opening '(' the depth is already 1, so that bracket is left
                            // out of the argument text, while nested brackets and their closers
                            // are kept. Example: "line(1, f(2), 3)" gives name "line" and argument
                            // text "1, f(2), 3".
                            if ((command[i][j] != '(' || bracketCounter > 1) && (command[i][j] != ')' || bracketCounter >= 1))
                                ComandStrSeemented[1] += command[i][j];
                        }
                    }
                    // Splits the argument text on commas at bracket depth zero. Starting with one
                    // empty entry means a call with no arguments, such as "cls()", still yields
                    // one empty parameter.
                    LinkedList<string> paramList = new LinkedList<string>();
                    paramList.AddLast("");
                    bracketCounter = 0;
                    for (int j = 0; j < ComandStrSeemented[1].Length; j++)
                    {
                        if (ComandStrSeemented[1][j] == '(' || ComandStrSeemented[1][j] == '[' || ComandStrSeemented[1][j] == '{')
                        {
                            bracketCounter++;
                        }
                        else if (ComandStrSeemented[1][j] == ')' || ComandStrSeemented[1][j] == ']' || ComandStrSeemented[1][j] == '}')
                        {
                            bracketCounter--;
                        }
                        // Commas inside nested brackets stay within one argument: "1, f(2,3)"
                        // yields "1" and " f(2,3)", which is trimmed to "f(2,3)" afterwards.
                        if (ComandStrSeemented[1][j] == ',' && bracketCounter == 0)
                        {
                            paramList.AddLast("");
                        }
                        else
                        {
                            paramList.Last.Value += ComandStrSeemented[1][j];
                        }
                    }
                    string[] myParams = new string[paramList.Count];
                    LinkedListNode<string> lns = paramList.First;
                    for (int j = 0; j < paramList.Count; j++)
                    {
                        myParams[j] = lns.Value.Trim();
                        lns = lns.Next;
                    }

                    tmpCom.AddLast(new KeyValuePair<string, string[]>(ComandStrSeemented[0].Trim(), myParams));
                    commandCounter++;
                }
            }
            // Copies both linked lists into arrays in source order. The label array therefore
            // stays ordered by line, which the Command getter needs when it interleaves labels.
            LableToLine = new KeyValuePair<string, int>[tmpFunList.Count];
            LinkedListNode<KeyValuePair<string, int>> ltmp=tmpFunList.First;
            for (int i = 0; i < tmpFunList.Count; i++)
            {
                LableToLine[i] = ltmp.Value;
                ltmp = ltmp.Next;
            }
            commands = new KeyValuePair<string, string[]>[tmpCom.Count];
           LinkedListNode< KeyValuePair<string, string[]>> lnk=tmpCom.First;
           for (int i = 0; i < tmpCom.Count; i++)
           {
               commands[i] = lnk.Value;
               lnk = lnk.Next;
           }
            return commandCounter;
        }

        /// <summary>
        /// Linear search by exact name after trimming the argument. Returns the label's 1-based
        /// command number, or -1 if there is no such label, which RunLine(int) then reports as "No
        /// such command line".
        /// </summary>
        public int ReadLable(string Lable)
        {
            for (int i = 0; i < LableToLine.GetLength(0); i++)
                if (Lable.Trim() == LableToLine[i].Key)
                    return LableToLine[i].Value;
            return -1;
        }


        /// <summary>
        /// Executes one parsed command and returns "OK" or an error message. Branches that only act
        /// fall through to the final PointerNow++, and branches that move the pointer themselves
        /// return "OK" early. Markers: -1 bottom, -200 gosub, -100 if with no branch taken yet,
        /// -101 if true, -102 an elseif taken, -103 inside else, -300 for, -400 do. For, do and
        /// gosub keep a command number directly beneath their marker.
        /// </summary>
        public string RunLine(KeyValuePair<string, string[]> command)
        {
            try
            {
                if (command.Key == "setfun")
                {
                    // Splitting on '=' or '(' leaves the bare name first, so "f(x,y)=x+y" gives
                    // "f". Arguments are split only at top-level commas, so the whole definition
                    // arrives as Value[0].
                    string[] funNames = command.Value[0].Split("=(".ToCharArray());
                    if (!DataCenter.isLeagalName(funNames[0]))
                        return "Illeagal function name.";
                    // Add fails when the name already exists or the table is full. The definition
                    // then replaces an existing function of that name, and that step fails only if
                    // no such function exists.
                    if (!DataCenter.FunctionList.Add(command.Value[0]))
                        if (!DataCenter.FunctionList.Change(funNames[0],new Function(command.Value[0])))
                            return "Failed to set a funtion to memory";
                }
                else if (command.Key == "deletefun")
                {
                    if (!DataCenter.FunctionList.Delete(command.Value[0]))
                        return "Failed to delete a function from memory, check if the function exists.";
                }
                else if (command.Key == "resetfun")
                {
                    string[] funNames = command.Value[0].Split("=(".ToCharArray());
                    if (!DataCenter.isLeagalName(funNames[0]))
                        return "Illeagal function name.";
                    if (!DataCenter.FunctionList.Change(funNames[0], new Function(command.Value[0])))
                        return "Failed to Chang a function.";
                }
                else if (command.Key == "clearfun")
                {
                    DataCenter.FunctionList.MakeEmpty();
                }
                else if (command.Key == "drawfun")
                {
                    if(command.Value.GetLength(0)<1)
                        return "No function to calculate.";
                    // With only the function, the pad uses its own range. Each further argument is
                    // a definition field, read with a step of 1 divided by
                    // PlotSettingItem.PlotDrawing.SizeX, and the function is drawn once per field.
                    if (command.Value.GetLength(0) == 1)
                    {
                        pad.DrawFunction(command.Value[0]);
                    }
                    else
                    {
                        DefinationField deff = new DefinationField();
                        for (int i = 1; i < command.Value.GetLength(0); i++)
                        {
                            if (deff.SetNew(command.Value[i], 1.0 / PlotSettingItem.PlotDrawing.SizeX))
                            {
                                pad.DrawFunction(command.Value[0], deff.Start, deff.End);
                            }
                            else
                            {
                                return "Failed to read the field of definition.";
                            }
                        }
                    }
                }
                else if (command.Key == "drawformula")
                {
                    if (command.Value.GetLength(0) < 1)
                        return "No formula to calcualte.";

                    // One argument draws with the pad's defaults. Two pass the evaluated second
                    // argument as a single float. Three or more take the second argument as the
                    // step and each further argument as a field.
                    if (command.Value.GetLength(0) == 1)
                    {
                        pad.DrawFormula(command.Value[0]);
                    }
                    else if (command.Value.GetLength(0) == 2)
                    {
                        formula fml = new formula(command.Value[1]);
                        pad.DrawFormula(command.Value[0], (float)fml.calculate());
                    }
                    else
                    {
                        DefinationField deff = new DefinationField();
                        double stepping = 0;
                        for (int i = 2; i < command.Value.GetLength(0); i++)
                        {
                            // The step is re-evaluated for every field, and a step within 1e-8 of
                            // zero is replaced by a fixed default before the field is read and
                            // drawn.
                            stepping = new formula(command.Value[1]).calculate();
                            if (Math.Abs(stepping) < 0.00000001)
                                stepping = 0.06981317007977318;
                            if (deff.SetNew(command.Value[i], stepping))
                            {
                                pad.DrawFormula(command.Value[0], (float)deff.Start, (float)deff.End, (float)stepping);
                            }
                            else
                            {
                                return "Failed to read the field of definition.";
                            }
                        }
                    }
                }
                else if (command.Key == "drawplot")
                {
                    pad.DrawingPlot();
                }
                else if (command.Key == "cls")
                {
                    pad.ClearPanel();
                }
                else if (command.Key == "setvar")
                {
                    if (!DataCenter.isLeagalName(command.Value[0]))
                        return "Illeagal variable name.";
                    // The expression is evaluated when the command runs and stored as a number,
                    // not as text.
                    if (!DataCenter.VariableList.Set(command.Value[0], (new formula(command.Value[1])).calculate()))
                    {
                        return "Failed to set a variable to memory";
                    }

                }
                else if (command.Key == "deletevar")
                {
                    if (!DataCenter.VariableList.Delete(command.Value[0]))
                    {
                        return "Failed to delete a variable from memory, check if the variable exists.";
                    }
                }
                else if (command.Key == "clearvar")
                {
                    DataCenter.VariableList.MakeEmpty();
                }
                else if (command.Key == "for")
                {
                    // for(var, start, end[, step]): the step defaults to 1, and a step within 1e-8
                    // of zero is refused because the exit test could then never succeed.
                    double stepping = 1;
                    if (command.Value.GetLength(0) >= 4)
                        stepping = (new formula(command.Value[3])).calculate();
                    if (Math.Abs(stepping) < 0.00000001)
                    {
                        return "A dead loop!";
                    }
                    if (!DataCenter.isLeagalName(command.Value[0]))
                        return "Illeagal variable name.";

                    // A -300 on top means either a jump back from next() or an enclosing for loop.
                    // The command number stored under it tells them apart, because next() sets
                    // PointerNow to exactly that number.
                    bool isFirstCircle=false;
                    if (stack.Peek() != -300)  //不是for循环，是第一次进入循环块
                        isFirstCircle = true;
                    else //是for循环，再判断是不是跳转回去的
                    {
                        stack.Pop();
                        if (stack.Peek() != PointerNow)  //可以判断是跳转回来的还是嵌套for循环或者循环出口返回的
                        {
                            isFirstCircle = true;
                        }
                        stack.Push(-300);
                    }
                    if (isFirstCircle)  //第一次进入循环
                    {
                        // On first entry the variable is set to start and this line is recorded
                        // under a -300 marker. Later passes add the step to the current value.
                        DataCenter.VariableList.Set(command.Value[0],(new formula(command.Value[1])).calculate());
                        stack.Push(PointerNow);
                        stack.Push(-300);
                    }
                    else  //循环跳转回来
                    {
                        DataCenter.VariableList.Change(command.Value[0], (DataCenter.VariableList.Read(command.Value[0]))+stepping);
                    }
                    // The loop exits when var − end has the same sign as the step, so the end
                    // value is included. for(i,1,3) runs with i = 1, 2 and 3 and exits at i = 4,
                    // since sign(4−3)=1 equals sign(1). for(i,5,3) exits on first entry, and its
                    // body is skipped.
                    if (Math.Sign((DataCenter.VariableList.Read(command.Value[0]) - (new formula(command.Value[2])).calculate()))==Math.Sign(stepping))  //满足循环退出条件
                    {
                        // Drops the marker and the stored line, then scans from the next command
                        // to the matching next(), counting nested for/next pairs. The final
                        // PointerNow++ then moves past that next().
                        stack.Pop();
                        stack.Pop();
                        int doNumCounter = 0;
                        PointerNow++;
                        while (commands[PointerNow-1].Key != "next" || doNumCounter>0)  //由于同时检测next()、for()、while()并控制指针，嵌套的循环可能导致程序跳到错误的地方，所以使用了doNumCounter计数
                        {
                            if (commands[PointerNow-1].Key == "for")
                                doNumCounter++;
                            else if (commands[PointerNow-1].Key == "next")
                                doNumCounter--;
                            PointerNow++;
                        }
                    }
                }
                else if (command.Key == "next")
                {
                    if (stack.Peek() != -300)
                    {
                        return "Detect next() without for()";
                    }
                    // Peeks at the stored for() line without removing it and restores the marker.
                    // The early return makes the for() run next, where it finds its own line under
                    // -300.
                    stack.Pop();  //返回for()
                    PointerNow = stack.Peek();
                    stack.Push(-300);  //判断他是从for()内跳转回来的
                    return "OK";
                }
                else if (command.Key == "goto")
                {
                    // Returns without advancing, so execution continues at the label's command
                    // itself, and the stack is left untouched.
                    PointerNow = ReadLable(command.Value[0]);
                    return "OK";
                }
                else if (command.Key == "if")
                {
                    if (command.Value.GetLength(0) < 1)
                        return "No condition is detected.";
                    // Any value within 1e-8 of zero counts as false, and everything else is true.
                    double con=(new formula(command.Value[0])).calculate();
                    if (Math.Abs(con) < 0.00000001)  //条件为假
                    {
                        PointerNow++;
                        // A false condition scans to the next elseif, else or endif of this if;
                        // nested if blocks inside the skipped part are counted and passed over.
                        int ifNumCounter = 0;
                        while (ifNumCounter > 0 || (commands[PointerNow - 1].Key != "elseif" && commands[PointerNow - 1].Key != "else" && commands[PointerNow - 1].Key != "endif"))
                        {
                            if (commands[PointerNow - 1].Key == "if")
                                ifNumCounter++;
                            else if (commands[PointerNow - 1].Key == "endif")
                                ifNumCounter--;
                            PointerNow++;
                        }
                        // -100 records that no branch has run yet. Returning without advancing
                        // makes the elseif, else or endif that was found run next, so it can test
                        // or pop this marker.
                        stack.Push(-100);
                        return "OK";
                    }
                    else  //条件为真
                    {
                        // -101 marks a taken branch, so the next elseif or else at this level
                        // skips ahead.
                        stack.Push(-101);
                    }
                }
                else if (command.Key == "else")
                {
                    if (stack.Peek() > -100 || stack.Peek() < -103)
                        return "Detected else() without if()";
                    if (stack.Peek() == -103)
                        return "There are too many else()s";
                    // No earlier branch ran, so the else body runs. -103 makes any later else or
                    // elseif at this level an error.
                    if (stack.Peek() == -100)
                    {
                        stack.Pop();
                        stack.Push(-103);
                    }
                    else if (stack.Peek() == -101 || stack.Peek() == -102)  //跳过else()部分
                    {
                        // A branch already ran, so this skips forward to the next elseif, else or
                        // endif at this level. That command then runs and sees the same marker.
                        PointerNow++;
                        int ifNumCounter = 0;
                        while (ifNumCounter > 0 || (commands[PointerNow - 1].Key != "elseif" && commands[PointerNow - 1].Key != "else" && commands[PointerNow - 1].Key != "endif"))
                        {
                            if (commands[PointerNow - 1].Key == "if")
                                ifNumCounter++;
                            else if (commands[PointerNow - 1].Key == "endif")
                                ifNumCounter--;
                            PointerNow++;
                        }
                        return "OK";
                    }
                }
                else if (command.Key == "elseif")
                {
                    if (command.Value.GetLength(0) < 1)
                        return "No condition is detected.";
                    if (stack.Peek() > -100 || stack.Peek() < -103)
                        return "Detected elseif() without if()";
                    if (stack.Peek() == -103)
                        return "else()s has been already runned.";
                    if (stack.Peek() == -100)  //if条件为假，继续判断
                    {
                        double con = (new formula(command.Value[0])).calculate();
                        if (Math.Abs(con) < 0.00000001)  //条件为假
                        {
                            // False again: the scan moves on to the next branch keyword and keeps
                            // -100, so a later elseif or else can still be taken.
                            PointerNow++;
                            int ifNumCounter = 0;
                            while (ifNumCounter > 0 || (commands[PointerNow - 1].Key != "elseif" && commands[PointerNow - 1].Key != "else" && commands[PointerNow - 1].Key != "endif"))
                            {
                                if (commands[PointerNow - 1].Key == "if")
                                    ifNumCounter++;
                                else if (commands[PointerNow - 1].Key == "endif")
                                    ifNumCounter--;
                                PointerNow++;
                            }
                            return "OK";
                        }
                        else  //条件为真
                        {
                            // The condition held, so this branch runs. -102 makes the remaining
                            // elseif and else branches skip, as -101 does.
                            stack.Pop();
                            stack.Push(-102);
                        }
                    }
                    else if (stack.Peek() == -101 || stack.Peek() == -102)  //跳过其他分支
                    {
                        PointerNow++;
                        int ifNumCounter = 0;
                        while (ifNumCounter > 0 || (commands[PointerNow - 1].Key != "elseif" && commands[PointerNow - 1].Key != "else" && commands[PointerNow - 1].Key != "endif"))
                        {
                            if (commands[PointerNow - 1].Key == "if")
                                ifNumCounter++;
                            else if (commands[PointerNow - 1].Key == "endif")
                                ifNumCounter--;
                            PointerNow++;
                        }
                        return "OK";
                    }
                }
                else if (command.Key == "endif")
                {
                    // Pops any of the four if markers. Any other value on top means this endif
                    // does not close an open if.
                    if (stack.Peek() <= -100 && stack.Peek() >= -103)
                        stack.Pop();
                    else
                        return "Detected endif() without if()";
                }
                else if (command.Key == "gosub")
                {
                    // Records the line of the gosub itself. return() restores it, and the usual
                    // increment then continues after the gosub.
                    stack.Push(PointerNow);
                    stack.Push(-200);
                    PointerNow = ReadLable(command.Value[0]);
                    return "OK";
                }
                else if (command.Key == "return")
                {
                    while (stack.Peek() < -1 && stack.Peek() != -200)  //如果发生异常导致退栈的时候栈内有残留，清除之
                    {
                        // Loop markers sit on top of their stored line, so both entries are
                        // popped. If markers stand alone and are popped once. The loop stops at
                        // any value not below -1, such as a stored line or the bottom marker.
                        if (stack.Peek() == -300 || stack.Peek() == -400)
                            stack.Pop();
                        stack.Pop();
                    }
                    if (stack.Peek() != -200)
                        return "Detected return() without gosub()";
                    stack.Pop();
                    // Restores the saved gosub line. Falling through to PointerNow++ resumes at
                    // the command after it.
                    PointerNow = stack.Pop();
                }
                else if (command.Key == "do")
                {
                    // do([cond]): a missing or blank condition counts as true, and otherwise a
                    // value within 1e-8 of zero is false. The test runs again each time loop()
                    // jumps back here.
                    bool subLoop = true;
                    if (command.Value.GetLength(0) >= 1)
                    {
                        double con = (new formula(command.Value[0])).calculate();
                        subLoop = command.Value[0].Trim() == "" || Math.Abs(con) > 0.00000001;
                    }

                    bool isFirstCircle = false;
                    if (stack.Peek() != -400)  //不是do循环，是第一次进入循环块
                        isFirstCircle = true;
                    else //是do循环，再判断是不是跳转回去的
                    {
                        stack.Pop();
                        if (stack.Peek() != PointerNow)  //可以判断是跳转回来的还是嵌套for循环或者循环出口返回的
                        {
                            isFirstCircle = true;
                        }
                        stack.Push(-400);
                    }

                    if (subLoop)
                    {
                        if (isFirstCircle)  //第一次进入循环，无条件孔雀循环标签
                        {
                            stack.Push(PointerNow);
                            stack.Push(-400);
                        }
                            //否则条件满足
                    }
                    // 条件不满足
                    else
                    {
                        // A loop that was entered has its line and marker on the stack, and they
                        // are removed here; on a first entry nothing was pushed yet. The scan then
                        // finds the matching loop() by counting nested do/loop pairs, and the
                        // final increment moves past it.
                        if (!isFirstCircle)
                        {
                            stack.Pop();
                            stack.Pop();
                        }
                        int doNumCounter = 0;
                        PointerNow++;
                        while (commands[PointerNow - 1].Key != "loop" || doNumCounter>0)  //由于同时检测next()、for()、while()并控制指针，嵌套的循环可能导致程序跳到错误的地方，所以使用了doNumCounter计数
                        {
                            if (commands[PointerNow - 1].Key == "do")
                                doNumCounter++;
                            else if (commands[PointerNow - 1].Key == "loop")
                                doNumCounter--;
                            PointerNow++;
                        }
                        
                    }
                }
                else if (command.Key == "loop")
                {
                    // Only a do() marker on top matches, so an if or for block still open between
                    // do() and loop() makes this an error.
                    if (stack.Peek() != -400)
                    {
                        return "Detected loop() without do()";
                    }
                    // This condition is tested after the body. Continuing needs both this
                    // condition and do()'s own, because the jump lands on do(), which tests again.
                    bool subLoop = true;
                    if (command.Value.GetLength(0) >= 1)
                    {
                        double con = (new formula(command.Value[0])).calculate();
                        subLoop = command.Value[0].Trim()=="" || Math.Abs(con) > 0.00000001 ;
                    }
                    if (subLoop)  //条件满足，跳转回去，接着循环
                    {
                        stack.Pop();  //返回do()
                        // As with next(), the do() line is peeked at and the marker restored, so
                        // do() recognises the return and does not push a second entry.
                        PointerNow = stack.Peek();
                        stack.Push(-400); 
                        return "OK";
                    }
                    else
                    {
                        // Condition false: the marker and stored line are discarded, and execution
                        // continues after loop().
                        stack.Pop();  //返回do()
                        stack.Pop();
                    }
                }
                else if (command.Key == "setting")
                {
                    // Name and value are passed trimmed, and any reply other than "OK" becomes
                    // this line's error.
                    string settingResult = ValuesController.ChangeSetting(command.Value[0].Trim(), command.Value[1].Trim());
                    if (settingResult != "OK")
                        return settingResult;
                }
                else if (command.Key == "text")
                {
                    // An optional trailing "SCREEN" argument switches from plot coordinates to
                    // screen coordinates, and any other value keeps plot coordinates. For text it
                    // is the fourth argument, after the string and the x and y expressions.
                    bool isOnplot = true;
                    if (command.Value.Length >= 4 && command.Value[3].Trim() == "SCREEN")
                        isOnplot = false;
                    pad.DrawText(command.Value[0],new PointF((float)(new formula(command.Value[1])).calculate(),(float)(new formula(command.Value[2])).calculate()), isOnplot);
                }
                else if (command.Key == "image")
                {
                    bool isOnplot = true;
                    if (command.Value.Length >= 6 && command.Value[5].Trim() == "SCREEN")
                        isOnplot = false;
                    // image(path, four numbers[, SCREEN]): the path goes through
                    // ProgramRunningData.ReadPath, and the four numeric arguments are evaluated as
                    // formulas.
                    pad.DrawImage(ProgramRunningData.ReadPath(command.Value[0]), (new formula(command.Value[1])).calculate(),(new formula(command.Value[2])).calculate(), (new formula(command.Value[3])).calculate(), (new formula(command.Value[4])).calculate(), isOnplot);
                }
                else if (command.Key == "line")
                {
                    bool isOnplot = true;
                    if (command.Value.Length >= 5 && command.Value[4].Trim() == "SCREEN")
                        isOnplot = false;
                    // line, ellipse and box take two points as four formulas (x1, y1, x2, y2),
                    // followed by an optional fifth "SCREEN".
                    pad.DrawLine(new PointF((float)(new formula(command.Value[0])).calculate(),(float)(new formula(command.Value[1])).calculate()), new PointF((float)(new formula(command.Value[2])).calculate(), (float)(new formula(command.Value[3])).calculate()), isOnplot);
                }
                else if (command.Key == "point")
                {
                    bool isOnplot = true;
                    if (command.Value.Length >= 3 && command.Value[2].Trim() == "SCREEN")
                        isOnplot = false;
                    pad.DrawPoint(new PointF((float)(new formula(command.Value[0])).calculate(), (float)(new formula(command.Value[1])).calculate()), isOnplot);
                }
                else if (command.Key == "ellipse")
                {
                    bool isOnplot = true;
                    if (command.Value.Length >= 5 && command.Value[4].Trim() == "SCREEN")
                        isOnplot = false;
                    pad.DrawEllipse(new PointF((float)(new formula(command.Value[0])).calculate(), (float)(new formula(command.Value[1])).calculate()), new PointF((float)(new formula(command.Value[2])).calculate(), (float)(new formula(command.Value[3])).calculate()), isOnplot);
                }
                else if (command.Key == "box")
                {
                    bool isOnplot = true;
                    if (command.Value.Length >= 5 && command.Value[4].Trim() == "SCREEN")
                        isOnplot = false;
                    pad.DrawBox(new PointF((float)(new formula(command.Value[0])).calculate(), (float)(new formula(command.Value[1])).calculate()), new PointF((float)(new formula(command.Value[2])).calculate(), (float)(new formula(command.Value[3])).calculate()), isOnplot);
                }
                else
                {
                    return "No such command";
                }

            }
            catch (Exception ex)
            {
                // Missing arguments appear as an out-of-range index into command.Value, for
                // example setvar(x) reading Value[1]. Returning here skips the final increment.
                if (ex is IndexOutOfRangeException)
                    return "Not enough parameters.";
                return "Run Time Error: "+ex.Message;
            }
            PointerNow++;
            return "OK";
        }
        /// <summary>
        /// 1 based
        /// </summary>
        /// <param name="LineNo"></param>
        /// <returns></returns>
        public string RunLine(int LineNo)
        {
            // LineNo is 1-based. Zero, negatives (such as the -1 from an unknown label) and
            // numbers past the end are rejected.
            if (LineNo < 1 || LineNo > commands.Length)
                return "No such command line";
            else
                return RunLine(commands[LineNo - 1]);
        }
        /// <summary>
        /// Line (0 for No error, otherwise the line that failed) , message
        /// </summary>
        /// <returns></returns>
        public KeyValuePair<int, string> Run(bool IsClearFun,bool IsClearVar)
        {
            // Clearing the tables happens before execution. The pointer and stack are not reset
            // here, so Run continues from the current Counter.
            if (IsClearFun)
                DataCenter.FunctionList.MakeEmpty();
            if (IsClearVar)
                DataCenter.VariableList.MakeEmpty();
            // Each RunLine call moves the pointer, so the loop ends when a command moves it past
            // the last line.
            while (PointerNow <= commands.GetLength(0))
            {
                string message = RunLine(PointerNow);
                if (message != "OK")
                {
                    // The message is shown in a dialog with the current pointer value and returned
                    // with that same number.
                    MessageBox.Show("Line " + PointerNow.ToString() + " : " + message);
                    return new KeyValuePair<int, string>(PointerNow,message);
                }
            }
            // Only a completed run rewinds the pointer, and the stack keeps whatever the script
            // left on it.
            PointerNow = 1;
            return new KeyValuePair<int, string>(0,"OK");
        }

        /// <summary>
        /// Runs with both the function and variable tables cleared.
        /// </summary>
        public KeyValuePair<int, string> Run()
        {
            return Run(true,true);
        }
        public KeyValuePair<int, string> ReRun(bool IsClearFun, bool IsClearVar)
        {
            // Rewinds the pointer and rebuilds the stack with the two bottom markers, as the
            // constructor does, so no loop or if state from an earlier run remains.
            PointerNow = 1;
            stack = new Stack<int>(new int[] { -1, -1 });
            return Run(IsClearFun, IsClearVar);
        }
        public KeyValuePair<int, string> ReRun()
        {
            PointerNow = 1;
            stack = new Stack<int>(new int[] { -1, -1 });
            return Run(true, true);
        }
    }

    /// <summary>
    /// One user-defined function parsed from text such as "f(x,y)=x+y".
    /// </summary>
    class Function
    {
        public string Name;
        /// <summary>
        /// Holds the parameter names in declaration order. calculate writes argument values into it
        /// by position before evaluating Formula.
        /// </summary>
        public VariableListClass Parameter;
        public int NumOfParam;

        public formula Formula;

        public Function(string DefStr)
        {
            string[] part1;
            // Splits at the first '=' only, so any further '=' stays in the body. Without an '='
            // the body is an empty formula.
            part1 = DefStr.Split("=".ToCharArray(),2);

            if (part1.GetLength(0) >= 2)
                Formula = new formula(part1[1]);
            else
                Formula = new formula("");

            // Splits at the first '(' only.
            string[] part2 = part1[0].Split("(".ToCharArray(), 2);

            Name = part2[0];
            // Drops the last character (taken as ')') and splits on commas without trimming.
            // "f(x,y)" gives "x" and "y", while "f()" gives one parameter with an empty name.
            string[] param = part2[1].Substring(0,part2[1].Length-1).Split(",".ToCharArray());
            NumOfParam=param.GetLength(0);
            Parameter = new VariableListClass(NumOfParam);
            for(int i=0;i<NumOfParam;i++)
                Parameter.Add(param[i],0);
        }

        /// <summary>
        /// Resets every parameter to 0, then copies as many arguments as both sides have. With
        /// parameters x,y and arguments {5}, x=5 and y=0; extra arguments are ignored.
        /// </summary>
        public double calculate(double[] param)
        {
            for (int i = 0; i < NumOfParam; i++)
                Parameter.Change(i, 0);

            int endPoint = param.GetLength(0) > NumOfParam ? NumOfParam : param.GetLength(0);
            for (int i = 0; i < endPoint; i++)
                Parameter.Change(i, param[i]);

            return Formula.calculate(Parameter);
        }
    }

    /// <summary>
    /// Fixed-capacity table of functions. Length is the index of the last used slot, so -1 means
    /// empty and the entry count is Length+1.
    /// </summary>
    class FunctionListClass
    {
        Function[] fList;
        int Length = -1;
        public FunctionListClass(int size)
        {
            if (size > 0)
                fList = new Function[size];
            else
                fList = null;
        }

        /// <summary>
        /// Linear search over the used slots that returns the first match, or -1.
        /// </summary>
        public int Find(string name)
        {
            for (int i = 0; i <= Length; i++)
            {
                if (fList[i].Name == name)
                {
                    return i;
                }
            }
            return -1;
        }
        public double calculate(int index, double[] param)
        {
            // An invalid index, including -1 from a failed name lookup, gives 0 instead of an
            // error.
            if (index >= 0 && index <= Length)
            {
                return fList[index].calculate(param);
            }
            else
                return 0;
        }
        public double calculate(string name, double[] param)
        {
            return calculate(Find(name), param);
        }

        public int GetNumOfParam(int index)
        {
            if (index >= 0 && index <= Length)
            {
                return fList[index].NumOfParam;
            }
            else
                return 0;
        }
        public int GetNumOfParam(string name)
        {
            return GetNumOfParam(Find(name));
        }

        /// <summary>
        /// Builds the function in the next free slot, then checks for an earlier function with the
        /// same name. Find returns the first match, so a result below Length means a duplicate, and
        /// the slot is given back.
        /// </summary>
        public bool Add(string DefStr)
        {
            if (Length < fList.GetLength(0) - 1)
            {
                fList[++Length] = new Function(DefStr);
                if (Find(fList[Length].Name) < Length)
                {
                    Length--;
                    return false;
                }
                else
                    return true;
            }
            // No free slot is left.
            return false;
        }
        public bool Delete(int index)
        {
            if (index >= 0 && index <= Length)
            {
                // The last entry is moved into the gap. This keeps deletion constant-time but
                // changes the order and the index of the moved function.
                if (index != Length)
                    fList[index] = fList[Length];
                Length--;
                return true;
            }
            return false;
        }
        public bool Delete(string name)
        {
            return Delete(Find(name));
        }

        public bool Change(int index, Function newFun)
        {
            if (index >= 0 && index <= Length)
            {
                // Replaces the entry in place without checking the new function's name against the
                // others.
                fList[index] = newFun;
                return true;
            }
            return false;
        }
        public bool Change(string name, Function newFun)
        {
            return Change(Find(name), newFun);
        }


        public void MakeEmpty()
        {
            // Only resets the count. Old Function objects stay in the array until Add overwrites
            // them.
            Length = -1;
        }
        public bool IsEmpty()
        {
            return Length <= -1;
        }

    }
}
