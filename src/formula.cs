/*
 * Turns an infix formula string into a number. The constructor runs format, which strips spaces
 * and puts one space around each operator, and then ToLRN, which rearranges those tokens into a
 * space-separated postfix string; both results are cached. calculate walks that postfix with a
 * value stack, looking names up among constants, the main variable, the passed list and the global
 * variables. Function calls stay in the postfix as "#name ( args )" and each argument is evaluated
 * recursively before the call goes to InnerFuntion or DataCenter.FunctionList. GetVariables reads
 * the same cached postfix to list the free variable names.
 */
using System;
using System.Collections.Generic;
using 图像快快V.WorldItems;

namespace 图像快快V
{
    class formula
    {
        #region 数据

        /// <summary>
        /// Public and writable, but formatedStr and LRNstr are computed only in the constructor, so
        /// assigning a new string here leaves calculate still using the old postfix.
        /// </summary>
        public string formulaStr = "";//公式字符串
        private string formatedStr = "";//格式化之后的公式字符串
        private string LRNstr = "";//逆波兰形式的字符串

        #endregion

        #region 构造

        public formula(string str)
        {
            formulaStr = str;
            // Must run before ToLRN, because ToLRN() reads formatedStr.
            formatedStr = format();
            LRNstr = ToLRN();
        }

        #endregion

        #region 公式处理

        //公式中要用到的符号判断
        private bool IsOperator(char ch)
        {
            // '.' is not listed, so decimal numbers stay one token. '#' is both the XOR operator
            // and, as a "#name" prefix, the marker for a function call.
            switch (ch)
            {
                case '+':
                case '-':
                case '*':
                case '/':
                case '^':
                case '(':
                case ')':
                case '[':
                case ']':
                case '{':
                case '}':
                case '!':
                case '&':
                case '|':
                case '~':
                case '%':
                case ',':
                case '=':
                case '#':
                case '>':
                case '<':
                    return true;
                default:
                    return false;
            }
        }
        //判断运算符或特殊符号
        private bool IsOperator(string ch)
        {
            // A sign followed by more characters, such as "-6" or "-1", is a signed number, not an
            // operator. Every other token is judged by its first character alone, so "&&", "#sin"
            // and "(#" all count as operators.
            if (ch[0] == '+' || ch[0] == '-')
            {
                if (ch.Length > 1)
                    return false;
            }
            return IsOperator(ch[0]);
        }
        //将公式中的数学运算符前后加上空格
        //注意将负数理解成加负数（如“-6+-6”的格式化结果为“-6 + -6”）

        #region 重载

        private string format(string str)
        {
            // Spaces are removed first, so the spaces this method adds are the only token
            // separators ToLRN will later split on.
            str = str.Replace(" ", "");//将所有空格去除
            string s = "";
            for (int i = 0; i < str.Length; i++)
            {
                if (IsOperator(str[i]))
                {
                    if (str[i] == '-' || str[i] == '+')//判断正负数
                    {
                        // A sign is binary when the output does not end in a space (an operand was
                        // just written) or it follows ')' or '!'. Those two are written with a
                        // trailing space, so the space test alone would treat "(a)-b" as unary.
                        // Otherwise the sign is unary: "2*-x" becomes "2 * -1 * x". A unary sign
                        // that is the last character, or that is followed by another operator such
                        // as '*', is dropped.
                        if(i > 0 && (s[s.Length-1] != ' ' ||  str[i - 1] == ')' || str[i - 1] == '!'))
                        {
                            //不用调整格式的情况
                        }
                        else
                        {
                            //如果正负号后面不是数字，而是名称、左括号或另一个正负号，则在s末尾加 1 * 
                            if (i < str.Length - 1)//如果i不是末符
                            {
                                // A digit next: the sign joins the number token, giving "-6".
                                if (str[i + 1] >= '0' && str[i + 1] <= '9')
                                    s += str[i];
                                else if (!IsOperator(str[i + 1]) || "([{+-".IndexOf(str[i + 1]) >= 0)
                                {
                                    // A unary sign before a name, a bracket or another sign is
                                    // turned into a multiplication: "-x" becomes "-1 * x".
                                    s += str[i] + "1 * ";
                                }
                            }
                            // Skips the operator handling below, which would otherwise put spaces
                            // around the sign.
                            continue;//避免正负数被当成减号处理
                        }
                    }
                    //合并双字符运算符
                    if (i > 0)
                    {
                        // The first character was already written as "op ", so inserting before
                        // that last space joins the pair: "a&&b" becomes "a & " and then "a && ",
                        // and finally "a && b".
                        if (str[i] == '&' && str[i - 1] == '&')
                        {
                            s = s.Insert(s.Length - 1, "&");
                        }
                        else if (str[i] == '|' && str[i - 1] == '|')
                        {
                            s = s.Insert(s.Length - 1, "|");
                        }
                        else if (str[i] == '=' && (str[i - 1] == '=' || str[i - 1] == '>' || str[i - 1] == '<' || str[i - 1] == '!'))
                        {
                            s = s.Insert(s.Length - 1, "=");
                        }
                        else if (str[i] == '>' && str[i - 1] == '<')
                        {
                            s = s.Insert(s.Length - 1, ">");
                        }
                        else if (!IsOperator(str[i - 1]))
                        {
                            s += " " + str[i] + " ";
                        }
                        else
                        {
                            s += str[i] + " ";
                        }
                    }
                    else s += str[i] + " ";
                }
                else s += str[i];
            }
            // Removes the trailing space left by a final operator such as ')'.
            s = s.Trim();//将首尾多余的空格符去除
            return s;
        }
        private string format()
        {
            return format(this.formulaStr);
        }

        #endregion

        #endregion

        #region 逆波兰变换

        #region 数据

        //运算符优先级，优先级越大，越高
        private int priority(string op)
        {
            // Tokens not listed, including brackets and "#name", get 0. Because ToLRN pops while
            // the stacked priority is greater than or equal, every operator groups from the left,
            // even '^': "2^3^2" becomes "2 3 ^ 2 ^", which is 64. A unary minus is already "-1 *"
            // by this point, so "-x^2" is -(x^2).
            op = op.Replace(" ", "");
            if (op == "||") return 50;
            if (op == "&&") return 100;
            if (op == "=" || op == "==" || op == "<>" || op == "!=") return 200;
            if (op == ">" || op == "<" || op == ">=" || op == "<=") return 300;
            if (op == "|") return 400;
            if (op == "&" || op == "#") return 600;
            if (op == "+" || op == "-") return 1000;
            if (op == "%") return 1200;
            if (op == "*" || op == "/") return 1400;
            if (op == "~") return 1600;
            if (op == "^") return 1800;
            if (op == "!") return 2400;
            return 0;
        }

        #endregion

        #region 重载

        public string ToLRN(string str)
        {
            if (str == "")
                return "";
            // All three bracket kinds are treated as parentheses.
            str = str.Replace('[', '(');
            str = str.Replace('{', '(');
            str = str.Replace(']', ')');
            str = str.Replace('}', ')');
            string outStr = "";//每次记录一部分公式
            //公式用空格分开
            string[] list = str.Trim().Split(" ".ToCharArray());
            int len = list.GetLength(0);
            //变换的优先级堆栈
            Stack<string> opStack = new Stack<string>();
            //取栈顶值
            string v = "";
            for (int i = 0; i < len; i++)
            {
                if (IsOperator(list[i]))//假如是数学符号
                {
                    if (list[i] == "(")
                    {
                        opStack.Push(list[i]);//压左括号
                    }
                    else if (list[i] == ")")//右括号则弹栈
                    {
                        // Pops operators up to the nearest "(" or "(#". The loop condition also
                        // pops that bracket. A "(#" opened a function call, so its ")" is written
                        // out so calculate can find where the argument list ends.
                        while (opStack.Count != 0 && (v = opStack.Pop())[0] != '(')
                        {
                            outStr = outStr + v + " ";
                        }
                        if (v == "(#")
                        {
                            outStr += ") ";
                        }

                    }
                    else if (list[i] == ",")//是自定义函数的多个参数的分隔符
                    {
                        // Flushes the current argument's operators down to the call's "(#",
                        // dropping plain "(" on the way. "(#" is then pushed back so the next
                        // argument and the closing ")" still find it.
                        while (opStack.Count != 0 && (v = opStack.Pop()) != "(#")
                        {
                            if (v[0] != '(')
                            {
                                outStr = outStr + v + " ";
                            }
                        }
                        opStack.Push("(#");
                        outStr += ", ";
                        continue;
                    }
                    else//弹出优先级比这个运算符大的所有数学符号
                    {
                        // Pops operators of equal or higher priority, stopping at any bracket, so
                        // operators inside brackets never pop those outside.
                        while (opStack.Count > 0)
                        {
                            v = opStack.Pop();
                            if (v[0] == '(')
                            {
                                opStack.Push(v);
                                break;
                            }
                            else
                            {
                                if (priority(v) >= priority(list[i]))
                                {
                                    outStr = outStr + v + " ";
                                }
                                else
                                {
                                    opStack.Push(v);
                                    break;
                                }
                            }
                        }
                        opStack.Push(list[i]);
                    }

                }
                else if ((i < len - 1) && (list[i + 1] == "("))//z = sin(x)，省略乘号，故将处理sin(x)看成sin * (x)
                {
                    // For a number the implied '*' pops only operators with strictly higher
                    // priority, so it binds tighter than an explicit '*' or '/': "a/2(b)" becomes
                    // "a 2 b * /", which is a/(2b).
                    if (list[i][0] == '+' || list[i][0] == '-' || list[i][0] == '.' || Char.IsNumber(list[i][0]))
                    {
                        outStr = outStr + list[i] + " ";
                        while (opStack.Count > 0)
                        {
                            v = opStack.Pop();
                            if (v[0] == '(')
                            {
                                opStack.Push(v);
                                break;
                            }
                            else
                            {
                                if (priority(v) > priority("*"))
                                {
                                    outStr = outStr + v + " ";
                                }
                                else
                                {
                                    opStack.Push(v);
                                    break;
                                }
                            }
                        }
                        opStack.Push("*");
                    }
                    else
                    {
                        // A function call: the "(" is consumed here (i++) and replaced on the
                        // stack by "(#". "max(a,b+1)" becomes "#max ( a , b 1 + )".
                        outStr = outStr + "#" + list[i] + " ( ";
                        opStack.Push("(#");
                        i++;
                    }
                }
                else
                {
                    outStr = outStr + list[i] + " ";
                }
            }
            // Leftover operators go to the output; unmatched "(" and "(#" are discarded.
            while (opStack.Count > 0)
            {
                if ((v = opStack.Pop())[0] != '(')
                {
                    outStr = outStr + v + " ";
                }
            }
            return outStr.Trim();
        }
        public string ToLRN()
        {
            return ToLRN(this.formatedStr);
        }

        #endregion

        #endregion

        #region 存取器

        //读取格式化后的公式字符串
        public string readFormatedStr()
        {
            return formatedStr;
        }
        //读取逆波兰形式的字符串
        public string readLRNStr()
        {
            return LRNstr;
        }

        #endregion

        #region 计算

        #region 重载

        /// <summary>
        /// Postfix evaluation on a value stack. Each binary operator pops the right operand into
        /// num1 first, then the left into num2. A missing operand reads as 0, so short input does
        /// not underflow the stack: "5 3 -" gives 5 - 3 = 2, and a lone "3 -" gives 0 - 3.
        /// </summary>
        public double calculate(string strLRN,VariableListClass param)
        {
            string str = strLRN.Trim();
            if (str == "") return 0;
            string[] list = str.Split(" ".ToCharArray());
            int len = list.GetLength(0);
            //参数空间
            //存储输入参数
            Stack<double> paramStack = new Stack<double>();
            double num1 = 0, num2 = 0;
            for (int i = 0; i < len; i++)
            {
                if (IsOperator(list[i]))
                {
                    // A bare "#" is XOR; "#name" opens a call whose bracketed argument tokens
                    // follow.
                    if (list[i][0] == '#' && list[i].Length > 1)//自定义函数，第i个元素为函数名，从i+2到右括号的对应括号处，为参数
                    {
                        string funName = list[i++].Substring(1);
                        string funParamStr = "";
                        int k = 0;
                        // Built-in names are sized first. Only a -1 result, meaning not built in,
                        // asks the user function list.
                        int receiveParamNum = InnerFuntion.GetNumOfParam(funName);
                        if (receiveParamNum < 0)
                        {
                            receiveParamNum = DataCenter.FunctionList.GetNumOfParam(funName);
                        }
                        // Arguments beyond this count are skipped without being evaluated; missing
                        // ones stay 0.
                        double[] receiveParamList = new double[receiveParamNum];
                        int receiveParamIndex = 0;
                        //现在正好指向左括号
                        for (; list[i][0] != ')' || k > 1; i++)
                        {
                            if (list[i][0] == '(')
                            {
                                k++;
                                if (k > 1)//第一个左括号无需保留
                                {
                                    funParamStr = funParamStr + list[i] + " ";
                                }
                            }
                            else if (list[i][0] == ')')
                            {
                                k--;
                                if (k >= 1)//不能把最后一个右括号也追加进去
                                {
                                    funParamStr = funParamStr + list[i] + " ";
                                }
                            }
                            else if (list[i][0] == ',' && k == 1)//参数分隔符，嵌套调用内的逗号留给内层函数
                            {
                                // Each argument's postfix text is evaluated by a recursive call
                                // with the same parameter list: "#max ( a , b 1 + )" evaluates "a
                                // " and then "b 1 + ".
                                if (receiveParamIndex < receiveParamNum)
                                {
                                    receiveParamList[receiveParamIndex] = calculate(funParamStr, param);
                                }
                                receiveParamIndex++;
                                funParamStr = "";
                            }
                            else
                            {
                                funParamStr = funParamStr + list[i] + " ";
                            }
                        }
                        // The last argument has no trailing comma, so it is evaluated here. For
                        // "rand" the count is 0 and nothing is evaluated.
                        if (receiveParamIndex < receiveParamNum)
                        {
                            receiveParamList[receiveParamIndex] = this.calculate(funParamStr, param);
                        }
                        //计算函数
                        if (InnerFuntion.IsInnerFuntion(funName))//判断是不是内置函数
                            paramStack.Push(InnerFuntion.calculate(funName, receiveParamList));
                        else paramStack.Push(DataCenter.FunctionList.calculate(funName, receiveParamList));
                    }
                    else if (list[i] == "+")
                    {
                        if (paramStack.Count > 0)
                            num1 = paramStack.Pop();
                        else num1 = 0;
                        if (paramStack.Count > 0)
                            num2 = paramStack.Pop();
                        else num2 = 0;
                        paramStack.Push(num2 + num1);
                    }
                    else if (list[i] == "-")
                    {
                        if (paramStack.Count > 0)
                            num1 = paramStack.Pop();
                        else num1 = 0;
                        if (paramStack.Count > 0)
                            num2 = paramStack.Pop();
                        else num2 = 0;
                        paramStack.Push(num2 - num1);
                    }
                    else if (list[i] == "*")
                    {
                        if (paramStack.Count > 0)
                            num1 = paramStack.Pop();
                        else num1 = 0;
                        if (paramStack.Count > 0)
                            num2 = paramStack.Pop();
                        else num2 = 0;
                        paramStack.Push(num2 * num1);
                    }
                    else if (list[i] == "/")
                    {
                        if (paramStack.Count > 0)
                            num1 = paramStack.Pop();
                        else num1 = 0;
                        if (paramStack.Count > 0)
                            num2 = paramStack.Pop();
                        else num2 = 0;
                        // A divisor within 1e-8 of zero gives 0, not infinity. The same rule holds
                        // for '%'.
                        if (Math.Abs(num1) <= 1e-08)
                            paramStack.Push(0);
                        else
                            paramStack.Push(num2 / num1);
                    }
                    else if (list[i] == "%")
                    {
                        if (paramStack.Count > 0)
                            num1 = paramStack.Pop();
                        else num1 = 0;
                        if (paramStack.Count > 0)
                            num2 = paramStack.Pop();
                        else num2 = 0;
                        if (Math.Abs(num1) <= 1e-08)
                            paramStack.Push(0);
                        else
                            paramStack.Push(num2 % num1);
                    }
                    else if (list[i] == "^")
                    {
                        if (paramStack.Count > 0)
                            num1 = paramStack.Pop();
                        else num1 = 0;
                        if (paramStack.Count > 0)
                            num2 = paramStack.Pop();
                        else num2 = 0;
                        paramStack.Push(Math.Pow(num2, num1));
                    }
                    else if (list[i] == "&")
                    {
                        if (paramStack.Count > 0)
                            num1 = paramStack.Pop();
                        else num1 = 0;
                        if (paramStack.Count > 0)
                            num2 = paramStack.Pop();
                        else num2 = 0;
                        // Bitwise operators first truncate both operands to int: 5.9 & 3 is 5 & 3,
                        // which is 1.
                        paramStack.Push((int)num2 & (int)num1);
                    }
                    else if (list[i] == "|")
                    {
                        if (paramStack.Count > 0)
                            num1 = paramStack.Pop();
                        else num1 = 0;
                        if (paramStack.Count > 0)
                            num2 = paramStack.Pop();
                        else num2 = 0;
                        paramStack.Push((int)num2 | (int)num1);
                    }
                    else if (list[i] == "#")
                    {
                        if (paramStack.Count > 0)
                            num1 = paramStack.Pop();
                        else num1 = 0;
                        if (paramStack.Count > 0)
                            num2 = paramStack.Pop();
                        else num2 = 0;
                        // As a standalone token '#' is XOR: 6 # 3 = 5.
                        paramStack.Push((int)num2 ^ (int)num1);
                    }
                    else if (list[i] == "~")
                    {
                        if (paramStack.Count > 0)
                            num1 = paramStack.Pop();
                        else num1 = 0;
                        // Unary: only one value is popped. ~5 = -6.
                        paramStack.Push(~(int)num1);
                    }
                    else if (list[i] == "!")
                    {
                        // Factorial as the product 2..n: any n below 2 gives 1. A fractional n
                        // stops at its floor, so 3.5! = 2 * 3 = 6.
                        if (paramStack.Count > 0)
                            num2 = paramStack.Pop();
                        else num2 = 0;
                        num1 = 1;
                        for (int j = 2; j <= num2; j++)
                            num1 *= j;
                        paramStack.Push(num1);
                    }
                    else if (list[i] == ">")
                    {
                        if (paramStack.Count > 0)
                            num1 = paramStack.Pop();
                        else num1 = 0;
                        if (paramStack.Count > 0)
                            num2 = paramStack.Pop();
                        else num2 = 0;
                        // Comparisons and logic operators push 1 for true and 0 for false.
                        paramStack.Push((num2 > num1) ? 1 : 0);
                    }
                    else if (list[i] == "<")
                    {
                        if (paramStack.Count > 0)
                            num1 = paramStack.Pop();
                        else num1 = 0;
                        if (paramStack.Count > 0)
                            num2 = paramStack.Pop();
                        else num2 = 0;
                        paramStack.Push((num2 < num1) ? 1 : 0);
                    }
                    else if (list[i] == "=" || list[i] == "==")
                    {
                        if (paramStack.Count > 0)
                            num1 = paramStack.Pop();
                        else num1 = 0;
                        if (paramStack.Count > 0)
                            num2 = paramStack.Pop();
                        else num2 = 0;
                        // Equality allows a 1e-8 tolerance, so 0.1 + 0.2 = 0.3 gives 1.
                        paramStack.Push(Math.Abs(num2 - num1) < 1e-08 ? 1 : 0);
                    }
                    else if (list[i] == "!=" || list[i] == "<>")
                    {
                        if (paramStack.Count > 0)
                            num1 = paramStack.Pop();
                        else num1 = 0;
                        if (paramStack.Count > 0)
                            num2 = paramStack.Pop();
                        else num2 = 0;
                        paramStack.Push(Math.Abs(num2 - num1) < 1e-08 ? 0 : 1);
                    }
                    else if (list[i] == ">=")
                    {
                        if (paramStack.Count > 0)
                            num1 = paramStack.Pop();
                        else num1 = 0;
                        if (paramStack.Count > 0)
                            num2 = paramStack.Pop();
                        else num2 = 0;
                        paramStack.Push((num2 >= num1) ? 1 : 0);
                    }
                    else if (list[i] == "<=")
                    {
                        if (paramStack.Count > 0)
                            num1 = paramStack.Pop();
                        else num1 = 0;
                        if (paramStack.Count > 0)
                            num2 = paramStack.Pop();
                        else num2 = 0;
                        paramStack.Push((num2 <= num1) ? 1 : 0);
                    }
                    else if (list[i] == "&&")
                    {
                        if (paramStack.Count > 0)
                            num1 = paramStack.Pop();
                        else num1 = 0;
                        if (paramStack.Count > 0)
                            num2 = paramStack.Pop();
                        else num2 = 0;
                        // A value counts as true when its magnitude is at least 1e-8. Both
                        // operands have already been evaluated, so nothing is short-circuited.
                        paramStack.Push(Math.Abs(num2) < 1e-08 || Math.Abs(num1) < 1e-08 ? 0 : 1);
                    }
                    else if (list[i] == "||")
                    {
                        if (paramStack.Count > 0)
                            num1 = paramStack.Pop();
                        else num1 = 0;
                        if (paramStack.Count > 0)
                            num2 = paramStack.Pop();
                        else num2 = 0;
                        paramStack.Push(Math.Abs(num2) < 1e-08 && Math.Abs(num1) < 1e-08 ? 0 : 1);
                    }
                    else
                    {
                        // Any other operator token, such as a top-level ",", pops two values and
                        // keeps only the left one.
                        if (paramStack.Count > 0)
                            num1 = paramStack.Pop();
                        else num1 = 0;
                        if (paramStack.Count > 0)
                            num2 = paramStack.Pop();
                        else num2 = 0;
                        paramStack.Push(num2);
                    }
                }
                else
                {
                    // A token starting with a sign, '.' or a digit is parsed as a number, and a
                    // parse failure pushes 0. Letters after digits stay in the same token, so "2x"
                    // evaluates to 0, not 2*x.
                    if (list[i][0] == '+' || list[i][0] == '-' || list[i][0] == '.' || Char.IsNumber(list[i][0]))
                    {
                        try
                        {
                            paramStack.Push(Convert.ToDouble(list[i]));
                        }
                        catch (Exception)
                        {
                            paramStack.Push(0);
                        }
                    }
                    else
                    {
                        //优先常数查找
                        double? n = DataCenter.ReadConst(list[i]);
                        if (n.HasValue)
                        {
                            paramStack.Push(n.Value);
                        }
                        else if (list[i] == "x" || list[i] == WorldItems.DataCenter.mainVariable.Name)
                        {
                            //其次主自变量的值，以x或当前“独立变量”的名字查找
                            paramStack.Push(DataCenter.mainVariable.Value);
                        }
                        else
                        {
                            int index = param.Find(list[i]);
                            //查找传入参数中变量的值
                            if (index != -1)//如果找的到，则将它入栈
                            {
                                paramStack.Push(param.Read(index));
                            }
                            else//如果找不到，则从全局变量表中读取
                            {
                                paramStack.Push(DataCenter.VariableList.Read(list[i]));
                            }
                        }
                    }
                }
            }
            // The result is the top of the stack. Values left below it are ignored, and an empty
            // stack gives 0.
            if (paramStack.Count > 0)
                return paramStack.Pop();
            else return 0;
        }
        public double calculate(VariableListClass param)
        {
            return calculate(this.LRNstr, param);
        }
        public double calculate()
        {
            return calculate(new VariableListClass(0));
        }
        #endregion

        #endregion

        #region 提取公式变量

        /// <summary>
        /// Collects names from the cached postfix that pass isLeagalName and are not constants, "x"
        /// or the main variable. Names keep their first-occurrence order and appear once each.
        /// Function names appear as "#name", which IsOperator treats as operators, so they are left
        /// out.
        /// </summary>
        public string[] GetVariables()
        {
            LinkedList<string> vl = new LinkedList<string>();
            //分解逆波兰字符串
            string[] list = LRNstr.Split(" ".ToCharArray());
            int len = list.GetLength(0);
            for (int i = 0; i < len; i++)
            {
                //要求变量名中不含运算符，不为空
                if (list[i] != "" && !IsOperator(list[i]))
                {
                    if (DataCenter.isLeagalName(list[i]))//确认是否是合法变量名
                    {
                        if (!DataCenter.ReadConst(list[i]).HasValue && list[i] != "x" && list[i] != WorldItems.DataCenter.mainVariable.Name)
                        {
                            if (!vl.Contains(list[i]))
                            {
                                vl.AddLast(new LinkedListNode<string>(list[i]));
                            }
                        }
                            
                    }
                }
            }
            // Copies the list into an array in the same order.
            string[] str = new string[vl.Count];
            LinkedListNode<string> node = vl.First;
            for (int i = 0; i < vl.Count; i++)
            {
                str[i] = node.Value;
                node = node.Next;
            }
            return str;
        }

        #endregion
    }
}
